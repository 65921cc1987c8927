namespace sydetro.Base.GDIEditor
{
    partial class GDIEditorPreview
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GDIEditorPreview));
            this.PanTopPicPreview = new sydetro.Win.Tool.UI.PanelEx();
            this.ZentatraPreviewDrawAlpha = new System.Windows.Forms.CheckBox();
            this.ZentatraPreviewDrawInside = new System.Windows.Forms.CheckBox();
            this.PicPreview = new System.Windows.Forms.PictureBox();
            this.lblPreviewSize = new sydetro.Win.Tool.UI.LabelEx();
            this.PanTopPicPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // PanTopPicPreview
            // 
            this.PanTopPicPreview.BorderColorBottom = System.Drawing.Color.Empty;
            this.PanTopPicPreview.BorderColorLeft = System.Drawing.Color.Empty;
            this.PanTopPicPreview.BorderColorRight = System.Drawing.Color.Empty;
            this.PanTopPicPreview.BorderColorTop = System.Drawing.Color.Empty;
            this.PanTopPicPreview.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanTopPicPreview.BorderSize = new System.Windows.Forms.Padding(0);
            this.PanTopPicPreview.Controls.Add(this.ZentatraPreviewDrawAlpha);
            this.PanTopPicPreview.Controls.Add(this.ZentatraPreviewDrawInside);
            this.PanTopPicPreview.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanTopPicPreview.DoubleBuffering = true;
            this.PanTopPicPreview.Effect = sydetro.Type.ImageEffect.None;
            this.PanTopPicPreview.FocusAble = false;
            this.PanTopPicPreview.Font = new System.Drawing.Font("나눔고딕", 8F, System.Drawing.FontStyle.Bold);
            this.PanTopPicPreview.ForeColor = System.Drawing.Color.Yellow;
            this.PanTopPicPreview.HueRotateStep = 5;
            this.PanTopPicPreview.HueRotateTimer = 100;
            this.PanTopPicPreview.IgnoreSetFocus = false;
            this.PanTopPicPreview.ImageBack = global::sydetro.Properties.Resources.itembg27;
            this.PanTopPicPreview.ImageBottomPixel = 1;
            this.PanTopPicPreview.ImageFore = null;
            this.PanTopPicPreview.ImageLeftMargin = 0;
            this.PanTopPicPreview.ImageRightPixel = 1;
            this.PanTopPicPreview.ImageSizeFixed = false;
            this.PanTopPicPreview.ImageTopMargin = 0;
            this.PanTopPicPreview.Location = new System.Drawing.Point(0, 0);
            this.PanTopPicPreview.Name = "PanTopPicPreview";
            this.PanTopPicPreview.PrintBackColor = System.Drawing.Color.White;
            this.PanTopPicPreview.PrintLike = false;
            this.PanTopPicPreview.RightUnderText = "";
            this.PanTopPicPreview.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanTopPicPreview.Size = new System.Drawing.Size(559, 25);
            this.PanTopPicPreview.TabIndex = 200;
            this.PanTopPicPreview.Text = "  미리보기 및 이동창";
            this.PanTopPicPreview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanTopPicPreview.UseAntialias = false;
            // 
            // ZentatraPreviewDrawAlpha
            // 
            this.ZentatraPreviewDrawAlpha.AutoSize = true;
            this.ZentatraPreviewDrawAlpha.BackColor = System.Drawing.Color.Transparent;
            this.ZentatraPreviewDrawAlpha.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.ZentatraPreviewDrawAlpha.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ZentatraPreviewDrawAlpha.Location = new System.Drawing.Point(229, 5);
            this.ZentatraPreviewDrawAlpha.Name = "ZentatraPreviewDrawAlpha";
            this.ZentatraPreviewDrawAlpha.Size = new System.Drawing.Size(56, 17);
            this.ZentatraPreviewDrawAlpha.TabIndex = 0;
            this.ZentatraPreviewDrawAlpha.Text = "진하게";
            this.ZentatraPreviewDrawAlpha.UseVisualStyleBackColor = false;
            // 
            // ZentatraPreviewDrawInside
            // 
            this.ZentatraPreviewDrawInside.AutoSize = true;
            this.ZentatraPreviewDrawInside.BackColor = System.Drawing.Color.Transparent;
            this.ZentatraPreviewDrawInside.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.ZentatraPreviewDrawInside.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ZentatraPreviewDrawInside.Location = new System.Drawing.Point(147, 5);
            this.ZentatraPreviewDrawInside.Name = "ZentatraPreviewDrawInside";
            this.ZentatraPreviewDrawInside.Size = new System.Drawing.Size(66, 17);
            this.ZentatraPreviewDrawInside.TabIndex = 0;
            this.ZentatraPreviewDrawInside.Text = "표시반전";
            this.ZentatraPreviewDrawInside.UseVisualStyleBackColor = false;
            // 
            // PicPreview
            // 
            this.PicPreview.BackColor = System.Drawing.Color.DarkGray;
            this.PicPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PicPreview.Location = new System.Drawing.Point(0, 25);
            this.PicPreview.Name = "PicPreview";
            this.PicPreview.Size = new System.Drawing.Size(559, 519);
            this.PicPreview.TabIndex = 203;
            this.PicPreview.TabStop = false;
            // 
            // lblPreviewSize
            // 
            this.lblPreviewSize.BackColor = System.Drawing.Color.Transparent;
            this.lblPreviewSize.BulletLeft = 0;
            this.lblPreviewSize.BulletLR = true;
            this.lblPreviewSize.BulletNo = 0;
            this.lblPreviewSize.BulletRight = 5;
            this.lblPreviewSize.BulletSize = 20;
            this.lblPreviewSize.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblPreviewSize.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.lblPreviewSize.ForeColor = System.Drawing.Color.Yellow;
            this.lblPreviewSize.ImageBack = global::sydetro.Properties.Resources.itembg_long10;
            this.lblPreviewSize.ImageBottomPixel = 1;
            this.lblPreviewSize.ImageBullet = ((System.Drawing.Image)(resources.GetObject("lblPreviewSize.ImageBullet")));
            this.lblPreviewSize.ImageBullet1 = null;
            this.lblPreviewSize.ImageBullet2 = null;
            this.lblPreviewSize.ImageRightPixel = 1;
            this.lblPreviewSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPreviewSize.Location = new System.Drawing.Point(0, 544);
            this.lblPreviewSize.Mode = sydetro.Type.LabelMode.BgLabel;
            this.lblPreviewSize.Name = "lblPreviewSize";
            this.lblPreviewSize.Size = new System.Drawing.Size(559, 24);
            this.lblPreviewSize.TabIndex = 204;
            this.lblPreviewSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPreviewSize.TextColorBgLabel = System.Drawing.Color.DimGray;
            this.lblPreviewSize.TextColorBullet = System.Drawing.Color.SteelBlue;
            // 
            // GDIEditorPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(559, 568);
            this.Controls.Add(this.PicPreview);
            this.Controls.Add(this.lblPreviewSize);
            this.Controls.Add(this.PanTopPicPreview);
            this.Name = "GDIEditorPreview";
            this.Text = "GDIEditorPreview";
            this.PanTopPicPreview.ResumeLayout(false);
            this.PanTopPicPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicPreview)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private sydetro.Win.Tool.UI.PanelEx PanTopPicPreview;
        private System.Windows.Forms.CheckBox ZentatraPreviewDrawAlpha;
        private System.Windows.Forms.CheckBox ZentatraPreviewDrawInside;
        private System.Windows.Forms.PictureBox PicPreview;
        private sydetro.Win.Tool.UI.LabelEx lblPreviewSize;
    }
}
