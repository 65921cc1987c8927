/*
 * Restarts the application: a new instance is started through Windows Forms, then this process is
 * killed. Each step's failure is ignored so the next step still runs.
 */
using sydetro.Wpf.Tool;
using System.Diagnostics;

namespace sydetro.Wpf.Functions
{
    public class Process
    {
        public void Restart()
        {
            try
            {
                System.Windows.Forms.Application.Restart();
            }
            catch { }
            try
            {
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
            catch { }
            try
            {
                // Reached only if Kill throws.
                System.Windows.Application.Current.Shutdown();
            }
            catch { }
        }
    }
}
