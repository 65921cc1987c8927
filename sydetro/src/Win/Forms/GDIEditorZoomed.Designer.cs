namespace sydetro.Win.Forms
{
    partial class GDIEditorZoomed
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GDIEditorZoomed));
            this.MagStatusBar = new System.Windows.Forms.Panel();
            this.lblCurColor = new System.Windows.Forms.Label();
            this.picMagArea = new sydetro.Win.Tool.UI.PanelD();
            this.PanZoomOption = new sydetro.Win.Tool.UI.PanelEx();
            this.lblTMag2 = new System.Windows.Forms.Label();
            this.lblTMag1 = new System.Windows.Forms.Label();
            this.ZoomedRulCnt = new System.Windows.Forms.TrackBar();
            this.ZoomedZoom = new System.Windows.Forms.TrackBar();
            this.labelEx14 = new sydetro.Win.Tool.UI.LabelEx();
            this.labelEx13 = new sydetro.Win.Tool.UI.LabelEx();
            this.lblLineB = new System.Windows.Forms.Label();
            this.PanTop = new sydetro.Win.Tool.UI.PanelEx();
            this.ZoomedColor = new sydetro.Win.Tool.UI.TextBoxEx();
            this.label4 = new System.Windows.Forms.Label();
            this.Zoomedalpha = new System.Windows.Forms.CheckBox();
            this.lblRGB = new sydetro.Win.Tool.UI.LabelEx();
            this.lblImgSize = new sydetro.Win.Tool.UI.LabelEx();
            this.MagStatusBar.SuspendLayout();
            this.PanZoomOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZoomedRulCnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZoomedZoom)).BeginInit();
            this.PanTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // MagStatusBar
            // 
            this.MagStatusBar.Controls.Add(this.lblCurColor);
            this.MagStatusBar.Controls.Add(this.lblRGB);
            this.MagStatusBar.Controls.Add(this.lblImgSize);
            this.MagStatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.MagStatusBar.Location = new System.Drawing.Point(0, 561);
            this.MagStatusBar.Name = "MagStatusBar";
            this.MagStatusBar.Size = new System.Drawing.Size(392, 24);
            this.MagStatusBar.TabIndex = 179;
            this.MagStatusBar.Resize += new System.EventHandler(this.MagStatusBar_Resize);
            // 
            // lblCurColor
            // 
            this.lblCurColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCurColor.Location = new System.Drawing.Point(164, 0);
            this.lblCurColor.Name = "lblCurColor";
            this.lblCurColor.Size = new System.Drawing.Size(25, 25);
            this.lblCurColor.TabIndex = 196;
            // 
            // picMagArea
            // 
            this.picMagArea.BackColor = System.Drawing.Color.DarkGray;
            this.picMagArea.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picMagArea.BorderColorBottom = System.Drawing.Color.Empty;
            this.picMagArea.BorderColorLeft = System.Drawing.Color.Empty;
            this.picMagArea.BorderColorRight = System.Drawing.Color.Empty;
            this.picMagArea.BorderColorTop = System.Drawing.Color.Empty;
            this.picMagArea.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.picMagArea.BorderSize = new System.Windows.Forms.Padding(0);
            this.picMagArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picMagArea.DoubleBuffering = true;
            this.picMagArea.FocusAble = false;
            this.picMagArea.Location = new System.Drawing.Point(0, 25);
            this.picMagArea.Name = "picMagArea";
            this.picMagArea.Size = new System.Drawing.Size(392, 490);
            this.picMagArea.TabIndex = 176;
            // 
            // PanZoomOption
            // 
            this.PanZoomOption.BorderColorBottom = System.Drawing.Color.Silver;
            this.PanZoomOption.BorderColorLeft = System.Drawing.Color.Empty;
            this.PanZoomOption.BorderColorRight = System.Drawing.Color.Empty;
            this.PanZoomOption.BorderColorTop = System.Drawing.Color.Silver;
            this.PanZoomOption.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanZoomOption.BorderSize = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.PanZoomOption.Controls.Add(this.lblTMag2);
            this.PanZoomOption.Controls.Add(this.lblTMag1);
            this.PanZoomOption.Controls.Add(this.ZoomedRulCnt);
            this.PanZoomOption.Controls.Add(this.ZoomedZoom);
            this.PanZoomOption.Controls.Add(this.labelEx14);
            this.PanZoomOption.Controls.Add(this.labelEx13);
            this.PanZoomOption.Controls.Add(this.lblLineB);
            this.PanZoomOption.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanZoomOption.DoubleBuffering = true;
            this.PanZoomOption.Effect = sydetro.Type.ImageEffect.None;
            this.PanZoomOption.FocusAble = false;
            this.PanZoomOption.HueRotateStep = 5;
            this.PanZoomOption.HueRotateTimer = 100;
            this.PanZoomOption.IgnoreSetFocus = false;
            this.PanZoomOption.ImageBack = null;
            this.PanZoomOption.ImageBottomPixel = 1;
            this.PanZoomOption.ImageFore = null;
            this.PanZoomOption.ImageLeftMargin = 0;
            this.PanZoomOption.ImageRightPixel = 1;
            this.PanZoomOption.ImageSizeFixed = false;
            this.PanZoomOption.ImageTopMargin = 0;
            this.PanZoomOption.Location = new System.Drawing.Point(0, 515);
            this.PanZoomOption.Name = "PanZoomOption";
            this.PanZoomOption.PrintBackColor = System.Drawing.Color.White;
            this.PanZoomOption.PrintLike = false;
            this.PanZoomOption.RightUnderText = "";
            this.PanZoomOption.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanZoomOption.Size = new System.Drawing.Size(392, 46);
            this.PanZoomOption.TabIndex = 178;
            this.PanZoomOption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanZoomOption.UseAntialias = false;
            // 
            // lblTMag2
            // 
            this.lblTMag2.BackColor = System.Drawing.Color.Transparent;
            this.lblTMag2.ForeColor = System.Drawing.Color.DimGray;
            this.lblTMag2.Location = new System.Drawing.Point(293, 28);
            this.lblTMag2.Name = "lblTMag2";
            this.lblTMag2.Size = new System.Drawing.Size(38, 12);
            this.lblTMag2.TabIndex = 198;
            // 
            // lblTMag1
            // 
            this.lblTMag1.BackColor = System.Drawing.Color.Transparent;
            this.lblTMag1.ForeColor = System.Drawing.Color.DimGray;
            this.lblTMag1.Location = new System.Drawing.Point(293, 5);
            this.lblTMag1.Name = "lblTMag1";
            this.lblTMag1.Size = new System.Drawing.Size(38, 12);
            this.lblTMag1.TabIndex = 198;
            // 
            // ZoomedRulCnt
            // 
            this.ZoomedRulCnt.AutoSize = false;
            this.ZoomedRulCnt.BackColor = System.Drawing.Color.White;
            this.ZoomedRulCnt.Location = new System.Drawing.Point(99, 26);
            this.ZoomedRulCnt.Maximum = 20;
            this.ZoomedRulCnt.Minimum = 1;
            this.ZoomedRulCnt.Name = "ZoomedRulCnt";
            this.ZoomedRulCnt.Size = new System.Drawing.Size(191, 18);
            this.ZoomedRulCnt.TabIndex = 197;
            this.ZoomedRulCnt.Value = 1;
            this.ZoomedRulCnt.ValueChanged += new System.EventHandler(this.ZoomedRulCnt_ValueChanged);
            // 
            // ZoomedZoom
            // 
            this.ZoomedZoom.AutoSize = false;
            this.ZoomedZoom.BackColor = System.Drawing.Color.White;
            this.ZoomedZoom.Location = new System.Drawing.Point(99, 3);
            this.ZoomedZoom.Maximum = 20;
            this.ZoomedZoom.Minimum = 1;
            this.ZoomedZoom.Name = "ZoomedZoom";
            this.ZoomedZoom.Size = new System.Drawing.Size(191, 18);
            this.ZoomedZoom.TabIndex = 197;
            this.ZoomedZoom.Value = 1;
            this.ZoomedZoom.ValueChanged += new System.EventHandler(this.ZoomedZoom_ValueChanged);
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
            this.labelEx14.Location = new System.Drawing.Point(0, 24);
            this.labelEx14.Mode = sydetro.Type.LabelMode.BgLabel;
            this.labelEx14.Name = "labelEx14";
            this.labelEx14.Size = new System.Drawing.Size(97, 23);
            this.labelEx14.TabIndex = 195;
            this.labelEx14.Text = "눈금 정도";
            this.labelEx14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelEx14.TextColorBgLabel = System.Drawing.Color.DimGray;
            this.labelEx14.TextColorBullet = System.Drawing.Color.SteelBlue;
            // 
            // labelEx13
            // 
            this.labelEx13.BackColor = System.Drawing.Color.Transparent;
            this.labelEx13.BulletLeft = 0;
            this.labelEx13.BulletLR = true;
            this.labelEx13.BulletNo = 0;
            this.labelEx13.BulletRight = 5;
            this.labelEx13.BulletSize = 20;
            this.labelEx13.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.labelEx13.ForeColor = System.Drawing.Color.Yellow;
            this.labelEx13.ImageBack = ((System.Drawing.Image)(resources.GetObject("labelEx13.ImageBack")));
            this.labelEx13.ImageBottomPixel = 1;
            this.labelEx13.ImageBullet = ((System.Drawing.Image)(resources.GetObject("labelEx13.ImageBullet")));
            this.labelEx13.ImageBullet1 = null;
            this.labelEx13.ImageBullet2 = null;
            this.labelEx13.ImageRightPixel = 1;
            this.labelEx13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelEx13.Location = new System.Drawing.Point(0, 1);
            this.labelEx13.Mode = sydetro.Type.LabelMode.BgLabel;
            this.labelEx13.Name = "labelEx13";
            this.labelEx13.Size = new System.Drawing.Size(97, 23);
            this.labelEx13.TabIndex = 195;
            this.labelEx13.Text = "확대 정도";
            this.labelEx13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelEx13.TextColorBgLabel = System.Drawing.Color.DimGray;
            this.labelEx13.TextColorBullet = System.Drawing.Color.SteelBlue;
            // 
            // lblLineB
            // 
            this.lblLineB.BackColor = System.Drawing.Color.DarkGray;
            this.lblLineB.Location = new System.Drawing.Point(96, 23);
            this.lblLineB.Name = "lblLineB";
            this.lblLineB.Size = new System.Drawing.Size(225, 1);
            this.lblLineB.TabIndex = 196;
            // 
            // PanTop
            // 
            this.PanTop.BorderColorBottom = System.Drawing.Color.Empty;
            this.PanTop.BorderColorLeft = System.Drawing.Color.Empty;
            this.PanTop.BorderColorRight = System.Drawing.Color.Empty;
            this.PanTop.BorderColorTop = System.Drawing.Color.Empty;
            this.PanTop.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanTop.BorderSize = new System.Windows.Forms.Padding(0);
            this.PanTop.Controls.Add(this.ZoomedColor);
            this.PanTop.Controls.Add(this.label4);
            this.PanTop.Controls.Add(this.Zoomedalpha);
            this.PanTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanTop.DoubleBuffering = true;
            this.PanTop.Effect = sydetro.Type.ImageEffect.None;
            this.PanTop.FocusAble = false;
            this.PanTop.Font = new System.Drawing.Font("나눔고딕", 8F, System.Drawing.FontStyle.Bold);
            this.PanTop.ForeColor = System.Drawing.Color.Yellow;
            this.PanTop.HueRotateStep = 5;
            this.PanTop.HueRotateTimer = 100;
            this.PanTop.IgnoreSetFocus = false;
            this.PanTop.ImageBack = sydetro.Properties.Resources.itembg27;
            this.PanTop.ImageBottomPixel = 1;
            this.PanTop.ImageFore = null;
            this.PanTop.ImageLeftMargin = 0;
            this.PanTop.ImageRightPixel = 1;
            this.PanTop.ImageSizeFixed = false;
            this.PanTop.ImageTopMargin = 0;
            this.PanTop.Location = new System.Drawing.Point(0, 0);
            this.PanTop.Name = "PanTop";
            this.PanTop.PrintBackColor = System.Drawing.Color.White;
            this.PanTop.PrintLike = false;
            this.PanTop.RightUnderText = "";
            this.PanTop.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanTop.Size = new System.Drawing.Size(392, 25);
            this.PanTop.TabIndex = 175;
            this.PanTop.Text = "  부분 확대경";
            this.PanTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanTop.UseAntialias = false;
            // 
            // ZoomedColor
            // 
            this.ZoomedColor.AutoFocus = false;
            this.ZoomedColor.AutoSelectAll = true;
            this.ZoomedColor.AutoTextAlign = true;
            this.ZoomedColor.BackColor = System.Drawing.Color.White;
            this.ZoomedColor.BorderColorBottom = System.Drawing.Color.Empty;
            this.ZoomedColor.BorderColorLeft = System.Drawing.Color.Empty;
            this.ZoomedColor.BorderColorRight = System.Drawing.Color.Empty;
            this.ZoomedColor.BorderColorTop = System.Drawing.Color.Empty;
            this.ZoomedColor.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.ZoomedColor.BorderSize = new System.Windows.Forms.Padding(0);
            this.ZoomedColor.CalendarChecked = false;
            this.ZoomedColor.CalendarShowCheck = false;
            this.ZoomedColor.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ZoomedColor.CheckNoData = "0";
            this.ZoomedColor.CheckNoDisplay = "아니오";
            this.ZoomedColor.CheckYesData = "1";
            this.ZoomedColor.CheckYesDisplay = "예";
            this.ZoomedColor.Colors = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ZoomedColor.ComboBoxSelected = -1;
            this.ZoomedColor.DataBackColor = System.Drawing.Color.White;
            this.ZoomedColor.DataType = typeof(string);
            this.ZoomedColor.Default = "";
            this.ZoomedColor.DescText = "";
            this.ZoomedColor.DoubleBuffering = true;
            this.ZoomedColor.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.ZoomedColor.Error = false;
            this.ZoomedColor.FocusAble = true;
            this.ZoomedColor.FocusShowToolTip = true;
            this.ZoomedColor.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.ZoomedColor.FormatString = "";
            this.ZoomedColor.HeaderBack = null;
            this.ZoomedColor.HeaderBack_Disable = null;
            this.ZoomedColor.HeaderBack_Enter = null;
            this.ZoomedColor.HeaderBack_Error = null;
            this.ZoomedColor.HeaderBack_NotMust = null;
            this.ZoomedColor.HeaderBack_ReadOnly = null;
            this.ZoomedColor.HeaderColor = System.Drawing.Color.White;
            this.ZoomedColor.HeaderColor_Disable = System.Drawing.Color.White;
            this.ZoomedColor.HeaderColor_Enter = System.Drawing.Color.White;
            this.ZoomedColor.HeaderColor_Error = System.Drawing.Color.White;
            this.ZoomedColor.HeaderColor_NotMust = System.Drawing.Color.White;
            this.ZoomedColor.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.ZoomedColor.HeaderFont = null;
            this.ZoomedColor.HeaderSpace = 5;
            this.ZoomedColor.HeaderText = "";
            this.ZoomedColor.HeaderVisible = true;
            this.ZoomedColor.HeaderWidth = 80;
            this.ZoomedColor.ListData = null;
            this.ZoomedColor.Location = new System.Drawing.Point(174, 4);
            this.ZoomedColor.Mask = "";
            this.ZoomedColor.MaxLength = 32767;
            this.ZoomedColor.Multiline = false;
            this.ZoomedColor.MustInput = false;
            this.ZoomedColor.Name = "ZoomedColor";
            this.ZoomedColor.NumberArea = null;
            this.ZoomedColor.NumberMask = "";
            this.ZoomedColor.PrintBackColor = System.Drawing.SystemColors.Control;
            this.ZoomedColor.PrintLike = false;
            this.ZoomedColor.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.ZoomedColor.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.ZoomedColor.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.ZoomedColor.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.ZoomedColor.Size = new System.Drawing.Size(42, 17);
            this.ZoomedColor.TabIndex = 3;
            this.ZoomedColor.TabStop = true;
            this.ZoomedColor.Text = "-1";
            this.ZoomedColor.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.ZoomedColor.TextBoxLeftAdj = 0;
            this.ZoomedColor.TextBoxTopAdj = 0;
            this.ZoomedColor.TextInputMode = sydetro.Type.InputMode.ColorSelector;
            this.ZoomedColor.TextMargin = 5;
            this.ZoomedColor.Unit = "";
            this.ZoomedColor.UseCalendar = true;
            this.ZoomedColor.TextChange += new System.EventHandler(this.ZoomedColor_TextChange);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.label4.ForeColor = System.Drawing.Color.DimGray;
            this.label4.Location = new System.Drawing.Point(134, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "색상 | ";
            // 
            // Zoomedalpha
            // 
            this.Zoomedalpha.AutoSize = true;
            this.Zoomedalpha.BackColor = System.Drawing.Color.Transparent;
            this.Zoomedalpha.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.Zoomedalpha.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Zoomedalpha.Location = new System.Drawing.Point(229, 5);
            this.Zoomedalpha.Name = "Zoomedalpha";
            this.Zoomedalpha.Size = new System.Drawing.Size(56, 17);
            this.Zoomedalpha.TabIndex = 1;
            this.Zoomedalpha.Text = "흐리게";
            this.Zoomedalpha.UseVisualStyleBackColor = false;
            this.Zoomedalpha.CheckedChanged += new System.EventHandler(this.Zoomedalpha_CheckedChanged);
            // 
            // lblRGB
            // 
            this.lblRGB.BackColor = System.Drawing.Color.Transparent;
            this.lblRGB.BulletLeft = 0;
            this.lblRGB.BulletLR = true;
            this.lblRGB.BulletNo = 0;
            this.lblRGB.BulletRight = 5;
            this.lblRGB.BulletSize = 20;
            this.lblRGB.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.lblRGB.ForeColor = System.Drawing.Color.Yellow;
            this.lblRGB.ImageBack = null;
            this.lblRGB.ImageBottomPixel = 1;
            this.lblRGB.ImageBullet = ((System.Drawing.Image)(resources.GetObject("lblRGB.ImageBullet")));
            this.lblRGB.ImageBullet1 = null;
            this.lblRGB.ImageBullet2 = null;
            this.lblRGB.ImageRightPixel = 1;
            this.lblRGB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRGB.Location = new System.Drawing.Point(190, 0);
            this.lblRGB.Mode = sydetro.Type.LabelMode.BgLabel;
            this.lblRGB.Name = "lblRGB";
            this.lblRGB.Size = new System.Drawing.Size(146, 24);
            this.lblRGB.TabIndex = 195;
            this.lblRGB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblRGB.TextColorBgLabel = System.Drawing.Color.DimGray;
            this.lblRGB.TextColorBullet = System.Drawing.Color.SteelBlue;
            // 
            // lblImgSize
            // 
            this.lblImgSize.BackColor = System.Drawing.Color.Transparent;
            this.lblImgSize.BulletLeft = 0;
            this.lblImgSize.BulletLR = true;
            this.lblImgSize.BulletNo = 0;
            this.lblImgSize.BulletRight = 5;
            this.lblImgSize.BulletSize = 20;
            this.lblImgSize.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.lblImgSize.ForeColor = System.Drawing.Color.Yellow;
            this.lblImgSize.ImageBack = null;
            this.lblImgSize.ImageBottomPixel = 1;
            this.lblImgSize.ImageBullet = ((System.Drawing.Image)(resources.GetObject("lblImgSize.ImageBullet")));
            this.lblImgSize.ImageBullet1 = null;
            this.lblImgSize.ImageBullet2 = null;
            this.lblImgSize.ImageRightPixel = 1;
            this.lblImgSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblImgSize.Location = new System.Drawing.Point(0, 0);
            this.lblImgSize.Mode = sydetro.Type.LabelMode.BgLabel;
            this.lblImgSize.Name = "lblImgSize";
            this.lblImgSize.Size = new System.Drawing.Size(165, 24);
            this.lblImgSize.TabIndex = 195;
            this.lblImgSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblImgSize.TextColorBgLabel = System.Drawing.Color.DimGray;
            this.lblImgSize.TextColorBullet = System.Drawing.Color.SteelBlue;
            // 
            // GDIEditorZoomed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(392, 585);
            this.Controls.Add(this.picMagArea);
            this.Controls.Add(this.PanZoomOption);
            this.Controls.Add(this.PanTop);
            this.Controls.Add(this.MagStatusBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GDIEditorZoomed";
            this.Text = "Zoomed Screen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GDIEditorZoomed_FormClosing);
            this.Load += new System.EventHandler(this.GDIEditorZoomed_Load);
            this.Resize += new System.EventHandler(this.GDIEditorZoomed_Resize);
            this.MagStatusBar.ResumeLayout(false);
            this.PanZoomOption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ZoomedRulCnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZoomedZoom)).EndInit();
            this.PanTop.ResumeLayout(false);
            this.PanTop.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private sydetro.Win.Tool.UI.PanelD picMagArea;
        private sydetro.Win.Tool.UI.PanelEx PanZoomOption;
        private System.Windows.Forms.Label lblTMag2;
        private System.Windows.Forms.Label lblTMag1;
        private System.Windows.Forms.TrackBar ZoomedRulCnt;
        private System.Windows.Forms.TrackBar ZoomedZoom;
        private sydetro.Win.Tool.UI.LabelEx labelEx14;
        private sydetro.Win.Tool.UI.LabelEx labelEx13;
        private System.Windows.Forms.Label lblLineB;
        private sydetro.Win.Tool.UI.PanelEx PanTop;
        private sydetro.Win.Tool.UI.TextBoxEx ZoomedColor;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox Zoomedalpha;
        private System.Windows.Forms.Panel MagStatusBar;
        private System.Windows.Forms.Label lblCurColor;
        private sydetro.Win.Tool.UI.LabelEx lblRGB;
        private sydetro.Win.Tool.UI.LabelEx lblImgSize;
    }
}
