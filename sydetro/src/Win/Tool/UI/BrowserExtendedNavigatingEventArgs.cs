using System;

namespace sydetro.Type
{
    /// <summary>
    /// Setting Cancel stops the navigation; AutomationObject is the only value a handler can
    /// replace.
    /// </summary>
    public class BrowserExtendedNavigatingEventArgs : System.ComponentModel.CancelEventArgs
    {

        #region 비공개 변수

        private Uri _Url;
        private string _Frame;
        private UrlContext navigationContext;
        private object _pDisp;

        #endregion

        #region 공개 변수


        public object AutomationObject
        {
            get { return _pDisp; }
            set { _pDisp = value; }
        }

        #endregion

        #region leaked variable get set


        public Uri Url { get { return _Url; } }


        public string Frame { get { return _Frame; } }

 
        public UrlContext NavigationContext { get { return navigationContext; } }

        #endregion

        public BrowserExtendedNavigatingEventArgs(object automation, Uri url, string frame, UrlContext navigationContext)
        {
            _Url = url;
            _Frame = frame;
            this.navigationContext = navigationContext;
            _pDisp = automation;
        }

    }

    /// <summary>
    /// Context of a navigation of ExtendedWebBrowser.
    /// </summary>
    public enum UrlContext
    {
        None = 0
    }
}
