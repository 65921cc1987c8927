/*
 * A user control that wraps a single label inside a hand-drawn raised border, with an optional
 * one-pixel shadow on the right and bottom edges. The paint handler draws the border with pens
 * built from the color properties. The resize handler keeps the label inside that border, leaving
 * one more pixel when the shadow is on. Text, LabelText and TextValue are three names for the same
 * label text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Win.Tool.UI {
    public class LabelEx2 : UserControl {
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.IContainer components = null;

        public LabelEx2() {
            InitializeComponent();
            // Pens are built here from the field defaults (gray, white, black), since the field
            // initializers leave them null. Each color setter later replaces its pen.
            _BorderColor1Pen = new System.Drawing.Pen(BorderColor1);
            _BorderColor2Pen = new System.Drawing.Pen(BorderColor2);
            _ShadowColorPen = new System.Drawing.Pen(ShadowColor);
        }

        [Description("Text")]
        [Category("VELRANIA")]
        public string Text {
            get {
                return label1.Text;
            }
            set {
                label1.Text = value;
            }
        }
        [Description("Text")]
        [Category("VELRANIA")]
        public string LabelText {
            get {
                return label1.Text;
            }
            set {
                label1.Text = value;
            }
        }
        [Description("Text")]
        [Category("VELRANIA")]
        public string TextValue {
            get {
                return label1.Text;
            }
            set {
                label1.Text = value;
            }
        }
        [Description("Text Align")]
        [Category("VELRANIA")]
        public ContentAlignment TextAlign {
            get {
                return label1.TextAlign;
            }
            set {
                label1.TextAlign = value;
            }
        }

        private System.Drawing.Pen _BorderColor1Pen = null;
        private System.Drawing.Color _BorderColor1 = System.Drawing.Color.Gray;
        private System.Drawing.Pen _BorderColor2Pen = null;
        private System.Drawing.Color _BorderColor2 = System.Drawing.Color.White;

        [Description("Border Color1")]
        [Category("VELRANIA")]
        public System.Drawing.Color BorderColor1 {
            get {
                return _BorderColor1;
            }
            set {
                _BorderColor1 = value;
                // A new pen is built for the new color. No repaint is requested, so the change
                // appears on the next paint.
                _BorderColor1Pen = new System.Drawing.Pen(value);
            }
        }

        [Description("Border Color2")]
        [Category("VELRANIA")]
        public System.Drawing.Color BorderColor2 {
            get {
                return _BorderColor2;
            }
            set {
                _BorderColor2 = value;
                _BorderColor2Pen = new System.Drawing.Pen(value);
            }
        }

        private bool _UseShadow = true;
        [Description("Use Shadow")]
        [Category("VELRANIA")]
        public bool UseShadow {
            get {
                return _UseShadow;
            }
            set {
                _UseShadow = value;
                // Repaints the border, but the label's size is only adjusted on the next resize.
                this.Invalidate();
            }
        }

        private System.Drawing.Pen _ShadowColorPen = null;
        private System.Drawing.Color _ShadowColor = System.Drawing.Color.Black;

        [Description("Border Shadow Color")]
        [Category("VELRANIA")]
        public System.Drawing.Color ShadowColor {
            get {
                return _ShadowColor;
            }
            set {
                _ShadowColor = value;
                _ShadowColorPen = new System.Drawing.Pen(value);
            }
        }

        private void LabelEx2_Load(object sender, EventArgs e) {
            LabelEx2_Resize(null, null);
        }

        /// <summary>
        /// Lines are drawn at Width-1 or Width-2 because pixel coordinates run from 0 to Width-1.
        /// Example at the default 122 by 27 with the shadow on: w = 120 and h = 25. BorderColor2
        /// draws the top and left edges, BorderColor1 draws the right edge at x = 120 and the
        /// bottom at y = 25, and the shadow fills x = 121 and y = 26, starting one pixel in from
        /// the corner.
        /// </summary>
        private void LabelEx2_Paint(object sender, PaintEventArgs e) {
            Rectangle r = this.ClientRectangle;
            Type.Var.RenderOption(e.Graphics, Type.RenderTypes.Quality);
            int w = r.Width - 1;
            int h = r.Height - 1;
            // p1 (BorderColor2, white by default) lights the top and left edges and p2
            // (BorderColor1, gray by default) darkens the bottom and right, giving a raised look.
            System.Drawing.Pen p1 = _BorderColor2Pen;
            System.Drawing.Pen p2 = _BorderColor1Pen;
            if (UseShadow) {
                w = r.Width - 2;
                h = r.Height - 2;
                e.Graphics.DrawLine(p1, 0, 0, w, 0);
                e.Graphics.DrawLine(p1, 0, 0, 0, h);
                e.Graphics.DrawLine(p2, w, 0, w, h);
                e.Graphics.DrawLine(p2, 0, h, w, h);
                e.Graphics.DrawLine(_ShadowColorPen, w + 1, 1, w + 1, h + 1);
                e.Graphics.DrawLine(_ShadowColorPen, 1, h + 1, w + 1, h + 1);

            } else {
                e.Graphics.DrawLine(p1, 0, 0, w, 0);
                e.Graphics.DrawLine(p1, 0, 0, 0, h);
                e.Graphics.DrawLine(p2, w, 0, w, h);
                e.Graphics.DrawLine(p2, 0, h, w, h);
            }
        }

        private void LabelEx2_BackColorChanged(object sender, EventArgs e) {
            // Keeps the label's background matching the control so the border area and the label
            // read as one surface.
            label1.BackColor = this.BackColor;
        }

        /// <summary>
        /// Places the label just inside the one-pixel border. Example at 122 by 27 with the shadow
        /// on: width 122 - 2 - 1 = 119 and height 27 - 2 - 1 = 24, so the label stops before the
        /// border column at x = 120 and the shadow at x = 121. Without the shadow it is 120 by 25.
        /// </summary>
        private void LabelEx2_Resize(object sender, EventArgs e) {
            Rectangle r = this.ClientRectangle;
            label1.Left = 1;
            label1.Top = 1;
            if (UseShadow) {
                label1.Width = r.Width - label1.Left * 2 - 1;
                label1.Height = r.Height - label1.Top * 2 - 1;
            } else {
                label1.Width = r.Width - label1.Left * 2;
                label1.Height = r.Height - label1.Top * 2;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(4, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelEx2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "LabelEx2";
            this.Size = new System.Drawing.Size(122, 27);
            this.Load += new System.EventHandler(this.LabelEx2_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.LabelEx2_Paint);
            this.BackColorChanged += new System.EventHandler(this.LabelEx2_BackColorChanged);
            this.Resize += new System.EventHandler(this.LabelEx2_Resize);
            this.ResumeLayout(false);
        }
    }
}
