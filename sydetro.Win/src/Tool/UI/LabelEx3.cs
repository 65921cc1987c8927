/*
 * A user control that shows centered text inside a group box frame whose top edge is pushed above
 * the visible area. A second copy of the text, offset one pixel down and right, serves as a
 * shadow. Value, and Text through it, set both labels, and font and color changes are copied to
 * the children. Every resize of the control or of the auto-sized title recenters the labels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Win.Tool.UI {
    public class LabelEx3 : UserControl {
        private System.Windows.Forms.GroupBox grpback;
        private System.Windows.Forms.Label lbltitle;
        private System.Windows.Forms.Label lbltitlebg;
        private System.ComponentModel.IContainer components = null;

        public LabelEx3() {
            InitializeComponent();
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }
        [Localizable(true)]
        [Description("input Display Text")]
        [Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public string Value {
            get { return lbltitle.Text; }
            set {
                lbltitle.Text = value;
                lbltitlebg.Text = value;
            }
        }

        [Localizable(true)]
        public override string Text {
            get {
                return Value;
            }
            set {
                Value = value;
            }
        }

        [Description("Use Text Shadow")]
        [Category("VELRANIA")]
        public bool UseShadow {
            // The shadow is the second label itself, so turning it off just hides that label.
            get { return lbltitlebg.Visible; }
            set { lbltitlebg.Visible = value; }
        }

        private Color _ShadowColor = System.Drawing.Color.White;


        [Description("Text Shadow Color")]
        [Category("VELRANIA")]
        public Color ShadowColor {
            get { return _ShadowColor; }
            set {
                _ShadowColor = value;
            }
        }

        private void LabelEx3_Resize(object sender, EventArgs e) {
            // The group box sits at y = -6 (set on Load) and is 6 pixels taller than the control,
            // so its top edge and caption band stay out of view while the sides and bottom show.
            grpback.Height = this.Height + 6;
            grpback.Width = this.Width;
            lbltitle.Left = (this.Width - lbltitle.Width) / 2;
            // Label positions are in group box coordinates, so 6 is added to undo the -6 offset.
            // Example: control height 29 and label height 12 give (29 - 12) / 2 + 6 = 14, which is
            // 8 pixels below the control's top.
            lbltitle.Top = (this.Height - lbltitle.Height) / 2 + 6;
            // The shadow label sits one pixel down and right. lbltitle was added to the group box
            // first, so it is drawn on top of the shadow.
            lbltitlebg.Left = lbltitle.Left + 1;
            lbltitlebg.Top = lbltitle.Top + 1;

        }

        private void LabelEx3_Load(object sender, EventArgs e) {
            grpback.Left = 0;
            grpback.Top = -6;
            LabelEx3_Resize(null, null);
        }

        private void lbltitle_TextChanged(object sender, EventArgs e) {

        }

        private void lbltitle_AutoSizeChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// The title auto-sizes, so a text or font change alters its size and the labels are
        /// recentered.
        /// </summary>
        private void lbltitle_SizeChanged(object sender, EventArgs e) {
            LabelEx3_Resize(null, null);
        }

        private void LabelEx3_BackColorChanged(object sender, EventArgs e) {
            grpback.BackColor = this.BackColor;
        }

        private void LabelEx3_FontChanged(object sender, EventArgs e) {
            grpback.Font = this.Font;
            lbltitle.Font = this.Font;
            lbltitlebg.Font = this.Font;
        }

        private void LabelEx3_ForeColorChanged(object sender, EventArgs e) {
            grpback.ForeColor = this.ForeColor;
            lbltitle.ForeColor = this.ForeColor;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.grpback = new System.Windows.Forms.GroupBox();
            this.lbltitle = new System.Windows.Forms.Label();
            this.lbltitlebg = new System.Windows.Forms.Label();
            this.grpback.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpback
            // 
            this.grpback.Controls.Add(this.lbltitle);
            this.grpback.Controls.Add(this.lbltitlebg);
            this.grpback.Location = new System.Drawing.Point(33, 3);
            this.grpback.Name = "grpback";
            this.grpback.Size = new System.Drawing.Size(192, 38);
            this.grpback.TabIndex = 3;
            this.grpback.TabStop = false;
            // 
            // lbltitle
            // 
            this.lbltitle.AutoSize = true;
            this.lbltitle.BackColor = System.Drawing.Color.Transparent;
            this.lbltitle.Location = new System.Drawing.Point(6, 16);
            this.lbltitle.Name = "lbltitle";
            this.lbltitle.Size = new System.Drawing.Size(0, 12);
            this.lbltitle.TabIndex = 0;
            this.lbltitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbltitle.AutoSizeChanged += new System.EventHandler(this.lbltitle_AutoSizeChanged);
            this.lbltitle.TextChanged += new System.EventHandler(this.lbltitle_TextChanged);
            this.lbltitle.SizeChanged += new System.EventHandler(this.lbltitle_SizeChanged);
            // 
            // lbltitlebg
            // 
            this.lbltitlebg.AutoSize = true;
            this.lbltitlebg.BackColor = System.Drawing.Color.Transparent;
            this.lbltitlebg.Location = new System.Drawing.Point(81, 13);
            this.lbltitlebg.Name = "lbltitlebg";
            this.lbltitlebg.Size = new System.Drawing.Size(0, 12);
            this.lbltitlebg.TabIndex = 1;
            this.lbltitlebg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LabelEx3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpback);
            this.Name = "LabelEx3";
            this.Size = new System.Drawing.Size(120, 29);
            this.Load += new System.EventHandler(this.LabelEx3_Load);
            this.BackColorChanged += new System.EventHandler(this.LabelEx3_BackColorChanged);
            this.FontChanged += new System.EventHandler(this.LabelEx3_FontChanged);
            this.Resize += new System.EventHandler(this.LabelEx3_Resize);
            this.ForeColorChanged += new System.EventHandler(this.LabelEx3_ForeColorChanged);
            this.grpback.ResumeLayout(false);
            this.grpback.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
