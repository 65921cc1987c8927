using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Windows.Forms;
using sydetro;
using sydetro.Type;

namespace LibrarySolution
{
    /// <summary>
    /// Declared static so that DevCodeAddressBitSize can be an extension method on AddressData;
    /// every member is static and nothing is kept between calls apart from the two static values
    /// below.
    /// </summary>
    public static class AddressFunc
    {
        #region enum
        /// <summary>
        /// Chooses which device areas an address may come from when text is parsed. Many names are
        /// aliases that share a value: BitChoice equals Bit (0); AllIgnoreBit and RecipeDevice
        /// equal Word (1); BitAndWord, BitWord, NONE, PACN and PLC equal All (2), so a test against
        /// All also accepts each of those. INTERRNAL (7) and bitline (12) have their own values:
        /// GetStringAddress returns false for them, and GetStringAddressCore runs no area check for
        /// them.
        /// </summary>
        public enum AddressRange
        {
            Bit = 0,
            Word = 1,
            All = 2,
            AllIgnoreBit = Word,
            BitAndWord = All,
            BitChoice = Bit,
            BitWord = All,
            INTERRNAL = 7,
            NONE = All,
            PACN = All,
            PLC = All,
            RecipeDevice = Word,
            bitline = 12
        }
        /// <summary>
        /// Radix of an address element. JinsuConvert produces it from a plain radix number (2, 8,
        /// 10 or 16). T_None falls through every switch below, so a conversion with it returns 0 or
        /// an empty string.
        /// </summary>
        public enum inputNumberTypes
        {
            T_None = 0,
            T_binary = 1,
            T_octal = 2,
            T_decimal = 3,
            T_Hex = 4,
        }
        /// <summary>
        /// Names that share a value are aliases: ChannelMode and PLCWORD equal Normal (0),
        /// ProjectMode and WINDOWWORD equal LinkDevice (1), and DeviceAddressSpaceCheckMode and
        /// PLCCOMMSTRICT equal Oper (2). A switch can list only one name for each value, and
        /// ToString on such a value may return any of its names.
        /// </summary>
        public enum DeviceModes
        {
            Normal = 0,
            LinkDevice=1,
            Oper=2,
            ChannelMode = Normal,
            DeviceAddressSpaceCheckMode = Oper,
            PLCCOMMSTRICT = Oper,
            PLCWORD = Normal,
            ProjectMode = LinkDevice,
            WINDOWWORD = LinkDevice
        }
        #endregion

        #region Variable

        /// <summary>
        /// Suffix that builds size names such as "32Bit" in DevCountGetSupportDatas and is stripped
        /// again in DevCounttoDeivceSize and DeviceSizeSupportCheck. The field is writable, and
        /// both sides agree only while they see the same value.
        /// </summary>
        public static string SizeBitName = "Bit";
        /// <summary>
        /// Indexed by bit position 1 to 8 of a device type's devCount byte. The loops that read it
        /// all start at index 1, so entry 0 is never read. The selected entry is the device
        /// counter, and that entry times the code's bit size is the device size.
        /// </summary>
        static byte[] CalCulByteData = { 0, 0x80, 0x40, 0x20, 0x10, 0x08, 0x04, 0x02, 0x01 };
        #endregion

        #region Class

        /// <summary>
        /// Name/value pair used only inside DevCountGetSupportDatas, so the entries can be sorted
        /// by Value before they are turned into NameValue items.
        /// </summary>
        class NumberDatainfo
        {
            public string Name = "";
            public int Value = 0;

            public NumberDatainfo(string m_Name, int m_Value)
            {
                Name = m_Name;
                Value = m_Value;
            }
        }

        #endregion

        #region Convert
        /// <summary>
        /// Has an empty body, so calling it sets nothing up.
        /// </summary>
        public static void Init()
        {
        }
        /// <summary>
        /// Parses a displayed element value back to a number in the given radix. Null or empty text
        /// gives 0, and T_None also gives 0 because no case handles it. System.Convert.ToUInt32
        /// with a base throws FormatException on a character outside that base and
        /// OverflowException above the uint range. The multi-element paths of GetStringAddressCore
        /// therefore run CheckInputData before they get here.
        /// </summary>
        public static UInt32 DisplayConvertToNumber(inputNumberTypes Type, string Value)
        {
            UInt32 Temp = 0;

            if (ExtensionString.IsNullOrEmpty(Value))
                return Temp;

            // Underscores are the padding ValueDisplay puts in front of a value that is not
            // zero-filled, so all of them are removed before parsing. Example: hex "__1F" becomes
            // "1F" and parses to 31.
            if(Value.Contains("_"))
                Value = Value.ReplaceEx("_", "");

            switch (Type)
            {
                case inputNumberTypes.T_binary:
                    Temp = System.Convert.ToUInt32(Value, 2);
                    break;
                case inputNumberTypes.T_octal:
                    Temp = System.Convert.ToUInt32(Value, 8);
                    break;
                case inputNumberTypes.T_decimal:
                    Temp = Value.ToUInteger();
                    break;
                case inputNumberTypes.T_Hex:
                    Temp = System.Convert.ToUInt32(Value, 16);
                        break;
            }

            return Temp;
        }

        /// <summary>
        /// Formats a value in the given radix with no padding and with hex in upper case. The value
        /// 10 gives "1010", "12", "10" and "A" for binary, octal, decimal and hex. T_None gives an
        /// empty string.
        /// </summary>
        public static string NumberTypeDisplay(inputNumberTypes Type, UInt32 m_Vaule)
        {
            string ReVal = "";

            switch (Type)
            {
                case inputNumberTypes.T_binary:
                    ReVal = System.Convert.ToString(m_Vaule, 2);
                    break;
                case inputNumberTypes.T_octal:
                    ReVal = System.Convert.ToString(m_Vaule, 8);
                    break;
                case inputNumberTypes.T_decimal:
                    ReVal = m_Vaule.ToString("D");
                    break;
                case inputNumberTypes.T_Hex:
                    ReVal = m_Vaule.ToString("X");
                    break;
            }
            return ReVal;
        }

        /// <summary>
        /// Builds the text for one address element. When zero fill is on and simple is off, the
        /// value is padded on the left with '0' up to m_MaxLength. When both are off, it is padded
        /// with '_' instead. When m_bUseSimple is set, the plain NumberTypeDisplay text is used
        /// whatever the fill flag. DisplayConvertToNumber and GetStringAddressCore strip the '_'
        /// padding again when they read text back.
        /// </summary>
        public static string ValueDisplay(inputNumberTypes Type, UInt32 m_Vaule,bool m_bUseZeroFill, bool m_bUseSimple, int m_MaxLength)
        {
            string strTemp = "";
            if (m_bUseZeroFill)
            {
                if (m_bUseSimple)
                {
                     strTemp = NumberTypeDisplay(Type, m_Vaule);
                }
                else
                {
                    // Worked example with m_MaxLength 4 and value 10: binary "1010", octal "0012",
                    // decimal "0010", hex "000A". T_None leaves the result empty.
                    switch (Type)
                    {
                        case inputNumberTypes.T_binary:
                            strTemp = System.Convert.ToString(m_Vaule, 2).PadLeft(m_MaxLength, '0');
                            break;
                        case inputNumberTypes.T_octal:
                            strTemp = System.Convert.ToString(m_Vaule, 8).PadLeft(m_MaxLength, '0'); ;
                            break;
                        case inputNumberTypes.T_decimal:
                            // The "D" and "X" standard format strings take a minimum digit count,
                            // so "D4" and "X4" pad with zeros just as PadLeft does for binary and
                            // octal.
                            strTemp = m_Vaule.ToString("D" + m_MaxLength.ToString());
                            break;
                        case inputNumberTypes.T_Hex:
                            strTemp = m_Vaule.ToString("X" + m_MaxLength.ToString());
                            break;
                    }
                }   
            }
            else
            {
                if (m_bUseSimple)
                {
                    strTemp = NumberTypeDisplay(Type, m_Vaule);
                }
                else
                {
                    // Example: decimal 7 with m_MaxLength 3 has the plain text "7", so two
                    // underscores are put in front and the result is "__7".
                    string Check = NumberTypeDisplay(Type, m_Vaule);
                    if (Check.Length == m_MaxLength)
                    {
                        strTemp = NumberTypeDisplay(Type, m_Vaule);
                    }
                    else
                    {
                        // When the plain text is longer than m_MaxLength, TempMemoMax is negative,
                        // the loop adds nothing and the value is shown without padding; padding
                        // never shortens a value.
                        int TempMemoMax = m_MaxLength - Check.Length;
                        string DataMarking = "";
                        for (int j = 0; j < TempMemoMax; j++)
                        {
                            DataMarking += "_";
                        }
                        strTemp = string.Format(DataMarking + "{0}", NumberTypeDisplay(Type, m_Vaule));
                    }
                }
            }

            return strTemp;
        }

        /// <summary>
        /// Every GetAddressDisplay overload formats its elements through this method. The element's
        /// jinso radix number (2, 8, 10 or 16) is mapped to inputNumberTypes and then formatted by
        /// ValueDisplay. Any other radix number maps to T_None and yields an empty string.
        /// </summary>
        public static string DIsplayname(uint type, uint value, bool bUseZeroFill, bool bUseSimple, int m_MaxLength)
        {
            return ValueDisplay(JinsuConvert(type), value, bUseZeroFill, bUseSimple, m_MaxLength);
        }

        /// <summary>
        /// 2, 8, 10 and 16 are the only radix numbers recognised; every other value, including 0,
        /// gives T_None.
        /// </summary>
        private static inputNumberTypes JinsuConvert(uint type)
        {
            inputNumberTypes Result = inputNumberTypes.T_None;
            if (type == 2) Result = inputNumberTypes.T_binary;
            else if (type == 8) Result = inputNumberTypes.T_octal;
            else if (type == 10) Result = inputNumberTypes.T_decimal;
            else if (type == 16) Result = inputNumberTypes.T_Hex;
            else Result = inputNumberTypes.T_None;

            return Result;
        }
        /// <summary>
        /// Checks that the text holds only characters valid for the radix before it is parsed, so
        /// DisplayConvertToNumber does not throw on it. Null or empty text fails. T_None falls past
        /// the switch and passes any non-empty text.
        /// </summary>
        private static bool CheckInputData(inputNumberTypes Type, string Value)
        {
            if (Value.IsNullOrEmpty())
                return false;

            switch (Type)
            {
                case inputNumberTypes.T_binary:
                    foreach (char data in Value.ToCharArray())
                    {
                        if (data != '0' && data != '1')
                            return false;
                    }
                    break;
                case inputNumberTypes.T_octal:
                    foreach (char data in Value.ToCharArray())
                    {
                        if (data != '0' && data != '1' && data != '2' && data != '3' && data != '4' && data != '5' && data != '6' && data != '7')
                        {
                            return false;
                        }
                    }
                    break;
                case inputNumberTypes.T_decimal:

                    // Text that is exactly one of the current culture's separators, signs or
                    // symbols is rejected, so a lone "-" or "." fails even though it contains no
                    // letter.
                    if (Value == NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator ||
                        Value == NumberFormatInfo.CurrentInfo.CurrencyGroupSeparator ||
                        Value == NumberFormatInfo.CurrentInfo.CurrencySymbol ||
                        Value == NumberFormatInfo.CurrentInfo.NegativeSign ||
                        Value == NumberFormatInfo.CurrentInfo.NegativeInfinitySymbol ||
                        Value == NumberFormatInfo.CurrentInfo.NumberDecimalSeparator ||
                        Value == NumberFormatInfo.CurrentInfo.NumberGroupSeparator ||
                        Value == NumberFormatInfo.CurrentInfo.PercentDecimalSeparator ||
                        Value == NumberFormatInfo.CurrentInfo.PercentGroupSeparator ||
                        Value == NumberFormatInfo.CurrentInfo.PercentSymbol ||
                        Value == NumberFormatInfo.CurrentInfo.PerMilleSymbol ||
                        Value == NumberFormatInfo.CurrentInfo.PositiveInfinitySymbol ||
                        Value == NumberFormatInfo.CurrentInfo.PositiveSign
                        )
                    {
                        return false;
                    }
                    
                    if (NumberFormatInfo.CurrentInfo.NegativeSign != Value)
                    {
                        // Every character must pass Char.IsDigit, so a sign, separator or space
                        // anywhere in the text fails. Char.IsDigit also accepts decimal digits
                        // from other Unicode scripts.
                        for (int i = 0; i < Value.Length; i++)
                        {
                            char data = Value[i];
                            if (Char.IsDigit(data) == false)
                            {
                                return false;
                            }
                        }
                    }
                    break;
                // Hex is checked by parsing into an int with NumberStyles.HexNumber. This accepts
                // up to 32 bits of hex digits and rejects wider values and non-hex characters. The
                // parsed value itself is thrown away.
                case inputNumberTypes.T_Hex:
                    int Temp = 0;
                    return int.TryParse(Value, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out Temp);
            }
            return true;
        }
        #endregion

        #region Checker
        /// <summary>
        /// Accepts a channel or station number string. Besides passing Identify.IsNumber, the text
        /// may hold at most one sign, which must be its first character; plus and minus may not
        /// both appear, and commas and decimal points are rejected. "+3" and "-1" pass, while "3-",
        /// "+-3", "1,000" and "2.5" fail. Every rule is evaluated, and the result is false if any
        /// rule fails.
        /// </summary>
        private static bool NumberCheck(string Data)
        {
            bool Result = true;
            if (sydetro.iasm.Identify.IsNumber(Data) == false)
                Result = false;

            if (Data.Count(data => data == '+') > 1)
                Result = false;

            if (Data.Count(data => data == '-') > 1)
                Result = false;

            if (Data.Contains('+'))
            {
                if (Data.IndexOf('+') != 0)
                    Result = false;
            }
            if (Data.Contains('-'))
            {
                if (Data.IndexOf('-') != 0)
                    Result = false;
            }
            if (Data.Contains("+") && Data.Contains("-"))
                Result = false;
            if (Data.Contains(','))
                Result = false;
            if (Data.Contains('.'))
                Result = false;
            return Result;
        }

        #endregion

        #region comvert
        /// <summary>
        /// Display text for a NumberData operand. A device operand is shown through
        /// GetAddressDisplay, a fixed operand through DisplayFunc.BytesToStringNumberData from its
        /// stored type and bytes. DefalutDevice and a null operand give an empty string.
        /// </summary>
        public static string GetNumberDataDisplay(ProjectData PData, NumberData Value)
        {
            string Data = "";
            if (Value == null) return Data;

            switch (Value.ValueType)
            {
                case NumberValueType.Device:
                     Data = AddressFunc.GetAddressDisplay(PData, Value.ValueAddress);
                    break;
                case NumberValueType.DefalutDevice:
                    break;
                case NumberValueType.Fixed:
                    Data = DisplayFunc.BytesToStringNumberData(Value.StaticValueType, Value.StaticValue);
                    break;
            }
            return Data;
        }

        /// <summary>
        /// The "=" prefix is the form GetStringAddress reads as a tag reference, so the text can be
        /// parsed back to the same tag. The "TagName" tag value comes from GetTagInfo, which stores
        /// either the plain name or the description for the current language. With isTagRealName
        /// false, the tag's own channel, station, code and address are shown instead. An address
        /// whose tag cannot be resolved gives an empty string.
        /// </summary>
        public static string GetTagName(ProjectData PData, AddressData Value, bool isTagRealName = true)
        {
            string Data = "";
            TagDataSubItem Result = AddressFunc.GetTagInfo(PData, Value);
            if (Result != null)
            {
                if (isTagRealName)
                {
                    Data = "=" + Result.GetTag("TagName");
                }
                else
                {
                    Data = AddressFunc.GetAddressDisplay(PData, Result.ChannelNo, Result.StationNo, Result.DevCode, Result.DeviceAddress);
                }
            }
            return Data;
        }

        /// <summary>
        /// Finds the tag item an address refers to: first the tag group by TagGroupKey, then the
        /// item by TagID within that group. It stores a display name on the item under the tag key
        /// "TagName". It returns null when the address has no device, does not use a tag, or the
        /// group or item is missing. The item returned is the element held in the project's tag
        /// list, so SetTag changes it for every later reader.
        /// </summary>
        public static TagDataSubItem GetTagInfo(ProjectData PData, AddressData Value)
        {
            TagDataSubItem Result = null;
            if (Value.Device == null) return Result;
            if (!Value.Device.UseTag) return Result;
            if (PData.AllTag.AllTagList.Count != 0)
            {
                TagData mTag;
                mTag = PData.AllTag.AllTagList.Find(data => data.GroupKey == Value.Device.TagGroupKey);
                if (mTag != null)
                {
                    Result = mTag.TagItem.Find(data => data.TagID == Value.Device.TagID);
                    if (Result == null) return Result;
                    if (!Result.TagName.IsNullOrEmpty())
                    {
                        string DescriptionValue = "";
                        string[] TempTagList = Result.TagName.Split(',');
                        // A name without commas is stored as it is.
                        if (TempTagList.Length <= 1)
                        {
                            Result.TagName = Result.TagName;
                            Result.SetTag("TagName", Result.TagName);
                        }
                        else
                        {
                            // A comma list is read as a multilingual description. The second field
                            // is the number of strings per language, and from the third field on,
                            // each language code is followed by that many strings. Example:
                            // "0,2,10,Pump,PumpB,20,Motor,MotorB" gives code 10 with Pump and
                            // PumpB, and code 20 with Motor and MotorB. With current language code
                            // 20, the description is "Motor".
                            try
                            {
                                var Language_Chars = new SortedList<int, List<char>>();
                                var Language_Strings = new SortedList<int, List<string>>();
                                int Language_Length = TempTagList[0].ToInteger();
                                int Language_Count = TempTagList[1].ToInteger();

                                for (int i = 2; i < TempTagList.Length; i++)
                                {
                                    int Key = TempTagList[i].ToInteger();
                                    List<Char> Chars = new List<char>();
                                    if (Language_Chars.ContainsKey(Key) == false)
                                    {
                                        List<String> Strings = new List<string>();
                                        for (int j = 0; j < Language_Count; j++)
                                        {
                                            // i is advanced inside the inner loop, so after
                                            // Language_Count strings the outer loop's own i++
                                            // lands on the next language code. A list that ends
                                            // before the promised count throws an index error, and
                                            // the catch below handles it.
                                            i++;
                                            string Data = TempTagList[i];
                                            foreach (char CDatas in Data)
                                            {
                                                if (!Chars.Exists(Check => Check == CDatas))
                                                    Chars.Add(CDatas);
                                            }
                                            Strings.Add(Data);
                                        }
                                        Language_Chars.Add(Key, Chars);
                                        Language_Strings.Add(Key, Strings);
                                    }
                                }

                                // Only the first string stored for the current application
                                // language is used. When that language has no entry, or no
                                // language information is found, the description stays empty.
                                LanguageFunc.LanguageInfomation TempUseLanguageinfo = LanguageFunc.FindLanguageInfomation(sydetro.iasm.Language);
                                if (TempUseLanguageinfo != null)
                                {
                                    if (Language_Strings.ContainsKey(TempUseLanguageinfo.LanguageCode))
                                    {
                                        List<String> CheckData = Language_Strings[TempUseLanguageinfo.LanguageCode];
                                        if (CheckData.Count >= 1)
                                            DescriptionValue = CheckData[0];
                                    }
                                }
                            }
                            catch
                            {
                                // Any parsing failure, such as a count that is not a number or a
                                // list too short for its counts, shows a modal error box. The
                                // description stays empty, and the method still returns the tag
                                // item.
                                MessageBoxEx.Show("디바이스 설명 문자 정보가 올바르게 입력 되지 않았습니다. 관리자에게 문의 하세요.", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand, -1, "", "", "", "", "", "", "");

                            }
                            
                            // The "TagName" tag is written even after a failure, here with an
                            // empty string, so GetTagName then shows only "=".
                            Result.SetTag("TagName", DescriptionValue);
                        }
                    }
                }
            }
            return Result;
        }
        /// <summary>
        /// Shows the address of one entry in a logging block. The logging item is found by its
        /// LoggingIndex. Entry Loggingindex, counted from 1, lies (Loggingindex - 1) × DeviceSize
        /// steps after the item's base device. Example: DeviceSize 2 and Loggingindex 3 give 4
        /// steps of AddressincreseCalCul. Missing logging data gives an empty string.
        /// </summary>
        public static string LoggingIndexAddressDisplay(ProjectData PData, Byte LoggitemNumber, Byte Loggingindex)
        {
            if (PData.Logging.LogItems == null) return "";
            if (PData.Logging.LogItems.Count == 0) return "";
            LoggingItem Select = PData.Logging.LogItems.Find(Check => Check.LoggingIndex == LoggitemNumber);
            if (Select == null) return "";

            int CalData = (Loggingindex - 1) * Select.DefaultSetting.DeviceSize;
            AddressData AData = new AddressData();
            AData = sydetro.iasm.Convert.CopyHwCommStruct<AddressData>(Select.DefaultSetting.Device);
            // Entry 1 needs no stepping. If stepping fails, AddressincreseCalCul leaves or
            // restores the starting DevAddress, so the base address is shown.
            if (CalData != 0)
                AddressFunc.AddressincreseCalCul(PData, ref AData, CalData);

            return GetAddressDisplay(PData, AData, false);
        }
        /// <summary>
        /// Names the connection an address belongs to. Channel 0 is shown as "internal", and any
        /// other channel as the PlcModelName of the target device with that ChannelKey. An unknown
        /// channel gives an empty string. A tag address takes its channel from the tag, and a tag
        /// that cannot be resolved leaves channel 0 and so shows "internal".
        /// </summary>
        public static string DeviceConnectName(ProjectData PData, AddressData Value)
        {
            string Data = "";
            Byte Ch = 0;
            if (Value.Device == null) return Data;
            if (Value.Device.UseTag)
            {
                TagDataSubItem Result = AddressFunc.GetTagInfo(PData, Value);
                if (Result != null)
                    Ch = Result.ChannelNo;
            }
            else
            {
                Ch = Value.Device.ChannelNo;
            }

            if (Ch == 0)
            {
                Data = "internal";
            }
            else
            {
                foreach (DeviceSetting Select in PData.TargetDevices)
                {
                    if (Select.ChannelKey == Ch)
                    {
                        Data = Select.PlcModelName;
                        break;
                    }
                }
            }
            return Data;
        }

        /// <summary>
        /// Builds the display text "channel:station:name" followed by the element values laid out
        /// by the device type's pElementFormat. Example: channel 1, station 2, device name "D",
        /// format "{0}" and one decimal element of value 100 give "1:2:D100". With StationNo -1 the
        /// middle part is NotStationNo, empty by default, which gives "1::D100". Tag addresses are
        /// shown through GetTagName, and struct, DB or unknown address types give an empty string.
        /// </summary>
        public static string GetAddressDisplay(ProjectData SelectProjectData, AddressData Addressinfo, bool isTagRealName = true, string NotStationNo = "")
        {
            if (Addressinfo == null) return "";
            if (Addressinfo.AddressType == AddressTargetType.DeviceAddress)
            {
                DeviceAddress Source = Addressinfo.Device;
                if (Source == null) return "";

                if (Source.UseTag)
                {
                    return GetTagName(SelectProjectData, Addressinfo, isTagRealName);
                }
                else
                {
                    // The device type is looked up by code within the address's channel.
                    // PlcElementInfoToConvert then writes the element values, unpacked from
                    // DevAddress by mixed-radix division, into the CopyHwCommStruct result.
                    PLCDeviceInfo plcinfo = GetPLCDeviceInfo(SelectProjectData, Source.DevCode, Source.ChannelNo);

                    if (plcinfo == null) return "";
                    PLCDeviceInfo plcinfoCopy = new PLCDeviceInfo();
                    plcinfoCopy = sydetro.iasm.Convert.CopyHwCommStruct<PLCDeviceInfo>(plcinfo);

                    // Address Set
                    PlcElementInfoToConvert(plcinfoCopy.pElementInfo, Source.DevAddress);
                    List<string> DatasList = new List<string>();
                    // Only the first element is treated specially: when its value is 0 and the
                    // device type sets bUseFirstElementDisplay, it is shown as an empty string.
                    // Example with format "{0}.{1}", unpadded decimal elements and values 0 and 5:
                    // "0.5" normally, ".5" with the flag set.
                    bool TrueZerofill = true;
                    foreach (PlcElementInfo item in plcinfoCopy.pElementInfo)
                    {
                        string Data = DIsplayname(item.jinso, (uint)item.Value, item.bUseZeroFill, item.bUseSimple, item.elementLength);
                        if (TrueZerofill)
                        {
                            uint CheckData = (uint)item.Value;
                            if (CheckData == 0)
                            {
                                if (plcinfoCopy.bUseFirstElementDisplay)
                                    DatasList.Add("");
                                else
                                    DatasList.Add(Data);
                            }
                            else
                            {
                                DatasList.Add(Data);
                            }

                            TrueZerofill = false;
                        }
                        else
                        {
                            DatasList.Add(Data);
                        }
                    }

                    if (DatasList.Count == 0) return "";

                    // The element strings fill pElementFormat's {0}, {1}, … placeholders in list
                    // order. If the format refers to an index beyond the element count,
                    // string.Format throws FormatException.
                    if (Source.StationNo != -1)
                        return Source.ChannelNo.ToString() + ":" + Source.StationNo.ToString() + ":" + plcinfoCopy.devName + string.Format(plcinfoCopy.pElementFormat, DatasList.ToArray());
                    else
                        return Source.ChannelNo.ToString() + ":" + NotStationNo + ":" + plcinfoCopy.devName + string.Format(plcinfoCopy.pElementFormat, DatasList.ToArray());
                }
            }
            else if (Addressinfo.AddressType == AddressTargetType.StructAddress)
            {
                return "";
            }
            else if (Addressinfo.AddressType == AddressTargetType.DBAddress)
            {
                return "";
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Display variant for callers that already hold an unpacked element list, such as the list
        /// AddressincreseCalCulFast advances. It shows CopyItem's current values and does not read
        /// CopyData's DevAddress. CopyData.Device must be non-null, and a station of -1 always
        /// leaves the middle part empty.
        /// </summary>
        public static string GetAddressDisplay(ProjectData SelectProjectData, AddressData CopyData, List<PlcElementInfo> CopyItem, PLCDeviceInfo SelectPLCInfo)
        {

            if (CopyData.Device.UseTag)
            {
                return GetTagName(SelectProjectData, CopyData);
            }
            List<string> DatasList = new List<string>();
            bool TrueZerofill = true;

            foreach (PlcElementInfo item in CopyItem)
            {
                string Data = DIsplayname(item.jinso, (uint)item.Value, item.bUseZeroFill, item.bUseSimple, item.elementLength);
                if (TrueZerofill)
                {
                    uint CheckData = (uint)item.Value;
                    if (CheckData == 0)
                    {
                        if (SelectPLCInfo.bUseFirstElementDisplay)
                            DatasList.Add("");
                        else
                            DatasList.Add(Data);
                    }
                    else
                    {
                        DatasList.Add(Data);
                    }
                    TrueZerofill = false;
                }
                else
                {
                    DatasList.Add(Data);
                }
            }

            if (CopyData.Device.StationNo != -1)
                return CopyData.Device.ChannelNo.ToString() + ":" + CopyData.Device.StationNo.ToString() + ":" + SelectPLCInfo.devName
                    + string.Format(SelectPLCInfo.pElementFormat, DatasList.ToArray());
            else
                return CopyData.Device.ChannelNo.ToString() + ":" + ":" + SelectPLCInfo.devName
                    + string.Format(SelectPLCInfo.pElementFormat, DatasList.ToArray());
        }
        /// <summary>
        /// Display from raw address fields. GetPLCDeviceInfo with a channel returns an empty
        /// PLCDeviceInfo rather than null when nothing matches. An address that
        /// CheckAddressDataOnlyAddress rejects gives an empty string, so text is never built from
        /// element values outside their ranges.
        /// </summary>
        public static string GetAddressDisplay(ProjectData SelectProjectData, Byte ChannelNo, Int16 StationNo, Byte DevCode, uint DevAddress)
        {
            PLCDeviceInfo plcinfo = GetPLCDeviceInfo(SelectProjectData, DevCode, ChannelNo);
            PLCDeviceInfo plcinfoCopy = new PLCDeviceInfo();
            plcinfoCopy = sydetro.iasm.Convert.CopyHwCommStruct<PLCDeviceInfo>(plcinfo);
            // Address Set
            PlcElementInfoToConvert(plcinfoCopy.pElementInfo, DevAddress);

            if (!AddressFunc.CheckAddressDataOnlyAddress(SelectProjectData, DevCode, ChannelNo, DevAddress))
                return "";

            List<string> DatasList = new List<string>();
            bool TrueZerofill = true;
            foreach (PlcElementInfo item in plcinfoCopy.pElementInfo)
            {
                string Data = DIsplayname(item.jinso, (uint)item.Value, item.bUseZeroFill, item.bUseSimple, item.elementLength);
                if (TrueZerofill)
                {
                    uint CheckData = (uint)item.Value;
                    if (CheckData == 0)
                    {
                        if (plcinfoCopy.bUseFirstElementDisplay)
                            DatasList.Add("");
                        else
                            DatasList.Add(Data);
                    }
                    else
                    {
                        DatasList.Add(Data);
                    }
                    TrueZerofill = false;
                }
                else
                {
                    DatasList.Add(Data);
                }
            }

            if (DatasList.Count == 0) return "";

            if (StationNo != -1)
                return ChannelNo.ToString() + ":" + StationNo.ToString() + ":" + plcinfoCopy.devName
                    + string.Format(plcinfoCopy.pElementFormat, DatasList.ToArray());
            else
                return ChannelNo.ToString() + ":" + ":" + plcinfoCopy.devName
                    + string.Format(plcinfoCopy.pElementFormat, DatasList.ToArray());
        }
        /// <summary>
        /// Same as the previous overload, except that the caller supplies the device type, so no
        /// project lookup is done. Validation uses the PLCDeviceInfo overload of
        /// CheckAddressDataOnlyAddress.
        /// </summary>
        public static string GetAddressDisplay(PLCDeviceInfo Selectinfo, Byte ChannelNo, Int16 StationNo, Byte DevCode, uint DevAddress)
        {
            PLCDeviceInfo plcinfoCopy = new PLCDeviceInfo();
            plcinfoCopy = sydetro.iasm.Convert.CopyHwCommStruct<PLCDeviceInfo>(Selectinfo);
            // Address Set
            PlcElementInfoToConvert(plcinfoCopy.pElementInfo, DevAddress);

            if (!AddressFunc.CheckAddressDataOnlyAddress(Selectinfo, DevCode, ChannelNo, DevAddress))
                return "";

            List<string> DatasList = new List<string>();
            bool TrueZerofill = true;
            foreach (PlcElementInfo item in plcinfoCopy.pElementInfo)
            {
                string Data = DIsplayname(item.jinso, (uint)item.Value, item.bUseZeroFill, item.bUseSimple, item.elementLength);
                if (TrueZerofill)
                {
                    uint CheckData = (uint)item.Value;
                    if (CheckData == 0)
                    {
                        if (plcinfoCopy.bUseFirstElementDisplay)
                            DatasList.Add("");
                        else
                            DatasList.Add(Data);
                    }
                    else
                    {
                        DatasList.Add(Data);
                    }
                    TrueZerofill = false;
                }
                else
                {
                    DatasList.Add(Data);
                }
            }

            if (DatasList.Count == 0) return "";

            if (StationNo != -1)
                return ChannelNo.ToString() + ":" + StationNo.ToString() + ":" + plcinfoCopy.devName
                    + string.Format(plcinfoCopy.pElementFormat, DatasList.ToArray());
            else
                return ChannelNo.ToString() + ":" + ":" + plcinfoCopy.devName
                    + string.Format(plcinfoCopy.pElementFormat, DatasList.ToArray());
        }
        /// <summary>
        /// Advances a device address by Increse steps and returns true on success. The address is
        /// unpacked into element values and the lowest element is advanced by its increaseRate;
        /// when that element runs out of room, it wraps and the next higher element moves on.
        /// Example with elements [0..99] and [0..15], rate 1: (3, 15) plus one wraps the low
        /// element to 0 and carries into the high one, giving (4, 0), so DevAddress goes from 63 to
        /// 64. Tag addresses are not moved, and the method returns false for them.
        /// </summary>
        public static Boolean AddressincreseCalCul(ProjectData Pdata, ref AddressData addr, int Increse = 1)
        {
            bool ReVal = false;
            // Larger counts are done as single steps so that every step can carry. If any step
            // fails, DevAddress is set back to its value on entry and false is returned.
            if (Increse > 1)
            {
                uint StartAddress = addr.Device.DevAddress;
                for (int n = 0; n < Increse; n++)
                {
                    if (!AddressincreseCalCul(Pdata, ref addr, 1))
                    {
                        addr.Device.DevAddress = StartAddress;
                        return ReVal;
                    }
                }
                return true;
            }
            // A count of 1 or less takes the single-step path, where the lowest element's
            // increaseRate is multiplied by Increse.
            if (!addr.Device.UseTag)
            {
                List<PlcElementInfo> DevItem = DevAddressTransPlcElementInfos(Pdata, addr.Device.ChannelNo, addr.Device.DevCode, addr.Device.DevAddress);
                do
                {
                    int i = 1;
                    bool iszero = false;
                    int Check;
                    PlcElementInfo LowItem;
                    // i counts elements from the right: i = 1 is the last, lowest element, and
                    // each carry moves i one element to the left.
                    for (;;)
                    {
                        Check = DevItem.Count - i;
                        // Carrying past the first element means the address was already the last
                        // one the ranges allow, so false is returned and DevAddress is not
                        // written.
                        if (Check == -1) return ReVal;
                        LowItem = DevItem[Check];

                        // The element's current value must lie inside one of its ranges. Otherwise
                        // MinMaxContainIndex returns -1, and indexing the range lists with -1
                        // throws ArgumentOutOfRangeException.
                        int Index = MinMaxContainIndex(LowItem.Value, LowItem.pElementRangeMin, LowItem.pElementRangeMax);


                        // The step does not fit when it would pass the maximum of the current
                        // range. If a later range exists, the element jumps to that range's
                        // minimum and the step ends. If this is the last range, the element wraps
                        // to its smallest minimum and the loop carries into the next element.
                        // Example with ranges [0..7] and [10..17]: 7 + 1 moves to 10, while 17 + 1
                        // wraps to 0 and carries.
                        if (LowItem.pElementRangeMax[Index] < (LowItem.Value + (LowItem.increaseRate * Increse)))
                        {
                            if (LowItem.pElementRangeMin.Count - 1 != Index)
                            {
                                LowItem.Value = (int)(LowItem.pElementRangeMin[Index + 1]);
                                break;
                            }
                            else
                            {
                                i++;
                                LowItem.Value = (int)(LowItem.pElementRangeMin.Min());
                                iszero = true;
                                continue;
                            }
                        }
                        else
                        {

                            // After a wrap, the carried element advances by one increaseRate, not
                            // increaseRate * Increse. A larger Increse is split into single
                            // steps above, so every carry is counted.
                            if (iszero == false)
                            {
                                LowItem.Value = LowItem.Value + (LowItem.increaseRate * Increse);
                            }
                            else
                            {
                                LowItem.Value = LowItem.Value + LowItem.increaseRate;
                            }
                            break;
                        }

                    }
                    // The element values are packed back into one number with
                    // PlcElementInfoToReverse, which uses the same radices the unpacking used.
                    addr.Device.DevAddress = PlcElementInfoToReverse(DevItem);
                    ReVal = true;
                } while (false);
            }

            return ReVal;
        }

        /// <summary>
        /// Single-step increment that works on an element list kept by the caller. The values in
        /// CopyItem are read and advanced in place instead of being unpacked from addr, so repeated
        /// calls walk through consecutive addresses without looking up the device type again.
        /// CopyItem must hold the unpacked form of addr's current address, as
        /// DevAddressTransPlcElementInfos produces it. This variant does not test
        /// addr.Device.UseTag.
        /// </summary>
        public static Boolean AddressincreseCalCulFast(ProjectData Pdata, ref AddressData addr, List<PlcElementInfo> CopyItem, int Increse = 1)
        {
            bool ReVal = false;
            // When a multi-step call fails, only DevAddress is set back; the element values in
            // CopyItem stay where the steps left them.
            if (Increse > 1)
            {
                uint StartAddress = addr.Device.DevAddress;
                for (int n = 0; n < Increse; n++)
                {
                    if (!AddressincreseCalCulFast(Pdata, ref addr, CopyItem, 1))
                    {
                        addr.Device.DevAddress = StartAddress;
                        return ReVal;
                    }
                }
                return true;
            }
            do
            {
                int i = 1;
                bool iszero = false;
                int Check;
                PlcElementInfo LowItem;
                for (;;)
                {
                    Check = CopyItem.Count - i;
                    if (Check == -1) return ReVal;
                    LowItem = CopyItem[Check];

                    int Index = MinMaxContainIndex(LowItem.Value, LowItem.pElementRangeMin, LowItem.pElementRangeMax);


                    if (LowItem.pElementRangeMax[Index] < (LowItem.Value + (LowItem.increaseRate * Increse)))
                    {
                        if (LowItem.pElementRangeMin.Count - 1 != Index)
                        {
                            // Unlike AddressincreseCalCul, the next range's minimum is checked
                            // first. If it still falls in the range index the element is leaving,
                            // as with overlapping ranges, the element wraps and carries instead of
                            // jumping, so the step cannot land in the same range again.
                            int MinData = (int)(LowItem.pElementRangeMin[Index + 1]);
                            int ItemIndex = MinMaxContainIndex(MinData, LowItem.pElementRangeMin, LowItem.pElementRangeMax);
                            if (ItemIndex == Index)
                            {
                                i++;
                                LowItem.Value = (int)(LowItem.pElementRangeMin.Min());
                                iszero = true;
                                continue;
                            }
                            else
                            {
                                LowItem.Value = MinData;
                                break;
                            }
                        }
                        else
                        {
                            i++;
                            LowItem.Value = (int)(LowItem.pElementRangeMin.Min());
                            iszero = true;
                            continue;
                        }
                    }
                    else
                    {

                        if (iszero == false)
                        {
                            LowItem.Value = LowItem.Value + (LowItem.increaseRate * Increse);
                        }
                        else
                        {
                            LowItem.Value = LowItem.Value + LowItem.increaseRate;
                        }
                        break;
                    }

                }
                // The packed result is written to addr, while CopyItem keeps the new element
                // values for the next call.
                addr.Device.DevAddress = PlcElementInfoToReverse(CopyItem);
                ReVal = true;
            } while (false);
            return ReVal;
        }

        /// <summary>
        /// Parses typed text into AddressData and returns whether it succeeded. Text that starts
        /// with "=" names a tag; any other text must have the form "channel:station:address". On
        /// success the device fields are written into AddressData.Device, which is created if
        /// missing. Some fields, such as ChannelNo and StationNo, are written before later checks
        /// can fail, so AddressData may be changed even when false is returned.
        /// </summary>
        public static bool GetStringAddress(ProjectData Pdata, string Data, AddressRange Type, ref AddressData AddressData, bool isTagSearch = true)
        {
            if (Pdata == null) return false;
            if (Data.IsNullOrEmpty()) return false;

            string Channel = "";
            string Static = "";
            string Address = "";

            List<PLCDeviceInfo> PLCDeviceinfos = null;

            // Device is created up front because both branches write into it before they know
            // whether the parse succeeds.
            if (AddressData.Device == null) AddressData.Device = new DeviceAddress();

            if (Data.Left(1) == "=")
            {
                // Every "=" is removed, not only the leading one, and the remaining name is
                // compared with each tag's TagName without regard to case.
                string TagName = Data.ReplaceEx("=", "");
                if (Pdata.AllTag.AllTagList.Count != 0)
                {
                    bool isCheck = false;
                    foreach (TagData DataItem in Pdata.AllTag.AllTagList)
                    {

                        foreach (TagDataSubItem tagsub in DataItem.TagItem)
                        {
                            if (tagsub.TagName.ToLower() == TagName.ToLower())
                            {
                                // Bit accepts only tags whose device code lies in the Bit_1 area,
                                // Word only tags outside that area, and All any tag. INTERRNAL and
                                // bitline match no case, so such a tag is found but never
                                // accepted.
                                switch (Type)
                                {
                                    case AddressRange.Bit:
                                        if (isBitAreaOrWordArea(tagsub.DevCode))
                                        {
                                            AddressData.Device.TagType = DataItem.TagType;
                                            AddressData.Device.TagID = tagsub.TagID;
                                            AddressData.Device.TagGroupKey = DataItem.GroupKey;
                                            AddressData.Device.ChannelNo = tagsub.ChannelNo;
                                            AddressData.Device.StationNo = tagsub.StationNo;
                                            AddressData.Device.DevAddress = tagsub.DeviceAddress;
                                            AddressData.Device.DevCode = tagsub.DevCode;
                                            AddressData.Device.UseTag = true;
                                            isCheck = true;
                                        }
                                        break;
                                    case AddressRange.Word:
                                        if (!isBitAreaOrWordArea(tagsub.DevCode))
                                        {
                                            AddressData.Device.TagType = DataItem.TagType;
                                            AddressData.Device.TagID = tagsub.TagID;
                                            AddressData.Device.TagGroupKey = DataItem.GroupKey;
                                            AddressData.Device.ChannelNo = tagsub.ChannelNo;
                                            AddressData.Device.StationNo = tagsub.StationNo;
                                            AddressData.Device.DevAddress = tagsub.DeviceAddress;
                                            AddressData.Device.DevCode = tagsub.DevCode;
                                            AddressData.Device.UseTag = true;
                                            isCheck = true;
                                        }
                                        break;
                                    case AddressRange.All:
                                        AddressData.Device.TagType = DataItem.TagType;
                                        AddressData.Device.TagID = tagsub.TagID;
                                        AddressData.Device.TagGroupKey = DataItem.GroupKey;
                                        AddressData.Device.ChannelNo = tagsub.ChannelNo;
                                        AddressData.Device.StationNo = tagsub.StationNo;
                                        AddressData.Device.DevAddress = tagsub.DeviceAddress;
                                        AddressData.Device.DevCode = tagsub.DevCode;
                                        AddressData.Device.UseTag = true;
                                        isCheck = true;
                                        break;
                                }
                                // The search in a group stops at its first tag with a matching
                                // name, whether or not the range accepted it. The next group is
                                // then searched, so a tag with the same name in a later group can
                                // still be chosen.
                                break;
                            }
                        }

                        if (isCheck)
                            break;
                    }

                    if (isCheck)
                        return true;
                    else
                        return false;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // The address part is found by counting colons, and text with none is not an
                // address. With exactly two colons, Split gives the channel, station and address:
                // "1:2:D100" gives "1", "2" and "D100", and "0::M5" gives an empty station.
                int Count = 0;
                foreach (char data in Data.ToCharArray())
                {
                    if (data == ':')
                        Count += 1;
                }
                if (Count == 0)
                {
                    return false;
                }

                if (Count == 2)
                {
                    string[] temp = Data.Split(':');
                    Channel = temp[0];
                    Static = temp[1];
                    Address = temp[2];

                }
                else
                {
                    int HeadIndex = Data.IndexOf(":");
                    int TailIndex = Data.IndexOf(":", HeadIndex + 1);

                    Channel = Data.Left(HeadIndex);
                    Static = Data.Mid(HeadIndex + 1, TailIndex - 2);
                    Address = Data.Mid(TailIndex + 1, Data.Length);

                }

                // An empty station becomes "-1", the value GetAddressDisplay shows as an empty
                // middle part.
                if (Static == "") Static = "-1";
                if (Address.IsNullOrEmpty()) return false;
                if (NumberCheck(Channel) == false) return false;
                if (NumberCheck(Static) == false) return false;


                //TargetPLCList searching
                PLCDeviceinfos = GetPLCDeviceInfos(Pdata, Channel.ToInteger());
                // Only a channel with a device type list can be parsed; GetPLCDeviceInfos returns
                // an empty list for an unknown channel key.
                if (PLCDeviceinfos.Count == 0) return false;

                //Address information set
                AddressData.Device.ChannelNo = System.Convert.ToByte(Channel);
                // System.Convert.ToByte on the line above throws outside 0-255 and is not inside
                // the try block, so a channel such as "300" ends the call with an exception rather
                // than with false.
                AddressData.Device.StationNo = Static.ToShort();
                
                // Fits the station to the channel's configured range. Channel 0 uses the target
                // machine's ReferenceComm, and any other channel uses TargetDevices at index
                // ChannelNo - 1. A station outside [StationNoMin, StationNoMax] is replaced by
                // StationNoMin, and a connection without station numbers gets "-1". Example: range
                // 1-31 and typed station 40 give station 1. Any exception here is swallowed and
                // the typed station is kept.
                try
                {
                    if (Channel.ToInteger() == 0)
                    {
                        if(Pdata.TargetMachine!=null)
                        {
                            if(Pdata.TargetMachine.ReferenceComm!=null)
                            {
                                if (Pdata.TargetMachine.ReferenceComm.UseStationNo)
                                {
                                    Int16 CheckData = Static.ToShort();
                                    if(!(CheckData >= Pdata.TargetMachine.ReferenceComm.StationNoMin && CheckData <= Pdata.TargetMachine.ReferenceComm.StationNoMax))
                                    {
                                        Static = Pdata.TargetMachine.ReferenceComm.StationNoMin.ToString();
                                    }
                                }
                                else
                                {
                                    Static = "-1";
                                }
                            }
                        }
                    }
                    else
                    {
                        // Channel n is looked up by position at TargetDevices[n - 1], not by
                        // ChannelKey. A channel beyond the list length skips the adjustment.
                        if (AddressData.Device.ChannelNo <= Pdata.TargetDevices.Count)
                        {
                            var mData = Pdata.TargetDevices[AddressData.Device.ChannelNo - 1];
                            if (mData != null)
                            {
                                if (mData.UseStationNo)
                                {
                                    Int16 CheckData = Static.ToShort();
                                    if (!(CheckData >= mData.StationNoMin && CheckData <= mData.StationNoMax))
                                    {
                                        Static = mData.StationNoMin.ToString();
                                    }
                                }
                                else
                                {
                                    Static = "-1";
                                }
                            }
                        }
                    }

                }
                catch
                {

                }

                // Candidates are the device types whose name contains the first character of the
                // address, compared after ToTrimLower on both sides.
                List<PLCDeviceInfo> PLCSelectInfos = PLCDeviceinfos.FindAll(data => data.devName.ToTrimLower().Contains(Address[0].ToTrimLower()));
                List<char> CheckDataList = new List<char>();

                // The device name is taken as the leading run of letters, so "D100" gives "D" and
                // "AB20" gives "AB". An address that starts with a non-letter uses only its first
                // character; for example "#5" gives "#".
                if (Char.IsLetter(Address[0]))
                {
                    foreach (char data in Address.ToCharArray())
                    {
                        if (!Char.IsLetter(data))
                        {
                            break;
                        }
                        CheckDataList.Add(data);
                    }
                }
                else
                {
                    CheckDataList.Add(Address[0]);
                }

                string CompareData = new string(CheckDataList.ToArray());
                // Only types whose name equals that prefix exactly are kept.
                List<PLCDeviceInfo> SetInfos = PLCSelectInfos.FindAll(data => data.devName.ToTrimLower() == CompareData.ToTrimLower());
                foreach (PLCDeviceInfo setinfo in SetInfos)
                {
                    // Bit allows only codes 0x10-0x2F and Word only 0x50-0x6F, while All tries
                    // either block. Candidates in other blocks are skipped. The first candidate in
                    // an allowed block decides the result: if GetStringAddressCore rejects it,
                    // false is returned without trying later candidates.
                    if (Type == AddressRange.Bit)
                    {
                        if (setinfo.devCode >= 0x10 && setinfo.devCode <= 0x2f)
                        {
                            if (setinfo != null)
                            {
                                if (GetStringAddressCore(setinfo, CompareData, Type, Channel, Static, Address, ref AddressData))
                                {
                                    // A successful device parse turns off tag use and sets TagID
                                    // and TagGroupKey to -1, so an AddressData that named a tag
                                    // now holds a plain device address.
                                    if (AddressData.Device.UseTag)
                                    {
                                        AddressData.Device.UseTag = false;
                                        AddressData.Device.TagID = -1;
                                        AddressData.Device.TagGroupKey = -1;

                                    }
                                    return true;
                                }

                            }
                            return false;
                        }
                    }
                    else if (Type == AddressRange.Word)
                    {
                        if (setinfo.devCode >= 0x50 && setinfo.devCode <= 0x6f)
                        {
                            if (setinfo != null)
                            {
                                if (GetStringAddressCore(setinfo, CompareData, Type, Channel, Static, Address, ref AddressData))
                                {
                                    if (AddressData.Device.UseTag)
                                    {
                                        AddressData.Device.UseTag = false;
                                        AddressData.Device.TagID = -1;
                                        AddressData.Device.TagGroupKey = -1;

                                    }
                                    return true;
                                }

                            }
                            return false;
                        }
                    }
                    else if (Type == AddressRange.All)
                    {
                        if (setinfo.devCode >= 0x10 && setinfo.devCode <= 0x2f)
                        {
                            if (setinfo != null)
                            {
                                if (GetStringAddressCore(setinfo, CompareData, Type, Channel, Static, Address, ref AddressData))
                                {
                                    if (AddressData.Device.UseTag)
                                    {
                                        AddressData.Device.UseTag = false;
                                        AddressData.Device.TagID = -1;
                                        AddressData.Device.TagGroupKey = -1;

                                    }
                                    return true;
                                }

                            }
                            return false;
                        }
                        if (setinfo.devCode >= 0x50 && setinfo.devCode <= 0x6f)
                        {
                            if (setinfo != null)
                            {
                                if (GetStringAddressCore(setinfo, CompareData, Type, Channel, Static, Address, ref AddressData))
                                {
                                    if (AddressData.Device.UseTag)
                                    {
                                        AddressData.Device.UseTag = false;
                                        AddressData.Device.TagID = -1;
                                        AddressData.Device.TagGroupKey = -1;

                                    }
                                    return true;
                                }

                            }
                            return false;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Parses an address given as separate channel, station and address strings, with otherwise
        /// the same checks as GetStringAddress. AddressData.Device must already exist, because it
        /// is read before anything creates it.
        /// </summary>
        public static bool GetStringOnlyAddress(ProjectData Pdata, string VauleChannel, string ValueStatic, string ValueAddress, AddressRange Type, ref AddressData AddressData)
        {
            if (Pdata == null) return false;
            if (ValueAddress.IsNullOrEmpty()) return false;

            string Channel = VauleChannel;
            string Static = ValueStatic;
            string Address = ValueAddress;

            // As in GetStringAddress, an empty station becomes "-1", and then channel and station
            // must both pass NumberCheck.
            if (Static == "") Static = "-1";
            if (Address.IsNullOrEmpty()) return false;
            if (NumberCheck(Channel) == false) return false;
            if (NumberCheck(Static) == false) return false;


            //TargetPLCList searching
            var PLCDeviceinfos = GetPLCDeviceInfos(Pdata, Channel.ToInteger());
            if (PLCDeviceinfos.Count == 0) return false;

            // Station fitting as in GetStringAddress: a station out of range becomes StationNoMin,
            // a connection without station numbers gets "-1", and exceptions are ignored.
            try
            {
                if (AddressData.Device.ChannelNo == 0)
                {
                    if (Pdata.TargetMachine != null)
                    {
                        if (Pdata.TargetMachine.ReferenceComm != null)
                        {
                            if (Pdata.TargetMachine.ReferenceComm.UseStationNo)
                            {
                                Int16 CheckData = Static.ToShort();
                                if (!(CheckData >= Pdata.TargetMachine.ReferenceComm.StationNoMin && CheckData <= Pdata.TargetMachine.ReferenceComm.StationNoMax))
                                {
                                    Static = Pdata.TargetMachine.ReferenceComm.StationNoMin.ToString();
                                }
                            }
                            else
                            {
                                Static = "-1";
                            }
                        }
                    }
                }
                else
                {
                    if (AddressData.Device.ChannelNo <= Pdata.TargetDevices.Count)
                    {
                        var mData = Pdata.TargetDevices[AddressData.Device.ChannelNo - 1];
                        if (mData != null)
                        {
                            if (mData.UseStationNo)
                            {
                                Int16 CheckData = Static.ToShort();
                                if (!(CheckData >= mData.StationNoMin && CheckData <= mData.StationNoMax))
                                {
                                    Static = mData.StationNoMin.ToString();
                                }
                            }
                            else
                            {
                                Static = "-1";
                            }
                        }
                    }
                }

            }
            catch
            {

            }

            List<PLCDeviceInfo> PLCSelectInfos = PLCDeviceinfos.FindAll(data => data.devName.ToTrimLower().Contains(Address[0].ToTrimLower()));

            List<char> CheckDataList = new List<char>();
            // Here the name is always the leading run of letters, so an address that starts with a
            // digit gives an empty name.
            foreach (char data in Address.ToCharArray())
            {
                if (!Char.IsLetter(data))
                {
                    break;
                }
                CheckDataList.Add(data);
            }


            string CompareData = new string(CheckDataList.ToArray());
            // Unlike GetStringAddress, only the first type with exactly this name is tried before
            // the prefix search below takes over.
            PLCDeviceInfo setinfo = PLCSelectInfos.Find(data => data.devName.ToTrimLower() == CompareData.ToTrimLower());
            if (setinfo != null)
            {
                if (GetStringAddressCore(setinfo, CompareData, Type, Channel, Static, Address, ref AddressData))
                {
                    if (AddressData.Device.UseTag)
                    {
                        AddressData.Device.UseTag = false;
                        AddressData.Device.TagID = -1;
                        AddressData.Device.TagGroupKey = -1;
                    }
                    return true;
                }

                // Each prefix of the address is tried as a device name, from the first character
                // up to all but the last; "AB12" tries "A", "AB" and "AB1". The empty prefix at j
                // = 0 keeps the setinfo already found. The first prefix that GetStringAddressCore
                // accepts wins.
                for (int j = 0; j < Address.Length; j++)
                {
                    string CheckData = Address.Left(j);
                    if (!CheckData.IsNullOrEmpty())
                        setinfo = PLCSelectInfos.Find(data => data.devName.ToTrimLower() == CheckData.ToTrimLower());

                    if (setinfo != null)
                    {
                        if (GetStringAddressCore(setinfo, CheckData, Type, Channel, Static, Address, ref AddressData))
                        {
                            if (AddressData.Device.UseTag)
                            {
                                AddressData.Device.UseTag = false;
                                AddressData.Device.TagID = -1;
                                AddressData.Device.TagGroupKey = -1;
                            }
                            return true;
                        }
                    }
                }
            }
            else
            {
                // The same prefix search when no type matched the leading letters. setinfo is
                // still null here, so the pass with j = 0 does nothing.
                for (int j = 0; j < Address.Length; j++)
                {
                    string CheckData = Address.Left(j);
                    if (!CheckData.IsNullOrEmpty())
                        setinfo = PLCSelectInfos.Find(data => data.devName.ToTrimLower() == CheckData.ToTrimLower());

                    if (setinfo != null)
                    {
                        if (GetStringAddressCore(setinfo, CheckData, Type, Channel, Static, Address, ref AddressData))
                        {
                            if (AddressData.Device.UseTag)
                            {
                                AddressData.Device.UseTag = false;
                                AddressData.Device.TagID = -1;
                                AddressData.Device.TagGroupKey = -1;
                            }
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Checks the address part against one device type and, on success, fills AddressData with
        /// the channel, station, code and packed DevAddress. The text after the device name is
        /// split into one string per element according to pElementFormat. Each string is checked
        /// for its radix and ranges, and the element values are packed with
        /// PlcElementInfoToReverse. DataCheckData holds the very element objects of
        /// FindData.pElementInfo, so the values set while parsing land on FindData's elements.
        /// </summary>
        private static bool GetStringAddressCore(PLCDeviceInfo FindData, string CompareData, AddressRange Type, string Channel, string Static, string Address, ref AddressData AddressData)
        {
            if (FindData != null)
            {
                // Bit requires a code in the Bit_1 area and Word rejects such a code; every other
                // range value skips this check.
                if (Type == AddressRange.Bit)
                {
                    if (!isBitAreaOrWordArea(FindData.devCode))
                        return false;
                }
                else if (Type == AddressRange.Word)
                {
                    if (isBitAreaOrWordArea(FindData.devCode))
                        return false;
                }

                List<PlcElementInfo> DataCheckData = new List<PlcElementInfo>();
                foreach (PlcElementInfo item in FindData.pElementInfo)
                {
                    PlcElementInfo ItemSet = new PlcElementInfo();
                    DataCheckData.Add(item);
                }
                string InputRealData = "";

                // When the address starts with a letter, every occurrence of the device name and
                // every underscore is removed, so "D_100" with name "D" leaves "100". Otherwise
                // only the first character is dropped, which matches the one-character name
                // GetStringAddress uses for such addresses.
                if (Char.IsLetter(Address, 0))
                    InputRealData = Address.ReplaceEx(CompareData, "").ReplaceEx("_", "");
                else
                {
                    string TempData = "";
                    for (int i = 1; i < Address.Length; i++)
                    {
                        TempData += Address[i];
                    }
                    InputRealData = TempData;
                }

                List<string> indexs = new List<string>();
                string MaxFormatData = "";
                // MaxFormatData is the bare placeholder sequence, "{0}{1}" for two elements. A
                // format of exactly that length has no literal separators, and this decides below
                // between splitting by element length and splitting on separators.
                for (int i = 0; i < FindData.pElementInfo.Count; i++)
                {
                    string Data = "{" + i.ToString() + "}";
                    indexs.Add(Data);
                    MaxFormatData += Data;
                }
                // With a single element, the whole remaining text is the value. It must pass
                // NumberCheck only when the format has no separators. PLCElementCheckAddress then
                // parses it in the element's radix and requires it to fall within one of the
                // element's ranges.
                if (DataCheckData.Count == 1)
                {
                    bool isSizeCheck = MaxFormatData.Length == FindData.pElementFormat.Length;
                    if (isSizeCheck)
                    {
                        if (!NumberCheck(InputRealData)) return false;
                    }
                    if (PLCElementCheckAddress(DataCheckData[0], FindData.pElementFormat, InputRealData))
                    {

                        // AddressData is created when it is null; because it is passed by ref, the
                        // caller receives the new object.
                        if (AddressData == null)
                        {
                            AddressData = new AddressData();
                            AddressData.Device = new DeviceAddress();
                            AddressData.AddressType = AddressTargetType.DeviceAddress;
                        }
                        else
                        {
                            if(AddressData.Device==null)
                            {
                                AddressData.Device = new DeviceAddress();
                                AddressData.AddressType = AddressTargetType.DeviceAddress;
                            }
                        }
                        AddressData.Device.ChannelNo = (Byte)Channel.ToInteger();
                        AddressData.Device.StationNo = Static.ToShort();
                        AddressData.Device.DevCode = FindData.devCode;
                        // The packed address is built from the element value that
                        // PLCElementCheckAddress has just stored.
                        AddressData.Device.DevAddress = AddressFunc.PlcElementInfoToReverse(DataCheckData);
                        return true;
                    }
                    return false;
                }
                else
                {
                    // With two elements and no separators, the last elementLength characters
                    // belong to the second element and the rest to the first. Example with
                    // elementLength 2: "1203" gives "12" and "03". An empty first part is read as
                    // "0".
                    if (DataCheckData.Count == 2)
                    {
                        bool isSizeCheck = MaxFormatData.Length == FindData.pElementFormat.Length;
                        PlcElementInfo Element1 = DataCheckData[0];
                        PlcElementInfo Element2 = DataCheckData[1];
                        if (isSizeCheck)
                        {
                            string InputRealData1 = InputRealData.RemoveRight((int)Element2.elementLength);
                            if (InputRealData1.IsNullOrEmpty()) InputRealData1 = "0";
                            string InputRealData2 = InputRealData.Right((int)Element2.elementLength);
                            // Each part is checked character by character for its radix before it
                            // is parsed, so a bad digit returns false instead of making
                            // DisplayConvertToNumber throw.
                            if (!CheckInputData(JinsuConvert(Element1.jinso), InputRealData1)) return false;
                            if (!CheckInputData(JinsuConvert(Element2.jinso), InputRealData2)) return false;
                            bool CheckOK = PLCElementCheckAddress(Element1, FindData.pElementFormat, InputRealData1);
                            if (!CheckOK)
                                return false;
                            CheckOK = PLCElementCheckAddress(Element2, FindData.pElementFormat, InputRealData2);

                            if (!CheckOK)
                                return false;
                            if (AddressData == null)
                            {
                                AddressData = new AddressData();
                                AddressData.Device = new DeviceAddress();
                                AddressData.AddressType = AddressTargetType.DeviceAddress;
                            }
                            else
                            {
                                if (AddressData.Device == null)
                                {
                                    AddressData.Device = new DeviceAddress();
                                    AddressData.AddressType = AddressTargetType.DeviceAddress;
                                }
                            }
                            AddressData.Device.ChannelNo = (Byte)Channel.ToInteger();
                            AddressData.Device.StationNo = Static.ToShort();
                            AddressData.Device.DevCode = FindData.devCode;
                            AddressData.Device.DevAddress = AddressFunc.PlcElementInfoToReverse(DataCheckData);
                            return true;
                        }
                        else
                        {
                            // When the format contains literal text, Head is the text before the
                            // first placeholder and Tail the text after the last one. The input
                            // must begin with Head and, after ToTrimLower, end with Tail; both are
                            // then removed from the input and from the format.
                            string Head = FindData.pElementFormat.Left(FindData.pElementFormat.IndexOf("{"));
                            string Tail = FindData.pElementFormat.Mid(FindData.pElementFormat.LastIndexOf("}") + 1, FindData.pElementFormat.Length);

                            string HeadTailLess = FindData.pElementFormat;
                            if (!Head.IsNullOrEmpty())
                            {
                                int IndexCheck = InputRealData.IndexOf(Head);
                                if (IndexCheck != 0)
                                    return false;
                                InputRealData = InputRealData.RemoveLeft(Head.Length);
                                HeadTailLess = HeadTailLess.RemoveLeft(Head.Length);
                            }
                            if (!Tail.IsNullOrEmpty())
                            {
                                if (InputRealData.Right(Tail.Length).ToTrimLower() != Tail)
                                    return false;
                                InputRealData = InputRealData.RemoveRight(Tail.Length);
                                HeadTailLess = HeadTailLess.RemoveRight(Tail.Length);
                            }

                            // SplitData collects, in order, the literal separators between
                            // placeholders. For the format "{0}.{1}", "{0}" is removed at position
                            // 0 and "." is recorded before "{1}", which gives SplitData ["."].
                            List<string> SplitData = new List<string>();
                            for (int i = 0; i < indexs.Count; i++)
                            {
                                var data = indexs[i];
                                int index = HeadTailLess.IndexOf(data);
                                if (index == 0)
                                {
                                    HeadTailLess = HeadTailLess.RemoveLeft(data.Length);
                                }
                                else
                                {
                                    string s = HeadTailLess.Left(index);
                                    SplitData.Add(s);
                                    HeadTailLess = HeadTailLess.RemoveLeft(s.Length);
                                    HeadTailLess = HeadTailLess.RemoveLeft(data.Length);
                                }
                            }

                            List<String> RealSplit = new List<string>();
                            List<char> minusRealSplit = new List<char>();
                            // The input is cut at each separator in turn. "12.5" with separator
                            // "." gives "12", and the remainder "5" is added after the loop.
                            for (int i = 0; i < SplitData.Count; i++)
                            {
                                string[] temp = InputRealData.Split(SplitData[i]);

                                if (temp.Length == 0)
                                {
                                }
                                else
                                {

                                    RealSplit.Add(temp[0]);
                                    InputRealData = InputRealData.RemoveLeft(temp[0].Length);
                                    InputRealData = InputRealData.RemoveLeft(SplitData[i].Length);
                                }
                            }
                            RealSplit.Add(InputRealData);

                            // Each element needs exactly one part; splitting that does not yield
                            // one part per element fails here.
                            if (RealSplit.Count != DataCheckData.Count)
                                return false;

                            for (int i = 0; i < DataCheckData.Count; i++)
                            {
                                PlcElementInfo indexData = DataCheckData[i];
                                string indexData2 = RealSplit[i];
                                if (indexData2.IsNullOrEmpty()) indexData2 = "0";

                                // For elements shown with '_' padding (neither simple nor
                                // zero-filled), the underscores are removed, mirroring
                                // ValueDisplay. An empty part counts as 0.
                                if (!indexData.bUseSimple)
                                {
                                    if (!indexData.bUseZeroFill)
                                    {
                                        indexData2 = indexData2.ReplaceEx("_", "");
                                    }
                                }

                                if (!CheckInputData(JinsuConvert(indexData.jinso), indexData2)) return false;
                                bool CheckOK = PLCElementCheckAddress(indexData, FindData.pElementFormat, indexData2);
                                if (!CheckOK)
                                    return false;
                            }

                            if (AddressData == null)
                            {
                                AddressData = new AddressData();
                                AddressData.Device = new DeviceAddress();
                                AddressData.AddressType = AddressTargetType.DeviceAddress;
                            }
                            else
                            {
                                if (AddressData.Device == null)
                                {
                                    AddressData.Device = new DeviceAddress();
                                    AddressData.AddressType = AddressTargetType.DeviceAddress;
                                }
                            }
                            AddressData.Device.ChannelNo = (Byte)Channel.ToInteger();
                            AddressData.Device.StationNo = Static.ToShort();
                            AddressData.Device.DevCode = FindData.devCode;
                            AddressData.Device.DevAddress = AddressFunc.PlcElementInfoToReverse(DataCheckData);
                            return true;

                        }
                    }

                    // Three or more elements always use separator splitting. The steps are the
                    // same as in the two-element path with literals, but without removing
                    // underscores.
                    if (DataCheckData.Count >= 3)
                    {
                        string Head = FindData.pElementFormat.Left(FindData.pElementFormat.IndexOf("{"));
                        string Tail = FindData.pElementFormat.Mid(FindData.pElementFormat.LastIndexOf("}") + 1, FindData.pElementFormat.Length);

                        string HeadTailLess = FindData.pElementFormat;
                        if (!Head.IsNullOrEmpty())
                        {
                            int IndexCheck = InputRealData.IndexOf(Head);
                            if (IndexCheck != 0)
                                return false;
                            InputRealData = InputRealData.RemoveLeft(Head.Length);
                            HeadTailLess = HeadTailLess.RemoveLeft(Head.Length);
                        }
                        if (!Tail.IsNullOrEmpty())
                        {
                            if (InputRealData.Right(Tail.Length).ToTrimLower() != Tail)
                                return false;
                            InputRealData = InputRealData.RemoveRight(Tail.Length);
                            HeadTailLess = HeadTailLess.RemoveRight(Tail.Length);
                        }

                        List<string> SplitData = new List<string>();
                        for (int i = 0; i < indexs.Count; i++)
                        {
                            var data = indexs[i];
                            int index = HeadTailLess.IndexOf(data);
                            if (index == 0)
                            {
                                HeadTailLess = HeadTailLess.RemoveLeft(data.Length);
                            }
                            else
                            {
                                string s = HeadTailLess.Left(index);
                                SplitData.Add(s);
                                HeadTailLess = HeadTailLess.RemoveLeft(s.Length);
                                HeadTailLess = HeadTailLess.RemoveLeft(data.Length);
                            }
                        }

                        List<String> RealSplit = new List<string>();
                        List<char> minusRealSplit = new List<char>();
                        for (int i = 0; i < SplitData.Count; i++)
                        {
                            string[] temp = InputRealData.Split(SplitData[i]);

                            if (temp.Length == 0)
                            {
                            }
                            else
                            {

                                RealSplit.Add(temp[0]);
                                InputRealData = InputRealData.RemoveLeft(temp[0].Length);
                                InputRealData = InputRealData.RemoveLeft(SplitData[i].Length);
                            }
                        }
                        RealSplit.Add(InputRealData);

                        if (RealSplit.Count != DataCheckData.Count)
                            return false;

                        for (int i = 0; i < DataCheckData.Count; i++)
                        {
                            PlcElementInfo indexData = DataCheckData[i];
                            string indexData2 = RealSplit[i];
                            if (indexData2.IsNullOrEmpty()) indexData2 = "0";
                            if (!CheckInputData(JinsuConvert(indexData.jinso), indexData2)) return false;
                            bool CheckOK = PLCElementCheckAddress(indexData, FindData.pElementFormat, indexData2);
                            if (!CheckOK)
                                return false;
                        }

                        if (AddressData == null)
                        {
                            AddressData = new AddressData();
                            AddressData.Device = new DeviceAddress();
                            AddressData.AddressType = AddressTargetType.DeviceAddress;
                        }
                        else
                        {
                            if (AddressData.Device == null)
                            {
                                AddressData.Device = new DeviceAddress();
                                AddressData.AddressType = AddressTargetType.DeviceAddress;
                            }
                        }
                        AddressData.Device.ChannelNo = (Byte)Channel.ToInteger();
                        AddressData.Device.StationNo = Static.ToShort();
                        AddressData.Device.DevCode = FindData.devCode;
                        AddressData.Device.DevAddress = AddressFunc.PlcElementInfoToReverse(DataCheckData);
                        return true;
                    }
                }


            }
            else
                return false;

            return false;
        }
        /// <summary>
        /// ByteSize 체크 
        /// </summary>
        /// <param name="project">프로젝트 데이터</param>
        /// <param name="ValueAddress">선택된 주소 데이터</param>
        /// <param name="CurrentDevCounter">현재 DevCounter</param>
        /// <returns>선택 된 Address에 맞는 DevCounter 바이트값</returns>
        public static Byte DevCountInvalidChange(ProjectData project, AddressData ValueAddress, Byte CurrentDevCounter)
        {
            // Returns CurrentDevCounter when the address's device type supports it. Otherwise it
            // returns the smallest supported counter, since DevCountGetSupportDatas sorts by
            // value. An address with no supported counters, including an invalid address, keeps
            // CurrentDevCounter.
            Byte returnData = CurrentDevCounter;
            List<NameValue> datas = AddressFunc.DevCountGetSupportDatas(project, ValueAddress);
            if (datas.Count == 0)
                return returnData;
            bool isError = false;
            foreach (NameValue Data in datas)
            {
                if ((Byte)(Data.Value.ToInteger()) == CurrentDevCounter)
                {
                    isError = true;
                    break;
                }
            }

            if (!isError)
            {
                if (datas.Count != 0)
                    returnData = (Byte)(datas[0].Value.ToInteger());
            }
            return returnData;
        }

        /// <summary>
        /// Converts a device counter to its device size by finding the supported entry with that
        /// counter and reading the number in its name; the name "32Bit" gives 32. An unsupported
        /// counter gives 0.
        /// </summary>
        public static Byte DevCounttoDeivceSize(ProjectData project, AddressData ValueAddress, Byte CurrentDevCounter)
        {
            Byte returnData = 0;
            List<NameValue> datas = AddressFunc.DevCountGetSupportDatas(project, ValueAddress);
            foreach (NameValue Data in datas)
            {
                if (Data.Value.ToInteger() == CurrentDevCounter)
                {
                    returnData = (Byte)(Data.Name.ReplaceEx(SizeBitName, "").ToInteger());
                    break;
                }
            }
            return returnData;
        }

        /// <summary>
        /// Lists the device counters the address's device type supports. Each entry is a NameValue
        /// whose name is the size in bits plus SizeBitName and whose value is the counter. An
        /// invalid address gives an empty list. Example: for a code in the Bit_16 area, a supported
        /// counter of 2 appears as ("32Bit", 2).
        /// </summary>
        public static List<NameValue> DevCountGetSupportDatas(ProjectData project, AddressData ValueAddress)
        {
            List<NumberDatainfo> AddressDatainfos = new List<NumberDatainfo>();
            List<NameValue> ReturnValue = new List<NameValue>();
            bool isCheck = false;
            if (!AddressFunc.InvaildCheckAddressData(project, ValueAddress, ref isCheck))
            {
                return ReturnValue;
            }

            // The bit size comes from the code's area (1, 8, 16, 32 or 64), and devCount holds one
            // flag for each supported counter.
            Byte DevCodebitSize = AddressFunc.DevCodeAddressBitSize(ValueAddress);
            Byte devicedev = AddressFunc.GetPLCDeviceInfo(project, ValueAddress.Device.DevCode, ValueAddress.Device.ChannelNo).devCount;
            // Bits 1 to 8 of devCount are tested with BitOperation.GetBit. For each set bit, the
            // matching CalCulByteData entry is the counter, and that entry times the bit size is
            // the size in the name.
            for (int j = 1; j < 9; j++)
            {
                if (sydetro.iasm.BitOperation.GetBit(devicedev, j))
                    AddressDatainfos.Add(new NumberDatainfo(string.Format("{0}" + AddressFunc.SizeBitName, AddressFunc.CalCulByteData[j] * DevCodebitSize)
                        , AddressFunc.CalCulByteData[j]));
            }
            // Sorted by counter in ascending order, so the first entry is the smallest counter,
            // which DevCountInvalidChange falls back to.
            List<NumberDatainfo> TempList = AddressDatainfos.OrderBy(Checkdata => Checkdata.Value).ToList<NumberDatainfo>();
            foreach (NumberDatainfo temp in TempList)
                ReturnValue.Add(new NameValue(temp.Name, temp.Value));
            
            return ReturnValue;
        }
        /// <summary>
        /// ByteSize 체크 
        /// </summary>
        /// <param name="project">프로젝트 데이터</param>
        /// <param name="ValueAddress">선택된 주소 데이터</param>
        /// <param name="DeviceSize">현재 DeviceSize</param>
        /// <returns>선택 된 Address의 DeviceSize 지원 여부</returns>
        public static bool DeviceSizeSupportCheck(ProjectData project, AddressData ValueAddress, Byte DeviceSize)
        {
            // DeviceSize is compared with the number in each supported name, so it must be given
            // in bits as DevCountGetSupportDatas builds it.
            List<NameValue> datas = AddressFunc.DevCountGetSupportDatas(project, ValueAddress);
            foreach (NameValue Data in datas)
            {
                if ((Byte)(Data.Name.ReplaceEx(SizeBitName, "").ToInteger()) == DeviceSize)
                {
                    return true;
                }
            }
            return false;
        }

        public static Byte DeviceSizeFromAddressData(AddressData ValueAddress, Byte DevCounter)
        {
            // Size in bits of DevCounter units of this address's area: a 16-bit code with counter
            // 2 gives 32. The product is cast to Byte, so it is only meaningful up to 255.
            Byte returnData = (byte)(AddressFunc.DevCodeAddressBitSize(ValueAddress) * DevCounter);

            return returnData;
        }


        /// <summary>
        /// Checks the size against the device type found by code within the address's channel,
        /// through CoreCheckAddressDevCounterArea. Unlike DeviceSizeSupportCheck, it does not
        /// validate the address itself.
        /// </summary>
        public static bool DeviceSizeContainCheck(ProjectData project, AddressData ValueAddress, Byte DeviceSize)
        {
            return CoreCheckAddressDevCounterArea(GetPLCDeviceInfo(project, ValueAddress.Device.DevCode, ValueAddress.Device.ChannelNo)
                , DeviceSize);
        }
        public static bool DeviceSizeContainCheck(ProjectData project, TagDataSubItem CheckTagData, Byte DeviceSize)
        {
            // Builds a temporary device AddressData from the tag's channel, station, code and
            // address so the AddressData overload can be reused.
            AddressData temp = new AddressData();
            temp.AddressType = AddressTargetType.DeviceAddress;
            temp.Device = new DeviceAddress();
            temp.Device.ChannelNo = CheckTagData.ChannelNo;
            temp.Device.StationNo = CheckTagData.StationNo;
            temp.Device.DevCode = CheckTagData.DevCode;
            temp.Device.DevAddress = CheckTagData.DeviceAddress;
            return DeviceSizeContainCheck(project, temp, DeviceSize);
        }
        public static Byte DevCodeAddressBitSize(this AddressData ValueAddress)
        {
            // Bit width of one address unit, taken from the area of the device code: 1 for Bit_1
            // and None, then 8, 16, 32 or 64. A missing Device also gives 1.
            if (ValueAddress.Device == null) return 1;

            DeviceCodeArea PType = AddressFunc.GetDevCodeArea(ValueAddress.Device.DevCode);
            Byte BitSize = 1;
            switch (PType)
            {
                case DeviceCodeArea.None:
                    BitSize = 1;
                    break;
                case DeviceCodeArea.Bit_1:
                    BitSize = 1;
                    break;
                case DeviceCodeArea.Bit_8:
                    BitSize = 8;
                    break;
                case DeviceCodeArea.Bit_16:
                    BitSize = 16;
                    break;
                case DeviceCodeArea.Bit_32:
                    BitSize = 32;
                    break;
                case DeviceCodeArea.Bit_64:
                    BitSize = 64;
                    break;
            }
            return BitSize;
        }

        /// <summary>
        /// Same mapping as DevCodeAddressBitSize, but taking the device code directly. A call with
        /// only a code binds to this overload rather than to the ByteDataType one below, because C#
        /// prefers the candidate that needs no omitted optional argument.
        /// </summary>
        public static Byte DevCodeAddressSize(Byte DevCode)
        {
            DeviceCodeArea PType = AddressFunc.GetDevCodeArea(DevCode);
            Byte BitSize = 1;
            switch (PType)
            {
                case DeviceCodeArea.None:
                    BitSize = 1;
                    break;
                case DeviceCodeArea.Bit_1:
                    BitSize = 1;
                    break;
                case DeviceCodeArea.Bit_8:
                    BitSize = 8;
                    break;
                case DeviceCodeArea.Bit_16:
                    BitSize = 16;
                    break;
                case DeviceCodeArea.Bit_32:
                    BitSize = 32;
                    break;
                case DeviceCodeArea.Bit_64:
                    BitSize = 64;
                    break;
            }
            return BitSize;
        }
        

        /// <summary>
        /// Picks the unsigned integer type that holds RealBit units of the code's area, counted in
        /// bytes: a Bit_16 code with RealBit 2 gives 4 bytes and Tuint. Bit_1 and None leave
        /// RealBit as given, so the default of 1 gives TUbyte. Any byte count other than 1, 2, 4 or
        /// 8, such as Bit_32 with RealBit 3 giving 12, gives None.
        /// </summary>
        public static ByteDataType DevCodeAddressSize(Byte DevCode, int RealBit = 1)
        {
            ByteDataType TempNumberType = ByteDataType.None;
            switch (GetDevCodeArea(DevCode))
            {
                case DeviceCodeArea.Bit_8:
                    RealBit = RealBit;
                    break;
                case DeviceCodeArea.Bit_16:
                    RealBit = RealBit * 2;
                    break;
                case DeviceCodeArea.Bit_32:
                    RealBit = RealBit * 4;
                    break;
                case DeviceCodeArea.Bit_64:
                    RealBit = RealBit * 8;
                    break;
            }

            if (RealBit == 1)
            {
                TempNumberType = ByteDataType.TUbyte;
            }
            else if (RealBit == 2)
            {
                TempNumberType = ByteDataType.TUShort;
            }
            else if (RealBit == 4)
            {
                TempNumberType = ByteDataType.Tuint;
            }
            else if (RealBit == 8)
            {
                TempNumberType = ByteDataType.TUlong;
            }
            return TempNumberType;
        }

        /// <summary>
        /// True when at least one device type in the list falls into CompareType under the mode's
        /// rules for code areas.
        /// </summary>
        public static bool CheckAddressArea(CustomAuthMods CustomAuthMode, List<PLCDeviceInfo> PLCDeviceinfos, DeviceCodeArea CompareType)
        {
            bool isCheck = false;
            foreach (PLCDeviceInfo PLCDeviceinfo in PLCDeviceinfos)
            {
                if (GetDevCodeArea(PLCDeviceinfo.devCode, CustomAuthMode) == CompareType)
                {
                    isCheck = true;
                    break;
                }
            }

            return isCheck;
        }

        /// <summary>
        /// Lists the connections that have a device type supporting the given size. The target
        /// machine is listed as "internal" with value -1, and each target device by model name with
        /// its ChannelKey. Unlike CreateChannelList, target devices get no "[CHn] " prefix here.
        /// </summary>
        public static List<NameValue> CreateChannelALLAddrSizeList(ProjectData Pdata, Byte CheckSize)
        {
            List<NameValue> ChannelList = new List<NameValue>();
            #region DATA
            if (Pdata.TargetMachine != null)
            {
                if (CheckAddressDevCounterArea(Pdata.TargetMachine.AddressSetting, CheckSize))
                    ChannelList.Add(new NameValue("internal", -1));
            }

            if (Pdata.TargetDevices != null)
            {
                for (int i = 0; i < Pdata.TargetDevices.Count; i++)
                {
                    var Data = Pdata.TargetDevices[i];
                    if (CheckAddressDevCounterArea(Data.AddressSetting, CheckSize))
                        ChannelList.Add(new NameValue(Data.PlcModelName, Data.ChannelKey));
                }
            }
            #endregion
            return ChannelList;
        }

        /// <summary>
        /// Lists connections for a channel picker. A null Type list means no filtering; otherwise a
        /// connection is listed when any of its device types falls into any requested area.
        /// "internal" (-1) is offered only when a target machine exists, and target devices are
        /// labelled "[CH&lt;key&gt;] &lt;model&gt;". TargetDevices must not be null.
        /// </summary>
        public static List<NameValue> CreateChannelList(CustomAuthMods CustomAuthMode, ProjectData Pdata, List<DeviceCodeArea> Type)
        {

            List<NameValue> ChannelList = new List<NameValue>();
            #region DATA
            if (Pdata.TargetMachine != null)
            {
                if (Type == null)
                {
                    ChannelList.Add(new NameValue("internal", -1));
                }
                else
                {
                    foreach (DeviceCodeArea TypeItem in Type)
                    {
                        if (CheckAddressArea(CustomAuthMode, Pdata.TargetMachine.AddressSetting, TypeItem))
                        {
                            ChannelList.Add(new NameValue("internal", -1));
                            break;
                        }
                    }
                }
            }
            if (Type == null)
            {
                for (int i = 0; i < Pdata.TargetDevices.Count; i++)
                {
                    var Data = Pdata.TargetDevices[i];
                    string HeadData = string.Format("[CH{0}] ", Data.ChannelKey);
                    ChannelList.Add(new NameValue(HeadData + Data.PlcModelName, Data.ChannelKey));
                }
            }
            else
            {
                for (int i = 0; i < Pdata.TargetDevices.Count; i++)
                {
                    var Data = Pdata.TargetDevices[i];
                    foreach (DeviceCodeArea TypeItem in Type)
                    {
                        if (CheckAddressArea(CustomAuthMode, Data.AddressSetting, TypeItem))
                        {
                            string HeadData = string.Format("[CH{0}] ", Data.ChannelKey);
                            ChannelList.Add(new NameValue(HeadData + Data.PlcModelName, Data.ChannelKey));
                            break;
                        }
                    }
                }
            }

            #endregion
            return ChannelList;
        }
        /// <summary>
        /// Variant of CreateChannelList that returns one kind of connection per call. Internal
        /// gives at most the "internal" entry, PlcDevice the labelled target devices, and
        /// TargetDevice only the device whose ChannelKey equals ChKey, labelled with its model name
        /// alone. Any other mode gives an empty list.
        /// </summary>
        public static List<NameValue> CreateChannelListMode(CustomAuthMods CustomAuthMode, ProjectData Pdata, List<DeviceCodeArea> Type, ChannelModes Mode, Int32 ChKey = -1)
        {
            List<NameValue> ChannelList = new List<NameValue>();
            switch (Mode)
            {
                case ChannelModes.Internal:
                    #region DATA
                    if (Pdata.TargetMachine != null)
                    {
                        if (Type == null)
                        {
                            ChannelList.Add(new NameValue("internal", -1));
                        }
                        else
                        {
                            foreach (DeviceCodeArea TypeItem in Type)
                            {
                                if (CheckAddressArea(CustomAuthMode, Pdata.TargetMachine.AddressSetting, TypeItem))
                                {
                                    ChannelList.Add(new NameValue("internal", -1));
                                    break;
                                }
                            }
                        }
                    }
                    #endregion
                    break;
                case ChannelModes.PlcDevice:
                    #region DATA
                    if (Type == null)
                    {
                        for (int i = 0; i < Pdata.TargetDevices.Count; i++)
                        {
                            var Data = Pdata.TargetDevices[i];
                            string HeadData = string.Format("[CH{0}] ", Data.ChannelKey);
                            ChannelList.Add(new NameValue(HeadData + Data.PlcModelName, Data.ChannelKey));
                        }
                    }
                    else
                    {
                        for (int i = 0; i < Pdata.TargetDevices.Count; i++)
                        {
                            var Data = Pdata.TargetDevices[i];
                            foreach (DeviceCodeArea TypeItem in Type)
                            {
                                if (CheckAddressArea(CustomAuthMode, Data.AddressSetting, TypeItem))
                                {
                                    string HeadData = string.Format("[CH{0}] ", Data.ChannelKey);
                                    ChannelList.Add(new NameValue(HeadData + Data.PlcModelName, Data.ChannelKey));
                                    break;
                                }
                            }
                        }
                    }
                    #endregion
                    break;
                case ChannelModes.TargetDevice:
                    #region DATA
                    if (Type == null)
                    {
                        for (int i = 0; i < Pdata.TargetDevices.Count; i++)
                        {
                            var Data = Pdata.TargetDevices[i];
                            if (ChKey == Data.ChannelKey)
                            {
                               ChannelList.Add(new NameValue(Data.PlcModelName, Data.ChannelKey));
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < Pdata.TargetDevices.Count; i++)
                        {
                            var Data = Pdata.TargetDevices[i];
                            if (ChKey == Data.ChannelKey)
                            {
                                foreach (DeviceCodeArea TypeItem in Type)
                                {
                                    if (CheckAddressArea(CustomAuthMode, Data.AddressSetting, TypeItem))
                                    {
                                        ChannelList.Add(new NameValue(Data.PlcModelName, Data.ChannelKey));
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    break;
                    #endregion
            }

            return ChannelList;
        }

        public static bool isBitAreaOrWordArea(DeviceCodeArea compare)
        {
            // Returns true only for the Bit_1 area, and false for every wider area and for None.
            bool isBit = false;
            if (compare == DeviceCodeArea.Bit_1)
            {
                isBit = true;
            }
            else
            {
                return false;
            }
            return isBit;
        }

        public static bool isBitAreaOrWordArea(Byte devcode)
        {
            // True for codes 0x10-0x2F, the Bit_1 block of the one-argument GetDevCodeArea.
            return isBitAreaOrWordArea(GetDevCodeArea(devcode));
        }

        public static bool isDeviceSizeArea(ProjectData Pdata, Byte CheckSize)
        {
            // True when the target machine or any target device has a device type that supports
            // the size, as CheckAddressDevCounterArea decides.
            bool Check = false;
            #region DATA
            if (Pdata.TargetMachine != null)
            {
                if (CheckAddressDevCounterArea(Pdata.TargetMachine.AddressSetting, CheckSize))
                    Check = true;
            }

            if (Pdata.TargetDevices != null)
            {
                for (int i = 0; i < Pdata.TargetDevices.Count; i++)
                {
                    var Data = Pdata.TargetDevices[i];
                    if (CheckAddressDevCounterArea(Data.AddressSetting, CheckSize))
                    {
                        Check = true;
                        break;
                    }
                }
            }
            #endregion
            return Check;
        }

        public static bool isDeviceCodeArea(ProjectData Pdata, DeviceCodeArea Check)
        {
            // True when any device type of the target machine or of a target device lies in the
            // given area. TargetMachine and TargetDevices must be non-null.
            bool returnData = false;
            if (Pdata.TargetMachine.AddressSetting.Count != 0)
            {
                if (Pdata.TargetMachine.AddressSetting.Exists(data => AddressFunc.GetDevCodeArea(data.devCode) == Check))
                    returnData = true;
            }
            if (Pdata.TargetDevices.Count != 0)
            {
                if (Pdata.TargetDevices.Exists(data =>
                    data.AddressSetting.Exists(data2 => AddressFunc.GetDevCodeArea(data2.devCode) == Check)
                    ))
                    returnData = true;
            }
            return returnData;
        }

        public static bool isInternalArea(ProjectData Pdata, AddressData Addr)
        {
            // True only when the address's device code exists on the target machine and on no
            // target device; a code shared with a target device counts as not internal.
            bool returnData = false;
            if (Pdata.TargetMachine.AddressSetting.Count != 0)
            {
                if (Pdata.TargetMachine.AddressSetting.Exists(data => data.devCode == Addr.Device.DevCode))
                    returnData = true;
            }
            if (Pdata.TargetDevices.Count != 0)
            {
                if (Pdata.TargetDevices.Exists(data =>
                    data.AddressSetting.Exists(data2 => data2.devCode == Addr.Device.DevCode)
                    ))
                    returnData = false;
            }
            return returnData;
        }
        public static bool isProjectDataContainAddress(ProjectData Pdata,AddressData Addr)
        {
            // True when the device code appears among the target machine's types or, failing that,
            // among any target device's types. Only the code is compared, not the channel.
            bool returnData = false;
            if (Pdata.TargetMachine.AddressSetting.Count != 0)
            {
                if (Pdata.TargetMachine.AddressSetting.Exists(data => data.devCode == Addr.Device.DevCode))
                    returnData = true;
            }
            if(!returnData)
            {
                if (Pdata.TargetDevices.Count != 0)
                {
                    if (Pdata.TargetDevices.Exists(data =>
                        data.AddressSetting.Exists(data2 => data2.devCode == Addr.Device.DevCode)
                        ))
                        returnData = true;
                }
            }
            return returnData;
        }

        public static DeviceCodeArea GetDevCodeArea(Byte DevCode)
        {
            // Maps a device code to its area in blocks of 0x20: 0x10-0x2F Bit_1, 0x30-0x4F Bit_8,
            // 0x50-0x6F Bit_16, 0x70-0x8F Bit_32 and 0x90-0xAF Bit_64. For example, 0x55 is
            // Bit_16; codes below 0x10 or above 0xAF give None.
            if (DevCode >= 0x10 && DevCode <= 0x2f)
            {
                return DeviceCodeArea.Bit_1;
            }
            else if (DevCode >= 0x30 && DevCode <= 0x4f)
            {
                return DeviceCodeArea.Bit_8;
            }
            else if (DevCode >= 0x50 && DevCode <= 0x6f)
            {
                return DeviceCodeArea.Bit_16;
            }
            else if (DevCode >= 0x70 && DevCode <= 0x8f)
            {
                return DeviceCodeArea.Bit_32;
            }
            else if (DevCode >= 0x90 && DevCode <= 0xAF)
            {
                return DeviceCodeArea.Bit_64;
            }
            else
                return DeviceCodeArea.None;
        }

        /// <summary>
        /// Miledor mode uses the full blocks. Other modes accept in each half-block only the low
        /// nibbles 0x0-0xC and 0xF. Example: 0x1D and 0x1E are None here but Bit_1 in the
        /// one-argument overload.
        /// </summary>
        public static DeviceCodeArea GetDevCodeArea(Byte DevCode, CustomAuthMods Mode)
        {
            if (Mode == CustomAuthMods.Miledor)
            {
                if (DevCode >= 0x10 && DevCode <= 0x2f)
                {
                    return DeviceCodeArea.Bit_1;
                }
                else if (DevCode >= 0x30 && DevCode <= 0x4f)
                {
                    return DeviceCodeArea.Bit_8;
                }
                else if (DevCode >= 0x50 && DevCode <= 0x6f)
                {
                    return DeviceCodeArea.Bit_16;
                }
                else if (DevCode >= 0x70 && DevCode <= 0x8f)
                {
                    return DeviceCodeArea.Bit_32;
                }
                else if (DevCode >= 0x90 && DevCode <= 0xAF)
                {
                    return DeviceCodeArea.Bit_64;
                }
            }
            else
            {
                if (DevCode >= 0x10 && DevCode <= 0x1C
                || DevCode == 0x1F
                || DevCode >= 0x20 && DevCode <= 0x2C
                || DevCode == 0x2F)
                {
                    return DeviceCodeArea.Bit_1;
                }
                else if (DevCode >= 0x30 && DevCode <= 0x3C
                         || DevCode == 0x3F
                         || DevCode >= 0x40 && DevCode <= 0x4C
                         || DevCode == 0x4F)
                {
                    return DeviceCodeArea.Bit_8;
                }
                else if (DevCode >= 0x50 && DevCode <= 0x5C
                         || DevCode == 0x5F
                         || DevCode >= 0x60 && DevCode <= 0x6C
                         || DevCode == 0x6F)
                {
                    return DeviceCodeArea.Bit_16;
                }
                else if (DevCode >= 0x70 && DevCode <= 0x7C
                         || DevCode == 0x7F
                         || DevCode >= 0x80 && DevCode <= 0x8C
                         || DevCode == 0x8F)
                {
                    return DeviceCodeArea.Bit_32;
                }
                else if (DevCode >= 0x90 && DevCode <= 0x9C
                         || DevCode == 0x9F
                         || DevCode >= 0xA0 && DevCode <= 0xAC
                         || DevCode == 0xAF)
                {
                    return DeviceCodeArea.Bit_64;
                }
            }
            return DeviceCodeArea.None;
        }
        #endregion

        #region ADDRESS_FUNCTION
        public static string InvaildCheckAddressDataString(ProjectData mProjectData, AddressData Data, ref Boolean isAddressErrorCheck)
        {
            // Turns address validation into a message for display. A DeviceAddress that fails
            // validation sets isAddressErrorCheck and returns the resource text for a missing tag
            // or a bad address; GetAppResource is given a fallback text for the case where the key
            // has no resource. Null, struct and DB addresses report no error, and any other
            // address type leaves isAddressErrorCheck as it was passed in.
            string returnData = "";
            bool isTagError = false;
            if (Data == null)
            {
                isAddressErrorCheck = false;
                return "";
            }
            switch (Data.AddressType)
            {
                case AddressTargetType.DeviceAddress:
                    // isTagError starts as false here because InvaildCheckAddressData only ever
                    // sets it to true.
                    if (!AddressFunc.InvaildCheckAddressData(mProjectData, Data, ref isTagError))
                    {

                        isAddressErrorCheck = true;
                        if (isTagError)
                            returnData = sydetro.iasm.Module.GetAppResource("__SYS_0000", "태그값이 존재하지 않습니다.", "", "", "");
                        else
                            returnData = sydetro.iasm.Module.GetAppResource("__SYS_0001", "주소값이 올바르지 않습니다.", "", "", "");
                    }
                    else
                        isAddressErrorCheck = false;
                    break;
                case AddressTargetType.StructAddress:
                    isAddressErrorCheck = false;
                    break;
                case AddressTargetType.DBAddress:
                    isAddressErrorCheck = false;
                    break;
            }
            return returnData;
        }

        public static bool InvaildCheckAddressData(ProjectData mProjectData, AddressData Data, ref bool isTagError)
        {
            // An address is valid when it is a DeviceAddress with a Device whose tag exists (for a
            // tag address) or whose packed address fits the device type's element ranges. Null
            // data, struct and DB addresses are invalid, and an address type outside these cases
            // is reported as valid. isTagError is set only when the tag check fails and is never
            // cleared, so callers must pass false.
            if (Data == null) return false;
            bool returnData = true;
            switch (Data.AddressType)
            {
                case AddressTargetType.DeviceAddress:
                    if (Data.Device == null) return false;
                    if (Data.Device.UseTag)
                    {
                        if (!CheckAddressDataOnlyTag(mProjectData, Data))
                        {
                            isTagError = true;
                            return false;
                        }
                    }
                    else
                    {
                        if (!CheckAddressDataOnlyAddress(mProjectData, Data))
                            return false;
                    }
                    break;
                case AddressTargetType.StructAddress:
                    returnData = false;
                    break;
                case AddressTargetType.DBAddress:
                    returnData = false;
                    break;
            }

            return returnData;
        }

        public static bool InvaildCheckStationDataAndChangeAsRangeValue(ProjectData mProjectData, AddressData Data)
        {
            // Moves a device address's station into the range of the target device whose
            // ChannelKey matches, replacing a station out of range with StationNoMin. A channel
            // with no matching target device is left unchanged, and the method returns true in
            // every case.
            switch (Data.AddressType)
            {
                case AddressTargetType.DeviceAddress:
                    short stationno = Data.Device.StationNo;
                    Int32 chno = Data.Device.ChannelNo;
                    
                    foreach(var data in mProjectData.TargetDevices)
                    {
                        if(data.ChannelKey == chno)
                        {
                            Byte stationMin = data.StationNoMin;
                            Byte stationMax = data.StationNoMax;
                            if (!AddressFunc.MinMaxContainCheck(stationno, new List<uint>() { stationMin }, new List<uint>() { stationMax }))
                                Data.Device.StationNo = stationMin;
                            break;
                        }
                    }
                    break;
                case AddressTargetType.StructAddress:
                    break;
                case AddressTargetType.DBAddress:
                    break;
            }
            return true;
        }

        public static bool CheckAddressDataOnlyAddress(ProjectData Data, Byte DevCode, Int32 ChannelNo, uint AddressDevice)
        {
            // Checks that a packed DevAddress is valid for the device type with this code on this
            // channel. Each element value is unpacked with the same mixed-radix arithmetic as
            // PlcElementInfoToConvert, and it must lie in one of its ranges and be a multiple of
            // its increaseRate. Example with elements [1..99] at rate 1 and [0..15] at rate 2:
            // address 37 unpacks to (2, 5), and 5 is not a multiple of 2, so it is invalid; 36
            // gives (2, 4) and is valid. Code 0 and a type without elements are invalid.
            if (DevCode == 0) return false;
            PLCDeviceInfo plcinfo = AddressFunc.GetPLCDeviceInfo(Data, DevCode, ChannelNo);
            if (plcinfo == null) return false;
            if (plcinfo.pElementInfo.Count == 0) return false;

            List<PlcElementInfo> itemcopy = new List<PlcElementInfo>();
            foreach (PlcElementInfo item in plcinfo.pElementInfo)
            {
                PlcElementInfo temp = new PlcElementInfo();
                temp = sydetro.iasm.Convert.CopyHwCommStruct<PlcElementInfo>(item);
                itemcopy.Add(temp);
            }


            bool isTrue = true;
            for (int i = 0; i < itemcopy.Count; i++)
            {
                PlcElementInfo itemCurrent = itemcopy[i];
                // For the first element, the address is divided by the product of every later
                // element's radix (its largest range maximum plus one). A single-element type
                // lands here with a product of 1, so its value is the whole address.
                if (i == 0)
                {
                    uint Calcul = 1;
                    for (int j = 1; j < itemcopy.Count; j++)
                    {
                        uint indexMax = itemcopy[j].pElementRangeMax.Max() + 1;
                        Calcul *= indexMax;
                    }

                    itemCurrent.Value = (int)(AddressDevice / Calcul);
                    if (!AddressFunc.MinMaxContainCheck(itemCurrent.Value, itemCurrent.pElementRangeMin, itemCurrent.pElementRangeMax))
                    {
                        isTrue = false;
                        break;
                    }
                    if (itemCurrent.increaseRate != 1)
                    {
                        if (itemCurrent.Value % itemCurrent.increaseRate != 0)
                        {
                            isTrue = false;
                            break;
                        }
                    }
                }
                else if (i == itemcopy.Count - 1)
                {
                    // For the last element, the loop recomputes a suffix product for each j. Only
                    // the last pass, j = i - 1, is kept; its product is this element's own radix,
                    // so the value is the address modulo that radix.
                    uint Calcul = 1;
                    for (int j = 0; j < i; j++)
                    {
                        uint CalculCore = 1;
                        for (int k = 1 + j; k < itemcopy.Count; k++)
                        {
                            uint indexMax = itemcopy[k].pElementRangeMax.Max() + 1;
                            CalculCore *= indexMax;
                        }
                        Calcul =AddressDevice % CalculCore;
                    }
                    itemCurrent.Value = (int)Calcul;
                    if (!AddressFunc.MinMaxContainCheck(itemCurrent.Value, itemCurrent.pElementRangeMin, itemCurrent.pElementRangeMax))
                    {
                        isTrue = false;
                        break;
                    }
                    if (itemCurrent.increaseRate != 1)
                    {
                        if (itemCurrent.Value % itemCurrent.increaseRate != 0)
                        {
                            isTrue = false;
                            break;
                        }
                    }
                }
                else
                {
                    // For a middle element, the address is taken modulo the product of the radices
                    // from this element onward, then divided by the product of the radices after
                    // it. Example with radices 10 and 8 after the first element: address 123 gives
                    // 123 % 80 = 43, and 43 / 8 = 5.
                    uint CalculLeft = 1;
                    for (int j = 0; j < i; j++)
                    {
                        uint CalculCore = 1;
                        for (int k = 1 + j; k < itemcopy.Count; k++)
                        {
                            uint indexMax = itemcopy[k].pElementRangeMax.Max() + 1;
                            CalculCore *= indexMax;
                        }
                        CalculLeft = AddressDevice % CalculCore;
                    }
                    uint CalculRight = 1;
                    for (int j = i + 1; j < itemcopy.Count; j++)
                    {
                        uint indexMax = itemcopy[j].pElementRangeMax.Max() + 1;
                        CalculRight *= indexMax;
                    }

                    itemCurrent.Value = (int)(CalculLeft / CalculRight);
                    if (!AddressFunc.MinMaxContainCheck(itemCurrent.Value, itemCurrent.pElementRangeMin, itemCurrent.pElementRangeMax))
                    {
                        isTrue = false;
                        break;
                    }
                    if (itemCurrent.increaseRate != 1)
                    {
                        if (itemCurrent.Value % itemCurrent.increaseRate != 0)
                        {
                            isTrue = false;
                            break;
                        }
                    }
                }
            }
            return isTrue;
        }

        public static bool CheckAddressDataOnlyAddress(PLCDeviceInfo SelectPLCInfo, Byte DevCode, Int32 ChannelNo, uint AddressDevice)
        {
            // Same validation as the ProjectData overload, but using the supplied device type
            // directly; DevCode 0 is not rejected here.
            bool isTrue = true;
            if (SelectPLCInfo.pElementInfo.Count == 0) return false;

            List<PlcElementInfo> itemcopy = new List<PlcElementInfo>();
            foreach (PlcElementInfo item in SelectPLCInfo.pElementInfo)
            {
                PlcElementInfo temp = new PlcElementInfo();
                temp = sydetro.iasm.Convert.CopyHwCommStruct<PlcElementInfo>(item);
                itemcopy.Add(temp);
            }


            for (int i = 0; i < itemcopy.Count; i++)
            {
                PlcElementInfo itemCurrent = itemcopy[i];
                if (i == 0)
                {
                    uint Calcul = 1;
                    for (int j = 1; j < itemcopy.Count; j++)
                    {
                        uint indexMax = itemcopy[j].pElementRangeMax.Max() + 1;
                        Calcul *= indexMax;
                    }

                    itemCurrent.Value = (int)(AddressDevice / Calcul);
                    if (!AddressFunc.MinMaxContainCheck(itemCurrent.Value, itemCurrent.pElementRangeMin, itemCurrent.pElementRangeMax))
                    {
                        isTrue = false;
                        break;
                    }
                    if (itemCurrent.increaseRate != 1)
                    {
                        if (itemCurrent.Value % itemCurrent.increaseRate != 0)
                        {
                            isTrue = false;
                            break;
                        }
                    }
                }
                else if (i == itemcopy.Count - 1)
                {
                    uint Calcul = 1;
                    for (int j = 0; j < i; j++)
                    {
                        uint CalculCore = 1;
                        for (int k = 1 + j; k < itemcopy.Count; k++)
                        {
                            uint indexMax = itemcopy[k].pElementRangeMax.Max() + 1;
                            CalculCore *= indexMax;
                        }
                        Calcul = AddressDevice % CalculCore;
                    }
                    itemCurrent.Value = (int)Calcul;
                    if (!AddressFunc.MinMaxContainCheck(itemCurrent.Value, itemCurrent.pElementRangeMin, itemCurrent.pElementRangeMax))
                    {
                        isTrue = false;
                        break;
                    }
                    if (itemCurrent.increaseRate != 1)
                    {
                        if (itemCurrent.Value % itemCurrent.increaseRate != 0)
                        {
                            isTrue = false;
                            break;
                        }
                    }
                }
                else
                {
                    uint CalculLeft = 1;
                    for (int j = 0; j < i; j++)
                    {
                        uint CalculCore = 1;
                        for (int k = 1 + j; k < itemcopy.Count; k++)
                        {
                            uint indexMax = itemcopy[k].pElementRangeMax.Max() + 1;
                            CalculCore *= indexMax;
                        }
                        CalculLeft = AddressDevice % CalculCore;
                    }
                    uint CalculRight = 1;
                    for (int j = i + 1; j < itemcopy.Count; j++)
                    {
                        uint indexMax = itemcopy[j].pElementRangeMax.Max() + 1;
                        CalculRight *= indexMax;
                    }

                    itemCurrent.Value = (int)(CalculLeft / CalculRight);
                    if (!AddressFunc.MinMaxContainCheck(itemCurrent.Value, itemCurrent.pElementRangeMin, itemCurrent.pElementRangeMax))
                    {
                        isTrue = false;
                        break;
                    }
                    if (itemCurrent.increaseRate != 1)
                    {
                        if (itemCurrent.Value % itemCurrent.increaseRate != 0)
                        {
                            isTrue = false;
                            break;
                        }
                    }
                }
            }
            return isTrue;
        }

        public static bool CheckAddressDataOnlyAddress(ProjectData mProjectData, AddressData Data)
        {
            // Only a DeviceAddress can be valid, and it is checked by code, channel and packed
            // address. Struct and DB addresses are always invalid.
            bool returnData = false;
            switch (Data.AddressType)
            {
                case AddressTargetType.DeviceAddress:
                    if (Data.Device == null) return false;
                    returnData = AddressFunc.CheckAddressDataOnlyAddress(mProjectData, Data.Device.DevCode, Data.Device.ChannelNo, Data.Device.DevAddress);
                    break;
                case AddressTargetType.StructAddress:
                    if (Data.Struct == null) return false;
                    returnData = false;
                    break;
                case AddressTargetType.DBAddress:
                    if (Data.DB == null) return false;
                    returnData = false;
                    break;
            }
            return returnData;
        }

        private static bool CheckAddressDataOnlyTag(ProjectData mProjectData, AddressData Data)
        {
            // True only for a DeviceAddress whose TagGroupKey names an existing tag group that
            // contains an item with its TagID.
            bool isSearch = false;
            switch (Data.AddressType)
            {
                case AddressTargetType.DeviceAddress:
                    if (Data.Device == null) return false;
                    if (mProjectData.AllTag.AllTagList.Count == 0) return isSearch;
                    if (mProjectData.AllTag.AllTagList.Exists(data => data.GroupKey == Data.Device.TagGroupKey))
                    {
                        var Target = mProjectData.AllTag.AllTagList.Find(data => data.GroupKey == Data.Device.TagGroupKey);
                        if (Target.TagItem.Count != 0)
                        {
                            if (Target.TagItem.Exists(data => data.TagID == Data.Device.TagID))
                            {
                                isSearch = true;
                            }
                            else
                            {
                                return isSearch;
                            }
                        }
                        else
                        {
                            return isSearch;
                        }
                    }
                    else
                    {
                        return isSearch;
                    }
                    break;
                case AddressTargetType.StructAddress:
                    isSearch = false;
                    break;
                case AddressTargetType.DBAddress:
                    isSearch = false;
                    break;
            }
            return isSearch;
        }

        public static void GETALLAddressData(ProjectData TransPData, HwCommStruct Source, ref List<TransAddressInfo> TransAddressInfos)
        {
            // First half of moving addresses to another project. Every AddressData found in Source
            // is grouped with others that share its channel, code, address and station; tag
            // addresses and code 0 are skipped. Each new group gets TransAddressData, the address
            // to use in TransPData. It is the same address when TransPData has the code and the
            // address fits its element ranges, and an empty device otherwise.
            // SETALLAddressDataChange then writes TransAddressData back into every grouped
            // AddressData.
            List<PropertyTypeList> Result = new List<PropertyTypeList>();
            COMMDEFINE.GetPropertyListByType(Result, Source, typeof(AddressData), true);

            for (int i = 0; i < Result.Count; i++)
            {
                if (Result[i] == null) continue;
                AddressData AddrData = (AddressData)Result[i].Target;
                if (AddrData == null) continue;
                if (AddrData.Device == null) continue;
                if (AddrData.Device.UseTag) continue;

                if (AddrData.Device.DevCode == 0) continue;
                // Groups are matched on all four device fields, so a second reference to the same
                // address is only added to the existing group's AddressDatas.
                TransAddressInfo CheckList = TransAddressInfos.Find(data => data.CheckAddressData.Device.ChannelNo == AddrData.Device.ChannelNo
                                                                && data.CheckAddressData.Device.DevCode == AddrData.Device.DevCode
                                                                && data.CheckAddressData.Device.DevAddress == AddrData.Device.DevAddress
                                                                && data.CheckAddressData.Device.StationNo == AddrData.Device.StationNo);
                if (CheckList == null)
                {
                    CheckList = new TransAddressInfo();
                    CheckList.CheckAddressData = new AddressData();
                    CheckList.CheckAddressData.Device = new DeviceAddress();
                    CheckList.CheckAddressData.AddressType = AddressTargetType.DeviceAddress;

                    CheckList.CheckAddressData = sydetro.iasm.Convert.CopyHwCommStruct<AddressData>(AddrData);

                    CheckList.TransAddressData = new AddressData();
                    CheckList.TransAddressData.AddressType = AddressTargetType.DeviceAddress;
                    CheckList.TransAddressData.Device = new DeviceAddress();

                    // The code is looked up across the whole project, and then the packed address
                    // is validated on the original channel.
                    if (isProjectDataContainAddress(TransPData, CheckList.CheckAddressData))
                    {
                        if (CheckAddressDataOnlyAddress(TransPData,
                                                    CheckList.CheckAddressData.Device.DevCode,
                                                    CheckList.CheckAddressData.Device.ChannelNo,
                                                    CheckList.CheckAddressData.Device.DevAddress))
                            CheckList.TransAddressData = sydetro.iasm.Convert.CopyHwCommStruct<AddressData>(AddrData);
                    }


                    // The object found in Source itself is kept in AddressDatas, so
                    // SETALLAddressDataChange can change it in place.
                    CheckList.AddressDatas.Add(AddrData);

                    TransAddressInfos.Add(CheckList);
                }
                else
                {
                    CheckList.AddressDatas.Add(AddrData);
                }
            }
        }

        /// <summary>
        /// Tag entries are grouped by channel, code, address and station.
        /// </summary>
        public static void GETALLAddressDataTag(ProjectData TransPData, TagDataSubItem TagSubitem, ref List<TransAddressInfo> TransAddressInfos)
        {

            // Tag counterpart of GETALLAddressData. A new group's CheckAddressData is built from
            // the tag's own fields, and the tag item is kept in TAGAddressDatas so
            // SETALLAddressDataChange can rewrite it. Tags with code 0 are ignored.
            if (TagSubitem.DevCode == 0) return;
            TransAddressInfo CheckList = TransAddressInfos.Find(data => data.CheckAddressData.Device.ChannelNo == TagSubitem.ChannelNo
                                                                && data.CheckAddressData.Device.DevCode == TagSubitem.DevCode
                                                                && data.CheckAddressData.Device.DevAddress == TagSubitem.DeviceAddress
                                                                && data.CheckAddressData.Device.StationNo == TagSubitem.StationNo);
            if (CheckList == null)
            {
                CheckList = new TransAddressInfo();
                CheckList.CheckAddressData = new AddressData();
                CheckList.CheckAddressData.AddressType = AddressTargetType.DeviceAddress;
                CheckList.CheckAddressData.Device = new DeviceAddress();
                CheckList.CheckAddressData.Device.ChannelNo = TagSubitem.ChannelNo;
                CheckList.CheckAddressData.Device.StationNo = TagSubitem.StationNo;
                CheckList.CheckAddressData.Device.DevCode = TagSubitem.DevCode;
                CheckList.CheckAddressData.Device.DevAddress = TagSubitem.DeviceAddress;


                CheckList.TransAddressData = new AddressData();
                CheckList.TransAddressData.AddressType = AddressTargetType.DeviceAddress;
                CheckList.TransAddressData.Device = new DeviceAddress();


                if (isProjectDataContainAddress(TransPData, CheckList.CheckAddressData))
                {
                    if (CheckAddressDataOnlyAddress(TransPData,
                                                CheckList.CheckAddressData.Device.DevCode,
                                                CheckList.CheckAddressData.Device.ChannelNo,
                                                CheckList.CheckAddressData.Device.DevAddress))
                    {
                        CheckList.TransAddressData = sydetro.iasm.Convert.CopyHwCommStruct<AddressData>(CheckList.CheckAddressData);
                    }
                }

                CheckList.TAGAddressDatas.Add(TagSubitem);

                TransAddressInfos.Add(CheckList);
            }
            else
            {
                CheckList.TAGAddressDatas.Add(TagSubitem);
            }
        }

        public static void SETALLAddressDataChange(ProjectData PData, ProjectData TransPData, List<TransAddressInfo> TransAddressInfos)
        {
            // Second half of the move. Every AddressData and tag item that GETALLAddressData or
            // GETALLAddressDataTag grouped receives the channel, station, code and address of the
            // group's TransAddressData. A group that did not validate carries an empty device, so
            // its members get the field values of a new DeviceAddress.
            foreach (TransAddressInfo item in TransAddressInfos)
            {
                if (item.TransAddressData == null) continue;
                foreach (AddressData addr in item.AddressDatas)
                {
                    addr.Device.ChannelNo = item.TransAddressData.Device.ChannelNo;
                    addr.Device.StationNo = item.TransAddressData.Device.StationNo;
                    addr.Device.DevCode = item.TransAddressData.Device.DevCode;
                    addr.Device.DevAddress = item.TransAddressData.Device.DevAddress;
                }
                for (int i = 0; i < item.TAGAddressDatas.Count; i++)
                {
                    var tag = item.TAGAddressDatas[i];
                    tag.ChannelNo = item.TransAddressData.Device.ChannelNo;
                    tag.StationNo = item.TransAddressData.Device.StationNo;
                    tag.DevCode = item.TransAddressData.Device.DevCode;
                    tag.DeviceAddress = item.TransAddressData.Device.DevAddress;
                    // A tag's DeviceName comes from a "DeviceName" tag on TransAddressData when
                    // one is set; otherwise it is the display text of the new address in
                    // TransPData.
                    var deviceName = item.TransAddressData.GetTag("DeviceName");
                    if (deviceName != null)
                    {
                        tag.DeviceName = deviceName.ToString();
                    }
                    else
                    {
                        tag.DeviceName = AddressFunc.GetAddressDisplay(TransPData, item.TransAddressData);
                    }
                }


            }
        }

        public static void CopyAddressChange(ProjectData CurrentPdata, HwCommStruct Source)
        {
            // Rewrites the addresses inside Source so they fit CurrentPdata. Each tag address is
            // replaced by a new empty DeviceAddress. The other addresses are grouped, and each
            // group is checked against CurrentPdata by code and packed address. Every member then
            // receives either its group's own address, or the fields of an empty DeviceAddress
            // when the check fails.
            List<TransAddressInfo> TransAddressInfos = new List<TransAddressInfo>();
            List<PropertyTypeList> Result = new List<PropertyTypeList>();
            COMMDEFINE.GetPropertyListByType(Result, Source, typeof(AddressData), true);
            if (Result.Count > 0)
            {
                for (int i = 0; i < Result.Count; i++)
                {
                    if (Result[i] == null) continue;
                    AddressData AddrData = (AddressData)Result[i].Target;
                    if (AddrData == null) continue;
                    if (AddrData.Device == null) continue;
                    if (AddrData.Device.UseTag)
                    {
                        AddrData.AddressType = AddressTargetType.DeviceAddress;
                        AddrData.Device = new DeviceAddress();
                        continue;
                    }    

                    TransAddressInfo CheckList = TransAddressInfos.Find(data => data.CheckAddressData.Device.ChannelNo == AddrData.Device.ChannelNo && data.CheckAddressData.Device.ChannelNo == AddrData.Device.DevCode
                    && data.CheckAddressData.Device.DevCode == AddrData.Device.DevAddress);
                    if (CheckList == null)
                    {
                        CheckList = new TransAddressInfo();
                        CheckList.CheckAddressData = new AddressData();
                        CheckList.CheckAddressData = sydetro.iasm.Convert.CopyHwCommStruct<AddressData>(AddrData);
                        CheckList.AddressDatas.Add(AddrData);
                        TransAddressInfos.Add(CheckList);
                    }
                    else
                    {
                        CheckList.AddressDatas.Add(AddrData);
                    }
                }
                foreach (TransAddressInfo item in TransAddressInfos)
                {
                    // TransAddressData starts as an empty device and is replaced only when the
                    // group's address is valid in CurrentPdata.
                    item.TransAddressData = new AddressData();
                    item.TransAddressData.Device = new DeviceAddress();
                    item.TransAddressData.AddressType = AddressTargetType.DeviceAddress;

                    if (isProjectDataContainAddress(CurrentPdata, item.CheckAddressData))
                    {
                        if (CheckAddressDataOnlyAddress(CurrentPdata, 
                            item.CheckAddressData.Device.DevCode,
                            item.CheckAddressData.Device.ChannelNo, 
                            item.CheckAddressData.Device.DevAddress))
                        {
                            item.TransAddressData = sydetro.iasm.Convert.CopyHwCommStruct<AddressData>(item.CheckAddressData);
                        }
                    }
                    foreach (AddressData temp in item.AddressDatas)
                    {
                        temp.Device.ChannelNo = item.TransAddressData.Device.ChannelNo;
                        temp.Device.StationNo = item.TransAddressData.Device.StationNo;
                        temp.Device.DevCode = item.TransAddressData.Device.DevCode;
                        temp.Device.DevAddress = item.TransAddressData.Device.DevAddress;
                    }
                }
            }
        }

        public static bool AddressDataInVaildChange(ProjectData CurrentPdata, AddressData ChangeData)
        {
            // Keeps a non-tag address that exists and is valid in CurrentPdata, and returns true.
            // Any other address, including every tag address, has its Device replaced by a new
            // DeviceAddress and returns false. ChangeData.Device must be non-null.
            bool isReturn = false;
            if (ChangeData == null) return isReturn;
                if (!ChangeData.Device.UseTag)
                {
                    if (isProjectDataContainAddress(CurrentPdata,ChangeData))
                    {
                        if (CheckAddressDataOnlyAddress(CurrentPdata, ChangeData))
                        {
                            isReturn = true;
                        }
                        else
                        {
                            ChangeData.Device = new DeviceAddress();
                            ChangeData.AddressType = AddressTargetType.DeviceAddress;
                        }
                    }
                    else
                    {
                        ChangeData.Device = new DeviceAddress();
                        ChangeData.AddressType = AddressTargetType.DeviceAddress;
                    }
                }
                else
                {
                    ChangeData.Device = new DeviceAddress();
                    ChangeData.AddressType = AddressTargetType.DeviceAddress;
                }
        
            return isReturn;
        }

        public static List<PLCDeviceInfo> GetPLCDeviceInfos(ProjectData mPdata, Int32 Chkey)
        {
            // Returns the device type list for a channel. Channel 0 gives the target machine's
            // AddressSetting, and any other key the AddressSetting of the target device with that
            // ChannelKey. The project's own list object is returned, so changes to it change the
            // project. An unknown key gives a new empty list.
            List<PLCDeviceInfo> returnData = new List<PLCDeviceInfo>();
            if (Chkey == 0)
            {
                returnData = mPdata.TargetMachine.AddressSetting;
            }
            else
            {
                for (int i = 0; i < mPdata.TargetDevices.Count; i++)
                {
                    if (mPdata.TargetDevices[i].ChannelKey == Chkey)
                    {
                        returnData = mPdata.TargetDevices[i].AddressSetting;
                        break;
                    }
                }
            }
            return returnData;
        }
        public static PLCDeviceInfo GetPLCDeviceInfo(ProjectData mPdata, Byte devcode, ref Int32 ChKey)
        {
            // Finds a device type by code alone, searching the target machine first and then the
            // target devices in list order. The first match wins, and its channel key is written
            // to ChKey (0 for the machine). Returns null when nothing matches, leaving ChKey
            // unchanged.
            PLCDeviceInfo returnData = new PLCDeviceInfo();
            if (mPdata.TargetMachine != null)
            {
                foreach (PLCDeviceInfo items in mPdata.TargetMachine.AddressSetting)
                {
                    if (items.devCode == devcode)
                    {
                        returnData = items;
                        ChKey = 0;
                        return returnData;
                    }
                }
            }

            for (int i = 0; i < mPdata.TargetDevices.Count; i++)
            {

                foreach (PLCDeviceInfo items in mPdata.TargetDevices[i].AddressSetting)
                {
                    if (items.devCode == devcode)
                    {
                        ChKey = mPdata.TargetDevices[i].ChannelKey;
                        returnData = items;
                        return returnData;
                    }
                }

            }
            return null;
        }

        public static PLCDeviceInfo GetPLCDeviceInfo(ProjectData mPdata, Byte devcode, int Chkey)
        {
            // Finds a device type by code within one channel. When nothing matches, it returns a
            // new PLCDeviceInfo rather than null, so a missing type appears as an empty
            // PLCDeviceInfo.
            PLCDeviceInfo returnData = new PLCDeviceInfo();
            if (Chkey == 0)
            {
                if (mPdata.TargetMachine != null)
                {
                    foreach (PLCDeviceInfo items in mPdata.TargetMachine.AddressSetting)
                    {
                        if (items.devCode == devcode)
                        {
                            returnData = items;
                            break;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < mPdata.TargetDevices.Count; i++)
                {
                    if (mPdata.TargetDevices[i].ChannelKey == Chkey)
                    {
                        foreach (PLCDeviceInfo items in mPdata.TargetDevices[i].AddressSetting)
                        {
                            if (items.devCode == devcode)
                            {
                                returnData = items;
                                break;
                            }
                        }
                        break;
                    }
                }
            }
            return returnData;
        }

        public static List<PlcElementInfo> DevAddressTransPlcElementInfos(ProjectData mPdata, byte ChannelNo, byte DevCode, uint DevAddress)
        {
            // Unpacks DevAddress into element values for the device type found by code and
            // channel. The values are written into the CopyHwCommStruct result of each element,
            // and that list is returned for AddressincreseCalCul or AddressincreseCalCulFast to
            // advance.
            var plcinfo = GetPLCDeviceInfo(mPdata, DevCode, ChannelNo);

            List<PlcElementInfo> ItemInfos = new List<PlcElementInfo>();
            foreach (PlcElementInfo item in plcinfo.pElementInfo)
            {
                PlcElementInfo ItemSet = new PlcElementInfo();
                ItemSet = sydetro.iasm.Convert.CopyHwCommStruct<PlcElementInfo>(item);
                ItemInfos.Add(ItemSet);
            }

            PlcElementInfoToConvert(ItemInfos, DevAddress);
            return ItemInfos;
        }

        public static List<PlcElementInfo> DevAddressTransPlcElementInfos(PLCDeviceInfo mplcinfo, byte ChannelNo, byte DevCode, uint DevAddress)
        {
            // Same unpacking, with the device type supplied by the caller.
            List<PlcElementInfo> ItemInfos = new List<PlcElementInfo>();
            foreach (PlcElementInfo item in mplcinfo.pElementInfo)
            {
                PlcElementInfo ItemSet = new PlcElementInfo();
                ItemSet = sydetro.iasm.Convert.CopyHwCommStruct<PlcElementInfo>(item);
                ItemInfos.Add(ItemSet);
            }

            PlcElementInfoToConvert(ItemInfos, DevAddress);
            return ItemInfos;
        }

        public static void PlcElementInfoToConvert(List<PlcElementInfo> item, uint AddressDevice)
        {
            // Unpacks a packed address into element values in place by mixed-radix division. An
            // element's radix is its largest range maximum plus one, and element 0 is the most
            // significant. Example with two elements and radix 16 for the second: address 37 gives
            // 2 and 5. PlcElementInfoToReverse is the inverse.
            for (int i = 0; i < item.Count; i++)
            {
                PlcElementInfo itemCurrent = item[i];
                // The first-element branch is tested first, so a one-element list takes the whole
                // address as its value.
                if (i == 0)
                {
                    uint Calcul = 1;
                    for (int j = 1; j < item.Count; j++)
                    {
                        uint indexMax = item[j].pElementRangeMax.Max() + 1;
                        Calcul *= indexMax;
                    }

                    itemCurrent.Value = (int)(AddressDevice / Calcul);
                }
                else if (i == item.Count - 1)
                {
                    // Only the last pass of the j loop counts: its suffix product is this
                    // element's own radix, so the value is AddressDevice modulo that radix.
                    uint Calcul = 1;
                    for (int j = 0; j < i; j++)
                    {
                        uint CalculCore = 1;
                        for (int k = 1 + j; k < item.Count; k++)
                        {
                            uint indexMax = item[k].pElementRangeMax.Max() + 1;
                            CalculCore *= indexMax;
                        }
                        Calcul = AddressDevice % CalculCore;
                    }
                    itemCurrent.Value = (int)Calcul;
                }
                else
                {
                    // The address modulo the product of the radices from this element down,
                    // divided by the product of the radices below it, as in
                    // CheckAddressDataOnlyAddress.
                    uint CalculLeft = 1;
                    for (int j = 0; j < i; j++)
                    {
                        uint CalculCore = 1;
                        for (int k = 1 + j; k < item.Count; k++)
                        {
                            uint indexMax = item[k].pElementRangeMax.Max() + 1;
                            CalculCore *= indexMax;
                        }
                        CalculLeft = AddressDevice % CalculCore;
                    }
                    uint CalculRight = 1;
                    for (int j = i + 1; j < item.Count; j++)
                    {
                        uint indexMax = item[j].pElementRangeMax.Max() + 1;
                        CalculRight *= indexMax;
                    }
                    itemCurrent.Value = (int)(CalculLeft / CalculRight);
                }
            }
        }
        public static uint PlcElementInfoToReverse(List<PlcElementInfo> item)
        {
            // Packs element values into one address: each value is multiplied by the product of
            // the radices of every later element, and the results are summed. Example with radices
            // 10 and 8 after the first element: values (1, 5, 3) give 80 + 40 + 3 = 123.
            List<uint> TempDatas = new List<uint>();

            for (int i = 0; i < item.Count; i++)
            {
                PlcElementInfo itemCurrent = item[i];

                uint ReturnData = (uint)itemCurrent.Value;
                if (i != item.Count - 1)
                {
                    for (int j = i + 1; j < item.Count; j++)
                    {
                        uint indexMax = item[j].pElementRangeMax.Max() + 1;
                        ReturnData *= indexMax;
                    }
                }
                TempDatas.Add(ReturnData);
            }
            uint ReturnValue = 0;
            foreach(var e in TempDatas)
                ReturnValue += e;
            
            return ReturnValue;
        }

        public static uint GetDevAddressDefault(List<PlcElementInfo> item)
        {
            // Same packing as PlcElementInfoToReverse, but using each element's smallest range
            // minimum. The result is the lowest address the device type allows; the element values
            // themselves are not read.
            List<uint> TempDatas = new List<uint>();

            for (int i = 0; i < item.Count; i++)
            {
                PlcElementInfo itemCurrent = item[i];

                uint ReturnData = itemCurrent.pElementRangeMin.Min();
                if (i != item.Count - 1)
                {
                    for (int j = i + 1; j < item.Count; j++)
                    {
                        uint indexMax = item[j].pElementRangeMax.Max() + 1;
                        ReturnData *= indexMax;
                    }
                }
                TempDatas.Add(ReturnData);
            }
            uint ReturnValue = 0;
            foreach (var e in TempDatas)
                ReturnValue += e;

            return ReturnValue;
        }

        public static void CreateDevNames(CustomAuthMods CustomAuthMode, List<PLCDeviceInfo> data, List<DeviceCodeArea> Type, ref List<NameValue> DeviceList)
        {

            // Adds a NameValue of device name and code to DeviceList for each editable device
            // type. When Type is not null, types are filtered by area under the given mode. A type
            // is added only once, even if it matches several requested areas.
            foreach (var TypeItem in data)
            {
                if (TypeItem.bUseEdit)
                {
                    if (Type == null)
                    {
                        DeviceList.Add(new NameValue(TypeItem.devName, TypeItem.devCode));
                    }
                    else
                    {
                        foreach (DeviceCodeArea TypeAddr in Type)
                        {
                            if (GetDevCodeArea(TypeItem.devCode, CustomAuthMode) == TypeAddr)
                            {
                                DeviceList.Add(new NameValue(TypeItem.devName, TypeItem.devCode));
                                break;
                            }
                        }
                    }
                }
            }
        }

        public static void CreateDeviceDevCounterList(List<PLCDeviceInfo> data, Byte CheckSize, ref List<NameValue> DeviceList)
        {

            // Adds each editable device type that supports the given size, using the same test as
            // CoreCheckAddressDevCounterArea.
            foreach (var TypeItem in data)
            {
                if (TypeItem.bUseEdit)
                {
                    Byte DevCodebitSize = DevCodeAddressSize(TypeItem.devCode);
                    for (int j = 1; j < 9; j++)
                    {
                        if (sydetro.iasm.BitOperation.GetBit(TypeItem.devCount, j))
                        {
                            Byte Result = (Byte)(CalCulByteData[j] * DevCodebitSize);
                            if (CheckSize == Result)
                                DeviceList.Add(new NameValue(TypeItem.devName, TypeItem.devCode));
                        }
                    }
                }
            }
        }

        public static bool CheckAddressDevCounterArea(List<PLCDeviceInfo> PLCDeviceinfos, Byte CheckSize)
        {
            // True as soon as one device type in the list supports the size.
            bool returnData = false;
            foreach (PLCDeviceInfo types in PLCDeviceinfos)
            {
                bool isCheck = CoreCheckAddressDevCounterArea(types, CheckSize);
                if (isCheck)
                {
                    returnData = true;
                    return returnData;
                }
            }
            return returnData;
        }

        public static bool CoreCheckAddressDevCounterArea(PLCDeviceInfo info, Byte DeviceSize)
        {
            // True when any counter flagged in devCount, multiplied by the code's bit size and
            // cast to Byte, equals DeviceSize. Example: a Bit_16 code with a flagged counter of 4
            // supports size 64.
            bool returnData = false;
            Byte DevCodebitSize = DevCodeAddressSize(info.devCode);
            for (int j = 1; j < 9; j++)
            {
                if (sydetro.iasm.BitOperation.GetBit(info.devCount, j))
                {
                    Byte Result = (Byte)(CalCulByteData[j] * DevCodebitSize);
                    if (DeviceSize == Result)
                    {
                        returnData = true;
                        break;
                    }
                }
            }
            return returnData;
        }

        private static bool PLCElementCheckAddress(PlcElementInfo pitem, string pElementFormat, string ConvertData)
        {
            // Parses one element's text in the element's radix. When the number lies in one of the
            // element's ranges, it is stored in pitem.Value and true is returned. pitem changes
            // only on success, and T_None parses every text as 0.
            bool returnData = false;
            List<uint> CheckList = new List<uint>();
            uint check = DisplayConvertToNumber(AddressFunc.JinsuConvert(pitem.jinso), ConvertData);
            for (int j = 0; j < pitem.pElementRangeMin.Count; j++)
            {
                uint Min = pitem.pElementRangeMin[j];
                uint Max = pitem.pElementRangeMax[j];
                if (Min <= check && check <= Max)
                {
                    returnData = true;
                    pitem.Value = (int)check;
                    break;
                }

            }
            return returnData;
        }

        public static bool MinMaxContainCheck(int value, List<uint> Min, List<uint> Max)
        {
            // True when value lies within any [Min[i], Max[i]] pair; Max must have at least as
            // many entries as Min. Comparing the int with uint bounds promotes both to long, so a
            // negative value never matches.
            bool Result = false;
            for (int i = 0; i < Min.Count; i++)
            {
                uint min = Min[i];
                uint max = Max[i];
                if (min <= value && value <= max)
                {
                    Result = true;
                    break;
                }
            }
            return Result;
        }

        public static int MinMaxContainIndex(int value, List<uint> Min, List<uint> Max)
        {
            // Index of the first range that contains value, or -1 when none does. The increment
            // methods index the range lists with this result.
            int Result = -1;
            for (int i = 0; i < Min.Count; i++)
            {
                if (Max[i] >= value && Min[i] <= value)
                {
                    Result = i;
                    break;
                }
            }
            return Result;
        }

        public static bool DeviceAddressCompare(AddressData Value, AddressData Compare, bool isTotalCompare = true)
        {
            // Compares the four device fields of two addresses. When isTotalCompare is true,
            // UseTag is ignored; when it is false, UseTag must match as well. A null address or
            // null Device on either side gives false.
            if (Value == null || Compare == null)
                return false;
            if (Value.Device == null || Compare.Device == null)
                return false;

            if (isTotalCompare)
            {
                if (Value.Device.DevAddress == Compare.Device.DevAddress
                 && Value.Device.DevCode == Compare.Device.DevCode
                 && Value.Device.ChannelNo == Compare.Device.ChannelNo
                 && Value.Device.StationNo == Compare.Device.StationNo)
                {
                    return true;
                }
            }
            else
            {
                if (Value.Device.UseTag == Compare.Device.UseTag)
                {
                    if (Value.Device.DevAddress == Compare.Device.DevAddress
                     && Value.Device.DevCode == Compare.Device.DevCode
                     && Value.Device.ChannelNo == Compare.Device.ChannelNo
                     && Value.Device.StationNo == Compare.Device.StationNo)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public static bool DeviceAddressCompare(DeviceAddress Value, DeviceAddress Compare, bool isTotalCompare = true)
        {
            // DeviceAddress form of the same comparison, with the same rule for UseTag.
            if (Value == null || Compare == null)
                return false;

            if (isTotalCompare)
            {
                if (Value.DevAddress == Compare.DevAddress
                 && Value.DevCode == Compare.DevCode
                 && Value.ChannelNo == Compare.ChannelNo
                 && Value.StationNo == Compare.StationNo)
                {
                    return true;
                }
            }
            else
            {
                if (Value.UseTag == Compare.UseTag)
                {
                    if (Value.DevAddress == Compare.DevAddress
                     && Value.DevCode == Compare.DevCode
                     && Value.ChannelNo == Compare.ChannelNo
                     && Value.StationNo == Compare.StationNo)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        #endregion

        public static List<AddressData> GetAddressDataList(HwCommStruct Source)
        {
            // Collects every non-null AddressData that COMMDEFINE.GetPropertyListByType reports
            // inside Source, in the order it reports them.
            List<AddressData> returnData = new List<AddressData>();
            List<PropertyTypeList> Result = new List<PropertyTypeList>();
            COMMDEFINE.GetPropertyListByType(Result, Source, typeof(AddressData), true);
            if (Result.Count > 0)
            {
                for (int i = 0; i < Result.Count; i++)
                {
                    if (Result[i] == null) continue;
                    AddressData AddrData = (AddressData)Result[i].Target;
                    if (AddrData != null)
                        returnData.Add(AddrData);
                }
            }
            return returnData;
        }
    }
}
