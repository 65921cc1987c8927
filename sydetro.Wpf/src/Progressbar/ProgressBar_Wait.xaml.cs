/*
 * Shows a wait window with a text line and a ring of ellipses turned by a DispatcherTimer. On
 * load, the window captures the mouse and starts a one-shot delay of StartupDelay milliseconds.
 * When that fires, the same timer switches to rotation ticks and Opacity goes to 1. On unload, the
 * capture is released, the ticks stop and Opacity returns to 0; Alt+F4 is ignored throughout.
 */
using sydetro.Type;
using System;
using System.Windows.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Input;

namespace sydetro.Wpf.Progressbar
{

    /// <summary>
    /// ProgressBar_Wait.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ProgressBar_Wait : Window
    {
        #region 800개 분량 1
        public string Text
        {
            get { return txttext.Text; }
            set
            {
                // Invoke blocks the caller until the text is written on the UI thread.
                this.Dispatcher.Invoke(new Action(() =>
                {
                    ((this.txttext as TextBlock)as TextBlock).Text = value;
                }));
            }
        }


        /// <summary>
        /// Milliseconds to wait before spinning starts; the value is read once, when the window
        /// loads.
        /// </summary>
        public int StartupDelay { get { return (int)this.GetValue(StartupDelayProperty); } set { this.SetValue(StartupDelayProperty, value); } }

        public double RotationsPerMinute
        {
            get { return (double)this.GetValue(RotationsPerMinuteProperty); }
            set { this.SetValue(RotationsPerMinuteProperty, value); }
        }
        /// <summary>
        /// Defaults are no delay and 60 rotations per minute.
        /// </summary>
        public static readonly DependencyProperty StartupDelayProperty = DependencyProperty.Register("StartupDelay", typeof(int), typeof(ProgressBar_Wait), new PropertyMetadata(0));
        public static readonly DependencyProperty RotationsPerMinuteProperty = DependencyProperty.Register("RotationsPerMinute", typeof(double), typeof(ProgressBar_Wait), new PropertyMetadata((double)60));
        /// <summary>
        /// One timer serves both phases, and each phase swaps its Tick handler so only one is
        /// attached at a time.
        /// </summary>
        private readonly System.Windows.Threading.DispatcherTimer animationTimer = new DispatcherTimer();
        #endregion 800개 분량 1
        #region 800개 분량 2
        public ProgressBar_Wait(string initText="")
        {
            InitializeComponent();
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            txttext.Text = initText;
            this.KeyDown += ProgressBar_Wait_KeyDown;
            this.Loaded += OnLoaded;
            this.Unloaded += OnUnloaded;
        }
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // While the capture holds, mouse input is routed to this window.
            CaptureMouse();
            StartDelay();
        }
        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            ReleaseMouseCapture();
            StopSpinning();
        }

        #endregion 800개 분량 2

        private void ProgressBar_Wait_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.System && e.SystemKey == Key.F4) e.Handled = true;
        }

        #region 800개 분량 3
        private void StartDelay()
        {
            // The delay is read here at load time, so changing StartupDelay afterwards does not
            // affect this run.
            animationTimer.Interval = new TimeSpan(0, 0, 0, 0, this.StartupDelay);
            animationTimer.Tick += StartSpinning;
            animationTimer.Start();
        }
        private void StartSpinning(object sender, EventArgs e)
        {
            animationTimer.Stop();
            animationTimer.Tick -= StartSpinning;
            // The timer ticks every 6000/RPM ms and turns the spinner 36° per tick. At 60 RPM that
            // is 100 ms per tick, ten ticks per turn and one turn a second. The int cast
            // truncates, so 7 RPM gives 857 ms.
            animationTimer.Interval = new TimeSpan(0, 0, 0, 0, (int)(6000 / this.RotationsPerMinute));
            animationTimer.Tick += HandleAnimationTick;
            animationTimer.Start();
            this.Opacity = 1;
        }

        private void StopSpinning()
        {
            animationTimer.Stop();
            animationTimer.Tick -= HandleAnimationTick;
            this.Opacity = 0d;
        }

        private void HandleAnimationTick(object sender, EventArgs e)
        {
            // The modulo keeps the angle within 0 to 324 in steps of 36.
            this.SpinnerRotate.Angle = (this.SpinnerRotate.Angle + 36) % 360;
        }

        private void HandleLoaded(object sender, RoutedEventArgs e)
        {
            // Nine ellipses fill nine of the ten 36° slots, leaving one gap in the ring.
            SetPosition(C0, 0);
            SetPosition(C1, 1);
            SetPosition(C2, 2);
            SetPosition(C3, 3);
            SetPosition(C4, 4);
            SetPosition(C5, 5);
            SetPosition(C6, 6);
            SetPosition(C7, 7);
            SetPosition(C8, 8);
        }

        private void SetPosition(Ellipse ellipse, double sequence)
        {
            // Slot n sits at angle π(0.2n + 1) on a circle of radius 25 centred at (25,25). Slot 0
            // lands at Left 25, Top 0; slot 1 lands at about Left 10.3, Top 4.8.
            ellipse.SetValue(Canvas.LeftProperty, 25 + Math.Sin(Math.PI * (0.2 * sequence + 1)) * 25);
            ellipse.SetValue(Canvas.TopProperty, 25 + Math.Cos(Math.PI * (0.2 * sequence + 1)) * 25);
        }

        private void HandleUnloaded(object sender, RoutedEventArgs e)
        {
            StopSpinning();
        }

        #endregion 800개 분량 3

    }
}
