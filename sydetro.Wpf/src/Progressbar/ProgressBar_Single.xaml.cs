/*
 * Shows a single progress bar window with a text line, a title and a percent label, updated by
 * worker code through its properties. Value, Text and TitleText are queued onto the dispatcher
 * with BeginInvoke, while Min, Max and the brush properties write the controls directly and so
 * belong on the UI thread. The constructor sets the range and start value and schedules the window
 * to be shown; Exit queues the close. Cancel raises the ForceCancel routed event, Alt+F4 is
 * ignored, and pressing on the title grid then moving the mouse drags the window.
 */
using sydetro.Type;
using System;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows;
using System.Windows.Controls;

namespace sydetro.Wpf.Progressbar
{
    /// <summary>
    /// ProgressBar_Single.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ProgressBar_Single : Window
    {
        #region 이벤트 정의
        /// <summary>
        /// Adds and removes handlers in the window's routed-event store for ForceCancelEvent, which
        /// is raised when the cancel button is clicked.
        /// </summary>
        public event RoutedEventHandler ForceCancel
        {
            add { AddHandler(ForceCancelEvent, value); }
            remove { RemoveHandler(ForceCancelEvent, value); }
        }
        /// <summary>
        /// This is a separate RoutedEvent instance from ProgressBar_Double's, so a handler keyed on
        /// one type's ForceCancelEvent does not receive the other's.
        /// </summary>
        public static readonly RoutedEvent ForceCancelEvent =
          EventManager.RegisterRoutedEvent("forcecancel", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ProgressBar_Single));

        private void FireCancelEvent()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ForceCancelEvent);
            RaiseEvent(newEventArgs);
        }
        #endregion

        #region Progxbar 속성 정의

        public double Value
        {
            get { return probar.Value; }
            // BeginInvoke only queues the write and returns at once, so reading Value right after
            // setting it can still return the old value.
            set { this.Dispatcher.BeginInvoke(new Action(() => { ((this.probar as ProgressBar) as ProgressBar).Value = value; })); }
        }
        public double Max
        {
            get { return probar.Maximum; }
            set
            {
                // Written directly, unlike Value, so Max and Min must be set from the window's
                // thread.
                probar.Maximum = value;
            }
        }
        public double Min
        {
            get { return probar.Minimum; }
            set { probar.Minimum = value; }
        }
        public string Text
        {
            get { return txttext.Text; }
            set { this.Dispatcher.BeginInvoke(new Action(() => { txttext.Text = value; })); ; }
        }
        #endregion

        #region Window 속성 정의
        /// <summary>
        /// BackBrush colours the inner border's outline, not the window background.
        /// </summary>
        public Brush BackBrush { get { return border.BorderBrush; } set { border.BorderBrush = value; } }
        public Brush TitleBrush { get { return txtTitle.Foreground; } set { txtTitle.Foreground = value; } }
        public string TitleText { get { return txtTitle.Text; } set { this.Dispatcher.BeginInvoke(new Action(() => { txtTitle.Text = value; })); } }
        #endregion

        /// <summary>
        /// m_BackBrush goes to the inner border's BorderBrush; m_BorderBrush and m_BorderThickness
        /// go to the window's own border; m_TitleBrush goes to the title text. All four are direct
        /// writes, so call this on the UI thread.
        /// </summary>
        public void SimepleSetting(Brush m_BackBrush, Brush m_BorderBrush, Thickness m_BorderThickness, Brush m_TitleBrush)
        {
            BackBrush = m_BackBrush;
            BorderBrush = m_BorderBrush;
            BorderThickness = m_BorderThickness;
            TitleBrush = m_TitleBrush;
        }

        bool isTitleMove = false;
        Point CurrentPoint = new Point();
        Point WindwosPos = new Point();
        /// <summary>
        /// ProgressBar를 생성합니다.
        /// </summary>
        /// <param name="TitleName">ProgressBar 제목을 지정합니다.</param>
        /// <param name="IsCancel">ProgressBar 작업취소 버튼 지원 유무를 지정합니다.</param>
        /// <param name="IsWindosTop">Window가 항상 TopMost되지 여부를 지정합니다.</param>
        /// <param name="Minimum">ProgressBar가 가질수 있는 최소값을 지정합니다.</param>
        /// <param name="Maximum">ProgressBar가 가질수 있는 최대값을 지정합니다.</param>
        /// <param name="FirstValue">ProgressBar가 가진 초기값을 지정합니다.</param>
        public ProgressBar_Single(string TitleName, bool IsCancel, bool IsWindosTop, double Minimum, double Maximum, double FirstValue = 0, bool isInvoke = false)
        {
            
            InitializeComponent();
            this.Icon = null;
            Min = Minimum;
            Max = Maximum;
            // Value is queued, so Min and Max above are already in place when the start value is
            // applied after the constructor returns, and it is clamped to that range.
            Value = FirstValue;
            txtTitle.Text = TitleName;
            if (IsCancel == false) btncancel.Visibility = Visibility.Collapsed;
            this.KeyDown += ProgressBar_Single_KeyDown;
            this.MouseMove += ProgressBar_Single_MouseMove;
            probar.ValueChanged += probar_ValueChanged;    

            // Both branches give iasm.TaskEx a lambda that marshals the show onto the window's
            // dispatcher. With isInvoke, the lambda waits on Dispatcher.Invoke until the show call
            // returns, which for ShowDialog means until the window closes. Otherwise, it only
            // queues the call with BeginInvoke.
            if (isInvoke)
            {
                iasm.TaskEx(() =>
                {
                    this.Dispatcher.Invoke(new Action(() =>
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
            else
            {
                iasm.TaskEx(() =>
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
        }

        public void Exit()
        {
            // Queues Close and returns without waiting, so it can be called from any thread.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                Close();
            }));
        }
       
        private void ProgressBar_Single_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.System && e.SystemKey == Key.F4)
            {
                e.Handled = true;
            }
        }
        private void probar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // F1 gives one decimal place, and Min is not subtracted. For example, Value 30 with
            // Max 120 shows "25.0%".
            lblPercent.Content = (probar.Value / (probar.Maximum) * 100).ToString("F1") + "%";
        }
        private void btncancel_Click(object sender, RoutedEventArgs e)
        {
            FireCancelEvent();
        }

        

        private void titlegrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Records where the press happened inside the window and where the window was, then
            // arms the drag that the window-level MouseMove carries out.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                CurrentPoint = e.GetPosition(this);
                WindwosPos = new Point(Left, Top);
                isTitleMove = true;
            }
        }

        private void titlegrid_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void titlegrid_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // The flag is cleared only when the left button is released, so a release of another
            // button during a drag leaves it armed.
            if (e.LeftButton == MouseButtonState.Released)
            {
                isTitleMove = false;
            }
        }

        private void ProgressBar_Single_MouseMove(object sender, MouseEventArgs e)
        {
            // Moving needs both a held left button and an armed drag; a press that did not start
            // on the title grid moves nothing.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if (isTitleMove)
                {
                    Point temp = e.GetPosition(this);
                    // Worked case: pressed at (10,5) with the window at (100,100), the pointer
                    // reaches (16,5) in window coordinates, so Left becomes 106. The move shifts
                    // the pointer back toward (10,5) in window terms, and the stored origin
                    // advances to the new Left and Top so the next delta builds on it.
                    Left = WindwosPos.X + (temp.X - CurrentPoint.X);
                    Top = WindwosPos.Y + (temp.Y - CurrentPoint.Y);
                    WindwosPos.X = Left;
                    WindwosPos.Y = Top;
                }
            }
        }

    }
}
