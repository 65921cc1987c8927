using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace sydetro.Win.Tool.UI
{
    /// <summary>
    /// StartColor 에서 EndColor 로 바뀌는 그라데이션 진행 막대 (GradientMode 방향, ShadowColor 테두리)
    /// </summary>
    public class ProgressBarV : Control
    {
        private int _MinValue = 0;
        private int _MaxValue = 100;
        private int _Value = 0;
        private Color _StartColor = Color.YellowGreen;
        private Color _EndColor = Color.SteelBlue;
        private Color _ShadowColor = Color.Black;
        private GradientMode _Gradient = GradientMode.Vertical;

        public event BarValueChanged ValueChanged;

        public ProgressBarV()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        [Category("VELRANIA-ProgressBarV")]
        public int MinValue { get { return _MinValue; } set { _MinValue = value; Invalidate(); } }

        [Category("VELRANIA-ProgressBarV")]
        public int MaxValue { get { return _MaxValue; } set { _MaxValue = value; Invalidate(); } }

        [Category("VELRANIA-ProgressBarV")]
        public int Value
        {
            get { return _Value; }
            set
            {
                // Clamped into MinValue..MaxValue, so setting 150 with a maximum of 100 stores
                // 100; if MinValue exceeds MaxValue the result is MinValue.
                int v = Math.Max(_MinValue, Math.Min(_MaxValue, value));
                // No repaint and no ValueChanged when the clamped value equals the stored one.
                if (v == _Value) return;
                _Value = v;
                Invalidate();
                if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }

        [Category("VELRANIA-ProgressBarV")]
        public Color StartColor { get { return _StartColor; } set { _StartColor = value; Invalidate(); } }

        [Category("VELRANIA-ProgressBarV")]
        public Color EndColor { get { return _EndColor; } set { _EndColor = value; Invalidate(); } }

        [Category("VELRANIA-ProgressBarV")]
        public Color ShadowColor { get { return _ShadowColor; } set { _ShadowColor = value; Invalidate(); } }

        [Category("VELRANIA-ProgressBarV")]
        public GradientMode Gradient { get { return _Gradient; } set { _Gradient = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // One pixel smaller than the control, because DrawRectangle paints one pixel beyond
            // the given width and height and the border would otherwise be clipped.
            Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
            int range = _MaxValue - _MinValue;
            // The long cast keeps width times offset from overflowing int. An empty or inverted
            // range draws no fill. Example: width 199, range 0..100, value 50 gives 199 * 50 / 100
            // = 99 pixels.
            int fill = range <= 0 ? 0 : (int)((long)rect.Width * (_Value - _MinValue) / range);
            if (fill > 0 && rect.Height > 0)
            {
                Rectangle bar = new Rectangle(rect.X, rect.Y, fill, rect.Height);
                // The brush spans the whole rectangle rather than the filled part, so each color
                // stays at a fixed position and a partial bar shows only the start of the
                // gradient.
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, _StartColor, _EndColor, ToLinearMode(_Gradient)))
                {
                    // A triangular blend at 0.5 puts EndColor in the middle and StartColor at both
                    // edges.
                    if (_Gradient == GradientMode.VerticalCenter || _Gradient == GradientMode.HorizontalCenter)
                        brush.SetBlendTriangularShape(0.5f);
                    e.Graphics.FillRectangle(brush, bar);
                }
            }
            using (Pen pen = new Pen(_ShadowColor))
            {
                e.Graphics.DrawRectangle(pen, rect);
            }
        }

        /// <summary>
        /// Any mode not listed, including VerticalCenter, uses a vertical gradient.
        /// </summary>
        private static LinearGradientMode ToLinearMode(GradientMode mode)
        {
            switch (mode)
            {
                case GradientMode.Horizontal:
                case GradientMode.HorizontalCenter:
                    return LinearGradientMode.Horizontal;
                case GradientMode.Diagonal:
                    return LinearGradientMode.ForwardDiagonal;
                default:
                    return LinearGradientMode.Vertical;
            }
        }
    }
}
