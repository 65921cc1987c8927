/*
 * Tracks the lifecycle of either a WinForms Form or a WPF Window and re-raises each stage as its
 * own event. For a Form, the handlers registered first raise BeforeLoad and BeforeShown and set
 * the Started flags. The appended handlers raise AfterLoad and AfterShown, closing is forwarded as
 * AfterClosing, and closed sets the end flag. The remaining public fields are plain state that
 * other code sets and reads.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;

namespace sydetro.Type
{
    public class FormFlags
    {
        /// <summary>
        /// DbConnection Layout 을 위해 Font일 먼저 잡아줘야 하기때문에 추가합니다
        /// Form Load 확인
        /// </summary>
        public event EventHandler BeforeLoad;
        private void OnBeforeLoad(object sender, EventArgs e)
        {
            if (BeforeLoad != null) BeforeLoad(sender, e);
        }

        /// <summary>
        /// Shown 이후로 자식들이 FormLoad 직전에 세팅해야 하는게 있을수 있습니다.
        /// </summary>
        public event EventHandler AfterLoad;
        private void OnAfterLoad(object sender, EventArgs e)
        {
            if (AfterLoad != null) AfterLoad(sender, e);
        }

        public bool isClosing = false;
        public event EventHandler BeforeShown;
        private void OnBeforeShown(object sender, EventArgs e)
        {
            if (BeforeShown != null) BeforeShown(sender, e);
        }
        public event EventHandler AfterShown;
        private void OnAfterShown(object sender, EventArgs e)
        {
            if (AfterShown != null) AfterShown(sender, e);
        }

        /// <summary>
        /// Passes on the closing arguments, so subscribers can cancel. WPF closing sends a new
        /// argument object, and its Cancel is copied back to the window.
        /// </summary>
        public event FormClosingEventHandler AfterClosing;
        private void OnAfterClosing(object sender, FormClosingEventArgs e)
        {
            if (AfterClosing != null) AfterClosing(sender, e);
        }
        public Form Form = null;
        public System.Windows.Window Win = null;
        public bool _FormLoaded_Started = false;
        public bool _FormLoaded = false;
        public bool _FormShown_Started = false;
        public bool _FormShown = false;
        public bool _isProgramEnd = false;
        public FormFlags(Form _Form)
        {
            // With a null form nothing is subscribed, Form stays null and every lifecycle flag
            // stays false.
            if (_Form == null) return;
            Form = _Form;
            Form.Load += Form_Load;
            Form.FormClosed += Form_FormClosed;
            Form.FormClosing += Form_FormClosing;
            Form.Shown += Form_Shown;
            //설정된 Load이벤트가 undefined 일수도 있으므로 맨앞에 산입하도록 합니다
            this.Form.AddEventHandlerAtFirst("Load", new System.EventHandler(Form_Load_Started));
            this.Form.AddEventHandlerAtFirst("Shown", new System.EventHandler(Form_Shown_Started));
        }
        /// <summary>
        /// A Window only gets Loaded, Closing and Closed handlers. In this mode BeforeLoad,
        /// BeforeShown and AfterShown never fire, and FormLoaded_Started, FormShown_Started and
        /// FormShown stay false.
        /// </summary>
        public FormFlags(System.Windows.Window _Win)
        {
            Win = _Win;
            Win.Loaded += Win_Loaded;
            Win.Closed += Win_Closed;
            Win.Closing += Win_Closing;
        }

        /// <summary>
        /// Window Loaded maps to AfterLoad only; it is raised with a new empty EventArgs because
        /// the routed arguments are a different type.
        /// </summary>
        private void Win_Loaded(object sender, RoutedEventArgs e)
        {
            _FormLoaded = true;
            OnAfterLoad(sender, new EventArgs());
        }
        private void Win_Closed(object sender, EventArgs e)
        {
            _isProgramEnd = true;
        }

        private void Win_Closing(object sender, CancelEventArgs e)
        {
            // WPF gives no close reason, so CloseReason.None is used, and the current Cancel value
            // seeds the new arguments.
            FormClosingEventArgs args = new FormClosingEventArgs(CloseReason.None, e.Cancel);
            OnAfterClosing(sender, args);
            e.Cancel = args.Cancel;
        }

        private void Form_FormClosing_Started(object sender, FormClosingEventArgs e)
        {

        }
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The original WinForms arguments go through unchanged, so no copy-back step is needed
            // here as it is for WPF.
            OnAfterClosing(sender, e);
        }
        private void Form_Load_Started(object sender, EventArgs e)
        {
            _FormLoaded_Started = true;
            OnBeforeLoad(sender, e);
        }
        private void Form_Load(object sender, EventArgs e)
        {
            _FormLoaded = true;
            OnAfterLoad(sender, e);
        }
        private void Form_Shown_Started(object sender, EventArgs e)
        {
            _FormShown_Started = true;
            OnBeforeShown(sender, e);
        }
        private void Form_Shown(object sender, EventArgs e)
        {
            _FormShown = true;
            OnAfterShown(sender, e);
        }

        private void Form_FormClosed_Started(object sender, FormClosedEventArgs e)
        {

        }
        private void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Set by both the WPF and the WinForms closed handlers and never reset, so it stays
            // true for the life of this object.
            _isProgramEnd = true;
        }

        public bool FormLoaded_Started
        {
            get { return _FormLoaded_Started; }
        }
        /// <summary>
        /// FormLoaded is the only lifecycle flag with a setter, so outside code can clear or set
        /// it.
        /// </summary>
        public bool FormLoaded
        {
            get { return _FormLoaded; }
            set { _FormLoaded = value; }
        }

        public bool FormShown_Started
        {
            get { return _FormShown_Started; }
        }
        public bool FormShown
        {
            get { return _FormShown; }
        }
        public bool isProgramEnd
        {
            get { return _isProgramEnd; }
        }
        public bool isSplashHide = false;
        public bool LoadComplete = false;
        public int CloseFrom = 0;   //0= 시작없음    1= Frm_Load에서 종료  2= Frm_Shown에서 종료

        public bool WorkFlag = false;    //작업을 시작1
        public bool CancelFlag = false;  //작업을 취소하여 종료
        public bool FinishFlag = false;  //작업을 완료하여 종료
        public bool ForcedExit = false;
        /// <summary>
        /// Captured when this object is built, not when the form loads or is shown.
        /// </summary>
        public DateTime dtStart = DateTime.Now;
    }
}
