/*
 * Defines the System.EventArgs subclasses that carry data to handlers of system-window,
 * data-change, load, connection, key-sync, initialization and key-setting events. Each constructor
 * copies its arguments into public fields without checks. The exception is one
 * KeySettingChangedEventArgs overload, which unwraps KeyInfo objects to their settings. Several
 * classes start with a fresh result object, either a ManageCheckerResult or an ActionResult, so a
 * handler can fill in an outcome without creating one.
 */
namespace sydetro.Type
{
    /// <summary>
    /// Form is not a constructor parameter, so it stays null until code outside the constructor
    /// assigns it.
    /// </summary>
    public class RequestSystemWindowEventArgs : System.EventArgs
    {
        public BD_SystemWindow wintype;
        public string winkey;
        public BDSystemWinInfo info;
        public System.Windows.Forms.Form Form = null;
        public RequestSystemWindowEventArgs(BD_SystemWindow _wintype, string _winkey, BDSystemWinInfo _info)
        {
            this.wintype = _wintype;
            this.winkey = _winkey;
            this.info = _info;
        }
    }
    /// <summary>
    /// The constructor does no validation, so setting or data may be null whatever anyDataChanged
    /// says.
    /// </summary>
    public class BDDataChangedEventArgs : System.EventArgs
    {
        public bool anyDataChanged;
        public KeySetting setting;
        public BD_DATA data;
        public BDDataChangedEventArgs(bool _anyDataChanged,KeySetting _setting, BD_DATA _data)
        {
            this.anyDataChanged = _anyDataChanged;
            this.setting = _setting;
            this.data = _data;
        }
    }


    #region Client Side
    /// <summary>
    /// result is created for each instance, so each args object gets its own ManageCheckerResult
    /// for handlers to write into.
    /// </summary>
    public class ManageKeyCheckerEventArgs : System.EventArgs
    {
        public BD_EVENTSOURCE eventtype;
        public object sender;
        public ManageKeyCheckInput input;
        public ManageCheckerResult result = new ManageCheckerResult();
        public ManageKeyCheckerEventArgs(BD_EVENTSOURCE m_eventtype, object m_sender, ManageKeyCheckInput m_input)
        {
            this.eventtype = m_eventtype;
            this.sender = m_sender;
            this.input = m_input;
        }
    }
    public class BDLoadCompleteEventArgs : System.EventArgs
    {
        public BD_EVENTSOURCE eventtype;
        public object sender;
        public bool anyChanged;
        public BDLoadCompleteEventArgs(BD_EVENTSOURCE m_eventtype, object m_sender, bool _anyDataChanged)
        {
            this.eventtype = m_eventtype;
            this.sender = m_sender;
            this.anyChanged = _anyDataChanged;
        }
    }
    /// <summary>
    /// Holds the SocketClient reference itself, so a handler gets the connection flag from
    /// isconnected and the client object from m_Client.
    /// </summary>
    public class BDCheckConnectStatusEventArgs : System.EventArgs
    {
        public BD_EVENTSOURCE eventtype;
        public object sender;
        public bool isconnected;
        public sydetro.Base.Socket.SocketClient m_Client;
        public BDCheckConnectStatusEventArgs(BD_EVENTSOURCE m_eventtype, object m_sender, sydetro.Base.Socket.SocketClient _Client, bool _isconnected)
        {
            this.eventtype = m_eventtype;
            this.sender = m_sender;
            this.m_Client = _Client;
            this.isconnected = _isconnected;
        }
    }

    /// <summary>
    /// FullSyncData holds the BD_CLIENTLINK reference that was passed in, not a copy, so a handler
    /// that changes it changes that same object for every holder.
    /// </summary>
    public class KeySyncCompleteEventArgs : System.EventArgs
    {
        public BD_EVENTSOURCE eventtype;
        public object sender;
        public bool anyChanged;
        public BD_CLIENTLINK FullSyncData;
        public KeySyncCompleteEventArgs(BD_EVENTSOURCE m_eventtype, object m_sender, bool _anyChanged, BD_CLIENTLINK _FullSyncData)
        {
            this.eventtype = m_eventtype;
            this.sender = m_sender;
            this.anyChanged = _anyChanged;
            this.FullSyncData = _FullSyncData;
        }
    }
    /// <summary>
    /// Has the same fields and shape as BDBeforeLoadFunctionEventArgs and
    /// BDAfterLoadFunctionEventArgs below; only the type name tells these event payloads apart.
    /// </summary>
    public class BDInitalizeExecuteEventArgs : System.EventArgs
    {
        public BD_EVENTSOURCE eventtype;
        public object sender; 
        public InitalizeBDData data;
        public ActionResult result = new ActionResult();
        public BDInitalizeExecuteEventArgs(BD_EVENTSOURCE m_eventtype, object m_sender, InitalizeBDData m_data)
        {
            this.eventtype = m_eventtype;
            this.sender = m_sender;
            this.data = m_data;
        }
    }
    #endregion


    #region Server Side
    public class BDBeforeLoadFunctionEventArgs : System.EventArgs
    {
        public BD_EVENTSOURCE eventtype;
        public object sender; 
        public InitalizeBDData data;
        public ActionResult result = new ActionResult();
        public BDBeforeLoadFunctionEventArgs(BD_EVENTSOURCE m_eventtype, object m_sender, InitalizeBDData m_data)
        {
            this.eventtype = m_eventtype;
            this.sender = m_sender;
            this.data = m_data;
        }
    }
    public class BDAfterLoadFunctionEventArgs : System.EventArgs
    {
        public BD_EVENTSOURCE eventtype;
        public object sender; 
        public InitalizeBDData data;
        public ActionResult result = new ActionResult();
        public BDAfterLoadFunctionEventArgs(BD_EVENTSOURCE m_eventtype, object m_sender, InitalizeBDData m_data)
        {
            this.eventtype = m_eventtype;
            this.sender = m_sender;
            this.data = m_data;
        }
    }
    public class KeySettingChangedEventArgs : System.EventArgs
    {
        public KeySetting prevSetting;
        public KeySetting newSetting;
        public KeyChangedFlag Flag;
        /// <summary>
        /// Unwraps each KeyInfo to its Setting and leaves that side null when the KeyInfo is null.
        /// For example, passing null as _prevSetting and a KeyInfo as _newSetting gives prevSetting
        /// null and newSetting equal to that KeyInfo's Setting.
        /// </summary>
        public KeySettingChangedEventArgs(KeyInfo _prevSetting, KeyInfo _newSetting, KeyChangedFlag _Flag)
        {
            if (_prevSetting != null)
                this.prevSetting = _prevSetting.Setting;
            if (_newSetting != null)
                this.newSetting = _newSetting.Setting;
            this.Flag = _Flag;
        }
        /// <summary>
        /// Takes the settings directly, with no null checks and no unwrapping.
        /// </summary>
        public KeySettingChangedEventArgs(KeySetting _prevSetting, KeySetting _newSetting, KeyChangedFlag _Flag)
        {
            this.prevSetting = _prevSetting;
            this.newSetting = _newSetting;
            this.Flag = _Flag;
        }
    }
    #endregion


    /// <summary>
    /// The object array is stored as given, and neither its length nor its contents are checked
    /// here.
    /// </summary>
    public class BDBaseWorkLinkerEventArgs : System.EventArgs
    {
        public object sender;
        public BD_BaseDBLink mode;
        public object[] data;
        public BDBaseWorkLinkerEventArgs(object _sender, BD_BaseDBLink _mode, object[] _data)
        {
            this.sender = _sender;
            this.mode = _mode;
            this.data = _data;
        }
    }
}
