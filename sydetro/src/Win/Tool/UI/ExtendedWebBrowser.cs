using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using sydetro.Type;

namespace sydetro.Win.Tool.UI
{
    /// <summary>
    /// WebBrowser that also raises the browser's download, navigation and new-window events
    /// (DWebBrowserEvents2), and opens new windows as UseDefaultNewWindow says.
    /// </summary>
    public class ExtendedWebBrowser : WebBrowser
    {
        private AxHost.ConnectionPointCookie cookie;
        private BrowserEventSink sink;

        /// <summary>
        /// How a new window asked for by the page is opened.
        /// </summary>
        public NewWindowMode UseDefaultNewWindow { get; set; }

        /// <summary>
        /// The browser's automation object, handed to a new window as its host.
        /// </summary>
        public object Application
        {
            get { return this.ActiveXInstance; }
        }

        public event EventHandler Downloading;
        public event EventHandler DownloadComplete;
        public event EventHandler<BrowserExtendedNavigatingEventArgs> StartNavigate;
        public event EventHandler<BrowserExtendedNavigatingEventArgs> StartNewWindow;

        /// <summary>
        /// The sink is attached to the browser's DWebBrowserEvents2 connection point. The cookie is
        /// kept so DetachSink can disconnect that same connection.
        /// </summary>
        protected override void CreateSink()
        {
            base.CreateSink();
            sink = new BrowserEventSink(this);
            cookie = new AxHost.ConnectionPointCookie(this.ActiveXInstance, sink, typeof(DWebBrowserEvents2));
        }

        protected override void DetachSink()
        {
            // The null check makes a second DetachSink, or one with no connection, do nothing.
            if (cookie != null)
            {
                cookie.Disconnect();
                cookie = null;
            }
            base.DetachSink();
        }

        protected void OnDownloading(EventArgs e)
        {
            if (Downloading != null) Downloading(this, e);
        }

        protected void OnDownloadComplete(EventArgs e)
        {
            if (DownloadComplete != null) DownloadComplete(this, e);
        }

        protected void OnStartNavigate(BrowserExtendedNavigatingEventArgs e)
        {
            if (StartNavigate != null) StartNavigate(this, e);
        }

        /// <summary>
        /// Blocking drops the window, Inner opens it in this browser, RaiseEvent leaves it to
        /// StartNewWindow; the other modes let the browser open it.
        /// </summary>
        protected void OnStartNewWindow(BrowserExtendedNavigatingEventArgs e)
        {
            // Modes not listed leave e.Cancel as it was, so the browser opens the window itself.
            switch (UseDefaultNewWindow)
            {
                case NewWindowMode.Blocking:
                    e.Cancel = true;
                    break;
                case NewWindowMode.Inner:
                    e.Cancel = true;
                    // Url is null when bstrUrl could not be parsed. In that case the window is
                    // only dropped.
                    if (e.Url != null) this.Navigate(e.Url);
                    break;
                case NewWindowMode.RaiseEvent:
                    if (StartNewWindow != null) StartNewWindow(this, e);
                    break;
            }
        }

        /// <summary>
        /// Deriving from StandardOleMarshalObject makes COM marshal the browser's calls to the
        /// thread that created the sink.
        /// </summary>
        private class BrowserEventSink : StandardOleMarshalObject, DWebBrowserEvents2
        {
            private readonly ExtendedWebBrowser browser;

            public BrowserEventSink(ExtendedWebBrowser browser)
            {
                this.browser = browser;
            }

            public void BeforeNavigate2(object pDisp, ref object URL, ref object flags, ref object targetFrameName, ref object postData, ref object headers, ref bool cancel)
            {
                Uri url;
                // TryCreate leaves url null when URL is not a string or not a valid URI.
                // StartNavigate handlers must therefore accept a null Url.
                Uri.TryCreate(URL as string, UriKind.RelativeOrAbsolute, out url);
                BrowserExtendedNavigatingEventArgs e = new BrowserExtendedNavigatingEventArgs(pDisp, url, targetFrameName as string, UrlContext.None);
                browser.OnStartNavigate(e);
                // A handler that sets Cancel stops the navigation, because the value is written
                // back to the browser.
                cancel = e.Cancel;
            }

            public void NewWindow3(ref object ppDisp, ref bool Cancel, uint dwFlags, string bstrUrlContext, string bstrUrl)
            {
                Uri url;
                Uri.TryCreate(bstrUrl, UriKind.RelativeOrAbsolute, out url);
                BrowserExtendedNavigatingEventArgs e = new BrowserExtendedNavigatingEventArgs(ppDisp, url, null, UrlContext.None);
                browser.OnStartNewWindow(e);
                Cancel = e.Cancel;
                // Whatever AutomationObject holds after the handlers run is handed back to the
                // browser as the object that hosts the new window.
                ppDisp = e.AutomationObject;
            }

            public void DownloadBegin()
            {
                browser.OnDownloading(EventArgs.Empty);
            }

            public void DownloadComplete()
            {
                browser.OnDownloadComplete(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Calls are matched by this GUID and the DispIds below, not by method names. Each DispId
        /// must match the browser's event it receives.
        /// </summary>
        [ComImport, Guid("34A715A0-6587-11D0-924A-0020AFC7AC4D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
        private interface DWebBrowserEvents2
        {
            [DispId(250)]
            void BeforeNavigate2([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp, [In] ref object URL, [In] ref object flags, [In] ref object targetFrameName, [In] ref object postData, [In] ref object headers, [In, Out] ref bool cancel);
            [DispId(273)]
            void NewWindow3([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object ppDisp, [In, Out] ref bool Cancel, [In] uint dwFlags, [In, MarshalAs(UnmanagedType.BStr)] string bstrUrlContext, [In, MarshalAs(UnmanagedType.BStr)] string bstrUrl);
            [DispId(106)]
            void DownloadBegin();
            [DispId(104)]
            void DownloadComplete();
        }
    }
}
