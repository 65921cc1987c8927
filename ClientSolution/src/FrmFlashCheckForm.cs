using System;

namespace ClientSolution
{
    /// <summary>
    /// Form that holds the Flash player control; constructing it throws when the Flash player is
    /// not installed (App.isFlashInstalled relies on that).
    /// </summary>
    public class FrmFlashCheckForm : System.Windows.Forms.Form
    {
        private object FlashPlayer = null;

        public FrmFlashCheckForm()
        {
            Type flashType = Type.GetTypeFromProgID("ShockwaveFlash.ShockwaveFlash", true);
            FlashPlayer = Activator.CreateInstance(flashType);
        }
    }
}
