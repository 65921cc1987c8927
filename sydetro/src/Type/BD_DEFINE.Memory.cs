/*
 * Holds shared, process-wide state for BD keys and answers queries against it. Classification
 * lists are built lazily from ALL_KEYINFO, program and store settings are resolved from SystemInfo
 * ids on each read, and a log root key must be registered with RegistLogSystem before
 * SendSystemLog can route entries to its key setting. UpdateRealMemory finds or inserts the stored
 * record for a setting's KeyVesion under REAL_DATALock, merges changes into it through
 * CopyValueOfSameBDData and the AnyChanged overloads, points the setting's DeadBandPool at it and
 * raises the data-changed event. History and Recent updates fill their own DeadBandPool slots.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using sydetro.Base.Socket;
using System.Data;
using System.Management;
using static sydetro.iasm;


namespace sydetro.Type
{
    /// <summary>
    /// BD관련 기능의 인스턴스로서, 기본 설정 및 데이터를 보관하고 있음
    /// </summary>
    public static partial class BD_DEFINE
    {
        /// <summary>
        /// Builds the classification cache: a sorted map from Classify1 to its entry, the same
        /// entries as a list, and name/value pairs for Classify1 pickers. It runs only while the
        /// map is null or empty. The first pass always inserts the empty-key entry, so later calls
        /// leave the cache as it is, and keys added to ALL_KEYINFO afterwards are not picked up
        /// here.
        /// </summary>
        static void CheckClassifyData()
        {
            if (_AllClassifyCalcData == null || _AllClassifyCalcData.Count == 0)
            {
                _AllClassifyCalcData = new SortedList<string, BD_ClassifyData>();
                _AllClassifyData = new List<BD_ClassifyData>();
                _AllClassify1Data = new List<NameValue>();

                // Seeds an entry with an empty Classify1 that stands for the whole set, shown with
                // the label 전체. Keys whose Classify1 is empty merge into this same entry through
                // the lookup below.
                BD_ClassifyData newdata = new BD_ClassifyData();
                newdata.Classify1 = "";
                _AllClassifyCalcData.Add("", newdata);
                _AllClassifyData.Add(newdata);
                _AllClassify1Data.Add(new NameValue("전체", ""));
                // Walks every key in ALL_KEYINFO by position. The BD_ClassifyData constructor must
                // provide non-null Classify2 and Classify2NV lists, since both are used on new
                // entries without a check.
                for (int p = 0; p < ALL_KEYINFO.Count; p++)
                {
                    KeyInfo info = ALL_KEYINFO.Values[p];
                    KeySetting setting = info.Setting;
                    string c1 = info.Classify1;
                    string c2 = info.Classify2;

                    BD_ClassifyData searchData = null;
                    // The first key seen for a Classify1 creates its entry and registers it in all
                    // three collections. Later keys with the same Classify1 reuse it, so after the
                    // seed the Classify1 list has one item per distinct value, in first-seen
                    // order.
                    if (_AllClassifyCalcData.ContainsKey(c1)) searchData = _AllClassifyCalcData[c1];
                    else
                    {
                        searchData = new BD_ClassifyData();
                        searchData.Classify1 = c1;
                        _AllClassifyCalcData.Add(c1, searchData);
                        _AllClassifyData.Add(searchData);
                        string nameEx = c1;
                        if (nameEx == "")
                            nameEx = "전체";
                        _AllClassify1Data.Add(new NameValue(nameEx, c1));
                    }
                    // Collects distinct Classify2 values per Classify1. Example: keys (A, x), (A,
                    // y), (A, x) give entry A with Classify2 [x, y] and two name/value pairs. An
                    // empty Classify2 is shown as 전체.
                    if (!searchData.Classify2.Contains(c2))
                    {
                        searchData.Classify2.Add(c2);
                        string nameEx = c2;
                        if (nameEx == "")
                            nameEx = "전체";
                        searchData.Classify2NV.Add(new NameValue(nameEx, c2));
                    }
                }
            }
        }

        /// <summary>
        /// 전체 분류 (전체, 데이타, 계산)을 얻음
        /// </summary>
        public static List<BD_ClassifyData> AllClassifyData
        {
            get
            {
                // Both properties trigger the lazy build, so they can be read first without any
                // setup call. They return the cached list instances themselves.
                CheckClassifyData();
                return _AllClassifyData;
            }
        }
        public static List<NameValue> AllClassify1Data
        {
            get
            {
                CheckClassifyData();
                return _AllClassify1Data;
            }
        }

        /// <summary>
        /// Returns the Classify2 name/value pairs for one Classify1. An unknown key yields a new
        /// empty list. A known key returns the cached list itself, so a caller that edits the
        /// result changes what later callers see. A null key reaches SortedList.ContainsKey, which
        /// throws ArgumentNullException.
        /// </summary>
        public static List<NameValue> GetClassify2Data(string Classify1Key)
        {
            List<NameValue> data = new List<NameValue>();

            CheckClassifyData();

            BD_ClassifyData retdata = null;
            if (!_AllClassifyCalcData.ContainsKey(Classify1Key)) return data;
            retdata = _AllClassifyCalcData[Classify1Key];

            return retdata.Classify2NV;
        }



        /// <summary>
        /// 현재 프로그램 설정을 보관하고 있는 인스턴스 변수
        /// </summary>
        public static BD_PGMSetting PgmInfo
        {
            // Resolved on every read from ALL_PGM_SETTING by the current SystemInfo.PGMID. It is
            // null when no setting exists for that id, and the store and send lookups below then
            // return null.
            get
            {
                BD_PGMSetting data = null;
                if (ALL_PGM_SETTING.ContainsKey(SystemInfo.PGMID))
                    data = ALL_PGM_SETTING[SystemInfo.PGMID];
                return data;
            }
        }

        public static DataStoreSetting PgmStoreSetting
        {
            get
            {
                DataStoreSetting data = null;

                BD_PGMSetting pgminfo = PgmInfo;
                if (pgminfo == null) return data;

                // Store settings are keyed by the OEM id and the limit id joined with @. Example:
                // OemID X and LimitID Y give the lookup key X@Y.
                string OEM_LimitID = SystemInfo.OemID + "@" + SystemInfo.LimitID;

                //@@SYSTEMID 로 입력된 것을 @SYSTEMID로 바꾸고 다시 @를 삭제하여 코드 값을 시스템 OEM@LIMITID 와 일치 시킴
                OEM_LimitID = OEM_LimitID.ReplaceEx("@@", "@").RemoveLeft("@").RemoveRight("@");

                if (pgminfo.ALLStoreSetting.ContainsKey(OEM_LimitID)) data = pgminfo.ALLStoreSetting[OEM_LimitID];
                // Falls back to the entry stored under the empty key when there is no exact match.
                // The fallback is skipped when the computed key is itself empty, because the exact
                // lookup already tried that entry.
                if (data == null && OEM_LimitID != "" && pgminfo.ALLStoreSetting.ContainsKey("")) data = pgminfo.ALLStoreSetting[""];
                // The last resolved value, including null, is kept in _saved_PgmStoreSetting on
                // every read of this property.
                _saved_PgmStoreSetting = data;
                return data;
            }
        }

        /// <summary>
        /// 해당 PGM의 ID를 근거로 송신 설정 정보 값을 찾아오는 함수
        /// </summary>
        /// <param name="SendID">전송 ID</param>
        /// <returns></returns>
        public static SendDataSetting GetPgmSendSetting(string SendID)
        {
            // Returns null when there is no program setting, no store setting for this OEM and
            // limit id, or no matching entry. Ids are compared after ToTrimLower on both sides.
            // When several entries share an id, the first one in SendSetting order wins.
            SendDataSetting data = null;

            BD_PGMSetting pgminfo = PgmInfo;
            if (pgminfo == null) return data;

            DataStoreSetting datastoreInfo = PgmStoreSetting;
            if (datastoreInfo == null) return data;

            SendID = SendID.ToTrimLower();
            for (int p = 0; p < datastoreInfo.SendSetting.Count; p++)
            {
                if (datastoreInfo.SendSetting[p].SendID.ToTrimLower() == SendID)
                {
                    data = datastoreInfo.SendSetting[p];
                    break;
                }
            }
            return data;
        }

        /// <summary>
        /// 해당 PGM의 순번을 근거로 송신 설정 정보 값을 찾아오는 함수
        /// </summary>
        /// <param name="index">전송 설정 순번</param>
        /// <returns></returns>
        public static SendDataSetting GetPgmSendSetting(int index)
        {
            // Makes the same null checks as the id overload, but does no bounds check. The index
            // goes straight to the SendSetting indexer, so an out-of-range value fails there
            // instead of returning null.
            SendDataSetting data = null;

            BD_PGMSetting pgminfo = PgmInfo;
            if (pgminfo == null) return data;

            DataStoreSetting datastoreInfo = PgmStoreSetting;
            if (datastoreInfo == null) return data;

            data = datastoreInfo.SendSetting[index];
            return data;
        }

        public static LogSystemSetting RegistLogSystem(string RootKey, bool SeprateLogType, bool SaveLocalDisk)
        {
            // Convenience overload: uses group table header BD@SystemLog with YearMonth naming and
            // no one-table setting.
            return RegistLogSystem(RootKey, SeprateLogType, new TableNameSetting { TableHeader = "BD@SystemLog", NameType = TableNameType.YearMonth }, null, SaveLocalDisk);
        }
        public static LogSystemSetting RegistLogSystem(string RootKey, bool SeprateLogType, TableNameSetting groupTable, TableNameSetting oneTable, bool SaveLocalDisk)
        {
            LogSystemSetting data = new LogSystemSetting();
            data.RootKey = RootKey;
            data.SeprateLogType = SeprateLogType;
            data.SaveLocalDisk = SaveLocalDisk;
            data.GroupTable = groupTable;
            data.OneTable = oneTable;
            // Each RootKey can be registered once. A repeat call shows an error box and returns
            // the setting already stored, ignoring the new arguments and creating no channels.
            if (!LogRegistered.ContainsKey(RootKey))
                LogRegistered.Add(RootKey, data);
            else
            {
                data = LogRegistered[RootKey];

                MessageBox.Show("이미 등록된 로그입니다. 키 설정 오류 입니다.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return data;
            }

            // intValue starts at zero for this registration and is passed by reference to
            // Add_Manual_GroupSetting. conList stays null.
            ushort intValue = 0;
            string[] conList = null;
            List<string> channelList = new List<string>();
            BD_SystemLog DBIntance = new BD_SystemLog();
            // With separate log types, one channel is added per BD_SystemLogType member name,
            // using the LOG.{a} pattern. These names are the same text SendSystemLog appends after
            // .LOG. when it builds the key to look up.
            if (SeprateLogType)
            {
                Array Names = Enum.GetNames(typeof(BD_SystemLogType));
                Array Values = Enum.GetValues(typeof(BD_SystemLogType));
                for (int p = 0; p < Names.Length; p++)
                {
                    string n = (string)Names.GetValue(p);
                    channelList.Add(n);
                }
                BD_DEFINE.Add_Manual_GroupSetting(ref intValue,
                    channelList,
                    RootKey, "LogSystem", DBIntance, "LOG.{a}", groupTable, oneTable, conList, "");
            }
            else
            {
                // Without separate types a single unnamed channel is registered under LOG. In this
                // mode SendSystemLog builds the key RootKey.LOG.
                channelList.Add("");
                BD_DEFINE.Add_Manual_GroupSetting(ref intValue,
                    channelList,
                    RootKey, "LogSystem", DBIntance, "LOG", groupTable, oneTable, conList, "");
            }

            return data;

        }
        /// <summary>
        /// Checks that RootKey is registered and, if so, packs the arguments into a new
        /// BD_SystemLog without sending it. An unregistered key shows an error box and returns
        /// null.
        /// </summary>
        static BD_SystemLog UpdateLog(string RootKey, BD_SystemLogType Type, string Message, string DevMessage, HwCommList<string> LinkKeys, string ValueText, int Alarm, DateTime TimeData)
        {
            BD_SystemLog data = null;
            LogSystemSetting logSetting = null;
            if (LogRegistered.ContainsKey(RootKey))
            {
                logSetting = LogRegistered[RootKey];
            }
            else
            {
                MessageBox.Show("등록되지 않은 로그입니다. 키 설정 오류 입니다.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return data;
            }

            data = new BD_SystemLog();
            data.LogType = Type;
            data.LinkKeys = LinkKeys;
            data.Message = Message;
            data.DevMessage = DevMessage;
            data.ValueText = ValueText;
            // The int alarm is narrowed to a byte. In an unchecked context values outside 0 to 255
            // wrap, so 256 becomes 0 and -1 becomes 255.
            data.AlarmStatus = (byte)Alarm;
            data.TimeData = TimeData;

            return data;
        }
        /// <param name="Type"></param>
        /// <param name="Message"></param>
        /// <param name="DevMessage"></param>
        /// <param name="ValueText"></param>
        /// <param name="TimeData"></param>
        /// <param name="Alarm"></param>
        public static void SendSystemLog(BDDataHanddler hand, SocketClient m_Client, string RootKey, BD_SystemLogType Type, string Message, string DevMessage, HwCommList<string> LinkKeys, string ValueText, int Alarm, DateTime TimeData)
        {
            // Packs the arguments the same way as UpdateLog and hands off to the BD_SystemLog
            // overload, which does the registration check.
            BD_SystemLog data = new BD_SystemLog();
            data.LogType = Type;
            data.LinkKeys = LinkKeys;
            data.Message = Message;
            data.DevMessage = DevMessage;
            data.ValueText = ValueText;
            data.AlarmStatus = (byte)Alarm;
            data.TimeData = TimeData;

            SendSystemLog(hand, m_Client, RootKey, data);
        }
        //클라이언트 시스템 로그도 여기서 한번에 처리됨
        public static void SendSystemLog(BDDataHanddler hand, SocketClient m_Client, string RootKey, BD_SystemLog log)
        {
            // An unregistered root key stops here after an error box, so nothing is queued or
            // sent.
            LogSystemSetting logSetting = null;
            if (LogRegistered.ContainsKey(RootKey))
            {
                logSetting = LogRegistered[RootKey];
            }
            else
            {
                MessageBox.Show("등록되지 않은 로그입니다. 키 설정 오류 입니다.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string FullKey = "";
            // Builds the key of the log channel. Example: RootKey Plant with separate types and a
            // LogType member named T gives Plant.LOG.T. Without separate types every entry goes to
            // Plant.LOG.
            if (logSetting.SeprateLogType)
                FullKey = RootKey + ".LOG." + log.LogType.ToString();
            else FullKey = RootKey + ".LOG";

            // If no key setting exists for that key, the entry is dropped without a message, yet
            // the send below still runs when a client is given. hand must be non-null whenever the
            // setting is found.
            KeySetting setting = GetKeySetting(FullKey, 0);
            if (setting != null)
                hand.AddData(setting, log);
            // With a null client the entry is only queued on hand. Otherwise hand is passed to the
            // client manager's Send right away.
            if (m_Client!=null)
            m_Client.Manager.Send(hand, null, 0);
        }


        /// <summary>
        /// Raises the server's receive event through FireOnReceiveServer with a newly constructed
        /// PACKET and ClientSocketInfo.
        /// </summary>
        public static void UpdateSystemLog(SocketServer m_Server, string RootKey, BD_SystemLog log)
        {
            // 서버에서 읽은 정보는 클라이언트로 통보함
            PACKET packet = new PACKET();
            ClientSocketInfo client = new ClientSocketInfo();
            m_Server.FireOnReceiveServer(packet, client);
        }

        /// <summary>
        /// Returns the name of a method on the current call stack. Frame 0 is FNC itself, so Level
        /// 0 gives the direct caller and Level 1 the caller's caller. A Level beyond the stack
        /// depth makes GetFrame return null, and reading its method then throws
        /// NullReferenceException.
        /// </summary>
        public static string FNC(int Level)
        {
            string ret = "";

            System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace();
            // frames[0] current position
            // frames[1] caller position
            // frames[2] twice back
            System.Diagnostics.StackFrame sf = st.GetFrame(Level + 1);



            System.Reflection.MethodBase mb = sf.GetMethod();
            ret = mb.Name;

            return ret;
        }

        /// <summary>
        /// 기본적인 상태 메시지 출력
        /// </summary>
        /// <param name="message">메세지</param>
        /// <param name="color">출력 색상</param>
        public static void StatusMessage(string message, Color color)
        {
            // Output goes through delegates assigned outside these methods. When a delegate is
            // null the call does nothing, so messages sent before it is assigned are lost.
            if (BD_StatusMessageFnc != null)
                BD_StatusMessageFnc(message, color);
        }
        /// <summary>
        /// The overloads differ only in the default colour and the two flags passed on. The third
        /// argument carries isError, and DebugMessage sets the fourth. ErrorMessage uses red with
        /// the error flag, DebugMessage green with the fourth flag.
        /// </summary>
        public static void Message(string message)
        {
            if (BD_MessageFnc != null)
                BD_MessageFnc(message, Color.Black, false, false);
        }
        public static void Message(string message, Color color)
        {
            if (BD_MessageFnc != null)
                BD_MessageFnc(message, color, false, false);
        }
        public static void Message(string message, Color color, bool isError)
        {
            if (BD_MessageFnc != null)
                BD_MessageFnc(message, color, isError, false);
        }
        public static void ErrorMessage(string message)
        {
            if (BD_MessageFnc != null)
                BD_MessageFnc(message, Color.Red, true, false);
        }
        public static void DebugMessage(string message)
        {
            if (BD_MessageFnc != null)
                BD_MessageFnc(message, Color.Green, false, true);
        }
        public static void DebugMessage(string message, Color color)
        {
            if (BD_MessageFnc != null)
                BD_MessageFnc(message, color, false, true);
        }

        /// <summary>
        /// BDCommm정보를 Real 메모리에 입력
        /// </summary>
        /// <param name="bdcomm"></param>
        public static bool UpdateRealMemory(BD_COMMDATA bdcomm)
        {
            // Starts at true, so a batch with an empty Items list returns true.
            bool Changed = true;
            // Every item in the batch is written to Real memory; an item that reports no change
            // makes the result false.
            for (int p = 0; p < bdcomm.Items.Count; p++)
                if (!UpdateRealMemory(bdcomm.Items[p]))
                    Changed = false;
            return Changed;
        }
        /// <summary>
        /// BD_DATA 정보를 Real 메모리에 입력
        /// </summary>
        /// <param name="data"></param>
        public static bool UpdateRealMemory(BD_DATA data)
        {
            // Records are keyed by the setting's KeyVesion, so data.setting must be non-null.
            // Different BD_DATA instances with the same KeyVesion share one stored record.
            KeySetting setting = data.setting;
            string ver = setting.KeyVesion;

            bool Changed = false;
            BD_DATA prevData = null;

            BD_DATA newData = null;
            // The lock covers only finding or inserting the stored record. The field merge below
            // runs after the lock is released.
            lock (BD_DEFINE.REAL_DATALock)
            {
                if (BD_DEFINE.REAL_DATA.ContainsKey(ver))
                {
                    prevData = BD_DEFINE.REAL_DATA[ver];
                    newData = prevData;
                }
                else
                {
                    // A key seen for the first time stores a new BD_DATA constructed from the
                    // incoming one, not the incoming instance, and always counts as a change.
                    BD_DATA addData = new BD_DATA(data);//복사하지 리퍼런스를 잡기 대문에 다른 메모리에 따로 입력되지 않음
                    BD_DEFINE.REAL_DATA.Add(ver, addData);
                    Changed = true;
                    newData = addData;
                }
            }

            // For a known key the incoming values are merged into the stored instance in place.
            // The stored object keeps its identity, so anyone holding it, including GetRealData
            // callers, sees the new values.
            if (prevData != null)
            {
                Changed = CopyValueOfSameBDData(prevData, data);
            }


            // Points the Real slot of the setting's DeadBandPool at the stored record rather than
            // at the incoming instance. The slot is added on first use and replaced afterwards.
            lock (setting.DeadBandPoolLock)
            {
                if (setting.DeadBandPool.ContainsKey("Real"))
                {
                    setting.DeadBandPool["Real"] = newData;
                }
                else
                {
                    setting.DeadBandPool.Add("Real", newData);
                }
            }

            // The event is raised on every call, changed or not. It carries the Changed flag and
            // the stored record, so handlers can decide whether to act.
            FireBDDataChanged(null, new BDDataChangedEventArgs(Changed, setting, newData));

            return Changed;
        }

        /// <summary>
        /// BD_DATA 정보를 History 메모리에 입력
        /// </summary>
        /// <param name="data"></param>
        public static bool UpdateHistoryMemory(BD_DATA data)
        {
            // History keeps no list here. The setting's History slot simply points at the incoming
            // instance, and the method always reports true.
            KeySetting setting = data.setting;
            lock (setting.DeadBandPoolLock)
            {
                if (setting.DeadBandPool.ContainsKey("History"))
                {
                    setting.DeadBandPool["History"] = data;
                }
                else
                {
                    setting.DeadBandPool.Add("History", data);
                }
            }
            return true;
        }
        /// <summary>
        /// BD_DATA 정보를 Recent Time 메모리에 입력
        /// </summary>
        /// <param name="MaxMinute">이 이상의 데이터는 없앰</param>
        /// <param name="data"></param>
        public static bool UpdateRecentMemory(BD_DATA data, int MaxMinute, int MaxCount)
        {
            // Keeps a per-key list of recent samples under RECENT_DATALock. The change flag
            // compares the new sample with the last one stored. A key seen for the first time has
            // an empty list, so the flag stays true.
            KeySetting setting = data.setting;
            string ver = setting.KeyVesion;

            bool Changed = false;
            List<BD_DATA> dataList = null;
            lock (RECENT_DATALock)
            {
                if (RECENT_DATA.ContainsKey(ver))
                {
                    dataList = RECENT_DATA[ver];
                }
                else
                {
                    Changed = true;
                    dataList = new List<BD_DATA>();
                    RECENT_DATA.Add(ver, dataList);
                }

                // Only the value is compared, through AnyChanged on the two BD_DATA records; the
                // times are not compared.
                if (dataList.Count >= 1)
                    Changed = AnyChanged(dataList[dataList.Count - 1], data);

                // The new sample is appended before pruning, so it is measured against itself as
                // well. With MaxMinute of 0 or less, its own age of 0 meets the limit and it is
                // removed too. Ages come from the new sample's DataTime, not the clock, so
                // TimeData must be non-null on every sample.
                dataList.Add(data);
                for (int p = 0; p < dataList.Count; p++)
                {
                    // Removes any sample whose age reaches MaxMinute. While MaxCount is positive
                    // and exceeded, it also removes whatever sits at the current index, which
                    // drops the oldest samples from the front first. Example: with MaxMinute 10
                    // and a new sample at 12:30, a stored 12:20 sample is ten minutes old and
                    // goes, while a 12:25 one stays. A sample dated after the new one has a
                    // negative age and is kept.
                    if (data.TimeData.DataTime.Subtract(dataList[p].TimeData.DataTime).TotalMinutes >= MaxMinute
                        || (MaxCount > 0 && dataList.Count > MaxCount))
                    {
                        // Decrementing p after RemoveAt makes the loop re-examine the item that
                        // shifted into this index.
                        dataList.RemoveAt(p);
                        p--;
                    }
                }

                if (dataList.Count > 0)
                {
                }
            }

            // The Recent slot points at the incoming instance itself. The Real slot, by contrast,
            // holds the stored record.
            lock (setting.DeadBandPoolLock)
            {
                if (setting.DeadBandPool.ContainsKey("Recent"))
                {
                    setting.DeadBandPool["Recent"] = data;
                }
                else
                {
                    setting.DeadBandPool.Add("Recent", data);
                }
            }

            return Changed;
        }

        /// <summary>
        /// Real데이터를 찾아오는 함수
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static BD_DATA GetRealData(string key)
        {
            // Resolves the key string to a setting with GetKeySetting(key, 0). An unknown key
            // yields null rather than an exception.
            KeySetting setting = GetKeySetting(key, 0);
            if (setting != null)
                return GetRealData(setting);

            return null;
        }
        /// <summary>
        /// Real데이터를 찾아오는 함수
        /// </summary>
        /// <param name="setting"></param>
        /// <returns></returns>
        public static BD_DATA GetRealData(KeySetting setting)
        {
            // Returns the stored record, the same instance UpdateRealMemory merges into, or null
            // if nothing was stored for this KeyVesion.
            BD_DATA data = null;
            string ver = setting.KeyVesion;
            if (REAL_DATA.ContainsKey(ver))
                data = REAL_DATA[ver];

            return data;
        }

        /// <summary>
        /// 두 데이터가 다른지 비교
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="prev"></param>
        /// <param name="newvalue"></param>
        /// <returns></returns>
        public static bool AnyChanged(PointDataType pt, object prev, object newvalue)
        {
            // Compares two values by their point type after conversion, so representation
            // differences do not count. For example, a boxed int 5 and a boxed long 5 under dInt
            // both convert with ToLong and compare equal. Date values go through
            // Compair.isSameDate.
            bool Changed = false;

            switch (pt)
            {
                case PointDataType.dBool:
                case PointDataType.d61850_BOOLEAN:
                    Changed = ExtensionObject.ToBool(prev) != ExtensionObject.ToBool(newvalue);
                    return Changed;
                case PointDataType.dSmall:
                case PointDataType.dShort:
                case PointDataType.dInt:
                case PointDataType.dLong:
                case PointDataType.d61850_INT8:
                case PointDataType.d61850_INT16:
                case PointDataType.d61850_INT32:
                case PointDataType.d61850_INT8U:
                case PointDataType.d61850_INT16U:
                case PointDataType.d61850_INT32U:
                    Changed = ExtensionObject.ToLong(prev) != ExtensionObject.ToLong(newvalue);
                    return Changed;
                case PointDataType.dFloat:
                case PointDataType.d61850_FLOAT32:
                case PointDataType.d61850_FLOAT64:
                    Changed = ExtensionObject.ToFloat(prev) != ExtensionObject.ToFloat(newvalue);
                    return Changed;
                case PointDataType.dDouble:
                    Changed = ExtensionObject.ToDouble(prev) != ExtensionObject.ToDouble(newvalue);
                    return Changed;
                case PointDataType.dDateTime:
                    Changed = !Compair.isSameDate(ExtensionDateTime.ToDateTime(prev), ExtensionDateTime.ToDateTime(newvalue));
                    return Changed;
                case PointDataType.dEnum:
                case PointDataType.dBit:
                case PointDataType.dString:
                case PointDataType.dBDByte:
                case PointDataType.dEnumArray:
                case PointDataType.dBitArray:
                case PointDataType.dBoolArray:
                case PointDataType.dSmallArray:
                case PointDataType.dShortArray:
                case PointDataType.dIntArray:
                case PointDataType.dLongArray:
                case PointDataType.dFloatArray:
                case PointDataType.dDoubleArray:
                case PointDataType.dDateTimeArray:
                case PointDataType.dStringArray:
                case PointDataType.dBDByteArray:
                case PointDataType.dEnumMatrix:
                case PointDataType.dBitMatrix:
                case PointDataType.dBoolMatrix:
                case PointDataType.dSmallMatrix:
                case PointDataType.dShortMatrix:
                case PointDataType.dIntMatrix:
                case PointDataType.dLongMatrix:
                case PointDataType.dFloatMatrix:
                case PointDataType.dDoubleMatrix:
                case PointDataType.dDateTimeMatrix:
                case PointDataType.dStringMatrix:
                case PointDataType.dBDByteMatrix:
                case PointDataType.d61850_Unknown:
                case PointDataType.d61850_Enum:
                case PointDataType.d61850_VisString32:
                case PointDataType.d61850_VisString64:
                case PointDataType.d61850_VisString65:
                case PointDataType.d61850_VisString129:
                case PointDataType.d61850_VisString255:
                case PointDataType.d61850_Unicode255:
                case PointDataType.d61850_Quality:
                case PointDataType.d61850_Timestamp:
                case PointDataType.d61850_Struct:
                case PointDataType.d61850_Array:
                case PointDataType.dMarshal:
                case PointDataType.dGroupData:
                case PointDataType.dSchema:
                case PointDataType.dBytes:
                    break;
            }

            // The types listed above, and any type not listed, reach this reference comparison on
            // object. The same instance counts as unchanged. Two separate strings or arrays with
            // equal content, or two separately boxed values, count as changed.
            if (prev != newvalue)
            {
                Changed = true;
            }

            return Changed;
        }

        /// <summary>
        /// 두 데이터의 변경을 감지 하여 리턴
        /// </summary>
        /// <param name="prev"></param>
        /// <param name="newvalue"></param>
        /// <returns></returns>
        public static bool AnyChanged(BD_DATA prev, BD_DATA newvalue)
        {
            // Only Value is compared, using prev's DataType; times and text are ignored. A null
            // prev counts as a change, including when both are null, and so does a null newvalue.
            bool Changed = false;
            if (prev == null)
            {
                return true;
            }
            else if (prev != null && newvalue == null)
            {
                return true;
            }
            else if (prev != null && newvalue != null)
            {
                if (AnyChanged(prev.DataType, prev.Value, newvalue.Value))
                {
                    return true;
                }
            }
            return Changed;
        }

        /// <summary>
        /// 두 데이터의 변경을 감지 하여 리턴
        /// </summary>
        /// <param name="prev"></param>
        /// <param name="newvalue"></param>
        /// <returns></returns>
        public static bool AnyChanged(System.Type type, object prev, object newvalue)
        {
            // Unlike the PointDataType overload, two nulls count as a change here, as does exactly
            // one null.
            bool Changed = false;
            if (prev == null && newvalue == null)
            {
                return true;
            }
            else if ((prev != null && newvalue == null)
                || (prev == null && newvalue != null))
            {
                return true;
            }
            else
            {
                bool UnknwnCompair = false;
                // byte is unboxed directly, so both values must be boxed bytes. Any other boxed
                // type, such as an int, throws InvalidCastException.
                if (type == typeof(byte))
                {
                    Changed = (byte)prev != (byte)newvalue;
                }
                else if (type == typeof(byte[])
                    || type == typeof(short[])
                    || type == typeof(ushort[])
                    || type == typeof(int[])
                    || type == typeof(uint[])
                    || type == typeof(long[])
                    || type == typeof(ulong[])
                    || type == typeof(float[])
                    || type == typeof(double[])
                    || type == typeof(string[])
                    )
                {
                    // The listed array types are compared element by element with
                    // StructuralEqualityComparer. For example, new int[] {1, 2} and another new
                    // int[] {1, 2} count as unchanged.
                    UnknwnCompair = true;
                }
                else if (type == typeof(short))
                {
                    Changed = ExtensionObject.ToShort(prev) != ExtensionObject.ToShort(newvalue);
                }
                else if (type == typeof(ushort))
                {
                    Changed = ExtensionObject.ToUShort(prev) != ExtensionObject.ToUShort(newvalue);
                }
                else if (type == typeof(int))
                {
                    Changed = ExtensionObject.ToInteger(prev) != ExtensionObject.ToInteger(newvalue);
                }
                else if (type == typeof(uint))
                {
                    Changed = ExtensionObject.ToUInteger(prev) != ExtensionObject.ToUInteger(newvalue);
                }
                else if (type == typeof(long))
                {
                    Changed = ExtensionObject.ToLong(prev) != ExtensionObject.ToLong(newvalue);
                }
                else if (type == typeof(ulong))
                {
                    Changed = ExtensionObject.ToULong(prev) != ExtensionObject.ToULong(newvalue);
                }
                else if (type == typeof(float))
                {
                    Changed = ExtensionObject.ToFloat(prev) != ExtensionObject.ToFloat(newvalue);
                }
                else if (type == typeof(double))
                {
                    Changed = ExtensionObject.ToDouble(prev) != ExtensionObject.ToDouble(newvalue);
                }
                else if (type == typeof(string))
                {
                    // Strings are compared through ToTrimLower on both sides.
                    Changed = ExtensionObject.ToTrimLower(prev) != ExtensionObject.ToTrimLower(newvalue);
                }
                else
                {
                    // Any other type shows an error box naming the type and reports no change.
                    MessageBox.Show("AnyChanged " + type.FullName + " 비교기 추가 필요");
                }
                if (UnknwnCompair)
                    Changed = !StructuralComparisons.StructuralEqualityComparer.Equals(prev, newvalue);
            }
            return Changed;
        }

        /// <summary>
        /// 두 데이터에 변경이 있는지 내용을 보고 refresh하여 변경한 후 possible setting
        /// </summary>
        /// <param name="prev"></param>
        /// <param name="newdata"></param>
        /// <returns>변경된 경우 anychanged를 true로 출력</returns>
        public static bool CopyValueOfSameBDData(BDTimeInfo prev, BDTimeInfo newdata)
        {
            // Copies each differing time field from newdata onto prev and reports whether anything
            // differed. DateTime fields are compared through Compair.isSameDate, the others with
            // !=. A null prev is replaced by a new BDTimeInfo filled from newdata and always
            // counts as a change. Unlike the BD_DATA overload, this one also compares and copies
            // SystemTime. newdata must be non-null.
            bool Changed = false;
            if (prev == null)
            {
                prev = new BDTimeInfo();
                prev.CurrentTime = newdata.CurrentTime;
                prev.DeltaTime = newdata.DeltaTime;
                prev.Step = newdata.Step;
                prev.TimeCreate = newdata.TimeCreate;
                prev.TimeRemote = newdata.TimeRemote;
                prev.TimeServer = newdata.TimeServer;
                prev.TimeReceive = newdata.TimeReceive;
                prev.DataTime = newdata.DataTime;
                prev.SystemTime = newdata.SystemTime;
                Changed = true;
            }
            else
            {
                if (prev.CurrentTime != newdata.CurrentTime)
                {
                    prev.CurrentTime = newdata.CurrentTime;
                    Changed = true;
                }
                if (prev.DeltaTime != newdata.DeltaTime)
                {
                    prev.DeltaTime = newdata.DeltaTime;
                    Changed = true;
                }
                if (prev.Step != newdata.Step)
                {
                    prev.Step = newdata.Step;
                    Changed = true;
                }
                if (!Compair.isSameDate(prev.TimeCreate, newdata.TimeCreate))
                {
                    prev.TimeCreate = newdata.TimeCreate;
                    Changed = true;
                }
                if (!Compair.isSameDate(prev.TimeRemote, newdata.TimeRemote))
                {
                    prev.TimeRemote = newdata.TimeRemote;
                    Changed = true;
                }
                if (!Compair.isSameDate(prev.TimeServer, newdata.TimeServer))
                {
                    prev.TimeServer = newdata.TimeServer;
                    Changed = true;
                }
                if (!Compair.isSameDate(prev.TimeReceive, newdata.TimeReceive))
                {
                    prev.TimeReceive = newdata.TimeReceive;
                    Changed = true;
                }
                if (!Compair.isSameDate(prev.DataTime, newdata.DataTime))
                {
                    prev.DataTime = newdata.DataTime;
                    Changed = true;
                }
                if (!Compair.isSameDate(prev.SystemTime, newdata.SystemTime))
                {
                    prev.SystemTime = newdata.SystemTime;
                    Changed = true;
                }
            }

            return Changed;
        }

        /// <summary>
        /// 두 데이터에 변경이 있는지 내용을 보고 refresh하여 변경한 후 possible setting
        /// </summary>
        /// <param name="prev"></param>
        /// <param name="newdata"></param>
        /// <returns>변경된 경우 anychanged를 true로 출력</returns>
        public static bool CopyValueOfSameBDData(BD_DATA prev, BD_DATA newdata)
        {
            // Merges newdata into prev field by field and reports whether any field differed. prev
            // must be non-null and keeps its own DataType, which also decides how Value is
            // compared. ValueText, DebugText and Bytes go through the reference-comparison path of
            // AnyChanged, so equal content in a new instance counts as changed. Alarm and
            // isVirtual are compared by ToLong.
            bool Changed = false;
            //같은 data가 들어 왔을 때는 value value text debug text 를 제외하고는  변경되지 않음
            if (AnyChanged(prev.DataType, prev.Value, newdata.Value))
            {
                prev.Value = newdata.Value;
                Changed = true;
            }

            if (AnyChanged(PointDataType.dString, prev.ValueText, newdata.ValueText))
            {
                prev.ValueText = newdata.ValueText;
                Changed = true;
            }
            if (AnyChanged(PointDataType.dString, prev.DebugText, newdata.DebugText))
            {
                prev.DebugText = newdata.DebugText;
                Changed = true;
            }
            if (AnyChanged(PointDataType.dInt, prev.Alarm, newdata.Alarm))
            {
                prev.Alarm = newdata.Alarm;
                Changed = true;
            }
            if (AnyChanged(PointDataType.dBytes, prev.Bytes, newdata.Bytes))
            {
                prev.Bytes = newdata.Bytes;
                Changed = true;
            }


            // If both TimeData values are null, nothing changes. A null prev.TimeData gets a new
            // BDTimeInfo filled from newdata except SystemTime, which the stamp at the end then
            // sets. When prev.TimeData exists, newdata.TimeData must exist too, because its fields
            // are read without a check.
            if (prev.TimeData == null && newdata.TimeData == null)
            {
            }
            else if (prev.TimeData == null)
            {
                prev.TimeData = new BDTimeInfo();
                prev.TimeData.CurrentTime = newdata.TimeData.CurrentTime;
                prev.TimeData.DeltaTime = newdata.TimeData.DeltaTime;
                prev.TimeData.Step = newdata.TimeData.Step;
                prev.TimeData.TimeCreate = newdata.TimeData.TimeCreate;
                prev.TimeData.TimeRemote = newdata.TimeData.TimeRemote;
                prev.TimeData.TimeServer = newdata.TimeData.TimeServer;
                prev.TimeData.TimeReceive = newdata.TimeData.TimeReceive;
                prev.TimeData.DataTime = newdata.TimeData.DataTime;
                Changed = true;
            }
            else
            {
                if (prev.TimeData.CurrentTime != newdata.TimeData.CurrentTime)
                {
                    prev.TimeData.CurrentTime = newdata.TimeData.CurrentTime;
                    Changed = true;
                }
                if (prev.TimeData.DeltaTime != newdata.TimeData.DeltaTime)
                {
                    prev.TimeData.DeltaTime = newdata.TimeData.DeltaTime;
                    Changed = true;
                }
                if (prev.TimeData.Step != newdata.TimeData.Step)
                {
                    prev.TimeData.Step = newdata.TimeData.Step;
                    Changed = true;
                }
                if (!Compair.isSameDate(prev.TimeData.TimeCreate, newdata.TimeData.TimeCreate))
                {
                    prev.TimeData.TimeCreate = newdata.TimeData.TimeCreate;
                    Changed = true;
                }
                if (!Compair.isSameDate(prev.TimeData.TimeRemote, newdata.TimeData.TimeRemote))
                {
                    prev.TimeData.TimeRemote = newdata.TimeData.TimeRemote;
                    Changed = true;
                }
                if (!Compair.isSameDate(prev.TimeData.TimeServer, newdata.TimeData.TimeServer))
                {
                    prev.TimeData.TimeServer = newdata.TimeData.TimeServer;
                    Changed = true;
                }
                if (!Compair.isSameDate(prev.TimeData.TimeReceive, newdata.TimeData.TimeReceive))
                {
                    prev.TimeData.TimeReceive = newdata.TimeData.TimeReceive;
                    Changed = true;
                }
                if (!Compair.isSameDate(prev.TimeData.DataTime, newdata.TimeData.DataTime))
                {
                    prev.TimeData.DataTime = newdata.TimeData.DataTime;
                    Changed = true;
                }
            }

            if (AnyChanged(PointDataType.dString, prev.ColumnName, newdata.ColumnName))
            {
                prev.ColumnName = newdata.ColumnName;
                Changed = true;
            }
            if (AnyChanged(PointDataType.dInt, prev.isVirtual, newdata.isVirtual))
            {
                prev.isVirtual = newdata.isVirtual;
                Changed = true;
            }

            // LinkStruct is compared by reference only. A different instance with the same content
            // is copied and counts as a change.
            if (prev.LinkStruct == null && newdata.LinkStruct == null)
            {
            }
            else if (prev.LinkStruct != null && newdata.LinkStruct == null)
            {
                prev.LinkStruct = null;
                Changed = true;
            }
            else if (prev.LinkStruct == null && newdata.LinkStruct != null)
            {
                prev.LinkStruct = newdata.LinkStruct;
                Changed = true;
            }
            else if (!object.ReferenceEquals(prev.LinkStruct, newdata.LinkStruct))
            {
                prev.LinkStruct = newdata.LinkStruct;
                Changed = true;
            }

            // After any change SystemTime is stamped with the local clock. It therefore records
            // when the stored record last changed, not a time sent with newdata.
            if (Changed)
            {
                if (prev.TimeData != null)
                    prev.TimeData.SystemTime = DateTime.Now;
            }

            return Changed;

        }

        /// <summary>
        /// 일치 정보 검증에 사용됨
        /// </summary>
        /// <param name="CData"></param>
        /// <param name="CheckData"></param>
        /// <returns></returns>
        public static bool ScirptReusltRun(this BD_ScriptCommon CData, BD_ScriptInfo CheckData)
        {
            // Runs a rule, calculator or script against CheckData.DrawData, writes the numeric
            // outcome to CheckData.ReusltValue and returns whether the outcome was true. The
            // switch maps the language to the engine enum and a helper DLL name. Rule and
            // Calculator keep the defaults, CSharp and an empty DLL name.
            bool result = false;
            #region 언어 구분
            ScriptLanguage sl = ScriptLanguage.CSharp;
            string iasmdll = "";
            switch (CData.Type)
            {
                case BD_ScriptLanguage.Rule:
                    break;
                case BD_ScriptLanguage.CSharp:
                    sl = ScriptLanguage.CSharp;
                    iasmdll = "BD_Editor_MathSharpN";
                    break;
                case BD_ScriptLanguage.Javascript:
                    sl = ScriptLanguage.Javascript;
                    iasmdll = "BD_Editor_MathJs";
                    break;
                case BD_ScriptLanguage.Lua:
                    sl = ScriptLanguage.Lua;
                    iasmdll = "BD_Editor_MathLua";
                    break;
            }

            #endregion
            if (CData.Type == BD_ScriptLanguage.Rule)
            {
                // Rule 변수에 들어가는 값은 bool value만 들어 가도록 한다.
                CData.RuleInfo.CalculData = new object[] { "BD_Editor", CheckData.DrawData };
                RuleEngineResult checkres = ScriptEngine.CheckRuleEngine(CData.RuleInfo, ReadRuleEngineData, 1, 1);
                if (checkres.Result) result = true;
                CheckData.ReusltValue = result.ToDouble();
            }
            else if (CData.Type == BD_ScriptLanguage.Calculator)
            {
                // The calculator runs only when Calculatorinfo is not null or empty, and an error
                // result leaves ReusltValue untouched. result is never set in this branch, so the
                // method returns false for calculators whatever the value.
                if (!CData.Calculatorinfo.IsNullOrEmpty())
                {
                    Calculator_Result calres = ScriptEngine.RunCalcul(false, CData.Calculatorinfo, sl, CData.ScriptInfo, iasmdll, CheckData.DrawData);
                    if (!calres.isError)
                        CheckData.ReusltValue = calres.Result;
                }
            }
            else
            {
                bool draw = true;
                if (draw)
                {
                    // Other languages run as a script with the draw data as the single argument,
                    // plus the shared data-type, function and update callbacks. A successful run
                    // stores MathResult in ReusltValue and returns true when it converts to true.
                    // A failed run changes nothing.
                    ScriptResult calc = ScriptEngine.MathCalculator(false, sl, CData.ScriptInfo, iasmdll, new object[] { CheckData.DrawData }
                        , ScriptDataType, DataFunctions, UpdateScriptData);
                    if (calc.isSuccess)
                    {
                        MathCalculatorResult rst = calc as MathCalculatorResult;
                        if (rst.MathResult.ToBool())
                        {
                            result = true;
                        }
                        CheckData.ReusltValue = rst.MathResult;
                    }
                    else
                    {

                    }
                }
                else
                {
                }
            }

            return result;
        }
    }


}
