/*
 * Shows a window with two progress bars, each with its own text line and percent label, so worker
 * code can report progress on both. The Top* and Bottom* setters write to the controls through the
 * dispatcher, and each bar's ValueChanged handler rewrites its percent label. The constructor sets
 * ranges and start values, then defers showing the window to the dispatcher so that it returns
 * first. The cancel button, when enabled, raises the ForceCancel routed event. Alt+F4 is
 * swallowed, and the title grid's left-button handler drags the window.
 */
using sydetro.Type;
using System;
using System.Windows.Input;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

namespace sydetro.Wpf.Progressbar
{
    /// <summary>
    /// ProgressBar_Double.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ProgressBar_Double : Window
    {

        #region 이벤트 정의
        /// <summary>
        /// Handlers added here are stored in the window's routed-event handler list under
        /// ForceCancelEvent and run when the cancel button raises it.
        /// </summary>
        public event RoutedEventHandler ForceCancel
        {
            add { AddHandler(ForceCancelEvent, value); }
            remove { RemoveHandler(ForceCancelEvent, value); }
        }
        /// <summary>
        /// Registered with Bubble routing and owned by this type; since it is raised on the window
        /// itself, handlers attached to the window receive it.
        /// </summary>
        public static readonly RoutedEvent ForceCancelEvent =
          EventManager.RegisterRoutedEvent("forcecancel", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ProgressBar_Double));

        /// <summary>
        /// 작업취소 이벤트를 발생시킵니다.
        /// </summary>
        private void FireCancelEvent()
        {
            // RaiseEvent starts the route at this window and invokes its ForceCancel subscribers
            // synchronously before returning.
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ForceCancelEvent);
            RaiseEvent(newEventArgs);
        }
        #endregion


        #region 윗쪽 Progxbar 속성 정의
        /// <summary>
        /// The getter reads the bar directly, so it must be called on the window's thread. The
        /// setter goes through Dispatcher.Invoke, so any thread may set it, and the caller waits
        /// until the UI thread has applied the value.
        /// </summary>
        public double TopValue
        {
            get { return probar.Value; }
            set
            {
                probar.Dispatcher.Invoke(new Action(() =>
                {
                    ((this.probar as ProgressBar) as ProgressBar).Value = value;
                }));
            }
        }
        /// <summary>
        /// Like TopValue, Maximum is applied through a blocking Invoke; the percent label is only
        /// rewritten when Value changes, not when Maximum does.
        /// </summary>
        public double TopMax
        {
            get { return probar.Maximum; }
            set
            {
                probar.Dispatcher.Invoke(new Action(() =>
                {
                    ((this.probar as ProgressBar) as ProgressBar).Maximum = value;
                }));
            }
        }
        public double TopMin
        {
            get { return probar.Minimum; }
            set
            {
                probar.Dispatcher.Invoke(new Action(() =>
                {
                    ((this.probar as ProgressBar) as ProgressBar).Minimum = value;
                }));
            }
        }
        /// <summary>
        /// Writes the upper text line through the TextBlock's dispatcher, blocking the caller until
        /// the text is set.
        /// </summary>
        public string TopText
        {
            get { return txttext.Text; }
            set
            {
                txttext.Dispatcher.Invoke(new Action(() =>
                {
                    ((this.txttext as TextBlock) as TextBlock).Text = value;
                }));
            }
        }
        public System.Windows.Media.Brush TopBackground
        {
            get { return probar.Background; }
            set
            {
                probar.Dispatcher.Invoke(new Action(() =>
                {
                    ((this.probar as ProgressBar) as ProgressBar).Background = value;
                }));
            }
        }
        #endregion

        #region 아래쪽 Progxbar 속성 정의
        /// <summary>
        /// These are the lower-bar counterparts of the Top* properties, with the same rule: read on
        /// the UI thread, set from any thread through a blocking Invoke.
        /// </summary>
        public double BottomValue
        {
            get { return probar2.Value; }
            set
            {
                probar2.Dispatcher.Invoke(new Action(() =>
                {
                    ((this.probar2 as ProgressBar) as ProgressBar).Value = value;
                }));
            }
        }
        public double BottomMax
        {
            get { return probar2.Maximum; }
            set
            {
                probar2.Dispatcher.Invoke(new Action(() =>
                {
                    ((this.probar2 as ProgressBar) as ProgressBar).Maximum = value;
                }));
            }
        }
        public double BottomMin
        {
            get { return probar2.Minimum; }
            set
            {
                probar2.Dispatcher.Invoke(new Action(() =>
                {
                    ((this.probar2 as ProgressBar) as ProgressBar).Minimum = value;
                }));
            }
        }
        public string BottomText
        {
            get { return txttext2.Text; }
            set
            {
                txttext2.Dispatcher.Invoke(new Action(() =>
                {
                    ((this.txttext2 as TextBlock) as TextBlock).Text = value;
                }));
            }
        }
        public Brush BottomBackground
        {
            get { return probar2.Background; }
            set
            {
                probar2.Dispatcher.Invoke(new Action(() =>
                {
                    ((this.probar2 as ProgressBar) as ProgressBar).Background = value;
                }));
            }
        }
        #endregion


        bool isTitleMove = false;
        Point CurrentPoint = new Point();
        Point WindwosPos = new Point();
        /// <summary>
        /// ProgressBar를 생성합니다.
        /// </summary>
        /// <param name="TitleName">ProgressBar 제목을 지정합니다.</param>
        /// <param name="IsCancel">ProgressBar 작업취소 버튼 지원 유무를 지정합니다.</param>
        /// <param name="IsWindosTop">Window가 항상 TopMost되지 여부를 지정합니다.</param>
        /// <param name="TopMinimum">윗쪽 ProgressBar가 가질수 있는 최소값을 지정합니다.</param>
        /// <param name="TopMaximum">윗쪽 ProgressBar가 가질수 있는 최대값을 지정합니다.</param>
        /// <param name="BottomMinimum">아래쪽 ProgressBar가 가질수 있는 최소값을 지정합니다.</param>
        /// <param name="BottomMaximum">아래쪽 ProgressBar가 가질수 있는 최대값을 지정합니다.</param>
        /// <param name="TopFirstValue">윗쪽 ProgressBar가 가진 초기값을 지정합니다.</param>
        /// <param name="BottomFirstValue">아래쪽 ProgressBar가 가진 초기값을 지정합니다.</param>
        public ProgressBar_Double(string TitleName, bool IsCancel, bool IsWindosTop, double TopMinimum, double TopMaximum, double BottomMinimum, double BottomMaximum, double TopFirstValue = 0, double BottomFirstValue = 0)
        {
            InitializeComponent();

            this.Icon = null;

            // Topmost is set here whatever IsWindosTop is; that flag only chooses between
            // ShowDialog and Show below.
            Topmost = true;
            // Minimum and Maximum are set before Value, so the start value is coerced against the
            // requested range rather than the range the bar had before.
            TopMin = TopMinimum;
            TopMax = TopMaximum;
            TopValue = TopFirstValue;
            BottomMin = BottomMinimum;
            BottomMax = BottomMaximum;
            BottomValue = BottomFirstValue;
            txtTitle.Text = TitleName;
            if (IsCancel == false) btncancel.Visibility = Visibility.Collapsed;
            // Handlers are attached after the start values are set, so the percent labels keep
            // their initial content until the first later change.
            probar.ValueChanged += probar_ValueChanged;    
            probar2.ValueChanged += probar2_ValueChanged;
            this.MouseMove += ProgressBar_Single_MouseMove;
            this.KeyDown += ProgressBar_Double_KeyDown;
            // A pool task posts the show call back onto the window's dispatcher with BeginInvoke,
            // so it runs only after the constructor returns and that dispatcher processes its
            // queue. ShowDialog then runs its own modal loop inside that callback.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    if (IsWindosTop)
                    {
                        Topmost = true;
                        ShowDialog();
                    }
                    else
                    {
                        Show();
                    }
                }));
            });
        }
        private void ProgressBar_Double_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+F4 arrives as Key.System with SystemKey F4; marking it handled stops that
            // shortcut from closing the window.
            if (e.Key == Key.System && e.SystemKey == Key.F4) e.Handled = true; 
        }
        private void probar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The percent is Value divided by Maximum, without subtracting Minimum. For example,
            // Value 25 and Maximum 200 give 12.5, shown as "12.5%".
            lblPercent.Content = (probar.Value / (probar.Maximum) * 100).ToString("0.0") + "%";
        }
        private void probar2_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            lblPercent2.Content = (probar2.Value / (probar2.Maximum) * 100).ToString("0.0") + "%";
        }
        private void btncancel_Click(object sender, RoutedEventArgs e)
        {
            // This only raises ForceCancel and leaves the window open, so a subscriber must stop
            // the work and close the window.
            FireCancelEvent();
        }

        private void titlegrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void titlegrid_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void titlegrid_MouseUp(object sender, MouseButtonEventArgs e)
        {
        }

        private void ProgressBar_Single_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void titlegrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // DragMove throws when the left button is no longer down by the time it runs; the
                // empty catch ignores that, so a quick click simply does nothing.
                DragMove();
            }
            catch
            {

            }
        }
    }
}
