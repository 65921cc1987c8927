/*
 * Edits the playback and recording settings held in a GraphicMultimedia object's VideoInfo. Load
 * binds four switches that each own an address (play, stop, mute, error state), plus an auto-play
 * switch and a record switch. Turning an address switch on creates the matching AddressData when
 * absent, enables its editor and loads it restricted to the allowed device areas. Turning it off
 * only disables the editor and keeps the stored address. The record switch also fills the
 * save-location box from SaveLocationListData, which SET_GRAPHICMULTIMEDIA_VIDEO_SAVELOCATION can
 * replace beforehand, and the detail button opens a modal form fed from the same reference table.
 */
namespace ClientSolution {
    using LibrarySolution;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using sydetro;

    /// <summary>
    /// UserRecord.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserRecord : UserControl {

        /// <summary>
        /// Set by Load and read by every handler and by the detail button, so Load must run before
        /// either is used.
        /// </summary>
        LibrarySolution.ProjectData Pdata = null;
        LibrarySolution.GraphicMultimedia Data = null;
        SortedList<string, ReferenceStruct> DrawDataRefs = null;

        /// <summary>
        /// Field initializer that casts the shared client main object when the instance is
        /// constructed. It throws if that object is not a MainWindow.
        /// </summary>
        MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;

        // 참조 변수
        public SortedList<string, object> TagLists = null;
        /// <summary>
        /// Name/value list built from the RecordSaveLocation enum when the instance is created.
        /// SET_GRAPHICMULTIMEDIA_VIDEO_SAVELOCATION passes it by ref to RefTrans_Enum, which may
        /// replace it. The record handler reads whatever the field holds at toggle time.
        /// </summary>
        List<sydetro.Type.NameValue> SaveLocationListData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.RecordSaveLocation));

        public UserRecord() {
            InitializeComponent();
        }

        /// <summary>
        /// Each handler is assigned, replacing any earlier one, and attached before its Text is
        /// set. This lets the initial Text assignment drive the first enable and address load
        /// whenever the control raises a change event for it.
        /// </summary>
        public void Load(LibrarySolution.ProjectData m_Pdata, LibrarySolution.GraphicMultimedia m_Data, SortedList<string, LibrarySolution.ReferenceStruct> m_DrawDataRefs) {
            Pdata = m_Pdata;
            Data = m_Data;
            DrawDataRefs = m_DrawDataRefs;

            UsePlay.EventTextChanged = (e) => {
                Data.VideoInfo.UsePlay = e.Text.ToBool();
                if (Data.VideoInfo.UsePlay) {
                    // Created on first enable only, and an existing address is reused. Switching
                    // off neither clears nor drops it, so re-enabling shows the earlier address
                    // again.
                    if (Data.VideoInfo.PlayAddress == null) Data.VideoInfo.PlayAddress = new LibrarySolution.AddressData();
                    PlayAddress.IsEnabled = true;
                    // Every enable reloads the editor with the current address object, offering
                    // only the Bit device area.
                    PlayAddress.Load(Pdata, Data.VideoInfo.PlayAddress, new List<LibrarySolution.DeviceCodeArea>() { LibrarySolution.DeviceCodeArea.Bit }, false);
                }
                else {
                    PlayAddress.IsEnabled = false;
                }
            };
            UsePlay.Text = Data.VideoInfo.UsePlay.ToString();

            UseStop.EventTextChanged = (e) => {
                Data.VideoInfo.UseStop = e.Text.ToBool();
                if (Data.VideoInfo.UseStop) {
                    if (Data.VideoInfo.StopAddress == null) Data.VideoInfo.StopAddress = new LibrarySolution.AddressData();
                    StopAddress.IsEnabled = true;
                    StopAddress.Load(Pdata, Data.VideoInfo.StopAddress, new List<LibrarySolution.DeviceCodeArea>() { LibrarySolution.DeviceCodeArea.Bit }, false);
                }
                else {
                    StopAddress.IsEnabled = false;
                }
            };
            UseStop.Text = Data.VideoInfo.UseStop.ToString();

            UseMute.EventTextChanged = (e) => {
                Data.VideoInfo.UseMute = e.Text.ToBool();
                if (Data.VideoInfo.UseMute) {
                    if (Data.VideoInfo.MuteAddress == null) Data.VideoInfo.MuteAddress = new LibrarySolution.AddressData();
                    MuteAddress.IsEnabled = true;
                    MuteAddress.Load(Pdata, Data.VideoInfo.MuteAddress, new List<LibrarySolution.DeviceCodeArea>() { LibrarySolution.DeviceCodeArea.Bit }, false);
                }
                else {
                    MuteAddress.IsEnabled = false;
                }
            };
            UseMute.Text = Data.VideoInfo.UseMute.ToString();

            UseErrorStateDisplay.EventTextChanged = (e) => {
                Data.VideoInfo.UseErrorState = e.Text.ToBool();
                if (Data.VideoInfo.UseErrorState) {
                    if (Data.VideoInfo.ErrorStateAddress == null) Data.VideoInfo.ErrorStateAddress = new LibrarySolution.AddressData();
                    ErrorStateDisplayAddress.IsEnabled = true;
                    // Unlike the play, stop and mute addresses, the error-state address accepts
                    // the four *Bit areas listed here rather than plain Bit.
                    ErrorStateDisplayAddress.Load(Pdata, Data.VideoInfo.ErrorStateAddress, new List<LibrarySolution.DeviceCodeArea>() { LibrarySolution.DeviceCodeArea.WordBit, LibrarySolution.DeviceCodeArea.DoubleWordBit, LibrarySolution.DeviceCodeArea.FloatBit, LibrarySolution.DeviceCodeArea.DoubleFloatBit }, false);
                }
                else {
                    ErrorStateDisplayAddress.IsEnabled = false;
                }
            };
            UseErrorStateDisplay.Text = Data.VideoInfo.UseErrorState.ToString();

            UseAutoPlay.EventTextChanged = (e) => {
                // Stores the flag only. Auto play has no address or dependent control to enable.
                Data.VideoInfo.UseAutoPlay = e.Text.ToBool();
            };
            UseAutoPlay.Text = Data.VideoInfo.UseAutoPlay.ToString();

            // Created before the record handler is attached, because both the handler and the
            // UseRecord.Text assignment below dereference RecordInfo.
            if (Data.VideoInfo.RecordInfo == null) Data.VideoInfo.RecordInfo = new LibrarySolution.MultimediaRecordInfo();
            UseRecord.EventTextChanged = (e) => {
                Data.VideoInfo.RecordInfo.UseRecord = e.Text.ToBool();
                if (Data.VideoInfo.RecordInfo.UseRecord) {
                    // Everything inside spRecord is configured only on enable. If recording is off
                    // at load time, the save-location box gets no list or handler until the switch
                    // is turned on.
                    spRecord.IsEnabled = true;

                    // Start and stop addresses are created lazily like the other addresses, and
                    // both are limited to Bit.
                    if (Data.VideoInfo.RecordInfo.RecordStartAddress == null) Data.VideoInfo.RecordInfo.RecordStartAddress = new LibrarySolution.AddressData();
                    RecordStartAddress.Load(Pdata, Data.VideoInfo.RecordInfo.RecordStartAddress, new List<LibrarySolution.DeviceCodeArea>() { LibrarySolution.DeviceCodeArea.Bit }, false);

                    if (Data.VideoInfo.RecordInfo.RecordStopAddress == null) Data.VideoInfo.RecordInfo.RecordStopAddress = new LibrarySolution.AddressData();
                    RecordStopAddress.Load(Pdata, Data.VideoInfo.RecordInfo.RecordStopAddress, new List<LibrarySolution.DeviceCodeArea>() { LibrarySolution.DeviceCodeArea.Bit }, false);

                    // Reads the field now rather than at construction, so a list adjusted earlier
                    // by SET_GRAPHICMULTIMEDIA_VIDEO_SAVELOCATION is the one shown. That SET call
                    // therefore has to come before recording is switched on.
                    SaveLocation.ListData = SaveLocationListData;
                    SaveLocation.EventTextChanged = (ex) => {
                        // The box text carries the enum's integer value, so Text "1" is stored as
                        // (RecordSaveLocation)1. The next assignment writes the current value back
                        // in the same form.
                        Data.VideoInfo.RecordInfo.SaveLocation = (LibrarySolution.RecordSaveLocation)ex.Text.ToInteger();
                    };
                    SaveLocation.Text = ((int)Data.VideoInfo.RecordInfo.SaveLocation).ToString();
                }
                else {
                    // Disabling keeps RecordInfo and its addresses, so turning recording back on
                    // restores them.
                    spRecord.IsEnabled = false;
                }
            };
            UseRecord.Text = Data.VideoInfo.RecordInfo.UseRecord.ToString();
        }

        /// <summary>
        /// Looks up the five reference layouts (record size, frame count, bit rate, preview size,
        /// movie capture size) in DrawDataRefs and applies them to the detail form first. It then
        /// hands the form Pdata and Data, and ShowDialog blocks until the form closes. Load must
        /// have run first, since DrawDataRefs, Pdata and Data come from it.
        /// </summary>
        private void btnRecordDetail_Click(object sender, MouseButtonEventArgs e) {
            FrmRecordDetailSetting F = new FrmRecordDetailSetting();
            F.SET_GRAPHICMULTIMEDIA_VIDEO_RECORDSCREENSIZE(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_RECORDSCREENSIZE));
            F.SET_GRAPHICMULTIMEDIA_VIDEO_RECORDFRAMECOUNT(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_RECORDFRAMECOUNT));
            F.SET_GRAPHICMULTIMEDIA_VIDEO_RECORDBITRATE(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_RECORDBITRATE));

            F.SET_GRAPHICMULTIMEDIA_VIDEO_PREVIEWSCREENSIZE(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_PREVIEWSCREENSIZE));

            F.SET_GRAPHICMULTIMEDIA_VIDEO_MOVIECAPTURESCREENSIZE(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_MOVIECAPTURESCREENSIZE));

            F.Load(Pdata, Data);
            F.ShowDialog();
        }

        /// <summary>
        /// 기본적으로는 이슈없으면 사용하지말자
        /// </summary>
        public string[] TagKeys { get { return this.TagLists.Keys.ToArray(); } }

        /// <summary>
        /// 기본적으로는 이슈없으면 사용하지말자
        /// </summary>
        public void SetTag(string Key, object Data) {
            // SetTag(k, null) removes an existing k, while a new key is stored even when Data is
            // null. A null Key makes SortedList throw.
            if (this.TagLists == null) this.TagLists = new SortedList<string, object>();
            if (this.TagLists == null) return;
            if (this.TagLists.ContainsKey(Key)) {
                this.TagLists.Remove(Key);
                if (Data != null) {
                    this.TagLists.Add(Key, Data);
                }
            }
            else {
                if (this.TagLists == null) return;
                this.TagLists.Add(Key, Data);
            }
        }

        /// <summary>
        /// 기본적으로는 이슈없으면 사용하지말자
        /// </summary>
        public object GetTag(string Key) {
            // Blank keys return null without creating the store. Missing keys and stored nulls
            // both return null.
            if (Key.ToTrim() == "") return null;
            object ret = null;
            // Reading creates TagLists. Until SetTag or GetTag has run, TagKeys reads a null
            // TagLists.
            if (this.TagLists == null) this.TagLists = new SortedList<string, object>();
            if (this.TagLists == null) return ret;
            if (this.TagLists.ContainsKey(Key)) ret = TagLists[Key];
            return ret;
        }

        /// <summary>
        /// 기본적으로는 이슈없으면 사용하지말자
        /// </summary>
        public string GetTagString(string Key) {
            // A blank key, a missing key and a stored null all return "".
            if (Key.ToTrim() == "") return "";
            object ret = this.GetTag(Key);
            if (ret == null) return "";
            else return ret.ToString();
        }

        /// <summary>
        /// A null entry leaves UsePlay unchanged. Exceptions from LayoutControl are swallowed and
        /// never reach the caller.
        /// </summary>
        public void SET_GRAPHICMULTIMEDIA_VIDEO_USEPLAY(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(UsePlay, data);
            }
            catch {
            }
        }

        public void SET_GRAPHICMULTIMEDIA_VIDEO_USESTOP(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(UseStop, data);
            }
            catch {
            }
        }

        public void SET_GRAPHICMULTIMEDIA_VIDEO_USEMUTE(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(UseMute, data);
            }
            catch {
            }
        }

        public void SET_GRAPHICMULTIMEDIA_VIDEO_USEERRORSTATE(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(UseErrorStateDisplay, data);
            }
            catch {
            }
        }

        public void SET_GRAPHICMULTIMEDIA_VIDEO_USEAUTOPLAY(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(UseAutoPlay, data);
            }
            catch {
            }
        }

        /// <summary>
        /// Lays out the record group box as a whole rather than a single switch.
        /// </summary>
        public void SET_GRAPHICMULTIMEDIA_VIDEO_RECORDGROUPBOX(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(grRecord, data);
            }
            catch {
            }
        }

        public void SET_GRAPHICMULTIMEDIA_VIDEO_USERECORD(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(UseRecord, data);
            }
            catch {
            }
        }

        public void SET_GRAPHICMULTIMEDIA_VIDEO_SAVELOCATION(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                // RefTrans_Enum runs before the layout and may rewrite SaveLocationListData
                // through ref. The new list reaches the box only the next time the record switch
                // is turned on, because that handler is the only place ListData is assigned.
                ReferenceFileFunc.RefTrans_Enum(data, ref SaveLocationListData);
                ReferenceFileFunc.LayoutControl(SaveLocation, data);
            }
            catch {
            }
        }

    }
}
