/*
 * Gathers the keys a screen refers to and keeps a local protobuf sync file for a client in step
 * with a server, plus text helpers for settings. ScreenKeyAllData walks every object of a screen
 * and groups bound keys, rule-engine keys and script variables into BD_FindKeyData entries. The
 * sync methods share the class state FullSyncData, SyncFilePath and SystemInfo.infoFile, and each
 * rebuilds the same file path from company, system, program, OEM and limit ids. RequestALLSysnc
 * loads or creates FullSyncData and sends only hashes. ApplyFullSyncData then merges the server
 * reply into that same FullSyncData and rewrites the file, so it needs FullSyncData set by
 * RequestALLSysnc, ReadLocalSyncData or SaveLocalRefreshSyncData first.
 */
using sydetro.Base;
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Linq;
using static sydetro.iasm;

namespace sydetro.Type
{
    public static partial class BD_DEFINE
    {
        /// <summary>
        /// Screen 내 존재하는 모든 KeyInfo를 일반Key, 스크립트Key(Target, Register, Include) 별로 분할하여 반환하는 함수
        /// 반환 형식: <keyType=항목구분, TargetKey=대상키, Totaldatas=근원전체데이터 >
        /// </summary>
        /// <param name="isScirptContain"> 스크립트 Key 도 포함할것인지 여부 </param>
        public static List<BD_FindKeyData> ScreenKeyAllData(BD_ScreenData Screen, bool isScirptContain = false)
        {
            // Holds one entry per distinct key and category. A later match of the same key and
            // KeyType is appended to that entry's lists instead of adding a new entry, so entries
            // appear in the order each key is first met.
            List<BD_FindKeyData> ReturnValue = new List<BD_FindKeyData>();
            for (int objloop = 0; objloop < Screen .AllObjects.Count; objloop++)
            {
                List<PropertyTypeList> ScreenItemKeyProp = new List<PropertyTypeList>();
                List<PropertyTypeList> ScreenLayerScriptProp = new List<PropertyTypeList>();
                // Fills ScreenItemKeyProp with the object's BD_Keyinfo-typed properties. These are
                // the plain key bindings handled in the first block below.
                COMMDEFINE.GetPropertyListByType(ScreenItemKeyProp, Screen .AllObjects[objloop], typeof(BD_Keyinfo), true);
                // Layer scripts are collected only on request. Otherwise ScreenLayerScriptProp
                // stays empty and the whole script block below is skipped, so the result then
                // holds only Key entries.
                if(isScirptContain)
                    COMMDEFINE.GetPropertyListByType(ScreenLayerScriptProp, Screen.AllObjects[objloop], typeof(BD_GraphicsLayer), false);

                if (ScreenItemKeyProp.Count > 0)
                {
                    for (int loop = 0; loop < ScreenItemKeyProp.Count; loop++)
                    {
                        if (ScreenItemKeyProp[loop] == null)
                            continue;
                        BD_Keyinfo KeyData = (BD_Keyinfo)ScreenItemKeyProp[loop].Target;
                        // Properties with no key set are skipped, so unbound BD_Keyinfo fields
                        // never form a group.
                        if (KeyData.Key.IsNullOrEmpty())
                            continue;
                        // Matching uses isCompare on the key rather than reference equality, and
                        // KeyType is part of the match. The same key bound and used in a rule
                        // therefore gives one Key entry and one Rule entry.
                        BD_FindKeyData Find = ReturnValue.Find(Check => Check.KeyType == BD_FindKeyTypes.Key && Check.TargetKey.isCompare(KeyData));
                        if (Find != null)
                        {
                            Find.TotalKeys.Add(KeyData);
                        }
                        else
                        {
                            // KeyObjectData records the object where the key was first found.
                            // Later hits from other objects only grow TotalKeys and do not change
                            // it.
                            ReturnValue.Add(new BD_FindKeyData()
                            {
                                KeyType = BD_FindKeyTypes.Key,
                                TargetKey = KeyData,
                                KeyObjectData = Screen.AllObjects[objloop],
                                TotalKeys = new List<BD_Keyinfo>() { KeyData }
                            });
                        }
                    }
                }
                if (ScreenLayerScriptProp.Count > 0)
                {
                    for (int Screenloop = 0; Screenloop < ScreenLayerScriptProp.Count; Screenloop++)
                    {
                        if (ScreenLayerScriptProp[Screenloop] == null)
                            continue;
                        BD_GraphicsLayer ScreenLayerData = (BD_GraphicsLayer)ScreenLayerScriptProp[Screenloop].Target;
                        if (ScreenLayerData == null)
                            continue;

                        // Each BD_GraphicsLayer holds a list of script items. Each item is either
                        // a rule or a script in one of the supported languages.
                        for (int loop = 0; loop < ScreenLayerData.Common.Datas.Count; loop++)
                        {
                            BD_ScriptCommon itemdata = ScreenLayerData.Common.Datas[loop];
                            // Defaults apply to any type the switch does not name: CSharp with an
                            // empty register name. Rule leaves them unused, because rules take the
                            // separate branch below.
                            var Scriptlanguage = ScriptLanguage.CSharp;
                            string RegisterName = "";
                            // Maps the stored script type to the engine language and register name
                            // that are passed to ScriptGetKeys further down.
                            switch (itemdata.Type)
                            {
                                case BD_ScriptLanguage.Rule:
                                    break;
                                case BD_ScriptLanguage.CSharp:
                                    Scriptlanguage = ScriptLanguage.CSharp;
                                    RegisterName = "BD_Editor_MathSharpN";
                                    break;
                                case BD_ScriptLanguage.Javascript:
                                    Scriptlanguage = ScriptLanguage.Javascript;
                                    RegisterName = "BD_Editor_MathJs";
                                    break;
                                case BD_ScriptLanguage.Lua:
                                    Scriptlanguage = ScriptLanguage.Lua;
                                    RegisterName = "BD_Editor_MathLua";
                                    break;
                                default:
                                    break;
                            }

                            // Rule items do not go through the script engine. Instead the
                            // RuleEngineItem properties inside their RuleInfo are walked and their
                            // ItemKey strings turned into keys.
                            if (itemdata.Type == BD_ScriptLanguage.Rule)
                            {
                                // This assignment writes a context of "BD_Editor" and the current
                                // object into the rule info itself. The change stays on the screen
                                // data after this method returns.
                                itemdata.RuleInfo.CalculData = new object[] { "BD_Editor", Screen.AllObjects[objloop] };
                                List<PropertyTypeList> RuleInfoProp = new List<PropertyTypeList>();
                                COMMDEFINE.GetPropertyListByType(RuleInfoProp, itemdata.RuleInfo, typeof(RuleEngineItem), true);
                                if (RuleInfoProp.Count > 0)
                                {
                                    for (int Ruleloop = 0; Ruleloop < RuleInfoProp.Count; Ruleloop++)
                                    {
                                        if (RuleInfoProp[Ruleloop] == null)
                                            continue;
                                        RuleEngineItem RuleData = (RuleEngineItem)RuleInfoProp[Ruleloop].Target;
                                        if (RuleData == null)
                                            continue;
                                        // Rules pass true to ScriptKeyTrans, while script
                                        // variables below pass false. A null translation is
                                        // skipped. Unlike the script path, a non-null key with an
                                        // empty Key is not filtered here.
                                        BD_Keyinfo KeyData = ScriptKeyTrans(RuleData.ItemKey, true);
                                        if (KeyData == null)
                                            continue;

                                        // Rule entries are kept apart from Key and Script entries,
                                        // because KeyType is part of the match.
                                        BD_FindKeyData Find2 = ReturnValue.Find(Check => Check.KeyType == BD_FindKeyTypes.Rule && Check.TargetKey.isCompare(KeyData));
                                        if (Find2 != null)
                                        {
                                            Find2.TotalKeys.Add(KeyData);
                                            // Every append adds one element to both TotalKeys and
                                            // TotalRules, so in a Rule entry the two lists stay
                                            // the same length and line up by index.
                                            Find2.TotalRules.Add(RuleData);
                                        }
                                        else
                                        {
                                            ReturnValue.Add(new BD_FindKeyData()
                                            {
                                                KeyType = BD_FindKeyTypes.Rule,
                                                ScType = itemdata.Type,
                                                ScTargetKey = RuleData.ItemKey,
                                                TargetKey = KeyData,
                                                KeyObjectData = Screen.AllObjects[objloop],
                                                TotalKeys = new List<BD_Keyinfo>() { KeyData },
                                                TotalRules = new List<RuleEngineItem>() { RuleData }
                                            });
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Asks the script engine for the variables the script refers to,
                                // using the current object as context. The returned SortedList is
                                // keyed by string, and each value's UKey is then translated into a
                                // key.
                                SortedList<string, ScriptBDVarData> AllVariables = ScriptEngine.ScriptGetKeys(new MathCalculatorResult(), null, true, Scriptlanguage, itemdata.ScriptInfo,
                                    RegisterName, new object[] { Screen.AllObjects[objloop] 
                                }, ScriptDataType, DataFunctions, UpdateScriptData);
                                for (int loop2 = 0; loop2 < AllVariables.Count; loop2++)
                                {
                                    string curkey = AllVariables.Keys[loop2];
                                    ScriptBDVarData curkeydatas = AllVariables.Values[loop2];
                                    // Script variables pass false to ScriptKeyTrans. Null results
                                    // and results with an empty Key are both dropped below.
                                    BD_Keyinfo KeyData = ScriptKeyTrans(curkeydatas.UKey, false);
                                    if (KeyData == null)
                                        continue;

                                    if (KeyData.Key.IsNullOrEmpty())
                                        continue;
                                    BD_FindKeyData Find = ReturnValue.Find(Check => Check.KeyType == BD_FindKeyTypes.Script && Check.TargetKey.isCompare(KeyData));
                                    if (Find != null)
                                    {
                                        Find.TotalKeys.Add(KeyData);
                                        // TotalScriptKeys gets the script item once for each key
                                        // occurrence, in step with TotalKeys.
                                        Find.TotalScriptKeys.Add(itemdata);
                                    }
                                    else
                                    {
                                        ReturnValue.Add(new BD_FindKeyData()
                                        {
                                            ScType = itemdata.Type,
                                            ScTargetKey = curkeydatas.UKey,
                                            KeyType = BD_FindKeyTypes.Script,
                                            TargetKey = KeyData,
                                            KeyObjectData = Screen.AllObjects[objloop],
                                            TotalKeys = new List<BD_Keyinfo>() { KeyData },
                                            TotalScriptKeys = new List<BD_ScriptCommon>() { itemdata }
                                        });
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // A screen with no objects, or with no keyed properties and scripts, gives an empty
            // list.
            return ReturnValue;
        }

        /// <summary>
        /// 로컬에 전체 Sync파일이 없으면 true를 반환함
        /// </summary>
        public static bool HaveLocalSyncData(string BDCompanyName, string BDSystemName, string PGMID, string OemID, string LimitID)
        {

            //파일경로정보
            string filepath = @"c:\BD_" + BDCompanyName + "_" + BDSystemName + "@" + PGMID + "@" + OemID + "@" + LimitID + "@" + Module.AppExecute();
            // Each sync method repeats this exact path recipe, so they must stay identical or
            // reading, saving and requesting would use different files. The "_v" + BDDevStack
            // suffix means a different BDDevStack value points at a different file.
            filepath = filepath.RemoveRight("@").RemoveRight("@").RemoveRight("@").ReplaceEx("@@@", "@").ReplaceEx("@@", "@") + "_v" + BDDevStack.ToString() + ".bin";
            return File.FileExist(filepath) == false;
        }

        /// <summary>
        /// 로컬에 저장되어 있는 Sync파일 읽기
        /// </summary>
        public static ActionResult ReadLocalSyncData(string BDCompanyName, string BDSystemName, string PGMID, string OemID, string LimitID)
        {
            ActionResult result = new ActionResult();
            //파일경로정보
            string filepath = @"c:\BD_" + BDCompanyName + "_" + BDSystemName + "@" + PGMID + "@" + OemID + "@" + LimitID + "@" + Module.AppExecute();
            filepath = filepath.RemoveRight("@").RemoveRight("@").RemoveRight("@").ReplaceEx("@@@", "@").ReplaceEx("@@", "@") + "_v" + BDDevStack.ToString() + ".bin";
            // The path is published to SystemInfo.infoFile and SyncFilePath before the existence
            // check. Even a failed read leaves them pointing at the expected file.
            SystemInfo.infoFile = SyncFilePath = filepath;

            if (File.FileExist(filepath) == false)
            {
                // Returns with only a message set. isSuccess is not set on this path, and
                // FullSyncData is left as it was.
                result.Message = "Local Sync 데이터 파일이 존재하지 않습니다. 서버에 접속후 사용이 가능합니다.";
                return result;
            }
            byte[] filebin = File.OpenBinary(filepath, false);
            try
            {
                FullSyncData = filebin.FromProtobufBytes<BD_CLIENTLINK>();
            }
            catch
            {
                // A file that cannot be deserialized is deleted. A later HaveLocalSyncData call
                // then reports it missing, and the next sync can write a fresh one. isSuccess is
                // not set, and no message is given.
                File.DeleteFile(filepath);
                return result;
            }
            result.isSuccess = true;
            return result;
        }

        /// <summary>
        /// Rebuilds FullSyncData from the class's current in-memory state and writes it to the
        /// local file. A hash is stored beside each section, and RequestALLSysnc later sends those
        /// hashes. Because FullSyncData is replaced by a new object, any earlier MoreSyncData and
        /// per-key hashes are dropped.
        /// </summary>
        public static ActionResult SaveLocalRefreshSyncData(SendDataSetting SendConfig, string BDCompanyName, string BDSystemName, string PGMID, string OemID, string LimitID, string ManagedKey)
        {
            ActionResult result = new ActionResult();
            //파일경로정보
            string filepath = @"c:\BD_" + BDCompanyName + "_" + BDSystemName + "@" + PGMID + "@" + OemID + "@" + LimitID + "@" + Module.AppExecute();
            filepath = filepath.RemoveRight("@").RemoveRight("@").RemoveRight("@").ReplaceEx("@@@", "@").ReplaceEx("@@", "@") + "_v" + BDDevStack.ToString() + ".bin";
            SystemInfo.infoFile = SyncFilePath = filepath;

            FullSyncData = new BD_CLIENTLINK();
            FullSyncData.BDCompanyName = BDCompanyName;
            FullSyncData.BDSystemName = BDSystemName;
            FullSyncData.PGMID = PGMID;
            FullSyncData.OemID = OemID;
            FullSyncData.LimitID = LimitID;
            // isLocalServer turns on whenever a SendConfig is given. Nothing else in SendConfig is
            // read here.
            if (SendConfig != null)
                FullSyncData.isLocalServer = true;
            FullSyncData.ManagedKey = ManagedKey;
            FullSyncData.FilePath = filepath;

            FullSyncData.ALL_KEYINFO = ALL_KEYINFO;
            // Each hash is taken over the protobuf bytes of exactly the section stored next to it.
            // A matching hash from the server therefore stands for matching serialized content.
            FullSyncData.HashCode_Keys = File.GetiasmHashString(ALL_KEYINFO.ToProtobufBytes(), usesha1, usecrc64);
            FullSyncData.ServerSystemInfo = SystemInfo;
            FullSyncData.HashCode_ServerSystemInfo = File.GetiasmHashString(FullSyncData.ServerSystemInfo.ToProtobufBytes(), usesha1, usecrc64);
            FullSyncData.BDVarTemplate = BDVarTemplate;
            FullSyncData.HashCode_BDVar = File.GetiasmHashString(FullSyncData.BDVarTemplate.ToProtobufBytes(), usesha1, usecrc64);
            // The settings collections are flattened to lists of their values before hashing. This
            // is the same list form that ApplyFullSyncData later stores from the server.
            FullSyncData.ALL_PGM_SETTING = ALL_PGM_SETTING.Values.ToList();
            FullSyncData.HashCode_PGM = File.GetiasmHashString(FullSyncData.ALL_PGM_SETTING.ToProtobufBytes(), usesha1, usecrc64);
            FullSyncData.LogRegistered = LogRegistered.Values.ToList();
            FullSyncData.HashCode_LogSetting = File.GetiasmHashString(FullSyncData.LogRegistered.ToProtobufBytes(), usesha1, usecrc64);

            byte[] FullSyncbytes = FullSyncData.ToProtobufBytes();

            // A failed write is swallowed. The method still logs the saved message and returns
            // success even if no file was written.
            try
            {
                File.SaveBinary(filepath, FullSyncbytes);
            }
            catch { }

            Message("초기화 정보 데이터를 " + filepath + "에 FullSyncData 데이터 형태로 저장하였습니다");
            result.isSuccess = true;
            return result;
        }

        /// <summary>
        /// 전체정보를 Sync요청함
        /// 1. 기존 로컬에 만들어진 파일이 있는지 확인, 없으면 기록해 둠
        /// 
        /// 2. Hash값 체크하여 바뀐되었는지 비교하여 변경된 아이템만 동기화함
        /// </summary>
        public static ActionResult RequestALLSysnc(SendDataSetting SendConfig, sydetro.Base.Socket.SocketClient m_Client, string BDCompanyName, string BDSystemName, string PGMID, string OemID, string LimitID, string ManagedKey, BD_FS_MODE SyncDataMode, int MaxRecentCount = 0)
        {
            // SendData carries only the identity fields and hashes, never section payloads. The
            // server compares the hashes to decide what to send back.
            ActionResult result = new ActionResult();
            //전체 데이터 동기화 요청

            //자신의 Sync 요청정보
            BD_CLIENTLINK SendData = new BD_CLIENTLINK();
            SendData.BDCompanyName = BDCompanyName;
            SendData.BDSystemName = BDSystemName;
            SendData.PGMID = PGMID;
            SendData.OemID = OemID;
            SendData.LimitID = LimitID;
            SendData.ManagedKey = ManagedKey;
            if (SendConfig != null)
                SendData.isLocalServer = true;

            //이전에 동기화 정보가 있는지 확인함
            bool HaveSyncData = false;
            // Whether per-key hashes are used is decided from FullSyncData as it is in memory now,
            // before the file below may replace it.
            if (FullSyncData != null && FullSyncData.ALL_KEYINFO.Count > 0)
            {
                HaveSyncData = true;
            }

            //파일경로정보
            string filepath = @"c:\BD_" + SendData.BDCompanyName + "_" + SendData.BDSystemName + "@" + SendData.PGMID + "@" + SendData.OemID + "@" + SendData.LimitID + "@" + Module.AppExecute();
            filepath = filepath.RemoveRight("@").RemoveRight("@").RemoveRight("@").ReplaceEx("@@@", "@").ReplaceEx("@@", "@") + "_v" + BDDevStack.ToString() + ".bin";

            // An existing file replaces FullSyncData wholesale, even if memory already had data. A
            // missing file gets an empty record, written at once, so that FilePath is set for
            // ApplyFullSyncData's later save.
            if (File.FileExist(filepath))
            {
                //기존에 만들어져있던 정보를 가지고 옴
                byte[] filebin = File.OpenBinary(filepath);
                // Unlike ReadLocalSyncData, this read is not inside try/catch. A file that fails
                // to deserialize throws out of this method rather than being deleted.
                FullSyncData = filebin.FromProtobufBytes<BD_CLIENTLINK>();
            }
            else
            {
                FullSyncData = new BD_CLIENTLINK();
                FullSyncData.BDCompanyName = BDCompanyName;
                FullSyncData.BDSystemName = BDSystemName;
                FullSyncData.PGMID = PGMID;
                FullSyncData.OemID = OemID;
                FullSyncData.LimitID = LimitID;
                if (SendConfig != null)
                    FullSyncData.isLocalServer = true;
                FullSyncData.ManagedKey = ManagedKey;
                FullSyncData.FilePath = filepath;
                File.SaveBinary(filepath, FullSyncData.ToProtobufBytes());
            }

            SystemInfo.infoFile = filepath;
            // The PGM, BDVar, log and system-info hashes are copied as they are. The key hashes
            // take one of two forms below.
            if(FullSyncData != null)
            {
                SendData.HashCode_PGM = FullSyncData.HashCode_PGM;

                // With prior data, a hash is sent for each key so the server can return only
                // changed keys. Otherwise the single whole-list hash is sent. For example, three
                // keys in memory give HashCode_itemKeys three entries, and HashCode_Keys stays
                // unset. SortedList.Add throws if two keys share a UKey.
                if(HaveSyncData)
                {
                    SendData.HashCode_itemKeys = new SortedList<string, string>();
                    for(var loop = 0; loop < FullSyncData.ALL_KEYINFO.Count; loop++)
                    {
                        KeyInfo curkeyinfo = FullSyncData.ALL_KEYINFO.Values[loop];
                        byte[] curkeyinfobytes = curkeyinfo.ToProtobufBytes();
                        SendData.HashCode_itemKeys.Add(curkeyinfo.UKey, File.GetiasmHashString(curkeyinfobytes, usesha1, usecrc64));
                    }
                }
                else
                {
                    SendData.HashCode_Keys = FullSyncData.HashCode_Keys;
                }
                SendData.HashCode_BDVar = FullSyncData.HashCode_BDVar;
                SendData.HashCode_LogSetting = FullSyncData.HashCode_LogSetting;
                SendData.HashCode_ServerSystemInfo = FullSyncData.HashCode_ServerSystemInfo;
                // Extra sync items are sent as key and hash only, with bytes set to null, so the
                // request stays small.
                SendData.MoreSyncData = new List<BD_KEYHASHBYTES>();
                for (var loop = 0; loop < FullSyncData.MoreSyncData.Count; loop++)
                {
                    BD_KEYHASHBYTES MorSyncdata = FullSyncData.MoreSyncData[loop];
                    SendData.MoreSyncData.Add(new BD_KEYHASHBYTES(MorSyncdata.Key, MorSyncdata.HashCode, null));
                }
            }
            //해쉬코드만 전송함
            byte[] curbyt = SendData.ToProtobufBytes();
            // The formatted request size is kept in SyncRequestByteString for display.
            string size = curbyt.Length.FormatByte();
            SyncRequestByteString = size;
            Message("서버에 전체 정보 동기화 요청을 발송 하였습니다. (자체 정보를 Hash로 서버에 전송 " + size + "Byte)");
            // The two string arguments carry the sync mode as its integer value and
            // MaxRecentCount. With the default, MaxRecentCount goes out as "0".
            m_Client.Send(30199, curbyt, new string[] { ((int)SyncDataMode).ToInteger().ToString() , MaxRecentCount.ToString() });
            return result;
        }

        /// <summary>
        /// Merges a server reply into FullSyncData. Nothing is merged unless ReponseCode is
        /// positive. Within that, a section is replaced only when the server sent a non-blank hash
        /// for it, and a blank hash means the section is unchanged. On a positive code the merged
        /// record is saved to the file, and the return value reports whether that happened.
        /// </summary>
        public static bool ApplyFullSyncData(byte[] receivedbytes, BD_CLIENTLINKRES received, bool BigEndian)
        {
            bool isApply = false;
            string size = receivedbytes.Length.FormatByte();
            SyncResponseByteString = size;
            string messageadd = "(수신 " + size + "Byte)";
            // Collects a comma-ended label for each updated section. These labels feed the log
            // message and SyncResultString.
            System.IO.StringWriter SyncItems = new System.IO.StringWriter();

            //전체 Hashcode 와 갱신되지 않는 데이터 처리
            if (received.ReponseCode > 0)
            {
                //1. BD_SystemInfo
                if (received.HashCode_ServerSystemInfo.ToTrim() != "")
                {
                    // The stored hash is taken from the server rather than recomputed, so the next
                    // request sends the server's own value back.
                    FullSyncData.HashCode_ServerSystemInfo = received.HashCode_ServerSystemInfo;
                    BD_SystemInfo curdata = received.ServerSystemInfo_Bytes.FromProtobufBytes<BD_SystemInfo>();
                    FullSyncData.ServerSystemInfo = curdata;
                    SyncItems.Write("SystemIno,");
                }

                //2. KeyInfo 전체File Sync
                if (received.HashCode_Keys.ToTrim() != "")
                {
                    FullSyncData.HashCode_Keys = received.HashCode_Keys;
                    // A non-blank whole-list hash means the server sent the complete key list. It
                    // replaces the local list outright, dropping any local keys it does not
                    // contain.
                    SortedList<string, KeyInfo> curdata = received.ALL_KEYINFO_Bytes.FromProtobufBytes<SortedList<string, KeyInfo>>();
                    FullSyncData.ALL_KEYINFO = curdata;
                    SyncItems.Write("전체Key동기화,");
                }
                else
                {
                    //KeyInfo 개별로 Sync처리함
                    if (received.ALL_KEYINFO_Items != null && received.ALL_KEYINFO_Items.Count > 0)
                    {
                        for (var loop = 0; loop < received.ALL_KEYINFO_Items.Count; loop++)
                        {
                            string curkey = received.ALL_KEYINFO_Items.Keys[loop];
                            byte[] curbytes = received.ALL_KEYINFO_Items.Values[loop];
                            // A null or empty byte array marks a key deleted on the server. For
                            // example, an entry mapped to zero bytes removes that key locally,
                            // while an entry with bytes adds or overwrites it.
                            if (curbytes == null || curbytes.Length == 0)
                            {
                                //삭제됨
                                if (FullSyncData.ALL_KEYINFO.ContainsKey(curkey))
                                {
                                    FullSyncData.ALL_KEYINFO.Remove(curkey);

                                    //서버에서 사용하는 DB싱크파일
                                    string NewFilePath = SystemInfo.KeySettingDir + @"keyinfo@" + Net.MakeNameToWeb(curkey, true) + ".bin";
                                    File.DeleteFile(NewFilePath);
                                }
                            }
                            else
                            {
                                KeyInfo curkeyinfo = curbytes.FromProtobufBytes<KeyInfo>();
                                if (FullSyncData.ALL_KEYINFO.ContainsKey(curkey))
                                {
                                    FullSyncData.ALL_KEYINFO[curkey] = curkeyinfo;
                                }
                                else
                                {
                                    FullSyncData.ALL_KEYINFO.Add(curkey, curkeyinfo);
                                }
                            }
                        }
                        // The reported count covers both deletions and updates.
                        SyncItems.Write("동기화필요" + received.ALL_KEYINFO_Items.Count.ToString() + "개Key,");
                        // 동기화되어 갱신된 정보 Hash코드 변경
                        FullSyncData.HashCode_Keys = File.GetiasmHashString(FullSyncData.ALL_KEYINFO.ToProtobufBytes(), usesha1, usecrc64);
                    }
                }

                //3. PGM 설정
                if (received.HashCode_PGM.ToTrim() != "")
                {
                    FullSyncData.HashCode_PGM = received.HashCode_PGM;
                    List<BD_PGMSetting> curdata = received.ALL_PGM_SETTING_bytes.FromProtobufBytes<List<BD_PGMSetting>>();
                    FullSyncData.ALL_PGM_SETTING = curdata;
                    SyncItems.Write("프로그램설정,");
                }

                //4. BDVar전역변수
                if (received.HashCode_BDVar.ToTrim() != "")
                {
                    FullSyncData.HashCode_BDVar = received.HashCode_BDVar;
                    List<NameValue> curdata = received.BDVarTemplate_Bytes.FromProtobufBytes<List<NameValue>>();
                    FullSyncData.BDVarTemplate = curdata;
                    SyncItems.Write("BD전역변수,");
                }

                //5. 로그설정
                if (received.HashCode_LogSetting.ToTrim() != "")
                {
                    FullSyncData.HashCode_LogSetting = received.HashCode_LogSetting;
                    List<LogSystemSetting> curdata = received.LogRegistered_Bytes.FromProtobufBytes<List<LogSystemSetting>>();
                    FullSyncData.LogRegistered = curdata;
                    SyncItems.Write("로그설정정보,");
                }

                //6. Recentfaultalarm 등 Sync정보
                if (received.MoreSyncData.Count > 0)
                {
                    for (var loop = 0; loop < received.MoreSyncData.Count; loop++)
                    {
                        BD_KEYHASHBYTES curdata = received.MoreSyncData[loop];
                        string curKey = curdata.Key.ToTrimLower();
                        BD_KEYHASHBYTES curswap = FullSyncData.MoreSyncData.Find(x => x.Key.ToTrimLower() == curKey);
                        if (curswap != null)
                        {
                            curswap.HashCode = curdata.HashCode;
                            curswap.Bytes = curdata.Bytes;
                        }
                        else
                        {
                            FullSyncData.MoreSyncData.Add(curdata);
                        }
                    }
                    SyncItems.Write("서버SyncData,");
                }
            }

            // Uses the same condition as the merge block above. Saving and the success message
            // happen only when the server reported changes.
            if (received.ReponseCode > 0)
            {
                // Per-key hashes are cleared before saving so they are not persisted.
                // RequestALLSysnc builds the request's per-key hashes fresh from ALL_KEYINFO
                // instead.
                FullSyncData.HashCode_itemKeys = null;

                //이전 로컬 Sync 정보와 다른것을 받은경우 전체 파일을 기록해둠. 다음 접속시 로컬파일을 이용하기 위한 목적
                File.SaveBinary(FullSyncData.FilePath, FullSyncData.ToProtobufBytes());
                isApply = true;
                Message("서버에서 수신한 " + SyncItems.ToString().RemoveRight(",") + "정보를 갱신하고 저장되었습니다" + messageadd, System.Drawing.Color.SteelBlue);
            }
            else
            {
                //갱신된 정보가 없음
                SyncItems.Write("모두 일치하여 동기화 미필요");
                Message("서버와 모든 정보가 일치하여 동기화할 항목이 없습니다" + messageadd, System.Drawing.Color.Silver);
            }

            // The trailing comma is stripped so the summary ends on the last section label.
            SyncResultString = SyncItems.ToString().RemoveRight(",");
            return isApply;
        }

        /// <summary>
        /// Registers an object under a key in ServerSyncData, with the key matched after trimming
        /// and lower-casing. A match gets the caller's key spelling and the new source object, but
        /// keeps its HashCode and Bytes. A new key adds an entry that has only Key and SourceObject
        /// set.
        /// </summary>
        public static void AddServerSyncData(string Key, object LinkProtoObject)
        {
            string curKey = Key.ToTrimLower();
            BD_KEYHASHBYTES curswap = ServerSyncData.Find(x => x.Key.ToTrimLower() == curKey);
            if (curswap != null)
            {
                curswap.Key = Key;
                curswap.SourceObject = LinkProtoObject;
            }
            else
            {
                BD_KEYHASHBYTES addData = new BD_KEYHASHBYTES();
                addData.Key = Key;
                addData.SourceObject = LinkProtoObject;
                ServerSyncData.Add(addData);
            }
        }

        /// <summary>
        /// BD간의 통신에 필요한 패킷을 서버에 연결할 서버 리스트로 만들어줌
        /// </summary>
        public static string[] BD_LINK(List<sydetro.Base.Socket.SocketIDPRoduct> LinkSocketData)
        {
            // Builds the link packet: marker, "#REQ#", a count of sockets plus one, one
            // "ProductID@ClientID" per socket, then empty slots. For two sockets the array is
            // "@BDPKLINK@", "#REQ#", "3", "p1@c1", "p2@c2" and four empty strings, nine items in
            // all. In general the length is 2N + 5.
            int totalcnt = LinkSocketData.Count + 1;
            List<string> linkdata = new List<string>();
            linkdata.Add("@BDPKLINK@");
            linkdata.Add("#REQ#");
            linkdata.Add(totalcnt.ToString());
            for(int loop = 0; loop < LinkSocketData.Count; loop++)
            {
                //소켓연결
                var curdata = LinkSocketData[loop];
                linkdata.Add(curdata.ProductID + "@" + curdata.ClientID);
            }

            //놓친 메시지
            linkdata.Add("");
            for (int loop = 0; loop < LinkSocketData.Count; loop++)
            {
                linkdata.Add("");
            }
            //본인이 응답한 메시지
            linkdata.Add("");
            return linkdata.ToArray();
        }

        /// <summary>
        /// BD간의 통신에 필요한 패킷을 BD 엔진에서 처리하도록 변환해줌
        /// </summary>
        public static string[] BD_LINK(string[] sourcetype)
        {
            // Turns a request packet into a response by overwriting the "#REQ#" slot at index 1.
            // The passed array itself is changed and returned, so it needs at least two elements.
            sourcetype[1] = "#RES#";
            return sourcetype;
        }

        /// <summary>
        /// Makes a value fit in one CSV field. Commas become dots, and line breaks become tabs.
        /// "\r\n" is replaced before "\n", so a CRLF becomes one tab: "a,b\r\nc" turns into
        /// "a.b\tc".
        /// </summary>
        public static string CSVB(this string source)
        {
            return source.ReplaceEx(",", ".").ReplaceEx("\r\n", "\n").ReplaceEx("\n", "\t");
                
        }

        /// <summary>
        /// Simple mode gives the operator symbol, such as "&lt;=" for LessThenEqual. The other mode
        /// gives a Korean phrase meant to follow an operand. Any value not listed gives an empty
        /// string.
        /// </summary>
        public static string ToText(this CalculateOperation calc, bool isSimple = true)
        {
            string ans = "";
            if (isSimple)
            {
                switch (calc)
                {
                    case CalculateOperation.Equal:
                        ans = "==";
                        break;
                    case CalculateOperation.NotQueal:
                        ans = "!=";
                        break;
                    case CalculateOperation.LessThen:
                        ans = "<";
                        break;
                    case CalculateOperation.LessThenEqual:
                        ans = "<=";
                        break;
                    case CalculateOperation.GreaterThan:
                        ans = ">";
                        break;
                    case CalculateOperation.GreaterThanEqual:
                        ans = ">=";
                        break;
                    case CalculateOperation.Between:
                        ans = "Between";
                        break;
                    case CalculateOperation.NotBetween:
                        ans = "!Between";
                        break;
                    case CalculateOperation.AnyOf:
                        ans = "AnyOf";
                        break;
                    case CalculateOperation.NotAnyOf:
                        ans = "!AnyOf";
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (calc)
                {
                    case CalculateOperation.Equal:
                        ans = "과 같음(==)";
                        break;
                    case CalculateOperation.NotQueal:
                        ans = "과 같지않음(!=)";
                        break;
                    case CalculateOperation.LessThen:
                        ans = "보다 작음(<)";
                        break;
                    case CalculateOperation.LessThenEqual:
                        ans = "보다 작거나 같음(<=)";
                        break;
                    case CalculateOperation.GreaterThan:
                        ans = "보다 큼(>)";
                        break;
                    case CalculateOperation.GreaterThanEqual:
                        ans = "보다 크거나 같음(>=)";
                        break;
                    case CalculateOperation.Between:
                        ans = "의 사이";
                        break;
                    case CalculateOperation.NotBetween:
                        ans = "의 사이아님";
                        break;
                    case CalculateOperation.AnyOf:
                        ans = "값중하나에 포함";
                        break;
                    case CalculateOperation.NotAnyOf:
                        ans = "값중하나아님";
                        break;
                    default:
                        break;
                }
            }
            return ans;
        }

        /// <summary>
        /// A null setting or NoCompress gives an empty string, as does any compressor type not
        /// listed. PerSec is read as an item count for CompressCount and as seconds for
        /// CompressSec. Above 60 seconds it is shown in minutes: 120 gives "2분 마다 압축", while
        /// exactly 60 stays "60초 마다 압축".
        /// </summary>
        public static string ToText(DataCompressorSetting compsetting, bool isSimple = true)
        {
            string ans = "";
            if (compsetting == null || compsetting.UseCompressor == DataCompressor.NoCompress)
                return ans;

            switch (compsetting.UseCompressor)
            {
                case DataCompressor.CompressCount:
                    ans = compsetting.PerSec.ToString() + "개 마다 압축";
                    break;
                case DataCompressor.CompressSec:
                    if(compsetting.PerSec > 60)
                    {
                        ans = (compsetting.PerSec / 60).ToString() + "분 마다 압축";
                    }
                    else
                    {
                        ans = compsetting.PerSec.ToString() + "초 마다 압축";
                    }
                    break;
            }
            return ans;
        }

        /// <summary>
        /// Describes one dead-band setting, then appends its AfterOperator and trims a trailing
        /// comma. SaveAll returns at once without the operator. Time-based kinds show DeadBandValue
        /// as an integer, while Percent, Absolute and DataCount show it as stored. A kind not
        /// listed yields only the operator text.
        /// </summary>
        public static string ToText(DeadBandSetting cur, bool isSimple = true)
        {
            System.IO.StringWriter buf = new System.IO.StringWriter();
            switch (cur.UseDeadBand)
            {
                case DeadBandType.SaveAll:
                    buf.Write("전체저장");
                    return buf.ToString(); //변화조건이 전체저잔인경우 빠른 리턴
                case DeadBandType.Percent:
                    buf.Write(cur.DeadBandValue.ToString() + "%변화");
                    break;
                case DeadBandType.Absolute:
                    buf.Write(cur.DeadBandValue.ToString() + "변화");
                    break;
                case DeadBandType.DataCount:
                    buf.Write(cur.DeadBandValue.ToString() + "개이상");
                    break;
                case DeadBandType.TimeSec:
                    buf.Write(cur.DeadBandValue.ToInteger().ToString() + "초마다");
                    break;
                case DeadBandType.TimeMin:
                    buf.Write(cur.DeadBandValue.ToInteger().ToString() + "분마다");
                    break;
                case DeadBandType.TimeHour:
                    buf.Write(cur.DeadBandValue.ToInteger().ToString() + "시간마다");
                    break;
                case DeadBandType.TimeDay:
                    buf.Write(cur.DeadBandValue.ToInteger().ToString() + "일마다");
                    break;
                case DeadBandType.TimeMonth:
                    buf.Write(cur.DeadBandValue.ToInteger().ToString() + "개월마다");
                    break;
                case DeadBandType.TimeYear:
                    buf.Write(cur.DeadBandValue.ToInteger().ToString() + "년마다");
                    break;
                case DeadBandType.Script:
                    buf.Write("스크립트");
                    break;
                case DeadBandType.Alarm:
                    buf.Write("알람이면");
                    break;
                case DeadBandType.Oper:
                    buf.Write(cur.DeadBandValue.ToInteger().ToString() + "Oper");
                    break;
                case DeadBandType.NumberKeyValue:
                    buf.Write(cur.RelateKey + "=" + cur.DeadBandValue.ToInteger().ToString() + "일때");
                    break;
                default:
                    break;
            }
            buf.Write(cur.AfterOperator);
            return buf.ToTrim().RemoveRight(",");
        }


        /// <summary>
        /// Joins the descriptions of several dead-band settings. AfterOperator and a comma go
        /// between items but not after the last one. For example, Percent 5 with operator "AND"
        /// followed by TimeSec 10 gives "5%변화AND,10초마다". A SaveAll item anywhere returns the text
        /// so far plus "전체저장" and ignores the items after it. An empty list gives an empty string.
        /// </summary>
        public static string ToText(List<DeadBandSetting> allband, bool isSimple = true)
        {
            System.IO.StringWriter buf = new System.IO.StringWriter();
            for (int loop = 0; loop < allband.Count; loop++)
            {
                DeadBandSetting cur = allband[loop];
                switch (cur.UseDeadBand)
                {
                    case DeadBandType.SaveAll:
                        buf.Write("전체저장");
                        return buf.ToString(); //변화조건이 전체저잔인경우 빠른 리턴
                    case DeadBandType.Percent:
                        buf.Write(cur.DeadBandValue.ToString() + "%변화");
                        break;
                    case DeadBandType.Absolute:
                        buf.Write(cur.DeadBandValue.ToString() + "변화");
                        break;
                    case DeadBandType.DataCount:
                        buf.Write(cur.DeadBandValue.ToString() + "개이상");
                        break;
                    case DeadBandType.TimeSec:
                        buf.Write(cur.DeadBandValue.ToInteger().ToString() + "초마다");
                        break;
                    case DeadBandType.TimeMin:
                        buf.Write(cur.DeadBandValue.ToInteger().ToString() + "분마다");
                        break;
                    case DeadBandType.TimeHour:
                        buf.Write(cur.DeadBandValue.ToInteger().ToString() + "시간마다");
                        break;
                    case DeadBandType.TimeDay:
                        buf.Write(cur.DeadBandValue.ToInteger().ToString() + "일마다");
                        break;
                    case DeadBandType.TimeMonth:
                        buf.Write(cur.DeadBandValue.ToInteger().ToString() + "개월마다");
                        break;
                    case DeadBandType.TimeYear:
                        buf.Write(cur.DeadBandValue.ToInteger().ToString() + "년마다");
                        break;
                    case DeadBandType.Script:
                        buf.Write("스크립트");
                        break;
                    case DeadBandType.Alarm:
                        buf.Write("알람이면");
                        break;
                    case DeadBandType.Oper:
                        buf.Write(cur.DeadBandValue.ToInteger().ToString() + "Oper");
                        break;
                    case DeadBandType.NumberKeyValue:
                        buf.Write(cur.RelateKey + "=" + cur.DeadBandValue.ToInteger().ToString() + "일때");
                        break;
                    default:
                        break;
                }
                if (loop != allband.Count - 1)
                {
                    buf.Write(cur.AfterOperator);
                    buf.Write(",");
                }
            }
            return buf.ToString();
        }

        /// <summary>
        /// A single alarm setting is written with no prefix. Two or more are numbered "1. ", "2. "
        /// and so on by index. An empty list writes nothing.
        /// </summary>
        public static string ToText(SortedList<int, AlarmSetting> datas, bool isSimple = true)
        {
            System.IO.StringWriter buf = new System.IO.StringWriter();
            if(datas.Count == 1)
            {
                buf.Write(ToText(datas.Values[0], "", isSimple));
            }
            else
            {
                for (int loop = 0; loop < datas.Count; loop++)
                    buf.Write(ToText(datas.Values[loop], (loop + 1).ToString() + ". ", isSimple));
            }
            return buf.ToString();
        }

        /// <summary>
        /// Maps the alarm kind to its display label. A value not listed gives an empty string, and
        /// isSimple is not used.
        /// </summary>
        public static string ToText(AlarmSettingType UseAlarm, bool isSimple = true)
        {
            string ans = "";
            switch (UseAlarm)
            {
                case AlarmSettingType.NoSetting:
                    ans = "미사용";
                    break;
                case AlarmSettingType.AnalogAlarm:
                    ans = "Analog범위알람";
                    break;
                case AlarmSettingType.DigitalAlarm:
                    ans = "Digital값알람";
                    break;
                case AlarmSettingType.Script:
                    ans = "스크립트해석";
                    break;
                default:
                    break;
            }

            return ans;
        }
    }
}
