using System.Drawing;
namespace sydetro.Win.Forms
{
    partial class FrmGdiItemEditor
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGdiItemEditor));
            this.PanHeader = new System.Windows.Forms.Panel();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.lblDescMore = new System.Windows.Forms.Label();
            this.btnSave = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            this.lblDesc2 = new System.Windows.Forms.Label();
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lalUnit2 = new System.Windows.Forms.Label();
            this.lalUnit1 = new System.Windows.Forms.Label();
            this.labelEx2 = new sydetro.Win.Tool.UI.LabelEx();
            this.txKey = new System.Windows.Forms.Label();
            this.PanHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanHeader
            // 
            this.PanHeader.BackgroundImage = global::sydetro.Properties.Resources.defaultlibrary;
            this.PanHeader.Controls.Add(this.picIcon);
            this.PanHeader.Controls.Add(this.lblTitle);
            this.PanHeader.Controls.Add(this.lblDesc);
            this.PanHeader.Controls.Add(this.lblDescMore);
            resources.ApplyResources(this.PanHeader, "PanHeader");
            this.PanHeader.Name = "PanHeader";
            // 
            // picIcon
            // 
            this.picIcon.BackColor = System.Drawing.Color.Transparent;
            this.picIcon.Image = global::sydetro.Properties.Resources.btn_ok;
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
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
            this.btnSave.ButtonImage = global::sydetro.Properties.Resources.btn_menu;
            this.btnSave.Image = null;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.ButtonImage = global::sydetro.Properties.Resources.btn_block;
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
            // txY
            // 
            this.txY.AutoFocus = false;
            this.txY.AutoSelectAll = true;
            this.txY.AutoTextAlign = true;
            this.txY.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txY, "txY");
            this.txY.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.txY.CalendarChecked = false;
            this.txY.CalendarShowCheck = false;
            this.txY.CheckNoData = "0";
            this.txY.CheckYesData = "1";
            this.txY.ComboBoxSelected = -1;
            this.txY.DataBackColor = System.Drawing.Color.White;
            this.txY.DataType = typeof(string);
            this.txY.Default = "";
            this.txY.DoubleBuffering = false;
            this.txY.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.txY.Error = false;
            this.txY.FileFilter = "All File|*.*";
            this.txY.FocusAble = false;
            this.txY.FormatString = "";
            this.txY.HeaderBack = null;
            this.txY.HeaderBack_Disable = null;
            this.txY.HeaderBack_Enter = null;
            this.txY.HeaderBack_Error = null;
            this.txY.HeaderBack_NotMust = null;
            this.txY.HeaderBack_ReadOnly = null;
            this.txY.HeaderColor = System.Drawing.Color.White;
            this.txY.HeaderColor_Disable = System.Drawing.Color.White;
            this.txY.HeaderColor_Enter = System.Drawing.Color.White;
            this.txY.HeaderColor_Error = System.Drawing.Color.White;
            this.txY.HeaderColor_NotMust = System.Drawing.Color.White;
            this.txY.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.txY.HeaderFont = null;
            this.txY.HeaderSpace = 5;
            this.txY.HeaderVisible = true;
            this.txY.HeaderWidth = 80;
            this.txY.ListData = null;
            this.txY.Mask = "";
            this.txY.MaxLength = 32767;
            this.txY.MouseScroll = false;
            this.txY.Multiline = false;
            this.txY.MustInput = false;
            this.txY.Name = "txY";
            this.txY.NumberArea = null;
            this.txY.NumberMask = "";
            this.txY.PrintBackColor = System.Drawing.SystemColors.Control;
            this.txY.PrintLike = false;
            this.txY.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.txY.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.txY.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.txY.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.txY.SelectorFontNameShow = true;
            this.txY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txY.TextBoxLeftAdj = ((short)(0));
            this.txY.TextBoxTopAdj = ((short)(0));
            this.txY.TextInputMode = sydetro.Type.InputMode.Normal;
            this.txY.TextMargin = ((short)(5));
            this.txY.UseCalendar = true;
            this.txY.UseManualPadding = false;
            // 
            // txHeight
            // 
            this.txHeight.AutoFocus = false;
            this.txHeight.AutoSelectAll = true;
            this.txHeight.AutoTextAlign = true;
            this.txHeight.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txHeight, "txHeight");
            this.txHeight.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.txHeight.CalendarChecked = false;
            this.txHeight.CalendarShowCheck = false;
            this.txHeight.CheckNoData = "0";
            this.txHeight.CheckYesData = "1";
            this.txHeight.ComboBoxSelected = -1;
            this.txHeight.DataBackColor = System.Drawing.Color.White;
            this.txHeight.DataType = typeof(string);
            this.txHeight.Default = "";
            this.txHeight.DoubleBuffering = false;
            this.txHeight.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.txHeight.Error = false;
            this.txHeight.FileFilter = "All File|*.*";
            this.txHeight.FocusAble = false;
            this.txHeight.FormatString = "";
            this.txHeight.HeaderBack = null;
            this.txHeight.HeaderBack_Disable = null;
            this.txHeight.HeaderBack_Enter = null;
            this.txHeight.HeaderBack_Error = null;
            this.txHeight.HeaderBack_NotMust = null;
            this.txHeight.HeaderBack_ReadOnly = null;
            this.txHeight.HeaderColor = System.Drawing.Color.White;
            this.txHeight.HeaderColor_Disable = System.Drawing.Color.White;
            this.txHeight.HeaderColor_Enter = System.Drawing.Color.White;
            this.txHeight.HeaderColor_Error = System.Drawing.Color.White;
            this.txHeight.HeaderColor_NotMust = System.Drawing.Color.White;
            this.txHeight.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.txHeight.HeaderFont = null;
            this.txHeight.HeaderSpace = 5;
            this.txHeight.HeaderVisible = true;
            this.txHeight.HeaderWidth = 80;
            this.txHeight.ListData = null;
            this.txHeight.Mask = "";
            this.txHeight.MaxLength = 32767;
            this.txHeight.MouseScroll = false;
            this.txHeight.Multiline = false;
            this.txHeight.MustInput = false;
            this.txHeight.Name = "txHeight";
            this.txHeight.NumberArea = null;
            this.txHeight.NumberMask = "";
            this.txHeight.PrintBackColor = System.Drawing.SystemColors.Control;
            this.txHeight.PrintLike = false;
            this.txHeight.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.txHeight.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.txHeight.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.txHeight.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.txHeight.SelectorFontNameShow = true;
            this.txHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txHeight.TextBoxLeftAdj = ((short)(0));
            this.txHeight.TextBoxTopAdj = ((short)(0));
            this.txHeight.TextInputMode = sydetro.Type.InputMode.Normal;
            this.txHeight.TextMargin = ((short)(5));
            this.txHeight.UseCalendar = true;
            this.txHeight.UseManualPadding = false;
            // 
            // txX
            // 
            this.txX.AutoFocus = false;
            this.txX.AutoSelectAll = true;
            this.txX.AutoTextAlign = true;
            this.txX.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txX, "txX");
            this.txX.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.txX.CalendarChecked = false;
            this.txX.CalendarShowCheck = false;
            this.txX.CheckNoData = "0";
            this.txX.CheckYesData = "1";
            this.txX.ComboBoxSelected = -1;
            this.txX.DataBackColor = System.Drawing.Color.White;
            this.txX.DataType = typeof(string);
            this.txX.Default = "";
            this.txX.DoubleBuffering = false;
            this.txX.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.txX.Error = false;
            this.txX.FileFilter = "All File|*.*";
            this.txX.FocusAble = false;
            this.txX.FormatString = "";
            this.txX.HeaderBack = null;
            this.txX.HeaderBack_Disable = null;
            this.txX.HeaderBack_Enter = null;
            this.txX.HeaderBack_Error = null;
            this.txX.HeaderBack_NotMust = null;
            this.txX.HeaderBack_ReadOnly = null;
            this.txX.HeaderColor = System.Drawing.Color.White;
            this.txX.HeaderColor_Disable = System.Drawing.Color.White;
            this.txX.HeaderColor_Enter = System.Drawing.Color.White;
            this.txX.HeaderColor_Error = System.Drawing.Color.White;
            this.txX.HeaderColor_NotMust = System.Drawing.Color.White;
            this.txX.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.txX.HeaderFont = null;
            this.txX.HeaderSpace = 5;
            this.txX.HeaderVisible = true;
            this.txX.HeaderWidth = 80;
            this.txX.ListData = null;
            this.txX.Mask = "";
            this.txX.MaxLength = 32767;
            this.txX.MouseScroll = false;
            this.txX.Multiline = false;
            this.txX.MustInput = false;
            this.txX.Name = "txX";
            this.txX.NumberArea = null;
            this.txX.NumberMask = "";
            this.txX.PrintBackColor = System.Drawing.SystemColors.Control;
            this.txX.PrintLike = false;
            this.txX.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.txX.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.txX.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.txX.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.txX.SelectorFontNameShow = true;
            this.txX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txX.TextBoxLeftAdj = ((short)(0));
            this.txX.TextBoxTopAdj = ((short)(0));
            this.txX.TextInputMode = sydetro.Type.InputMode.Normal;
            this.txX.TextMargin = ((short)(5));
            this.txX.UseCalendar = true;
            this.txX.UseManualPadding = false;
            // 
            // txWidth
            // 
            this.txWidth.AutoFocus = false;
            this.txWidth.AutoSelectAll = true;
            this.txWidth.AutoTextAlign = true;
            this.txWidth.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txWidth, "txWidth");
            this.txWidth.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.txWidth.CalendarChecked = false;
            this.txWidth.CalendarShowCheck = false;
            this.txWidth.CheckNoData = "0";
            this.txWidth.CheckYesData = "1";
            this.txWidth.ComboBoxSelected = -1;
            this.txWidth.DataBackColor = System.Drawing.Color.White;
            this.txWidth.DataType = typeof(string);
            this.txWidth.Default = "";
            this.txWidth.DoubleBuffering = false;
            this.txWidth.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.txWidth.Error = false;
            this.txWidth.FileFilter = "All File|*.*";
            this.txWidth.FocusAble = false;
            this.txWidth.FormatString = "";
            this.txWidth.HeaderBack = null;
            this.txWidth.HeaderBack_Disable = null;
            this.txWidth.HeaderBack_Enter = null;
            this.txWidth.HeaderBack_Error = null;
            this.txWidth.HeaderBack_NotMust = null;
            this.txWidth.HeaderBack_ReadOnly = null;
            this.txWidth.HeaderColor = System.Drawing.Color.White;
            this.txWidth.HeaderColor_Disable = System.Drawing.Color.White;
            this.txWidth.HeaderColor_Enter = System.Drawing.Color.White;
            this.txWidth.HeaderColor_Error = System.Drawing.Color.White;
            this.txWidth.HeaderColor_NotMust = System.Drawing.Color.White;
            this.txWidth.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.txWidth.HeaderFont = null;
            this.txWidth.HeaderSpace = 5;
            this.txWidth.HeaderVisible = true;
            this.txWidth.HeaderWidth = 80;
            this.txWidth.ListData = null;
            this.txWidth.Mask = "";
            this.txWidth.MaxLength = 32767;
            this.txWidth.MouseScroll = false;
            this.txWidth.Multiline = false;
            this.txWidth.MustInput = false;
            this.txWidth.Name = "txWidth";
            this.txWidth.NumberArea = null;
            this.txWidth.NumberMask = "";
            this.txWidth.PrintBackColor = System.Drawing.SystemColors.Control;
            this.txWidth.PrintLike = false;
            this.txWidth.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.txWidth.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.txWidth.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.txWidth.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.txWidth.SelectorFontNameShow = true;
            this.txWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txWidth.TextBoxLeftAdj = ((short)(0));
            this.txWidth.TextBoxTopAdj = ((short)(0));
            this.txWidth.TextInputMode = sydetro.Type.InputMode.Normal;
            this.txWidth.TextMargin = ((short)(5));
            this.txWidth.UseCalendar = true;
            this.txWidth.UseManualPadding = false;
            // 
            // title_txX
            // 
            this.title_txX.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.title_txX, "title_txX");
            this.title_txX.ForeColor = System.Drawing.Color.White;
            this.title_txX.ImageBack = global::sydetro.Properties.Resources.itembg;
            this.title_txX.ImageBottomPixel = ((short)(1));
            this.title_txX.ImageBullet = global::sydetro.Properties.Resources.btn_no3;
            this.title_txX.ImageRightPixel = ((short)(1));
            this.title_txX.Mode = sydetro.Type.LabelMode.Bullet;
            this.title_txX.Name = "title_txX";
            // 
            // labelEx1
            // 
            this.labelEx1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelEx1, "labelEx1");
            this.labelEx1.ForeColor = System.Drawing.Color.White;
            this.labelEx1.ImageBack = global::sydetro.Properties.Resources.itembg;
            this.labelEx1.ImageBottomPixel = ((short)(1));
            this.labelEx1.ImageBullet = global::sydetro.Properties.Resources.btn_no4;
            this.labelEx1.ImageRightPixel = ((short)(1));
            this.labelEx1.Mode = sydetro.Type.LabelMode.Bullet;
            this.labelEx1.Name = "labelEx1";
            // 
            // txTitle
            // 
            this.txTitle.AutoFocus = false;
            this.txTitle.AutoSelectAll = true;
            this.txTitle.AutoTextAlign = true;
            this.txTitle.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txTitle, "txTitle");
            this.txTitle.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.txTitle.CalendarChecked = false;
            this.txTitle.CalendarShowCheck = false;
            this.txTitle.CheckNoData = "0";
            this.txTitle.CheckYesData = "1";
            this.txTitle.ComboBoxSelected = -1;
            this.txTitle.DataBackColor = System.Drawing.Color.White;
            this.txTitle.DataType = typeof(string);
            this.txTitle.Default = "";
            this.txTitle.DoubleBuffering = false;
            this.txTitle.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.txTitle.Error = false;
            this.txTitle.FileFilter = "All File|*.*";
            this.txTitle.FocusAble = false;
            this.txTitle.FormatString = "";
            this.txTitle.HeaderBack = null;
            this.txTitle.HeaderBack_Disable = null;
            this.txTitle.HeaderBack_Enter = null;
            this.txTitle.HeaderBack_Error = null;
            this.txTitle.HeaderBack_NotMust = null;
            this.txTitle.HeaderBack_ReadOnly = null;
            this.txTitle.HeaderColor = System.Drawing.Color.White;
            this.txTitle.HeaderColor_Disable = System.Drawing.Color.White;
            this.txTitle.HeaderColor_Enter = System.Drawing.Color.White;
            this.txTitle.HeaderColor_Error = System.Drawing.Color.White;
            this.txTitle.HeaderColor_NotMust = System.Drawing.Color.White;
            this.txTitle.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.txTitle.HeaderFont = null;
            this.txTitle.HeaderSpace = 5;
            this.txTitle.HeaderVisible = true;
            this.txTitle.HeaderWidth = 80;
            this.txTitle.ListData = null;
            this.txTitle.Mask = "";
            this.txTitle.MaxLength = 32767;
            this.txTitle.MouseScroll = false;
            this.txTitle.Multiline = false;
            this.txTitle.MustInput = false;
            this.txTitle.Name = "txTitle";
            this.txTitle.NumberArea = null;
            this.txTitle.NumberMask = "";
            this.txTitle.PrintBackColor = System.Drawing.SystemColors.Control;
            this.txTitle.PrintLike = false;
            this.txTitle.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.txTitle.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.txTitle.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.txTitle.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.txTitle.SelectorFontNameShow = true;
            this.txTitle.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txTitle.TextBoxLeftAdj = ((short)(0));
            this.txTitle.TextBoxTopAdj = ((short)(0));
            this.txTitle.TextInputMode = sydetro.Type.InputMode.Normal;
            this.txTitle.TextMargin = ((short)(5));
            this.txTitle.UseCalendar = true;
            this.txTitle.UseManualPadding = false;
            // 
            // title_txTitle
            // 
            this.title_txTitle.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.title_txTitle, "title_txTitle");
            this.title_txTitle.ForeColor = System.Drawing.Color.White;
            this.title_txTitle.ImageBack = global::sydetro.Properties.Resources.itembg;
            this.title_txTitle.ImageBottomPixel = ((short)(1));
            this.title_txTitle.ImageBullet = global::sydetro.Properties.Resources.btn_no2;
            this.title_txTitle.ImageRightPixel = ((short)(1));
            this.title_txTitle.Mode = sydetro.Type.LabelMode.Bullet;
            this.title_txTitle.Name = "title_txTitle";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.btnClose);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lalUnit2
            // 
            resources.ApplyResources(this.lalUnit2, "lalUnit2");
            this.lalUnit2.BackColor = System.Drawing.Color.Transparent;
            this.lalUnit2.ForeColor = System.Drawing.Color.Gray;
            this.lalUnit2.Name = "lalUnit2";
            // 
            // lalUnit1
            // 
            resources.ApplyResources(this.lalUnit1, "lalUnit1");
            this.lalUnit1.BackColor = System.Drawing.Color.Transparent;
            this.lalUnit1.ForeColor = System.Drawing.Color.Gray;
            this.lalUnit1.Name = "lalUnit1";
            // 
            // labelEx2
            // 
            this.labelEx2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelEx2, "labelEx2");
            this.labelEx2.ForeColor = System.Drawing.Color.White;
            this.labelEx2.ImageBack = global::sydetro.Properties.Resources.itembg;
            this.labelEx2.ImageBottomPixel = ((short)(1));
            this.labelEx2.ImageBullet = global::sydetro.Properties.Resources.btn_no1;
            this.labelEx2.ImageRightPixel = ((short)(1));
            this.labelEx2.Mode = sydetro.Type.LabelMode.Bullet;
            this.labelEx2.Name = "labelEx2";
            // 
            // txKey
            // 
            resources.ApplyResources(this.txKey, "txKey");
            this.txKey.Name = "txKey";
            // 
            // FrmGdiItemEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.txKey);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.desc_txX);
            this.Controls.Add(this.lblDesc2);
            this.Controls.Add(this.lalUnit1);
            this.Controls.Add(this.lalUnit2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txY);
            this.Controls.Add(this.PanHeader);
            this.Controls.Add(this.txHeight);
            this.Controls.Add(this.txX);
            this.Controls.Add(this.txTitle);
            this.Controls.Add(this.txWidth);
            this.Controls.Add(this.labelEx1);
            this.Controls.Add(this.labelEx2);
            this.Controls.Add(this.title_txX);
            this.Controls.Add(this.title_txTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmGdiItemEditor";
            this.Load += new System.EventHandler(this.FrmGdiItemEditor_Load);
            this.PanHeader.ResumeLayout(false);
            this.PanHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel PanHeader;
        public System.Windows.Forms.PictureBox picIcon;
        public System.Windows.Forms.Label lblTitle;
        public System.Windows.Forms.Label lblDesc;
        private Tool.UI.ButtonEx btnSave;
        public System.Windows.Forms.Label lblDesc2;
        public System.Windows.Forms.Label desc_txX;
        public System.Windows.Forms.Label label1;
        public Tool.UI.TextBoxEx txY;
        public Tool.UI.TextBoxEx txHeight;
        public Tool.UI.TextBoxEx txX;
        public Tool.UI.TextBoxEx txWidth;
        private Tool.UI.LabelEx title_txX;
        private Tool.UI.LabelEx labelEx1;
        public Tool.UI.TextBoxEx txTitle;
        private Tool.UI.LabelEx title_txTitle;
        public System.Windows.Forms.Label lblDescMore;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.Label lalUnit2;
        public System.Windows.Forms.Label lalUnit1;
        private Tool.UI.LabelEx labelEx2;
        private System.Windows.Forms.Label txKey;
        public Tool.UI.ButtonEx btnClose;
    }
}
