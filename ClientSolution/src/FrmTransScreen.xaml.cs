/*
 * Lets the user pick which screens to delete when a project has more Base, Windows, Overlab or Key
 * screens than the target machine's per-type maximum allows. Load compares each type's count with
 * its limit and shows a tab only for types over the limit. For each such type it scans the project
 * for every place that refers to a screen number, then builds one row per screen with its
 * reference count. A per-row button shows where that screen is referenced in the type's detail
 * grid, and a checkbox marks it for removal. Closing the window deletes the checked screens type
 * by type, and cancels the close if too few screens were checked.
 */
using DevExpress.Xpf.Core;
using sydetro;
using sydetro.Type;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmTransScreen.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmTransScreen : DXWindow
    {
        /// <summary>
        /// Project passed to Load; it supplies the screen lists, the machine's per-type limits and
        /// the project settings scanned for references, and is handed back when screens are
        /// removed.
        /// </summary>
        private ProjectData Pdata;
        /// <summary>
        /// Main window, read from the shared client reference when the form is built; used only to
        /// remove screens from the project tree.
        /// </summary>
        MainWindow main =(MainWindow) PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Current screen counts per type as passed to Load, compared with the machine limits both
        /// in Load and again when closing.
        /// </summary>
        int BaseCount = 0;
        int WindowsCount = 0;
        int KeyCount = 0;
        int OverlabCount = 0;
        /// <summary>
        /// Set in Load for each type whose count exceeds its limit. Only flagged types get a
        /// visible tab, a populated grid and removal on close.
        /// </summary>
        bool isBase = false;
        bool isWindows = false;
        bool isOverlab = false;
        bool isKey = false;
        /// <summary>
        /// Per-type reference tallies keyed by screen number, filled during Load before the row
        /// lists are built from them.
        /// </summary>
        List<ScreenCounterInfo> BaseScreenCounterInfos = new List<ScreenCounterInfo>();
        List<ScreenCounterInfo> WindowsScreenCounterInfos = new List<ScreenCounterInfo>();
        List<ScreenCounterInfo> OverlabScreenCounterInfos = new List<ScreenCounterInfo>();
        List<ScreenCounterInfo> KeyScreenCounterInfos = new List<ScreenCounterInfo>();
        /// <summary>
        /// Header height passed to every column header this form creates.
        /// </summary>
        double DataGridHeaderHeight = 15;

        /// <summary>
        /// Sets up the four reference-detail grids at construction so they have columns before any
        /// row button is pressed. Load must still be called to fill the main grids.
        /// </summary>
        public FrmTransScreen()
        {
            InitializeComponent();
            initDetalGridView(dgBaseref);
            initDetalGridView(dgWindowsref);
            initDetalGridView(dgKeyref);
            initDetalGridView(dgOverlabref);
            // Closing carries out the removal, so closing by any route goes through the removal
            // check.
            this.Closing += FrmTransScreen_Closing;
        }

        /// <summary>
        /// Reference tally for one screen number: how many places point at it and one detail row
        /// per place.
        /// </summary>
        public class ScreenCounterInfo
        {
            /// <summary>
            /// Screen number being referenced; FindScreenID and TransGridview match on this.
            /// </summary>
            public int ScreenIDNumber = 0;
            /// <summary>
            /// Detail rows shown in the type's reference grid when the row button is pressed.
            /// </summary>
            public List<DataGridinfoDetail> Megs = new List<DataGridinfoDetail>();
            /// <summary>
            /// Incremented once per recorded reference, so it equals the number of rows added to
            /// Megs for this object.
            /// </summary>
            public int Counter = 0;
        }
        /// <summary>
        /// One reference shown in a detail grid. Each setter raises OnPropertyChanged with its
        /// property name so the bound text cells pick up changes.
        /// </summary>
        public class DataGridinfoDetail: ExtendBindingClass
        {
           
            /// <summary>
            /// Where the reference lives, such as a screen as "Title(No)" or a project-level
            /// setting label.
            /// </summary>
            public string Location {
                get { return _Location; }
                set {_Location = value;
                    OnPropertyChanged("Location");
                } }
            public string ObjectID { get { return _ObjectID; } set { _ObjectID = value; OnPropertyChanged("ObjectID"); } }
            public string ObjectType { get { return _ObjectType; } set { _ObjectType = value; OnPropertyChanged("ObjectType"); } }
            public string Desc { get { return _Desc; } set { _Desc = value; OnPropertyChanged("Desc"); } }
            private string _Location = "";
            private string _ObjectID = "";
            private string _ObjectType = "";
            private string _Desc = "";

        }
        
        /// <summary>
        /// Row of a main grid: one existing screen of the type, its removal mark and its reference
        /// count.
        /// </summary>
        public class DataGridinfo: ExtendBindingClass
        {
            /// <summary>
            /// Screen number shown in the first column.
            /// </summary>
            public int KeyNumber { get; set; }
            /// <summary>
            /// Bound to the checkbox column and also set by cc_Checked and cc_Unchecked;
            /// ScreenRemove deletes only rows where this is true.
            /// </summary>
            public bool isRemove { get { return _isRemove; } set {
                    _isRemove = value;
                    OnPropertyChanged("isRemove");
                } }
            /// <summary>
            /// Reference count as text, or "-" when nothing refers to the screen.
            /// </summary>
            public string Desc { get { return _Desc; } set { _Desc = value;
                    OnPropertyChanged("Desc");
                }
            }
            private bool _isRemove = false;
            
            private string _Desc = "";
            /// <summary>
            /// The screen itself, passed to RemoveScreenTree when the row is removed.
            /// </summary>
            public ScreenData Tag;
            /// <summary>
            /// Tally for this screen, or null when no reference was found; CoreRefDatas clears the
            /// detail grid in that case.
            /// </summary>
            public ScreenCounterInfo RefTag;


        }
        /// <summary>
        /// Returns the first tally in Data whose screen number matches, or null when none does
        /// (List.Find gives the default for reference types).
        /// </summary>
        ScreenCounterInfo FindScreenID(int ScreenIdData, List<ScreenCounterInfo> Data)
        {
            ScreenCounterInfo RetData = Data.Find(CheckData => CheckData.ScreenIDNumber == ScreenIdData);
            
         return RetData;
        }
        /// <summary>
        /// Stores the counts and works out which types exceed their limits. For each one it
        /// collects references and then builds the grid rows. References must be gathered before
        /// TransGridview runs, because each row reads its count from the finished tallies.
        /// </summary>
        public void Load(ProjectData m_Pdata,int m_BaseCount, int m_WindowsCount,int m_KeyCount,int m_OverlabCount)
        {
            Pdata = m_Pdata;
            BaseCount = m_BaseCount;
            WindowsCount = m_WindowsCount;
            KeyCount = m_KeyCount;
            OverlabCount = m_OverlabCount;
            // A type is handled only when its count is strictly greater than the limit; equal
            // counts hide the tab.
            if(Pdata.TargetMachine.ReferenceComm.BaseScreenInfo.MaxScreenCounter<BaseCount)
            {
                isBase = true;
                // Shows how many screens must go. For example, BaseCount 12 with a limit of 10
                // shows 2, the same figure ScreenRemove later requires.
                lblbase.Content = Module.GetAppResource("__SYS_2271", "삭제 해야 할 개수") + " : " + Math.Abs(BaseCount - Pdata.TargetMachine.ReferenceComm.BaseScreenInfo.MaxScreenCounter).ToString();

                // Tabs start visible only for over-limit types; Closing collapses each one again
                // once its removal succeeds.
                tabBase.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                tabBase.Visibility= System.Windows.Visibility.Collapsed;
            }
              
            if (Pdata.TargetMachine.ReferenceComm.WindowsScreenInfo.MaxScreenCounter < WindowsCount)
            {
                isWindows = true;
                lblwindows.Content = Module.GetAppResource("__SYS_2271", "삭제 해야 할 개수") + " : " + Math.Abs(WindowsCount - Pdata.TargetMachine.ReferenceComm.WindowsScreenInfo.MaxScreenCounter).ToString();
                tabWindows.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                tabWindows.Visibility = System.Windows.Visibility.Collapsed;
            }
            if (Pdata.TargetMachine.ReferenceComm.OverlabScreenInfo.MaxScreenCounter < OverlabCount)
            {
                isOverlab = true;
                lbloverlab.Content = Module.GetAppResource("__SYS_2271", "삭제 해야 할 개수") + " : " + Math.Abs(OverlabCount - Pdata.TargetMachine.ReferenceComm.OverlabScreenInfo.MaxScreenCounter).ToString();
                tabOverlab.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                tabOverlab.Visibility = System.Windows.Visibility.Collapsed;
            }
            if (Pdata.TargetMachine.ReferenceComm.KeyScreenInfo.MaxScreenCounter < KeyCount)
            {
                isKey = true;
                lblKey.Content = Module.GetAppResource("__SYS_2271", "삭제 해야 할 개수") + " : " + Math.Abs(KeyCount - Pdata.TargetMachine.ReferenceComm.KeyScreenInfo.MaxScreenCounter).ToString();
                TabKey.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                TabKey.Visibility = System.Windows.Visibility.Collapsed;
            }

            // Base screens are referenced by screen-change switches, screen-change functions of
            // multi-switches and the project's start, boot, saver and revert screen settings.
            if (isBase)
            {
                // Base screens of the project; they are scanned for references and then become the
                // grid rows.
                List<ScreenData> screens = ScreenFunc.ScreenTypeGetData(Pdata, ScreenType.Base);
                foreach (var item1 in screens)
                {
                    foreach (var item2 in item1.AllObjects)
                    {
                        var ObjectTypes = ObjectFunc.GetObjectObjectList(item2);
                        // The object kind decides which setting holds a target screen number;
                        // other kinds are ignored here.
                        if (ObjectTypes == ObjectList.Graphic_Object_ScreenChangeSw)
                        {
                            GraphicScreenChangeSw g1 = item2 as GraphicScreenChangeSw;
                            // Only a switch with a screen-change setting contributes its fixed
                            // target screen.
                            if (g1.FunctionSetting.ScreenChange != null)
                            {
                                ScreenCounterInfoCreate(g1.FunctionSetting.ScreenChange.FixedScreen, BaseScreenCounterInfos, item1.ScreenTitle + "(" + item1.ScreenNo.ToString() + ")", ObjectFunc.GetObjectType(item2), g1.GraphicLayer.ObjectKey.ToString(), "");
                        }
                        }
                        else if (ObjectTypes == ObjectList.Graphic_Object_MultiSwitch)
                        {
                            GraphicMultiSwitch g1 = item2 as GraphicMultiSwitch;
                            // A multi-switch holds a list of functions, and each screen-change
                            // function in it counts as a separate reference.
                            if (g1.FunctionSetting.Count != 0)
                            {
                                foreach (FunctionObjectSetting item3 in g1.FunctionSetting)
                                {
                                    if (item3.FunctionType == FunctionObjectType.PushUpDelay_Functions_FuctionType_ScreenChangeSw)
                                    {
                                        ScreenCounterInfoCreate(item3.ScreenChange.FixedScreen, BaseScreenCounterInfos, item1.ScreenTitle + "(" + item1.ScreenNo.ToString() + ")", ObjectFunc.GetObjectType(item2), g1.GraphicLayer.ObjectKey.ToString(),"");

                                    }
                                }
                            }
                        }
                    }
                }
                // Project-level screen settings are recorded with "-" for object type and ID, and
                // a label naming the setting in the last column.
                if(Pdata.CommonSetting.ScreenSetting!=null)
                {
                    // The start screen is always counted when settings exist; boot, saver and
                    // revert screens count only when their Use flag is set.
                    ScreenCounterInfoCreate(Pdata.CommonSetting.ScreenSetting.StartScreenID, BaseScreenCounterInfos, Module.GetAppResource("__SYS_0670", "프로젝트 속성"), "-", "-",Module.GetAppResource("__SYS_2044", "시작화면번호"));
                    if (Pdata.CommonSetting.ScreenSetting.UseBootScreen)
                    {
                        ScreenCounterInfoCreate(Pdata.CommonSetting.ScreenSetting.BootScreenID, BaseScreenCounterInfos, Module.GetAppResource("__SYS_0670", "프로젝트 속성"), "-", "-", Module.GetAppResource("__SYS_2046", "부팅화면번호"));
                    }
                    if (Pdata.CommonSetting.ScreenSetting.UseSaverScreen)
                    {
                        ScreenCounterInfoCreate(Pdata.CommonSetting.ScreenSetting.SaverScreenID, BaseScreenCounterInfos, Module.GetAppResource("__SYS_0670", "프로젝트 속성"), "-", "-", Module.GetAppResource("__SYS_2272", "화면보호기번호"));
                    }
                    if (Pdata.CommonSetting.ScreenSetting.UseRevertScreen)
                    {
                        ScreenCounterInfoCreate(Pdata.CommonSetting.ScreenSetting.RevertScreenID, BaseScreenCounterInfos, Module.GetAppResource("__SYS_0670", "프로젝트 속성"), "-", "-", Module.GetAppResource("__SYS_3078", "복귀화면번호"));
                    }

                }
                // One row per existing Base screen, including screens with no references (count
                // shown as "-").
                foreach (var item in screens)
                    BaseInfos.Add(TransGridview(item));
                initGridView(dgBase, BaseInfos,BaseClick);
              
            }
            // Window screens are opened from Base screen objects and from history-alarm detail
            // views, so both are scanned. Only Base screens are searched for objects.
            if (isWindows)
            {
                // Windows screens that become the grid rows; references are looked up among Base
                // screens below.
                List<ScreenData> WindowsDatas = ScreenFunc.ScreenTypeGetData(Pdata, ScreenType.Windows);
                foreach (var item1 in ScreenFunc.ScreenTypeGetData(Pdata, ScreenType.Base))
                {
                    foreach (var item2 in item1.AllObjects)
                    {
                        var ObjectTypes = ObjectFunc.GetObjectObjectList(item2);
                        if (ObjectTypes == ObjectList.Graphic_Object_BitWindows)
                        {
                            GraphicBitWindows bitwindows = (GraphicBitWindows)item2;
                            // These guards skip bit-window objects that lack the nested setting
                            // holding the window's screen ID.
                            if (bitwindows == null)
                                continue;
                            if (bitwindows.FunctionSetting == null)
                                continue;
                            if (bitwindows.FunctionSetting.BitWindow == null)
                                continue;
                            ScreenCounterInfoCreate(bitwindows.FunctionSetting.BitWindow.ScreenID, WindowsScreenCounterInfos, item1.ScreenTitle + "(" + item1.ScreenNo.ToString() + ")", ObjectFunc.GetObjectType(item2), bitwindows.GraphicLayer.ObjectKey.ToString(), "");

                        }
                        else if (ObjectTypes == ObjectList.Graphic_Object_WordWindows)
                        {
                            GraphicWordWindows bitwindows = (GraphicWordWindows)item2;
                            if (bitwindows == null)
                                continue;
                            if (bitwindows.FunctionSetting == null)
                                continue;
                            if (bitwindows.FunctionSetting.WordWindow == null)
                                continue;
                            // Only the Number condition lists explicit screen IDs, and each entry
                            // in ScreenIDConditions counts as one reference.
                            if (bitwindows.FunctionSetting.WordWindow.WindowCondition == WordWindowCondition.Number)
                            {
                                foreach (var item in bitwindows.FunctionSetting.WordWindow.ScreenIDConditions)
                                {
                                    ScreenCounterInfoCreate(item.ScreenID, WindowsScreenCounterInfos,item1.ScreenTitle + "(" + item1.ScreenNo.ToString() + ")", ObjectFunc.GetObjectType(item2), bitwindows.GraphicLayer.ObjectKey.ToString(), "");
                                }
                            }
                        }
                        else
                        {
                            // Any other object may carry an access setting whose no-permission
                            // window is a window screen. Objects without the common setting or
                            // CMAuth are skipped.
                            var itemx = ObjectFunc.GetCommonSettingItem(item2);
                            if (itemx == null)
                                continue;
                            if (itemx.CMAuth == null)
                                continue;
                            // The no-permission window is counted only when it is enabled.
                            if (itemx.CMAuth.UseNoAuthWindow)
                            {
                                var item3 = ObjectFunc.GetGraphicsLayerItem(item2);
                                // Layer key falls back to "-" when the object has no graphics
                                // layer.
                                string Layer = "-"; if (item3 != null) Layer = item3.ObjectKey.ToString();
                                ScreenCounterInfoCreate(itemx.CMAuth.NoAuthWindowID, WindowsScreenCounterInfos, item1.ScreenTitle + "(" + item1.ScreenNo.ToString() + ")", ObjectFunc.GetObjectType(item2), Layer, Module.GetAppResource("__SYS_2273", "보안 - 권한 없음시 창번호"));
                            }
                        }
                        }
                }
                // Alarms with detail windows enabled refer to a window screen per condition, and
                // each condition is recorded separately.
                foreach(var item4 in Pdata.HistoryAlarm.GroupData)
                {
                    foreach(var item5 in item4.AlarmList)
                    {
                        if(item5.UseWindowsDetailShow)
                        {
                            foreach(var item6 in item5.Conditions)
                            {
                                // Zero-based position of the condition in its alarm's list, shown
                                // in the description. The first condition shows as 0 followed by
                                // the localized suffix.
                                int indexOfitem6 = item5.Conditions.IndexOf(item6);
                                ScreenCounterInfoCreate(item6.WindowScreenNumber, WindowsScreenCounterInfos, Module.GetAppResource("__SYS_0373", "이력알람") + "-" + item4.GroupName, "-", "-", indexOfitem6.ToString()+ Module.GetAppResource("__SYS_0552", "번")+" "+Module.GetAppResource("__SYS_0429", "상세윈도우보기"));
                            }
                        }
                    }
                }
                // Rows come from the Windows screens, with counts read from the tallies gathered
                // above.
                foreach (var item in WindowsDatas)
                    WindowsInfos.Add(TransGridview(item));
                initGridView(dgWindows, WindowsInfos, WindowsClick);
            }

            // Overlab screens are referenced only through each Base screen's list of overlap
            // screen numbers.
            if (isOverlab)
            {
                List<ScreenData> OverlabDatas = ScreenFunc.ScreenTypeGetData(Pdata, ScreenType.Overlab);
                foreach (var item1 in ScreenFunc.ScreenTypeGetData(Pdata, ScreenType.Base))
                {
                    // Each listed number is one reference, located at the Base screen that lists
                    // it.
                    foreach(var item6 in item1.OverLabScreenNo)
                    {

                        ScreenCounterInfoCreate(item6, OverlabScreenCounterInfos, item1.ScreenTitle + "(" + item1.ScreenNo.ToString() + ")","-","-", Module.GetAppResource("__SYS_2255", "오버랩"));

                    }
                }
                    // One row per existing Overlab screen.
                    foreach (var item in OverlabDatas)
                    OverlabInfos.Add(TransGridview(item));
                initGridView(dgOverlab, OverlabInfos, OverLabClick);
            }
            // Key screens are referenced by the project's four keypad settings and by ASCII and
            // number input objects that use a keypad.
            if (isKey)
            {
                List<ScreenData> KeyDatas = ScreenFunc.ScreenTypeGetData(Pdata, ScreenType.Key);
                // All four keypad entries are recorded whenever the key window settings exist,
                // with no per-entry enable check.
                if (Pdata.CommonSetting.KeyWindows != null)
                {
                    ScreenCounterInfoCreate(Pdata.CommonSetting.KeyWindows.KeyDec, KeyScreenCounterInfos, Module.GetAppResource("__SYS_0670", "프로젝트 속성"), "-", "-", Module.GetAppResource("__SYS_2274", "DEC키 화면번호"));
                    ScreenCounterInfoCreate(Pdata.CommonSetting.KeyWindows.KeyAscii, KeyScreenCounterInfos, Module.GetAppResource("__SYS_0670", "프로젝트 속성"), "-", "-", Module.GetAppResource("__SYS_2275", "ASCII키 화면번호"));
                    ScreenCounterInfoCreate(Pdata.CommonSetting.KeyWindows.KeyHex, KeyScreenCounterInfos, Module.GetAppResource("__SYS_0670", "프로젝트 속성"), "-", "-", Module.GetAppResource("__SYS_2276", "HEX키 화면"));
                    ScreenCounterInfoCreate(Pdata.CommonSetting.KeyWindows.KeyReal, KeyScreenCounterInfos, Module.GetAppResource("__SYS_0670", "프로젝트 속성"), "-", "-", Module.GetAppResource("__SYS_2277", "REAL키 화면"));

                }

                // Only Base screens are searched for input objects.
                foreach (var item1 in ScreenFunc.ScreenTypeGetData(Pdata, ScreenType.Base))
                {
                    foreach (var item2 in item1.AllObjects)
                    {
                        var ObjectTypes = ObjectFunc.GetObjectObjectList(item2);
                        if (ObjectTypes == ObjectList.Graphic_Object_ASCII_INPUT)
                        {
                            GraphicASCIIInput g1 = item2 as GraphicASCIIInput;
                            if (g1.Keypad == null)
                                continue;
                            // An input object counts only when its keypad is enabled; it then
                            // refers to the keypad's screen ID.
                            if (g1.Keypad.UseKeyPad == true)
                            {
                                ScreenCounterInfoCreate(g1.Keypad.ScreenID, KeyScreenCounterInfos, item1.ScreenTitle + "(" + item1.ScreenNo.ToString() + ")", ObjectFunc.GetObjectType(item2), g1.GraphicLayer.ObjectKey.ToString(), "");
                            }
                        }
                        else if (ObjectTypes == ObjectList.Graphic_Object_NumberInput)
                        {
                            GraphicNumberInput g1 = item2 as GraphicNumberInput;
                            if (g1.Keypad == null)
                                continue;
                            if (g1.Keypad.UseKeyPad == true)
                            {
                                ScreenCounterInfoCreate(g1.Keypad.ScreenID, KeyScreenCounterInfos, item1.ScreenTitle + "(" + item1.ScreenNo.ToString() + ")", ObjectFunc.GetObjectType(item2), g1.GraphicLayer.ObjectKey.ToString(), "");
                            }
                        }
                        else
                        {
                            // Object kinds without a keypad have no key-screen reference.
                            continue;
                        }
                    }
                }
                // One row per existing Key screen.
                foreach (var item in KeyDatas)
                    KeyInfos.Add(TransGridview(item));
                initGridView(dgKey, KeyInfos, keyClick);
            }


        }
        /// <summary>
        /// Records one reference to ScreenKey in infos: it finds or creates the tally for that
        /// number, bumps its counter and adds a detail row built from the four display strings.
        /// </summary>
        void ScreenCounterInfoCreate(int ScreenKey, List<ScreenCounterInfo> infos,string Location,string ObjectType,string ObjectID,string Desc)
        {
            // Reuses an existing tally so all references to one screen number add up on a single
            // object.
            ScreenCounterInfo g = FindScreenID(ScreenKey, infos);
            // First reference to this number: a new tally starts at counter 0 and is raised to 1
            // below.
            if (g == null)
            {
                g = new ScreenCounterInfo();
                g.ScreenIDNumber = ScreenKey;
            }

            // The counter rises in step with each row added to Megs.
            g.Counter++;
            g.Megs.Add(new DataGridinfoDetail() { Location = Location, ObjectType = ObjectType, ObjectID = ObjectID, Desc = Desc });
            // The entry is appended after it is updated; because it is the object FindScreenID
            // returned, any later lookup for this number sees every reference recorded so far.
            infos.Add(g);
        }
        /// <summary>
        /// Adds the four columns of a main grid and binds it to Values. Click is the per-type
        /// handler wired to each row's button, so it knows which detail grid to fill.
        /// </summary>
        void initGridView(DataGrid datagridview, 
              List<DataGridinfo> Values,  RoutedEventHandler Click)
        {
            DataGridTemplateColumn GridKeyNumberColumn = new DataGridTemplateColumn();
            GridKeyNumberColumn.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_2256", "화면 번호"), 80, DataGridHeaderHeight);
            GridKeyNumberColumn.CellTemplate = DataGridFunc.CreateTextBlock("KeyNumber",null,new Thickness(2));
            GridKeyNumberColumn.IsReadOnly = true;
            datagridview.Columns.Add(GridKeyNumberColumn);
            DataGridTemplateColumn GridisRemoveColumn = new DataGridTemplateColumn();
            GridisRemoveColumn.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_2278", "삭제여부"), 80, DataGridHeaderHeight);
            // The checkbox goes through cc_Checked and cc_Unchecked, which write isRemove on the
            // row that owns it.
            GridisRemoveColumn.CellTemplate = DataGridFunc.CreateCheckBox("isRemove", cc_Checked, cc_Unchecked);
            GridisRemoveColumn.IsReadOnly = true;

            datagridview.Columns.Add(GridisRemoveColumn);

            DataGridTemplateColumn GridDescColumn = new DataGridTemplateColumn();
            GridDescColumn.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_1780", "참조개수"), 80, DataGridHeaderHeight);
            GridDescColumn.CellTemplate = DataGridFunc.CreateTextBlock("Desc", null, new Thickness(2));
            GridDescColumn.IsReadOnly = true;

            datagridview.Columns.Add(GridDescColumn);

            DataGridTemplateColumn GridUserWindowSelect = new DataGridTemplateColumn();
            GridUserWindowSelect.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_1781", "참조보기"), 60, DataGridHeaderHeight);
            // The row's DataContext reaches the Click handler through the button, which is how it
            // finds the selected screen.
            GridUserWindowSelect.CellTemplate = DataGridFunc.CreateButton("...",Click, 0.5);
            GridUserWindowSelect.IsReadOnly = true;

            datagridview.Columns.Add(GridUserWindowSelect);
            // Bound to a plain List, so rows removed later need an explicit Items.Refresh (done in
            // Closing) to disappear.
            datagridview.ItemsSource = Values;
        }
        /// <summary>
        /// Adds the Location, ObjectID, ObjectType and Desc columns to a reference-detail grid.
        /// Items are supplied later by CoreRefDatas.
        /// </summary>
        void initDetalGridView(DataGrid datagridview) 
        {
            // Vertical padding of 5 above and below each cell's text.
            Thickness th = new Thickness(0, 5, 0, 5);
            DataGridTemplateColumn GridLocNameColumn = new DataGridTemplateColumn();
            GridLocNameColumn.CanUserResize = true;
            GridLocNameColumn.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_1783", "위치"), 100, DataGridHeaderHeight);
            GridLocNameColumn.CellTemplate = DataGridFunc.CreateTextBlock("Location", th, System.Windows.TextAlignment.Center);

            datagridview.Columns.Add(GridLocNameColumn);

            DataGridTemplateColumn GridObjectIDColumn = new DataGridTemplateColumn();
            GridObjectIDColumn.CanUserResize = true;
            GridObjectIDColumn.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_0565", "오브젝트ID"), 100, DataGridHeaderHeight);
            GridObjectIDColumn.CellTemplate = DataGridFunc.CreateTextBlock("ObjectID", th, System.Windows.TextAlignment.Center);

            datagridview.Columns.Add(GridObjectIDColumn);

            DataGridTemplateColumn GridObjectTypeColumn = new DataGridTemplateColumn();
            GridObjectTypeColumn.CanUserResize = true;
            GridObjectTypeColumn.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_2279", "오브젝트종류"), 100, DataGridHeaderHeight);
            GridObjectTypeColumn.CellTemplate = DataGridFunc.CreateTextBlock("ObjectType", th, System.Windows.TextAlignment.Center);

            datagridview.Columns.Add(GridObjectTypeColumn);

            DataGridTemplateColumn GridDescColumn = new DataGridTemplateColumn();
            GridDescColumn.CanUserResize = true;
            GridDescColumn.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_0426", "기타"), 300, DataGridHeaderHeight);
            GridDescColumn.CellTemplate = DataGridFunc.CreateTextBlock("Desc", th, System.Windows.TextAlignment.Center);
            datagridview.Columns.Add(GridDescColumn);
        }
        /// <summary>
        /// Shows the references for the selected row in the detail grid of the given type, or
        /// empties that grid when the screen has no recorded references.
        /// </summary>
        void CoreRefDatas(ScreenType Types,DataGridinfo SelectData)
        {
            switch (Types)
            {
                case ScreenType.Base:
                    // A null RefTag means TransGridview found no tally for this screen number.
                    if(SelectData.RefTag==null)
                    {
                        dgBaseref.ItemsSource = null;
                    }
                    else
                    {
                        dgBaseref.ItemsSource = SelectData.RefTag.Megs;
                    }
                    break;
                    case ScreenType.Windows:
                    if (SelectData.RefTag == null)
                    {
                        dgWindowsref.ItemsSource = null;
                    }
                    else
                    {
                        dgWindowsref.ItemsSource = SelectData.RefTag.Megs;
                    }
                    break;
                case ScreenType.Overlab:
                    if (SelectData.RefTag == null)
                    {
                        dgOverlabref.ItemsSource = null;
                    }
                    else
                    {
                        dgOverlabref.ItemsSource = SelectData.RefTag.Megs;
                    }
                    break;
                case ScreenType.Key:
                    if (SelectData.RefTag == null)
                    {
                        dgKeyref.ItemsSource = null;
                    }
                    else
                    {
                        dgKeyref.ItemsSource = SelectData.RefTag.Megs;
                    }
                    break;
            }
        }
        /// <summary>
        /// Row-button handler for the Base grid; the other three differ only in the type passed on.
        /// </summary>
        void BaseClick(object sender, RoutedEventArgs e)
        {
  
            // The button's DataContext is the DataGridinfo row it was created for.
            var test = (sender as FrameworkElement).DataContext as DataGridinfo;
            CoreRefDatas(ScreenType.Base, test);
        }
        void WindowsClick(object sender, RoutedEventArgs e)
        {
            var test = (sender as FrameworkElement).DataContext as DataGridinfo;
            CoreRefDatas(ScreenType.Windows, test);
        }
        void keyClick(object sender, RoutedEventArgs e)
        {
            var test = (sender as FrameworkElement).DataContext as DataGridinfo;
            CoreRefDatas(ScreenType.Key, test);
        }
        void OverLabClick(object sender, RoutedEventArgs e)
        {
            var test = (sender as FrameworkElement).DataContext as DataGridinfo;
            CoreRefDatas(ScreenType.Overlab, test);
        }
        /// <summary>
        /// Rows of the four main grids, filled in Load and pruned in place by ScreenRemove.
        /// </summary>
        List<DataGridinfo> BaseInfos = new List<DataGridinfo>();
        List<DataGridinfo> WindowsInfos = new List<DataGridinfo>();
        List<DataGridinfo> OverlabInfos = new List<DataGridinfo>();
        List<DataGridinfo> KeyInfos = new List<DataGridinfo>();
        /// <summary>
        /// Marks the clicked row for removal; cc_Unchecked clears the mark.
        /// </summary>
        void cc_Checked(object sender, RoutedEventArgs e)
        {
            var test = (sender as FrameworkElement).DataContext as DataGridinfo;
            test.isRemove = true;
        }
        void cc_Unchecked(object sender, RoutedEventArgs e)
        {
            var test = (sender as FrameworkElement).DataContext as DataGridinfo;
            test.isRemove = false;

        }

      
        /// <summary>
        /// Turns one screen into a grid row. The count and reference link come from the tally list
        /// matching the screen's type, so the tallies must be complete before this runs.
        /// </summary>
        DataGridinfo TransGridview(ScreenData ScData)
        {
            DataGridinfo DGInfos = new DataGridinfo();
            DGInfos.KeyNumber = ScData.ScreenNo;
            DGInfos.isRemove = false;
            // Default shown when no tally matches, such as a screen nothing points at.
            DGInfos.Desc = "-";
            // A screen type outside the four cases keeps "-" and no RefTag.
            switch (ScData.Type)
            {
                case ScreenType.Base:
                    ScreenCounterInfo basedata = BaseScreenCounterInfos.Find(CheckData => CheckData.ScreenIDNumber == ScData.ScreenNo);
                    if (basedata != null)
                    {
                        DGInfos.Desc = basedata.Counter.ToString();
                        DGInfos.RefTag = basedata;
                    }
                    break;
                case ScreenType.Windows:
                    ScreenCounterInfo windowsdata = WindowsScreenCounterInfos.Find(CheckData => CheckData.ScreenIDNumber == ScData.ScreenNo);
                    if (windowsdata != null)
                    {
                        DGInfos.Desc = windowsdata.Counter.ToString();
                        DGInfos.RefTag = windowsdata;
                    }
                    break;
                case ScreenType.Overlab:
                    ScreenCounterInfo overlabdata = OverlabScreenCounterInfos.Find(CheckData => CheckData.ScreenIDNumber == ScData.ScreenNo);
                    if (overlabdata != null)
                    {
                        DGInfos.Desc = overlabdata.Counter.ToString();
                        DGInfos.RefTag = overlabdata;
                    }
                    break;
                case ScreenType.Key:
                    ScreenCounterInfo keydata = KeyScreenCounterInfos.Find(CheckData => CheckData.ScreenIDNumber == ScData.ScreenNo);
                    if (keydata != null)
                    {
                        DGInfos.Desc = keydata.Counter.ToString();
                        DGInfos.RefTag = keydata;
                    }
                    break;
            }
            // Kept so that removal can pass the screen itself to the main window.
            DGInfos.Tag = ScData;
            return DGInfos;
        }
        /// <summary>
        /// Closing the window raises Closing, which performs the removals and may cancel the close.
        /// </summary>
        private void btnokay_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Per-type completion flags. Once a type is marked complete, later close attempts skip its
        /// removal.
        /// </summary>
        bool BaseComplete = false;
        bool WindowsComplete = false;
        bool OverlabComplete = false;
        bool KeyComplete = false;
        /// <summary>
        /// Removes the checked rows' screens if enough are checked. It returns true when more must
        /// still be checked, which tells the caller to cancel the close, and false after removing.
        /// </summary>
        private bool ScreenRemove(string ScreenType,List<DataGridinfo> ValueDatas,int ScreenCount,int MaxScreenCounter)
        {
            bool RetValue = false;
            
            // Collects the checked rows first, so that ValueDatas is not modified while it is
            // being iterated.
            List<DataGridinfo> RemoveDatas = new List<DataGridinfo>();
            foreach(var item in ValueDatas)
            {
                if (item.isRemove)
                    RemoveDatas.Add(item);
            }
            int CountData = RemoveDatas.Count;
            // Required removals are the excess over the limit. Count 12 with a limit of 10 gives
            // 2.
            int RemoveCounter = Math.Abs(ScreenCount - MaxScreenCounter);
            // Too few checked: the message shows the shortfall. With 2 required and 1 checked it
            // reports 1 remaining, and nothing is removed.
            if (RemoveCounter > CountData)
            {
                sydetro.Type.MessageBoxEx.Show(ScreenType + " " + RemoveCounter.ToString() +  Module.GetAppResource("__SYS_2280", "개를 삭제 해야 합니다.") + Module.GetAppResource("__SYS_2281", "남은 삭제 개수") + " : " + (RemoveCounter-CountData).ToString(), MessageBoxButton.OK, MessageBoxImage.Error);
                RetValue = true;
            }
            else
            {

                // Every checked row is removed, including any beyond the required number.
                foreach (var item in RemoveDatas)
                {
                    // Rows without a screen are left in place.
                    if (item.Tag is null)
                        continue;
                    // Deletes the screen from the project tree through the main window, then drops
                    // its row from the grid's list.
                    main.RemoveScreenTree(Pdata, item.Tag, false);
                    ValueDatas.Remove(item);
                }

                BaseComplete = true;
            }
            
            
            return RetValue;
        }
        /// <summary>
        /// Runs removal for each over-limit type in the order Base, Windows, Overlab, Key. The
        /// first type with too few checked rows cancels the close and selects its tab. Types
        /// already done stay done, so the next close attempt resumes at the type that stopped it.
        /// </summary>
        private void FrmTransScreen_Closing(object sender, CancelEventArgs e)
        {
            bool isCondition = false;
            // Types that were within their limit are skipped entirely.
            if (isBase)
            {
                if (!BaseComplete)
                {
                    isCondition = ScreenRemove(Module.GetAppResource("__SYS_0366", "베이스 화면"), BaseInfos, BaseCount, Pdata.TargetMachine.ReferenceComm.BaseScreenInfo.MaxScreenCounter);
                    if(!isCondition)
                    {
                        // The grid is bound to a List, so removed rows only disappear after a
                        // manual refresh.
                        dgBase.Items.Refresh();
                        BaseComplete = true;
                        // Hides the finished tab so the user sees only the types still needing
                        // choices.
                        tabBase.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    // Cancels this close and sends the user to the tab that still needs more
                    // screens checked, before any later type is processed.
                    if (isCondition)
                    {
                        tabBase.IsSelected = true;
                        e.Cancel = isCondition;
                        return;
                    }
                }
            }
            // Same handling for window screens, reached only after Base is done or not needed.
            if (isWindows)
            {
                if (!WindowsComplete)
                {
                    isCondition = ScreenRemove(Module.GetAppResource("__SYS_0367", "윈도우 화면"), WindowsInfos, WindowsCount, Pdata.TargetMachine.ReferenceComm.WindowsScreenInfo.MaxScreenCounter);
                    if (!isCondition)
                    {
                        dgWindows.Items.Refresh();
                        WindowsComplete = true;
                        tabWindows.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    if (isCondition)
                    {
                        tabWindows.IsSelected = true;
                        e.Cancel = isCondition;
                        return;
                    }
                }

             
            }
            // Same handling for overlap screens.
            if (isOverlab)
            {
                if (!OverlabComplete)
                {
                    isCondition = ScreenRemove(Module.GetAppResource("__SYS_0369", "오버랩 화면"), OverlabInfos, OverlabCount, Pdata.TargetMachine.ReferenceComm.OverlabScreenInfo.MaxScreenCounter);
                    if (!isCondition)
                    {
                        dgOverlab.Items.Refresh();
                        OverlabComplete = true;
                        tabOverlab.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    if (isCondition)
                    {
                        tabOverlab.IsSelected = true;
                        e.Cancel = isCondition;
                        return;
                    }
                }
                
            }
            // Same handling for key screens; if all four pass, the close proceeds.
            if (isKey)
            {
                if (!KeyComplete)
                {
                    isCondition = ScreenRemove(Module.GetAppResource("__SYS_0368", "키 윈도우 화면"), KeyInfos, KeyCount, Pdata.TargetMachine.ReferenceComm.KeyScreenInfo.MaxScreenCounter);
                    if (!isCondition)
                    {
                        dgKey.Items.Refresh();
                        KeyComplete = true;
                        TabKey.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    if (isCondition)
                    {
                        TabKey.IsSelected = true;
                        e.Cancel = isCondition;
                        return;
                    }
                }

               
                }
            }
    }
}
