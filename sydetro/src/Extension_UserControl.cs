/*
 * Wraps a WPF UserControl in a new Window sized from the control's Width and Height plus system
 * frame metrics, unless positive sizes are forced. MakeDialog returns the configured window
 * without showing it. ShowDialog shows the window modally and then detaches the control, so the
 * control can be hosted again. WindowExtension reads the rendered size of whatever element a
 * window holds as content.
 */
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;


namespace sydetro
{
    public static class UserControlExtension
    {
        /// <summary>
        /// 윈도우로 만들기
        /// </summary>
        /// <param name="target"></param>
        /// <param name="winTitle"></param>
        /// <param name="ForecedWidth"></param>
        /// <param name="ForecedHeight"></param>
        /// <param name="resizemode"></param>
        /// <param name="windowstyle"></param>
        /// <param name="windowstate"></param>
        /// <param name="windowstartuplocation"></param>
        /// <param name="showintaskbar"></param>
        /// <returns></returns>
        public static System.Windows.Window MakeDialog(this System.Windows.Controls.UserControl target, string winTitle, double ForecedWidth = 0, double ForecedHeight = 0,
            System.Windows.ResizeMode resizemode = System.Windows.ResizeMode.CanResizeWithGrip, System.Windows.WindowStyle windowstyle = System.Windows.WindowStyle.SingleBorderWindow,
            System.Windows.WindowState windowstate = System.Windows.WindowState.Normal, System.Windows.WindowStartupLocation windowstartuplocation = System.Windows.WindowStartupLocation.CenterScreen,
            bool showintaskbar = true)

        {

            System.Windows.Window win = new System.Windows.Window();
            win.Content = target;

            // A forced size of 0 or less means the size is derived from the control. If the
            // control's Width is unset (NaN), the sum is NaN as well.
            if (ForecedWidth > 0)
            {
                win.Width = ForecedWidth;
            }
            else
            {
                win.Width = target.Width + System.Windows.SystemParameters.ResizeFrameVerticalBorderWidth;
            }
            if (ForecedHeight > 0)
            {
                win.Height = ForecedHeight;
            }
            else
            {
                // Caption height is added only when the window has a title bar, that is, when the
                // style is not None. For example, a control 300 tall in a SingleBorderWindow gets
                // 300 plus the caption height plus one horizontal frame height.
                win.Height = target.Height + (windowstyle == System.Windows.WindowStyle.None ? 0 : System.Windows.SystemParameters.WindowCaptionHeight) + System.Windows.SystemParameters.ResizeFrameHorizontalBorderHeight;
            }
            win.Title = winTitle;
            win.ResizeMode = resizemode;
            win.WindowStyle = windowstyle;
            win.WindowState = windowstate;
            win.WindowStartupLocation = windowstartuplocation;
            win.ShowInTaskbar = showintaskbar;
            return win;
        }

        /// <summary>
        /// 크기에 맞는 다이어로그
        /// </summary>
        /// <param name="target"></param>
        /// <param name="winTitle"></param>
        /// <param name="ForecedWidth"></param>
        /// <param name="ForecedHeight"></param>
        /// <param name="resizemode"></param>
        /// <param name="windowstyle"></param>
        /// <param name="windowstate"></param>
        /// <param name="windowstartuplocation"></param>
        /// <param name="showintaskbar"></param>
        /// <returns></returns>
        public static bool? ShowDialog(this System.Windows.Controls.UserControl target, string winTitle, double ForecedWidth = 0, double ForecedHeight = 0,
            System.Windows.ResizeMode resizemode = System.Windows.ResizeMode.CanResizeWithGrip, System.Windows.WindowStyle windowstyle = System.Windows.WindowStyle.SingleBorderWindow,
            System.Windows.WindowState windowstate = System.Windows.WindowState.Normal, System.Windows.WindowStartupLocation windowstartuplocation = System.Windows.WindowStartupLocation.CenterScreen,
            bool showintaskbar = true)

        {
            System.Windows.Window win = new System.Windows.Window();
            win.Content = target;
            if (ForecedWidth > 0)
            {
                win.Width = ForecedWidth;
            }
            else
            {
                win.Width = target.Width + System.Windows.SystemParameters.ResizeFrameVerticalBorderWidth;
            }
            if (ForecedHeight > 0)
            {
                win.Height = ForecedHeight;
            }
            else
            {
                win.Height = target.Height + (windowstyle == System.Windows.WindowStyle.None ? 0 : System.Windows.SystemParameters.WindowCaptionHeight) + System.Windows.SystemParameters.ResizeFrameHorizontalBorderHeight;
            }
            win.Title = winTitle;
            win.ResizeMode = resizemode;
            win.WindowStyle = windowstyle;
            win.WindowState = windowstate;
            win.WindowStartupLocation = windowstartuplocation;
            win.ShowInTaskbar = showintaskbar;
            // Blocks until the window closes and returns its DialogResult.
            bool? result = win.ShowDialog();
            // Detaching the control lets the same UserControl be shown again or added to another
            // parent; a WPF element can have only one logical parent.
            win.Content = null;
            return result;
        }
    }
    public static class WindowExtension
    {
        /// <summary>
        /// Casts Content to FrameworkElement, so content of another type, or null content, throws.
        /// ActualWidth is 0 until layout has run.
        /// </summary>
        public static double ClientWidth(this System.Windows.Window win)
        {
            return ((FrameworkElement)win.Content).ActualWidth;
        }

        /// <summary>
        /// Same as ClientWidth but reads ActualHeight, which is likewise 0 before layout.
        /// </summary>
        public static double ClientHeight(this System.Windows.Window win)
        {
            return ((FrameworkElement)win.Content).ActualHeight;
        }
    }


}
