namespace sydetro.Win.Forms
{
    partial class FrmDataGridExportField
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDataGridExportField));
            this.chkList = new System.Windows.Forms.CheckedListBox();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.rdoSelect = new System.Windows.Forms.RadioButton();
            this.btnDeSelAll = new sydetro.Win.Tool.UI.ButtonEx();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCancel = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnApply = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnSelAll = new sydetro.Win.Tool.UI.ButtonEx();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkList
            // 
            this.chkList.CheckOnClick = true;
            resources.ApplyResources(this.chkList, "chkList");
            this.chkList.FormattingEnabled = true;
            this.chkList.Name = "chkList";
            // 
            // rdoAll
            // 
            resources.ApplyResources(this.rdoAll, "rdoAll");
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.UseVisualStyleBackColor = true;
            this.rdoAll.CheckedChanged += new System.EventHandler(this.rdoAll_CheckedChanged);
            // 
            // rdoSelect
            // 
            resources.ApplyResources(this.rdoSelect, "rdoSelect");
            this.rdoSelect.Checked = true;
            this.rdoSelect.Name = "rdoSelect";
            this.rdoSelect.TabStop = true;
            this.rdoSelect.UseVisualStyleBackColor = true;
            this.rdoSelect.CheckedChanged += new System.EventHandler(this.rdoSelect_CheckedChanged);
            // 
            // btnDeSelAll
            // 
            this.btnDeSelAll.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_backlong;
            this.btnDeSelAll.ButtonImage = global::sydetro.Win.Properties.Resources.btn_minus;
            resources.ApplyResources(this.btnDeSelAll, "btnDeSelAll");
            this.btnDeSelAll.Name = "btnDeSelAll";
            this.btnDeSelAll.UseVisualStyleBackColor = true;
            this.btnDeSelAll.Click += new System.EventHandler(this.btnDeSelAll_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnDeSelAll);
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Controls.Add(this.btnApply);
            this.groupBox1.Controls.Add(this.btnSelAll);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_backlong;
            this.btnCancel.ButtonImage = global::sydetro.Win.Properties.Resources.btn_cancel;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_backlong;
            this.btnApply.ButtonImage = global::sydetro.Win.Properties.Resources.btn_ok;
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnSelAll
            // 
            this.btnSelAll.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_backlong;
            this.btnSelAll.ButtonImage = global::sydetro.Win.Properties.Resources.btn_plus;
            resources.ApplyResources(this.btnSelAll, "btnSelAll");
            this.btnSelAll.Name = "btnSelAll";
            this.btnSelAll.UseVisualStyleBackColor = true;
            this.btnSelAll.Click += new System.EventHandler(this.btnSelAll_Click);
            // 
            // FrmDataGridExportField
            // 
            this.AcceptButton = this.btnApply;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.rdoSelect);
            this.Controls.Add(this.rdoAll);
            this.Controls.Add(this.chkList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmDataGridExportField";
            this.Load += new System.EventHandler(this.FrmDataGridExportField_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckedListBox chkList;
        private System.Windows.Forms.RadioButton rdoAll;
        private System.Windows.Forms.RadioButton rdoSelect;
        private sydetro.Win.Tool.UI.ButtonEx btnDeSelAll;
        private System.Windows.Forms.GroupBox groupBox1;
        private sydetro.Win.Tool.UI.ButtonEx btnCancel;
        private sydetro.Win.Tool.UI.ButtonEx btnApply;
        private sydetro.Win.Tool.UI.ButtonEx btnSelAll;
    }
}
