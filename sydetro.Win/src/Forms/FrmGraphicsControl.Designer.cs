namespace sydetro.Win.Forms
{
    partial class FrmGraphicsControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitTextBoxEx(System.ComponentModel.ComponentResourceManager resources, sydetro.Win.Tool.UI.TextBoxEx box, string name)
        {
            box.AutoFocus = false;
            box.AutoSelectAll = true;
            box.AutoTextAlign = true;
            box.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(box, name);
            box.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            box.CalendarChecked = false;
            box.CalendarShowCheck = false;
            box.CheckNoData = "0";
            box.CheckYesData = "1";
            box.ComboBoxSelected = -1;
            box.DataBackColor = System.Drawing.Color.White;
            box.DataType = typeof(string);
            box.Default = "";
            box.DoubleBuffering = false;
            box.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            box.Error = false;
            box.FileFilter = "All File|*.*";
            box.FocusAble = false;
            box.FormatString = "";
            box.HeaderBack = null;
            box.HeaderBack_Disable = null;
            box.HeaderBack_Enter = null;
            box.HeaderBack_Error = null;
            box.HeaderBack_NotMust = null;
            box.HeaderBack_ReadOnly = null;
            box.HeaderColor = System.Drawing.Color.White;
            box.HeaderColor_Disable = System.Drawing.Color.White;
            box.HeaderColor_Enter = System.Drawing.Color.White;
            box.HeaderColor_Error = System.Drawing.Color.White;
            box.HeaderColor_NotMust = System.Drawing.Color.White;
            box.HeaderColor_ReadOnly = System.Drawing.Color.White;
            box.HeaderFont = null;
            box.HeaderSpace = 5;
            box.HeaderVisible = true;
            box.HeaderWidth = 80;
            box.ListData = null;
            box.Mask = "";
            box.MaxLength = 32767;
            box.MouseScroll = false;
            box.Multiline = false;
            box.MustInput = false;
            box.Name = name;
            box.NumberArea = null;
            box.NumberMask = "";
            box.PrintBackColor = System.Drawing.SystemColors.Control;
            box.PrintLike = false;
            box.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            box.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            box.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            box.ReadOnlyColor = System.Drawing.SystemColors.Control;
            box.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            box.TextBoxLeftAdj = 0;
            box.TextBoxTopAdj = 0;
            box.TextInputMode = sydetro.Type.InputMode.Text;
            box.TextMargin = 5;
            box.UseCalendar = true;
            box.UseManualPadding = false;
        }

        private void InitLabelEx(System.ComponentModel.ComponentResourceManager resources, sydetro.Win.Tool.UI.LabelEx label, string name, System.Drawing.Image bullet)
        {
            label.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(label, name);
            label.ForeColor = System.Drawing.Color.White;
            label.ImageBack = sydetro.Win.Properties.Resources.itembg;
            label.ImageBottomPixel = 1;
            if (bullet != null)
            {
                label.ImageBullet = bullet;
            }
            label.ImageRightPixel = 1;
            label.Mode = sydetro.Type.LabelMode.Image;
            label.Name = name;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGraphicsControl));
            this.PanHeader = new System.Windows.Forms.Panel();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblTypeName = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.lblDescMore = new System.Windows.Forms.Label();
            this.btnSave = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            this.lblDesc2 = new System.Windows.Forms.Label();
            this.grpPoints = new System.Windows.Forms.GroupBox();
            this.btmUpdate = new System.Windows.Forms.Button();
            this.txtSubY = new sydetro.Win.Tool.UI.TextBoxEx();
            this.labelEx3 = new sydetro.Win.Tool.UI.LabelEx();
            this.txtSubX = new sydetro.Win.Tool.UI.TextBoxEx();
            this.labelEx2 = new sydetro.Win.Tool.UI.LabelEx();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.labelEx4 = new sydetro.Win.Tool.UI.LabelEx();
            this.cb3 = new System.Windows.Forms.CheckBox();
            this.desc_txX = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txY = new sydetro.Win.Tool.UI.TextBoxEx();
            this.txHeight = new sydetro.Win.Tool.UI.TextBoxEx();
            this.txX = new sydetro.Win.Tool.UI.TextBoxEx();
            this.txWidth = new sydetro.Win.Tool.UI.TextBoxEx();
            this.title_txX = new sydetro.Win.Tool.UI.LabelEx();
            this.labelEx1 = new sydetro.Win.Tool.UI.LabelEx();
            this.txTitle = new sydetro.Win.Tool.UI.TextBoxEx();
            this.title_txTitle = new sydetro.Win.Tool.UI.LabelEx();
            this.lblColor_1 = new sydetro.Win.Tool.UI.LabelEx();
            this.lblColor_2 = new sydetro.Win.Tool.UI.LabelEx();
            this.lblColor_3 = new sydetro.Win.Tool.UI.LabelEx();
            this.panColor1 = new System.Windows.Forms.Panel();
            this.panColor2 = new System.Windows.Forms.Panel();
            this.panColor3 = new System.Windows.Forms.Panel();
            this.lblBorderSize = new sydetro.Win.Tool.UI.LabelEx();
            this.txtBorderSize = new sydetro.Win.Tool.UI.TextBoxEx();
            this.btnRect = new sydetro.Win.Tool.UI.ButtonEx();
            this.lblLineWidth = new sydetro.Win.Tool.UI.LabelEx();
            this.txtLineWidth = new sydetro.Win.Tool.UI.TextBoxEx();
            this.PanHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.grpPoints.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanHeader
            // 
            this.PanHeader.BackgroundImage = sydetro.Win.Properties.Resources.defaultlibrary;
            this.PanHeader.Controls.Add(this.picIcon);
            this.PanHeader.Controls.Add(this.lblTypeName);
            this.PanHeader.Controls.Add(this.lblTitle);
            this.PanHeader.Controls.Add(this.lblDesc);
            this.PanHeader.Controls.Add(this.lblDescMore);
            resources.ApplyResources(this.PanHeader, "PanHeader");
            this.PanHeader.Name = "PanHeader";
            // 
            // picIcon
            // 
            this.picIcon.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
            // 
            // lblTypeName
            // 
            resources.ApplyResources(this.lblTypeName, "lblTypeName");
            this.lblTypeName.BackColor = System.Drawing.Color.Transparent;
            this.lblTypeName.ForeColor = System.Drawing.Color.White;
            this.lblTypeName.Name = "lblTypeName";
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.ForeColor = System.Drawing.Color.Yellow;
            this.lblTitle.Name = "lblTitle";
            // 
            // lblDesc
            // 
            resources.ApplyResources(this.lblDesc, "lblDesc");
            this.lblDesc.BackColor = System.Drawing.Color.Transparent;
            this.lblDesc.ForeColor = System.Drawing.Color.White;
            this.lblDesc.Name = "lblDesc";
            // 
            // lblDescMore
            // 
            this.lblDescMore.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblDescMore, "lblDescMore");
            this.lblDescMore.ForeColor = System.Drawing.Color.LightGray;
            this.lblDescMore.Name = "lblDescMore";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.ButtonImage = sydetro.Win.Properties.Resources.btn_menu;
            this.btnSave.Image = null;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.ButtonImage = sydetro.Win.Properties.Resources.btn_block;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Image = null;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblDesc2
            // 
            this.lblDesc2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblDesc2, "lblDesc2");
            this.lblDesc2.ForeColor = System.Drawing.Color.Gray;
            this.lblDesc2.Name = "lblDesc2";
            // 
            // grpPoints
            // 
            this.grpPoints.Controls.Add(this.btmUpdate);
            this.grpPoints.Controls.Add(this.txtSubY);
            this.grpPoints.Controls.Add(this.labelEx3);
            this.grpPoints.Controls.Add(this.txtSubX);
            this.grpPoints.Controls.Add(this.labelEx2);
            this.grpPoints.Controls.Add(this.listView1);
            this.grpPoints.Controls.Add(this.labelEx4);
            resources.ApplyResources(this.grpPoints, "grpPoints");
            this.grpPoints.Name = "grpPoints";
            this.grpPoints.TabStop = false;
            // 
            // btmUpdate
            // 
            resources.ApplyResources(this.btmUpdate, "btmUpdate");
            this.btmUpdate.Name = "btmUpdate";
            this.btmUpdate.UseVisualStyleBackColor = true;
            this.btmUpdate.Click += new System.EventHandler(this.btmUpdate_Click);
            // 
            // txtSubY, labelEx3, txtSubX, labelEx2
            // 
            InitTextBoxEx(resources, this.txtSubY, "txtSubY");
            InitLabelEx(resources, this.labelEx3, "labelEx3", null);
            InitTextBoxEx(resources, this.txtSubX, "txtSubX");
            InitLabelEx(resources, this.labelEx2, "labelEx2", null);
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listView1.FullRowSelect = true;
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // columnHeader1, columnHeader2, columnHeader3
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // labelEx4
            // 
            InitLabelEx(resources, this.labelEx4, "labelEx4", null);
            // 
            // cb3
            // 
            resources.ApplyResources(this.cb3, "cb3");
            this.cb3.Name = "cb3";
            this.cb3.UseVisualStyleBackColor = true;
            // 
            // desc_txX
            // 
            resources.ApplyResources(this.desc_txX, "desc_txX");
            this.desc_txX.BackColor = System.Drawing.Color.Transparent;
            this.desc_txX.ForeColor = System.Drawing.Color.Gray;
            this.desc_txX.Name = "desc_txX";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Name = "label1";
            // 
            // txY, txHeight, txX, txWidth
            // 
            InitTextBoxEx(resources, this.txY, "txY");
            InitTextBoxEx(resources, this.txHeight, "txHeight");
            InitTextBoxEx(resources, this.txX, "txX");
            InitTextBoxEx(resources, this.txWidth, "txWidth");
            // 
            // title_txX, labelEx1
            // 
            InitLabelEx(resources, this.title_txX, "title_txX", sydetro.Win.Properties.Resources.btn_no2);
            InitLabelEx(resources, this.labelEx1, "labelEx1", sydetro.Win.Properties.Resources.btn_no3);
            // 
            // txTitle, title_txTitle
            // 
            InitTextBoxEx(resources, this.txTitle, "txTitle");
            InitLabelEx(resources, this.title_txTitle, "title_txTitle", sydetro.Win.Properties.Resources.btn_no1);
            // 
            // lblColor_1, lblColor_2, lblColor_3
            // 
            InitLabelEx(resources, this.lblColor_1, "lblColor_1", sydetro.Win.Properties.Resources.btn_no4);
            InitLabelEx(resources, this.lblColor_2, "lblColor_2", sydetro.Win.Properties.Resources.btn_no5);
            InitLabelEx(resources, this.lblColor_3, "lblColor_3", sydetro.Win.Properties.Resources.btn_no6);
            // 
            // panColor1
            // 
            this.panColor1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panColor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panColor1, "panColor1");
            this.panColor1.Name = "panColor1";
            this.panColor1.DoubleClick += new System.EventHandler(this.panColor3_DoubleClick);
            // 
            // panColor2
            // 
            this.panColor2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panColor2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panColor2, "panColor2");
            this.panColor2.Name = "panColor2";
            this.panColor2.DoubleClick += new System.EventHandler(this.panColor3_DoubleClick);
            // 
            // panColor3
            // 
            this.panColor3.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panColor3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panColor3, "panColor3");
            this.panColor3.Name = "panColor3";
            this.panColor3.DoubleClick += new System.EventHandler(this.panColor3_DoubleClick);
            // 
            // lblBorderSize, txtBorderSize
            // 
            InitLabelEx(resources, this.lblBorderSize, "lblBorderSize", null);
            InitTextBoxEx(resources, this.txtBorderSize, "txtBorderSize");
            // 
            // btnRect
            // 
            resources.ApplyResources(this.btnRect, "btnRect");
            this.btnRect.Image = null;
            this.btnRect.Name = "btnRect";
            this.btnRect.UseVisualStyleBackColor = true;
            this.btnRect.Click += new System.EventHandler(this.btnRect_Click);
            // 
            // lblLineWidth, txtLineWidth
            // 
            InitLabelEx(resources, this.lblLineWidth, "lblLineWidth", null);
            InitTextBoxEx(resources, this.txtLineWidth, "txtLineWidth");
            // 
            // FrmGraphicsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.btnRect);
            this.Controls.Add(this.txtLineWidth);
            this.Controls.Add(this.lblLineWidth);
            this.Controls.Add(this.txtBorderSize);
            this.Controls.Add(this.lblBorderSize);
            this.Controls.Add(this.panColor3);
            this.Controls.Add(this.panColor2);
            this.Controls.Add(this.panColor1);
            this.Controls.Add(this.lblColor_3);
            this.Controls.Add(this.lblColor_2);
            this.Controls.Add(this.grpPoints);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cb3);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.desc_txX);
            this.Controls.Add(this.lblDesc2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txY);
            this.Controls.Add(this.PanHeader);
            this.Controls.Add(this.txHeight);
            this.Controls.Add(this.txX);
            this.Controls.Add(this.txTitle);
            this.Controls.Add(this.txWidth);
            this.Controls.Add(this.lblColor_1);
            this.Controls.Add(this.labelEx1);
            this.Controls.Add(this.title_txX);
            this.Controls.Add(this.title_txTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmGraphicsControl";
            this.Load += new System.EventHandler(this.FrmGraphicsControl_Load);
            this.PanHeader.ResumeLayout(false);
            this.PanHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.grpPoints.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
