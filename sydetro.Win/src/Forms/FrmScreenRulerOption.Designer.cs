namespace sydetro.Win.Forms
{
    partial class FrmScreenRulerOption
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmScreenRulerOption));
            this.PanHeader = new System.Windows.Forms.Panel();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.PanBottom = new System.Windows.Forms.GroupBox();
            this.btnOk = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnCancel = new sydetro.Win.Tool.UI.ButtonEx();
            this.TopLine1 = new System.Windows.Forms.Panel();
            this.lblTMag2 = new System.Windows.Forms.Label();
            this.RulerOneUnit = new System.Windows.Forms.TrackBar();
            this.labelEx14 = new sydetro.Win.Tool.UI.LabelEx();
            this.labelEx1 = new sydetro.Win.Tool.UI.LabelEx();
            this.RulerMid = new sydetro.Win.Tool.UI.TextBoxEx();
            this.labelEx2 = new sydetro.Win.Tool.UI.LabelEx();
            this.RulerBig = new sydetro.Win.Tool.UI.TextBoxEx();
            this.labelEx3 = new sydetro.Win.Tool.UI.LabelEx();
            this.RulerTotal = new sydetro.Win.Tool.UI.TextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.labelEx5 = new sydetro.Win.Tool.UI.LabelEx();
            this.RulerAlpha = new System.Windows.Forms.TrackBar();
            this.lblRulerAlpha = new System.Windows.Forms.Label();
            this.labelEx6 = new sydetro.Win.Tool.UI.LabelEx();
            this.RulerUseBG = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.PanHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.PanBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RulerOneUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulerAlpha)).BeginInit();
            this.SuspendLayout();
            // 
            // PanHeader
            // 
            this.PanHeader.BackgroundImage = global::sydetro.Win.Properties.Resources.defaultlibrary;
            this.PanHeader.Controls.Add(this.picIcon);
            this.PanHeader.Controls.Add(this.lblTitle);
            this.PanHeader.Controls.Add(this.lblDesc);
            this.PanHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanHeader.Location = new System.Drawing.Point(0, 0);
            this.PanHeader.Name = "PanHeader";
            this.PanHeader.Size = new System.Drawing.Size(434, 69);
            this.PanHeader.TabIndex = 167;
            // 
            // picIcon
            // 
            this.picIcon.BackColor = System.Drawing.Color.Transparent;
            this.picIcon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picIcon.BackgroundImage")));
            this.picIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picIcon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picIcon.Location = new System.Drawing.Point(6, 5);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(59, 59);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picIcon.TabIndex = 4;
            this.picIcon.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("돋움", 14F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.Yellow;
            this.lblTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitle.Location = new System.Drawing.Point(76, 11);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(143, 19);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "화면 줄자 옵션";
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.BackColor = System.Drawing.Color.Transparent;
            this.lblDesc.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.lblDesc.ForeColor = System.Drawing.Color.White;
            this.lblDesc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDesc.Location = new System.Drawing.Point(78, 41);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(174, 14);
            this.lblDesc.TabIndex = 2;
            this.lblDesc.Text = "다음의 옵션으로 자를 구성합니다.";
            // 
            // PanBottom
            // 
            this.PanBottom.Controls.Add(this.btnOk);
            this.PanBottom.Controls.Add(this.btnCancel);
            this.PanBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanBottom.Location = new System.Drawing.Point(0, 260);
            this.PanBottom.Name = "PanBottom";
            this.PanBottom.Size = new System.Drawing.Size(434, 82);
            this.PanBottom.TabIndex = 168;
            this.PanBottom.TabStop = false;
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOk.BackgroundImage")));
            this.btnOk.ButtonImage = global::sydetro.Win.Properties.Resources.btn_ok;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOk.Image = null;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOk.ImgWidth = 32;
            this.btnOk.LeftSpace = 0;
            this.btnOk.Location = new System.Drawing.Point(270, 16);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 58);
            this.btnOk.TabIndex = 171;
            this.btnOk.Text = "확인";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOk.TopSpace = 0;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.ButtonImage = global::sydetro.Win.Properties.Resources.btn_closes;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Image = null;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.ImgWidth = 32;
            this.btnCancel.LeftSpace = 0;
            this.btnCancel.Location = new System.Drawing.Point(351, 16);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 58);
            this.btnCancel.TabIndex = 172;
            this.btnCancel.Text = "취소";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCancel.TopSpace = 0;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // TopLine1
            // 
            this.TopLine1.BackColor = System.Drawing.Color.Gainsboro;
            this.TopLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopLine1.Location = new System.Drawing.Point(0, 69);
            this.TopLine1.Name = "TopLine1";
            this.TopLine1.Size = new System.Drawing.Size(434, 1);
            this.TopLine1.TabIndex = 169;
            // 
            // lblTMag2
            // 
            this.lblTMag2.AutoSize = true;
            this.lblTMag2.BackColor = System.Drawing.Color.Transparent;
            this.lblTMag2.ForeColor = System.Drawing.Color.DimGray;
            this.lblTMag2.Location = new System.Drawing.Point(382, 86);
            this.lblTMag2.Name = "lblTMag2";
            this.lblTMag2.Size = new System.Drawing.Size(41, 14);
            this.lblTMag2.TabIndex = 201;
            this.lblTMag2.Text = "label4";
            this.lblTMag2.Visible = false;
            // 
            // RulerOneUnit
            // 
            this.RulerOneUnit.AutoSize = false;
            this.RulerOneUnit.BackColor = System.Drawing.SystemColors.Control;
            this.RulerOneUnit.Location = new System.Drawing.Point(109, 84);
            this.RulerOneUnit.Minimum = 1;
            this.RulerOneUnit.Name = "RulerOneUnit";
            this.RulerOneUnit.Size = new System.Drawing.Size(267, 18);
            this.RulerOneUnit.TabIndex = 200;
            this.RulerOneUnit.Value = 1;
            this.RulerOneUnit.Visible = false;
            this.RulerOneUnit.ValueChanged += new System.EventHandler(this.RulerOneUnit_ValueChanged);
            // 
            // labelEx14
            // 
            this.labelEx14.BackColor = System.Drawing.Color.Transparent;
            this.labelEx14.BulletLeft = 0;
            this.labelEx14.BulletLR = true;
            this.labelEx14.BulletNo = 0;
            this.labelEx14.BulletRight = 5;
            this.labelEx14.BulletSize = 20;
            this.labelEx14.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.labelEx14.ForeColor = System.Drawing.Color.Yellow;
            this.labelEx14.ImageBack = ((System.Drawing.Image)(resources.GetObject("labelEx14.ImageBack")));
            this.labelEx14.ImageBottomPixel = 1;
            this.labelEx14.ImageBullet = ((System.Drawing.Image)(resources.GetObject("labelEx14.ImageBullet")));
            this.labelEx14.ImageBullet1 = null;
            this.labelEx14.ImageBullet2 = null;
            this.labelEx14.ImageRightPixel = 1;
            this.labelEx14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelEx14.Location = new System.Drawing.Point(10, 82);
            this.labelEx14.Mode = sydetro.Type.LabelMode.Bullet;
            this.labelEx14.Name = "labelEx14";
            this.labelEx14.Size = new System.Drawing.Size(97, 23);
            this.labelEx14.TabIndex = 199;
            this.labelEx14.Text = "눈금 정도";
            this.labelEx14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelEx14.TextColorBgLabel = System.Drawing.Color.DimGray;
            this.labelEx14.TextColorBullet = System.Drawing.Color.SteelBlue;
            this.labelEx14.Visible = false;
            // 
            // labelEx1
            // 
            this.labelEx1.BackColor = System.Drawing.Color.Transparent;
            this.labelEx1.BulletLeft = 0;
            this.labelEx1.BulletLR = true;
            this.labelEx1.BulletNo = 0;
            this.labelEx1.BulletRight = 5;
            this.labelEx1.BulletSize = 20;
            this.labelEx1.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.labelEx1.ForeColor = System.Drawing.Color.Yellow;
            this.labelEx1.ImageBack = ((System.Drawing.Image)(resources.GetObject("labelEx1.ImageBack")));
            this.labelEx1.ImageBottomPixel = 1;
            this.labelEx1.ImageBullet = ((System.Drawing.Image)(resources.GetObject("labelEx1.ImageBullet")));
            this.labelEx1.ImageBullet1 = null;
            this.labelEx1.ImageBullet2 = null;
            this.labelEx1.ImageRightPixel = 1;
            this.labelEx1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelEx1.Location = new System.Drawing.Point(10, 82);
            this.labelEx1.Mode = sydetro.Type.LabelMode.Bullet;
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(97, 23);
            this.labelEx1.TabIndex = 199;
            this.labelEx1.Text = "중간눈금";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelEx1.TextColorBgLabel = System.Drawing.Color.DimGray;
            this.labelEx1.TextColorBullet = System.Drawing.Color.SteelBlue;
            // 
            // RulerMid
            // 
            this.RulerMid.AutoFocus = false;
            this.RulerMid.AutoSelectAll = true;
            this.RulerMid.AutoTextAlign = true;
            this.RulerMid.BackColor = System.Drawing.Color.White;
            this.RulerMid.BorderColorBottom = System.Drawing.Color.Empty;
            this.RulerMid.BorderColorLeft = System.Drawing.Color.Empty;
            this.RulerMid.BorderColorRight = System.Drawing.Color.Empty;
            this.RulerMid.BorderColorTop = System.Drawing.Color.Empty;
            this.RulerMid.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.RulerMid.BorderSize = new System.Windows.Forms.Padding(0);
            this.RulerMid.CalendarChecked = false;
            this.RulerMid.CalendarShowCheck = false;
            this.RulerMid.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.RulerMid.CheckNoData = "0";
            this.RulerMid.CheckNoDisplay = "아니오";
            this.RulerMid.CheckYesData = "1";
            this.RulerMid.CheckYesDisplay = "예";
            this.RulerMid.Colors = System.Drawing.SystemColors.Desktop;
            this.RulerMid.ComboBoxSelected = -1;
            this.RulerMid.DataBackColor = System.Drawing.Color.White;
            this.RulerMid.DataType = typeof(string);
            this.RulerMid.Default = "";
            this.RulerMid.DescText = "";
            this.RulerMid.DoubleBuffering = false;
            this.RulerMid.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.RulerMid.Error = false;
            this.RulerMid.FocusAble = false;
            this.RulerMid.FocusShowToolTip = true;
            this.RulerMid.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.RulerMid.HeaderBack = null;
            this.RulerMid.HeaderBack_Disable = null;
            this.RulerMid.HeaderBack_Enter = null;
            this.RulerMid.HeaderBack_Error = null;
            this.RulerMid.HeaderBack_NotMust = null;
            this.RulerMid.HeaderBack_ReadOnly = null;
            this.RulerMid.HeaderColor = System.Drawing.Color.White;
            this.RulerMid.HeaderColor_Disable = System.Drawing.Color.White;
            this.RulerMid.HeaderColor_Enter = System.Drawing.Color.White;
            this.RulerMid.HeaderColor_Error = System.Drawing.Color.White;
            this.RulerMid.HeaderColor_NotMust = System.Drawing.Color.White;
            this.RulerMid.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.RulerMid.HeaderFont = null;
            this.RulerMid.HeaderSpace = 5;
            this.RulerMid.HeaderText = "";
            this.RulerMid.HeaderVisible = true;
            this.RulerMid.HeaderWidth = 80;
            this.RulerMid.ListData = null;
            this.RulerMid.Location = new System.Drawing.Point(113, 82);
            this.RulerMid.Mask = "";
            this.RulerMid.MaxLength = 32767;
            this.RulerMid.Multiline = false;
            this.RulerMid.MustInput = false;
            this.RulerMid.Name = "RulerMid";
            this.RulerMid.NumberMask = "";
            this.RulerMid.PrintBackColor = System.Drawing.SystemColors.Control;
            this.RulerMid.PrintLike = false;
            this.RulerMid.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.RulerMid.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.RulerMid.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.RulerMid.Size = new System.Drawing.Size(119, 24);
            this.RulerMid.TabIndex = 202;
            this.RulerMid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.RulerMid.TextBoxLeftAdj = 0;
            this.RulerMid.TextBoxTopAdj = 0;
            this.RulerMid.TextInputMode = sydetro.Type.InputMode.Number;
            this.RulerMid.TextMargin = 5;
            this.RulerMid.Unit = "칸마다";
            this.RulerMid.UseCalendar = true;
            // 
            // labelEx2
            // 
            this.labelEx2.BackColor = System.Drawing.Color.Transparent;
            this.labelEx2.BulletLeft = 0;
            this.labelEx2.BulletLR = true;
            this.labelEx2.BulletNo = 0;
            this.labelEx2.BulletRight = 5;
            this.labelEx2.BulletSize = 20;
            this.labelEx2.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.labelEx2.ForeColor = System.Drawing.Color.Yellow;
            this.labelEx2.ImageBack = ((System.Drawing.Image)(resources.GetObject("labelEx2.ImageBack")));
            this.labelEx2.ImageBottomPixel = 1;
            this.labelEx2.ImageBullet = ((System.Drawing.Image)(resources.GetObject("labelEx2.ImageBullet")));
            this.labelEx2.ImageBullet1 = null;
            this.labelEx2.ImageBullet2 = null;
            this.labelEx2.ImageRightPixel = 1;
            this.labelEx2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelEx2.Location = new System.Drawing.Point(10, 115);
            this.labelEx2.Mode = sydetro.Type.LabelMode.Bullet;
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(97, 23);
            this.labelEx2.TabIndex = 199;
            this.labelEx2.Text = "큰 눈금";
            this.labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelEx2.TextColorBgLabel = System.Drawing.Color.DimGray;
            this.labelEx2.TextColorBullet = System.Drawing.Color.SteelBlue;
            // 
            // RulerBig
            // 
            this.RulerBig.AutoFocus = false;
            this.RulerBig.AutoSelectAll = true;
            this.RulerBig.AutoTextAlign = true;
            this.RulerBig.BackColor = System.Drawing.Color.White;
            this.RulerBig.BorderColorBottom = System.Drawing.Color.Empty;
            this.RulerBig.BorderColorLeft = System.Drawing.Color.Empty;
            this.RulerBig.BorderColorRight = System.Drawing.Color.Empty;
            this.RulerBig.BorderColorTop = System.Drawing.Color.Empty;
            this.RulerBig.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.RulerBig.BorderSize = new System.Windows.Forms.Padding(0);
            this.RulerBig.CalendarChecked = false;
            this.RulerBig.CalendarShowCheck = false;
            this.RulerBig.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.RulerBig.CheckNoData = "0";
            this.RulerBig.CheckNoDisplay = "아니오";
            this.RulerBig.CheckYesData = "1";
            this.RulerBig.CheckYesDisplay = "예";
            this.RulerBig.Colors = System.Drawing.SystemColors.Desktop;
            this.RulerBig.ComboBoxSelected = -1;
            this.RulerBig.DataBackColor = System.Drawing.Color.White;
            this.RulerBig.DataType = typeof(string);
            this.RulerBig.Default = "";
            this.RulerBig.DescText = "";
            this.RulerBig.DoubleBuffering = false;
            this.RulerBig.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.RulerBig.Error = false;
            this.RulerBig.FocusAble = false;
            this.RulerBig.FocusShowToolTip = true;
            this.RulerBig.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.RulerBig.HeaderBack = null;
            this.RulerBig.HeaderBack_Disable = null;
            this.RulerBig.HeaderBack_Enter = null;
            this.RulerBig.HeaderBack_Error = null;
            this.RulerBig.HeaderBack_NotMust = null;
            this.RulerBig.HeaderBack_ReadOnly = null;
            this.RulerBig.HeaderColor = System.Drawing.Color.White;
            this.RulerBig.HeaderColor_Disable = System.Drawing.Color.White;
            this.RulerBig.HeaderColor_Enter = System.Drawing.Color.White;
            this.RulerBig.HeaderColor_Error = System.Drawing.Color.White;
            this.RulerBig.HeaderColor_NotMust = System.Drawing.Color.White;
            this.RulerBig.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.RulerBig.HeaderFont = null;
            this.RulerBig.HeaderSpace = 5;
            this.RulerBig.HeaderText = "";
            this.RulerBig.HeaderVisible = true;
            this.RulerBig.HeaderWidth = 80;
            this.RulerBig.ListData = null;
            this.RulerBig.Location = new System.Drawing.Point(113, 115);
            this.RulerBig.Mask = "";
            this.RulerBig.MaxLength = 32767;
            this.RulerBig.Multiline = false;
            this.RulerBig.MustInput = false;
            this.RulerBig.Name = "RulerBig";
            this.RulerBig.NumberMask = "";
            this.RulerBig.PrintBackColor = System.Drawing.SystemColors.Control;
            this.RulerBig.PrintLike = false;
            this.RulerBig.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.RulerBig.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.RulerBig.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.RulerBig.Size = new System.Drawing.Size(119, 24);
            this.RulerBig.TabIndex = 202;
            this.RulerBig.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.RulerBig.TextBoxLeftAdj = 0;
            this.RulerBig.TextBoxTopAdj = 0;
            this.RulerBig.TextInputMode = sydetro.Type.InputMode.Number;
            this.RulerBig.TextMargin = 5;
            this.RulerBig.Unit = "칸마다";
            this.RulerBig.UseCalendar = true;
            // 
            // labelEx3
            // 
            this.labelEx3.BackColor = System.Drawing.Color.Transparent;
            this.labelEx3.BulletLeft = 0;
            this.labelEx3.BulletLR = true;
            this.labelEx3.BulletNo = 0;
            this.labelEx3.BulletRight = 5;
            this.labelEx3.BulletSize = 20;
            this.labelEx3.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.labelEx3.ForeColor = System.Drawing.Color.Yellow;
            this.labelEx3.ImageBack = ((System.Drawing.Image)(resources.GetObject("labelEx3.ImageBack")));
            this.labelEx3.ImageBottomPixel = 1;
            this.labelEx3.ImageBullet = ((System.Drawing.Image)(resources.GetObject("labelEx3.ImageBullet")));
            this.labelEx3.ImageBullet1 = null;
            this.labelEx3.ImageBullet2 = null;
            this.labelEx3.ImageRightPixel = 1;
            this.labelEx3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelEx3.Location = new System.Drawing.Point(10, 147);
            this.labelEx3.Mode = sydetro.Type.LabelMode.Bullet;
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(97, 23);
            this.labelEx3.TabIndex = 199;
            this.labelEx3.Text = "자 크기";
            this.labelEx3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelEx3.TextColorBgLabel = System.Drawing.Color.DimGray;
            this.labelEx3.TextColorBullet = System.Drawing.Color.SteelBlue;
            // 
            // RulerTotal
            // 
            this.RulerTotal.AutoFocus = false;
            this.RulerTotal.AutoSelectAll = true;
            this.RulerTotal.AutoTextAlign = true;
            this.RulerTotal.BackColor = System.Drawing.Color.White;
            this.RulerTotal.BorderColorBottom = System.Drawing.Color.Empty;
            this.RulerTotal.BorderColorLeft = System.Drawing.Color.Empty;
            this.RulerTotal.BorderColorRight = System.Drawing.Color.Empty;
            this.RulerTotal.BorderColorTop = System.Drawing.Color.Empty;
            this.RulerTotal.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.RulerTotal.BorderSize = new System.Windows.Forms.Padding(0);
            this.RulerTotal.CalendarChecked = false;
            this.RulerTotal.CalendarShowCheck = false;
            this.RulerTotal.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.RulerTotal.CheckNoData = "0";
            this.RulerTotal.CheckNoDisplay = "아니오";
            this.RulerTotal.CheckYesData = "1";
            this.RulerTotal.CheckYesDisplay = "예";
            this.RulerTotal.Colors = System.Drawing.SystemColors.Desktop;
            this.RulerTotal.ComboBoxSelected = -1;
            this.RulerTotal.DataBackColor = System.Drawing.Color.White;
            this.RulerTotal.DataType = typeof(string);
            this.RulerTotal.Default = "";
            this.RulerTotal.DescText = "";
            this.RulerTotal.DoubleBuffering = false;
            this.RulerTotal.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.RulerTotal.Error = false;
            this.RulerTotal.FocusAble = false;
            this.RulerTotal.FocusShowToolTip = true;
            this.RulerTotal.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.RulerTotal.HeaderBack = null;
            this.RulerTotal.HeaderBack_Disable = null;
            this.RulerTotal.HeaderBack_Enter = null;
            this.RulerTotal.HeaderBack_Error = null;
            this.RulerTotal.HeaderBack_NotMust = null;
            this.RulerTotal.HeaderBack_ReadOnly = null;
            this.RulerTotal.HeaderColor = System.Drawing.Color.White;
            this.RulerTotal.HeaderColor_Disable = System.Drawing.Color.White;
            this.RulerTotal.HeaderColor_Enter = System.Drawing.Color.White;
            this.RulerTotal.HeaderColor_Error = System.Drawing.Color.White;
            this.RulerTotal.HeaderColor_NotMust = System.Drawing.Color.White;
            this.RulerTotal.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.RulerTotal.HeaderFont = null;
            this.RulerTotal.HeaderSpace = 5;
            this.RulerTotal.HeaderText = "";
            this.RulerTotal.HeaderVisible = true;
            this.RulerTotal.HeaderWidth = 80;
            this.RulerTotal.ListData = null;
            this.RulerTotal.Location = new System.Drawing.Point(113, 147);
            this.RulerTotal.Mask = "";
            this.RulerTotal.MaxLength = 32767;
            this.RulerTotal.Multiline = false;
            this.RulerTotal.MustInput = false;
            this.RulerTotal.Name = "RulerTotal";
            this.RulerTotal.NumberMask = "";
            this.RulerTotal.PrintBackColor = System.Drawing.SystemColors.Control;
            this.RulerTotal.PrintLike = false;
            this.RulerTotal.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.RulerTotal.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.RulerTotal.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.RulerTotal.Size = new System.Drawing.Size(150, 24);
            this.RulerTotal.TabIndex = 202;
            this.RulerTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.RulerTotal.TextBoxLeftAdj = 0;
            this.RulerTotal.TextBoxTopAdj = 0;
            this.RulerTotal.TextInputMode = sydetro.Type.InputMode.Number;
            this.RulerTotal.TextMargin = 5;
            this.RulerTotal.Unit = "칸으로 구성";
            this.RulerTotal.UseCalendar = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.DarkGray;
            this.label1.Location = new System.Drawing.Point(117, 111);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(243, 14);
            this.label1.TabIndex = 201;
            this.label1.Text = "눈금 한칸당 크기이며, 대상정밀도와 곱해집니다";
            this.label1.Visible = false;
            // 
            // labelEx5
            // 
            this.labelEx5.BackColor = System.Drawing.Color.Transparent;
            this.labelEx5.BulletLeft = 0;
            this.labelEx5.BulletLR = true;
            this.labelEx5.BulletNo = 0;
            this.labelEx5.BulletRight = 5;
            this.labelEx5.BulletSize = 20;
            this.labelEx5.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.labelEx5.ForeColor = System.Drawing.Color.Yellow;
            this.labelEx5.ImageBack = ((System.Drawing.Image)(resources.GetObject("labelEx5.ImageBack")));
            this.labelEx5.ImageBottomPixel = 1;
            this.labelEx5.ImageBullet = ((System.Drawing.Image)(resources.GetObject("labelEx5.ImageBullet")));
            this.labelEx5.ImageBullet1 = null;
            this.labelEx5.ImageBullet2 = null;
            this.labelEx5.ImageRightPixel = 1;
            this.labelEx5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelEx5.Location = new System.Drawing.Point(10, 197);
            this.labelEx5.Mode = sydetro.Type.LabelMode.Bullet;
            this.labelEx5.Name = "labelEx5";
            this.labelEx5.Size = new System.Drawing.Size(97, 23);
            this.labelEx5.TabIndex = 199;
            this.labelEx5.Text = "투명도";
            this.labelEx5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelEx5.TextColorBgLabel = System.Drawing.Color.DimGray;
            this.labelEx5.TextColorBullet = System.Drawing.Color.SteelBlue;
            // 
            // RulerAlpha
            // 
            this.RulerAlpha.AutoSize = false;
            this.RulerAlpha.BackColor = System.Drawing.SystemColors.Control;
            this.RulerAlpha.Location = new System.Drawing.Point(109, 199);
            this.RulerAlpha.Maximum = 255;
            this.RulerAlpha.Minimum = 50;
            this.RulerAlpha.Name = "RulerAlpha";
            this.RulerAlpha.Size = new System.Drawing.Size(267, 18);
            this.RulerAlpha.TabIndex = 200;
            this.RulerAlpha.Value = 100;
            this.RulerAlpha.Scroll += new System.EventHandler(this.RulerAlpha_Scroll);
            this.RulerAlpha.ValueChanged += new System.EventHandler(this.RulerAlpha_ValueChanged);
            // 
            // lblRulerAlpha
            // 
            this.lblRulerAlpha.AutoSize = true;
            this.lblRulerAlpha.BackColor = System.Drawing.Color.Transparent;
            this.lblRulerAlpha.ForeColor = System.Drawing.Color.DimGray;
            this.lblRulerAlpha.Location = new System.Drawing.Point(382, 201);
            this.lblRulerAlpha.Name = "lblRulerAlpha";
            this.lblRulerAlpha.Size = new System.Drawing.Size(41, 14);
            this.lblRulerAlpha.TabIndex = 201;
            this.lblRulerAlpha.Text = "label4";
            // 
            // labelEx6
            // 
            this.labelEx6.BackColor = System.Drawing.Color.Transparent;
            this.labelEx6.BulletLeft = 0;
            this.labelEx6.BulletLR = true;
            this.labelEx6.BulletNo = 0;
            this.labelEx6.BulletRight = 5;
            this.labelEx6.BulletSize = 20;
            this.labelEx6.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.labelEx6.ForeColor = System.Drawing.Color.Yellow;
            this.labelEx6.ImageBack = ((System.Drawing.Image)(resources.GetObject("labelEx6.ImageBack")));
            this.labelEx6.ImageBottomPixel = 1;
            this.labelEx6.ImageBullet = ((System.Drawing.Image)(resources.GetObject("labelEx6.ImageBullet")));
            this.labelEx6.ImageBullet1 = null;
            this.labelEx6.ImageBullet2 = null;
            this.labelEx6.ImageRightPixel = 1;
            this.labelEx6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelEx6.Location = new System.Drawing.Point(10, 229);
            this.labelEx6.Mode = sydetro.Type.LabelMode.Bullet;
            this.labelEx6.Name = "labelEx6";
            this.labelEx6.Size = new System.Drawing.Size(97, 23);
            this.labelEx6.TabIndex = 199;
            this.labelEx6.Text = "배경사용여부";
            this.labelEx6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelEx6.TextColorBgLabel = System.Drawing.Color.DimGray;
            this.labelEx6.TextColorBullet = System.Drawing.Color.SteelBlue;
            // 
            // RulerUseBG
            // 
            this.RulerUseBG.AutoSize = true;
            this.RulerUseBG.Location = new System.Drawing.Point(113, 232);
            this.RulerUseBG.Name = "RulerUseBG";
            this.RulerUseBG.Size = new System.Drawing.Size(73, 18);
            this.RulerUseBG.TabIndex = 203;
            this.RulerUseBG.Text = "배경 사용";
            this.RulerUseBG.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.DarkGray;
            this.label2.Location = new System.Drawing.Point(112, 182);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 14);
            this.label2.TabIndex = 201;
            this.label2.Text = "| 투명에 가까움";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.DarkGray;
            this.label3.Location = new System.Drawing.Point(271, 182);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 14);
            this.label3.TabIndex = 201;
            this.label3.Text = "불투명에 가까움 | ";
            // 
            // FrmScreenRulerOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(434, 342);
            this.Controls.Add(this.RulerUseBG);
            this.Controls.Add(this.RulerTotal);
            this.Controls.Add(this.RulerBig);
            this.Controls.Add(this.RulerMid);
            this.Controls.Add(this.labelEx6);
            this.Controls.Add(this.labelEx3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblRulerAlpha);
            this.Controls.Add(this.lblTMag2);
            this.Controls.Add(this.labelEx2);
            this.Controls.Add(this.RulerAlpha);
            this.Controls.Add(this.RulerOneUnit);
            this.Controls.Add(this.labelEx5);
            this.Controls.Add(this.labelEx1);
            this.Controls.Add(this.labelEx14);
            this.Controls.Add(this.TopLine1);
            this.Controls.Add(this.PanBottom);
            this.Controls.Add(this.PanHeader);
            this.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmScreenRulerOption";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "화면 줄자 옵션";
            this.Load += new System.EventHandler(this.FrmScreenRulerOption_Load);
            this.Shown += new System.EventHandler(this.FrmScreenRulerOption_Shown);
            this.Resize += new System.EventHandler(this.FrmScreenRulerOption_Resize);
            this.PanHeader.ResumeLayout(false);
            this.PanHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.PanBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RulerOneUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulerAlpha)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel PanHeader;
        public System.Windows.Forms.PictureBox picIcon;
        public System.Windows.Forms.Label lblTitle;
        public System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.GroupBox PanBottom;
        private sydetro.Win.Tool.UI.ButtonEx btnOk;
        private sydetro.Win.Tool.UI.ButtonEx btnCancel;
        private System.Windows.Forms.Panel TopLine1;
        private System.Windows.Forms.Label lblTMag2;
        private sydetro.Win.Tool.UI.LabelEx labelEx14;
        private sydetro.Win.Tool.UI.LabelEx labelEx1;
        private sydetro.Win.Tool.UI.LabelEx labelEx2;
        private sydetro.Win.Tool.UI.LabelEx labelEx3;
        public System.Windows.Forms.TrackBar RulerOneUnit;
        public sydetro.Win.Tool.UI.TextBoxEx RulerMid;
        public sydetro.Win.Tool.UI.TextBoxEx RulerBig;
        public sydetro.Win.Tool.UI.TextBoxEx RulerTotal;
        private System.Windows.Forms.Label label1;
        private sydetro.Win.Tool.UI.LabelEx labelEx5;
        public System.Windows.Forms.TrackBar RulerAlpha;
        private System.Windows.Forms.Label lblRulerAlpha;
        private sydetro.Win.Tool.UI.LabelEx labelEx6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.CheckBox RulerUseBG;
    }
}
