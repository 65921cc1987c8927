// Stand-in for the SHDocVw interop: the WebBrowser COM interface with ExecWB alone, called through
// IDispatch by its dispatch id, so it works on a real browser object and fails (caught by the
// callers) where there is none.
using System.Runtime.InteropServices;

namespace SHDocVw
{
    public enum OLECMDID
    {
        OLECMDID_OPTICAL_ZOOM = 63,
    }

    public enum OLECMDEXECOPT
    {
        OLECMDEXECOPT_DONTPROMPTUSER = 2,
    }

    /// <summary>IWebBrowser2 as a dispatch interface; only ExecWB is declared.</summary>
    [ComImport, Guid("D30C1661-CDAF-11D0-8A3E-00C04FC9E26E"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface WebBrowser
    {
        [DispId(0x1F6)]
        void ExecWB(OLECMDID cmdID, OLECMDEXECOPT cmdexecopt, [In, Optional] ref object pvaIn, [In, Out, Optional] ref object pvaOut);
    }
}
