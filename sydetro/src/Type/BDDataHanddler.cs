/*
 * Packs typed values into a binary payload buffer and prefixes them with one of three header
 * layouts to produce bytes for sending (ToBytes) or for storage (SaveBytes). A handler is built
 * with exactly one header, which fixes HeaderMode. Values are then appended either under string
 * keys (recorded in Keys, string-key mode) or under a numeric command (recorded in CMD,
 * single-command mode). Value encoding goes to BD_DEFINE.AddOneData. The typed AddData and AddCMD
 * methods save the buffer's write index and restore it on failure, directly or through the
 * overload they call, so a failed call keeps earlier values. ToBytes also shares a caller-owned,
 * lock-protected map from key lists to short route ids across handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using sydetro.Base.Extension;
using sydetro.Type;

namespace sydetro.Type
{
    /// <summary>
    /// 데이터 핸들러, Byte Array 형태로 구현
    /// </summary>
    public class BDDataHanddler
    {
        /// <summary>
        /// Chooses how the payload is addressed: MULTI_STRINGKEY_VALUES when values were added
        /// under string keys, SINGLE_CMD when added under a command number. Each Add method
        /// overwrites it, so the last call decides what ToBytes and SaveBytes write.
        /// </summary>
        public BDDEF WORKTYPE;                              //하나만, 여러개 모드
        /// <summary>
        /// Set only by the constructor that was used; it picks which of header1, header2 or header3
        /// the serializers read.
        /// </summary>
        public BD_HEADERTYPE HeaderMode;                    //헤더의 형식
        /// <summary>
        /// Overwritten by every Add call, so after mixed calls it reflects only the most recent
        /// one; Code reads it.
        /// </summary>
        public BD_COMMDATATYPE DataMode;                    //통신 데이터의 형식
        /// <summary>
        /// Holds keys in "UKey:Version" form, in the order they were added. ToBytes joins them in
        /// this order, so the same keys added in a different order map to a different route id.
        /// </summary>
        public List<string> Keys = new List<string>();
        /// <summary>
        /// The command number that SaveBytes writes in single-command mode; the command-based Add
        /// methods set it.
        /// </summary>
        public ushort CMD = 0;
        /// <summary>
        /// Only the header passed to the constructor is non-null. The other two stay null, and
        /// HeaderMode never selects them.
        /// </summary>
        public BD_HEADER1 header1 = null;
        public BD_HEADER2 header2 = null;
        public BD_HEADER3 header3 = null;

        /// <summary>
        /// Within this class it is only read by Code; both serializers ignore it.
        /// </summary>
        public BD_ACKMODE ackMode = BD_ACKMODE.None;

        /// <summary>
        /// The payload buffer that every Add method writes into. The typed appends save its index
        /// first and restore it when encoding fails.
        /// </summary>
        public ByteControl bb = null;

        public sydetro.Base.Socket.PACKET Packet = null;
        public DateTime CreateTime=DateTime.Now;

        /// <summary>
        /// SimSTEP header: an integer step count plus the simulation's current and delta times.
        /// </summary>
        public BDDataHanddler(bool bigEndian, BD_HEADER1 header)
        {
            this.HeaderMode = BD_HEADERTYPE.SimSTEP;
            this.bb = new ByteControl(bigEndian, true, true);
            this.header1 = header;
        }

        /// <summary>
        /// Time header: a step number and one timestamp.
        /// </summary>
        public BDDataHanddler(bool bigEndian, BD_HEADER2 header)
        {
            this.HeaderMode = BD_HEADERTYPE.Time;
            this.bb = new ByteControl(bigEndian, true, true);
            this.header2 = header;
        }

        /// <summary>
        /// BD header: job key, simulation number, an optional alarm block, a step and four
        /// timestamps.
        /// </summary>
        public BDDataHanddler(bool bigEndian, BD_HEADER3 header)
        {
            this.HeaderMode = BD_HEADERTYPE.BD;
            this.bb = new ByteControl(bigEndian, true, true);
            this.header3 = header;
        }

        /// <summary>
        /// Joins "31" with the integer values of HeaderMode, DataMode and ackMode in that order,
        /// then converts the text with ExtensionString.ToUShort. For example, values 1, 2 and 0
        /// give the text "31120".
        /// </summary>
        public ushort Code
        {
            get
            {
                string code = "31" + ((int)this.HeaderMode).ToString() + ((int)this.DataMode).ToString() + ((int)this.ackMode).ToString();
                //code 예시 3100 3101 3110 3111 3120 3121 3130 3131 3200 3201 3210 3211 3220 3221 3230 3231
                return ExtensionString.ToUShort(code);
            }
        }

        /// <summary>
        /// Linear search over Keys. A key matches only if it is in the same "UKey:Version" form
        /// that the KeySetting overloads build.
        /// </summary>
        public bool HaveKey(string Key)
        {
            return this.Keys.Contains(Key);
        }

        /// <summary>
        /// Builds the same key the KeySetting-based Add overloads use; for example, UKey "A.B" with
        /// Version 2 gives "A.B:2".
        /// </summary>
        public bool HaveKey(KeySetting keysetting)
        {
            string Key = keysetting.UKey + ":" + keysetting.Version.ToString();
            return this.Keys.Contains(Key);
        }

        /// <summary>
        /// This and the other KeySetting overloads compose "UKey:Version" and forward to the
        /// string-key overload, which does the checks and writes.
        /// </summary>
        public ActionResult Add_BytesDefined(KeySetting keysetting, Byte[] data)
        {
            string Key = keysetting.UKey + ":" + keysetting.Version.ToString();
            return Add_BytesDefined(Key, data);
        }

        /// <summary>
        /// Writes the raw bytes with no length prefix, so a reader must get the size from the key's
        /// definition. DataMode becomes Defined.
        /// </summary>
        public ActionResult Add_BytesDefined(string Key, Byte[] data)
        {
            ActionResult result = new ActionResult();
            // A duplicate key is rejected before any field or the buffer changes, and isSuccess
            // stays false.
            if (HaveKey(Key))
            {
                result.Message = "이미 " + Key + "키가 존재 합니다.";
                return result;
            }
            // WORKTYPE and DataMode are assigned before the write, so they change even if the
            // write below throws.
            this.WORKTYPE = BDDEF.MULTI_STRINGKEY_VALUES;
            this.DataMode = BD_COMMDATATYPE.Defined;
            try
            {
                this.Keys.Add(Key);
                this.bb.Add(data);
                result.isSuccess = true;
            }
            catch (Exception e)
            {
                result.Message = e.ToTrim();
            }
            return result;
        }

        public ActionResult Add_Bytes(KeySetting keysetting, Byte[] data)
        {
            string Key = keysetting.UKey + ":" + keysetting.Version.ToString();
            return Add_Bytes(Key, data);
        }

        /// <summary>
        /// Unlike Add_BytesDefined, this writes data.Length ahead of the bytes so a reader can
        /// split variable-length values. A 3-byte array becomes the length 3 followed by its three
        /// bytes.
        /// </summary>
        public ActionResult Add_Bytes(string Key, Byte[] data)
        {
            ActionResult result = new ActionResult();
            if (HaveKey(Key))
            {
                result.Message = "이미 " + Key + "키가 존재 합니다.";
                return result;
            }
            this.WORKTYPE = BDDEF.MULTI_STRINGKEY_VALUES;
            this.DataMode = BD_COMMDATATYPE.Bytes;
            try
            {
                this.Keys.Add(Key);
                this.bb.Add(data.Length);
                this.bb.Add(data);
                result.isSuccess = true;
            }
            catch (Exception e)
            {
                result.Message = e.ToTrim();
            }
            return result;
        }

        public ActionResult Add_Double(KeySetting keysetting, double data)
        {
            string Key = keysetting.UKey + ":" + keysetting.Version.ToString();
            return Add_Double(Key, data);
        }

        /// <summary>
        /// Writes one double through ByteControl and sets DataMode to Double.
        /// </summary>
        public ActionResult Add_Double(string Key, double data)
        {
            ActionResult result = new ActionResult();
            if (HaveKey(Key))
            {
                result.Message = "이미 " + Key + "키가 존재 합니다.";
                return result;
            }
            this.WORKTYPE = BDDEF.MULTI_STRINGKEY_VALUES;
            this.DataMode = BD_COMMDATATYPE.Double;
            try
            {
                this.Keys.Add(Key);
                this.bb.Add(data);
                result.isSuccess = true;
            }
            catch (Exception e)
            {
                result.Message = e.ToTrim();
            }
            return result;
        }

        public ActionResult Add_Marshal(KeySetting keysetting, object data)
        {
            string Key = keysetting.UKey + ":" + keysetting.Version.ToString();
            return Add_Marshal(Key, data);
        }

        /// <summary>
        /// Converts the object with ToMarshalBytes, then writes a length prefix followed by the
        /// bytes. DataMode becomes Struct.
        /// </summary>
        public ActionResult Add_Marshal(string Key, object data)
        {
            ActionResult result = new ActionResult();
            if (HaveKey(Key))
            {
                result.Message = "이미 " + Key + "키가 존재 합니다.";
                return result;
            }
            this.WORKTYPE = BDDEF.MULTI_STRINGKEY_VALUES;
            this.DataMode = BD_COMMDATATYPE.Struct;

            byte[] bytes = null;
            // If conversion throws, the method returns before Keys or the buffer are touched.
            try
            {
                bytes= data.ToMarshalBytes();
            }
            catch (Exception e)
            {
                result.Message = e.ToTrim();
                return result;
            }
            
            try
            {
                this.Keys.Add(Key);
                this.bb.Add(bytes.Length);
                this.bb.Add(bytes);
                result.isSuccess = true;
            }
            catch (Exception e)
            {
                result.Message = e.ToTrim();
            }
            return result;
        }

        public ActionResult AddData(KeySetting keysetting, object data)
        {
            string Key = keysetting.UKey + ":" + keysetting.Version.ToString();
            return AddData(Key, keysetting.DataType, data);
        }

        /// <summary>
        /// Encodes one value of the given PointDataType through BD_DEFINE.AddOneData.
        /// </summary>
        public ActionResult AddData(string Key, PointDataType type, object data)
        {
            ActionResult result = new ActionResult();
            if (HaveKey(Key))
            {
                result.Message = "이미 " + Key + "키가 존재 합니다.";
                return result;
            }
            this.WORKTYPE = BDDEF.MULTI_STRINGKEY_VALUES;
            this.DataMode = BD_COMMDATATYPE.Defined;
            // Saves the write index. Restoring it on failure discards whatever AddOneData wrote
            // before it failed, so values from earlier calls stay intact.
            int index=this.bb.index;
            ActionResult result2 = BD_DEFINE.AddOneData(this.bb, type, data);
            if (result2.isSuccess == false)
            {
                result.isSuccess = false;
                result.Message = result2.Message;
                this.bb.index = index;
                return result;
            }
            // The key is recorded only after the value is written, so a rejected value leaves Keys
            // unchanged.
            try
            {
                this.Keys.Add(Key);
                result.isSuccess = true;
            }
            catch (Exception e)
            {
                result.Message = e.ToTrim();
                // At this point the value is already in the buffer, so a failure to record the key
                // is also shown in a message box, not only returned in the result.
                System.Windows.Forms.MessageBox.Show("데이터가 추가되었는데 키에서 오류가 났음. 추가 조치 필요(가능성 없어 보이나 비상시)");
            }
            return result;
        }

        /// <summary>
        /// Writes several typed values under one key. The first item that fails rewinds the buffer
        /// to where this call began, dropping the items this call had already written.
        /// </summary>
        public ActionResult AddData(string Key, PointDataObject[] items)
        {
            ActionResult result = new ActionResult();
            if (HaveKey(Key))
            {
                result.Message = "이미 " + Key + "키가 존재 합니다.";
                return result;
            }
            this.WORKTYPE = BDDEF.MULTI_STRINGKEY_VALUES;
            this.DataMode = BD_COMMDATATYPE.Defined;
            int index=this.bb.index;
            for (int i = 0; i < items.Length; i++)
            {
                PointDataObject point = items[i];
                ActionResult result2 = BD_DEFINE.AddOneData(this.bb, point.type, point.data);
                if (result2.isSuccess == false)
                {
                    result.isSuccess = false;
                    result.Message = result2.Message;
                    this.bb.index = index;
                    return result;
                }
            }
            try
            {
                this.Keys.Add(Key);
                result.isSuccess = true;
            }
            catch (Exception e)
            {
                result.Message = e.ToTrim();
                System.Windows.Forms.MessageBox.Show("데이터가 추가되었는데 키에서 오류가 났음. 추가 조치 필요(가능성 없어 보이나 비상시)");
            }
            return result;
        }

        /// <summary>
        /// Struct 형태의 Hw Comm 데이터를 넣는 함수
        /// </summary>
        /// <param name="keysetting"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public ActionResult AddData(KeySetting keysetting, HwCommStruct data)
        {
            //각 struct의 멤버 값들을 배열로 만든다.
            List<object> arData = new List<object>();

            ActionResult result = new ActionResult();
            // Reads each property named in AllProperty by reflection, in AllProperty order, and
            // passes the values to the group overload. That overload types position i by
            // LinkKeys[i], so the two orders must match.
            for (int i = 0; i < data.AllProperty.Count; i++)
            {
                TextBoxExSimple setting = data.AllProperty[i];
                int version = setting.Version;
                string field = setting.Field;

                object objAccess = ((object)data).GetPropertyValue(field);
                arData.Add(objAccess);
            }
            return AddData(keysetting, arData.ToArray());
        }

        /// <summary>
        /// forced_KEYINFO가 주어지면 ALL_KEYINFO 대신 forced_KEYINFO 값을 사용함
        /// </summary>
        /// <param name="keysetting"></param>
        /// <param name="data"></param>
        /// <param name="forced_KEYINFO"></param>
        /// <returns></returns>
        public ActionResult AddData(KeySetting keysetting, object[] data, SortedList<string,KeyInfo> forced_KEYINFO=null)
        {
            // Key table lookup order: the global BD_DEFINE.ALL_KEYINFO first, then the key
            // setting's own table if the global one is null. A non-null forced_KEYINFO overrides
            // both.
            SortedList<string, KeyInfo> ALL_KEYINFO =BD_DEFINE.ALL_KEYINFO;

            if (ALL_KEYINFO == null) ALL_KEYINFO = keysetting.ALL_KEYINFO;

            if (forced_KEYINFO!=null) ALL_KEYINFO= forced_KEYINFO;

            ActionResult result = new ActionResult();
            string Key = keysetting.UKey + ":" + keysetting.Version.ToString();
            if (HaveKey(Key))
            {
                result.Message = "이미 " + Key + "키가 존재 합니다.";
                return result;
            }
            // Only group keys have LinkKeys to expand; keys of any other type are rejected.
            if (keysetting.DataType != PointDataType.dGroupData)
            {
                result.Message = Key + "키는 그룹형 데이터(" + keysetting.DataType.ToString() + ")가 아닙니다.";
                return result;
            }
            if (ALL_KEYINFO == null)
            {
                result.Message = "ALL_KEYINFO가 존재하지 않아 하위 Point 확인이 불가능 합니다";
                return result;
            }
            this.WORKTYPE = BDDEF.MULTI_STRINGKEY_VALUES;
            this.DataMode = BD_COMMDATATYPE.Defined;
            int index = this.bb.index;

            // data[i] is encoded with the type of LinkKeys[i], so data needs at least
            // LinkKeys.Count elements. A shorter array fails through the catch below, and extra
            // elements are ignored.
            for (int i = 0; i < keysetting.LinkKeys.Count; i++)
            {
                LinkOneKeyInfo linkinfo= keysetting.LinkKeys[i];
                try
                {
                    //#.. 붙은 경우 Based된 시뮬레이션 출력 Only Point가 존재하는 것으로 판단
                    if (linkinfo.UKey.Substring(0, 1) == "#")
                    {
                        //LinkKeyses = AAAA/B  linkivo {#이름#타입#}/paretntkey 형식으로 존재
                        string[] splitss = ExtensionString.RemoveLeft(linkinfo.UKey, "#").Split("#");
                        // For a link "#A#B#", the leading '#' is removed and the rest is split on
                        // '#', giving name "A" and type text "B". A link without a second part
                        // throws and is handled by the catch.
                        string name = splitss[0];
                        string typeSring = splitss[1];

                        // The type text only matters for a newly created setting; a Setting
                        // already cached on the link keeps its own DataType, which is what the
                        // write uses.
                        PointDataType type =BD_DEFINE.FromStringDataType(typeSring);

                        //link 정보가 없으면 생성해줌
                        if (linkinfo.Setting == null)
                        {
                            // Creates a virtual point under the parent key; for example, parent
                            // UKey "P" and name "A" give "P.A", with the parent's version. It is
                            // cached on the link so later calls skip this step.
                            KeyInfo info2 = new KeyInfo();
                            info2.RootKey = keysetting.info.RootKey;
                            info2.UKey =keysetting.info.UKey +"."+ name;
                            info2.MakerKey = name ;
                            info2.Version =keysetting.Version;

                            KeySetting sett = new KeySetting();
                            sett.UKey = info2.UKey;
                            sett.SimpleName = ExtensionString.RemoveLeft(name, "#");
                            sett.FullName = ExtensionString.RemoveLeft(name, "#");
                            sett.Version = keysetting.Version;
                            sett.DataType = type;
                            sett.isVirtual = 1;
                            info2.Settings.Add(sett.Version, sett);
                            linkinfo.Setting = sett;
                        }

                        ActionResult result2 = BD_DEFINE.AddOneData(this.bb, linkinfo.Setting.DataType, data[i]);
                        if (result2.isSuccess == false)
                        {
                            result.isSuccess = false;
                            result.Message = result2.Message;
                            this.bb.index = index;
                            return result;
                        }
                    }
                    //기존 원래 키 형식
                    else
                    {
                        //연결 구조의 키가 없으면
                        if (ALL_KEYINFO.ContainsKey(linkinfo.UKey) == false)
                        {
                            result.Message = linkinfo.UKey + "키가 존재하지 않습니다.";
                            this.bb.index = index;
                            return result;
                        }
                        //하위 키,버젼이 존재하는지 확인함
                        KeyInfo info = ALL_KEYINFO[linkinfo.UKey];
                        KeySetting setting = info.GetSetting(linkinfo.Version);

                        // The looked-up setting is cached on the link before the null check, even
                        // when it is null. AddCMDData(string, object[]) later reads this cached
                        // Setting.
                        linkinfo.Setting = setting; 

                        if (setting == null)
                        {
                            result.Message = linkinfo.UKey + "키에 Version " + linkinfo.Version.ToString() + " 설정이 존재하지 않습니다.";
                            this.bb.index = index;
                            return result;
                        }
                        ActionResult result2 = BD_DEFINE.AddOneData(this.bb, setting.DataType, data[i]);
                        if (result2.isSuccess == false)
                        {
                            result.isSuccess = false;
                            result.Message = result2.Message;
                            this.bb.index = index;
                            return result;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any exception for this link clears its cached setting, rewinds the buffer
                    // and fails the add.
                    linkinfo.Setting = null;
                    result.isSuccess = false;
                    result.Message = e.ToTrim();
                    this.bb.index = index;
                    return result;
                }
            }
            // The group key is added only after every linked value has been written.
            try
            {
                this.Keys.Add(Key);
                result.isSuccess = true;
            }
            catch (Exception e)
            {
                result.Message = e.ToTrim();
                System.Windows.Forms.MessageBox.Show("데이터가 추가되었는데 키에서 오류가 났음. 추가 조치 필요(가능성 없어 보이나 비상시)");
            }
            return result;
        }

        /// <summary>
        /// Parallel arrays: type[i] encodes data[i]. The loop runs over type.Length, so data must
        /// be at least as long.
        /// </summary>
        public ActionResult AddData(string Key, PointDataType[] type, object[] data)
        {
            ActionResult result = new ActionResult();
            if (HaveKey(Key))
            {
                result.Message = "이미 " + Key + "키가 존재 합니다.";
                return result;
            }
            this.WORKTYPE = BDDEF.MULTI_STRINGKEY_VALUES;
            this.DataMode = BD_COMMDATATYPE.Defined;
            int index=this.bb.index;
            for (int i = 0; i < type.Length; i++)
            {
                ActionResult result2 = BD_DEFINE.AddOneData(this.bb, type[i], data[i]);
                if (result2.isSuccess == false)
                {
                    result.isSuccess = false;
                    result.Message = result2.Message;
                    this.bb.index = index;
                    return result;
                }
            }
            try
            {
                this.Keys.Add(Key);
                result.isSuccess = true;
            }
            catch (Exception e)
            {
                result.Message = e.ToTrim();
                System.Windows.Forms.MessageBox.Show("데이터가 추가되었는데 키에서 오류가 났음. 추가 조치 필요(가능성 없어 보이나 비상시)");
            }
            return result;
        }

        /// <summary>
        /// Writes a unique identifier value followed by one data value for a command key, in
        /// single-command mode. No string key is recorded in Keys, so the duplicate check does not
        /// apply.
        /// </summary>
        public ActionResult AddCMDUniqueyData(string CommKey, object Uniquedata,object data)
        {
            ActionResult result = new ActionResult();

            KeySetting CommKeySetting = BD_DEFINE.GetKeySetting(CommKey);
            if (CommKeySetting == null)
            {
                result.Message = "대상 통신키(" + CommKey + ")가 존재하지 않습니다.";
                return result;
            }
            // A blank OneCommUniqueKey means the command has no unique-id point, so the call fails
            // here.
            if(ExtensionString.ToTrim( CommKeySetting.OneCommUniqueKey)=="")
            {
                result.Message = "대상 통신키(" + CommKey + ")에 OneCommUniqueKey 정보가 존재하지 않습니다.)";
                return result;
            }
            string unipuekey = ExtensionString.ReplaceEx(CommKeySetting.OneCommUniqueKey, ";", ".",false);
            KeySetting UniqueKeySetting = BD_DEFINE.GetKeySetting(unipuekey);
            if (UniqueKeySetting == null)
            {
                result.Message = "대상 통신키(" + CommKey + ")에 OneCommUniqueKey(" + unipuekey + ")의 키 정보가 존재하지 않습니다.)";
                return result;
            }
            // CMD and the modes are set before writing, so they stay changed even when a write
            // fails and the buffer is rewound.
            this.CMD = CommKeySetting.CMDNo;
            this.WORKTYPE = BDDEF.SINGLE_CMD;
            this.DataMode = BD_COMMDATATYPE.Defined;
            int index = this.bb.index;
            // The unique id is written first and the value second. Both share the saved index, so
            // a failure on the value also drops the id.
            ActionResult result2_0 = BD_DEFINE.AddOneData(this.bb, UniqueKeySetting.DataType, Uniquedata);
            if (result2_0.isSuccess == false)
            {
                result.isSuccess = false;
                result.Message = result2_0.Message;
                this.bb.index = index;
                return result;
            }
            ActionResult result2 = BD_DEFINE.AddOneData(this.bb, CommKeySetting.DataType, data);
            if (result2.isSuccess == false)
            {
                result.isSuccess = false;
                result.Message = result2.Message;
                this.bb.index = index;
                return result;
            }
            result.isSuccess = true;
            return result;
        }

        /// <summary>
        /// Multi-value variant: data[0] uses the command key's type, and each later element uses
        /// the setting registered for the next command number.
        /// </summary>
        public ActionResult AddCMDUniqueyData(string CommKey, object Uniquedata, object[] data)
        {
            ActionResult result = new ActionResult();

            KeySetting CommKeySetting = BD_DEFINE.GetKeySetting(CommKey);
            if (CommKeySetting == null)
            {
                result.Message = "대상 통신키(" + CommKey + ")가 존재하지 않습니다.";
                return result;
            }
            if (ExtensionString.ToTrim(CommKeySetting.OneCommUniqueKey) == "")
            {
                result.Message = "대상 통신키(" + CommKey + ")에 OneCommUniqueKey 정보가 존재하지 않습니다.)";
                return result;
            }
            string unipuekey = ExtensionString.ReplaceEx(CommKeySetting.OneCommUniqueKey, ";", ".", false);
            KeySetting UniqueKeySetting = BD_DEFINE.GetKeySetting(unipuekey);
            if (UniqueKeySetting == null)
            {
                result.Message = "대상 통신키(" + CommKey + ")에 OneCommUniqueKey(" + unipuekey + ")의 키 정보가 존재하지 않습니다.)";
                return result;
            }
            this.CMD = CommKeySetting.CMDNo;
            this.WORKTYPE = BDDEF.SINGLE_CMD;
            this.DataMode = BD_COMMDATATYPE.Defined;
            int index = this.bb.index;

            ActionResult result2_0 = BD_DEFINE.AddOneData(this.bb, UniqueKeySetting.DataType, Uniquedata);
            if (result2_0.isSuccess == false)
            {
                result.isSuccess = false;
                result.Message = result2_0.Message;
                this.bb.index = index;
                return result;
            }

            // data must hold at least one element, because data[0] is read unconditionally.
            ActionResult result2 = BD_DEFINE.AddOneData(this.bb, CommKeySetting.DataType, data[0]);
            if (result2.isSuccess == false)
            {
                result.isSuccess = false;
                result.Message = result2.Message;
                this.bb.index = index;
                return result;
            }
            // For CMDNo 100 and three values, data[1] and data[2] are typed by the settings of
            // commands 101 and 102. A missing setting for any of them fails the whole call and
            // rewinds the buffer.
            ushort nextCMD = (ushort)(CommKeySetting.CMDNo + 1);
            for (int i = 1; i < data.Length; i++)
            {
                KeySetting nextKeySetting = BD_DEFINE.GetKeySetting(nextCMD);
                if(nextKeySetting == null)
                {
                    result.Message = "대상 통신키(" + CommKey + ")에 다음 통신키 정보(" + nextCMD.ToString() + ")가 존재하지 않습니다.)";
                    this.bb.index = index;
                    return result;
                }
                ActionResult result2_1 = BD_DEFINE.AddOneData(this.bb, nextKeySetting.DataType, data[i]);
                if (result2_1.isSuccess == false)
                {
                    result.isSuccess = false;
                    result.Message = result2_1.Message;
                    this.bb.index = index;
                    return result;
                }

                nextCMD++;
            }
            result.isSuccess = true;
            return result;
        }

        /// <summary>
        /// WORKTYPE이 SINGLE_CMD가 되도록 하는 함수
        /// </summary>
        /// <param name="CommKey"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public ActionResult AddCMDData(string CommKey, object data)
        {
            ActionResult result = new ActionResult();

            KeySetting CommKeySetting = BD_DEFINE.GetKeySetting(CommKey);
            if (CommKeySetting == null)
            {
                result.Message = "대상 통신키(" + CommKey + "가 존재하지 않습니다.)";
                return result;
            }
            // Resolves the command key's number and type, then delegates to AddData(ushort,
            // PointDataType, object).
            result= AddData(CommKeySetting.CMDNo, CommKeySetting.DataType,data);
            return result;
        }

        /// <summary>
        /// WORKTYPE이 SINGLE_CMD가 되도록 하는 함수
        /// </summary>
        /// <param name="m_CMD"></param>
        /// <param name="type"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public ActionResult AddData(ushort m_CMD, PointDataType type, object data)
        {
            ActionResult result = new ActionResult();
            // CMD, WORKTYPE and DataMode are assigned before encoding, so even a failed encode
            // switches the handler to single-command mode.
            this.CMD = m_CMD;
            this.WORKTYPE = BDDEF.SINGLE_CMD;
            this.DataMode = BD_COMMDATATYPE.Defined;
            int index=this.bb.index;
            ActionResult result2 = BD_DEFINE.AddOneData(this.bb, type, data);
            if (result2.isSuccess == false)
            {
                result.isSuccess = false;
                result.Message = result2.Message;
                this.bb.index = index;
                return result;
            }
            result.isSuccess = true;
            return result;
        }

        /// <summary>
        /// Writes several typed values under one command. A failure rewinds the buffer to the start
        /// of this call.
        /// </summary>
        public ActionResult AddData(ushort m_CMD, PointDataObject[] items)
        {
            ActionResult result = new ActionResult();
            this.CMD = m_CMD;
            this.WORKTYPE = BDDEF.SINGLE_CMD;
            this.DataMode = BD_COMMDATATYPE.Defined;
            int index=this.bb.index;
            for (int i = 0; i < items.Length; i++)
            {
                PointDataObject point = items[i];
                ActionResult result2 = BD_DEFINE.AddOneData(this.bb, point.type, point.data);
                if (result2.isSuccess == false)
                {
                    result.isSuccess = false;
                    result.Message = result2.Message;
                    this.bb.index = index;
                    return result;
                }
            }
            result.isSuccess = true;
            return result;
        }

        public ActionResult AddCMDData(string CommKey, HwCommStruct data)
        {
            ActionResult result = new ActionResult();

            KeySetting CommKeySetting = BD_DEFINE.GetKeySetting(CommKey);
            if (CommKeySetting == null)
            {
                result.Message = "대상 통신키(" + CommKey + "가 존재하지 않습니다.)";
                return result;
            }
            // Only group keys are accepted; the struct is expanded property by property.
            if (CommKeySetting.isGroupData == false)
            {
                result.Message = "대상 통신키(" + CommKey + "는 그룹데이터가 아닙니다(" + CommKeySetting.DataType.ToString() + ").)";
                return result;
            }
            this.CMD = CommKeySetting.CMDNo;
            this.WORKTYPE = BDDEF.SINGLE_CMD;
            this.DataMode = BD_COMMDATATYPE.Defined;
            int index = this.bb.index;

            // Each property is taken in AllProperty order, typed by its HwTransMode through
            // BD_DEFINE.FromHWCommStruct, and read by reflection using its Field name.
            for (int i = 0; i < data.AllProperty.Count; i++)
            {
                TextBoxExSimple setting = data.AllProperty[i];
                int version = setting.Version;
                string field = setting.Field;
                PointDataType type = BD_DEFINE.FromHWCommStruct(setting.HwTransMode);
                object objAccess = ((object)data).GetPropertyValue(field);
                ActionResult result2 = BD_DEFINE.AddOneData(this.bb, type, objAccess);
                if (result2.isSuccess == false)
                {
                    result.isSuccess = false;
                    result.Message = result2.Message;
                    this.bb.index = index;
                    return result;
                }
            }
            result.isSuccess = true;
            return result;
        }

        public ActionResult AddCMDData(string CommKey, object[] data)
        {
            ActionResult result = new ActionResult();

            KeySetting CommKeySetting = BD_DEFINE.GetKeySetting(CommKey);
            if (CommKeySetting == null)
            {
                result.Message = "대상 통신키(" + CommKey + "가 존재하지 않습니다.)";
                return result;
            }
            if (CommKeySetting.isGroupData == false)
            {
                result.Message = "대상 통신키(" + CommKey + "는 그룹데이터가 아닙니다(" + CommKeySetting.DataType.ToString() + ").)";
                return result;
            }
            this.CMD = CommKeySetting.CMDNo;
            this.WORKTYPE = BDDEF.SINGLE_CMD;
            this.DataMode = BD_COMMDATATYPE.Defined;
            int index = this.bb.index;

            // Types follow LinkKeys[i] as in the group AddData: '#' links take their type from the
            // link text, and other links from linkinfo.Setting. That Setting must already be
            // cached, as the group AddData does while resolving links. This loop has no catch, so
            // exceptions reach the caller.
            for (int i = 0; i < CommKeySetting.LinkKeys.Count; i++)
            {
                LinkOneKeyInfo linkinfo = CommKeySetting.LinkKeys[i];
                PointDataType type=PointDataType.d61850_Unknown;

                //#.. 붙은 경우 Based된 시뮬레이션 출력 Only Point가 존재하는 것으로 판단
                if (linkinfo.UKey.Substring(0, 1) == "#")
                {
                    //LinkKeyses = AAAA/B  linkivo {#이름#타입#}/paretntkey 형식으로 존재
                    string[] splitss = ExtensionString.RemoveLeft(linkinfo.UKey, "#").Split("#");
                    string typeSring = splitss[1];

                    type = BD_DEFINE.FromStringDataType(typeSring);
                }
                else
                {
                    type = linkinfo.Setting.DataType;
                }
                ActionResult result2 = BD_DEFINE.AddOneData(this.bb,type, data[i]);
                if (result2.isSuccess == false)
                {
                    result.isSuccess = false;
                    result.Message = result2.Message;
                    this.bb.index = index;
                    return result;
                }
            }
            result.isSuccess = true;
            return result;
        }

        /// <summary>
        /// Parallel-array variant of the command form; type.Length drives the loop.
        /// </summary>
        public ActionResult AddData(ushort m_CMD, PointDataType[] type, object[] data)
        {
            ActionResult result = new ActionResult();
            this.CMD = m_CMD;
            this.WORKTYPE = BDDEF.SINGLE_CMD;
            this.DataMode = BD_COMMDATATYPE.Defined;
            int index=this.bb.index;
            for (int i = 0; i < type.Length; i++)
            {
                ActionResult result2 = BD_DEFINE.AddOneData(this.bb, type[i], data[i]);
                if (result2.isSuccess == false)
                {
                    result.isSuccess = false;
                    result.Message = result2.Message;
                    this.bb.index = index;
                    return result;
                }
            }
            result.isSuccess = true;
            return result;
        }
        public ActionResult AddData(ushort m_CMD, KeySetting keysetting, object[] data, SortedList<string,KeyInfo> forced_KEYINFO=null)
        {
            // Runs the group encoding, which also records the key in Keys. It then switches to
            // single-command mode with m_CMD, whatever the result was.
            ActionResult result = AddData(keysetting, data, forced_KEYINFO);
            this.CMD = m_CMD;
            this.WORKTYPE = BDDEF.SINGLE_CMD;
            return result;
        }

        /// <summary>
        /// Produces the transmission form. In string-key mode the key list is replaced by a short
        /// route id kept in the caller-shared BDSetKeys map. Lookup and insertion happen under
        /// BDSetKeysLock so concurrent handlers do not interleave them.
        /// </summary>
        public BDHanddlerResult ToBytes(ref SortedList<string, string> BDSetKeys, object BDSetKeysLock)
        {
            BDHanddlerResult result = new BDHanddlerResult();
            string routeKey = "";
            if (this.WORKTYPE == BDDEF.MULTI_STRINGKEY_VALUES)
            {
                // The map key is the Keys list joined with Var.spFieldSimple, in the order the
                // keys were added.
                string fullKeys = Keys.ToAppendString(Var.spFieldSimple);
                lock (BDSetKeysLock)
                {
                    if (BDSetKeys.ContainsKey(fullKeys))
                    {
                        routeKey = BDSetKeys[fullKeys];
                    }
                    else
                    {
                        // A new id is "#I" plus the current count plus one; with two entries
                        // already present, the next list gets "#I3".
                        string newKey = "#I"+(BDSetKeys.Count +1).ToString();

                        // The first message for a list carries "id@list" so the receiver can learn
                        // the mapping; later messages for the same list carry only the id. The
                        // caller learns of the new entry through AddedSetKey and AddedKeyList.
                        routeKey = newKey + "@" + fullKeys;

                        result.AddedSetKey = newKey ;
                        result.AddedKeyList = fullKeys;
                        BDSetKeys.Add(fullKeys, newKey);
                    }
                }
            }
            // The header is built in a separate buffer with the payload's endianness, then
            // combined with the payload through this.bb.GetResult.
            ByteControl bb = new ByteControl(this.bb.BigEndian, true, true);

            // The route key is written only in string-key mode. In single-command mode ToBytes
            // writes neither CMD nor any key list.
            if(this.WORKTYPE== BDDEF.MULTI_STRINGKEY_VALUES) bb.Add(routeKey, Encoding.UTF8, true);

            switch (this.HeaderMode)
            {
                // SimSTEP layout: the integer step, then current and delta time as doubles.
                case BD_HEADERTYPE.SimSTEP:
                    bb.Add(this.header1.NStep);
                    bb.Add(this.header1.CurrentTime);
                    bb.Add(this.header1.DeltaTime);
                    break;

                case BD_HEADERTYPE.Time:
                    bb.Add(this.header2.Step);
                    bb.AddDate9(this.header2.Time);
                    break;
                    
                // BD layout: the UTF-8 job key, SimNo, the alarm mode byte and, for FullBytes or
                // Indexing only, a ushort byte count followed by the alarm bytes. Then come the
                // step and four timestamps in create, remote, server, BD order.
                case BD_HEADERTYPE.BD:
                    bb.Add(this.header3.JobKey, Encoding.UTF8, true);
                    bb.Add(this.header3.SimNo);

                    bb.Add((byte)header3.AlarmMode);
                    if (header3.AlarmMode == BD_ALARMHEADER.FullBytes || header3.AlarmMode == BD_ALARMHEADER.Indexing)
                    {
                        bb.Add((ushort)header3.Alarm.Length);
                        bb.Add(header3.Alarm);
                    }

                    bb.Add(this.header3.Step);
                    
                    bb.AddDate9(this.header3.TimeCreate);
                    bb.AddDate9(this.header3.TimeRemote);
                    bb.AddDate9(this.header3.TimeServer);
                    bb.AddDate9(this.header3.TimeBD);
                    break;
            }
            result.Result=this.bb.GetResult(bb.ResultBytes,null);
            // Size logging happens only when BD_DEFINE.MoreDebug is on.
            if(BD_DEFINE.MoreDebug) BD_DEFINE.DebugMessage("["+HeaderMode.ToString()+"]"+routeKey + " 총 " + result.Result.Length.FormatByte() + "Byte 생성됨");
            result.isSuccess = true;
            return result;
        }
        
        /// <summary>
        /// 원격 시뮬레이터 송수신을 위해 추가, 원격시뮬레이터의 경우 Head0은 시뮬레이터용 설정을 따로읽기 때문에 0값을 넣으면 안됨
        /// </summary>
        /// <param name="Headerdata"></param>
        /// <returns></returns>
        public byte[] SaveBytes(SendDataSetting Headerdata)
        {
            return SaveBytes(1, Headerdata);
        }
        /// <summary>
        /// ackMode에 상관없이 Save Bytes를 함
        /// </summary>
        /// <param name="headertype"></param>
        /// <param name="Headerdata"></param>
        /// <returns></returns>
        public byte[] SaveBytes(int headertype=0,object Headerdata=null)
        {
            // Storage form: header type byte; for type 1, an int length and the protobuf-encoded
            // SendDataSetting; the WORKTYPE byte; then CMD, or the key count and each full key;
            // then the header fields as in ToBytes. The result is combined with the payload
            // through this.bb.GetResult. Unlike ToBytes, keys are written in full and BDSetKeys is
            // not used.
            byte[] result=null;

            ByteControl bb = new ByteControl(this.bb.BigEndian, true, true);
            
            //[HeaderType]

            bb.Add((byte)headertype);
            // Only header type 1 carries extra data, and Headerdata must then be a
            // SendDataSetting. Any other type value writes just its byte.
            if (headertype == 1)
            {
                SendDataSetting ssd = Headerdata as SendDataSetting;
                byte[] ssdBytes = ssd.ToProtobufBytes<SendDataSetting>();
                bb.Add(ssdBytes.Length);
                bb.Add(ssdBytes);
            }

            //[WORKMODE]

            bb.Add((byte)this.WORKTYPE.ToInteger());
            // A WORKTYPE other than these two writes nothing after the mode byte.
            if (this.WORKTYPE == BDDEF.SINGLE_CMD)
            {
                bb.Add(this.CMD);
            }
            else if (this.WORKTYPE == BDDEF.MULTI_STRINGKEY_VALUES)
            {
                // The key count comes before the keys so a reader knows how many strings follow.
                bb.Add(this.Keys.Count);
                for (int i = 0; i < this.Keys.Count; i++) bb.Add(this.Keys[i]);
            }

            //[HeaderData]
            switch (this.HeaderMode)
            {
                // Same header field order as ToBytes, so both forms share one header layout.
                case BD_HEADERTYPE.SimSTEP:
                    bb.Add(this.header1.NStep);
                    bb.Add(this.header1.CurrentTime);
                    bb.Add(this.header1.DeltaTime);
                    break;

                case BD_HEADERTYPE.Time:
                    bb.Add(this.header2.Step);
                    bb.AddDate9(this.header2.Time);
                    break;
                    
                case BD_HEADERTYPE.BD:
                    bb.Add(this.header3.JobKey, Encoding.UTF8, true);
                    bb.Add(this.header3.SimNo);

                    bb.Add((byte)header3.AlarmMode);
                    if (header3.AlarmMode == BD_ALARMHEADER.FullBytes || header3.AlarmMode == BD_ALARMHEADER.Indexing)
                    {
                        bb.Add((ushort)header3.Alarm.Length);
                        bb.Add(header3.Alarm);
                    }

                    bb.Add(this.header3.Step);
                    
                    bb.AddDate9(this.header3.TimeCreate);
                    bb.AddDate9(this.header3.TimeRemote);
                    bb.AddDate9(this.header3.TimeServer);
                    bb.AddDate9(this.header3.TimeBD);
                    break;
            }


            result=this.bb.GetResult(bb.ResultBytes, null);
            return result;
        }

        public void FromBytes(Byte[] source)
        {
            
        }
    }
}
