/*
 * Paints a panel background as a linear gradient of two or three colours, with a solid border of
 * its own colour and width on each side, and can animate the three-colour gradient with a timer.
 * Every public property setter stores its field and calls Invalidate, so the next
 * OnPaintBackground rebuilds the brush from the current values. The constructor pushes each
 * property's DefaultValue through its setter, so the fields start from those declared values.
 * While Pulsing is on, timer ticks move a counter up and down and feed it to Spread. Spread turns
 * the counter into the inner and outer stop positions that drawGradient uses for its five-stop
 * blend.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using sydetro.Type;

namespace sydetro.Win.Tool.UI
{
    public class GradientPanel : Panel
    {
        private Timer PulseTimer;
        /// <summary>
        /// Counter that PulseTimer_Tick moves between about 1 and 50; it is reset to 1 whenever
        /// pulsing starts or stops.
        /// </summary>
        private float _pulseCount;

        private Color _BorderLeft;
        private int _BorderLeftWidth;
        private Color _BorderTop;
        private int _BorderTopWidth;
        private Color _BorderBottom;
        private int _BorderBottomWidth;
        private Color _BorderRight;
        private int _BorderRightWidth;
        private Color _range1Color;
        private Color _range2Color;
        private Color _range3Color;
        private MidRangePositions _midRangePos;
        private System.Drawing.Drawing2D.LinearGradientMode _lgm;
        private ColorModes _colorMode;
        private bool _pulsing;
        /// <summary>
        /// Blend stops derived by the Spread setter; they always sit symmetrically around 0.5, with
        /// inner = spread/100 and outer = 1 - inner.
        /// </summary>
        private float _pulsInnerValue;
        private float _pulsOuterValue;
        private float _spread;
        private int _pulseInterval;
        private float _pulseStep;
        /// <summary>
        /// Direction of the sweep: true while _pulseCount is rising.
        /// </summary>
        private bool up = true;


        /// <summary>
        /// TwoColors paints from Range1Color to Range2Color only; ThreeColors adds Range3Color
        /// through a ColorBlend.
        /// </summary>
        public enum ColorModes { TwoColors, ThreeColors };

        /// <summary>
        /// Maps to a Range2Color stop at 0.25, 0.5 or 0.75 of the gradient; it is ignored while
        /// Pulsing, which always puts Range2Color at 0.5.
        /// </summary>
        public enum MidRangePositions { Position1, Middle, Position2 };

        public GradientPanel()
            : base()
        {
            // Double buffering with all painting done in WM_PAINT keeps the gradient from
            // flickering, and ResizeRedraw repaints the whole area on resize because the gradient
            // stops scale with the size.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.ResizeRedraw = true;
            // Runs each property that carries a DefaultValueAttribute through its setter, so the
            // backing fields hold those values rather than zero or empty ones; for example
            // Range1Color becomes SteelBlue and ColorMode becomes TwoColors. Setting PulseInterval
            // and PulseStep here calls StartPulsing.
            foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(this))
            {               
                DefaultValueAttribute attr = (DefaultValueAttribute)prop.Attributes[typeof(DefaultValueAttribute)];
                if (attr != null)
                {
                    prop.SetValue(this, attr.Value);
                }
            }          
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            sydetro.Type.Var.RenderOption((e.Graphics));
            // The base class paints BackColor first, the gradient then covers the client area, and
            // the borders are drawn last so they sit on top.
            base.OnPaintBackground(e);
            drawGradient(e.Graphics, this.ClientRectangle);
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, BorderLeft, BorderLeftWidth, ButtonBorderStyle.Solid, BorderTop, BorderTopWidth, ButtonBorderStyle.Solid, BorderRight, BorderRightWidth, ButtonBorderStyle.Solid, BorderBottom, BorderBottomWidth, ButtonBorderStyle.Solid);
        }

        private void drawGradient(Graphics g, Rectangle rect)
        {
            // A LinearGradientBrush can't be built on an empty rectangle, which is what a
            // collapsed or minimised panel gives.
            if (rect.Width <= 0 || rect.Height <= 0) return;
            // Two-colour mode uses this brush as is, running from Range1Color to Range2Color in
            // the chosen direction.
            var lgb = new System.Drawing.Drawing2D.LinearGradientBrush(rect, Range1Color, Range2Color, LinearGradientMode);

            if (ColorMode == ColorModes.ThreeColors)
            {
                var cb = new System.Drawing.Drawing2D.ColorBlend();
                cb.Colors = new Color[] { Range1Color, Range2Color, Range3Color };
                if (Pulsing)
                {
                    // Pulsing doubles the end colours so that Range1Color and Range3Color stay
                    // solid out to the inner and outer stops set below.
                    cb.Colors = new Color[] { Range1Color, Range1Color, Range2Color, Range3Color, Range3Color };
                }
                float position = 0.0f;
                switch (MiddleRangeposition)
                {
                    case MidRangePositions.Position1: position = 0.25f; break;
                    case MidRangePositions.Middle: position = 0.50f; break;
                    case MidRangePositions.Position2: position = 0.75f; break;
                }
                // ColorBlend needs as many positions as colours, starting at 0 and ending at 1;
                // these three stops pair with the three colours above, so Position1 puts
                // Range2Color a quarter of the way along.
                cb.Positions = new float[] { 0.0f, position, 1.0f };
                if (Pulsing)
                {
                    // Five stops for the five pulsing colours. With Spread 25 they are 0, 0.25,
                    // 0.5, 0.75 and 1, so Range1Color is solid over the first quarter, blends to
                    // Range2Color at the centre and reaches Range3Color by three quarters.
                    cb.Positions = new float[] { 0.0f, _pulsInnerValue, 0.5f, _pulsOuterValue, 1.0f };
                }
                lgb.InterpolationColors = cb;
            }

            g.FillRectangle(lgb, rect);
            // A new brush is built on every paint, so it is disposed straight after the fill.
            lgb.Dispose();
        }

        private void StartPulsing()
        {
            // No timer is started under a designer host, so the design surface stays still.
            if (!DesignModeDetected())
            {
                // The old timer is disposed before it is replaced, so repeated calls from the
                // PulseInterval and PulseStep setters don't leave extra timers running.
                if (PulseTimer != null) PulseTimer.Dispose();
                PulseTimer = new Timer();
                PulseTimer.Interval = PulseInterval;
                PulseTimer.Start();
                PulseTimer.Tick += new EventHandler(PulseTimer_Tick);
                _pulseCount = 1;
            }
        }

        private void StopPulsing()
        {
            if (PulseTimer != null)
            {
                // This only stops the timer; StartPulsing later replaces it with a new one.
                PulseTimer.Stop();
                _pulseCount = 1;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the pulse timer together with the control; the null check covers a timer
            // that was never created.
            if (disposing && PulseTimer != null)
            {
                PulseTimer.Dispose();
                PulseTimer = null;
            }
            base.Dispose(disposing);
        }

        private void PulseTimer_Tick(Object sender, EventArgs e)
        {
            // Ticks while Pulsing is false change nothing, so a timer started by the PulseInterval
            // or PulseStep setters stays idle.
            if (Pulsing)
            {
                // Spread takes the counter before it moves and clamps it to 1..49, so counts above
                // 49 hold the outermost stops. With PulseStep 0.5 the count climbs from 1 to 50 in
                // 98 ticks, turns, and falls back to 1 in another 98.
                Spread = _pulseCount;
                if (up)
                {
                    _pulseCount += PulseStep;
                    up = _pulseCount < 50;
                }
                else
                {
                    _pulseCount -= PulseStep;
                    // The sweep turns upward again once the count has dropped to 1 or below.
                    up = _pulseCount <= 1;
                }
            }
        }

        /// <summary>
        /// Returns true when the control is sited in a container that provides IDesignerHost, as
        /// the forms designer does; it is virtual so subclasses can replace the test.
        /// </summary>
        protected virtual bool DesignModeDetected()
        {
            System.ComponentModel.Design.IDesignerHost host;
            host = (System.ComponentModel.Design.IDesignerHost)GetService(typeof(System.ComponentModel.Design.IDesignerHost));
            return (host != null);

        }

        [System.ComponentModel.DefaultValue(typeof(Color), "Transparent")]
        [System.ComponentModel.Category("BorderLeft")]
        public Color BorderLeft
        {
            get
            {
                return _BorderLeft;
            }

            set
            {
                _BorderLeft = value;
                Invalidate();
            }
        }

        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Category("BorderLeft")]
        public int BorderLeftWidth
        {
            get
            {
                return _BorderLeftWidth;
            }

            set
            {
                _BorderLeftWidth = value;
                Invalidate();
            }
        }

        [System.ComponentModel.DefaultValue(typeof(Color), "Transparent")]
        [System.ComponentModel.Category("BorderTop")]
        public Color BorderTop
        {
            get
            {
                return _BorderTop;
            }

            set
            {
                _BorderTop = value;
                Invalidate();
            }
        }

        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Category("BorderTop")]
        public int BorderTopWidth
        {
            get
            {
                return _BorderTopWidth;
            }

            set
            {
                _BorderTopWidth = value;
                Invalidate();
            }
        }

        [System.ComponentModel.DefaultValue(typeof(Color), "Transparent")]
        [System.ComponentModel.Category("BorderBottom")]
        public Color BorderBottom
        {
            get
            {
                return _BorderBottom;
            }

            set
            {
                _BorderBottom = value;
                Invalidate();
            }
        }

        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Category("BorderBottom")]
        public int BorderBottomWidth
        {
            get
            {
                return _BorderBottomWidth;
            }

            set
            {
                _BorderBottomWidth = value;
                Invalidate();
            }
        }

        [System.ComponentModel.DefaultValue(typeof(Color), "Transparent")]
        [System.ComponentModel.Category("BorderRight")]
        public Color BorderRight
        {
            get
            {
                return _BorderRight;
            }

            set
            {
                _BorderRight = value;
                Invalidate();
            }
        }

        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Category("BorderRight")]
        public int BorderRightWidth
        {
            get
            {
                return _BorderRightWidth;
            }

            set
            {
                _BorderRightWidth = value;
                Invalidate();
            }
        }

        [DefaultValue(typeof(Color), "SteelBlue"), Category("Background Gradient")]
        public Color Range1Color { get { return _range1Color; } set { _range1Color = value; Invalidate(); } }

        [DefaultValue(typeof(Color), "White"), Category("Background Gradient")]
        public Color Range2Color { get { return _range2Color; } set { _range2Color = value; Invalidate(); } }

        [DefaultValue(typeof(Color), "Black"), Category("Background Gradient")]
        public Color Range3Color { get { return _range3Color; } set { _range3Color = value; Invalidate(); } }

        [DefaultValue(MidRangePositions.Middle), Category("Background Gradient"), Description("Position of Range2Color in ColorMode.ThreeColors")]
        public MidRangePositions MiddleRangeposition { get { return _midRangePos; } set { _midRangePos = value; Invalidate(); } }

        [DefaultValue(System.Drawing.Drawing2D.LinearGradientMode.Vertical), Category("Background Gradient")]
        public System.Drawing.Drawing2D.LinearGradientMode LinearGradientMode { get { return _lgm; } set { _lgm = value; Invalidate(); } }

        [DefaultValue(ColorModes.TwoColors), Category("Background Gradient")]
        public ColorModes ColorMode { get { return _colorMode; } set { _colorMode = value; Invalidate(); } }

        [DefaultValue(false), Category("Background Gradient"), Description("Pulsing background with ColorMode.ThreeColors")]
        public bool Pulsing
        {
            get { return _pulsing; }
            // Turning pulsing on starts the timer outside the designer. Turning it off stops the
            // timer and resets the counter, and Invalidate repaints with the non-pulsing
            // three-stop blend.
            set
            {
                _pulsing = value;
                if (value)
                {
                    StartPulsing();
                }
                else
                {
                    StopPulsing();
                }
                Invalidate();
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GradientPanel
            // 
            this.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.ResumeLayout(false);

        }

        [DefaultValue(25), Category("Background Gradient")]
        public float Spread
        {
            // The internal getter makes Spread readable only inside its own assembly.
            internal get { return _spread; }
            set
            {
                // Clamping to 1..49 keeps the inner stop below 0.5 and the outer stop above it, so
                // the five positions stay in increasing order as ColorBlend requires. For example,
                // 30 gives 0.30 and 0.70, while 60 is clamped to 49, giving 0.49 and 0.51.
                if (value > 49) value = 49;
                if (value < 1) value = 1;
                _spread = value;
                _pulsInnerValue = value / 100f;
                _pulsOuterValue = (100f - value) / 100f;
                Invalidate();
            }
        }

        /// <summary>
        /// Timer interval in milliseconds; setting it rebuilds the timer through StopPulsing and
        /// StartPulsing, whether or not Pulsing is on.
        /// </summary>
        [DefaultValue(10), Category("Background Gradient"), Browsable(false)]
        public int PulseInterval
        {
            get { return _pulseInterval; }
            set
            {
                _pulseInterval = value;
                StopPulsing();
                StartPulsing();
            }
        }

        /// <summary>
        /// Amount added to or taken from the pulse counter on each tick, so larger steps give
        /// faster pulses; like PulseInterval, setting it rebuilds the timer.
        /// </summary>
        [DefaultValue(0.5f), Category("Background Gradient"), DisplayName("Pusle Speed"), Description("Usefull values between 0,1 and 5,0")]
        public float PulseStep
        {
            get { return _pulseStep; }
            set
            {
                _pulseStep = value;
                StopPulsing();
                StartPulsing();
            }
        }
    }
}
