namespace sydetro.Win.Forms
{
    partial class FrmScreenSpec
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmScreenSpec));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.PanBottom = new System.Windows.Forms.Panel();
            this.rdo3 = new System.Windows.Forms.RadioButton();
            this.rdo2 = new System.Windows.Forms.RadioButton();
            this.iBgColor = new System.Windows.Forms.Label();
            this.rdo1 = new System.Windows.Forms.RadioButton();
            this.btnImage = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnSave = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            this.PanImage = new System.Windows.Forms.Panel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemTop = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.PanHeader = new System.Windows.Forms.Panel();
            this.labelEx4 = new sydetro.Win.Tool.UI.LabelEx();
            this.UIHeight = new sydetro.Win.Tool.UI.TextBoxEx();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.UIWidth = new sydetro.Win.Tool.UI.TextBoxEx();
            this.MenuName = new System.Windows.Forms.Label();
            this.UiScreenDesc = new sydetro.Win.Tool.UI.TextBoxEx();
            this.MenuID = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.MenuDesc = new System.Windows.Forms.Label();
            this.labelEx3 = new sydetro.Win.Tool.UI.LabelEx();
            this.labelEx1 = new sydetro.Win.Tool.UI.LabelEx();
            this.labelEx2 = new sydetro.Win.Tool.UI.LabelEx();
            this.lblItem1 = new sydetro.Win.Tool.UI.LabelEx();
            this.PanBottom.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.PanHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "PC.ico");
            this.imageList1.Images.SetKeyName(1, "113.ico");
            this.imageList1.Images.SetKeyName(2, "Network6.ico");
            this.imageList1.Images.SetKeyName(3, "Program Files Folder1.ico");
            this.imageList1.Images.SetKeyName(4, "153.ico");
            this.imageList1.Images.SetKeyName(5, "291.ico");
            this.imageList1.Images.SetKeyName(6, "info_5.ico");
            // 
            // PanBottom
            // 
            this.PanBottom.Controls.Add(this.rdo3);
            this.PanBottom.Controls.Add(this.rdo2);
            this.PanBottom.Controls.Add(this.iBgColor);
            this.PanBottom.Controls.Add(this.rdo1);
            this.PanBottom.Controls.Add(this.btnImage);
            this.PanBottom.Controls.Add(this.btnSave);
            this.PanBottom.Controls.Add(this.btnClose);
            resources.ApplyResources(this.PanBottom, "PanBottom");
            this.PanBottom.Name = "PanBottom";
            // 
            // rdo3
            // 
            resources.ApplyResources(this.rdo3, "rdo3");
            this.rdo3.Name = "rdo3";
            this.rdo3.TabStop = true;
            this.rdo3.UseVisualStyleBackColor = true;
            this.rdo3.CheckedChanged += new System.EventHandler(this.rdo3_CheckedChanged);
            // 
            // rdo2
            // 
            resources.ApplyResources(this.rdo2, "rdo2");
            this.rdo2.Name = "rdo2";
            this.rdo2.TabStop = true;
            this.rdo2.UseVisualStyleBackColor = true;
            this.rdo2.CheckedChanged += new System.EventHandler(this.rdo2_CheckedChanged);
            // 
            // iBgColor
            // 
            this.iBgColor.BackColor = System.Drawing.Color.Ivory;
            this.iBgColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.iBgColor.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.iBgColor, "iBgColor");
            this.iBgColor.Name = "iBgColor";
            this.iBgColor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.iBgColor_MouseClick);
            // 
            // rdo1
            // 
            resources.ApplyResources(this.rdo1, "rdo1");
            this.rdo1.Name = "rdo1";
            this.rdo1.TabStop = true;
            this.rdo1.UseVisualStyleBackColor = true;
            this.rdo1.CheckedChanged += new System.EventHandler(this.rdo1_CheckedChanged);
            // 
            // btnImage
            // 
            this.btnImage.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnImage, "btnImage");
            this.btnImage.ButtonImage = global::sydetro.Win.Properties.Resources.btn_ok;
            this.btnImage.Name = "btnImage";
            this.btnImage.UseVisualStyleBackColor = true;
            this.btnImage.Click += new System.EventHandler(this.btnImage_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.ButtonImage = global::sydetro.Win.Properties.Resources.btn_save;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.ButtonImage = global::sydetro.Win.Properties.Resources.btn_close;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // PanImage
            // 
            resources.ApplyResources(this.PanImage, "PanImage");
            this.PanImage.Name = "PanImage";
            this.PanImage.Paint += new System.Windows.Forms.PaintEventHandler(this.PanImage_Paint);
            this.PanImage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PanImage_MouseClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemAdd,
            this.MenuItemDel,
            this.MenuItemTop,
            this.MenuItemBottom});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // MenuItemAdd
            // 
            this.MenuItemAdd.Name = "MenuItemAdd";
            resources.ApplyResources(this.MenuItemAdd, "MenuItemAdd");
            this.MenuItemAdd.Click += new System.EventHandler(this.MenuItemAdd_Click);
            // 
            // MenuItemDel
            // 
            this.MenuItemDel.Name = "MenuItemDel";
            resources.ApplyResources(this.MenuItemDel, "MenuItemDel");
            this.MenuItemDel.Click += new System.EventHandler(this.MenuItemDel_Click);
            // 
            // MenuItemTop
            // 
            this.MenuItemTop.Name = "MenuItemTop";
            resources.ApplyResources(this.MenuItemTop, "MenuItemTop");
            this.MenuItemTop.Click += new System.EventHandler(this.MenuItemTop_Click);
            // 
            // MenuItemBottom
            // 
            this.MenuItemBottom.Name = "MenuItemBottom";
            resources.ApplyResources(this.MenuItemBottom, "MenuItemBottom");
            this.MenuItemBottom.Click += new System.EventHandler(this.MenuItemBottom_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // PanHeader
            // 
            this.PanHeader.BackColor = System.Drawing.Color.Transparent;
            this.PanHeader.BackgroundImage = global::sydetro.Win.Properties.Resources.defaultlibrary;
            this.PanHeader.Controls.Add(this.labelEx4);
            this.PanHeader.Controls.Add(this.UIHeight);
            this.PanHeader.Controls.Add(this.picIcon);
            this.PanHeader.Controls.Add(this.UIWidth);
            this.PanHeader.Controls.Add(this.MenuName);
            this.PanHeader.Controls.Add(this.UiScreenDesc);
            this.PanHeader.Controls.Add(this.MenuID);
            this.PanHeader.Controls.Add(this.label6);
            this.PanHeader.Controls.Add(this.MenuDesc);
            this.PanHeader.Controls.Add(this.labelEx3);
            this.PanHeader.Controls.Add(this.labelEx1);
            this.PanHeader.Controls.Add(this.labelEx2);
            this.PanHeader.Controls.Add(this.lblItem1);
            resources.ApplyResources(this.PanHeader, "PanHeader");
            this.PanHeader.Name = "PanHeader";
            // 
            // labelEx4
            // 
            this.labelEx4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelEx4, "labelEx4");
            this.labelEx4.ForeColor = System.Drawing.Color.White;
            this.labelEx4.ImageBottomPixel = 1;
            this.labelEx4.ImageBullet = global::sydetro.Win.Properties.Resources.btn_title;
            this.labelEx4.ImageRightPixel = 1;
            this.labelEx4.Mode = sydetro.Type.LabelMode.Bullet;
            this.labelEx4.Name = "labelEx4";
            // 
            // UIHeight
            // 
            this.UIHeight.AutoFocus = false;
            this.UIHeight.AutoSelectAll = true;
            this.UIHeight.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.UIHeight, "UIHeight");
            this.UIHeight.DataType = typeof(string);
            this.UIHeight.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.UIHeight.Mask = "";
            this.UIHeight.MaxLength = 32767;
            this.UIHeight.Multiline = false;
            this.UIHeight.MustInput = false;
            this.UIHeight.Name = "UIHeight";
            this.UIHeight.NumberMask = "";
            this.UIHeight.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.UIHeight.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.UIHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.UIHeight.TextBoxLeftAdj = 0;
            this.UIHeight.TextBoxTopAdj = 0;
            this.UIHeight.TextInputMode = sydetro.Type.InputMode.Normal;
            this.UIHeight.TextMargin = 5;
            this.UIHeight.TextChange += new System.EventHandler(this.UIHeight_TextChange);
            // 
            // picIcon
            // 
            this.picIcon.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
            // 
            // UIWidth
            // 
            this.UIWidth.AutoFocus = false;
            this.UIWidth.AutoSelectAll = true;
            this.UIWidth.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.UIWidth, "UIWidth");
            this.UIWidth.DataType = typeof(string);
            this.UIWidth.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.UIWidth.Mask = "";
            this.UIWidth.MaxLength = 32767;
            this.UIWidth.Multiline = false;
            this.UIWidth.MustInput = false;
            this.UIWidth.Name = "UIWidth";
            this.UIWidth.NumberMask = "";
            this.UIWidth.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.UIWidth.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.UIWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.UIWidth.TextBoxLeftAdj = 0;
            this.UIWidth.TextBoxTopAdj = 0;
            this.UIWidth.TextInputMode = sydetro.Type.InputMode.Normal;
            this.UIWidth.TextMargin = 5;
            this.UIWidth.TextChange += new System.EventHandler(this.UIWidth_TextChange);
            // 
            // MenuName
            // 
            this.MenuName.BackColor = System.Drawing.Color.Ivory;
            this.MenuName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.MenuName, "MenuName");
            this.MenuName.Name = "MenuName";
            // 
            // UiScreenDesc
            // 
            this.UiScreenDesc.AutoFocus = false;
            this.UiScreenDesc.AutoSelectAll = true;
            this.UiScreenDesc.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.UiScreenDesc, "UiScreenDesc");
            this.UiScreenDesc.DataType = typeof(string);
            this.UiScreenDesc.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.UiScreenDesc.Mask = "";
            this.UiScreenDesc.MaxLength = 32767;
            this.UiScreenDesc.Multiline = false;
            this.UiScreenDesc.MustInput = false;
            this.UiScreenDesc.Name = "UiScreenDesc";
            this.UiScreenDesc.NumberMask = "";
            this.UiScreenDesc.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.UiScreenDesc.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.UiScreenDesc.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.UiScreenDesc.TextBoxLeftAdj = 0;
            this.UiScreenDesc.TextBoxTopAdj = 0;
            this.UiScreenDesc.TextInputMode = sydetro.Type.InputMode.Normal;
            this.UiScreenDesc.TextMargin = 5;
            this.UiScreenDesc.TextChange += new System.EventHandler(this.UiScreenDesc_TextChange);
            // 
            // MenuID
            // 
            this.MenuID.BackColor = System.Drawing.Color.Ivory;
            this.MenuID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MenuID.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.MenuID, "MenuID");
            this.MenuID.Name = "MenuID";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Name = "label6";
            // 
            // MenuDesc
            // 
            this.MenuDesc.BackColor = System.Drawing.Color.Ivory;
            this.MenuDesc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.MenuDesc, "MenuDesc");
            this.MenuDesc.Name = "MenuDesc";
            // 
            // labelEx3
            // 
            this.labelEx3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelEx3, "labelEx3");
            this.labelEx3.ForeColor = System.Drawing.Color.White;
            this.labelEx3.ImageBottomPixel = 1;
            this.labelEx3.ImageBullet = global::sydetro.Win.Properties.Resources.btn_title;
            this.labelEx3.ImageRightPixel = 1;
            this.labelEx3.Mode = sydetro.Type.LabelMode.Bullet;
            this.labelEx3.Name = "labelEx3";
            // 
            // labelEx1
            // 
            this.labelEx1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelEx1, "labelEx1");
            this.labelEx1.ForeColor = System.Drawing.Color.White;
            this.labelEx1.ImageBottomPixel = 1;
            this.labelEx1.ImageBullet = global::sydetro.Win.Properties.Resources.btn_title;
            this.labelEx1.ImageRightPixel = 1;
            this.labelEx1.Mode = sydetro.Type.LabelMode.Bullet;
            this.labelEx1.Name = "labelEx1";
            // 
            // labelEx2
            // 
            this.labelEx2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelEx2, "labelEx2");
            this.labelEx2.ForeColor = System.Drawing.Color.White;
            this.labelEx2.ImageBottomPixel = 1;
            this.labelEx2.ImageBullet = global::sydetro.Win.Properties.Resources.btn_title;
            this.labelEx2.ImageRightPixel = 1;
            this.labelEx2.Mode = sydetro.Type.LabelMode.Bullet;
            this.labelEx2.Name = "labelEx2";
            // 
            // lblItem1
            // 
            this.lblItem1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblItem1, "lblItem1");
            this.lblItem1.ForeColor = System.Drawing.Color.White;
            this.lblItem1.ImageBottomPixel = 1;
            this.lblItem1.ImageBullet = global::sydetro.Win.Properties.Resources.btn_title;
            this.lblItem1.ImageRightPixel = 1;
            this.lblItem1.Mode = sydetro.Type.LabelMode.Bullet;
            this.lblItem1.Name = "lblItem1";
            // 
            // FrmScreenSpec
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.PanImage);
            this.Controls.Add(this.PanBottom);
            this.Controls.Add(this.PanHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmScreenSpec";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmScreenSpec_FormClosing);
            this.Load += new System.EventHandler(this.FrmScreenSpec_Load);
            this.Shown += new System.EventHandler(this.FrmScreenSpec_Shown);
            this.Click += new System.EventHandler(this.FrmScreenSpec_Click);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmScreenSpec_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmScreenSpec_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmScreenSpec_KeyUp);
            this.Resize += new System.EventHandler(this.FrmScreenSpec_Resize);
            this.PanBottom.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.PanHeader.ResumeLayout(false);
            this.PanHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel PanHeader;
        public System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Panel PanBottom;
        private sydetro.Win.Tool.UI.ButtonEx btnSave;
        private sydetro.Win.Tool.UI.ButtonEx btnClose;
        private System.Windows.Forms.Label MenuDesc;
        private System.Windows.Forms.Label MenuID;
        private System.Windows.Forms.Label MenuName;
        private System.Windows.Forms.ImageList imageList1;
        private sydetro.Win.Tool.UI.ButtonEx btnImage;
        private sydetro.Win.Tool.UI.TextBoxEx UiScreenDesc;
        private System.Windows.Forms.Panel PanImage;
        private sydetro.Win.Tool.UI.TextBoxEx UIWidth;
        private sydetro.Win.Tool.UI.TextBoxEx UIHeight;
        public System.Windows.Forms.Label label6;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAdd;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDel;
        private System.Windows.Forms.ToolStripMenuItem MenuItemTop;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBottom;
        private System.Windows.Forms.RadioButton rdo2;
        private System.Windows.Forms.Label iBgColor;
        private System.Windows.Forms.RadioButton rdo1;
        private System.Windows.Forms.RadioButton rdo3;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private sydetro.Win.Tool.UI.LabelEx labelEx4;
        private sydetro.Win.Tool.UI.LabelEx labelEx3;
        private sydetro.Win.Tool.UI.LabelEx labelEx1;
        private sydetro.Win.Tool.UI.LabelEx labelEx2;
        private sydetro.Win.Tool.UI.LabelEx lblItem1;
    }
}
