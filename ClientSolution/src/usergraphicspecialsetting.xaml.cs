/*
 * Edits one special-function setting of a screen button and writes every choice back into the
 * SpecialFunction passed to Load. Load fills the selection boxes from enum code lists, from
 * project data (alarm groups, hot-key screens, font-table languages) and from the objects on the
 * main window's last screen, then wires their change handlers. Choosing a function type switches
 * between the special-button, ASCII-key and Unicode panels. For special buttons, a large-type
 * choice fills the detail list, and the detail choice shows at most one extra input and rebuilds
 * the packed function ID. Data, ShowUserControl and main.LastScreenData are shared by all
 * handlers, and RefreshTargetObjectID with GetObjectNameValue keeps Data.TargetObjectID within the
 * objects a function can target.
 */
using sydetro;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using sydetro.Base;
using System.Windows.Controls;
using DevExpress.Xpf.NavBar;
using sydetro.Wpf.Tool;
using sydetro.Wpf.Tool.UI;
using System.Data;
using den = System.Windows;
using LibrarySolution;
using System.Windows.Media;
using dem = System.Windows.Media;
using Color = System.Windows.Media.Color;
using System.Windows.Input;

namespace ClientSolution
{
    /// <summary>
    /// UserGraphicSpecialSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserGraphicSpecialSetting : UserControl
    {
        /// <summary>
        /// Taken from the client's main window; every object list below is read from its
        /// LastScreenData when it is built, so it reflects the screen open at that moment.
        /// </summary>
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// The extra input currently shown for the chosen detail function; it is passed by ref to
        /// UIControlFunc.IsShowUserControl and collapsed when a detail needs no extra input.
        /// </summary>
        private den.FrameworkElement ShowUserControl = null;
        /// <summary>
        /// Replaced by the caller's instance in Load, so every handler edits the caller's
        /// SpecialFunction in place; this initial object only serves until Load runs.
        /// </summary>
        private SpecialFunction Data = new SpecialFunction();
        /// <summary>
        /// Function-type choices; Load hands this list to txtextypes, so the reference data applied
        /// through SET_GraphicSpecial_BASE_FunctionType before Load is what the combo receives.
        /// </summary>
        private List<sydetro.Type.NameValue> FunctionTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(SpecialFunctionType));
        /// <summary>
        /// Large-type choices for special buttons; spKind gets this list, and the first entry is
        /// the fallback when the stored large type is not in it.
        /// </summary>
        private List<sydetro.Type.NameValue> LargeTypeItems = COMMCODEINFO.GetCommCodeListNameValue(typeof(SpButtonLargeType));
        /// <summary>
        /// One detail list per large type; the spKind handler picks one of these lists by large
        /// type each time it runs, so changes made through the SET_ methods show up on the next
        /// large-type selection.
        /// </summary>
        private List<sydetro.Type.NameValue> HistoryExplore_SubItems = COMMCODEINFO.GetCommCodeListNameValue(typeof(HistoryExplore_Sub));
        private List<sydetro.Type.NameValue> AlrarmExplore_SubItems = COMMCODEINFO.GetCommCodeListNameValue(typeof(AlrarmExplore_Sub));
        private List<sydetro.Type.NameValue> LoggingTrend_SubItems = COMMCODEINFO.GetCommCodeListNameValue(typeof(LoggingTrend_Sub));
        private List<sydetro.Type.NameValue> LoggingTable_SubItems = COMMCODEINFO.GetCommCodeListNameValue(typeof(LoggingTable_Sub));
        private List<sydetro.Type.NameValue> SystemLoggingTable_SubItems = COMMCODEINFO.GetCommCodeListNameValue(typeof(SystemLoggingTable_Sub));
        private List<sydetro.Type.NameValue> RecipeEditor_SubItems = COMMCODEINFO.GetCommCodeListNameValue(typeof(RecipeEditor_Sub));
        private List<sydetro.Type.NameValue> FileManager_SubItems = COMMCODEINFO.GetCommCodeListNameValue(typeof(FileManager_Sub));
        private List<sydetro.Type.NameValue> Filelist_SubItems = COMMCODEINFO.GetCommCodeListNameValue(typeof(Filelist_Sub));
        private List<sydetro.Type.NameValue> Multimedia_SubItems = COMMCODEINFO.GetCommCodeListNameValue(typeof(Multimedia_Sub));
        private List<sydetro.Type.NameValue> Another_SubItems = COMMCODEINFO.GetCommCodeListNameValue(typeof(Another_Sub));
        private List<sydetro.Type.NameValue> ControlKey_SubItems = COMMCODEINFO.GetCommCodeListNameValue(typeof(ControlKey_Sub));

        public UserGraphicSpecialSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the target-object box with the objects of one kind on the last screen and keeps
        /// Data.TargetObjectID inside that list. Each entry shows ObjectName followed by ObjectKey
        /// and uses the key as its value: an object "Trend" with key 12 becomes text "Trend12",
        /// value "12". For switches, specialFunctionType narrows the choice to key-input or
        /// touch-input ASCII input displays; the default Base accepts any ASCII input display.
        /// </summary>
        private void GetObjectNameValue(ObjectList ObjectType, SpecialFunctionType specialFunctionType = SpecialFunctionType.Base)
        {
            List<sydetro.Type.NameValue> listData = new List<sydetro.Type.NameValue>();

            // Each branch walks AllObjects in order and only keeps objects whose object kind
            // matches; kinds without a branch leave the list empty.
            if (ObjectType == ObjectList.Switch)
            {
                for (int i = 0; i < main.LastScreenData.AllObjects.Count; i++)
                {
                    if (ObjectFunc.GetObjectObjectList(main.LastScreenData.AllObjects[i]) == ObjectType)
                    {
                        GraphicASCIIDisplay varSwitch = main.LastScreenData.AllObjects[i] as GraphicASCIIDisplay;
                        
                        // Key-operation input can only target ASCII input displays set for key
                        // input.
                        if (specialFunctionType == SpecialFunctionType.KeyOperationInput)
                        {
                            if (varSwitch.inputType == TextInputType.KeyInput &&
                              varSwitch.DisplayType == DisplayType.ASCIIInput)
                            {
                                listData.Add(new sydetro.Type.NameValue(varSwitch.GraphicLayer.ObjectName + varSwitch.GraphicLayer.ObjectKey.ToString(), varSwitch.GraphicLayer.ObjectKey.ToString()));
                            }
                        }
                        else if(specialFunctionType == SpecialFunctionType.TouchPress)
                        {
                            // Touch press can only target ASCII input displays set for touch
                            // input.
                            if (varSwitch.inputType == TextInputType.TouchInput &&
                               varSwitch.DisplayType == DisplayType.ASCIIInput)
                            {
                                listData.Add(new sydetro.Type.NameValue(varSwitch.GraphicLayer.ObjectName + varSwitch.GraphicLayer.ObjectKey.ToString(), varSwitch.GraphicLayer.ObjectKey.ToString()));
                            }
                        }
                        else
                        {
                            // Any other function type accepts every ASCII input display, whatever
                            // its input method.
                            if (varSwitch.DisplayType == DisplayType.ASCIIInput )
                            {
                                listData.Add(new sydetro.Type.NameValue(varSwitch.GraphicLayer.ObjectName + varSwitch.GraphicLayer.ObjectKey.ToString(), varSwitch.GraphicLayer.ObjectKey.ToString()));
                            }
                        }
                    }
                }
            }
            else if (ObjectType == ObjectList.LogAlarm)
            {
                // Reached for the HistoryExplorer large type; every alarm-log object on the screen
                // is listed without further filtering.
                for (int i = 0; i < main.LastScreenData.AllObjects.Count; i++)
                {
                    if (ObjectFunc.GetObjectObjectList(main.LastScreenData.AllObjects[i]) == ObjectType)
                    {
                        GraphicLogAlarm varAlarmLog = main.LastScreenData.AllObjects[i] as GraphicLogAlarm;
                            listData.Add(new sydetro.Type.NameValue(varAlarmLog.GraphicLayer.ObjectName + varAlarmLog.GraphicLayer.ObjectKey.ToString(), varAlarmLog.GraphicLayer.ObjectKey.ToString()));
                    }
                }
            }
            else if (ObjectType == ObjectList.AlrarmExplorer)
            {
                for (int i = 0; i < main.LastScreenData.AllObjects.Count; i++)
                {
                    if (ObjectFunc.GetObjectObjectList(main.LastScreenData.AllObjects[i]) == ObjectType)
                    {
                        GraphicAlarmExplorer varAlarmExplorer = main.LastScreenData.AllObjects[i] as GraphicAlarmExplorer;
                            listData.Add(new sydetro.Type.NameValue(varAlarmExplorer.GraphicLayer.ObjectName + varAlarmExplorer.GraphicLayer.ObjectKey.ToString(), varAlarmExplorer.GraphicLayer.ObjectKey.ToString()));
                        }
                }
            }
            else if (ObjectType == ObjectList.LoggingTrend)
            {
                for (int i = 0; i < main.LastScreenData.AllObjects.Count; i++)
                {
                    if (ObjectFunc.GetObjectObjectList(main.LastScreenData.AllObjects[i]) == ObjectType)
                    {
                        GraphicLoggingTrend varLogtendency = main.LastScreenData.AllObjects[i] as GraphicLoggingTrend;
                            listData.Add(new sydetro.Type.NameValue(varLogtendency.GraphicLayer.ObjectName + varLogtendency.GraphicLayer.ObjectKey.ToString(), varLogtendency.GraphicLayer.ObjectKey.ToString()));
                    }
                }
            }
            else if (ObjectType == ObjectList.LoggingTable)
            {
                for (int i = 0; i < main.LastScreenData.AllObjects.Count; i++)
                {
                    if (ObjectFunc.GetObjectObjectList(main.LastScreenData.AllObjects[i]) == ObjectType)
                    {
                        GraphicLogTable varLogTable = main.LastScreenData.AllObjects[i] as GraphicLogTable;
                            listData.Add(new sydetro.Type.NameValue(varLogTable.GraphicLayer.ObjectName + varLogTable.GraphicLayer.ObjectKey.ToString(), varLogTable.GraphicLayer.ObjectKey.ToString()));
                    }
                }
            }
            else if (ObjectType == ObjectList.SystemLoggingTable)
            {
                for (int i = 0; i < main.LastScreenData.AllObjects.Count; i++)
                {
                    if (ObjectFunc.GetObjectObjectList(main.LastScreenData.AllObjects[i]) == ObjectType)
                    {
                        GraphicSystemLoggingTable varLogTable = main.LastScreenData.AllObjects[i] as GraphicSystemLoggingTable;
                            listData.Add(new sydetro.Type.NameValue(varLogTable.GraphicLayer.ObjectName + varLogTable.GraphicLayer.ObjectKey.ToString(), varLogTable.GraphicLayer.ObjectKey.ToString()));
                    }
                }
            }
            else if (ObjectType == ObjectList.RecipeListEditor)
            {
                for (int i = 0; i < main.LastScreenData.AllObjects.Count; i++)
                {
                    if (ObjectFunc.GetObjectObjectList(main.LastScreenData.AllObjects[i]) == ObjectType)
                    {
                        GraphicRecipeListEdit varRecipeEditor = main.LastScreenData.AllObjects[i] as GraphicRecipeListEdit;
                            listData.Add(new sydetro.Type.NameValue(varRecipeEditor.GraphicLayer.ObjectName + varRecipeEditor.GraphicLayer.ObjectKey.ToString(), varRecipeEditor.GraphicLayer.ObjectKey.ToString()));
                    }
                }
            }
            else if (ObjectType == ObjectList.FileManager)
            {
                for (int i = 0; i < main.LastScreenData.AllObjects.Count; i++)
                {
                    if (ObjectFunc.GetObjectObjectList(main.LastScreenData.AllObjects[i]) == ObjectType)
                    {
                        GraphicFileManager varFileManager = main.LastScreenData.AllObjects[i] as GraphicFileManager;
                            listData.Add(new sydetro.Type.NameValue(varFileManager.GraphicLayer.ObjectName + varFileManager.GraphicLayer.ObjectKey.ToString(), varFileManager.GraphicLayer.ObjectKey.ToString()));
                    }
                }
            }
            else if (ObjectType == ObjectList.FileList)
            {
                for (int i = 0; i < main.LastScreenData.AllObjects.Count; i++)
                {
                    if (ObjectFunc.GetObjectObjectList(main.LastScreenData.AllObjects[i]) == ObjectType)
                    {
                        GraphicFileList varFileManager = main.LastScreenData.AllObjects[i] as GraphicFileList;
                            listData.Add(new sydetro.Type.NameValue(varFileManager.GraphicLayer.ObjectName + varFileManager.GraphicLayer.ObjectKey.ToString(), varFileManager.GraphicLayer.ObjectKey.ToString()));
                    }
                }
            }
            else if (ObjectType == ObjectList.Multimedia)
            {
                for (int i = 0; i < main.LastScreenData.AllObjects.Count; i++)
                {
                    if (ObjectFunc.GetObjectObjectList(main.LastScreenData.AllObjects[i]) == ObjectType)
                    {
                        GraphicMultimedia varMultimedia = main.LastScreenData.AllObjects[i] as GraphicMultimedia;
                            listData.Add(new sydetro.Type.NameValue(varMultimedia.GraphicLayer.ObjectName + varMultimedia.GraphicLayer.ObjectKey.ToString(), varMultimedia.GraphicLayer.ObjectKey.ToString()));
                     }
                }
            }
            else if (ObjectType == ObjectList.OptionList)
            {
                // Reached for the ControlKeyCommand large type; only option lists whose display
                // data type is Input are offered.
                for (int i = 0; i < main.LastScreenData.AllObjects.Count; i++)
                {
                    if (ObjectFunc.GetObjectObjectList(main.LastScreenData.AllObjects[i]) == ObjectType)
                    {
                        GraphicOptionList varOptionList = main.LastScreenData.AllObjects[i] as GraphicOptionList;
                        if(varOptionList.DisplayDataType == OptionListDataTypes.Input)
                        {
                            listData.Add(new sydetro.Type.NameValue(varOptionList.GraphicLayer.ObjectName + varOptionList.GraphicLayer.ObjectKey.ToString(), varOptionList.GraphicLayer.ObjectKey.ToString()));
                        }
                    }
                }
            }


            // The list replaces whatever was shown for the previous object kind.
            this.txtexObjectTargetId.ListData = listData;
            // Any later selection writes the chosen object key into Data.TargetObjectID, parsed
            // from the value text.
            this.txtexObjectTargetId.EventTextChanged = (target) =>
            {
                Data.TargetObjectID = target.Text.ToInteger();
            };

            // Keeps the stored target when it is still on the screen, otherwise falls back to the
            // first object; with values "3" and "7", a stored 7 stays 7 while a stored 5 becomes
            // "3".
            if (this.txtexObjectTargetId.ListData != null && this.txtexObjectTargetId.ListData.Count > 0)
            {
                if (txtexObjectTargetId.ListData.Exists(data => data.Value == Data.TargetObjectID.ToString()))
                    this.txtexObjectTargetId.Text = Data.TargetObjectID.ToString();
                else
                    this.txtexObjectTargetId.Text = this.txtexObjectTargetId.ListData[0].Value;
            }
            else
            {
                // With no matching object on the screen the target is reset to 0 rather than left
                // pointing at an object that is not listed.
                Data.TargetObjectID = 0;
            }
        }

        /// <summary>
        /// Rebuilds the target-object list for the current function type. Nothing happens when no
        /// screen has been opened yet, and function types other than Base, KeyOperationInput and
        /// TouchPress leave the box as it is. Called after a large type is chosen and when the
        /// key-input or touch panels are shown.
        /// </summary>
        private void RefreshTargetObjectID()
        {
            if (main.LastScreenData != null)
            {
                switch (Data.FunctionType)
                {
                    case SpecialFunctionType.Base:
                        // Byte 0 of the decoded function ID holds the large type; bytes 1 to 3 are
                        // the detail function and two extra values, in the order
                        // SETSpecialFunctionIDByte takes them.
                        byte[] bytes = SpeicalButtonFunc.GETSpecialFunctionIDByte((ushort)Data.Button.SpecialFunctionID);
                        // For the 'another' large type, the target field is disabled.
                        // Every other large type enables it again.
                        SpButtonLargeType SpBigButton = (SpButtonLargeType)bytes[0];
                        if(SpBigButton == SpButtonLargeType.Another)
                        {
                            this.txtexObjectTargetId.IsEnabled = false;

                        }
                        else
                        {
                            this.txtexObjectTargetId.IsEnabled = true;
                        }

                        // Maps each large type to the kind of screen object its function acts on;
                        // large types outside this switch keep the previous list.
                        switch (((SpButtonLargeType)bytes[0]))
                        {
                            case SpButtonLargeType.HistoryExplorer:
                                GetObjectNameValue(ObjectList.LogAlarm);
                                break;
                            case SpButtonLargeType.AlrarmExplorer:
                                GetObjectNameValue(ObjectList.AlrarmExplorer);
                                break;
                            case SpButtonLargeType.LoggingTrend:
                                GetObjectNameValue(ObjectList.LoggingTrend);
                                break;
                            case SpButtonLargeType.OutputLogtable:
                                GetObjectNameValue(ObjectList.LoggingTable);
                                break;
                            case SpButtonLargeType.OutputSystemLogtable:
                                GetObjectNameValue(ObjectList.SystemLoggingTable);
                                break;
                            case SpButtonLargeType.RecipeEditor:
                                GetObjectNameValue(ObjectList.RecipeListEditor);
                                break;
                            case SpButtonLargeType.FileManager:
                                GetObjectNameValue(ObjectList.FileManager);
                                break;
                            case SpButtonLargeType.FileList:
                                GetObjectNameValue(ObjectList.FileList);
                                break;
                            case SpButtonLargeType.Multimedia:
                                GetObjectNameValue(ObjectList.Multimedia);
                                break;
                            case SpButtonLargeType.ControlKeyCommand:
                                GetObjectNameValue(ObjectList.OptionList);
                                break;
                            case SpButtonLargeType.Another:
                                GetObjectNameValue(ObjectList.Switch);
                                break;
                        }
                        break;      
                    // Key-operation input and touch press both target switches, filtered by their
                    // input method inside GetObjectNameValue.
                    case SpecialFunctionType.KeyOperationInput:
                        GetObjectNameValue(ObjectList.Switch, SpecialFunctionType.KeyOperationInput);
                        break;
                    case SpecialFunctionType.TouchPress:
                        GetObjectNameValue(ObjectList.Switch, SpecialFunctionType.TouchPress);
                        break;
                }
            }
        }

        /// <summary>
        /// Binds the control to one SpecialFunction and the project it belongs to. The order
        /// matters: each sub-list and its handler are set up before the function-type box is given
        /// its stored value, because selecting a type builds the large-type and detail handlers
        /// that read those lists. Handlers are attached with +=, so every call adds one more
        /// subscription to the same boxes.
        /// </summary>
        public void Load(SpecialFunction _Data,ProjectData Pdata)
        {
            Data = _Data;

            // Special-button handlers below write into Data.Button without null checks, so a
            // missing button is created first.
            if (Data.Button == null)Data.Button = new SpecialButton();

            //알람
            txtexS6.EventTextChangedExtend += txtexS9_EventTextChangedExtend;
            // Alarm-state choices with values "0" to "4"; the selected value becomes byte 2 of the
            // function ID for HistoryExplorer detail 5.
            txtexS6.ListData = new List<sydetro.Type.NameValue>
            {
                new sydetro.Type.NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0012", "발생"), "0"),
                new sydetro.Type.NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0097", "확인"), "1"),
                new sydetro.Type.NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0015", "복구"), "2"),
                new sydetro.Type.NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0423", "미확인"), "3"),
                new sydetro.Type.NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0130", "미복구"), "4")
            };
            // Without alarm history data txtexS10 keeps no list, and choosing the alarm-group
            // detail later shows a message instead of a selection.
            if (Pdata.HistoryAlarm != null)
            {
                // 알람 그룹
                txtexS10.EventTextChangedExtend += txtexS1_EventTextChangedExtend;
                List<sydetro.Type.NameValue> GroupList = new List<sydetro.Type.NameValue>();
                // "ALL" is offered first with value 0, ahead of the project's groups, which use
                // their AlarmGroupID as value.
                GroupList.Add(new sydetro.Type.NameValue("ALL", 0));
                foreach (HistoryAlarmGroup itm in Pdata.HistoryAlarm.GroupData)
                {
                    GroupList.Add(new sydetro.Type.NameValue(itm.GroupName, itm.AlarmGroupID));
                }
                txtexS10.ListData = GroupList;
            }
            // Key windows are the project's hot-key screens, listed by screen number in ascending
            // order; the number itself is both text and value.
            txtexKeyWindowNumber.EventTextChangedExtend += TxtexKeyWindowNumber_EventTextChangedExtend;
            List<sydetro.Type.NameValue> ShowWindowList = new List<sydetro.Type.NameValue>();
            List<int> ShowWindowSortList = new List<int>();
            foreach(ScreenData itm in Pdata.AllScreens)
            {
                if(itm.Type == ScreenType.HotKey)
                {
                    ShowWindowSortList.Add(itm.ScreenNo);
                }
            }
            ShowWindowSortList.Sort();
            foreach(int Shortnum in ShowWindowSortList)
            {
                ShowWindowList.Add(new sydetro.Type.NameValue(Shortnum.ToString(), Shortnum));
            }
            txtexKeyWindowNumber.ListData = ShowWindowList;

            // Language choices use their position in the font table as value, so
            // SpecialFunctionValue[0] stores an index into VectorFontTableLangInfos or
            // BitmapFontTableLangs, not a language code.
            if (Pdata.AllResource != null)
            {
                // 다국어
                if (Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos.Count != 0)
                {
                    txtexS71.EventTextChangedExtend += txtexS71_EventTextChangedExtend;
                    List<sydetro.Type.NameValue> lstData = new List<sydetro.Type.NameValue>();
                    for (int i = 0; i < Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos.Count; i++)
                        lstData.Add(new sydetro.Type.NameValue(LanguageFunc.FindLanguageVectorDisplayName(Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos[i].Lang), i));
                    txtexS71.ListData = lstData;
                }

                // 비트맵 다국어
                if (Pdata.CommonSetting.ResoruceSetting.BitmapFontTableLangs.Count != 0)
                {
                    txtbitmapLangsTable.EventTextChangedExtend += txtbitmapLangsTable_EventTextChangedExtend;
                    List<sydetro.Type.NameValue> lstData = new List<sydetro.Type.NameValue>();
                    for (int i = 0; i < Pdata.CommonSetting.ResoruceSetting.BitmapFontTableLangs.Count; i++)
                        lstData.Add(new sydetro.Type.NameValue(LanguageFunc.FindLanguageBitmapDisplayName(Pdata.CommonSetting.ResoruceSetting.BitmapFontTableLangs[i].Lang), i));
                    txtbitmapLangsTable.ListData = lstData;
                }
            }

            // File-list objects on the last screen are offered as both copy source and copy
            // destination; both lists hold the same entries, but the start and end boxes need
            // separate list instances.
            if (main.LastScreenData != null)
            {
                List<sydetro.Type.NameValue> CopyStartData = new List<sydetro.Type.NameValue>();
                List<sydetro.Type.NameValue> CopyEndData = new List<sydetro.Type.NameValue>();
                List<sydetro.Type.NameValue> queue = new List<sydetro.Type.NameValue>();
                for (int i = 0; i < main.LastScreenData.AllObjects.Count; i++)
                {
                    if (ObjectFunc.GetObjectObjectList(main.LastScreenData.AllObjects[i]) == ObjectList.FileList)
                    {
                        GraphicFileList varFileManager = main.LastScreenData.AllObjects[i] as GraphicFileList;
                        CopyStartData.Add(new sydetro.Type.NameValue(varFileManager.GraphicLayer.ObjectName + varFileManager.GraphicLayer.ObjectKey.ToString(), varFileManager.GraphicLayer.ObjectKey.ToString()));
                        CopyEndData.Add(new sydetro.Type.NameValue(varFileManager.GraphicLayer.ObjectName + varFileManager.GraphicLayer.ObjectKey.ToString(), varFileManager.GraphicLayer.ObjectKey.ToString()));
                    }
                }

                this.txtcopyStart.ListData = CopyStartData;
                txtcopyStart.EventTextChangedExtend += txtcopyStart_EventTextChangedExtend;

                this.txtcopyEnd.ListData = CopyEndData;
                txtcopyEnd.EventTextChangedExtend += txtcopyEnd_EventTextChangedExtend;
            }
            //FileManager Direct
            txtexFileManagerDirect.ListData = new List<sydetro.Type.NameValue>
            {
                new sydetro.Type.NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0197", "왼쪽"), "0"),
                new sydetro.Type.NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0198", "오른쪽"), "1"),
            };

            // A direction choice ("0" or "1") becomes byte 2 of the function ID for the
            // file-manager details that use it.
            txtexFileManagerDirect.EventTextChangedExtend += txtexFileManagerDirect_EventTextChangedExtend;

            // Function types come from the enum code list, possibly altered by reference data
            // before Load.
            this.txtextypes.ListData = this.FunctionTypeListData;



            // Runs whenever a function type is picked: stores the type in Data and shows the
            // matching panel. Base builds the special-button chain, while the key-input and touch
            // types show a single-character box and refresh the target list.
            this.txtextypes.EventTextChanged = e =>
            {
                Data.FunctionType = (SpecialFunctionType)e.Text.ToInteger();

                switch (Data.FunctionType)
                {
                    case SpecialFunctionType.Base:
                        #region SpecialFunctionType.Base
                        // Only one of the three panels is visible at a time.
                        grspecial.Visibility = System.Windows.Visibility.Visible;
                        grunicode.Visibility = System.Windows.Visibility.Collapsed;
                        grascii.Visibility = System.Windows.Visibility.Collapsed;
                        // The ID is decoded once when Base is chosen; the spKind handler below
                        // captures these bytes, so bytes 2 and 3 of this stored ID are what later
                        // large-type changes carry over.
                        byte[] bytes = SpeicalButtonFunc.GETSpecialFunctionIDByte((ushort)Data.Button.SpecialFunctionID);

                        this.spKind.ListData = this.LargeTypeItems;
                        // Runs on every large-type pick: fills the detail list for that type,
                        // installs the detail handler, selects a detail and rewrites the function
                        // ID, then refreshes the target objects.
                        this.spKind.EventTextChanged = (ex) =>
                        {
                            byte LargeByte = (byte)ex.Text.ToInteger();
                            byte FuncByte = 0;
                            // A detail already chosen in the box wins; only on the first pass,
                            // while spDetailFunc is empty, is the detail taken from the stored ID.
                            if (!this.spDetailFunc.Text.IsNullOrEmpty())
                                FuncByte = (byte)this.spDetailFunc.Text.ToInteger();
                            else
                                FuncByte = bytes[1];


                            // 상세 기능
                            List < sydetro.Type.NameValue > itmResorce = new List<sydetro.Type.NameValue>();
                            // Picks the detail list for the large type; a large type without a
                            // case leaves an empty list.
                            switch ((SpButtonLargeType)LargeByte)
                            {
                                case SpButtonLargeType.HistoryExplorer:
                                    itmResorce = this.HistoryExplore_SubItems;
                                    break;
                                case SpButtonLargeType.AlrarmExplorer:
                                    itmResorce = this.AlrarmExplore_SubItems;
                                    break;
                                case SpButtonLargeType.LoggingTrend:
                                    itmResorce = this.LoggingTrend_SubItems;
                                    break;
                                case SpButtonLargeType.OutputLogtable:
                                    itmResorce = this.LoggingTable_SubItems;
                                    break;
                                case SpButtonLargeType.OutputSystemLogtable:
                                    itmResorce = this.SystemLoggingTable_SubItems;
                                    break;
                                case SpButtonLargeType.RecipeEditor:
                                    itmResorce = this.RecipeEditor_SubItems;
                                    break;
                                case SpButtonLargeType.FileManager:
                                    itmResorce = this.FileManager_SubItems;
                                    break;
                                case SpButtonLargeType.FileList:
                                    itmResorce = this.Filelist_SubItems;
                                    break;
                                case SpButtonLargeType.Multimedia:
                                    itmResorce = this.Multimedia_SubItems;
                                    break;
                                case SpButtonLargeType.ControlKeyCommand:
                                    itmResorce = this.ControlKey_SubItems;
                                    break;
                                case SpButtonLargeType.Another:
                                    itmResorce = this.Another_SubItems;
                                    break;
                            }
                            this.spDetailFunc.ListData = itmResorce;
                            // Runs on every detail pick: shows the one extra input that detail
                            // needs, selects its stored value, and rewrites the function ID.
                            // FuncByte is captured from the enclosing large-type call, so the
                            // assignment in the final else changes what the FileManager check sees
                            // on later detail picks under the same large type.
                            this.spDetailFunc.EventTextChanged = (exx) =>
                            {
                                byte DetailByte = (byte)exx.Text.ToInteger();
                                // HistoryExplorer detail 5 takes an alarm state; its stored choice
                                // lives in byte 2 of the current ID, so a stored byte 2 of 3
                                // selects the entry with value "3".
                                if (DetailByte == 5 && LargeByte == (byte)SpButtonLargeType.HistoryExplorer)
                                {
                                    UIControlFunc.IsShowUserControl(this.txtexS6, ref ShowUserControl);
                                    byte ValueData = SpeicalButtonFunc.GETSpecialFunctionIDByte((ushort)Data.Button.SpecialFunctionID)[2];
                                    if (this.txtexS6.ListData.Exists(data => (byte)data.Value.ToInteger() == ValueData))
                                        this.txtexS6.Text = ValueData.ToString();
                                    else
                                        this.txtexS6.Text = this.txtexS6.ListData[0].Value;

                                }
                                //Alarm 그룹
                                else if (DetailByte == 9 && LargeByte == (byte)SpButtonLargeType.HistoryExplorer)
                                {
                                    // HistoryExplorer detail 9 takes an alarm group, stored in
                                    // SpecialFunctionValue[0] rather than in the ID.
                                    UIControlFunc.IsShowUserControl(this.txtexS10, ref ShowUserControl);
                                    if (this.txtexS10.ListData != null)
                                    {
                                        // Exactly one value is kept for this detail: a null array
                                        // becomes one zero, and a longer array such as {4, 9} is
                                        // cut down to {4}.
                                        if (Data.Button.SpecialFunctionValue == null) Data.Button.SpecialFunctionValue = new int[1];
                                        if (Data.Button.SpecialFunctionValue.Length > 0)
                                        {
                                            int[] ArrSrc = Data.Button.SpecialFunctionValue.ToArray();
                                            if (ArrSrc.Length > 0) Data.Button.SpecialFunctionValue = new int[1] { ArrSrc[0] };
                                            else Data.Button.SpecialFunctionValue = new int[1];
                                        }


                                        if (this.txtexS10.ListData.Exists(data => data.Value.ToInteger() == Data.Button.SpecialFunctionValue[0]))
                                            this.txtexS10.Text = Data.Button.SpecialFunctionValue[0].ToString();
                                        else
                                            this.txtexS10.Text = this.txtexS10.ListData[0].Value;
                                    }
                                    else
                                    {
                                        // Shown when the project had no alarm history data at load
                                        // time.
                                        sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1754", "알람그룹이 존재 하지 않습니다."), den.MessageBoxButton.OK, den.MessageBoxImage.Hand);
                                    }
                                }
                                else if (DetailByte == 0 && LargeByte == (byte)SpButtonLargeType.Another)
                                {
                                    // Another detail 0 takes a vector-font language index in
                                    // SpecialFunctionValue[0].
                                    UIControlFunc.IsShowUserControl(this.txtexS71, ref ShowUserControl);

                                    // Any array that is not exactly one value long, such as the
                                    // two values used for file copy, is reset to a single zero.
                                    if (Data.Button.SpecialFunctionValue == null || Data.Button.SpecialFunctionValue.Length != 1) Data.Button.SpecialFunctionValue = new int[1];

                                    // The list only exists when the project had vector-font
                                    // languages at load time.
                                    if (this.txtexS71.ListData != null)//언어 생성되었을 떄
                                    {
                                        if (this.txtexS71.ListData.Exists(data => data.Value == Data.Button.SpecialFunctionValue[0].ToString()))
                                            this.txtexS71.Text = Data.Button.SpecialFunctionValue[0].ToString();
                                        else
                                            this.txtexS71.Text = this.txtexS71.ListData[0].Value;

                                    }
                                    else
                                    {
                                        sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0593", "다국어 테이블이 존재 하지 않습니다."), den.MessageBoxButton.OK, den.MessageBoxImage.Hand);
                                    }
                                }
                                else if (DetailByte == 1 && LargeByte == (byte)SpButtonLargeType.Another)
                                {
                                    // Another detail 1 works the same way with the bitmap-font
                                    // language table.
                                    UIControlFunc.IsShowUserControl(this.txtbitmapLangsTable, ref ShowUserControl);

                                    if (Data.Button.SpecialFunctionValue == null || Data.Button.SpecialFunctionValue.Length != 1) Data.Button.SpecialFunctionValue = new int[1];

                                    if (this.txtbitmapLangsTable.ListData != null)//언어 생성되었을 떄
                                    {
                                        if (this.txtbitmapLangsTable.ListData.Exists(data => data.Value == Data.Button.SpecialFunctionValue[0].ToString()))
                                            this.txtbitmapLangsTable.Text = Data.Button.SpecialFunctionValue[0].ToString();
                                        else
                                            this.txtbitmapLangsTable.Text = this.txtbitmapLangsTable.ListData[0].Value;

                                    }
                                    else
                                    {
                                        sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1755", "비트맵 다국어 테이블이 존재 하지 않습니다."), den.MessageBoxButton.OK, den.MessageBoxImage.Hand);
                                    }
                                }
                                else if (DetailByte == 4 && LargeByte == (byte)SpButtonLargeType.Another)
                                {
                                    // Detail 4 under the 'another' large type opens a key window,
                                    // which needs no target object. The target field is disabled
                                    // for it.
                                    if(this.txtexObjectTargetId.IsEnabled)
                                        this.txtexObjectTargetId.IsEnabled =false;

                                    // The key window number is stored in SpecialFunctionValue[0].
                                    UIControlFunc.IsShowUserControl(this.txtexKeyWindowNumber, ref ShowUserControl);

                                    // Unlike the language details, an existing longer array is
                                    // kept here; only a null or empty array is replaced with a
                                    // single zero.
                                    if (Data.Button.SpecialFunctionValue == null || Data.Button.SpecialFunctionValue.Length == 0) Data.Button.SpecialFunctionValue = new int[1];

                                    if (this.txtexKeyWindowNumber.ListData != null && this.txtexKeyWindowNumber.ListData.Count > 0)//실행할 윈도우리스트가 잘 받아졌을 때
                                    {
                                        if (this.txtexKeyWindowNumber.ListData.Exists(data => data.Value == Data.Button.SpecialFunctionValue[0].ToString()))
                                            this.txtexKeyWindowNumber.Text = Data.Button.SpecialFunctionValue[0].ToString();
                                        else
                                            this.txtexKeyWindowNumber.Text = this.txtexKeyWindowNumber.ListData[0].Value;

                                    }
                                    else
                                    {
                                        sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1073", "키윈도우 화면이 존재하지 않습니다."), den.MessageBoxButton.OK, den.MessageBoxImage.Hand);
                                    }
                                }
                                else if (DetailByte == 4 && LargeByte == (byte)SpButtonLargeType.FileList)
                                {
                                    // FileList detail 4 copies between two file lists; the source
                                    // key goes to SpecialFunctionValue[0] and the destination key
                                    // to [1].
                                    UIControlFunc.IsShowUserControl(this.spCopy, ref ShowUserControl);

                                    // Both positions are needed, so any array that is not exactly
                                    // two long, such as {5}, becomes {0, 0}.
                                    if (Data.Button.SpecialFunctionValue == null || Data.Button.SpecialFunctionValue.Length != 2) 
                                    {
                                        Data.Button.SpecialFunctionValue = new int[2];
                                    }

                                    // Each box keeps its stored key if that file list is still on
                                    // the screen and otherwise falls back to the first file list.
                                    if (this.txtcopyStart.ListData != null && this.txtcopyStart.ListData.Count > 0)
                                    {
                                        if (this.txtcopyStart.ListData.Exists(data => data.Value == Data.Button.SpecialFunctionValue[0].ToString()))
                                            this.txtcopyStart.Text = Data.Button.SpecialFunctionValue[0].ToString();
                                        else
                                            this.txtcopyStart.Text = this.txtcopyStart.ListData[0].Value;
                                    }

                                    if (this.txtcopyEnd.ListData != null && this.txtcopyEnd.ListData.Count > 0)
                                    {
                                        if (this.txtcopyEnd.ListData.Exists(data => data.Value == Data.Button.SpecialFunctionValue[1].ToString()))
                                            this.txtcopyEnd.Text = Data.Button.SpecialFunctionValue[1].ToString();
                                        else
                                            this.txtcopyEnd.Text = this.txtcopyEnd.ListData[0].Value;
                                    }
                                }
                                else if ((DetailByte == 0 ||
                                          DetailByte == 1 ||
                                          DetailByte == 2 ||
                                          DetailByte == 3 ||
                                          DetailByte == 7 ||
                                          DetailByte == 8)
                                         && LargeByte == (byte)SpButtonLargeType.FileManager)
                                {
                                    // These six file-manager details take a direction, stored in
                                    // byte 2 of the ID.
                                    UIControlFunc.IsShowUserControl(this.txtexFileManagerDirect, ref ShowUserControl);

                                    // Decoded from the current ID each time, so a direction
                                    // already set through txtexFileManagerDirect is kept when the
                                    // detail changes.
                                    byte ValueData = SpeicalButtonFunc.GETSpecialFunctionIDByte((ushort)Data.Button.SpecialFunctionID)[2];

                                    if (this.txtexFileManagerDirect.ListData.Exists(data => (byte)data.Value.ToInteger() == ValueData))
                                        this.txtexFileManagerDirect.Text = ValueData.ToString();
                                    else
                                        this.txtexFileManagerDirect.Text = this.txtexS6.ListData[0].Value;
                                } 
                                
                                else if (DetailByte == 2 && LargeByte == (byte)SpButtonLargeType.Another)
                                {
                                    // Another details 2 and 3 need neither a target object nor an
                                    // extra input, so the language and key-window boxes are
                                    // collapsed directly.
                                    if (this.txtexObjectTargetId.IsEnabled)
                                        this.txtexObjectTargetId.IsEnabled = false;

                                    this.txtexS71.Visibility = System.Windows.Visibility.Collapsed;
                                    this.txtbitmapLangsTable.Visibility = System.Windows.Visibility.Collapsed;
                                    this.txtexKeyWindowNumber.Visibility = System.Windows.Visibility.Collapsed;
                                }
                                else if (DetailByte == 3 && LargeByte == (byte)SpButtonLargeType.Another)
                                {
                                    if (this.txtexObjectTargetId.IsEnabled)
                                        this.txtexObjectTargetId.IsEnabled = false;

                                    this.txtexS71.Visibility = System.Windows.Visibility.Collapsed;
                                    this.txtbitmapLangsTable.Visibility = System.Windows.Visibility.Collapsed;
                                    this.txtexKeyWindowNumber.Visibility = System.Windows.Visibility.Collapsed;
                                }
                                else
                                {
                                    // Any other detail needs no extra input, so the one last shown
                                    // is hidden.
                                    if(this.ShowUserControl != null) this.ShowUserControl.Visibility = System.Windows.Visibility.Collapsed;
                                }


                                // The ID is rebuilt from the new detail: HistoryExplorer detail 5
                                // takes the alarm state from txtexS6 as byte 2 with byte 3 zero.
                                if (LargeByte == (byte)SpButtonLargeType.HistoryExplorer && DetailByte == 5)
                                {
                                    Data.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)this.spKind.Text.ToInteger(), DetailByte,
                                                                                              (byte)this.txtexS6.Text.ToInteger(), 0);
                                }
                                else if (LargeByte == (byte)SpButtonLargeType.FileManager &&
                                    (FuncByte != 4 &&
                                    FuncByte != 5))
                                {
                                    // For FileManager, bytes 2 and 3 of the ID decoded when Base
                                    // was chosen are kept unless FuncByte is 4 or 5.
                                    Data.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte(LargeByte, DetailByte,bytes[2],bytes[3]);
                                }
                                else
                                {         
                                    // Every other combination clears bytes 2 and 3; for Another
                                    // detail 4, for example, the ID holds only large type and
                                    // detail, and the window number lives in SpecialFunctionValue.
                                    Data.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte(LargeByte, DetailByte,0,0);
                                    // Updating the captured FuncByte makes later detail picks
                                    // under this large type see the last detail that took this
                                    // branch.
                                    FuncByte = DetailByte;
                                }
                            };

                            // The detail handler is installed before this selection, so the detail
                            // chosen here goes through that handler when its text change is
                            // raised.
                            if (itmResorce.Exists(data => (byte)data.Value.ToInteger() == FuncByte))
                                this.spDetailFunc.Text = FuncByte.ToString();
                            else
                                this.spDetailFunc.Text = itmResorce[0].Value.ToString();


                            // The ID is also written here, after the detail is selected. For
                            // HistoryExplorer detail 5 with txtexS6 at "2", it becomes large type,
                            // 5, 2, 0.
                            if (LargeByte == (byte)SpButtonLargeType.HistoryExplorer && FuncByte == 5)
                            {
                                Data.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)this.spKind.Text.ToInteger(), (byte)this.spDetailFunc.Text.ToInteger(),
                                                                                               (byte)this.txtexS6.Text.ToInteger(), 0);
                            }
                            else
                            {
                                // Otherwise bytes 2 and 3 from the ID decoded when Base was chosen
                                // are carried over under the new large type and detail.
                                Data.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte(LargeByte, FuncByte, bytes[2], bytes[3]);
                            }



                            // The target-object kind depends on the large type, so the target list
                            // is rebuilt after every large-type pick.
                            RefreshTargetObjectID();
                            
                        };


                        // Selects the stored large type, or the first one when the stored byte is
                        // not in the list; this selection starts the chain above.
                        if (LargeTypeItems.Exists(data => (byte)data.Value.ToInteger() == bytes[0]))
                            this.spKind.Text = bytes[0].ToString();
                        else
                            this.spKind.Text = this.LargeTypeItems[0].Value;


                        #endregion
                        break;
                    // Key-operation input stores a single ASCII character in Button.Asciicode and
                    // shows it in txtascii.
                    case SpecialFunctionType.KeyOperationInput:
                        grspecial.Visibility = System.Windows.Visibility.Collapsed;
                        grunicode.Visibility = System.Windows.Visibility.Collapsed;
                        grascii.Visibility = System.Windows.Visibility.Visible;
                        RefreshTargetObjectID();

                        // The stored byte is shown as one ASCII character;
                        // System.Text.Encoding.ASCII turns bytes above 127 into '?'.
                        txtascii.Text = System.Text.Encoding.ASCII.GetString(new byte[] { Data.Button.Asciicode });
                        
                        this.txtascii.SelectAll();
                        break;
                    case SpecialFunctionType.TouchPress:
                        grspecial.Visibility = System.Windows.Visibility.Collapsed;
                        grascii.Visibility = System.Windows.Visibility.Collapsed;
                        grunicode.Visibility = System.Windows.Visibility.Visible;
                        RefreshTargetObjectID();

                        // A touch press keeps its character as Unicode bytes; with no stored bytes
                        // the box keeps its current text.
                        if(Data.Button.UniCode != null)
                        {
                            // Decoded with UTF-16 (Encoding.Unicode), the same encoding
                            // txtunicode_TextChanged uses to store it.
                            this.txtunicode.Text = sydetro.iasm.Convert.DeEncodingTextByte(System.Text.Encoding.Unicode, (byte[])Data.Button.UniCode);
                            
                            this.txtascii.SelectAll();
                        }
             
                        break;
                }
            };
            // Writes the stored function type into the box after its handler is attached, so a
            // change notification from this write reaches the panel setup above.
            this.txtextypes.Text = ((int)Data.FunctionType).ToInteger().ToString();

            // Only one character is accepted, matching the single byte kept in Button.Asciicode.
            txtascii.MaxLength = 1;
            txtascii.TextChanged += txtascii_TextChanged;
            // Turns off the input method editor for this box, so composed non-ASCII input cannot
            // be typed into it.
            System.Windows.Input.InputMethod.SetIsInputMethodEnabled(txtascii, false);

            // The Unicode box also holds a single character.
            txtunicode.MaxLength = 1;
            txtunicode.TextChanged += txtunicode_TextChanged;
        }

        /// <summary>
        /// Stores the Unicode box's character as UTF-16 bytes, but only when exactly one character
        /// is present; clearing the box keeps the bytes stored before.
        /// </summary>
        private void txtunicode_TextChanged(object sender, TextChangedEventArgs e)
        {
            if(this.txtunicode.Text.Length ==1)
            Data.Button.UniCode = sydetro.iasm.Convert.EncodingTextByte(System.Text.Encoding.Unicode, this.txtunicode.Text);

        }

        /// <summary>
        /// 아스키 값 체크
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtascii_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The first character is cast to a byte, so 'A' stores 65; clearing the box leaves the
            // previous code unchanged.
            if (this.txtascii.Text.Length != 0)
                Data.Button.Asciicode = (byte)this.txtascii.Text[0];

        }

        #region 이벤트 모음
        /// <summary>
        /// Alarm-group pick: the group ID, with 0 for "ALL", goes to SpecialFunctionValue[0]. Like
        /// the other value handlers here, it expects the array to have been sized by the detail
        /// branch above before this box can change.
        /// </summary>
        private void txtexS1_EventTextChangedExtend(sydetro.Wpf.Tool.UI.TextBoxEx e)
        {
            Data.Button.SpecialFunctionValue[0] = e.Text.ToInteger();
        }
        /// <summary>
        /// Key-window pick: the screen number goes to SpecialFunctionValue[0].
        /// </summary>
        private void TxtexKeyWindowNumber_EventTextChangedExtend(sydetro.Wpf.Tool.UI.TextBoxEx e)
        {
            Data.Button.SpecialFunctionValue[0] = e.Text.ToInteger();
        }

        /// <summary>
        /// 알람
        /// </summary>
        /// <param name="e"></param>
        private void txtexS9_EventTextChangedExtend(sydetro.Wpf.Tool.UI.TextBoxEx e)
        {
            // Alarm-state pick: the ID is rebuilt from the current large-type and detail box
            // texts, with the state as byte 2 and 0 as byte 3.
            byte UIData = (byte)e.Text.ToInteger();
            Data.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)this.spKind.Text.ToInteger(),
                                                                                       (byte)this.spDetailFunc.Text.ToInteger(),
                                                                                       UIData, 0);
        }

        /// <summary>
        /// Direction pick: rebuilt the same way, with the direction ("0" or "1") as byte 2 and 0 as
        /// byte 3.
        /// </summary>
        private void txtexFileManagerDirect_EventTextChangedExtend(sydetro.Wpf.Tool.UI.TextBoxEx e)
        {
            byte UIData = (byte)e.Text.ToInteger();
            Data.Button.SpecialFunctionID = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)this.spKind.Text.ToInteger(),
                                                                                       (byte)this.spDetailFunc.Text.ToInteger(),
                                                                                       UIData, 0);
        }

        /// <summary>
        /// Vector-font language pick: stores the table index, not a language code.
        /// </summary>
        private void txtexS71_EventTextChangedExtend(sydetro.Wpf.Tool.UI.TextBoxEx e)
        {
            Data.Button.SpecialFunctionValue[0] = e.Text.ToInteger();
        }

        /// <summary>
        /// Bitmap-font language pick: stores the index into BitmapFontTableLangs.
        /// </summary>
        private void txtbitmapLangsTable_EventTextChangedExtend(sydetro.Wpf.Tool.UI.TextBoxEx e)
        {
            Data.Button.SpecialFunctionValue[0] = e.Text.ToInteger();
        }
       


        /// <summary>
        /// Copy-source pick: the file-list object key goes to position 0 of the two-value array.
        /// </summary>
        private void txtcopyStart_EventTextChangedExtend(sydetro.Wpf.Tool.UI.TextBoxEx e)
        {
            Data.Button.SpecialFunctionValue[0] = e.Text.ToInteger();
        }
        /// <summary>
        /// Copy-destination pick: the key goes to position 1, which the FileList detail branch
        /// guarantees by resizing the array to two values.
        /// </summary>
        private void txtcopyEnd_EventTextChangedExtend(sydetro.Wpf.Tool.UI.TextBoxEx e)
        {
            Data.Button.SpecialFunctionValue[1] = e.Text.ToInteger();
        }
        #endregion


        public void SET_GraphicSpecial_BASE_FunctionType(ReferenceStruct data)
        {
            // Applies reference data to the function-type list and the layout of its box; a null
            // argument changes nothing, and any exception is swallowed, leaving whatever the
            // helpers had already applied.
            try
            {
                if (data == null)
                    return;

                // The list field is passed by ref, so the helper can replace it; Load reads this
                // field when it runs, so only changes made before Load reach txtextypes through
                // Load.
                ReferenceFileFunc.RefTrans_Enum(data, ref FunctionTypeListData);
                ReferenceFileFunc.LayoutControl(txtextypes, data);
            }
            catch
            {

            }
        }
        //대분류
        public void SET_GraphicSpecial_BASE_FunctionType_LargeTypeItems(ReferenceStruct data)
        {
            // Same pattern for large types; spKind reads LargeTypeItems again each time a function
            // type of Base is picked.
            try
            {
                if (data == null)
                    return;
                
                ReferenceFileFunc.RefTrans_Enum(data, ref LargeTypeItems);
                ReferenceFileFunc.LayoutControl(spKind, data);
            }
            catch
            {

            }
        }
        //대분류 상세항목
        public void SET_GraphicSpecial_BASE_FunctionType_SmallItem(ReferenceStruct data)
        {
            // Only the layout of the detail box is adjusted here; the detail lists themselves are
            // changed by the per-large-type methods below.
            try
            {
                if (data == null)
                    return;
                
                ReferenceFileFunc.LayoutControl(spDetailFunc, data);
            }
            catch
            {

            }
        }
        //대분류 상세항목
        public void SET_GraphicSpecial_BASE_FunctionType_SmallItem_HistoryExplore(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;


                // Reaches the detail box on the next HistoryExplorer pick, because the spKind
                // handler reads this field each time it runs.
                ReferenceFileFunc.RefTrans_Enum(data, ref HistoryExplore_SubItems);

            }
            catch
            {

            }
        }
        //대분류 상세항목
        public void SET_GraphicSpecial_BASE_FunctionType_SmallItem_AlrarmExplore_Sub(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;


                // Used for the AlrarmExplorer large type; errors are swallowed like in the other
                // SET_ methods.
                ReferenceFileFunc.RefTrans_Enum(data, ref AlrarmExplore_SubItems);

            }
            catch
            {

            }
        }
        //대분류 상세항목        
        public void SET_GraphicSpecial_BASE_FunctionType_SmallItem_LoggingTrend_Sub(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;


                // Used for the LoggingTrend large type.
                ReferenceFileFunc.RefTrans_Enum(data, ref LoggingTrend_SubItems);

            }
            catch
            {

            }
        }        
        //대분류 상세항목
        public void SET_GraphicSpecial_BASE_FunctionType_SmallItem_LoggingTable_Sub(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;


                // Used for the OutputLogtable large type.
                ReferenceFileFunc.RefTrans_Enum(data, ref LoggingTable_SubItems);

            }
            catch
            {

            }
        }
        //대분류 상세항목
        public void SET_GraphicSpecial_BASE_FunctionType_SmallItem_SystemLoggingTable_Sub(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;


                // Used for the OutputSystemLogtable large type.
                ReferenceFileFunc.RefTrans_Enum(data, ref SystemLoggingTable_SubItems);

            }
            catch
            {

            }
        }
        //대분류 상세항목
        public void SET_GraphicSpecial_BASE_FunctionType_SmallItem_RecipeEditor_Sub(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;


                // Used for the RecipeEditor large type.
                ReferenceFileFunc.RefTrans_Enum(data, ref RecipeEditor_SubItems);

            }
            catch
            {

            }
        }
        //대분류 상세항목
        public void SET_GraphicSpecial_BASE_FunctionType_SmallItem_FileManager_Sub(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;


                // Used for the FileManager large type, whose details 0, 1, 2, 3, 7 and 8 also show
                // the direction box.
                ReferenceFileFunc.RefTrans_Enum(data, ref FileManager_SubItems);

            }
            catch
            {

            }
        }
        //대분류 상세항목
        public void SET_GraphicSpecial_BASE_FunctionType_SmallItem_Filelist_Sub
        (ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;


                // Used for the FileList large type, whose detail 4 shows the copy source and
                // destination boxes.
                ReferenceFileFunc.RefTrans_Enum(data, ref Filelist_SubItems);

            }
            catch
            {

            }
        }
        //대분류 상세항목
        public void SET_GraphicSpecial_BASE_FunctionType_SmallItem_Multimedia_Sub
        (ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;


                // Used for the Multimedia large type.
                ReferenceFileFunc.RefTrans_Enum(data, ref Multimedia_SubItems);

            }
            catch
            {

            }
        }
        //대분류 상세항목 
        public void SET_GraphicSpecial_BASE_FunctionType_SmallItem_Another_Sub
        (ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;


                // Used for the Another large type, whose details 0, 1 and 4 show the language and
                // key-window boxes.
                ReferenceFileFunc.RefTrans_Enum(data, ref Another_SubItems);

            }
            catch
            {

            }
        }
        //대분류 상세항목
        public void SET_GraphicSpecial_BASE_FunctionType_SmallItem_ControlKey_Sub
        (ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;


                // Used for the ControlKeyCommand large type, whose target objects are input option
                // lists.
                ReferenceFileFunc.RefTrans_Enum(data, ref ControlKey_SubItems);

            }
            catch
            {

            }
        }
    }
}
