namespace sydetro.Win.Forms
{
    partial class FrmCalendarMore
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCalendarMore));
            this.PanWork = new System.Windows.Forms.Panel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMenu1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanWork
            // 
            this.PanWork.BackColor = System.Drawing.Color.White;
            this.PanWork.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.PanWork, "PanWork");
            this.PanWork.Name = "PanWork";
            this.PanWork.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanWork_MouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu1,
            this.tsMenu2,
            this.tsMenu4,
            this.tsMenu3});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // tsMenu1
            // 
            this.tsMenu1.Name = "tsMenu1";
            resources.ApplyResources(this.tsMenu1, "tsMenu1");
            this.tsMenu1.Click += new System.EventHandler(this.tsMenu1_Click);
            // 
            // tsMenu2
            // 
            this.tsMenu2.Name = "tsMenu2";
            resources.ApplyResources(this.tsMenu2, "tsMenu2");
            this.tsMenu2.Click += new System.EventHandler(this.tsMenu2_Click);
            // 
            // tsMenu4
            // 
            this.tsMenu4.Name = "tsMenu4";
            resources.ApplyResources(this.tsMenu4, "tsMenu4");
            this.tsMenu4.Click += new System.EventHandler(this.tsMenu4_Click);
            // 
            // tsMenu3
            // 
            this.tsMenu3.Name = "tsMenu3";
            resources.ApplyResources(this.tsMenu3, "tsMenu3");
            this.tsMenu3.Click += new System.EventHandler(this.tsMenu3_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmCalendarMore
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnClose;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.PanWork);
            this.Name = "FrmCalendarMore";
            this.Load += new System.EventHandler(this.FrmCalendarMore_Load);
            this.Resize += new System.EventHandler(this.FrmCalendarMore_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
