/*
 * Edits the FlowAlarmSetting that Load takes from ProjectData.FlowAlarm, through a set of option
 * editors and a DevExpress grid with one row per alarm item. Load gives each editor an
 * EventTextChanged callback that writes into Data, then seeds the editor's Text from Data. Most
 * steps that rewrite items wait until the control IsLoaded. Grid rows are DataGridinfo objects
 * built by TransData, each holding its FlowAlarmItem in Tag, and several row setters write
 * straight back into that item. Data.Items and DataGridInfos stay aligned by index, and in
 * Continue mode the first row drives the addresses and string numbers of the rest.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections;
using System.ComponentModel;
using LibrarySolution;

using sydetro;

namespace ClientSolution
{
    /// <summary>
    /// UserFlowAlram.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserFlowAlram : UserControl
    {
        /// <summary>
        /// The explicit cast runs when the control is constructed, so PROJECTDEFINE.ClientMain must
        /// already hold a MainWindow or construction throws InvalidCastException.
        /// </summary>
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// The project and the alarm model are both null until Load runs. Nearly every handler and
        /// helper below dereferences Data or Pdata, so Load must be called before the user can
        /// touch the editors or the grid.
        /// </summary>
        private ProjectData Pdata = null;
        private FlowAlarmSetting Data = null;

        /// <summary>
        /// One-shot guard for UserFlowAlram_LayoutUpdated. Once it is true, later layout passes
        /// never rebuild the rows, so any later rebuild has to go through ALLRefresh.
        /// </summary>
        private bool Shown = false;

        /// <summary>
        /// Chooses which column EnableColumn recomputes: Device for the address column,
        /// StringNumber for the string-number column.
        /// </summary>
        private enum EnableTypes
        {
            Device = 0,
            StringNumber,
        }

        /// <summary>
        /// Static, so every instance of this control shares it. The font-type callback in Load
        /// overwrites it with Data.FontType each time it fires, so it holds the value from the most
        /// recent callback in any instance.
        /// </summary>
        public static FontTypes FontType = FontTypes.Bitmap;

        /// <summary>
        /// Row view model for the grid. Display-only properties (Device, Type, Condition,
        /// LangTableText, SoundType) just raise PropertyChanged. IsBiton, ForeColor, BackColor and
        /// LangTableNameIndex also copy their value into the FlowAlarmItem in Tag once Tag is set.
        /// Because TransData assigns Tag last, the values it fills in are not written back while
        /// the row is being built. The TagLists members repeat the ones on the control.
        /// </summary>
        public class DataGridinfo : INotifyPropertyChanged
        {
            /// <summary>
            /// The backing model item. Every write-through setter checks it for null, so a row with
            /// no Tag only updates its own display state.
            /// </summary>
            public FlowAlarmItem Tag = null;

            /// <summary>
            /// The position the row had when TransData built it. EnableColumn, CoreEnableColumn and
            /// SelectRow compare against it. Rows are only removed from the end, and rebuilds
            /// number from zero, so it keeps matching the row's position.
            /// </summary>
            public int Index { get; set; }

            public bool isEnableIndex
            {
                get
                {
                    return _isEnableIndex;
                }
                set
                {
                    _isEnableIndex = value;
                    OnPropertyChanged("isEnableIndex");
                }
            }
            private bool _isEnableIndex = false;

            /// <summary>
            /// Formatted address text from AddressFunc.GetAddressDisplay. Setting it does not touch
            /// Tag.Device, which callers update separately.
            /// </summary>
            public string Device
            {
                get
                {
                    return _Device;
                }
                set
                {
                    _Device = value;
                    OnPropertyChanged("Device");
                }
            }
            private string _Device = "";

            /// <summary>
            /// Drives whether the address cell can be edited. While Data.isDeviceContinue is
            /// Continue, CoreEnableColumn and EnableColumn set it false for every row except Index
            /// 0.
            /// </summary>
            public bool isEnableDevice
            {
                get
                {
                    return _isEnableDevice;
                }
                set
                {
                    _isEnableDevice = value;
                    OnPropertyChanged("isEnableDevice");
                }
            }
            private bool _isEnableDevice = true;

            /// <summary>
            /// TransData always sets this to "BIT", whatever Data.DeviceType is.
            /// </summary>
            public string Type
            {
                get
                {
                    return _Type;
                }
                set
                {
                    _Type = value;
                    OnPropertyChanged("Type");
                }
            }
            private string _Type = "";

            /// <summary>
            /// A string-coded flag that matches the ON "1" / OFF "0" items DatagridInit gives the
            /// editor. Only exactly "1" maps to Tag.isBitOn = true; "0", an empty string or any
            /// other text maps to false.
            /// </summary>
            public string IsBiton
            {
                get
                {
                    return _IsBiton;
                }
                set
                {
                    _IsBiton = value;
                    OnPropertyChanged("IsBiton");
                    if (Tag != null)
                    {
                        if (_IsBiton == "1")
                            Tag.isBitOn = true;
                        else
                            Tag.isBitOn = false;
                    }
                }
            }
            private string _IsBiton = "0";

            /// <summary>
            /// Text of the word alarm condition, as rendered by OperFunc.RefreshOper from
            /// Tag.Condition. Callers rebuild it after the condition changes; it is never parsed
            /// back.
            /// </summary>
            public string Condition
            {
                get
                {
                    return _Condition;
                }
                set
                {
                    _Condition = value;
                    OnPropertyChanged("Condition");
                }
            }
            private string _Condition = "";

            /// <summary>
            /// When Tag is set, the new brush is cast to SolidColorBrush and its Color is converted
            /// through HColors into Tag.TextForeColor. Assigning any other Brush type to a row with
            /// a Tag therefore throws InvalidCastException.
            /// </summary>
            public System.Windows.Media.Brush ForeColor
            {
                get
                {
                    return _ForeColor;
                }
                set
                {
                    _ForeColor = value;
                    OnPropertyChanged("ForeColor");
                    if (Tag != null)
                    {
                        System.Windows.Media.SolidColorBrush s = (System.Windows.Media.SolidColorBrush)_ForeColor;
                        sydetro.Type.HColors c = new sydetro.Type.HColors(s.Color);
                        Tag.TextForeColor = c.FormHcolor;
                    }
                }
            }
            private System.Windows.Media.Brush _ForeColor = Brushes.Black;

            /// <summary>
            /// Same write-through as ForeColor, into Tag.TextBackColor, with the same
            /// SolidColorBrush requirement.
            /// </summary>
            public System.Windows.Media.Brush BackColor
            {
                get
                {
                    return _BackColor;
                }
                set
                {
                    _BackColor = value;
                    OnPropertyChanged("BackColor");
                    if (Tag != null)
                    {
                        System.Windows.Media.SolidColorBrush s = (System.Windows.Media.SolidColorBrush)_BackColor;
                        sydetro.Type.HColors c = new sydetro.Type.HColors(s.Color);
                        Tag.TextBackColor = c.FormHcolor;
                    }
                }
            }
            private System.Windows.Media.Brush _BackColor = Brushes.Black;

            /// <summary>
            /// Whether the string-number cell can be edited. With Continue string allocation, only
            /// row 0 stays editable.
            /// </summary>
            public bool isEnableLangTableNameIndex
            {
                get
                {
                    return _isEnableLangTableNameIndex;
                }
                set
                {
                    _isEnableLangTableNameIndex = value;
                    OnPropertyChanged("isEnableLangTableNameIndex");
                }
            }
            private bool _isEnableLangTableNameIndex = true;

            /// <summary>
            /// Copies the number into Tag.LangTableIndex. This is how CalCulStringNumber's
            /// sequential numbering of rows 1 onward reaches the model: a first index of 5 gives
            /// rows 1 and 2 the value 6 and 7 in both the row and the item.
            /// </summary>
            public int LangTableNameIndex
            {
                get
                {
                    return _LangTableNameIndex;
                }
                set
                {
                    _LangTableNameIndex = value;
                    OnPropertyChanged("LangTableNameIndex");

                    if (Tag != null)
                    {
                        Tag.LangTableIndex = _LangTableNameIndex;
                    }
                }
            }
            /// <summary>
            /// Stays -1 until TransData assigns the item's index. It remains -1 if Data.FontType is
            /// neither Vector nor Bitmap, because TransData's switch then skips the assignment.
            /// </summary>
            private int _LangTableNameIndex = -1;

            /// <summary>
            /// Resolved string for LangTableNameIndex from the selected language table; display
            /// only.
            /// </summary>
            public string LangTableText
            {
                get
                {
                    return _LangTableText;
                }
                set
                {
                    _LangTableText = value;
                    OnPropertyChanged("LangTableText");
                }
            }
            private string _LangTableText = "";

            /// <summary>
            /// Holds the Name of the AlramSoundType list entry whose Value equals the item's sound
            /// type. It stays empty if no entry matches.
            /// </summary>
            public string SoundType
            {
                get
                {
                    return _SoundType;
                }
                set
                {
                    _SoundType = value;
                    OnPropertyChanged("SoundType");
                }
            }
            private string _SoundType = "";


            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Raises PropertyChanged only when a handler is attached; the grid binding is what
            /// subscribes.
            /// </summary>
            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }

            /// <summary>
            /// Created lazily by SetTag or GetTag. TagKeys reads it without that step, so one of
            /// those calls must have run before TagKeys is used.
            /// </summary>
            public SortedList<string, object> TagLists = null;

            public string[] TagKeys
            {
                get
                {
                    return TagLists.Keys.ToArray();
                }
            }

            /// <summary>
            /// Replace-or-remove. An existing key is removed, then re-added only when Data is
            /// non-null, so SetTag("k", null) deletes "k". A new key is added as given, so a null
            /// value for an unknown key is stored. SortedList keeps keys ordered, so TagKeys
            /// returns them sorted.
            /// </summary>
            public void SetTag(string Key, object Data)
            {
                if (TagLists == null) TagLists = new SortedList<string, object>();
                if (TagLists == null) return;

                if (TagLists.ContainsKey(Key))
                {
                    TagLists.Remove(Key);
                    if (Data != null)
                    {
                        TagLists.Add(Key, Data);
                    }
                }
                else
                {
                    if (TagLists == null) return;
                    TagLists.Add(Key, Data);
                }
            }

            /// <summary>
            /// Returns null for a key that is absent or trims to empty. The call also creates the
            /// list if it does not exist yet, which makes TagKeys usable afterwards.
            /// </summary>
            public object GetTag(string Key)
            {
                if (ExtensionString.ToTrim(Key) == "")
                    return null;

                object ret = null;
                if (TagLists == null) TagLists = new SortedList<string, object>();
                if (TagLists == null) return ret;

                if (TagLists.ContainsKey(Key))
                    ret = TagLists[Key];

                return ret;
            }

            /// <summary>
            /// Wraps GetTag. A blank key, or a missing or null value, becomes an empty string; any
            /// other value is returned through ToString().
            /// </summary>
            public string GetTagString(string Key)
            {
                if (ExtensionString.ToTrim(Key) == "")
                    return "";

                object obj = GetTag(Key);
                if (obj == null)
                    return "";

                return obj.ToString();
            }
        }

        /// <summary>
        /// ItemsSource of the grid, set in DatagridInit. Entry i wraps Data.Items[i], and
        /// CalCulDeviceCount adds to and removes from both lists together to keep that alignment.
        /// </summary>
        private ObservableCollection<DataGridinfo> DataGridInfos = new ObservableCollection<DataGridinfo>();

        /// <summary>
        /// Option lists for the drop-down editors, built from the enum code tables when the control
        /// is constructed. Load hands each list to its editor. The matching SET_COMMON_* method
        /// passes the field by ref to ReferenceFileFunc.RefTrans_Enum, so an editor gets whatever
        /// list the field holds when Load runs.
        /// </summary>
        private List<sydetro.Type.NameValue> DataTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(AlarmDataType));
        private List<sydetro.Type.NameValue> SignListListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(DeviceSignType));
        private List<sydetro.Type.NameValue> FlowMegTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(FlowMegTypes));

        /// <summary>
        /// Two-element range arrays used as NumberArea; this one allows a count from 0 to 1000. The
        /// SET_COMMON_* range methods replace the field with the result of RefTarns_Range, and the
        /// editor receives whatever array the field holds when Load assigns it.
        /// </summary>
        private double[] DeviceCountArea = new double[] { 0, 1000 };
        /// <summary>
        /// Both allocation editors use ContinueTypes values, but as separate lists, so reference
        /// settings can change each one on its own.
        /// </summary>
        private List<sydetro.Type.NameValue> DevicetypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(ContinueTypes));
        private List<sydetro.Type.NameValue> TableorderTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(ContinueTypes));

        private List<sydetro.Type.NameValue> FlowDirectListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(FlowDirects));

        /// <summary>
        /// Flow speed range, 20 to 1000, handed to FlowSpeed in Load.
        /// </summary>
        private double[] FlowSpeedArea = new double[] { 20, 1000 };

        /// <summary>
        /// Pixel step range, 1 to 400, handed to FlowPixel in Load.
        /// </summary>
        private double[] FlowPixelArea = new double[] { 1, 400 };

        private List<sydetro.Type.NameValue> FlowFonTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(FontTypes));
        /// <summary>
        /// Vector font size range, 1 to 500, handed to FontSize each time VectorFont runs.
        /// </summary>
        private double[] FontSizeArea = new double[] { 1, 500 };

        private List<sydetro.Type.NameValue> WordAreaListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(AlarmDeviceType));

        /// <summary>
        /// Reference settings keyed by name for the target machine, loaded in Load. InitSound
        /// checks new sound values against it, so items must not be created before Load.
        /// </summary>
        private SortedList<string, ReferenceStruct> RefItems;

        /// <summary>
        /// Builds the grid, then replaces every group title, editor header and column header with
        /// localized text from iasm.Module.GetAppResource, falling back to the built-in text. The
        /// layout hook attached at the end is what first fills the grid.
        /// </summary>
        public UserFlowAlram()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it reads datagrid.Columns to record their
            // VisibleIndex values in OrderList, which RestoreOrder later reapplies.
            DatagridInit();

            grDevice.Title = iasm.Module.GetAppResource("__SYS_0201", "디바이스");
            DataType.HeaderTitle = iasm.Module.GetAppResource("__SYS_0568", "범위");
            WordDeviceType.HeaderTitle = iasm.Module.GetAppResource("__SYS_0877", "타입");
            txtexSignList.HeaderTitle = iasm.Module.GetAppResource("__SYS_0345", "부호");
            txtexdevicetype.HeaderTitle = iasm.Module.GetAppResource("__SYS_0878", "할당 방법");
            txtexdevicecnt.HeaderTitle = iasm.Module.GetAppResource("__SYS_0879", "개수");

            grBase.Title = iasm.Module.GetAppResource("__SYS_0038", "기본");
            MultiLanguageTableIndex.HeaderTitle = iasm.Module.GetAppResource("__SYS_0502", "다국어 테이블");
            FlowMegType.HeaderTitle = iasm.Module.GetAppResource("__SYS_0880", "표시 방법");
            txtextableorderType.HeaderTitle = iasm.Module.GetAppResource("__SYS_0881", "문자열 할당");

            grFunc.Title = iasm.Module.GetAppResource("__SYS_0882", "기능");
            FlowDirect.HeaderTitle = iasm.Module.GetAppResource("__SYS_0883", "알람 위치");
            FlowSpeed.HeaderTitle = iasm.Module.GetAppResource("__SYS_0884", "흐름속도");
            FlowPixel.HeaderTitle = iasm.Module.GetAppResource("__SYS_0885", "이동 단위");

            grFont.Title = iasm.Module.GetAppResource("__SYS_0886", "폰트");
            FlowFonType.HeaderTitle = iasm.Module.GetAppResource("__SYS_0887", "폰트 종류");

            FontSize.HeaderTitle = iasm.Module.GetAppResource("__SYS_0888", "폰트 크기");
            Vector_Bold.CheckBoxTitle = iasm.Module.GetAppResource("__SYS_0889", "굵게");
            Vector_Italic.CheckBoxTitle = iasm.Module.GetAppResource("__SYS_0890", "기울임꼴");
            Vector_Strike.CheckBoxTitle = iasm.Module.GetAppResource("__SYS_0891", "취소선");
            Vector_Underline.CheckBoxTitle = iasm.Module.GetAppResource("__SYS_0892", "밑줄");
            Bitmap_FontSizeY.HeaderTitle = iasm.Module.GetAppResource("__SYS_0893", "문자크기Y");
            Bitmap_FontSizeX.HeaderTitle = iasm.Module.GetAppResource("__SYS_0894", "문자크기X");

            FlowAlarmUseSave.CheckBoxTitle = iasm.Module.GetAppResource("__SYS_0896", "발생 알람 개수 저장 디바이스");

            Index.Header = iasm.Module.GetAppResource("__SYS_0017", "번호");
            Device.Header = iasm.Module.GetAppResource("__SYS_0201", "디바이스");
            IsBiton.Header = iasm.Module.GetAppResource("__SYS_0855", "알람 조건(비트)");
            Condition.Header = iasm.Module.GetAppResource("__SYS_0856", "알람 조건(워드)");
            ForeColor.Header = iasm.Module.GetAppResource("__SYS_0897", "문자색");
            BackColor.Header = iasm.Module.GetAppResource("__SYS_0898", "바탕색");
            LangTableNameIndex.Header = iasm.Module.GetAppResource("__SYS_0858", "문자열 번호");
            LangTableText.Header = iasm.Module.GetAppResource("__SYS_0304", "문자열");
            SoundType.Header = iasm.Module.GetAppResource("__SYS_0899", "소리설정");

            this.LayoutUpdated += new EventHandler(UserFlowAlram_LayoutUpdated);
        }

        /// <summary>
        /// The first layout pass with a non-zero size fills the grid from Data.Items. Shown makes
        /// every later pass a no-op.
        /// </summary>
        private void UserFlowAlram_LayoutUpdated(object sender, EventArgs e)
        {
            if (Shown == false)
            {
                // A positive width or a positive height is enough, so a control that is laid out
                // but has no size keeps waiting.
                if (this.ActualHeight > 0 || this.ActualWidth > 0)
                {
                    // Set before the Data check. If Load has not run by this pass, the rows are
                    // not built here at all, and only ALLRefresh can fill them later.
                    Shown = true;

                    if (Data != null)
                    {
                        if (Data.Items.Count > 0)
                        {
                            // The loading panel and the disabled top panel cover the build, and
                            // both are reset inside the deferred block. An empty Items list skips
                            // all of this and leaves them untouched.
                            datagrid.ShowLoadingPanel = true;
                            spTop.IsEnabled = false;

                            // The build itself is posted through BeginInvokeEx from inside
                            // iasm.TaskEx, so it runs in a later dispatch rather than during this
                            // layout pass.
                            iasm.TaskEx(() =>
                            {
                                this.BeginInvokeEx(() =>
                                {
                                    // Clearing first means rows already added before the deferred
                                    // block runs, for example by an ALLRefresh triggered during
                                    // Load, are not duplicated.
                                    if (DataGridInfos.Count > 0)
                                        DataGridInfos.Clear();

                                    // BeginDataUpdate and EndDataUpdate batch the additions so the
                                    // grid refreshes once. Passing i keeps each row's Index equal
                                    // to its position.
                                    datagrid.BeginDataUpdate();
                                    for (int i = 0; i < Data.Items.Count; i++)
                                        DataGridInfos.Add(TransData(i, Data.Items[i]));
                                    datagrid.EndDataUpdate();

                                    datagrid.ShowLoadingPanel = false;
                                    spTop.IsEnabled = true;
                                });
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Attaches the control to a project. RefItems and Data are set first because the callbacks
        /// below, and the helpers they call, read them. Each editor then gets its list or range and
        /// its callback before its Text is seeded from Data.
        /// </summary>
        public void Load(ProjectData m_Pdata)
        {
            this.Pdata = m_Pdata;

            RefItems = ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.FlowAlarm);

            // A reference to the project's own setting object, so edits made through this control
            // change Pdata.FlowAlarm directly.
            Data = Pdata.FlowAlarm;

            DataType.ListData = DataTypeListData;
            // Bit/word switch. Bit shows the bit-condition column and hides the word-condition
            // column; Word does the reverse. RestoreOrder then reapplies the saved column order.
            // The sign and word-area editors are enabled only for Word. DeviceAreaChange converts
            // existing addresses only when the control is loaded, so seeding the text does not
            // rewrite items.
            DataType.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                Data.DeviceType = (AlarmDataType)ExtensionString.ToInteger(e.Text);

                switch (Data.DeviceType)
                {
                    case AlarmDataType.Bit:
                        IsBiton.Visible = true;
                        Condition.Visible = false;
                        RestoreOrder();

                        txtexSignList.IsEnabled = false;
                        WordDeviceType.IsEnabled = false;
                        break;
                    case AlarmDataType.Word:
                        IsBiton.Visible = false;
                        Condition.Visible = true;
                        RestoreOrder();

                        txtexSignList.IsEnabled = true;
                        WordDeviceType.IsEnabled = true;
                        break;
                    default:
                        break;
                }

                if (this.IsLoaded == false) return;
                DeviceAreaChange(Data.DeviceType);
            });
            DataType.Text = ExtensionObject.ToInteger(Data.DeviceType).ToString();

            // Locals captured by the callback closure and shared with it. isLoaded_txtexSignList
            // turns the first callback into a no-op. isForceSet_txtexSignList swallows the
            // callback caused when the text is set back after the user declines.
            bool isLoaded_txtexSignList = true;
            bool isForceSet_txtexSignList = false;
            txtexSignList.ListData = SignListListData;
            txtexSignList.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                if (isLoaded_txtexSignList)
                {
                    isLoaded_txtexSignList = false;
                }
                else
                {
                    if (isForceSet_txtexSignList)
                    {
                        isForceSet_txtexSignList = false;
                    }
                    else
                    {
                        DeviceSignType cSignType = (DeviceSignType)ExtensionString.ToInteger(e.Text);
                        // Only a real change prompts. Yes stores the sign type, calls
                        // ClearWordCondition on the rows, then rebuilds each row's Condition text
                        // from its Tag. No sets the flag and restores the old text, and the flag
                        // then absorbs the callback that restoration causes.
                        if (cSignType != Data.DeviceSigntype)
                        {
                            if (sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0859", "알람 조건이 초기화 됩니다. 변경 하시겠습니까?"), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Exclamation) == System.Windows.Forms.DialogResult.Yes)
                            {
                                Data.DeviceSigntype = cSignType;
                                FlowAndHistoryAlarmFunc.ClearWordCondition(Data.DeviceType, DataGridInfos, Data.DeviceSigntype);

                                // Dereferences each row's Tag, so every row must have been built
                                // by TransData.
                                for (int i = 0; i < DataGridInfos.Count; i++) DataGridInfos[i].Condition = OperFunc.RefreshOper(Pdata, DataGridInfos[i].Tag.Condition);
                            }
                            else
                            {
                                isForceSet_txtexSignList = true;
                                txtexSignList.Text = ExtensionObject.ToInteger(Data.DeviceSigntype).ToString();
                            }
                        }
                    }
                }
            });
            txtexSignList.Text = ExtensionObject.ToInteger(Data.DeviceSigntype).ToString();

            // Two separate revert flags. ForceSelect absorbs the callback after a failed area
            // check; isForceSet_WordDeviceType absorbs the one after a declined prompt. Unlike the
            // sign list there is no first-callback skip; the not-loaded branch below stores the
            // value silently instead.
            bool ForceSelect = false;

            bool isForceSet_WordDeviceType = false;
            WordDeviceType.ListData = WordAreaListData;
            WordDeviceType.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                if (ForceSelect)
                {
                    ForceSelect = false;
                }
                else
                {
                    if (isForceSet_WordDeviceType)
                    {
                        isForceSet_WordDeviceType = false;
                    }
                    else
                    {
                        // Before is read before any assignment, so DeviceChange can compare the
                        // old area with the new one.
                        AlarmDeviceType Before = Data.WordArea;
                        AlarmDeviceType Cur = (AlarmDeviceType)ExtensionString.ToInteger(e.Text);

                        // Each area is checked with AddressFunc.isDeviceSizeArea at its own size:
                        // Pin 16, Pout 32, Pcwtr 64. On failure a message is shown, the text is
                        // set back to the stored area under ForceSelect, and the callback returns
                        // with Data.WordArea unchanged. Other values skip the check.
                        switch (Cur)
                        {
                            case AlarmDeviceType.Pin:
                                if (AddressFunc.isDeviceSizeArea(Pdata, 16) == false)
                                {
                                    sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0541", "해당 영역에 주소 정보가 존재 하지 않습니다."), "");

                                    ForceSelect = true;
                                    WordDeviceType.Text = ExtensionObject.ToInteger(Data.WordArea).ToString();

                                    return;
                                }
                                break;
                            case AlarmDeviceType.Pout:
                                if (AddressFunc.isDeviceSizeArea(Pdata, 32) == false)
                                {
                                    sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0541", "해당 영역에 주소 정보가 존재 하지 않습니다."), "");

                                    ForceSelect = true;
                                    WordDeviceType.Text = ExtensionObject.ToInteger(Data.WordArea).ToString();

                                    return;
                                }
                                break;
                            case AlarmDeviceType.Pcwtr:
                                if (AddressFunc.isDeviceSizeArea(Pdata, 64) == false)
                                {
                                    sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0541", "해당 영역에 주소 정보가 존재 하지 않습니다."), "");

                                    ForceSelect = true;
                                    WordDeviceType.Text = ExtensionObject.ToInteger(Data.WordArea).ToString();

                                    return;
                                }
                                break;
                            default:
                                break;
                        }

                        // While the control is not loaded, as during seeding, the area is stored
                        // without a prompt and existing items are left alone.
                        if (this.IsLoaded == false)
                        {
                            Data.WordArea = Cur;
                        }
                        else
                        {
                            // For a confirmed change, WordArea is stored before DeviceChange runs,
                            // because CalCulAlarmItemAddress (reached through DeviceChange) reads
                            // Data.WordArea to choose its step. Conditions are cleared and their
                            // texts rebuilt first; then addresses are checked or recalculated for
                            // the new area.
                            if (sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0859", "알람 조건이 초기화 됩니다. 변경 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == System.Windows.Forms.DialogResult.Yes)
                            {
                                Data.WordArea = Cur;

                                FlowAndHistoryAlarmFunc.ClearWordCondition(Data.DeviceType, DataGridInfos, Data.DeviceSigntype);

                                for (int i = 0; i < DataGridInfos.Count; i++) DataGridInfos[i].Condition = OperFunc.RefreshOper(Pdata, DataGridInfos[i].Tag.Condition);

                                DeviceChange(Cur, Before);
                            }
                            else
                            {
                                isForceSet_WordDeviceType = true;
                                WordDeviceType.Text = ExtensionObject.ToInteger(Data.WordArea).ToString();
                            }
                        }
                    }
                }
            });
            WordDeviceType.Text = ExtensionObject.ToInteger(Data.WordArea).ToString();

            FlowMegType.ListData = FlowMegTypeListData;
            FlowMegType.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                Data.FlowMegType = (FlowMegTypes)ExtensionString.ToInteger(e.Text);
            });
            FlowMegType.Text = ExtensionObject.ToInteger(Data.FlowMegType).ToString();

            // Stores the chosen language table index in Data.
            MultiLanguageTableIndex.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                Data.MultiLanguageTableIndex = ExtensionString.ToInteger(e.Text);

                if (this.IsLoaded == false) return;
            });

            // Seeds the table selector only if it already has a list. If the stored index matches
            // an entry's Value, that entry is shown; otherwise the first entry is selected. For
            // example, values "1" and "3" with a stored index of 2 select "1". RefresLangTable,
            // run from the font-type callback below, rebuilds the list and applies a similar
            // fallback.
            if (MultiLanguageTableIndex.ListData != null)
            {
                bool find = false;
                foreach (sydetro.Type.NameValue kv in MultiLanguageTableIndex.ListData)
                {
                    if (ExtensionString.ToInteger(kv.Value) == Data.MultiLanguageTableIndex)
                        find = true;
                }

                if (find)
                {
                    MultiLanguageTableIndex.Text = Data.MultiLanguageTableIndex.ToString();
                }
                else
                {
                    if (MultiLanguageTableIndex.ListData.Count > 0)
                        MultiLanguageTableIndex.Text = MultiLanguageTableIndex.ListData[0].Value;
                }
            }

            // The stored flag also enables or disables the save-device editor, so that editor's
            // state follows Data.FlowAlarmUseSave.
            FlowAlarmUseSave.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                Data.FlowAlarmUseSave = ExtensionString.ToBool(e.Text);
                if (Data.FlowAlarmUseSave)
                    FlowAlarmSaveDevice.IsEnabled = true;
                else
                    FlowAlarmSaveDevice.IsEnabled = false;
            });
            FlowAlarmUseSave.Title = Data.FlowAlarmUseSave.ToString();

            // A missing save device is created as a plain Address before the editor loads it. The
            // editor is limited to the WW, MW, TW and CW code areas.
            if (Data.FlowAlarmSaveDevice == null)
            {
                Data.FlowAlarmSaveDevice = new AddressData();
                Data.FlowAlarmSaveDevice.AddressType = AddressTargetType.Address;
            }
            FlowAlarmSaveDevice.Load(Pdata, Data.FlowAlarmSaveDevice, new List<DeviceCodeArea>() { DeviceCodeArea.WW, DeviceCodeArea.MW, DeviceCodeArea.TW, DeviceCodeArea.CW });

            txtexdevicetype.ListData = DevicetypeListData;
            // Address allocation mode. When the control is loaded, it recomputes which address
            // cells can be edited and, for Continue, derives every address from row 0 right away.
            txtexdevicetype.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                Data.isDeviceContinue = (ContinueTypes)ExtensionString.ToInteger(e.Text);

                if (this.IsLoaded == false) return;

                EnableColumn(EnableTypes.Device);

                if (Data.isDeviceContinue == ContinueTypes.Continue)
                    CalCulAlarmItemAddress();
            });
            txtexdevicetype.Text = ExtensionObject.ToInteger(Data.isDeviceContinue).ToString();

            txtextableorderType.ListData = TableorderTypeListData;
            // String allocation mode. This callback has no IsLoaded guard, so it also runs during
            // seeding. With Continue, CalCulStringNumber renumbers rows 1 onward from the first
            // item's index.
            txtextableorderType.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                Data.isLangTableContinue = (ContinueTypes)ExtensionString.ToInteger(e.Text);

                EnableColumn(EnableTypes.StringNumber);

                if (Data.isLangTableContinue == ContinueTypes.Continue)
                    CalCulStringNumber();
            });
            txtextableorderType.Text = ExtensionObject.ToInteger(Data.isLangTableContinue).ToString();

            txtexdevicecnt.NumberArea = DeviceCountArea;
            // Device count. It is ignored until the control is loaded, so seeding cannot resize
            // Items. After CalCulDeviceCount adds or removes rows, Continue string numbering runs
            // again so that new rows also get numbers.
            txtexdevicecnt.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                if (this.IsLoaded == false) return;

                Data.DeviceCount = ExtensionString.ToInteger(e.Text);
                CalCulDeviceCount();

                if (Data.isLangTableContinue == ContinueTypes.Continue)
                    CalCulStringNumber();
            });
            txtexdevicecnt.Text = Data.DeviceCount.ToString();

            FlowFonType.ListData = FlowFonTypeListData;
            // Font type. Sets the static FontType, shows the matching panel and rebinds its
            // editors through VectorFont or BitmapFont, then rebuilds the language table list for
            // that font's resources. When the control is loaded, ALLRefresh rebuilds every row so
            // LangTableText comes from the new resource set.
            FlowFonType.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                Data.FontType = (FontTypes)ExtensionString.ToInteger(e.Text);
                FontType = Data.FontType;
                switch (Data.FontType)
                {
                    case FontTypes.Vector:
                        spBitmapFont.Visibility = Visibility.Hidden;
                        spVector.Visibility = Visibility.Visible;

                        VectorFont();
                        break;
                    case FontTypes.Bitmap:
                        spBitmapFont.Visibility = Visibility.Visible;
                        spVector.Visibility = Visibility.Hidden;

                        BitmapFont();
                        break;
                    default:
                        break;
                }
                RefresLangTable();

                if (this.IsLoaded == false) return;
                ALLRefresh();
            });
            FlowFonType.Text = ExtensionObject.ToInteger(Data.FontType).ToString();

            FlowDirect.ListData = FlowDirectListData;
            FlowDirect.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                Data.FlowDirect = (FlowDirects)ExtensionString.ToInteger(e.Text);
            });
            FlowDirect.Text = ExtensionObject.ToInteger(Data.FlowDirect).ToString();

            // Speed and pixel step are stored as integers through ExtensionString.ToInteger. Their
            // ranges come from the fields, which SET_COMMON_FLOWSPEED and SET_COMMON_FLOWPIXEL may
            // have replaced before this point.
            FlowSpeed.NumberArea = FlowSpeedArea;
            FlowSpeed.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                Data.FlowSpeed = ExtensionString.ToInteger(e.Text);
            });
            FlowSpeed.Text = Data.FlowSpeed.ToString();

            FlowPixel.NumberArea = FlowPixelArea;
            FlowPixel.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                Data.FlowPixel = ExtensionString.ToInteger(e.Text);
            });
            FlowPixel.Text = Data.FlowPixel.ToString();
        }

        /// <summary>
        /// Full rebuild. Clears the rows, refreshes the language table list, then recreates one row
        /// per item with Index equal to its position, all in a single grid update.
        /// </summary>
        private void ALLRefresh()
        {
            if (DataGridInfos.Count > 0)
                DataGridInfos.Clear();

            RefresLangTable();

            datagrid.BeginDataUpdate();
            for (int i = 0; i < Data.Items.Count; i++)
                DataGridInfos.Add(TransData(i, Data.Items[i]));
            datagrid.EndDataUpdate();
        }

        /// <summary>
        /// Brings Items and the rows to Data.DeviceCount, with cnt as the difference. A count of 5
        /// with 3 items adds 2 items; a count of 2 with 5 items removes 3 from the end; a count of
        /// 0 clears both lists; equal counts change nothing.
        /// </summary>
        private void CalCulDeviceCount()
        {
            if (Data.DeviceCount == 0)
            {
                Data.Items.Clear();
                DataGridInfos.Clear();
            }
            else
            {
                int cnt = Data.DeviceCount - Data.Items.Count;
                if (cnt > 0)
                {
                    switch (Data.isDeviceContinue)
                    {
                        // Each new item gets an empty DeviceAddress of type Address, string index
                        // 1, a checked sound setup and, for Word, an initial condition. Its row is
                        // built from the item just appended, so the row's Index equals its
                        // position.
                        case ContinueTypes.No:
                            for (int i = 0; i < Math.Abs(cnt); i++)
                            {
                                FlowAlarmItem mewnew = new FlowAlarmItem();

                                mewnew.Device = new AddressData();
                                mewnew.Device.Device = new DeviceAddress();
                                mewnew.Device.AddressType = AddressTargetType.Address;

                                if (Data.DeviceType == AlarmDataType.Word)
                                    FlowAndHistoryAlarmFunc.ConditionInit(Pdata, mewnew, Data.DeviceSigntype, false);

                                mewnew.LangTableIndex = 1;
                                InitSound(mewnew);
                                Data.Items.Add(mewnew);

                                int cur = Data.Items.Count - 1;
                                DataGridInfos.Add(TransData(cur, Data.Items[cur]));
                            }
                            break;
                        // Creates items the same way as the No case, then recalculates so the new
                        // rows take consecutive addresses from row 0.
                        case ContinueTypes.Continue:
                            for (int i = 0; i < Math.Abs(cnt); i++)
                            {
                                FlowAlarmItem mewnew = new FlowAlarmItem();

                                mewnew.Device = new AddressData();
                                mewnew.Device.Device = new DeviceAddress();
                                mewnew.Device.AddressType = AddressTargetType.Address;

                                if (Data.DeviceType == AlarmDataType.Word)
                                    FlowAndHistoryAlarmFunc.ConditionInit(Pdata, mewnew, Data.DeviceSigntype, false);

                                mewnew.LangTableIndex = 1;
                                InitSound(mewnew);
                                Data.Items.Add(mewnew);

                                int cur = Data.Items.Count - 1;
                                DataGridInfos.Add(TransData(cur, Data.Items[cur]));
                            }
                            CalCulAlarmItemAddress();
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // A negative cnt removes |cnt| entries from the end of both lists together;
                    // the break stops the loop once the list is empty.
                    for (int i = 0; i < Math.Abs(cnt); i++)
                    {
                        Data.Items.RemoveAt(Data.Items.Count - 1);
                        DataGridInfos.RemoveAt(DataGridInfos.Count - 1);

                        if (Data.Items.Count == 0)
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Continue address derivation. Row 0 keeps its own address. A copy of it is advanced by
        /// AddressincreseCalCulFast once per following row, and each row gets its own copy of the
        /// advanced address, a fresh word condition and new display text. If an increment fails at
        /// row k, rows k onward all get row k-1's address: with four rows and a failure at row 2,
        /// rows 2 and 3 copy row 1.
        /// </summary>
        private void CalCulAlarmItemAddress()
        {
            if (DataGridInfos.Count == 0) return;

            FlowAlarmItem NewFirstItem = DataGridInfos[0].Tag;
            if (NewFirstItem.Device == null) return;
            if (NewFirstItem.Device.Device == null) return;

            // The AppStarting cursor marks the work. The early returns above happen before it is
            // set, so they leave the cursor alone.
            Cursor = Cursors.AppStarting;

            AddressData oldItem = NewFirstItem.Device;
            // Row 0's display text, and for Word its condition text, are refreshed first, since
            // the loop below starts at row 1.
            DataGridInfos[0].Device = AddressFunc.GetAddressDisplay(Pdata, NewFirstItem.Device);

            switch (Data.DeviceType)
            {
                case AlarmDataType.Bit:
                    break;
                case AlarmDataType.Word:
                    DataGridInfos[0].Condition = OperFunc.RefreshOper(Pdata, NewFirstItem.Condition);
                    break;
                default:
                    break;
            }

            // Step size for the increment. It is 2 for MW with Pout and for TW with Pcwtr, and 1
            // in every other case, including any code area other than MW and TW.
            int CoreDev = 1;
            DeviceCodeArea Area = AddressFunc.GetDevCodeArea(oldItem.Device.DevCode);
            switch (Area)
            {
                case DeviceCodeArea.MW:
                    switch (Data.WordArea)
                    {
                        case AlarmDeviceType.Pin:
                            CoreDev = 1;
                            break;
                        case AlarmDeviceType.Pout:
                            CoreDev = 2;
                            break;
                        case AlarmDeviceType.Pcwtr:
                            break;
                        default:
                            break;
                    }
                    break;
                case DeviceCodeArea.TW:
                    switch (Data.WordArea)
                    {
                        case AlarmDeviceType.Pin:
                            break;
                        case AlarmDeviceType.Pout:
                            CoreDev = 1;
                            break;
                        case AlarmDeviceType.Pcwtr:
                            CoreDev = 2;
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }

            // Only an address that passes CheckAddressDataOnlyAddress is expanded; otherwise rows
            // 1 onward keep what they had. The expansion works on oldAddress, a copy, so row 0's
            // stored address is not advanced. The copy's tag link is cleared so derived addresses
            // are plain device addresses.
            if (AddressFunc.CheckAddressDataOnlyAddress(Pdata, oldItem))
            {
                AddressData oldAddress = new AddressData();
                oldAddress = iasm.Convert.CopyHwCommStruct<AddressData>(oldItem);

                if (oldAddress.Device.UseTag)
                {
                    oldAddress.Device.UseTag = false;
                    oldAddress.Device.TagID = -1;
                    oldAddress.Device.TagGroupKey = -1;
                }

                PLCDeviceInfo firstDeviceInfo = AddressFunc.GetPLCDeviceInfo(Pdata, oldAddress.Device.DevCode, oldAddress.Device.ChannelNo);
                if (firstDeviceInfo != null)
                {
                    // Element breakdown of the first address, computed once and reused for every
                    // increment and display call in the loop.
                    List<PlcElementInfo> elemInfos = AddressFunc.DevAddressTransPlcElementInfos(firstDeviceInfo, oldAddress.Device.ChannelNo, oldAddress.Device.DevCode, oldAddress.Device.DevAddress);

                    bool isError = false;
                    int isErrorindex = 0;

                    for (int i = 1; i < DataGridInfos.Count; i++)
                    {
                        DataGridinfo cGrid = DataGridInfos[i];

                        // oldAddress is advanced in place through ref. Each row therefore stores
                        // the CopyHwCommStruct result rather than oldAddress itself, which the
                        // next iteration keeps changing.
                        if (AddressFunc.AddressincreseCalCulFast(Pdata, ref oldAddress, elemInfos, CoreDev) == false)
                        {
                            isErrorindex = i;
                            isError = true;

                            break;
                        }

                        AddressData CopyAddres = new AddressData();
                        CopyAddres = iasm.Convert.CopyHwCommStruct<AddressData>(oldAddress);

                        cGrid.Tag.Device = CopyAddres;
                        if (Data.DeviceType == AlarmDataType.Word)
                        {
                            FlowAndHistoryAlarmFunc.ConditionInit(Pdata, cGrid.Tag, Data.DeviceSigntype);
                            cGrid.Condition = OperFunc.RefreshOper(Pdata, cGrid.Tag.Condition);
                        }

                        cGrid.Device = AddressFunc.GetAddressDisplay(Pdata, CopyAddres, elemInfos, firstDeviceInfo);
                    }

                    // Fallback fill. isErrorindex is at least 1 because the loop starts at 1, so
                    // isErrorindex - 1 always names a row whose address was already set.
                    if (isError)
                    {
                        for (int i = isErrorindex; i < DataGridInfos.Count; i++)
                        {
                            DataGridinfo cGrid = DataGridInfos[i];

                            AddressData CopyAddres = new AddressData();
                            CopyAddres = iasm.Convert.CopyHwCommStruct<AddressData>(DataGridInfos[isErrorindex - 1].Tag.Device);

                            cGrid.Tag.Device = CopyAddres;
                            if (Data.DeviceType == AlarmDataType.Word)
                            {
                                FlowAndHistoryAlarmFunc.ConditionInit(Pdata, cGrid.Tag, Data.DeviceSigntype);
                                cGrid.Condition = OperFunc.RefreshOper(Pdata, cGrid.Tag.Condition);
                            }

                            cGrid.Device = AddressFunc.GetAddressDisplay(Pdata, CopyAddres);
                        }
                    }
                }
            }

            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Revalidates addresses after the word area changes. In No mode, each row whose device
        /// fails DeviceSizeSupportCheck for the new area's size is cleared by CoreClearALLAddress.
        /// In Continue mode only row 0 is checked. A tag-linked or missing address clears every
        /// row. For Pin to Pout or Pout to Pin, the rows are recalculated from row 0 if its address
        /// fits the new size, and every row is cleared otherwise. Any other pair of areas leaves
        /// addresses as they are.
        /// </summary>
        private void DeviceChange(AlarmDeviceType Curitem, AlarmDeviceType Beforeitem)
        {
            if (DataGridInfos.Count == 0) return;

            switch (Data.isDeviceContinue)
            {
                case ContinueTypes.No:
                    // Uses the same size per area as the rest of this control (16, 32, 64). An
                    // area outside these three leaves it 0 when it is passed to
                    // DeviceSizeSupportCheck.
                    byte CheckCount = 0;
                    switch (Curitem)
                    {
                        case AlarmDeviceType.Pin:
                            CheckCount = 16;
                            break;
                        case AlarmDeviceType.Pout:
                            CheckCount = 32;
                            break;
                        case AlarmDeviceType.Pcwtr:
                            CheckCount = 64;
                            break;
                        default:
                            break;
                    }

                    for (int i = 0; i < DataGridInfos.Count; i++)
                    {
                        if (AddressFunc.DeviceSizeSupportCheck(Pdata, DataGridInfos[i].Tag.Device, CheckCount))
                        {

                        }
                        else
                        {
                            FlowAndHistoryAlarmFunc.CoreClearALLAddress(Data.DeviceType, DataGridInfos[i], Data.DeviceSigntype);
                        }
                    }
                    break;
                case ContinueTypes.Continue:
                    DataGridinfo CheckGrid = DataGridInfos[0];

                    if (CheckGrid.Tag != null && CheckGrid.Tag.Device != null && CheckGrid.Tag.Device.Device != null)
                    {
                        switch (CheckGrid.Tag.Device.AddressType)
                        {
                            case AddressTargetType.Address:
                                if (CheckGrid.Tag.Device.Device.UseTag)
                                {
                                    FlowAndHistoryAlarmFunc.ClearALLAddress(Data.DeviceType, DataGridInfos, Data.DeviceSigntype);
                                }
                                else
                                {
                                    if (Beforeitem == AlarmDeviceType.Pin && Curitem == AlarmDeviceType.Pout)
                                    {
                                        if (AddressFunc.DeviceSizeContainCheck(Pdata, CheckGrid.Tag.Device, 32))
                                        {
                                            CalCulAlarmItemAddress();
                                        }
                                        else
                                        {
                                            FlowAndHistoryAlarmFunc.ClearALLAddress(Data.DeviceType, DataGridInfos, Data.DeviceSigntype);
                                        }
                                    }
                                    else if (Beforeitem == AlarmDeviceType.Pout && Curitem == AlarmDeviceType.Pin)
                                    {
                                        if (AddressFunc.DeviceSizeContainCheck(Pdata, CheckGrid.Tag.Device, 16))
                                        {
                                            CalCulAlarmItemAddress();
                                        }
                                        else
                                        {
                                            FlowAndHistoryAlarmFunc.ClearALLAddress(Data.DeviceType, DataGridInfos, Data.DeviceSigntype);
                                        }
                                    }
                                    else
                                    {

                                    }
                                }
                                break;
                            // Tag-address and tag-memory targets are left unchanged.
                            case AddressTargetType.TagAddress:
                                break;
                            case AddressTargetType.TagMemory:
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        FlowAndHistoryAlarmFunc.ClearALLAddress(Data.DeviceType, DataGridInfos, Data.DeviceSigntype);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Converts addresses after a bit/word switch. Each converted item first loses its tag
        /// link, in place, and must then pass InvaildCheckAddressData before
        /// CoreBitToWordDeviceChange rewrites it. In No mode every row is tried on its own, and
        /// failures are left as they are. In Continue mode only row 0 is converted; the rest are
        /// then derived from it, or every row is cleared if the conversion fails.
        /// </summary>
        private void DeviceAreaChange(AlarmDataType CurData)
        {
            if (DataGridInfos.Count == 0) return;

            switch (Data.isDeviceContinue)
            {
                case ContinueTypes.No:
                    for (int i = 0; i < DataGridInfos.Count; i++)
                    {
                        FlowAlarmItem mewnew = DataGridInfos[i].Tag;

                        bool _IsDevice = false;

                        // The tag link is dropped on the stored item itself, even when the later
                        // check or conversion fails.
                        if (mewnew.Device.Device.UseTag)
                        {
                            mewnew.Device.Device.UseTag = false;
                            mewnew.Device.Device.TagID = -1;
                            mewnew.Device.Device.TagGroupKey = -1;
                        }

                        if (AddressFunc.InvaildCheckAddressData(Pdata, mewnew.Device, ref _IsDevice) == false)
                        {
                            continue;
                        }

                        // A true result means the item's device was rewritten in place. Only then
                        // are its display text and, for Word, its condition rebuilt.
                        bool bChange = CoreBitToWordDeviceChange(CurData, mewnew);

                        if (bChange == true)
                        {
                            DataGridInfos[i].Device = AddressFunc.GetAddressDisplay(Pdata, mewnew.Device);

                            switch (Data.DeviceType)
                            {
                                case AlarmDataType.Bit:
                                    break;
                                case AlarmDataType.Word:
                                    FlowAndHistoryAlarmFunc.ConditionInit(Pdata, mewnew, Data.DeviceSigntype, false);
                                    DataGridInfos[i].Condition = OperFunc.RefreshOper(Pdata, mewnew.Condition);
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {

                        }
                    }
                    break;
                case ContinueTypes.Continue:
                    FlowAlarmItem FirstItem = DataGridInfos[0].Tag;

                    bool _IsDevice2 = false;

                    if (FirstItem.Device.Device.UseTag)
                    {
                        FirstItem.Device.Device.UseTag = false;
                        FirstItem.Device.Device.TagID = -1;
                        FirstItem.Device.Device.TagGroupKey = -1;
                    }

                    // In Continue mode, a row 0 that fails validation stops the conversion and
                    // leaves every row as it is, apart from the tag link already dropped above.
                    if (AddressFunc.InvaildCheckAddressData(Pdata, FirstItem.Device, ref _IsDevice2) == false) return;

                    bool bChange2 = CoreBitToWordDeviceChange(CurData, FirstItem);

                    if (bChange2 == true)
                    {
                        CalCulAlarmItemAddress();
                    }
                    else
                    {
                        FlowAndHistoryAlarmFunc.ClearALLAddress(Data.DeviceType, DataGridInfos, Data.DeviceSigntype);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Rewrites one item's device code and address for the other data type. The target code
        /// comes from fixed offsets. For Word, Pin, Pout and Pcwtr add 80, 112 and 144 to DevCode -
        /// 16. For Bit, the WW, MW, TW and CW areas subtract '0' (48), 'P' (80), 'p' (112) and 144
        /// from DevCode + 16. So code 20 becomes 84 under Pin, and 84 returns to 20 if it falls in
        /// the MW area. Returns false with the item untouched if any lookup or count check fails;
        /// otherwise returns true after changing the item in place.
        /// </summary>
        private bool CoreBitToWordDeviceChange(AlarmDataType DataType, FlowAlarmItem FirstItem)
        {
            bool ret = false;

            // Stays 0 when neither switch matches, and 0 is then looked up like any other code.
            byte TargetDevCode = 0;
            switch (DataType)
            {
                case AlarmDataType.Bit:
                    switch (AddressFunc.GetDevCodeArea(FirstItem.Device.Device.DevCode))
                    {
                        case DeviceCodeArea.WW:
                            TargetDevCode = (byte)(16 + (FirstItem.Device.Device.DevCode) - (byte)'0');
                            break;
                        case DeviceCodeArea.MW:
                            TargetDevCode = (byte)(16 + (FirstItem.Device.Device.DevCode) - (byte)'P');
                            break;
                        case DeviceCodeArea.TW:
                            TargetDevCode = (byte)(16 + (FirstItem.Device.Device.DevCode) - (byte)'p');
                            break;
                        case DeviceCodeArea.CW:
                            TargetDevCode = (byte)(16 + (FirstItem.Device.Device.DevCode) - 144);
                            break;
                    }
                    break;
                case AlarmDataType.Word:
                    switch (Data.WordArea)
                    {
                        case AlarmDeviceType.Pin:
                            TargetDevCode = (byte)(80 + (FirstItem.Device.Device.DevCode - 16));
                            break;
                        case AlarmDeviceType.Pout:
                            TargetDevCode = (byte)(112 + (FirstItem.Device.Device.DevCode - 16));
                            break;
                        case AlarmDeviceType.Pcwtr:
                            TargetDevCode = (byte)(144 + (FirstItem.Device.Device.DevCode - 16));
                            break;
                    }
                    break;
            }

            int Chkey = 0;
            // Chkey receives the channel key of the target device info and later becomes
            // ChannelNo. A missing target info ends the method here with false.
            PLCDeviceInfo PlcTargetInfo = AddressFunc.GetPLCDeviceInfo(Pdata, TargetDevCode, ref Chkey);
            if (PlcTargetInfo == null) return ret;

            // The working copy has its tag link cleared, so the old element breakdown comes from
            // the plain device code and address.
            AddressData async = new AddressData();
            async = iasm.Convert.CopyHwCommStruct<AddressData>(FirstItem.Device);
            if (async.Device.UseTag)
            {
                async.Device.UseTag = false;
                async.Device.TagID = -1;
                async.Device.TagGroupKey = -1;
            }

            PLCDeviceInfo oldDeviceInfo = AddressFunc.GetPLCDeviceInfo(Pdata, async.Device.DevCode, async.Device.ChannelNo);
            if (oldDeviceInfo == null) return ret;

            List<PlcElementInfo> oldelemInfos = AddressFunc.DevAddressTransPlcElementInfos(oldDeviceInfo, async.Device.ChannelNo, async.Device.DevCode, async.Device.DevAddress);

            // The element counts must differ by exactly one. Converting to Bit needs a target with
            // one element more than the old address (for example, 2 old elements and 3 target
            // elements); converting to Word needs one element fewer.
            switch (DataType)
            {
                case AlarmDataType.Bit:
                    if (oldelemInfos.Count != PlcTargetInfo.pElementInfo.Count - 1) return ret;
                    break;
                case AlarmDataType.Word:
                    if (oldelemInfos.Count - 1 != PlcTargetInfo.pElementInfo.Count) return ret;
                    break;
                default:
                    break;
            }

            PLCDeviceInfo newDeviceInfo = new PLCDeviceInfo();
            newDeviceInfo = iasm.Convert.CopyHwCommStruct<PLCDeviceInfo>(PlcTargetInfo);

            // From here on the item is modified in place; every check that returns false comes
            // before this point.
            FirstItem.Device.Device.ChannelNo = (byte)Chkey;

            // Channel 0 takes its station limits from TargetMachine.ReferenceComm; other channels
            // take them from the TargetDevices entry with that ChannelKey. A station from min
            // (inclusive) up to max (exclusive) is kept, and anything else becomes the minimum:
            // min 1, max 32 and station 32 give 1. Without station numbers, the station is set to
            // -1.
            if (Chkey == 0)
            {
                if (Pdata.TargetMachine != null)
                {
                    if (Pdata.TargetMachine.ReferenceComm != null)
                    {
                        if (Pdata.TargetMachine.ReferenceComm.UseStationNo)
                        {
                            if (Pdata.TargetMachine.ReferenceComm.StationNoMin <= FirstItem.Device.Device.StationNo &&
                                Pdata.TargetMachine.ReferenceComm.StationNoMax > FirstItem.Device.Device.StationNo)
                            {

                            }
                            else
                            {
                                FirstItem.Device.Device.StationNo = (short)Pdata.TargetMachine.ReferenceComm.StationNoMin;
                            }
                        }
                        else
                        {
                            FirstItem.Device.Device.StationNo = -1;
                        }
                    }
                }
            }
            else
            {
                if (Pdata.TargetDevices.Count > 0)
                {
                    DeviceSetting Device = Pdata.TargetDevices[Pdata.TargetDevices.FindIndex(data => data.ChannelKey == Chkey)];
                    if (Device != null)
                    {
                        if (Device.UseStationNo)
                        {
                            if (Device.StationNoMin <= FirstItem.Device.Device.StationNo &&
                                Device.StationNoMax > FirstItem.Device.Device.StationNo)
                            {

                            }
                            else
                            {
                                FirstItem.Device.Device.StationNo = (short)Device.StationNoMin;
                            }
                        }
                        else
                        {
                            FirstItem.Device.Device.StationNo = -1;
                        }
                    }
                }
            }


            FirstItem.Device.Device.DevCode = TargetDevCode;

            switch (DataType)
            {
                case AlarmDataType.Bit:
                    // The Bit target has one element more than the old breakdown, and that extra
                    // last element starts at 0. Each value is kept if MinMaxContainCheck accepts
                    // it for the target element; otherwise the smallest value in pElementRangeMin
                    // is used. For example, old values [5, 12] in three elements give [5, 12, 0]
                    // when the ranges allow them.
                    for (int i = 0; i < newDeviceInfo.pElementInfo.Count; i++)
                    {
                        int rValue = 0;

                        if (oldelemInfos.Count == i)
                        {
                            rValue = 0;
                        }
                        else
                        {
                            rValue = oldelemInfos[i].Value;
                        }

                        if (AddressFunc.MinMaxContainCheck(rValue, newDeviceInfo.pElementInfo[i].pElementRangeMin, newDeviceInfo.pElementInfo[i].pElementRangeMax))
                        {
                            newDeviceInfo.pElementInfo[i].Value = rValue;
                        }
                        else
                        {
                            newDeviceInfo.pElementInfo[i].Value = (int)newDeviceInfo.pElementInfo[i].pElementRangeMin.Min();
                        }
                    }

                    FirstItem.Device.Device.DevAddress = AddressFunc.PlcElementInfoToReverse(newDeviceInfo.pElementInfo);
                    break;
                case AlarmDataType.Word:
                    // The Word target has one element fewer, so the loop copies the leading
                    // elements and drops the old last one: [5, 12, 3] becomes [5, 12], with the
                    // same range fallback.
                    for (int i = 0; i < newDeviceInfo.pElementInfo.Count; i++)
                    {
                        int rValue = oldelemInfos[i].Value;

                        if (AddressFunc.MinMaxContainCheck(rValue, newDeviceInfo.pElementInfo[i].pElementRangeMin, newDeviceInfo.pElementInfo[i].pElementRangeMax))
                        {
                            newDeviceInfo.pElementInfo[i].Value = rValue;
                        }
                        else
                        {
                            newDeviceInfo.pElementInfo[i].Value = (int)newDeviceInfo.pElementInfo[i].pElementRangeMin.Min();
                        }
                    }
                    break;
                default:
                    break;
            }

            // Rebuilds DevAddress from the adjusted element values, for either direction.
            FirstItem.Device.Device.DevAddress = AddressFunc.PlcElementInfoToReverse(newDeviceInfo.pElementInfo);

            switch (DataType)
            {
                case AlarmDataType.Bit:
                    break;
                case AlarmDataType.Word:
                    // A converted word item gets a fresh condition for its new device and the
                    // current sign type.
                    FlowAndHistoryAlarmFunc.ConditionInit(Pdata, FirstItem, Data.DeviceSigntype, false);
                    break;
                default:
                    break;
            }

            ret = true;
            return ret;
        }

        /// <summary>
        /// Rebuilds the table selector from the current font's resource tables, with DisplayName as
        /// the name and Key as the value. If the stored index has no table for this font, the first
        /// entry is selected, which goes through the MultiLanguageTableIndex callback if the editor
        /// raises it on a Text change. An empty list leaves the selection alone. A font type other
        /// than Vector or Bitmap gives an empty list.
        /// </summary>
        public void RefresLangTable()
        {
            List<sydetro.Type.NameValue> langtables = new List<sydetro.Type.NameValue>();

            List<ResouceTable> ReulstCore = new List<ResouceTable>();
            switch (Data.FontType)
            {
                case FontTypes.Vector:
                    ReulstCore = Pdata.AllResource.VectorFontTables;
                    break;
                case FontTypes.Bitmap:
                    ReulstCore = Pdata.AllResource.BitmapFontTables;
                    break;
            }

            foreach (ResouceTable nn in ReulstCore)
                langtables.Add(new sydetro.Type.NameValue(nn.DisplayName, nn.Key));

            MultiLanguageTableIndex.ListData = langtables;

            if ((Data.FontType == FontTypes.Bitmap ? LanguageFunc.ExistBitmapFontResourceTable(Pdata, Data.MultiLanguageTableIndex) : LanguageFunc.ExistVectorFontResourceTable(Pdata, Data.MultiLanguageTableIndex)) == false)
            {
                if (langtables.Count > 0)
                {
                    MultiLanguageTableIndex.Text = langtables[0].Value;
                }
            }
        }

        /// <summary>
        /// Resolves one row's text from its item's index, using the lookup that matches the font.
        /// Unless isSingle is true, and only while Data.isDeviceContinue is Continue, rows 1 onward
        /// are renumbered consecutively from that item's index and re-resolved; an index of 10
        /// gives rows 1 and 2 the numbers 11 and 12. Row 0 keeps its number.
        /// </summary>
        private void LangRefreshData(DataGridinfo item, bool isSingle = false)
        {
            switch (Data.FontType)
            {
                case FontTypes.Vector:
                    item.LangTableText = LanguageFunc.FindResourceData(Pdata, Data.MultiLanguageTableIndex, item.Tag.LangTableIndex);
                    break;
                case FontTypes.Bitmap:
                    item.LangTableText = LanguageFunc.FindBitmapResourceData(Pdata, Data.MultiLanguageTableIndex, item.Tag.LangTableIndex);
                    break;
            }

            if (isSingle == false)
            {
                if (Data.isDeviceContinue == ContinueTypes.Continue)
                {
                    int Core = item.Tag.LangTableIndex;
                    for (int i = 0; i < DataGridInfos.Count; i++)
                    {
                        if (i != 0)
                        {
                            Core++;
                            DataGridInfos[i].LangTableNameIndex = Core;
                            switch (Data.FontType)
                            {
                                case FontTypes.Vector:
                                    DataGridInfos[i].LangTableText = LanguageFunc.FindResourceData(Pdata, Data.MultiLanguageTableIndex, DataGridInfos[i].Tag.LangTableIndex);
                                    break;
                                case FontTypes.Bitmap:
                                    DataGridInfos[i].LangTableText = LanguageFunc.FindBitmapResourceData(Pdata, Data.MultiLanguageTableIndex, DataGridInfos[i].Tag.LangTableIndex);
                                    break;
                            }
                        }
                        else
                        {

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Re-resolves every row's text from its item's current index, using the current table and
        /// font; the numbers themselves are left as they are.
        /// </summary>
        public void LangALLRefreshDataChange()
        {
            foreach (DataGridinfo grid in DataGridInfos)
            {
                switch (Data.FontType)
                {
                    case FontTypes.Vector:
                        grid.LangTableText = LanguageFunc.FindResourceData(Pdata, Data.MultiLanguageTableIndex, grid.Tag.LangTableIndex);
                        break;
                    case FontTypes.Bitmap:
                        grid.LangTableText = LanguageFunc.FindBitmapResourceData(Pdata, Data.MultiLanguageTableIndex, grid.Tag.LangTableIndex);
                        break;
                }
            }
        }

        /// <summary>
        /// Continue string numbering, starting from Data.Items[0].LangTableIndex. Row 0's text is
        /// refreshed, and each later row gets the next number through the write-through setter,
        /// plus its resolved text; a start of 5 over three rows gives 5, 6 and 7. With no items, or
        /// a first item without a device, nothing changes.
        /// </summary>
        private void CalCulStringNumber()
        {
            if (Data.Items.Count == 0) return;

            FlowAlarmItem NewFirstItem = Data.Items[0];
            if (NewFirstItem.Device == null) return;
            if (NewFirstItem.Device.Device == null) return;

            Cursor = Cursors.AppStarting;

            int start = NewFirstItem.LangTableIndex;

            if (DataGridInfos.Count > 0)
            {
                DataGridInfos[0].LangTableText = Data.FontType == FontTypes.Bitmap ? LanguageFunc.FindBitmapResourceData(Pdata, Data.MultiLanguageTableIndex, start) : LanguageFunc.FindResourceData(Pdata, Data.MultiLanguageTableIndex, start);

                for (int i = 1; i < DataGridInfos.Count; i++)
                {
                    start = start + 1;

                    DataGridInfos[i].LangTableNameIndex = start;

                    DataGridInfos[i].LangTableText = Data.FontType == FontTypes.Bitmap ? LanguageFunc.FindBitmapResourceData(Pdata, Data.MultiLanguageTableIndex, start) : LanguageFunc.FindResourceData(Pdata, Data.MultiLanguageTableIndex, start);
                }
            }

            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Here the button's DataContext is the row itself; Address_Click serves the template where
        /// it is an EditGridCellData. The allocation mode, data type and word area are passed so
        /// AddressInput can apply them.
        /// </summary>
        private void AddressClick(object sender, RoutedEventArgs e)
        {
            Button send = sender as Button;
            DataGridinfo item = send.DataContext as DataGridinfo;

            FlowAndHistoryAlarmFunc.AddressInput(Pdata, item, Data.isDeviceContinue, Data.DeviceType, Data.WordArea);
        }

        /// <summary>
        /// Opens the word-condition input for the row whose button was clicked.
        /// </summary>
        private void ConditionClick(object sender, RoutedEventArgs e)
        {
            Button send = sender as Button;
            DataGridinfo item = send.DataContext as DataGridinfo;

            FlowAndHistoryAlarmFunc.WordOperConditionInput(Pdata, item);
        }

        /// <summary>
        /// Color swatch handler. It applies the swatch's Background as the row's text color, so
        /// that brush must be a SolidColorBrush for a row with a Tag. It then closes the picker by
        /// climbing from the button to the nearest StackPanel, from that panel's parent to the next
        /// StackPanel, then through the Border, Popup and Grid parents, and unchecking the
        /// ToggleButton at Children[1]. This relies on the picker template having exactly that
        /// shape.
        /// </summary>
        private void Button_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            Button send = sender as Button;
            DataGridinfo item = send.DataContext as DataGridinfo;
            item.ForeColor = send.Background;

            DependencyObject CheckPanel = send;
            while (CheckPanel != null && CheckPanel is StackPanel == false)
            {
                CheckPanel = VisualTreeHelper.GetParent(CheckPanel);
            }

            if (CheckPanel is StackPanel)
            {
                StackPanel BaseStackpanel = CheckPanel as StackPanel;
                DependencyObject CheckPanel2 = BaseStackpanel.Parent;
                while (CheckPanel2 != null && CheckPanel2 is StackPanel == false)
                {
                    CheckPanel2 = VisualTreeHelper.GetParent(CheckPanel2);
                }
                if (CheckPanel2 is StackPanel)
                {
                    StackPanel BaseStackpanel2 = CheckPanel2 as StackPanel;
                    Border BaseBorder = BaseStackpanel2.Parent as Border;
                    Popup BasePopup = BaseBorder.Parent as Popup;
                    Grid BaseGrid = BasePopup.Parent as Grid;
                    ToggleButton target = (ToggleButton)BaseGrid.Children[1];
                    target.IsChecked = false;
                }
            }
        }

        /// <summary>
        /// Same as Button_PreviewMouseDown, but sets the row's background color.
        /// </summary>
        private void Button_PreviewMouseDown2(object sender, MouseButtonEventArgs e)
        {
            Button send = sender as Button;
            DataGridinfo item = send.DataContext as DataGridinfo;
            item.BackColor = send.Background;

            DependencyObject CheckPanel = send;
            while (CheckPanel != null && CheckPanel is StackPanel == false)
            {
                CheckPanel = VisualTreeHelper.GetParent(CheckPanel);
            }

            if (CheckPanel is StackPanel)
            {
                StackPanel BaseStackpanel = CheckPanel as StackPanel;
                DependencyObject CheckPanel2 = BaseStackpanel.Parent;
                while (CheckPanel2 != null && CheckPanel2 is StackPanel == false)
                {
                    CheckPanel2 = VisualTreeHelper.GetParent(CheckPanel2);
                }
                if (CheckPanel2 is StackPanel)
                {
                    StackPanel BaseStackpanel2 = CheckPanel2 as StackPanel;
                    Border BaseBorder = BaseStackpanel2.Parent as Border;
                    Popup BasePopup = BaseBorder.Parent as Popup;
                    Grid BaseGrid = BasePopup.Parent as Grid;
                    ToggleButton target = (ToggleButton)BaseGrid.Children[1];
                    target.IsChecked = false;
                }
            }
        }

        /// <summary>
        /// Recomputes one editability flag on every row. With Continue for the chosen column, only
        /// the row with Index 0 stays editable; otherwise every row is editable.
        /// </summary>
        private void EnableColumn(EnableTypes Type)
        {
            for (int i = 0; i < DataGridInfos.Count; i++)
            {
                DataGridinfo c = DataGridInfos[i];
                switch (Type)
                {
                    case EnableTypes.Device:
                        if (Data.isDeviceContinue == ContinueTypes.Continue)
                        {
                            if (c.Index == 0)
                                c.isEnableDevice = true;
                            else
                                c.isEnableDevice = false;
                        }
                        else
                        {
                            c.isEnableDevice = true;
                        }
                        break;
                    case EnableTypes.StringNumber:
                        if (Data.isLangTableContinue == ContinueTypes.Continue)
                        {
                            if (c.Index == 0)
                                c.isEnableLangTableNameIndex = true;
                            else
                                c.isEnableLangTableNameIndex = false;
                        }
                        else
                        {
                            c.isEnableLangTableNameIndex = true;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Applies both editability rules of EnableColumn to a single row, so rows built later
        /// match the current allocation modes.
        /// </summary>
        private void CoreEnableColumn(ref DataGridinfo ret)
        {
            if (Data.isDeviceContinue == ContinueTypes.Continue)
            {
                if (ret.Index == 0)
                    ret.isEnableDevice = true;
                else
                    ret.isEnableDevice = false;
            }
            else
            {
                ret.isEnableDevice = true;
            }
            if (Data.isLangTableContinue == ContinueTypes.Continue)
            {
                if (ret.Index == 0)
                    ret.isEnableLangTableNameIndex = true;
                else
                    ret.isEnableLangTableNameIndex = false;
            }
            else
            {
                ret.isEnableLangTableNameIndex = true;
            }
        }

        /// <summary>
        /// Builds a row from an item. Tag is assigned last, so the write-through setters used here
        /// only fill display values and do not write back into the item. The item's SoundInfo is
        /// read without a null check, so every item passed here needs one.
        /// </summary>
        private DataGridinfo TransData(int index, FlowAlarmItem newitem)
        {
            DataGridinfo ret = new DataGridinfo();

            ret.Index = index;
            ret.Device = AddressFunc.GetAddressDisplay(Pdata, newitem.Device);

            // The type text is fixed to "BIT" for every row.
            ret.Type = "BIT";

            if (newitem.isBitOn)
                ret.IsBiton = "1";
            else
                ret.IsBiton = "0";

            ret.Condition = OperFunc.RefreshOper(Pdata, newitem.Condition);
            ret.ForeColor = ExtensionDrawing.ToSolidColorBrush(newitem.TextForeColor);
            ret.BackColor = ExtensionDrawing.ToSolidColorBrush(newitem.TextBackColor);

            switch (Data.FontType)
            {
                case FontTypes.Vector:
                    ret.LangTableNameIndex = newitem.LangTableIndex;
                    ret.LangTableText = LanguageFunc.FindResourceData(Pdata, Data.MultiLanguageTableIndex, newitem.LangTableIndex);
                    break;
                case FontTypes.Bitmap:
                    ret.LangTableNameIndex = newitem.LangTableIndex;
                    ret.LangTableText = LanguageFunc.FindBitmapResourceData(Pdata, Data.MultiLanguageTableIndex, newitem.LangTableIndex);
                    break;
                default:
                    break;
            }

            // Matches by string: the enum is turned into its integer text and compared with each
            // entry's Value. The first match supplies the Name; no match leaves SoundType empty.
            foreach (sydetro.Type.NameValue nv in COMMCODEINFO.GetCommCodeListNameValue(typeof(AlramSoundType)))
            {
                if (nv.Value == ExtensionObject.ToInteger(newitem.SoundInfo.Type).ToString())
                {
                    ret.SoundType = nv.Name;
                    break;
                }
            }

            CoreEnableColumn(ref ret);
            ret.Tag = newitem;

            return ret;
        }

        #region 타입별 설정창

        /// <summary>
        /// Assigns, rather than adds, the vector editors' callbacks and seeds the editors from
        /// Data, so repeated font-type switches still leave one callback per editor. Font size is
        /// stored as a double and the style flags as bools.
        /// </summary>
        private void VectorFont()
        {
            FontSize.NumberArea = FontSizeArea;
            FontSize.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                Data.VectorFontSize = ExtensionString.ToDouble(e.Text);
            });
            FontSize.Text = Data.VectorFontSize.ToString();

            Vector_Bold.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                Data.VectorFontBold = ExtensionString.ToBool(e.Text);
            });
            Vector_Bold.Text = Data.VectorFontBold.ToString();

            Vector_Italic.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                Data.VectorFontItalic = ExtensionString.ToBool(e.Text);
            });
            Vector_Italic.Text = Data.VectorFontItalic.ToString();

            Vector_Strike.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                Data.VectorFontStrikeThought = ExtensionString.ToBool(e.Text);
            });
            Vector_Strike.Text = Data.VectorFontStrikeThought.ToString();

            Vector_Underline.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                Data.VectorFontUnderLine = ExtensionString.ToBool(e.Text);
            });
            Vector_Underline.Text = Data.VectorFontUnderLine.ToString();
        }

        /// <summary>
        /// Converts to an int of at least 1: 0 or -3 become 1, and 7 stays 7. ConvertBack returns
        /// the value unchanged.
        /// </summary>
        private class LangMaxConverter : System.Windows.Data.IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                int cnt = ExtensionObject.ToInteger(value);
                if (cnt <= 0) cnt = 1;

                return cnt;
            }

            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                return value;
            }
        }

        /// <summary>
        /// Gives both bitmap size editors the 1 to 8 list and stores their choices as floats.
        /// </summary>
        private void BitmapFont()
        {
            Bitmap_FontSizeX.ListData = CreateBitmapFontSizeList(false);
            Bitmap_FontSizeX.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                Data.BitmapFontSizeX = ExtensionString.ToFloat(e.Text);
            });
            Bitmap_FontSizeX.Text = Data.BitmapFontSizeX.ToString();

            Bitmap_FontSizeY.ListData = CreateBitmapFontSizeList(false);
            Bitmap_FontSizeY.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                Data.BitmapFontSizeY = ExtensionString.ToFloat(e.Text);
            });
            Bitmap_FontSizeY.Text = Data.BitmapFontSizeY.ToString();
        }

        /// <summary>
        /// Size options 1 through 8, with names as text and values as ints. With UseOneHalf, a
        /// "0.5" entry comes first, giving nine entries instead of eight.
        /// </summary>
        public static List<sydetro.Type.NameValue> CreateBitmapFontSizeList(bool UseOneHalf = false)
        {
            List<sydetro.Type.NameValue> retsizelist = new List<sydetro.Type.NameValue>();

            if (UseOneHalf)
                retsizelist.Add(new sydetro.Type.NameValue("0.5", "0.5"));

            for (int i = 1; i < 9; i++)
                retsizelist.Add(new sydetro.Type.NameValue(i.ToString(), i));

            return retsizelist;
        }

        #endregion

        #region 알람 설정
        /// <summary>
        /// Selects the first row whose Index equals the argument. No match leaves the selection
        /// alone.
        /// </summary>
        public void SelectRow(int Index)
        {
            foreach (DataGridinfo Info in DataGridInfos)
            {
                if (Info.Index == Index)
                {
                    this.datagrid.Focusable = true;
                    this.datagrid.SelectedItem = Info;
                    break;
                }
            }
        }
        #endregion

        #region 소리 설정
        /// <summary>
        /// Creates SoundInfo if it is missing, then passes the type, index type and repeat count
        /// through the PropertySetFunc checks against RefItems, replacing each with the checked
        /// value. RefItems is set in Load, so this must run after Load.
        /// </summary>
        private void InitSound(FlowAlarmItem Value)
        {
            if (Value.SoundInfo == null)
                Value.SoundInfo = new FlowAlarmSound();

            Value.SoundInfo.Type = (AlramSoundType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_FLOWALARM_SOUNDSETTING_TYPE, RefItems, Value.SoundInfo.Type.ToInteger());
            Value.SoundInfo.SoundIndexType = (AlramSoundIndexTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.COMMON_FLOWALARM_SOUNDSETTING_SOUNDINDEXTYPE, RefItems, Value.SoundInfo.SoundIndexType.ToInteger());
            Value.SoundInfo.RepeatCount = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.COMMON_FLOWALARM_SOUNDSETTING_REPEATCOUNT, RefItems, Value.SoundInfo.RepeatCount);
        }

        /// <summary>
        /// Opens the sound dialog for a row, first giving the row a checked SoundInfo if it has
        /// none. The dialog gets each sound reference setting and the item's SoundInfo. After OK,
        /// the displayed sound name is looked up again from SoundInfo.Type.
        /// </summary>
        private void ClickRefMove(object sender, RoutedEventArgs e)
        {
            Button send = sender as Button;
            DataGridinfo item = send.DataContext as DataGridinfo;

            if (item.Tag.SoundInfo == null)
                InitSound(item.Tag);

            FrmFlowAlramSoundSetting dlg = new FrmFlowAlramSoundSetting();
            dlg.SET_COMMON_FLOWALARM_SOUNDSETTING_TYPE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_FLOWALARM_SOUNDSETTING_TYPE));
            dlg.SET_COMMON_FLOWALARM_SOUNDSETTING_SOUNDINDEXTYPE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_FLOWALARM_SOUNDSETTING_SOUNDINDEXTYPE));
            dlg.SET_COMMON_FLOWALARM_SOUNDSETTING_SOUNDINDEX(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_FLOWALARM_SOUNDSETTING_SOUNDINDEX));
            dlg.SET_COMMON_FLOWALARM_SOUNDSETTING_REPEATCOUNT(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_FLOWALARM_SOUNDSETTING_REPEATCOUNT));
            dlg.SET_COMMON_FLOWALARM_SOUNDSETTING_SOUNDSTOPDEVICE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_FLOWALARM_SOUNDSETTING_SOUNDSTOPDEVICE));

            dlg.Load(Pdata, item.Tag.SoundInfo);
            if (dlg.ShowDialog() == true)
            {
                foreach (sydetro.Type.NameValue nv in COMMCODEINFO.GetCommCodeListNameValue(typeof(AlramSoundType)))
                {
                    if (nv.Value == ExtensionObject.ToInteger(item.Tag.SoundInfo.Type).ToString())
                    {
                        item.SoundType = nv.Name;
                        break;
                    }
                }
            }
        }

        #endregion
        #region 참조 이동 테스트
        /// <summary>
        /// 참조 이동 테스트
        /// </summary>
        /// <param name="data">참조 이동 데이터</param>
        public void SET_COMMON_FLOWALARM_DEVICETYPE(ReferenceStruct data)
        {
            // Applies a reference setting to the data-type editor: the option list field goes
            // through RefTrans_Enum, and the editor's layout is adjusted. A null argument does
            // nothing and any exception is discarded, as in every SET_COMMON_* method here.
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref DataTypeListData);
                ReferenceFileFunc.LayoutControl(this.DataType, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 참조 이동 테스트
        /// </summary>
        /// <param name="data">참조 이동 데이터</param>
        public void SET_COMMON_FLOWALARM_DEVICESIGNTYPEDEVICESIGNTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The sign-list version of the same pattern. Load must run afterwards for a
                // replaced list field to reach txtexSignList.
                ReferenceFileFunc.RefTrans_Enum(data, ref SignListListData);
                ReferenceFileFunc.LayoutControl(this.txtexSignList, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 참조 이동 테스트
        /// </summary>
        /// <param name="data">참조 이동 데이터</param>
        public void SET_COMMON_FLOWALARM_FLOWMEGTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The display-method version of the same enum-and-layout pattern, applied to
                // FlowMegTypeListData.
                ReferenceFileFunc.RefTrans_Enum(data, ref FlowMegTypeListData);
                ReferenceFileFunc.LayoutControl(this.FlowMegType, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 참조 이동 테스트
        /// </summary>
        /// <param name="data">참조 이동 데이터</param>
        public void SET_COMMON_FLOWALARM_MULTILANGUAGETABLEINDEX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Layout only. The table list comes from the project's resources through
                // RefresLangTable, not from a reference list.
                ReferenceFileFunc.LayoutControl(this.MultiLanguageTableIndex, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 참조 이동 테스트
        /// </summary>
        /// <param name="data">참조 이동 데이터</param>
        public void SET_COMMON_FLOWALARM_DEVICECOUNT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The count range is replaced by RefTarns_Range, with the current field as the
                // starting value. Load hands the field to txtexdevicecnt as NumberArea.
                DeviceCountArea = ReferenceFileFunc.RefTarns_Range(data, DeviceCountArea);
                ReferenceFileFunc.LayoutControl(this.txtexdevicecnt, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 참조 이동 테스트
        /// </summary>
        /// <param name="data">참조 이동 데이터</param>
        public void SET_COMMON_FLOWALARM_ISDEVICECONTINUE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Address allocation options, applied to DevicetypeListData.
                ReferenceFileFunc.RefTrans_Enum(data, ref DevicetypeListData);
                ReferenceFileFunc.LayoutControl(this.txtexdevicetype, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 참조 이동 테스트
        /// </summary>
        /// <param name="data">참조 이동 데이터</param>
        public void SET_COMMON_FLOWALARM_ISLANGTABLECONTINUE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // String allocation options, applied to TableorderTypeListData, which is kept
                // separate from the address list.
                ReferenceFileFunc.RefTrans_Enum(data, ref TableorderTypeListData);
                ReferenceFileFunc.LayoutControl(this.txtextableorderType, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 참조 이동 테스트
        /// </summary>
        /// <param name="data">참조 이동 데이터</param>
        public void SET_COMMON_FLOWALARM_FLOWALARMUSESAVE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Layout only, for the save-count checkbox. The surrounding group box is arranged
                // by SET_COMMON_FLOWALARM_FLOWALARMUSESAVE_GROUPBOX.
                ReferenceFileFunc.LayoutControl(this.FlowAlarmUseSave, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 참조 이동 테스트
        /// </summary>
        /// <param name="data">참조 이동 데이터</param>
        public void SET_COMMON_FLOWALARM_FLOWDIRECT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Alarm position options, applied to FlowDirectListData.
                ReferenceFileFunc.RefTrans_Enum(data, ref FlowDirectListData);
                ReferenceFileFunc.LayoutControl(this.FlowDirect, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 참조 이동 테스트
        /// </summary>
        /// <param name="data">참조 이동 데이터</param>
        public void SET_COMMON_FLOWALARM_FLOWSPEED(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Replaces the speed range, following the same pattern as the count range.
                FlowSpeedArea = ReferenceFileFunc.RefTarns_Range(data, FlowSpeedArea);
                ReferenceFileFunc.LayoutControl(this.FlowSpeed, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 참조 이동 테스트
        /// </summary>
        /// <param name="data">참조 이동 데이터</param>
        public void SET_COMMON_FLOWALARM_FLOWPIXEL(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Replaces the pixel step range, following the same pattern as the count range.
                FlowPixelArea = ReferenceFileFunc.RefTarns_Range(data, FlowPixelArea);
                ReferenceFileFunc.LayoutControl(this.FlowPixel, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 참조 이동 테스트
        /// </summary>
        /// <param name="data">참조 이동 데이터</param>
        public void SET_COMMON_FLOWALARM_FONTTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Font type options, applied to FlowFonTypeListData.
                ReferenceFileFunc.RefTrans_Enum(data, ref FlowFonTypeListData);
                ReferenceFileFunc.LayoutControl(this.FlowFonType, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 참조 이동 테스트
        /// </summary>
        /// <param name="data">참조 이동 데이터</param>
        public void SET_COMMON_FLOWALARM_VECTORFONTSIZE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Font size range. VectorFont hands FontSizeArea to FontSize on every switch to
                // Vector, so a replacement made here is picked up by the next such switch.
                FontSizeArea = ReferenceFileFunc.RefTarns_Range(data, FontSizeArea);
                ReferenceFileFunc.LayoutControl(this.FontSize, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 참조 이동 테스트
        /// </summary>
        /// <param name="data">참조 이동 데이터</param>
        public void SET_COMMON_FLOWALARM_VECTORFONTBOLD(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Layout only; the style checkboxes have no option list.
                ReferenceFileFunc.LayoutControl(this.Vector_Bold, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 참조 이동 테스트
        /// </summary>
        /// <param name="data">참조 이동 데이터</param>
        public void SET_COMMON_FLOWALARM_VECTORFONTITALIC(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.Vector_Italic, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 참조 이동 테스트
        /// </summary>
        /// <param name="data">참조 이동 데이터</param>
        public void SET_COMMON_FLOWALARM_VECTORFONTSTRIKETHOUGHT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.Vector_Strike, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 참조 이동 테스트
        /// </summary>
        /// <param name="data">참조 이동 데이터</param>
        public void SET_COMMON_FLOWALARM_VECTORFONTUNDERLINE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.Vector_Underline, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 참조 이동 테스트
        /// </summary>
        /// <param name="data">참조 이동 데이터</param>
        public void SET_COMMON_FLOWALARM_SOUNDSETTING(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Shows or hides the sound column according to IsVisble, then RestoreOrder
                // reapplies the saved column order after the visibility change.
                if (data.IsVisble)
                    SoundType.Visible = true;
                else
                    SoundType.Visible = false;
                RestoreOrder();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 참조 이동 테스트
        /// </summary>
        /// <param name="data">참조 이동 데이터</param>
        public void SET_COMMON_FLOWALARM_ITEM_BITMAPFONTSIZEX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Layout only, for the bitmap width editor; its 1 to 8 list is fixed by
                // CreateBitmapFontSizeList.
                ReferenceFileFunc.LayoutControl(Bitmap_FontSizeX, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 참조 이동 테스트
        /// </summary>
        /// <param name="data">참조 이동 데이터</param>
        public void SET_COMMON_FLOWALARM_ITEM_BITMAPFONTSIZEY(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Bitmap_FontSizeY, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 참조 이동 테스트
        /// </summary>
        /// <param name="data">참조 이동 데이터</param>
        public void SET_COMMON_FLOWALARM_WORDAREA(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Word area options. The size check in Load's callback still applies to whatever
                // the user picks.
                ReferenceFileFunc.RefTrans_Enum(data, ref WordAreaListData);
                ReferenceFileFunc.LayoutControl(this.WordDeviceType, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 참조 이동 테스트
        /// </summary>
        /// <param name="data">참조 이동 데이터</param>
        public void SET_COMMON_FLOWALARM_FLOWALARMUSESAVE_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Layout of the whole save group box.
                ReferenceFileFunc.LayoutControl(this.grFlowAlarmUseSave, data);
            }
            catch
            {
            }
        }
        #endregion
        #region 참조변수 등록

        /// <summary>
        /// 사용자정의 태그리스트
        /// </summary>
        public SortedList<string, object> TagLists = null;

        /// <summary>
        /// 사용자정의 태그키를 쿼리 합니다.
        /// </summary>
        public string[] TagKeys
        {
            get
            {
                return TagLists.Keys.ToArray();
            }
        }

        /// <summary>
        /// 태그를 설정합니다. 기존값은 교체되며, 기존 키에 null을 설정하면 삭제됩니다.
        /// </summary>
        /// <param name="Key">키</param>
        /// <param name="Data">데이터</param>
        public void SetTag(string Key, object Data)
        {
            // A new key is added even when Data is null, so a null value is stored rather than
            // ignored.
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return;

            if (TagLists.ContainsKey(Key))
            {
                TagLists.Remove(Key);
                if (Data != null)
                {
                    TagLists.Add(Key, Data);
                }
            }
            else
            {
                if (TagLists == null) return;
                TagLists.Add(Key, Data);
            }
        }

        /// <summary>
        /// 저장된 태그를 쿼리 합니다.
        /// </summary>
        /// <param name="Key">쿼리할 태그 키</param>
        /// <returns></returns>
        public object GetTag(string Key)
        {
            // Absent keys and keys that trim to empty both return null. The list is created here
            // if needed.
            if (ExtensionString.ToTrim(Key) == "")
                return null;

            object ret = null;
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return ret;

            if (TagLists.ContainsKey(Key))
                ret = TagLists[Key];

            return ret;
        }

        /// <summary>
        /// 저장된 태그를 문자열로 쿼리 합니다.
        /// </summary>
        /// <param name="Key">쿼리할 태그 키</param>
        /// <returns></returns>
        public string GetTagString(string Key)
        {
            // Null values and blank keys both come back as an empty string.
            if (ExtensionString.ToTrim(Key) == "")
                return "";

            object obj = GetTag(Key);
            if (obj == null)
                return "";

            return obj.ToString();
        }
        #endregion

        #region Datagrid

        /// <summary>
        /// Each column's VisibleIndex, captured once in DatagridInit and indexed by column
        /// position.
        /// </summary>
        private List<int> OrderList = new List<int>();

        /// <summary>
        /// Sets the grid to cell multi-selection with this control's rows as ItemsSource, gives the
        /// bit-condition editor its ON "1" / OFF "0" choices, and saves the column order.
        /// </summary>
        private void DatagridInit()
        {
            View.ShowIndicator = true;
            datagrid.ShowBorder = true;
            datagrid.SelectionMode = DevExpress.Xpf.Grid.MultiSelectMode.Cell;
            datagrid.DesignTimeDataObjectType = typeof(DataGridinfo);
            datagrid.ItemsSource = DataGridInfos;

            EditSettings_IsBiton.ItemsSource = new List<sydetro.Type.NameValue> { new sydetro.Type.NameValue("ON", "1"), new sydetro.Type.NameValue("OFF", "0") };

            for (int i = 0; i < datagrid.Columns.Count; i++)
                OrderList.Add(datagrid.Columns[i].VisibleIndex);
        }

        /// <summary>
        /// Puts every column back at its recorded VisibleIndex. It assumes the column collection
        /// still has the count and order it had in DatagridInit.
        /// </summary>
        private void RestoreOrder()
        {
            for (int i = 0; i < datagrid.Columns.Count; i++)
                datagrid.Columns[i].VisibleIndex = OrderList[i];
        }

        /// <summary>
        /// Address editor button inside a grid cell; the row comes from
        /// EditGridCellData.RowData.Row. After AddressInput, the button's Tag receives the row's
        /// refreshed display text.
        /// </summary>
        private void Address_Click(object sender, RoutedEventArgs e)
        {
            var Btn = (sender as Button);
            DevExpress.Xpf.Grid.EditGridCellData Btncell = Btn.DataContext as DevExpress.Xpf.Grid.EditGridCellData;

            if (Btncell == null) return;
            var SelectBtnGrid = (DataGridinfo)Btncell.RowData.Row;

            if (SelectBtnGrid == null) return;

            FlowAndHistoryAlarmFunc.AddressInput(Pdata, SelectBtnGrid, Data.isDeviceContinue, Data.DeviceType, Data.WordArea);

            Btn.Tag = SelectBtnGrid.Device;
        }

        /// <summary>
        /// Word-condition button. If the row's item has no Condition yet, the user gets a message
        /// asking for the device address first instead of the condition dialog.
        /// </summary>
        private void Condition_Click(object sender, RoutedEventArgs e)
        {
            var Btn = (sender as Button);
            DevExpress.Xpf.Grid.EditGridCellData Btncell = Btn.DataContext as DevExpress.Xpf.Grid.EditGridCellData;

            if (Btncell == null) return;
            var SelectBtnGrid = (DataGridinfo)Btncell.RowData.Row;

            if (SelectBtnGrid == null) return;

            if (SelectBtnGrid.Tag.Condition == null)
            {
                sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0900", "디바이스 주소 정보를 설정 하세요."));
                return;
            }

            FlowAndHistoryAlarmFunc.WordOperConditionInput(Pdata, SelectBtnGrid);

            Btn.Tag = SelectBtnGrid.Condition;
        }

        /// <summary>
        /// Runs when the fore-color cell editor loads. It sets the color-picking mode, then fills
        /// the editor with the row's current brush as text; a black SolidColorBrush gives
        /// "#FF000000".
        /// </summary>
        private void PART_Editor_Loaded(object sender, RoutedEventArgs e)
        {
            var textbox = (sydetro.Wpf.Tool.UI.TextBoxEx)sender;

            UIControlFunc.SETColorSelectedMode(textbox, this.Pdata);

            var data = textbox.DataContext as DevExpress.Xpf.Grid.EditGridCellData;
            if (data == null) return;

            var item = (DataGridinfo)data.RowData.Row;
            if (item == null) return;

            textbox.Text = item.ForeColor.ToString();
        }

        /// <summary>
        /// Parses the edited text back into a brush and assigns it through the write-through
        /// ForeColor setter.
        /// </summary>
        private void PART_Editor_EventTextChangedExtend(sydetro.Wpf.Tool.UI.TextBoxEx e)
        {
            var data = e.DataContext as DevExpress.Xpf.Grid.EditGridCellData;
            if (data == null) return;

            var item = (DataGridinfo)data.RowData.Row;
            if (item == null) return;

            item.ForeColor = ExtensionDrawing.ToSolidColorBrush(e.Text);
        }

        /// <summary>
        /// Background version of PART_Editor_Loaded.
        /// </summary>
        private void BackColorPART_Editor_Loaded(object sender, RoutedEventArgs e)
        {
            var textbox = (sydetro.Wpf.Tool.UI.TextBoxEx)sender;

            UIControlFunc.SETColorSelectedMode(textbox, this.Pdata);

            var data = textbox.DataContext as DevExpress.Xpf.Grid.EditGridCellData;
            if (data == null) return;

            var item = (DataGridinfo)data.RowData.Row;
            if (item == null) return;

            textbox.Text = item.BackColor.ToString();
        }

        /// <summary>
        /// Background version of PART_Editor_EventTextChangedExtend.
        /// </summary>
        private void BackColorPART_Editor_EventTextChangedExtend(sydetro.Wpf.Tool.UI.TextBoxEx e)
        {
            var data = e.DataContext as DevExpress.Xpf.Grid.EditGridCellData;
            if (data == null) return;

            var item = (DataGridinfo)data.RowData.Row;
            if (item == null) return;

            item.BackColor = ExtensionDrawing.ToSolidColorBrush(e.Text);
        }

        /// <summary>
        /// Grid-cell version of ClickRefMove, with the same dialog setup, except that the row is
        /// found through EditGridCellData.
        /// </summary>
        private void PART_Editor_Click(object sender, RoutedEventArgs e)
        {
            var Btn = (sender as Button);
            DevExpress.Xpf.Grid.EditGridCellData Btncell = Btn.DataContext as DevExpress.Xpf.Grid.EditGridCellData;

            if (Btncell == null) return;
            var SelectBtnGrid = (DataGridinfo)Btncell.RowData.Row;

            if (SelectBtnGrid == null) return;

            if (SelectBtnGrid.Tag.SoundInfo == null)
                InitSound(SelectBtnGrid.Tag);

            FrmFlowAlramSoundSetting dlg = new FrmFlowAlramSoundSetting();
            dlg.SET_COMMON_FLOWALARM_SOUNDSETTING_TYPE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_FLOWALARM_SOUNDSETTING_TYPE));
            dlg.SET_COMMON_FLOWALARM_SOUNDSETTING_SOUNDINDEXTYPE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_FLOWALARM_SOUNDSETTING_SOUNDINDEXTYPE));
            dlg.SET_COMMON_FLOWALARM_SOUNDSETTING_SOUNDINDEX(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_FLOWALARM_SOUNDSETTING_SOUNDINDEX));
            dlg.SET_COMMON_FLOWALARM_SOUNDSETTING_REPEATCOUNT(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_FLOWALARM_SOUNDSETTING_REPEATCOUNT));
            dlg.SET_COMMON_FLOWALARM_SOUNDSETTING_SOUNDSTOPDEVICE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_FLOWALARM_SOUNDSETTING_SOUNDSTOPDEVICE));
            dlg.Load(Pdata, SelectBtnGrid.Tag.SoundInfo);
            if (dlg.ShowDialog() == true)
            {
                foreach (sydetro.Type.NameValue nv in COMMCODEINFO.GetCommCodeListNameValue(typeof(AlramSoundType)))
                {
                    if (nv.Value == ExtensionObject.ToInteger(SelectBtnGrid.Tag.SoundInfo.Type).ToString())
                    {
                        SelectBtnGrid.SoundType = nv.Name;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Handles direct typing in the grid. For the Device column, the text is parsed by
        /// DeviceCheck into a fresh plain address, and a failed parse puts the old text back. Bit
        /// accepts the address and recalculates in Continue mode. Word also requires
        /// DeviceSizeSupportCheck to pass for the area's size. On failure, Continue clears every
        /// row and No clears only this row. On success, the row stores the address, points its
        /// condition at it, and recalculates in Continue mode.
        /// </summary>
        private void View_CellValueChanged(object sender, DevExpress.Xpf.Grid.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "Device")
            {
                var item = (DataGridinfo)e.Row;
                if (item == null) return;

                // A null value is treated as an empty string before parsing.
                string TargetValue = "";
                if (e.Value == null)
                {

                }
                else
                {
                    TargetValue = e.Value.ToString();
                }

                AddressData core = new AddressData();
                core.AddressType = AddressTargetType.Address;
                core.Device = new DeviceAddress();

                if (FlowAndHistoryAlarmFunc.DeviceCheck(TargetValue, ref core, Data.DeviceType, Pdata, TargetValue, ref core))
                {
                    switch (Data.DeviceType)
                    {
                        case AlarmDataType.Bit:
                            item.Tag.Device = core;
                            item.Device = AddressFunc.GetAddressDisplay(Pdata, core);
                            if (Data.isDeviceContinue == ContinueTypes.Continue)
                                CalCulAlarmItemAddress();
                            break;
                        case AlarmDataType.Word:

                            // Same area-to-size mapping as DeviceChange; an unlisted area passes
                            // 0.
                            byte CheckCount = 0;
                            switch (Data.WordArea)
                            {
                                case AlarmDeviceType.Pin:
                                    CheckCount = 16;
                                    break;
                                case AlarmDeviceType.Pout:
                                    CheckCount = 32;
                                    break;
                                case AlarmDeviceType.Pcwtr:
                                    CheckCount = 64;
                                    break;
                                default:
                                    break;
                            }

                            if (AddressFunc.DeviceSizeSupportCheck(Pdata, core, CheckCount) == false)
                            {
                                if (Data.isDeviceContinue == ContinueTypes.Continue)
                                {
                                    FlowAndHistoryAlarmFunc.ClearALLAddress(Data.DeviceType, DataGridInfos, Data.DeviceSigntype);
                                }
                                else
                                {
                                    item.Device = "";
                                    item.Tag.Device = new AddressData();
                                    item.Tag.Device.AddressType = AddressTargetType.Address;
                                    item.Tag.Device.Device = new DeviceAddress();
                                }
                            }
                            else
                            {
                                item.Tag.Device = core;
                                item.Device = AddressFunc.GetAddressDisplay(Pdata, core);

                                switch (Data.DeviceType)
                                {
                                    case AlarmDataType.Bit:
                                        break;
                                    case AlarmDataType.Word:
                                        if (item.Tag.Condition == null)
                                            item.Tag.Condition = new NumberTranser();

                                        if (item.Tag.Condition.AddressInfo == null)
                                            item.Tag.Condition.AddressInfo = new AddressExtend();
                                        // The condition's address is set to the same AddressData
                                        // object stored in Tag.Device, so later in-place changes
                                        // to that object are also visible through the condition.
                                        item.Tag.Condition.AddressInfo.Address = item.Tag.Device;

                                        item.Condition = OperFunc.RefreshOper(Pdata, item.Tag.Condition);
                                        break;
                                    default:
                                        break;
                                }

                                if (Data.isDeviceContinue == ContinueTypes.Continue)
                                    CalCulAlarmItemAddress();
                            }

                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    item.Device = e.OldValue.ToString();
                }
            }
            else if (e.Column.FieldName == "LangTableNameIndex")
            {
                // The grid has already pushed the edit through the LangTableNameIndex setter into
                // Tag.LangTableIndex. With Continue string allocation only row 0 is editable, so
                // renumbering from Items[0] carries the new value to the rest. Otherwise only this
                // row's text is re-resolved from its new number.
                var item = e.Row as DataGridinfo;
                if (item == null) return;

                if (Data.isLangTableContinue == ContinueTypes.Continue)
                    CalCulStringNumber();
                else
                    item.LangTableText = Data.FontType == FontTypes.Bitmap ? LanguageFunc.FindBitmapResourceData(Pdata, Data.MultiLanguageTableIndex, item.LangTableNameIndex) : LanguageFunc.FindResourceData(Pdata, Data.MultiLanguageTableIndex, item.LangTableNameIndex);
            }
        }
        #endregion
    }
}
