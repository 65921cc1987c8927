/*
 * A panel that shows a center image as its background and pins two auto-sized picture boxes to its
 * top-left and top-right corners. Setting either side image and every resize go through
 * ImagePanel_Resize, which recomputes the right box's position from the current width. Setting the
 * center image also changes the panel's height to match that image.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Win.Tool.UI {
    public class ImagePanel : Panel {
        private System.Windows.Forms.PictureBox picLeft;
        private System.Windows.Forms.PictureBox picRight;
        private System.ComponentModel.IContainer components = null;

        public ImagePanel() {
            InitializeComponent();
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        [Category("VELRANIA Control")]
        [Description("Left Image")]
        public Image LeftImage {
            get { return picLeft.Image; }
            set {
                picLeft.Image = value;
                // The picture box auto-sizes to the new image, so the layout is recomputed at
                // once. The null arguments are harmless because the handler ignores them.
                ImagePanel_Resize(null, null);
            }
        }

        [Category("VELRANIA Control")]
        [Description("Right Image")]
        public Image RightImage {
            get { return picRight.Image; }
            set {
                picRight.Image = value;
                ImagePanel_Resize(null, null);
            }
        }

        [Category("VELRANIA Control")]
        [Description("Center Image")]
        public Image CenterImage {
            get { return this.BackgroundImage; }
            set {
                this.BackgroundImage = value;
                // Height follows the center image so it is not clipped or padded vertically. A
                // null image leaves the height unchanged.
                if (this.BackgroundImage != null) this.Height = this.BackgroundImage.Height;
            }
        }


        private void ImagePanel_Load(object sender, EventArgs e) {
            ImagePanel_Resize(null, null);
        }

        private void ImagePanel_Resize(object sender, EventArgs e) {
            picLeft.Top = 0;
            picLeft.Left = 0;
            picRight.Top = 0;
            // Right-aligns the box: with a 454-pixel client width and a 100-pixel image, the box
            // lands at x = 354.
            picRight.Left = this.ClientRectangle.Width - picRight.Width;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.picLeft = new System.Windows.Forms.PictureBox();
            this.picRight = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRight)).BeginInit();
            this.SuspendLayout();
            // 
            // picLeft
            // 
            this.picLeft.Location = new System.Drawing.Point(20, 21);
            this.picLeft.Name = "picLeft";
            this.picLeft.Size = new System.Drawing.Size(100, 50);
            this.picLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLeft.TabIndex = 0;
            this.picLeft.TabStop = false;
            // 
            // picRight
            // 
            this.picRight.Location = new System.Drawing.Point(328, 21);
            this.picRight.Name = "picRight";
            this.picRight.Size = new System.Drawing.Size(100, 50);
            this.picRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picRight.TabIndex = 0;
            this.picRight.TabStop = false;
            // 
            // ImagePanel
            // 
            this.Controls.Add(this.picRight);
            this.Controls.Add(this.picLeft);
            this.Name = "ImagePanel";
            this.Size = new System.Drawing.Size(454, 110);
            this.Resize += new System.EventHandler(this.ImagePanel_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
