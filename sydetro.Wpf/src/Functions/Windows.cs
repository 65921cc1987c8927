/*
 * Window helpers for centring a window on the primary screen, undoing display DPI scaling, and
 * saving or restoring a window's size, position and state. Settings go to iasm.Registry under
 * AppID, with keys built from the window's Name plus a suffix.
 */
using sydetro.Wpf.Tool;
using sydetro.Wpf.Tool.UI;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Media;

namespace sydetro.Wpf.Functions
{
    public class Windows
    {
        public void PrimaryCenterAlign(Window Form)
        {
            Screen CS = Screen.PrimaryScreen;
            // Screen reports device pixels and SystemParameters reports WPF units, so sx and sy
            // convert pixels to units. At 150% scaling, 1920 / 2880 gives sx = 2/3.
            double sx = SystemParameters.PrimaryScreenWidth / CS.Bounds.Width;
            double sy = SystemParameters.PrimaryScreenHeight / CS.Bounds.Height;

            // Example: a 2880-pixel working area at sx = 2/3 is 1920 units wide, with its centre
            // at 960, so an 800-wide window gets Left 560. Width and Height must be numbers, not
            // NaN.
            Form.Left = (CS.WorkingArea.Left * sx) + (CS.WorkingArea.Width * sx / 2) - (Form.Width / 2);
            Form.Top = (CS.WorkingArea.Top * sy) + (CS.WorkingArea.Height * sy / 2) - (Form.Height / 2);
        }

        public ScaleTransform DPIConvert(Visual FrmMain)
        {
            // FromVisual returns null for a visual not yet shown in a window, so call this after
            // the window is loaded.
            Matrix toDevice = PresentationSource.FromVisual(FrmMain).CompositionTarget.TransformToDevice;

            // Inverse of the device scale: at 144 DPI M11 is 1.5, giving 0.667, which undoes
            // system scaling. Freezing makes the transform read-only.
            var dpiTransform = new ScaleTransform(1 / toDevice.M11, 1 / (toDevice.M22));
            if (dpiTransform.CanFreeze) dpiTransform.Freeze();

            return dpiTransform;
        }

        public double DPIConvertdx(double Size)
        {
            Matrix toDevice = System.Windows.PresentationSource.FromVisual(System.Windows.Application.Current.MainWindow).CompositionTarget.TransformToDevice;

            double dx = toDevice.M11;

            // Equals Size × (2 − dx). For example, 100 at dx 1.25 gives 75.
            return Size - (dx * Size - Size);
        }

        public double DPIConvertdy(double Size)
        {
            Matrix toDevice = System.Windows.PresentationSource.FromVisual(System.Windows.Application.Current.MainWindow).CompositionTarget.TransformToDevice;

            double dy = toDevice.M22;

            return Size - (dy * Size - Size);
        }

        public void AutoSaveFormWindowStatus(string AppID, Window frm, bool includeWinState = true)
        {
            string formname = frm.Name;

            if (includeWinState)
                iasm.Registry.SetValue(AppID, formname + "_WinState", ((int)frm.WindowState).ToString());

            // The maximized position is kept apart from the normal position so that restore can
            // place the window there before maximizing.
            if (frm.WindowState == WindowState.Maximized)
            {
                iasm.Registry.SetValue(AppID, formname + "_LeftMax", frm.Left.ToString());
                iasm.Registry.SetValue(AppID, formname + "_TopMax", frm.Top.ToString());
            }

            if (frm.WindowState != WindowState.Normal)
            {
                // Switching to Normal makes the saved size and position the normal bounds. The
                // window stays Normal afterwards.
                frm.WindowState = WindowState.Normal;
                frm.UpdateLayout();
            }

            iasm.Registry.SetValue(AppID, formname + "_Width", frm.Width.ToString());
            iasm.Registry.SetValue(AppID, formname + "_Height", frm.Height.ToString());
            iasm.Registry.SetValue(AppID, formname + "_Left", frm.Left.ToString());
            iasm.Registry.SetValue(AppID, formname + "_Top", frm.Top.ToString());
        }

        public bool AutoRestoreFormWindowStatus(string AppID, Window frm, bool includeWinState = true)
        {
            bool flag = false;
            string formname = frm.Name;
            // No default is given here, so an empty result means nothing was saved. This value
            // alone decides whether sizes are applied and whether the method returns true.
            string width = iasm.Registry.GetValue(AppID, formname + "_Width");
            string height = iasm.Registry.GetValue(AppID, formname + "_Height", frm.Height.ToString());
            string left = iasm.Registry.GetValue(AppID, formname + "_Left", frm.Left.ToString());
            string top = iasm.Registry.GetValue(AppID, formname + "_Top", frm.Top.ToString());

            string leftMax = iasm.Registry.GetValue(AppID, formname + "_LeftMax", frm.Left.ToString());
            string topMax = iasm.Registry.GetValue(AppID, formname + "_TopMax", frm.Top.ToString());
            // Read even when includeWinState is false, because the maximized checks below use it.
            WindowState winState = (WindowState)iasm.Registry.GetValue(AppID, formname + "_WinState", ((int)frm.WindowState).ToString()).ToInteger();

            if (width != "")
            {
                frm.Width = width.ToInteger();
                frm.Height = height.ToInteger();
                frm.Left = left.ToInteger();
                frm.Top = top.ToInteger();
                flag = true;
            }

            // Moves the window to the saved maximized position before WindowState is set.
            if (leftMax != "" && winState == WindowState.Maximized)
            {
                frm.Left = leftMax.ToInteger();
                frm.Top = topMax.ToInteger();
            }

            if(includeWinState)
                frm.WindowState = winState;

            if (width != "" && winState == WindowState.Maximized)
            {
                // After maximizing, Left and Top are set back to the saved normal values.
                frm.Left = left.ToInteger();
                frm.Top = top.ToInteger();
            }
            return flag;
        }
    }
}
