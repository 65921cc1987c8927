/*
 * Implements a countdown timer control that shows hours, minutes and seconds on three
 * seven-segment displays, with up and down arrows for setting each part. HOUR, MIN and SEC hold
 * the shown time. Arrow clicks, SetTime and SetTimerTime change them, and each change goes through
 * DisplayNo to redraw and re-enable arrows, then CheckZero to gate Start. Starting fixes an
 * absolute EndTime, and each timer tick rebuilds the three fields from the time left, stopping and
 * raising TimerCompleted at zero. LastFlag, set only by MakeStatus, is 0, 1 or 2, and decides
 * arrow visibility, layout height and whether CheckZero acts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Win.Tool.UI
{
    public class TimerControl : UserControl
    {
        private SevenSegmentArray DGHour;
        private ButtonEx s_DOWN;
        private SevenSegmentArray DGMin;
        private ButtonEx m_DOWN;
        private Label lbldot1;
        private ButtonEx h_DOWN;
        private SevenSegmentArray DGSec;
        private ButtonEx s_UP;
        private Label lbldot2;
        private ButtonEx m_UP;
        private ButtonEx h_UP;
        private Timer timer1;
        /// <summary>
        /// Public so a host can place and show them. The designer creates them hidden, and the
        /// resize handler never positions them.
        /// </summary>
        public ButtonEx btnStart;
        public ButtonEx btnPause;
        public ButtonEx btnStop;

        /// <summary>
        /// While running, these hold the time left as of the last tick. The arrows keep HOUR within
        /// 0..999, matching the three hour digits.
        /// </summary>
        int HOUR = 0;
        int MIN = 0;
        int SEC = 0;
        /// <summary>
        /// Ticks measure against this absolute moment rather than counting down, so a late tick
        /// still shows the true time left.
        /// </summary>
        DateTime EndTime = DateTime.Now;

        /// <summary>
        /// Writing this public field directly skips the property's visibility and relayout refresh.
        /// </summary>
        public bool _ShowSettingButton = true;

        public bool ShowSettingButton
        {
            get { return _ShowSettingButton; }
            set
            {
                if (_ShowSettingButton != value)
                {
                    _ShowSettingButton = value;
                    // Arrows show only while not running (LastFlag != 2) and this setting is on. A
                    // relayout follows because the display height depends on the same condition.
                    h_UP.Visible = h_DOWN.Visible = m_UP.Visible = m_DOWN.Visible = s_UP.Visible = s_DOWN.Visible = LastFlag != 2 && ShowSettingButton;
                    TimerControl_Resize(null, null);
                }
            }
        }

        /// <summary>
        /// As with _ShowSettingButton, assigning the field directly does not relayout.
        /// </summary>
        public int _ButtonHeight = 33;
        public int ButtonHeight
        {
            get { return _ButtonHeight; }
            set
            {
                if (_ButtonHeight != value)
                {
                    _ButtonHeight = value;
                    TimerControl_Resize(null, null);
                }
            }
        }




        /// <summary>
        /// 2 is set by start, 1 by pause, and 0 by stop and by MakeStatus(0) on load.
        /// </summary>
        int LastFlag = 0;
        private System.ComponentModel.IContainer components = null;

        public TimerControl()
        {
            InitializeComponent();

            // Double buffering keeps the frequent redraws of digits and arrows from flickering.
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        private void TimerControl_Load(object sender, EventArgs e)
        {
            // Visibility must be set before the layout, because the layout reads the same
            // conditions to size the digits.
            h_UP.Visible = h_DOWN.Visible = m_UP.Visible = m_DOWN.Visible = s_UP.Visible = s_DOWN.Visible = LastFlag != 2 && ShowSettingButton;

            TimerControl_Resize(null, null);
            DisplayNo();
            MakeStatus(0);
        }

        /// <summary>
        /// Values are stored without range checks. DisplayNo then enables the arrows according to
        /// whatever was passed.
        /// </summary>
        public void SetTimerTime(int m_HOUR, int m_MIN, int m_SEC)
        {
            HOUR = m_HOUR;
            MIN = m_MIN;
            SEC = m_SEC;
            DisplayNo();
            CheckZero();
        }

        /// <summary>
        /// The width is split into ItemCounts + 1 equal units, and the truncation remainder becomes
        /// the margin. With 588 px and 7 digits: width = 73, ColWidth = 588 - 584 = 4. DGHour gets
        /// 219, each colon 36, and DGMin and DGSec 146 each, so the eighth unit is shared by the
        /// two colons.
        /// </summary>
        private void TimerControl_Resize(object sender, EventArgs e)
        {
            var rc = ClientRectangle;
            int ItemCounts = DGHour.ArrayCount + DGMin.ArrayCount + DGSec.ArrayCount;
            int width = (int)((float)rc.Width / (float)(ItemCounts + 1));

            int ColWidth = rc.Width - width * (ItemCounts + 1);
            int ElementHeight = rc.Height - ButtonHeight - ColWidth;
            // With the arrows hidden, the digits take the full height less the margin. Otherwise
            // the bottom ButtonHeight is kept for the arrow row.
            if (LastFlag == 2 || ShowSettingButton == false)
                ElementHeight = rc.Height - ColWidth;

            DGHour.Left = ColWidth / 2;
            DGHour.Width = width * DGHour.ArrayCount;
            lbldot1.Top = 0;
            lbldot1.Left = DGHour.Right;
            lbldot1.Width = width / 2;

            DGMin.Left = lbldot1.Right;
            DGMin.Width = width * DGMin.ArrayCount;
            lbldot2.Top = 0;
            lbldot2.Left = DGMin.Right;
            lbldot2.Width = width / 2;

            DGSec.Left = lbldot2.Right;
            DGSec.Width = width * DGSec.ArrayCount;


            DGHour.Top = lbldot1.Top = DGMin.Top = lbldot2.Top = DGSec.Top = ColWidth / 2;
            DGHour.Height = lbldot1.Height = DGMin.Height = lbldot2.Height = DGSec.Height = ElementHeight;


            h_UP.Top = h_DOWN.Top = m_UP.Top = m_DOWN.Top = s_UP.Top = s_DOWN.Top = DGHour.Bottom + 1;
            h_UP.Height = h_DOWN.Height = m_UP.Height = m_DOWN.Height = s_UP.Height = s_DOWN.Height = ButtonHeight;



            // The hour arrows sit under the last two of the three hour digits, matching the minute
            // and second arrow pairs.
            h_UP.Left = DGHour.Right - (width * 2);
            h_UP.Width = width;
            h_DOWN.Left = h_UP.Right;
            h_DOWN.Width = width;

            m_UP.Left = DGMin.Left;
            m_UP.Width = width;
            m_DOWN.Left = m_UP.Right;
            m_DOWN.Width = width;

            s_UP.Left = DGSec.Left;
            s_UP.Width = width;
            s_DOWN.Left = s_UP.Right;
            s_DOWN.Width = width;
        }


        public event EventHandler<EventArgs> TimerCompleted;
        /// <summary>
        /// Handlers receive null for the EventArgs argument.
        /// </summary>
        public void OnTimerCompleted()
        {
            TimerCompleted?.Invoke(this, null);
        }

        public event EventHandler<EventArgs> ButtonChanged;
        public void OnButtonChanged()
        {
            ButtonChanged?.Invoke(this, null);
        }


        /// <summary>
        /// Read-only views of the hidden buttons' enabled states, for a host that mirrors them.
        /// ButtonChanged signals when they may have changed.
        /// </summary>
        public bool isStartedEnable
        {
            get { return btnStart.Enabled; }
        }
        public bool isPausedEnable
        {
            get { return btnPause.Enabled; }
        }
        public bool isStopEnable
        {
            get { return btnStop.Enabled; }
        }


        /// <summary>
        /// Getters read only DGHour, while setters write all three displays.
        /// </summary>
        public Color ColorBackground
        {
            get { return DGHour.ColorBackground; }
            set { DGHour.ColorBackground = DGMin.ColorBackground = DGSec.ColorBackground = value; }
        }
        public Color ColorDark
        {
            get { return DGHour.ColorDark; }
            set { DGHour.ColorDark = DGMin.ColorDark = DGSec.ColorDark = value; }
        }
        public Color ColorLight
        {
            get { return DGHour.ColorLight; }
            set { DGHour.ColorLight = DGMin.ColorLight = DGSec.ColorLight = value; }
        }

        /// <summary>
        /// Acts only when stopped or paused (LastFlag &lt;= 1), so ticks and edits while running
        /// leave Start alone. Returns true when the time is all zero, in which case Start is
        /// disabled.
        /// </summary>
        public bool CheckZero()
        {
            bool check = false;
            if (LastFlag <= 1)
            {
                if (HOUR == 0 && MIN == 0 && SEC == 0)
                {
                    btnStart.Enabled = false;
                    OnButtonChanged();
                    check = true;
                }
                else
                {
                    btnStart.Enabled = true;
                    OnButtonChanged();
                }
            }
            return check;
        }

        public void MakeStatus(int startFlag)
        {
            // This runs before LastFlag is updated, so it decides based on the previous state.
            CheckZero();

            LastFlag = startFlag;
            if (startFlag == 0)
            {
                h_UP.Enabled = h_DOWN.Enabled = m_UP.Enabled = m_DOWN.Enabled = s_UP.Enabled = s_DOWN.Enabled = true;
                if (HOUR == 0 && MIN == 0 && SEC == 0)
                {
                    btnStart.Enabled = false;
                }
                else
                {
                    btnStart.Enabled = true;
                }
                btnPause.Enabled = btnStop.Enabled = false;
            }
            else if (startFlag == 1)
            {
                h_UP.Enabled = h_DOWN.Enabled = m_UP.Enabled = m_DOWN.Enabled = s_UP.Enabled = s_DOWN.Enabled = true;

                // When paused, Start stays enabled without a zero check.
                btnStart.Enabled = true;
                btnPause.Enabled = btnStop.Enabled = false;
            }
            else if (startFlag == 2)
            {
                h_UP.Enabled = h_DOWN.Enabled = m_UP.Enabled = m_DOWN.Enabled = s_UP.Enabled = s_DOWN.Enabled = false;

                btnStart.Enabled = false;
                btnPause.Enabled = btnStop.Enabled = true;
            }
            // Relayout is needed because LastFlag changes whether the arrow row takes space.
            TimerControl_Resize(null, null);

            h_UP.Visible = h_DOWN.Visible = m_UP.Visible = m_DOWN.Visible = s_UP.Visible = s_DOWN.Visible = LastFlag != 2 && ShowSettingButton;
            OnButtonChanged();
        }


        /// <summary>
        /// Hours are formatted to width 3, and minutes and seconds to width 2, matching each
        /// display's ArrayCount. Each arrow is enabled only while a step in that direction stays
        /// within its bound.
        /// </summary>
        public void DisplayNo()
        {
            DGHour.Value = ExtensionNumber.ToZeroString(HOUR, 3);
            DGMin.Value = ExtensionNumber.ToZeroString(MIN, 2);
            DGSec.Value = ExtensionNumber.ToZeroString(SEC, 2);

            h_UP.Enabled = HOUR < 999;
            h_DOWN.Enabled = HOUR > 0;

            m_UP.Enabled = MIN < 60;
            m_DOWN.Enabled = MIN > 0;

            s_UP.Enabled = SEC < 60;
            s_DOWN.Enabled = SEC > 0;
        }

        /// <summary>
        /// Hours come from TotalHours, truncated, so days fold into hours: 1 day 2 h 30 m gives
        /// HOUR 26 and MIN 30.
        /// </summary>
        public void SetTime(TimeSpan ss)
        {
            HOUR = (int)ss.TotalHours;
            MIN = ss.Minutes;
            SEC = ss.Seconds;
            DisplayNo();

            CheckZero();
        }


        private void h_UP_Click(object sender, EventArgs e)
        {
            if (HOUR >= 999) return;

            HOUR++;
            DisplayNo();
            CheckZero();
        }

        private void h_DOWN_Click(object sender, EventArgs e)
        {
            if (HOUR <= 0) return;

            HOUR--;
            DisplayNo();
            CheckZero();
        }



        private void m_UP_Click(object sender, EventArgs e)
        {
            if (MIN > 60) return;

            MIN++;
            DisplayNo();
            CheckZero();
        }
        private void m_DOWN_Click(object sender, EventArgs e)
        {
            if (MIN <= 0) return;

            MIN--;
            DisplayNo();
            CheckZero();
        }


        private void s_UP_Click(object sender, EventArgs e)
        {
            if (SEC > 60) return;

            SEC++;
            DisplayNo();
            CheckZero();
        }
        private void s_DOWN_Click(object sender, EventArgs e)
        {
            if (SEC <= 0) return;

            SEC--;
            DisplayNo();
            CheckZero();
        }





        /// <summary>
        /// Days fold into hours, and each part is clamped at 0 once EndTime has passed. For
        /// example, 90.4 s left gives 0:01:30. Under one second left, all parts read 0 and the
        /// countdown ends.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            var ts = EndTime.Subtract(DateTime.Now);
            HOUR = ts.Hours + (ts.Days * 24);
            if (HOUR < 0) HOUR = 0;
            MIN = ts.Minutes;
            if (MIN < 0) MIN = 0;
            SEC = ts.Seconds;
            if (SEC < 0) SEC = 0;

            DisplayNo();

            if (HOUR == 0 && MIN == 0 && SEC == 0)
            {
                // Stop runs first, so TimerCompleted handlers see the timer disabled and the
                // control in state 0.
                btnStop_Click(null, null);
                OnTimerCompleted();
            }
        }

        public void Start()
        {
            btnStart_Click(null, null);
        }
        private void btnStart_Click(object sender, EventArgs e)
        {
            // The end is measured from now using the shown time, e.g. 1:02:03 gives 3723 s. After
            // a pause, the remaining time shown, possibly edited, is used.
            EndTime = DateTime.Now.AddSeconds(HOUR * 60 * 60 + MIN * 60 + SEC);
            MakeStatus(2);
            DisplayNo();


            timer1.Enabled = true;
        }

        public void Pause()
        {
            btnPause_Click(null, null);
        }
        /// <summary>
        /// The fields keep the last tick's remaining time, and MakeStatus(1) shows the arrows again
        /// so it can be adjusted before restarting.
        /// </summary>
        private void btnPause_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            DisplayNo();

            MakeStatus(1);
        }

        public void Stop()
        {
            btnStop_Click(null, null);
        }
        /// <summary>
        /// Zeroing before MakeStatus(0) leaves Start disabled until a nonzero time is set.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            HOUR = 0;
            MIN = 0;
            SEC = 0;
            DisplayNo();

            MakeStatus(0);
        }



        /// <summary>
        /// timer1 was created in components, so disposing components disposes it too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup that creates the child controls, sets their initial looks and positions,
        /// and wires the arrow, start, pause and stop clicks, the tick, Load and Resize. The start,
        /// pause and stop buttons begin hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimerControl));
            this.DGHour = new sydetro.Win.Tool.UI.SevenSegmentArray();
            this.s_DOWN = new sydetro.Win.Tool.UI.ButtonEx();
            this.DGMin = new sydetro.Win.Tool.UI.SevenSegmentArray();
            this.m_DOWN = new sydetro.Win.Tool.UI.ButtonEx();
            this.lbldot1 = new System.Windows.Forms.Label();
            this.h_DOWN = new sydetro.Win.Tool.UI.ButtonEx();
            this.DGSec = new sydetro.Win.Tool.UI.SevenSegmentArray();
            this.s_UP = new sydetro.Win.Tool.UI.ButtonEx();
            this.lbldot2 = new System.Windows.Forms.Label();
            this.m_UP = new sydetro.Win.Tool.UI.ButtonEx();
            this.h_UP = new sydetro.Win.Tool.UI.ButtonEx();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnStart = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnPause = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnStop = new sydetro.Win.Tool.UI.ButtonEx();
            this.SuspendLayout();
            // 
            // DGHour
            // 
            this.DGHour.ArrayCount = 3;
            this.DGHour.ColorBackground = System.Drawing.Color.Black;
            this.DGHour.ColorDark = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.DGHour.ColorLight = System.Drawing.Color.Red;
            this.DGHour.DecimalShow = true;
            this.DGHour.ElementPadding = new System.Windows.Forms.Padding(15, 4, 4, 4);
            this.DGHour.ElementWidth = 10;
            this.DGHour.ItalicFactor = -0.1F;
            this.DGHour.Location = new System.Drawing.Point(0, 0);
            this.DGHour.Name = "DGHour";
            this.DGHour.Size = new System.Drawing.Size(120, 81);
            this.DGHour.TabIndex = 183;
            this.DGHour.TabStop = false;
            this.DGHour.Value = "";
            // 
            // s_DOWN
            // 
            this.s_DOWN.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("s_DOWN.BackgroundImage")));
            this.s_DOWN.ButtonImage = null;
            this.s_DOWN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.s_DOWN.Font = new System.Drawing.Font("나눔고딕", 10F, System.Drawing.FontStyle.Bold);
            this.s_DOWN.Image = null;
            this.s_DOWN.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.s_DOWN.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.s_DOWN.ImgWidth = 26;
            this.s_DOWN.LeftSpace = 0;
            this.s_DOWN.Location = new System.Drawing.Point(401, 83);
            this.s_DOWN.Name = "s_DOWN";
            this.s_DOWN.Size = new System.Drawing.Size(60, 33);
            this.s_DOWN.TabIndex = 188;
            this.s_DOWN.Text = "▼";
            this.s_DOWN.TopSpace = 0;
            this.s_DOWN.UseVisualStyleBackColor = true;
            this.s_DOWN.Click += new System.EventHandler(this.s_DOWN_Click);
            // 
            // DGMin
            // 
            this.DGMin.ArrayCount = 2;
            this.DGMin.ColorBackground = System.Drawing.Color.Black;
            this.DGMin.ColorDark = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.DGMin.ColorLight = System.Drawing.Color.Red;
            this.DGMin.DecimalShow = true;
            this.DGMin.ElementPadding = new System.Windows.Forms.Padding(15, 4, 4, 4);
            this.DGMin.ElementWidth = 10;
            this.DGMin.ItalicFactor = -0.1F;
            this.DGMin.Location = new System.Drawing.Point(170, 0);
            this.DGMin.Name = "DGMin";
            this.DGMin.Size = new System.Drawing.Size(120, 81);
            this.DGMin.TabIndex = 184;
            this.DGMin.TabStop = false;
            this.DGMin.Value = "";
            // 
            // m_DOWN
            // 
            this.m_DOWN.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_DOWN.BackgroundImage")));
            this.m_DOWN.ButtonImage = null;
            this.m_DOWN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_DOWN.Font = new System.Drawing.Font("나눔고딕", 10F, System.Drawing.FontStyle.Bold);
            this.m_DOWN.Image = null;
            this.m_DOWN.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_DOWN.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_DOWN.ImgWidth = 26;
            this.m_DOWN.LeftSpace = 0;
            this.m_DOWN.Location = new System.Drawing.Point(230, 83);
            this.m_DOWN.Name = "m_DOWN";
            this.m_DOWN.Size = new System.Drawing.Size(60, 33);
            this.m_DOWN.TabIndex = 189;
            this.m_DOWN.Text = "▼";
            this.m_DOWN.TopSpace = 0;
            this.m_DOWN.UseVisualStyleBackColor = true;
            this.m_DOWN.Click += new System.EventHandler(this.m_DOWN_Click);
            // 
            // lbldot1
            // 
            this.lbldot1.Font = new System.Drawing.Font("나눔고딕", 40F);
            this.lbldot1.Location = new System.Drawing.Point(123, 10);
            this.lbldot1.Name = "lbldot1";
            this.lbldot1.Size = new System.Drawing.Size(43, 62);
            this.lbldot1.TabIndex = 186;
            this.lbldot1.Text = ":";
            this.lbldot1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // h_DOWN
            // 
            this.h_DOWN.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("h_DOWN.BackgroundImage")));
            this.h_DOWN.ButtonImage = null;
            this.h_DOWN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.h_DOWN.Font = new System.Drawing.Font("나눔고딕", 10F, System.Drawing.FontStyle.Bold);
            this.h_DOWN.Image = null;
            this.h_DOWN.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.h_DOWN.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.h_DOWN.ImgWidth = 26;
            this.h_DOWN.LeftSpace = 0;
            this.h_DOWN.Location = new System.Drawing.Point(60, 83);
            this.h_DOWN.Name = "h_DOWN";
            this.h_DOWN.Size = new System.Drawing.Size(60, 33);
            this.h_DOWN.TabIndex = 190;
            this.h_DOWN.Text = "▼";
            this.h_DOWN.TopSpace = 0;
            this.h_DOWN.UseVisualStyleBackColor = true;
            this.h_DOWN.Click += new System.EventHandler(this.h_DOWN_Click);
            // 
            // DGSec
            // 
            this.DGSec.ArrayCount = 2;
            this.DGSec.ColorBackground = System.Drawing.Color.Black;
            this.DGSec.ColorDark = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.DGSec.ColorLight = System.Drawing.Color.Red;
            this.DGSec.DecimalShow = true;
            this.DGSec.ElementPadding = new System.Windows.Forms.Padding(15, 4, 4, 4);
            this.DGSec.ElementWidth = 10;
            this.DGSec.ItalicFactor = -0.1F;
            this.DGSec.Location = new System.Drawing.Point(341, 0);
            this.DGSec.Name = "DGSec";
            this.DGSec.Size = new System.Drawing.Size(120, 81);
            this.DGSec.TabIndex = 185;
            this.DGSec.TabStop = false;
            this.DGSec.Value = "";
            // 
            // s_UP
            // 
            this.s_UP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("s_UP.BackgroundImage")));
            this.s_UP.ButtonImage = null;
            this.s_UP.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.s_UP.Font = new System.Drawing.Font("나눔고딕", 10F, System.Drawing.FontStyle.Bold);
            this.s_UP.Image = null;
            this.s_UP.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.s_UP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.s_UP.ImgWidth = 26;
            this.s_UP.LeftSpace = 0;
            this.s_UP.Location = new System.Drawing.Point(340, 83);
            this.s_UP.Name = "s_UP";
            this.s_UP.Size = new System.Drawing.Size(60, 33);
            this.s_UP.TabIndex = 191;
            this.s_UP.Text = "▲";
            this.s_UP.TopSpace = 0;
            this.s_UP.UseVisualStyleBackColor = true;
            this.s_UP.Click += new System.EventHandler(this.s_UP_Click);
            // 
            // lbldot2
            // 
            this.lbldot2.Font = new System.Drawing.Font("나눔고딕", 40F);
            this.lbldot2.Location = new System.Drawing.Point(294, 10);
            this.lbldot2.Name = "lbldot2";
            this.lbldot2.Size = new System.Drawing.Size(43, 62);
            this.lbldot2.TabIndex = 187;
            this.lbldot2.Text = ":";
            this.lbldot2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_UP
            // 
            this.m_UP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_UP.BackgroundImage")));
            this.m_UP.ButtonImage = null;
            this.m_UP.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_UP.Font = new System.Drawing.Font("나눔고딕", 10F, System.Drawing.FontStyle.Bold);
            this.m_UP.Image = null;
            this.m_UP.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_UP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_UP.ImgWidth = 26;
            this.m_UP.LeftSpace = 0;
            this.m_UP.Location = new System.Drawing.Point(169, 83);
            this.m_UP.Name = "m_UP";
            this.m_UP.Size = new System.Drawing.Size(60, 33);
            this.m_UP.TabIndex = 192;
            this.m_UP.Text = "▲";
            this.m_UP.TopSpace = 0;
            this.m_UP.UseVisualStyleBackColor = true;
            this.m_UP.Click += new System.EventHandler(this.m_UP_Click);
            // 
            // h_UP
            // 
            this.h_UP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("h_UP.BackgroundImage")));
            this.h_UP.ButtonImage = null;
            this.h_UP.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.h_UP.Font = new System.Drawing.Font("나눔고딕", 10F, System.Drawing.FontStyle.Bold);
            this.h_UP.Image = null;
            this.h_UP.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.h_UP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.h_UP.ImgWidth = 26;
            this.h_UP.LeftSpace = 0;
            this.h_UP.Location = new System.Drawing.Point(-1, 83);
            this.h_UP.Name = "h_UP";
            this.h_UP.Size = new System.Drawing.Size(60, 33);
            this.h_UP.TabIndex = 193;
            this.h_UP.Text = "▲";
            this.h_UP.TopSpace = 0;
            this.h_UP.UseVisualStyleBackColor = true;
            this.h_UP.Click += new System.EventHandler(this.h_UP_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnStart
            // 
            this.btnStart.BackgroundImage = global::sydetro.Properties.Resources.btn_backlong;
            this.btnStart.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnStart.ButtonImage")));
            this.btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnStart.Image = null;
            this.btnStart.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnStart.ImgWidth = 32;
            this.btnStart.LeftSpace = 0;
            this.btnStart.Location = new System.Drawing.Point(3, 123);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(85, 57);
            this.btnStart.TabIndex = 194;
            this.btnStart.Text = "시작";
            this.btnStart.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnStart.TopSpace = 0;
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Visible = false;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnPause
            // 
            this.btnPause.BackgroundImage = global::sydetro.Properties.Resources.btn_backlong;
            this.btnPause.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnPause.ButtonImage")));
            this.btnPause.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPause.Image = null;
            this.btnPause.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPause.ImgWidth = 32;
            this.btnPause.LeftSpace = 0;
            this.btnPause.Location = new System.Drawing.Point(91, 123);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(85, 57);
            this.btnPause.TabIndex = 195;
            this.btnPause.Text = "일시정지";
            this.btnPause.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPause.TopSpace = 0;
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Visible = false;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnStop
            // 
            this.btnStop.BackgroundImage = global::sydetro.Properties.Resources.btn_backlong;
            this.btnStop.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnStop.ButtonImage")));
            this.btnStop.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnStop.Image = null;
            this.btnStop.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnStop.ImgWidth = 32;
            this.btnStop.LeftSpace = 0;
            this.btnStop.Location = new System.Drawing.Point(179, 123);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(85, 57);
            this.btnStop.TabIndex = 196;
            this.btnStop.Text = "정지";
            this.btnStop.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnStop.TopSpace = 0;
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Visible = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // TimerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnPause);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.DGHour);
            this.Controls.Add(this.s_DOWN);
            this.Controls.Add(this.DGMin);
            this.Controls.Add(this.m_DOWN);
            this.Controls.Add(this.lbldot1);
            this.Controls.Add(this.h_DOWN);
            this.Controls.Add(this.DGSec);
            this.Controls.Add(this.s_UP);
            this.Controls.Add(this.lbldot2);
            this.Controls.Add(this.m_UP);
            this.Controls.Add(this.h_UP);
            this.Name = "TimerControl";
            this.Size = new System.Drawing.Size(588, 194);
            this.Load += new System.EventHandler(this.TimerControl_Load);
            this.Resize += new System.EventHandler(this.TimerControl_Resize);
            this.ResumeLayout(false);
        }
    }
}
