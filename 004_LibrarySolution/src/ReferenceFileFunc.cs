using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using sydetro;
using sydetro.Type;

namespace LibrarySolution
{
    public static partial class ReferenceFileFunc
    {
        public static List<NameValue> SHAPE_DRAWLINE;
        public static List<NameValue> SHAPE_DRAWMULTILINE;
        public static List<NameValue> SHAPE_DRAWRECTANGLE;
        public static List<NameValue> SHAPE_DRAWROUNDRECTANGLE;
        public static List<NameValue> SHAPE_DRAWPOLYGON;
        public static List<NameValue> SHAPE_DRAWCIRCLE;
        public static List<NameValue> SHAPE_DRAWFAN;
        public static List<NameValue> SHAPE_DRAWCHORD;
        public static List<NameValue> SHAPE_DRAWARC;
        public static List<NameValue> SHAPE_DRAWRECTRULER;
        public static List<NameValue> SHAPE_DRAWELLIPSERULER;
        public static List<NameValue> SHAPE_DRAWELLIPSEHALFRULER;
        public static List<NameValue> SHAPE_DRAWIMAGE;
        public static List<NameValue> SHAPE_DRAWTEXT;
        public static List<NameValue> SHAPE_GRAPHICBITLAMP;
        public static List<NameValue> SHAPE_GRAPHICWORDLAMP;
        public static List<NameValue> SHAPE_GRAPHICNLAMP;
        public static List<NameValue> SHAPE_GRAPHICBITSWITCH;
        public static List<NameValue> SHAPE_GRAPHICWORDSWITCH;
        public static List<NameValue> SHAPE_GRAPHICSCREENCHANGESW;
        public static List<NameValue> SHAPE_GRAPHICSPECIAL;
        public static List<NameValue> SHAPE_GRAPHICMULTISWITCH;
        public static List<NameValue> SHAPE_GRAPHICNUMBERINPUT;
        public static List<NameValue> SHAPE_GRAPHICNUMBERDISPLAY;
        public static List<NameValue> SHAPE_GRAPHICASCIIINPUT;
        public static List<NameValue> SHAPE_GRAPHICASCIIDISPLAY;
        public static List<NameValue> SHAPE_GRAPHICBITWINDOWS;
        public static List<NameValue> SHAPE_GRAPHICWORDWINDOWS;
        public static List<NameValue> SHAPE_GRAPHICBITMEG;
        public static List<NameValue> SHAPE_GRAPHICWORDMEG;
        public static List<NameValue> SHAPE_GRAPHICPANELRECT;
        public static List<NameValue> SHAPE_GRAPHICPIE;
        public static List<NameValue> SHAPE_GRAPHICPANELCIRCLE;
        public static List<NameValue> SHAPE_GRAPHICSTATISTICSGRAPH;
        public static List<NameValue> SHAPE_GRAPHICREALTREND;
        public static List<NameValue> SHAPE_GRAPHICLOGGINGTREND;
        public static List<NameValue> SHAPE_GRAPHICLOGALARM;
        public static List<NameValue> SHAPE_GRAPHICALARMEXPLORER;
        public static List<NameValue> SHAPE_GRAPHICLOGTABLE;
        public static List<NameValue> SHAPE_GRAPHICSYSTEMLOGGINGTABLE;
        public static List<NameValue> SHAPE_GRAPHICFILELIST;
        public static List<NameValue> SHAPE_GRAPHICFILEMANAGER;
        public static List<NameValue> SHAPE_GRAPHICMULTIMEDIA;
        public static List<NameValue> SHAPE_GRAPHICRECIPELISTEDIT;
        public static List<NameValue> SHAPE_GRAPHICTABLELIST;
        public static List<NameValue> SHAPE_GRAPHICTABLELISTEDITOR;
        public static List<NameValue> SHAPE_GRAPHICOPTIONLIST;
        public static List<NameValue> SHAPE_GRAPHICPOINTMOVE;
        public static List<NameValue> SHAPE_GRAPHICDIGITALCLOCK;
        public static List<NameValue> SHAPE_GRAPHICREALDISTRIBUTION;
        public static List<NameValue> SHAPE_GRAPHICLOGGINGDISTRIBUTION;
        public static List<NameValue> PROJECTINFO;
        public static List<NameValue> DEVICESETTING;
        public static List<NameValue> PROJECTSCREEN;
        public static List<NameValue> AUTHSETTING;
        public static List<NameValue> KEYWINDOWSETTING;
        public static List<NameValue> RESOURCETABLESETTING;
        public static List<NameValue> SYSTEMLANGS;
        public static List<NameValue> DEVICESAVESETTING;
        public static List<NameValue> GLOBALSCRIPTSETTING;
        public static List<NameValue> OTHERSETTING;
        public static List<NameValue> BARCODESETTING;
        public static List<NameValue> AUXILIARYSETTING;
        public static List<NameValue> BASESCREENSETTING;
        public static List<NameValue> WINDOWSSCREENSETTING;
        public static List<NameValue> KEYSCREENSETTING;
        public static List<NameValue> OVERLABSCREENSETTING;
        public static List<NameValue> LINKADDRESSSETTING;
        public static List<NameValue> FLOWALARMSETTING;
        public static List<NameValue> HISTORYALARMSETTING;
        public static List<NameValue> SCHEDULER;
        public static List<NameValue> RECIPESETTING;
        public static List<NameValue> LOGSETTING;
        public static List<NameValue> TAGDATALIST;
        public static List<NameValue> SOUNDINFO;
        public static List<NameValue> TABLE;
        public static List<NameValue> SYSTEMLOGGIING;
        public static List<NameValue> SCRIPT;
        public static List<NameValue> MENUPROJECT;
        public static List<NameValue> MENUSHAPE;
        public static List<NameValue> MENUOBJECT;
        public static List<NameValue> MENUEDIT;
        public static List<NameValue> MENUVIEW;
        public static List<NameValue> MENUCOMMSETTING;
        public static List<NameValue> MENUUTILITY;
        public static List<NameValue> MENULIBRARY;
        public static List<NameValue> MENUCOM;
        public static List<NameValue> MENUWINDOWS;
        public static List<NameValue> MENUHELP;

        public static void Init()
        {

        }

        /// <summary>
        /// Builds one lookup of every reference entry for the given model and stores it on the
        /// model under the "RefDatas" tag, replacing any earlier lookup. Call it again whenever the
        /// model's reference groups change, or the getters below keep serving the old entries.
        /// </summary>
        public static void AllRefDatasSet(ModelSetting TargetMachine)
        {
            // All groups share this one Hashtable, so a key must be unique across every group.
            // Hashtable.Add throws ArgumentException on a duplicate key, and the build then stops
            // before the tag is set.
            System.Collections.Hashtable allRefInfos = new System.Collections.Hashtable();

            // Either source may be missing. A model with no reference groups still gets an empty
            // table, so the getters find a table with no entries rather than null.
            if (TargetMachine.ReferenceComm != null)
            {
                foreach (ReferenceStruct Shape in TargetMachine.ReferenceComm.ShapeReference)
                {
                    allRefInfos.Add(Shape.Key, Shape);
                }
                foreach (ReferenceStruct Object in TargetMachine.ReferenceComm.ObjectReference)
                {
                    allRefInfos.Add(Object.Key, Object);
                }
                foreach (ReferenceStruct Common in TargetMachine.ReferenceComm.CommomReference)
                {
                    allRefInfos.Add(Common.Key, Common);
                }
                foreach (ReferenceStruct Project in TargetMachine.ReferenceComm.ProjectReference)
                {
                    allRefInfos.Add(Project.Key, Project);
                }
                foreach (ReferenceStruct Other in TargetMachine.ReferenceComm.OtherReference)
                {
                    allRefInfos.Add(Other.Key, Other);
                }
            }

            // The PLC groups go into the same table as the panel groups, so their keys must not
            // repeat any key added above.
            if (TargetMachine.PLCReferenceComm != null)
            {
                foreach (ReferenceStruct Base in TargetMachine.PLCReferenceComm.PLCBaseReference)
                {
                    allRefInfos.Add(Base.Key, Base);
                }
                foreach (ReferenceStruct UI in TargetMachine.PLCReferenceComm.PLCUIReference)
                {
                    allRefInfos.Add(UI.Key, UI);
                }
                foreach (ReferenceStruct Other in TargetMachine.PLCReferenceComm.PLCOtherReference)
                {
                    allRefInfos.Add(Other.Key, Other);
                }
            }

            // Everything below reads entries back through this tag. Until this line has run for a
            // model, AllRefDatasGet returns null and the key-list builders return empty lists.
            TargetMachine.SetTag("RefDatas", allRefInfos);
        }

        /// <summary>
        /// Returns null when AllRefDatasSet has not run for this model, or when the "RefDatas" tag
        /// holds something other than a Hashtable.
        /// </summary>
        public static Hashtable AllRefDatasGet(ModelSetting TargetMachine)
        {
            return TargetMachine.GetTag("RefDatas") as Hashtable;
        }

        /// <summary>
        /// Looks up one entry by the key's Value. An empty list or a null key returns null, and so
        /// does a key that is not found. A non-empty list needs key.Value to be non-null, because
        /// SortedList.ContainsKey throws on a null key.
        /// </summary>
        public static ReferenceStruct GetRefInfo(SortedList<string, ReferenceStruct> ListData, NameValue key)
        {
            //返回結果預設null
            ReferenceStruct returnResult = null;

            if (ListData.Count == 0) return null;
            if (key == null) return returnResult;

            if (ListData.ContainsKey(key.Value)) return ListData[key.Value];
            else return returnResult;
        }

        /// <summary>
        /// Returns the entry's Default text, or "" when the list is empty, the key is null or the
        /// key is not found. The result can still be null if the entry itself holds a null Default.
        /// </summary>
        public static string GetRefDefalut(SortedList<string, ReferenceStruct> ListData, NameValue key)
        {
            if (ListData.Count == 0) return "";
            if (key == null) return "";
            if (ListData.ContainsKey(key.Value) == false) return "";

            ReferenceStruct refInfo = ListData[key.Value];
            if (refInfo == null) return "";
            return refInfo.Default;
        }

        /// <summary>
        /// A missing entry and an empty Default both read as false, so callers cannot tell an
        /// absent setting from one that is explicitly off.
        /// </summary>
        public static bool GetRefDefalutBool(SortedList<string, ReferenceStruct> ListData, NameValue key)
        {
            if (ListData.Count == 0) return false;
            if (key == null) return false;
            if (ListData.ContainsKey(key.Value) == false) return false;

            ReferenceStruct refInfo = ListData[key.Value];
            if (refInfo == null) return false;

            if (!refInfo.Default.IsNullOrEmpty()) return refInfo.Default.ToBool();
            else return false;
        }

        /// <summary>
        /// Returns the entry's RangeOrList only when it has at least one item. An empty list and a
        /// missing entry both give null, so callers must check for null before indexing.
        /// </summary>
        public static List<int> GetRefNumberArea(SortedList<string, ReferenceStruct> ListData, NameValue key)
        {
            if (ListData.Count == 0) return null;
            if (key == null) return null;
            if (ListData.ContainsKey(key.Value) == false) return null;

            ReferenceStruct refInfo = ListData[key.Value];
            if (refInfo == null) return null;

            // The list returned here is the entry's own list, not a copy, so changing it changes
            // the shared reference data for every caller.
            if (refInfo.RangeOrList.Count != 0) return refInfo.RangeOrList;

            return null;
        }

        /// <summary>
        /// Sets enabled state and visibility from the entry and the current user's rights. A
        /// control ends up visible only when IsVisble is true and UserAuth contains
        /// CurrentUserAuth. IsEnable is applied whatever the user's rights.
        /// </summary>
        public static void LayoutControl(FrameworkElement control, ReferenceStruct data)
        {
            if (data.IsEnable) control.IsEnabled = true;
            else control.IsEnabled = false;

            if (data.IsVisble) control.Visibility = Visibility.Visible;
            else control.Visibility = Visibility.Collapsed;

            // The else pairs with the inner if. A visible entry whose UserAuth lacks the current
            // right is collapsed again, and a hidden entry stays collapsed.
            if (data.IsVisble)
                if (!data.UserAuth.Contains(PROJECTDEFINE.ObjectCONFIG.CurrentUserAuth))
                    control.Visibility = Visibility.Collapsed;
                else
                    control.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Filters CheckItem in place so it keeps only the options whose integer Value appears in
        /// the entry's RangeOrList. An empty RangeOrList leaves CheckItem untouched rather than
        /// clearing it. The caller's list is changed directly.
        /// </summary>
        public static void RefTrans_Enum(ReferenceStruct data, ref List<NameValue> CheckItem)
        {
            //有項目才需要做處理
            if (data.RangeOrList.Count != 0)
            {
                //取得所有項目數值
                List<int> AllValue = new List<int>();
                // Collects the allowed values without duplicates. For example, a RangeOrList of 1,
                // 3, 3 gives allowed values 1 and 3.
                for (int loop = 0; loop < data.RangeOrList.Count; loop++)
                {
                    int value = data.RangeOrList[loop].ToInteger();
                    if (!AllValue.Exists(CheckData => { return CheckData == value; })) AllValue.Add(value);
                }

                // The loop indexes CheckItem directly because items are removed while it walks.
                for (int loop = 0; loop < CheckItem.Count; loop++)
                {
                    int Nv_Value = CheckItem[loop].Value.ToInteger();
                    if (!AllValue.Exists(item => { return item == Nv_Value; }))
                    {
                        // After RemoveAt the next item moves down into this index. Stepping loop
                        // back by one makes the next pass check that item instead of skipping it.
                        // For example, removing index 2 of 5 leaves the item that was at 3 now at
                        // 2.
                        CheckItem.RemoveAt(loop);
                        loop--;
                    }
                }
            }
        }

        //-------------------------------------------------------
        //解析列表由Range取得
        public static double[] RefTarns_Range(ReferenceStruct data, double[] Default)
        {
            // Falls back to the caller's Default unless the entry holds exactly two items, read as
            // minimum then maximum. For example, a RangeOrList of 0 and 100 gives {0, 100}. One
            // item, or three or more, returns Default unchanged.
            double[] returnResult = Default;

            // Any failure while reading the pair is swallowed and Default is returned. That
            // includes a null data argument or a null RangeOrList.
            try
            {
                if (data.RangeOrList.Count == 2)
                {
                    returnResult = new double[] { data.RangeOrList[0].ToInteger(), data.RangeOrList[1].ToInteger() };
                    return returnResult;
                }
            }
            catch { }

            return returnResult;
        }
        /// <summary>
        /// Collects the project-setting entries for one page, keyed by each item's Value. Missing
        /// entries are skipped, and a model whose lookup was never built gives an empty list.
        /// </summary>
        public static SortedList<string, ReferenceStruct> Get_ProjectSetting_KeyList(ModelSetting MData, RefProjectList Type)
        {
            SortedList<string, ReferenceStruct> KeyList = new SortedList<string, ReferenceStruct>();

            //取得所有資訊內容
            List<NameValue> AllInfos = GetProjectSettingInfos(Type);

            //取得資料
            Hashtable AllRefDatas = AllRefDatasGet(MData);
            if (AllRefDatas == null) return KeyList;

            //將資料放置到KeyList
            foreach (NameValue nv in AllInfos)
            {
                // The Hashtable indexer returns null for a missing key instead of throwing, so
                // this null check takes the place of ContainsKey here.
                ReferenceStruct reObj = (ReferenceStruct)AllRefDatas[nv.Value];
                if (reObj != null)
                {
                    // The tag is set on the shared entry itself, not on a copy. If two pages list
                    // the same key, the later call overwrites the "KeyValue" name the earlier one
                    // set.
                    reObj.SetTag("KeyValue", nv.Name);
                    // SortedList.Add throws if one page's item list holds the same Value twice.
                    KeyList.Add(nv.Value, reObj);
                }
            }
            return KeyList;
        }

        /// <summary>
        /// Collects the communication-setting entries for one page, following the same rules as
        /// Get_ProjectSetting_KeyList.
        /// </summary>
        public static SortedList<string, ReferenceStruct> Get_CommonSetting_KeyList(ModelSetting mdata, RefCommSetting Types)
        {
            SortedList<string, ReferenceStruct> KeyList = new SortedList<string, ReferenceStruct>();

            //取得所有資訊內容
            List<NameValue> AllInfos = GetCommonSettingInfos(Types);

            //取得資料
            Hashtable AllRefDatas = ReferenceFileFunc.AllRefDatasGet(mdata);
            if (AllRefDatas == null) return KeyList;

            //將資料放置到KeyList
            foreach (NameValue nv in AllInfos)
            {
                if (!AllRefDatas.ContainsKey(nv.Value))
                {
                    continue;
                }
                ReferenceStruct reObj = (ReferenceStruct)AllRefDatas[nv.Value];
                if (reObj != null)
                {
                    reObj.SetTag("KeyValue", nv.Name);
                    KeyList.Add(nv.Value, reObj);
                }
            }
            return KeyList;
        }


        /// <summary>
        /// Collects the menu entries for one menu, following the same rules as
        /// Get_ProjectSetting_KeyList.
        /// </summary>
        public static SortedList<string, ReferenceStruct> Get_MenuSetting_KeyList(ModelSetting mdata, RefMenuSetting Types)
        {
            SortedList<string, ReferenceStruct> KeyList = new SortedList<string, ReferenceStruct>();

            //取得所有資訊內容
            List<NameValue> AllInfos = GetMenuSettingInfos(Types);

            //取得資料
            Hashtable AllRefDatas = ReferenceFileFunc.AllRefDatasGet(mdata);
            if (AllRefDatas == null) return KeyList;

            //將資料放置到KeyList
            foreach (NameValue nv in AllInfos)
            {
                if (!AllRefDatas.ContainsKey(nv.Value))
                {
                    continue;
                }
                ReferenceStruct reObj = (ReferenceStruct)AllRefDatas[nv.Value];
                if (reObj != null)
                {
                    reObj.SetTag("KeyValue", nv.Name);
                    KeyList.Add(nv.Value, reObj);
                }
            }
            return KeyList;
        }

        /// <summary>
        /// Collects the per-shape entries for one object type, following the same rules as
        /// Get_ProjectSetting_KeyList. A type with no case in GetShapeRefInfos yields an empty
        /// list.
        /// </summary>
        public static SortedList<string, ReferenceStruct> GetKeyList(ModelSetting MData, ObjectList Type)
        {
            SortedList<string, ReferenceStruct> KeyList = new SortedList<string, ReferenceStruct>();

            List<NameValue> AllInfos = GetShapeRefInfos(Type);
            //取得資料
            Hashtable AllRefDatas = AllRefDatasGet(MData);
            if (AllRefDatas == null) return KeyList;


            //將資料放置到KeyList
            foreach (NameValue nv in AllInfos)
            {
                if (!AllRefDatas.ContainsKey(nv.Value))
                {
                    continue;
                }
                ReferenceStruct reObj = (ReferenceStruct)AllRefDatas[nv.Value];
                if (reObj != null)
                {
                    reObj.SetTag("KeyValue", nv.Name);
                    KeyList.Add(nv.Value, reObj);
                }
            }

            return KeyList;
        }

        /// <summary>
        /// Returns null whenever the model has no ReferenceComm, even when its PLC groups were
        /// added to the lookup. The ModelSetting overload below has no such check.
        /// </summary>
        public static ReferenceStruct Get_RefInfo(ProjectData Pdata, NameValue key)
        {
            if (Pdata.TargetMachine.ReferenceComm == null) return null;

            //取得所有傳回的資料
            Hashtable AllRefDatas = AllRefDatasGet(Pdata.TargetMachine);
            if (AllRefDatas == null) return null;
            // key must not be null, and neither may key.Value, because Hashtable.ContainsKey
            // throws on a null key.
            if (!AllRefDatas.ContainsKey(key.Value)) return null;
            return (ReferenceStruct)AllRefDatas[key.Value];
        }

        /// <summary>
        /// Returns the shared entry for the key, or null when the lookup is not built or the key is
        /// not found.
        /// </summary>
        public static ReferenceStruct Get_RefInfo(ModelSetting MData, NameValue key)
        {
            //取得所有傳回的資料
            Hashtable AllRefDatas = AllRefDatasGet(MData);
            if (AllRefDatas == null) return null;
            if (!AllRefDatas.ContainsKey(key.Value)) return null;
            return (ReferenceStruct)AllRefDatas[key.Value];
        }


        //-----------------------------------------------------------------------------------------
        //取得元件參考資訊
        public static List<NameValue> GetShapeRefInfos(ObjectList Type)
        {
            // The new list is only the result for types not handled below. Every matched case
            // returns the shared static list itself, so callers must not change it.
            List<NameValue> returnResult = new List<NameValue>();
            switch (Type)
            {
                case ObjectList.DrawLine:
                    returnResult = SHAPE_DRAWLINE;
                    break;
                case ObjectList.DrawRectangle:
                    returnResult = SHAPE_DRAWRECTANGLE;
                    break;
                case ObjectList.DrawRoundRectangle:
                    returnResult = SHAPE_DRAWROUNDRECTANGLE;
                    break;
                case ObjectList.DrawCircle:
                    returnResult = SHAPE_DRAWCIRCLE;
                    break;
                case ObjectList.DrawImage:
                    returnResult = SHAPE_DRAWIMAGE;
                    break;
                case ObjectList.DrawText:
                    returnResult = SHAPE_DRAWTEXT;
                    break;
                case ObjectList.DrawPolygon:
                    returnResult = SHAPE_DRAWPOLYGON;
                    break;
                case ObjectList.DrawMultiLine:
                    returnResult = SHAPE_DRAWMULTILINE;
                    break;
                case ObjectList.DrawArc:
                    returnResult = SHAPE_DRAWARC;
                    break;
                case ObjectList.DrawChord:
                    returnResult = SHAPE_DRAWCHORD;
                    break;
                case ObjectList.DrawFan:
                    returnResult = SHAPE_DRAWFAN;
                    break;
                case ObjectList.DrawRectRuler:
                    returnResult = SHAPE_DRAWRECTRULER;
                    break;
                case ObjectList.DrawEllipseRuler:
                    returnResult = SHAPE_DRAWELLIPSERULER;
                    break;
                case ObjectList.DrawEllipseHalfRuler:
                    returnResult = SHAPE_DRAWELLIPSEHALFRULER;
                    break;
                case ObjectList.GraphicBitLamp:
                    returnResult = SHAPE_GRAPHICBITLAMP;
                    break;
                case ObjectList.GraphicNLamp:
                    returnResult = SHAPE_GRAPHICNLAMP;
                    break;
                case ObjectList.GraphicWordLamp:
                    returnResult = SHAPE_GRAPHICWORDLAMP;
                    break;
                case ObjectList.GraphicBitSwitch:
                    returnResult = SHAPE_GRAPHICBITSWITCH;
                    break;
                case ObjectList.GraphicWordSwitch:
                    returnResult = SHAPE_GRAPHICWORDSWITCH;
                    break;
                case ObjectList.GraphicScreenChangeSw:
                    returnResult = SHAPE_GRAPHICSCREENCHANGESW;
                    break;
                case ObjectList.GraphicSpecial:
                    returnResult = SHAPE_GRAPHICSPECIAL;
                    break;
                case ObjectList.GraphicMultiSwitch:
                    returnResult = SHAPE_GRAPHICMULTISWITCH;
                    break;
                case ObjectList.GraphicNumberInput:
                    returnResult = SHAPE_GRAPHICNUMBERINPUT;
                    break;
                case ObjectList.GraphicNumberDisplay:
                    returnResult = SHAPE_GRAPHICNUMBERDISPLAY;
                    break;
                case ObjectList.GraphicASCIIInput:
                    returnResult = SHAPE_GRAPHICASCIIINPUT;
                    break;
                case ObjectList.GraphicASCIIDisplay:
                    returnResult = SHAPE_GRAPHICASCIIDISPLAY;
                    break;
                case ObjectList.GraphicAlarmExplorer:
                    returnResult = SHAPE_GRAPHICALARMEXPLORER;
                    break;
                case ObjectList.GraphicLogAlarm:
                    returnResult = SHAPE_GRAPHICLOGALARM;
                    break;
                case ObjectList.GraphicRecipeListEdit:
                    returnResult = SHAPE_GRAPHICRECIPELISTEDIT;
                    break;
                case ObjectList.GraphicBitWindows:
                    returnResult = SHAPE_GRAPHICBITWINDOWS;
                    break;
                case ObjectList.GraphicWordWindows:
                    returnResult = SHAPE_GRAPHICWORDWINDOWS;
                    break;
                case ObjectList.GraphicBitMeg:
                    returnResult = SHAPE_GRAPHICBITMEG;
                    break;
                case ObjectList.GraphicWordMeg:
                    returnResult = SHAPE_GRAPHICWORDMEG;
                    break;
                case ObjectList.GraphicPanelRect:
                    returnResult = SHAPE_GRAPHICPANELRECT;
                    break;
                case ObjectList.GraphicPie:
                    returnResult = SHAPE_GRAPHICPIE;
                    break;
                case ObjectList.GraphicStatisticsGraph:
                    returnResult = SHAPE_GRAPHICSTATISTICSGRAPH;
                    break;
                case ObjectList.GraphicRealTrend:
                    returnResult = SHAPE_GRAPHICREALTREND;
                    break;
                case ObjectList.GraphicLoggingTrend:
                    returnResult = SHAPE_GRAPHICLOGGINGTREND;
                    break;
                case ObjectList.GraphicRealDistribution:
                    returnResult = SHAPE_GRAPHICREALDISTRIBUTION;
                    break;
                case ObjectList.GraphicPanelCircle:
                    returnResult = SHAPE_GRAPHICPANELCIRCLE;
                    break;
                case ObjectList.GraphicLoggingDistribution:
                    returnResult = SHAPE_GRAPHICLOGGINGDISTRIBUTION;
                    break;
                case ObjectList.GraphicDigitalClock:
                    returnResult = SHAPE_GRAPHICDIGITALCLOCK;
                    break;
                case ObjectList.GraphicTableList:
                    returnResult = SHAPE_GRAPHICTABLELIST;
                    break;
                case ObjectList.GraphicTableListEditor:
                    returnResult = SHAPE_GRAPHICTABLELISTEDITOR;
                    break;
                case ObjectList.GraphicFileManager:
                    returnResult = SHAPE_GRAPHICFILEMANAGER;
                    break;
                case ObjectList.GraphicFileList:
                    returnResult = SHAPE_GRAPHICFILELIST;
                    break;
                case ObjectList.GraphicOptionList:
                    returnResult = SHAPE_GRAPHICOPTIONLIST;
                    break;
                case ObjectList.GraphicMultimedia:
                    returnResult = SHAPE_GRAPHICMULTIMEDIA;
                    break;
                case ObjectList.GraphicLogTable:
                    returnResult = SHAPE_GRAPHICLOGTABLE;
                    break;
                case ObjectList.GraphicSystemLoggingTable:
                    returnResult = SHAPE_GRAPHICSYSTEMLOGGINGTABLE;
                    break;
                case ObjectList.GraphicPointMove:
                    returnResult = SHAPE_GRAPHICPOINTMOVE;
                    break;
                default:
                    break;
            }
            return returnResult;
        }

        /// <summary>
        /// Maps a project-setting page to its static key list. An unlisted page gives an empty
        /// list, and a matched page gives the shared static list, which must not be changed.
        /// </summary>
        public static List<NameValue> GetProjectSettingInfos(RefProjectList Type)
        {
            List<NameValue> returnResult = new List<NameValue>();
            switch (Type)
            {
                case RefProjectList.ProjectInfo:
                    returnResult = PROJECTINFO;
                    break;
                case RefProjectList.DeviceSetting:
                    returnResult = DEVICESETTING;
                    break;
                case RefProjectList.ProjectScreen:
                    returnResult = PROJECTSCREEN;
                    break;
                case RefProjectList.AuthSetting:
                    returnResult = AUTHSETTING;
                    break;
                case RefProjectList.KeyWindowSetting:
                    returnResult = KEYWINDOWSETTING;
                    break;
                case RefProjectList.ResourceTableSetting:
                    returnResult = RESOURCETABLESETTING;
                    break;
                case RefProjectList.DeviceSaveSetting:
                    returnResult = DEVICESAVESETTING;
                    break;
                case RefProjectList.GlobalScriptSetting:
                    returnResult = GLOBALSCRIPTSETTING;
                    break;
                case RefProjectList.OtherSetting:
                    returnResult = OTHERSETTING;
                    break;
                case RefProjectList.BarCodeSetting:
                    returnResult = BARCODESETTING;
                    break;
                case RefProjectList.AuxiliarySetting:
                    returnResult = AUXILIARYSETTING;
                    break;
                case RefProjectList.BaseScreenSetting:
                    returnResult = BASESCREENSETTING;
                    break;
                case RefProjectList.WindowsScreenSetting:
                    returnResult = WINDOWSSCREENSETTING;
                    break;
                case RefProjectList.KeyScreenSetting:
                    returnResult = KEYSCREENSETTING;
                    break;
                case RefProjectList.OverlabScreenSetting:
                    returnResult = OVERLABSCREENSETTING;
                    break;
                case RefProjectList.SystemLangs:
                    returnResult = SYSTEMLANGS;
                    break;
                default:
                    break;
            }
            return returnResult;
        }

        /// <summary>
        /// Maps a communication-setting page to its static key list, under the same rules as
        /// GetProjectSettingInfos.
        /// </summary>
        public static List<NameValue> GetCommonSettingInfos(RefCommSetting Type)
        {
            List<NameValue> returnResult = new List<NameValue>();
            switch (Type)
            {
                case RefCommSetting.LinkAddressSetting:
                    returnResult = LINKADDRESSSETTING;
                    break;
                case RefCommSetting.FlowAlarmSetting:
                    returnResult = FLOWALARMSETTING;
                    break;
                case RefCommSetting.HistoryAlarmSetting:
                    returnResult = HISTORYALARMSETTING;
                    break;
                case RefCommSetting.Scheduler:
                    returnResult = SCHEDULER;
                    break;
                case RefCommSetting.RecipeSetting:
                    returnResult = RECIPESETTING;
                    break;
                case RefCommSetting.LogSetting:
                    returnResult = LOGSETTING;
                    break;
                case RefCommSetting.TagDataList:
                    returnResult = TAGDATALIST;
                    break;
                case RefCommSetting.SoundInfo:
                    returnResult = SOUNDINFO;
                    break;
                case RefCommSetting.Table:
                    returnResult = TABLE;
                    break;
                case RefCommSetting.SystemLoggiing:
                    returnResult = SYSTEMLOGGIING;
                    break;
                case RefCommSetting.Script:
                    returnResult = SCRIPT;
                    break;
                default:
                    break;
            }
            return returnResult;
        }

        /// <summary>
        /// Maps a menu to its static key list, under the same rules as GetProjectSettingInfos.
        /// </summary>
        public static List<NameValue> GetMenuSettingInfos(RefMenuSetting Type)
        {
            List<NameValue> returnResult = new List<NameValue>();
            switch (Type)
            {
                case RefMenuSetting.MenuProject:
                    returnResult = MENUPROJECT;
                    break;
                case RefMenuSetting.MenuShape:
                    returnResult = MENUSHAPE;
                    break;
                case RefMenuSetting.MenuObject:
                    returnResult = MENUOBJECT;
                    break;
                case RefMenuSetting.MenuEdit:
                    returnResult = MENUEDIT;
                    break;
                case RefMenuSetting.MenuView:
                    returnResult = MENUVIEW;
                    break;
                case RefMenuSetting.MenuCommSetting:
                    returnResult = MENUCOMMSETTING;
                    break;
                case RefMenuSetting.MenuUtility:
                    returnResult = MENUUTILITY;
                    break;
                case RefMenuSetting.MenuLibrary:
                    returnResult = MENULIBRARY;
                    break;
                case RefMenuSetting.MenuCom:
                    returnResult = MENUCOM;
                    break;
                case RefMenuSetting.MenuWindows:
                    returnResult = MENUWINDOWS;
                    break;
                case RefMenuSetting.MenuHelp:
                    returnResult = MENUHELP;
                    break;
                default:
                    break;
            }
            return returnResult;
        }
    }

}
