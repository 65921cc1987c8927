/*
 * Gathers static state shared across the BD layer: a set of events with Fire methods that raise
 * them, the ALL_KEYINFO table of key settings, a CSV export of that table, and code that writes
 * one typed point value into a ByteControl buffer. Most Fire methods add one to a per-event
 * counter, build an event-args object and invoke the subscribers synchronously on the calling
 * thread. The request-style Fire methods also return that args object, so results set by handlers
 * flow back to the caller. FireBDLoadComplete routes through BDBaseWorkLinker before raising
 * BDLoadComplete, so linker subscribers see the load first. ShowKeyCSV reads ALL_KEYINFO and asks
 * GetTableName for table names; AddOneData appends one value in a layout chosen by PointDataType,
 * and ReadOneData wraps raw bytes in a ByteControl with a chosen byte order for reading.
 */
using sydetro.Base.Extension;
using sydetro.Base.Socket;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows;

namespace sydetro.Type
{
    public static partial class BD_DEFINE
    {
        public static SocketServer m_Server;

        /// <summary>
        /// 키 데이터 전송 코드 (BCode.BDKEYDATASTART + 키번호) 로 쓸 수 있는 키의 수
        /// </summary>
        public const int MaxBDKeys = UInt16.MaxValue - (int)BCode.BDKEYDATASTART;

        private static List<NameValue> _AllNV_ListKeys;
        private static List<NameValue> _AllNV_ListKeyNames;
        /// <summary>
        /// SortedList orders entries by their string key, so enumerating Values or indexing by
        /// position gives key order rather than insertion order. Adding a duplicate key throws
        /// ArgumentException.
        /// </summary>
        private static SortedList<string, BD_ClassifyData> _AllClassifyCalcData;
        private static List<BD_ClassifyData> _AllClassifyData;
        private static List<NameValue> _AllClassify1Data;

        #region  ******************************* Event Method ******************************

        public static event RequestSystemWindowEventHandler RequestSystemWindow;
        /// <summary>
        /// Counts calls to FireRequestSystemWindow. It is incremented before the subscriber check,
        /// so it also counts raises that reached no handler.
        /// </summary>
        public static int RequestSystemWindow_EventCount = 0;
        /// <summary>
        /// Forwards a caller-built args object unchanged. Unlike the request-style Fire methods
        /// below it returns nothing, so any reply must travel through the args instance the caller
        /// still holds.
        /// </summary>
        public static void FireRequestSystemWindow(object sender, RequestSystemWindowEventArgs e)
        {
            RequestSystemWindow_EventCount++;
             if (RequestSystemWindow != null) RequestSystemWindow(sender, e);
        }
        public static event BDDataChangedEventHandler BDDataChanged;
        /// <summary>
        /// Same counting rule as RequestSystemWindow_EventCount: every call to FireBDDataChanged
        /// adds one, whether or not a handler is attached.
        /// </summary>
        public static int BDDataChanged_EventCount = 0;
        public static void FireBDDataChanged(object sender, BDDataChangedEventArgs e)
        {
            BDDataChanged_EventCount++;
              if (BDDataChanged != null) BDDataChanged(sender, e);
        }

        #region 키 점검자동자
        public static event ManageKeyCheckerEventHandler ManageKeyChecker;
        public static int ManageKeyChecker_EventCount = 0;
        /// <summary>
        /// Wraps the event type, sender and check input in one ManageKeyCheckerEventArgs and passes
        /// it to every subscriber in turn. It then returns that same instance, so whatever handlers
        /// set on it is what the caller reads back. With no subscriber, the caller gets the args
        /// just as constructed.
        /// </summary>
        public static ManageKeyCheckerEventArgs FireManageKeyChecker(BD_EVENTSOURCE m_eventtype, object m_sender, ManageKeyCheckInput m_input)
        {
            ManageKeyChecker_EventCount++;
            if (m_sender==null)
            {
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace();
                System.Diagnostics.StackFrame[] sf = st.GetFrames();
            }
            ManageKeyCheckerEventArgs v = new ManageKeyCheckerEventArgs(m_eventtype, m_sender, m_input);
            if (ManageKeyChecker != null)
            {
                ManageKeyChecker(m_sender, v);
            }
            return v;
        }
        /// <summary>
        /// True while at least one handler is attached to ManageKeyChecker. Callers can test it
        /// before assembling a ManageKeyCheckInput that would otherwise reach nobody.
        /// </summary>
        public static bool HaveEvent_ManageKeyChecker
        {
            get
            {
                if (ManageKeyChecker != null) return true;
                else return false;
            }
        }
        #endregion

        #region DB Data Load Complete Event
        public static event BDLoadCompleteEventHandler BDLoadComplete;
        public static int BDLoadComplete_EventCount = 0;
        /// <summary>
        /// Raises two events in a fixed order: BDBaseWorkLinker first with the BD_LoadComplete tag,
        /// then BDLoadComplete carrying _anyDataChanged. Linker subscribers therefore always finish
        /// before load-complete subscribers run. Each event is skipped on its own if it has no
        /// handlers, and the counter is bumped regardless.
        /// </summary>
        public static void FireBDLoadComplete(BD_EVENTSOURCE m_eventtype, object m_sender,bool _anyDataChanged)
        {
            BDLoadComplete_EventCount++;
            if (BDBaseWorkLinker != null)
            {
                // The linker notification carries a null payload, so a BDBaseWorkLinker handler
                // reading the payload for BD_LoadComplete must expect null; only the tag and the
                // sender say what happened.
                BDBaseWorkLinkerEventArgs v = new BDBaseWorkLinkerEventArgs(m_sender, BD_BaseDBLink.BD_LoadComplete, null);
                BDBaseWorkLinker(m_sender, v);
            }
            if (BDLoadComplete != null)
            {
                BDLoadCompleteEventArgs v = new BDLoadCompleteEventArgs(m_eventtype, m_sender, _anyDataChanged);
                BDLoadComplete(m_sender, v);
            }
        }
        #endregion

        #region DB 연결상태 Event
        public static event BDCheckConnectStatusEventHandler BDCheckConnectStatus;
        public static int BDCheckConnectStatus_EventCount = 0;
        /// <summary>
        /// Reports a connection state for one SocketClient. The args object is built only when a
        /// handler exists, and nothing is returned, so handlers cannot pass a result back through
        /// this call.
        /// </summary>
        public static void FireBDCheckConnectStatus(BD_EVENTSOURCE m_eventtype, object m_sender, SocketClient _Client,bool _isconnected)
        {
            BDCheckConnectStatus_EventCount++;
            if (BDCheckConnectStatus != null)
            {
                BDCheckConnectStatusEventArgs v = new BDCheckConnectStatusEventArgs(m_eventtype, m_sender, _Client,_isconnected);
                BDCheckConnectStatus(m_sender, v);
            }
        }
        #endregion

        #region 키 동기화 완료
        public static event KeySyncCompleteEventHandler KeySyncComplete;
        public static int KeySyncComplete_EventCount = 0;
        /// <summary>
        /// Passes _anyChanged and the BD_CLIENTLINK sync data to subscribers. As with the other
        /// notify-only events, the args are created only when someone is subscribed.
        /// </summary>
        public static void FireKeySyncComplete(BD_EVENTSOURCE m_eventtype, object m_sender, bool _anyChanged, BD_CLIENTLINK _FullSyncData)
        {
            KeySyncComplete_EventCount++;
            if (KeySyncComplete != null)
            {
                KeySyncCompleteEventArgs v = new KeySyncCompleteEventArgs(m_eventtype, m_sender, _anyChanged, _FullSyncData);
                KeySyncComplete(m_sender, v);
            }
        }
        #endregion

        #region DB 실행자
        public static event BDInitalizeExecuteEventHandler BDInitalizeExecute;
        public static int BDInitalizeExecute_EventCount = 0;
        /// <summary>
        /// Follows the same request pattern as FireManageKeyChecker. One
        /// BDInitalizeExecuteEventArgs is built around m_data, handed to all subscribers, and
        /// returned so the caller can read what handlers filled in.
        /// </summary>
        public static BDInitalizeExecuteEventArgs FireBDInitalizeExecute(BD_EVENTSOURCE m_eventtype, object m_sender, InitalizeBDData m_data)
        {
            BDInitalizeExecute_EventCount++;
            if (m_sender == null)
            {
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace();
                System.Diagnostics.StackFrame[] sf = st.GetFrames();
            }
            BDInitalizeExecuteEventArgs v = new BDInitalizeExecuteEventArgs(m_eventtype, m_sender, m_data);
            if (BDInitalizeExecute != null)
            {
                BDInitalizeExecute(m_sender, v);
            }
            return v;
        }
        public static bool HaveEvent_BDInitalizeExecute
        {
            get
            {
                if (BDInitalizeExecute != null) return true;
                else return false;
            }
        }
        #endregion
        /// <summary>
        /// Unlike most events here, BDBeforeLoadFunction and BDAfterLoadFunction keep no call
        /// counter.
        /// </summary>
        public static event BDBeforeLoadFunctionEventHandler BDBeforeLoadFunction;
        /// <summary>
        /// Hands the InitalizeBDData to subscribers inside one args object and returns that same
        /// instance, so changes handlers make are visible to the caller. The args object is created
        /// even when no handler is attached.
        /// </summary>
        public static BDBeforeLoadFunctionEventArgs FireBDBeforeLoadFunction(BD_EVENTSOURCE m_eventtype, object m_sender, InitalizeBDData m_data)
        {
            if (m_sender == null)
            {
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace();
                System.Diagnostics.StackFrame[] sf = st.GetFrames();
            }
            BDBeforeLoadFunctionEventArgs v = new BDBeforeLoadFunctionEventArgs(m_eventtype, m_sender, m_data);
            if (BDBeforeLoadFunction != null)
            {
                BDBeforeLoadFunction(m_sender, v);
            }
            return v;
        }
        public static bool HaveEvent_BDBeforeLoadFunction
        {
            get
            {
                if (BDBeforeLoadFunction != null) return true;
                else return false;
            }
        }
        public static event BDAfterLoadFunctionEventHandler BDAfterLoadFunction;
        /// <summary>
        /// Counterpart of FireBDBeforeLoadFunction, with the same InitalizeBDData argument and the
        /// same return of the shared args instance.
        /// </summary>
        public static BDAfterLoadFunctionEventArgs FireBDAfterLoadFunction(BD_EVENTSOURCE m_eventtype, object m_sender, InitalizeBDData m_data)
        {
            if (m_sender == null)
            {
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace();
                System.Diagnostics.StackFrame[] sf = st.GetFrames();
            }
            BDAfterLoadFunctionEventArgs v = new BDAfterLoadFunctionEventArgs(m_eventtype, m_sender, m_data);
            if (BDAfterLoadFunction != null)
            {
                BDAfterLoadFunction(m_sender, v);
            }
            return v;
        }
        public static bool HaveEvent_BDAfterLoadFunction
        {
            get
            {
                if (BDAfterLoadFunction != null) return true;
                else return false;
            }
        }

        #region Key 설정변경
        public static event KeySettingChangedEventHandler KeySettingChanged;
        public static int KeySettingChanged_EventCount = 0;
        /// <summary>
        /// Forwards an args object built by the caller; the two overloads below build it instead
        /// from a previous and a new setting plus a KeyChangedFlag. All three overloads add one to
        /// KeySettingChanged_EventCount.
        /// </summary>
        public static void FireKeySettingChanged(object sender, KeySettingChangedEventArgs e)
        {
            KeySettingChanged_EventCount++;
            if (KeySettingChanged != null) KeySettingChanged(sender, e);
        }
        /// <summary>
        /// KeyInfo-level overload: the args are built from whole KeyInfo objects, and only when a
        /// handler is attached.
        /// </summary>
        public static void FireKeySettingChanged(object sender, KeyInfo _prevSetting, KeyInfo _newSetting, KeyChangedFlag _Flag)
        {
            KeySettingChanged_EventCount++;
            if (KeySettingChanged != null)
            {
                KeySettingChangedEventArgs v = new KeySettingChangedEventArgs(_prevSetting, _newSetting, _Flag);
                KeySettingChanged(sender, v);
            }
        }
        /// <summary>
        /// KeySetting-level overload, for changes described by setting objects rather than by the
        /// KeyInfo that holds them.
        /// </summary>
        public static void FireKeySettingChanged(object sender, KeySetting _prevSetting, KeySetting _newSetting, KeyChangedFlag _Flag)
        {
            KeySettingChanged_EventCount++;
            if (KeySettingChanged != null)
            {
                KeySettingChangedEventArgs v = new KeySettingChangedEventArgs(_prevSetting, _newSetting, _Flag);
                KeySettingChanged(sender, v);
            }
        }
        #endregion

        #region base Work link Event
        /// <summary>
        /// A single channel whose raises each carry a BD_BaseDBLink tag saying what happened and an
        /// untyped payload whose shape depends on that tag. Handlers must switch on the tag before
        /// casting the payload.
        /// </summary>
        public static event BDBaseWorkLinkerEventHandler BDBaseWorkLinker;
        
        #region 전파전용 처리 모듈
        /// <summary>
        /// Announces a changed SaveDataSetting together with its changed values, keyed by string.
        /// The args object is returned whether or not anyone listened.
        /// </summary>
        public static BDBaseWorkLinkerEventArgs Fire_Changed_DBSaveSetting(object _sender, SaveDataSetting target, SortedList<string, ChangedValue> changed)
        {
            BD_BaseDBLink _type = BD_BaseDBLink.Changed_DBSaveSetting;
            // Payload layout for Changed_DBSaveSetting: index 0 is the target setting and index 1
            // is the changed-values list. Handlers unpacking the array must use this order.
            object[] objct = new object[] {target,changed };
            BDBaseWorkLinkerEventArgs v = new BDBaseWorkLinkerEventArgs(_sender, _type, objct);
            if (BDBaseWorkLinker != null)
            {
                BDBaseWorkLinker(_sender, v);
            }
            return v;
        }
        
        /// <summary>
        /// Uses the same two-element payload as Fire_Changed_DBSaveSetting, with a SendDataSetting
        /// at index 0 and the changed values at index 1, tagged Changed_SendDataSetting.
        /// </summary>
        public static BDBaseWorkLinkerEventArgs Fire_Changed_SendDataSetting(object _sender, SendDataSetting target, SortedList<string, ChangedValue> changed)
        {
            BD_BaseDBLink _type = BD_BaseDBLink.Changed_SendDataSetting;
            object[] objct = new object[] { target, changed };
            BDBaseWorkLinkerEventArgs v = new BDBaseWorkLinkerEventArgs(_sender, _type, objct);
            if (BDBaseWorkLinker != null)
            {
                BDBaseWorkLinker(_sender, v);
            }
            return v;
        }
        #endregion
        /// <summary>
        /// True when any handler is attached to BDBaseWorkLinker. FireBDLoadComplete and both
        /// Fire_Changed methods skip the linker call otherwise.
        /// </summary>
        public static bool HaveEvent_BDBaseWorkLinker
        {
            get
            {
                if (BDBaseWorkLinker != null) return true;
                else return false;
            }
        }

        #endregion

       
        #endregion
        
        #region 전체 Key Info List
       
        /// <summary>
        /// 서버에서 사용하는 KeyInfo Data List
        /// </summary>
        public static SortedList<string, KeyInfo> ALL_KEYINFO = new SortedList<string, KeyInfo>();
        #endregion
       
        #region 단위연관된 처리기
        /// <summary>
        /// 키 정보를 CSV로 구성하여 제공합니다
        /// </summary>
        /// <param name="RunExcel">조합된 엑셀문서의 실행여부</param>
        /// <param name="MaxOPer">Alarm 및 MinMax 같은 OPerate 최대 갯수</param>
        public static string ShowKeyCSV(bool RunExcel,int MaxOPer=1)
        {
            // Builds the whole report in memory: one header row, then one row per entry of
            // ALL_KEYINFO in the list's key order, with each cell followed by a comma.
            StringWriter sw = new StringWriter();
            string s = ",";
            sw.Write("Key" + s);
            sw.Write("표시키" + s);
            
            sw.Write("Classify1" + s);
            sw.Write("Classify2" + s);
            sw.Write("KeyUsage" + s);
            sw.Write("CMD" + s);
            sw.Write("그룹여부" + s);
            sw.Write("그룹항목" + s);
            sw.Write("데이터형식" + s);
            sw.Write("isVirtual" + s);
            
            sw.Write("테이블명(Da)" + s);
            sw.Write("테이블명(Da압축)" + s);
            sw.Write("테이블명(Recent)" + s);
            sw.Write("테이블명(Recent압축)" + s);
            sw.Write("테이블명(History)" + s);
            sw.Write("테이블명(History압축)" + s);
            sw.Write("SimpleName" + s);
            sw.Write("FullName" + s);
            sw.Write("DescriptionAdmin" + s);
            sw.Write("DescriptionDev" + s);
            sw.Write("Version" + s);
            sw.Write("InputUnit" + s);
            sw.Write("OutputUnit" + s);
            sw.Write("단위변환수행" + s);
            sw.Write("(사전연산기)키복사" + s);
            sw.Write("(사전연산기)수학연산기" + s);
            sw.Write("(사전연산기)스크립트" + s);
            sw.Write("(사전연산기)DLL실행기" + s);
            sw.Write("(사전연산기)Matlab" + s);
            sw.Write("(사전연산기)R언어" + s);
            sw.Write("(사전연산기)Python" + s);
            sw.Write("(사전연산기)알람판단기" + s);
            // The loop is inclusive, so operator slots 0 through MaxOPer get one Alarm column and
            // one MinMax column each. With the default MaxOPer = 1 that adds four columns after
            // the 32 fixed ones, 36 in all; MaxOPer = 0 still yields two.
            for (int i = 0; i <= MaxOPer; i++)
            {
                sw.Write($"[{i}]Alarm 설정" + s);
                sw.Write($"[{i}]MinMax 설정" + s);
            }
            sw.WriteLine(s);
            // Each row must write exactly as many cells as the header lists, in the same order, so
            // adding a column means adding it in both places.
            for (int i = 0; i < ALL_KEYINFO.Count; i++)
            {
                KeyInfo k = ALL_KEYINFO.Values[i];
                KeySetting setting = k.Setting;
                string key = k.UKey;
                string group = "";
                sw.Write(key + s);
                sw.Write(k.DisplayKey + s);
            
                sw.Write(k.Classify1 + s);
                sw.Write(k.Classify2 + s);
                sw.Write(k.KeyUsage + s);
                // The group cell is either empty or the text " 그룹" with a leading space. group is
                // reset to empty for every key because it is declared inside the loop.
                if (setting.isGroupData) group = " 그룹";
                // A CMDNo of zero or below leaves the CMD cell empty rather than printing 0.
                if (setting.CMDNo > 0)
                {
                sw.Write(setting.CMDNo.ToString() + s);
                }
                else
                {
                    sw.Write(s);
                }
                sw.Write(group + s);
                // Writes the column name of each LinkKeys entry followed by '|', so columns A and
                // B give "A|B|" before RemoveRight("|") is applied. No link keys gives an empty
                // string.
                StringWriter sc = new StringWriter();
                for (int j = 0; j < setting.LinkKeys.Count; j++)
                {
                    LinkOneKeyInfo lcol = setting.LinkKeys[j];
                    sc.Write(lcol.ColumnName + "|");
                }
                sw.Write(sc.ToString().RemoveRight("|") + s);
                sw.Write(setting.DataType.ToDeclaredName() + s);
                // isVirtual goes through ExtensionObject.ToBool and is printed as "1" for true and
                // "0" for false.
                sw.Write(ExtensionObject.ToBool(setting.isVirtual).ToYesNoString("1", "0") + s);
                // Each of the six table-name cells calls GetTableName with DateTime.Now at the
                // moment of writing, so the names reflect the time of the export rather than a
                // stored value.
                sw.Write(BD_DEFINE.GetTableName(setting, DateTime.Now, BD_TableNameType.DA) + s);
                sw.Write(BD_DEFINE.GetTableName(setting, DateTime.Now, BD_TableNameType.DA_Compress) + s);
                sw.Write(BD_DEFINE.GetTableName(setting,DateTime.Now, BD_TableNameType.Recent) + s);
                sw.Write(BD_DEFINE.GetTableName(setting, DateTime.Now, BD_TableNameType.Recent_Compress) + s);
                sw.Write(BD_DEFINE.GetTableName(setting, DateTime.Now, BD_TableNameType.History) + s);
                sw.Write(BD_DEFINE.GetTableName(setting, DateTime.Now, BD_TableNameType.History_Compress) + s);
                // The free-text fields and units pass through CSVB() before the separator is
                // added. The key, DisplayKey, Classify and KeyUsage cells are written as they are.
                sw.Write(setting.SimpleName.CSVB() + s);
                sw.Write(setting.FullName.CSVB() + s);
                sw.Write(setting.DescriptionAdmin.CSVB() + s);
                sw.Write(setting.DescriptionDev.CSVB() + s);
                sw.Write(setting.Version.ToString() + s);
                sw.Write(setting.InputUnit.CSVB() + s);
                sw.Write(setting.OutputUnit.CSVB() + s);
                // The unit-conversion cell shows "예" only when InputUnit and OutputUnit differ
                // under ==; equal units, including both empty, leave it blank.
                sw.Write((setting.InputUnit == setting.OutputUnit ? "" : "예") + s);
                // Each of the eight pre-execute cells tests one WatchRun bit of WatchDogExecute. A
                // clear bit always yields an empty cell, whatever else the PreExecute block holds.
                if (setting.PreExecute.WatchDogExecute.HaveBit(WatchRun.ValueDuplicator))
                {
                    // With the duplicator bit set, the ValueDuplicateKey entries are joined by
                    // ToAppendString with '|' as the separator.
                    sw.Write(setting.PreExecute.ValueDuplicateKey.ToAppendString("|") + s);
                }
                else
                {
                    sw.Write(s);
                }
                if (setting.PreExecute.WatchDogExecute.HaveBit(WatchRun.MathCalculator))
                {
                    // Shows only the script title and its length, not the script text. A title "T"
                    // with a 1234-character script gives "[T]" + FormatNumber(1234) + "글자", all in
                    // one CSVB-wrapped cell.
                    sw.Write(($"[{setting.PreExecute.MathCalculator.ScriptTitle}]" + setting.PreExecute.MathCalculator.Script.Length.FormatNumber() + "글자").CSVB() + s);
                }
                else
                {
                    sw.Write(s);
                }
                if (setting.PreExecute.WatchDogExecute.HaveBit(WatchRun.Script))
                {
                    sw.Write(($"[{setting.PreExecute.Script.ScriptTitle}]" + setting.PreExecute.Script.Script.Length.FormatNumber() + "글자").CSVB() + s);
                }
                else
                {
                    sw.Write(s);
                }
                if (setting.PreExecute.WatchDogExecute.HaveBit(WatchRun.RunSharpDLL))
                {
                    // For the DLL, Matlab, R, Python and alarm pre-executes, only the presence of
                    // the bit is reported, as "예", with no detail.
                    sw.Write("예" + s);
                }
                else
                {
                    sw.Write(s);
                }
                if (setting.PreExecute.WatchDogExecute.HaveBit(WatchRun.Matlab))
                {
                    sw.Write("예" + s);
                }
                else
                {
                    sw.Write(s);
                }
                if (setting.PreExecute.WatchDogExecute.HaveBit(WatchRun.RLanguage))
                {
                    sw.Write("예" + s);
                }
                else
                {
                    sw.Write(s);
                }
                if (setting.PreExecute.WatchDogExecute.HaveBit(WatchRun.Python))
                {
                    sw.Write("예" + s);
                }
                else
                {
                    sw.Write(s);
                }
                if (setting.PreExecute.WatchDogExecute.HaveBit(WatchRun.AlarmCalculator))
                {
                    sw.Write("예" + s);
                }
                else
                {
                    sw.Write(s);
                }

                // Fills the same slots as the header loop. AlarmConfig and MinMaxConfig are looked
                // up by slot number with ContainsKey, so a missing slot gives an empty cell and
                // entries above MaxOPer are left out of the report.
                for (int j = 0; j <= MaxOPer; j++)
                {
                    if (setting.AlarmConfig.ContainsKey(j))
                    {
                        // ToText formats one config entry; the empty second argument and the true
                        // flag are the same for both the Alarm and the MinMax cells.
                        sw.Write(ToText(setting.AlarmConfig[j], "", true) + s);
                    }
                    else
                    {
                        sw.Write(s);
                    }
                    if (setting.MinMaxConfig.ContainsKey(j))
                    {
                        sw.Write(ToText(setting.MinMaxConfig[j], "", true) + s);
                    }
                    else
                    {
                        sw.Write(s);
                    }
                }
                sw.WriteLine();
            }
            // The trimmed text is both what gets saved and what is returned.
            string r = sw.ToTrim();
            // With RunExcel set, the CSV is saved under a randomized name derived from
            // "allsetting.csv" and opened with RunFile. The same text is returned either way.
            if (RunExcel)
            {
                string fvalue = iasm.File.GetFileNameRandom("allsetting.csv");
                iasm.File.SaveText(fvalue, r);
                iasm.Process.RunFile(fvalue, false);
            }
            return r;
        }
        
        /// <summary>
        /// Appends one value to bb in a layout chosen by dataType. Scalars are written as a single
        /// converted value and strings with an integer length prefix. Arrays get an int count
        /// followed by the elements. Matrices get a column count, a row count, then every row's
        /// elements back to back. The returned result holds the runtime type of uValue and
        /// isSuccess.
        /// </summary>
        public static AddOneDataResult AddOneData(ByteControl bb,PointDataType dataType, object uValue)
        {
            
            AddOneDataResult v = new AddOneDataResult();
            v.tp = null;
            // tp stays null for a null uValue. The array cases below return early on null before
            // they read tp.
            if (uValue != null) v.tp = uValue.GetType();

            switch (dataType)
            {
                // Enum values are written as a short via ToShort, so the receiver sees the enum's
                // numeric value, not its name.
                case PointDataType.dEnum:
                case PointDataType.d61850_Enum:
                    short k3 = uValue.ToShort();
                    bb.Add(k3);
                    break;
                // dBit adds no bytes at all, yet the result still reports success.
                case PointDataType.dBit:
                    break;
                case PointDataType.dBool:
                case PointDataType.d61850_BOOLEAN:
                    bool k4 = uValue.ToBool();
                    bb.Add(k4);
                    break;
                // These casts unbox directly, so uValue must already be a boxed short for
                // d61850_INT8, and a boxed byte for dSmall or d61850_INT8U. Any other boxed type,
                // such as an int 5, throws InvalidCastException instead of being converted.
                case PointDataType.d61850_INT8:
                    short k5 = (short)uValue;
                    bb.Add(k5);
                    break;
                case PointDataType.dSmall:
                case PointDataType.d61850_INT8U:
                    byte k6 = (byte)uValue;
                    bb.Add(k6);
                    break;
                case PointDataType.dShort:
                case PointDataType.d61850_INT16:
                    short k7 = uValue.ToShort();
                    bb.Add(k7);
                    break;
                case PointDataType.d61850_INT16U:
                    ushort k8 = uValue.ToUShort();
                    bb.Add(k8);
                    break;
                case PointDataType.d61850_INT32U:
                    uint k13 = uValue.ToUInteger();
                    bb.Add(k13);
                    break;
                case PointDataType.dInt:
                case PointDataType.d61850_INT32:
                    int k10 = uValue.ToInteger();
                    bb.Add(k10);
                    break;
                case PointDataType.dLong:
                    long k11 = uValue.ToLong();
                    bb.Add(k11);
                    break;
                case PointDataType.dFloat:
                case PointDataType.d61850_FLOAT32:
                    float k12 = uValue.ToFloat();
                    bb.Add(k12);
                    break;
                case PointDataType.dDouble:
                case PointDataType.d61850_FLOAT64:
                    double k9 = uValue.ToDouble();
                    bb.Add(k9);
                    break;
                case PointDataType.dDateTime:
                    // ToDateTime's result is cast to DateTime and written with AddDate9, not the
                    // plain Add used for the other scalars.
                    DateTime k14 = (DateTime)uValue.ToDateTime();
                    bb.AddDate9(k14);
                    break;
                case PointDataType.dString:
                case PointDataType.d61850_VisString32:
                case PointDataType.d61850_VisString64:
                case PointDataType.d61850_VisString65:
                case PointDataType.d61850_VisString129:
                case PointDataType.d61850_VisString255:
                    // A null string is replaced by "" so it is written as an empty length-prefixed
                    // string instead of failing in ToString.
                    if (uValue == null) uValue = "";
                    string k15 = uValue.ToString(); 
                   
                    bb.Add(k15, addintLength: true);
                    
                    break;
                case PointDataType.d61850_Unicode255:
                    // Takes the string's bytes as UTF-8, converts them to UTF-16 and decodes the
                    // result before adding it.
                    string k15a = uValue.ToString();
                    byte[] k15b = System.Text.Encoding.UTF8.GetBytes(k15a);
                    byte[] k15c = System.Text.Encoding.Convert(System.Text.Encoding.UTF8, System.Text.Encoding.Unicode, k15b);
                    string k15d = System.Text.Encoding.Unicode.GetString(k15c);
                    bb.Add(k15d,addintLength: true);
                    break;
                case PointDataType.d61850_Quality:
                    bb.Add(new byte[] { 0x01, 0x02 });
                    break;
                case PointDataType.d61850_Timestamp:
                    bb.Add(new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 });
                    break;
                // Every array case writes only a 0 count for a null value, the same count an empty
                // array gets.
                case PointDataType.dEnumArray:
                    if (uValue == null)
                    {
                        bb.Add(0);
                        break;
                    }
                    // Each enum becomes a short through ToShort. The count is written first, then
                    // the shorts, so the reader knows how many to take.
                    Enum[] kc3 =(Enum[]) uValue;
                    short[] kc4 = new short[kc3.Length];
                    for (int i = 0; i < kc3.Length; i++)
                        kc4[i] = kc3[i].ToShort();
                    bb.Add(kc4.Length);
                    bb.Add(kc4);
                    break;
                case PointDataType.dShortArray:
                    if (uValue == null)
                    {
                        bb.Add(0);
                        break;
                    }
                    short[] kc5 = null;
                    // A generic value is used only when its first type argument is short, as with
                    // a List<short>. Otherwise the value must be a short[] for the direct cast.
                    if (v.tp.IsGenericType)
                    {
                        System.Type tp0 = v.tp.GetGenericArguments()[0];

                        if (tp0 == typeof(short))
                        {
                            List<short> kc = uValue as List<short>;
                            kc5 = kc.ToArray();
                        }
                    }
                    else
                    {
                        kc5 =(short[]) uValue;
                    }
                    bb.Add(kc5.Length);
                    bb.Add(kc5);
                    break;
                case PointDataType.dIntArray:
                    if (uValue == null)
                    {
                        bb.Add(0);
                        break;
                    }
                    int[] kc6 = null;
                    if (v.tp.IsGenericType)
                    {
                        System.Type tp1 = v.tp.GetGenericArguments()[0];
                        if (tp1 == typeof(int))
                        {
                            List<int> kc = uValue as List<int>;
                            kc6 = kc.ToArray();
                        }
                    }
                    else
                    {
                        kc6 =(int[]) uValue;
                    }
                    
                    bb.Add(kc6.Length);
                    bb.Add(kc6);
                   
                    break;
                case PointDataType.dLongArray:
                    if (uValue == null)
                    {
                        bb.Add(0);
                        break;
                    }
                    long[] kc7 =null;
                    if (v.tp.IsGenericType)
                    {
                        System.Type tp2 = v.tp.GetGenericArguments()[0];

                        if (tp2 == typeof(long))
                        {
                            List<long> kc = uValue as List<long>;
                            kc7 = kc.ToArray();
                        }
                    }
                    else
                    {
                        kc7 =(long[]) uValue;
                    }
                    bb.Add(kc7.Length);
                    bb.Add(kc7);
                    break;
                case PointDataType.dFloatArray:
                    if (uValue == null)
                    {
                        bb.Add(0);
                        break;
                    }
                    float[] kc8 =null  ;
                    if (v.tp.IsGenericType)
                    {
                        System.Type tp3 = v.tp.GetGenericArguments()[0];
                        if (tp3 == typeof(float))
                        {
                            List<float> kc = uValue as List<float>;
                            kc8 = kc.ToArray();
                        }
                    }
                    else
                    {
                        // Besides float[] and List<float>, this case accepts double[], int[] and
                        // uint[] by casting each element to float. That cast rounds: a double 1.1
                        // becomes the nearest float, and the int 16777217 becomes 16777216.
                        if (v.tp == typeof(double[]))
                        {
                            double[] kkc= (double[])uValue;
                            kc8 = new float[kkc.Length];
                            for (int sdz = 0; sdz < kkc.Length; sdz++) kc8[sdz] = (float)kkc[sdz];
                        }
                        else if (v.tp == typeof(int[]))
                        {
                            int[] kkc = (int[])uValue;
                            kc8 = new float[kkc.Length];
                            for (int sdz = 0; sdz < kkc.Length; sdz++) kc8[sdz] = (float)kkc[sdz];
                        }
                        else if (v.tp == typeof(uint[]))
                        {
                            uint[] kkc = (uint[])uValue;
                            kc8 = new float[kkc.Length];
                            for (int sdz = 0; sdz < kkc.Length; sdz++) kc8[sdz] = (float)kkc[sdz];
                        }
                        else
                        {
                            kc8 = (float[])uValue;
                        }
                    }
                    bb.Add(kc8.Length);
                    bb.Add(kc8);
                    break;
                case PointDataType.dDoubleArray:
                    if (uValue == null)
                    {
                        bb.Add(0);
                        break;
                    }
                    double[] kc9 =null;
                    if (v.tp.IsGenericType)
                    {
                        System.Type tp4 = v.tp.GetGenericArguments()[0];
                        if (tp4 == typeof(double))
                        {
                            List<double> kc = uValue as List<double>;
                            kc9 = kc.ToArray();
                        }
                    }
                    else
                    {
                        kc9 =(double[]) uValue;
                    }
                    bb.Add(kc9.Length);
                    bb.Add(kc9);
                    break;
                case PointDataType.dDateTimeArray:
                    if (uValue == null)
                    {
                        bb.Add(0);
                        break;
                    }
                    DateTime[] kc10 =null;
                    if (v.tp.IsGenericType)
                    {
                        System.Type tp5 = v.tp.GetGenericArguments()[0];
                        if (tp5 == typeof(DateTime))
                        {
                            List<DateTime> kc = uValue as List<DateTime>;
                            kc10 = kc.ToArray();
                        }
                    }
                    else
                    {
                        kc10 =(DateTime[]) uValue;
                    }
                    bb.Add(kc10.Length);
                    bb.Add(kc10);
                    break;
                case PointDataType.dStringArray:
                    if (uValue == null)
                    {
                        bb.Add(0);
                        break;
                    }
                    string[] kc1 = null;
                    if (v.tp.IsGenericType)
                    {
                        System.Type tp6 = v.tp.GetGenericArguments()[0];
                        if (tp6 == typeof(string))
                        {
                            List<string> kc = uValue as List<string>;
                            kc1 = kc.ToArray();
                        }
                    }
                    else
                    {
                        kc1 =(string[]) uValue;
                    }
                    bb.Add(kc1.Length);
                    // Each string is added with its own length prefix after the element count, so
                    // ["a","bc"] is written as 2 followed by two length-prefixed strings.
                    bb.Add(kc1, addintLength: true);
                    break;
                case PointDataType.dEnumMatrix:
                    // Unlike the other matrix cases, this one uses a direct cast. A null uValue,
                    // or any value other than a List<Enum[]>, throws instead of becoming an empty
                    // matrix.
                    List<Enum[]> kc11 = (List<Enum[]>)uValue;
                    List<short[]> kc12 = new List<short[]>();
                    // The column count written is the first row's length. Rows are then written
                    // without their own lengths, so every row is expected to match the first.
                    int rowLength = 0;
                    if (kc11.Count > 0)
                        rowLength = kc11[0].Length;
                    for (int i = 0; i < kc11.Count; i++)
                    {
                        Enum[] ks1 = kc11[i];
                        short[] ks2 = new short[ks1.Length];
                        for (int j=0;j<ks1.Length;j++)
                        ks2[j]=ks1[j].ToShort();
                        kc12.Add(ks2);
                    }
                    bb.Add(rowLength);
                    bb.Add(kc12.Count);
                    for (int i = 0; i < kc12.Count; i++)
                    {
                        short[] kc21 = kc12[i];
                        bb.Add(kc21);
                    }
                    break;
                case PointDataType.dShortMatrix:
                    // The as cast plus ?? turns null, or a value of another type, into an empty
                    // list, which writes 0 columns and 0 rows.
                    List<short[]> kc13 = uValue as List<short[]> ?? new List<short[]>();
                    int xx1 = 0;
                    if (kc13.Count > 0)
                        xx1 = kc13[0].Length;
                    // For three rows of four shorts, the layout is 4, then 3, then the twelve
                    // shorts row by row, with nothing between rows.
                    bb.Add(xx1);
                    bb.Add(kc13.Count);
                    for (int i = 0; i < kc13.Count; i++)
                    {
                        short[] kc21 = kc13[i];
                        bb.Add(kc21);
                    }
                    break;
                case PointDataType.dIntMatrix:
                    List<int[]> kc14 = uValue as List<int[]> ?? new List<int[]>();
                    int xx2 = 0;
                    if (kc14.Count > 0)
                        xx2 = kc14[0].Length;
                    bb.Add(xx2);
                    bb.Add(kc14.Count);
                    for (int i = 0; i < kc14.Count; i++)
                    {
                        int[] kc21 = kc14[i];
                        bb.Add(kc21);
                    }
                    break;
                case PointDataType.dLongMatrix:
                    List<long[]> kc15 = uValue as List<long[]> ?? new List<long[]>();
                    int xx3 = 0;
                    if (kc15.Count > 0)
                        xx3 = kc15[0].Length;
                    bb.Add(xx3);
                    bb.Add(kc15.Count);
                    for (int i = 0; i < kc15.Count; i++)
                    {
                        long[] kc21 = kc15[i];
                        bb.Add(kc21);
                    }
                    break;
                case PointDataType.dFloatMatrix:
                    List<float[]> kc16 = uValue as List<float[]> ?? new List<float[]>();
                    int xx4 = 0;
                    if (kc16.Count > 0)
                        xx4 = kc16[0].Length;
                    bb.Add(xx4);
                    bb.Add(kc16.Count);
                    for (int i = 0; i < kc16.Count; i++)
                    {
                        float[] kc21 = kc16[i];
                        bb.Add(kc21);
                    }
                    break;
                case PointDataType.dDoubleMatrix:
                    List<double[]> kc17 = uValue as List<double[]> ?? new List<double[]>();
                    int xx5 = 0;
                    if (kc17.Count > 0)
                        xx5 = kc17[0].Length;
                    bb.Add(xx5);
                    bb.Add(kc17.Count);
                    for (int i = 0; i < kc17.Count; i++)
                    {
                        double[] kc21 = kc17[i];
                        bb.Add(kc21);
                    }
                    break;
                case PointDataType.dDateTimeMatrix:
                    List<DateTime[]> kc18= uValue as List<DateTime[]> ?? new List<DateTime[]>();
                    int xx6 = 0;
                    if (kc18.Count > 0)
                        xx6 = kc18[0].Length;
                    bb.Add(xx6);
                    bb.Add(kc18.Count);
                    for (int i = 0; i < kc18.Count; i++)
                    {
                        DateTime[] kc21 = kc18[i];
                        bb.Add(kc21);
                    }
                    break;
                case PointDataType.dStringMatrix:
                    List<string[]> kc19 = uValue as List<string[]> ?? new List<string[]>();
                    int xx7 = 0;
                    if (kc19.Count > 0)
                        xx7 = kc19[0].Length;
                    bb.Add(xx7);
                    bb.Add(kc19.Count);
                    for (int i = 0; i < kc19.Count; i++)
                    {
                        string[] kc21 = kc19[i];
                        // String rows are added with addintLength: false, whereas dStringArray
                        // passes true.
                        bb.Add(kc21,addintLength: false);
                    }
                    break;
                // The schema is written as an int byte count followed by the raw bytes. uValue
                // must be a non-null byte[] because of the direct cast.
                case PointDataType.dSchema:
                    byte[] kc20 = (byte[])uValue;
                    bb.Add(kc20.Length);
                    bb.Add(kc20);
                    break;
            }
            // isSuccess is set once the switch completes, including for a type that matches no
            // case and writes nothing. A failing conversion or cast throws out of the method
            // before this line.
            v.isSuccess = true;
            return v;
        }

        /// <summary>
        /// Wraps source in a ByteControl using the given byte order and hands it to the ReadOneData
        /// overload that takes a ByteControl, so the whole read uses that order.
        /// </summary>
        public static ReadOneDataResult ReadOneData(Boolean bigendian, byte[] source, PointDataType dataType)
        {
            ByteControl uv = new ByteControl(source, bigendian);
            
            return ReadOneData(uv, dataType);
        }

        #endregion

    }

}
