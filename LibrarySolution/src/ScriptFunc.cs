/*
 * Builds and checks the script text form of a device address: a bracketed, colon-separated string
 * whose third field is the device code and whose last field is a data type letter. Each builder
 * wraps the display text from AddressFunc.GetAddressDisplay in "@[", a type suffix and "]", then
 * inserts the device code after the second colon. GetStringAddressScript reverses that: it takes
 * the code out, rejoins the other fields, and has AddressFunc parse the address and check its
 * range. The builders clear UseTag on the address object passed in before formatting. DeviceRWinfo
 * only groups an address with a value and its type.
 */
using sydetro;
using System;
using System.Windows;

namespace LibrarySolution
{
    public static class ScriptFunc
    {
       
        public static void Init()
        {
           
        }

        #region 스토리텔러 입력값 제어

        /// <summary>
        /// 스토리텔러에 문자열로 입력하는 주소를 체크 합니다.
        /// </summary>
        /// <param name="Pdata">프로젝트 DATA 정보</param>
        /// <param name="ValueData">문자열 주소 정보</param>
        public static bool GetStringAddressScript(ProjectData Pdata,string ValueData)
        {
            bool ret = true;
            // The input must split into exactly five fields on ":". Field 2 is the device code and
            // the last field is the data type. For example, the fields p0, p1, 7, p3, w give code
            // "7", type "w", and address text "p0:p1:p3" for AddressFunc to parse.
            string[] arrValue = ExtensionString.Split(ValueData, ":");

            if (arrValue.Length != 5) //@[::::] => 5개
            {
                return false;
            }

            // The type is normalized with ToTrimLower, and the checks below compare it with
            // lowercase literals.
            string sDataType = ExtensionString.ToTrimLower(arrValue[arrValue.Length - 1]);
            string strTemp = "";
            string sDevCode = "";
            // Rebuilds the address from fields 0, 1 and 3. The first two get a trailing ":", field
            // 3 (the last one before the type) is appended without one, and field 2 is kept apart
            // as the device code.
            for (int i = 0; i < arrValue.Length - 1; i++)
            {
                if(i == 2)
                {
                    sDevCode = arrValue[i];
                }
                else if (i == arrValue.Length - 1 - 1)
                {
                    strTemp += arrValue[i];
                }
                else
                {
                    strTemp += arrValue[i] + ":";
                }
            }

            if (Pdata == null)
            {
                return false;
            }

            // GetStringAddress fills resAddress through ref, and its Device.DevCode is what the
            // code field is compared with below.
            AddressData resAddress = new AddressData();
            resAddress.Device = new DeviceAddress ();
            resAddress.AddressType = AddressTargetType.DeviceAddress;
            // "b" is checked as a bit address and "w"/"uw"/"wu" as a word address. "ud", "du", "d" and "f"
            // are also checked for room for 32 bits from the start address. Any other type fails.
            if (sDataType == "b")
            {
                if (!AddressFunc.GetStringAddress(Pdata, strTemp, AddressFunc.AddressRange.Bit, ref resAddress))
                {
                    ret = false;
                }
            }
            else if (sDataType == "w" || sDataType == "uw" || sDataType == "wu")
            {
                if (!AddressFunc.GetStringAddress(Pdata, strTemp, AddressFunc.AddressRange.Word, ref resAddress))
                {
                    ret = false;
                }
            }
            else if (sDataType == "ud" || sDataType == "du" || sDataType == "d" || sDataType == "f")
            {
                if (!AddressFunc.GetStringAddress(Pdata, strTemp, AddressFunc.AddressRange.Word, ref resAddress))
                {
                    ret = false;
                }
                else
                {
                    if (!AddressFunc.DeviceSizeContainCheck(Pdata, resAddress, (byte)32))
                    {
                        ret = false;
                    }
                }
            }
            else
            {
                ret = false;
            }

          
            
            // Even when the type check passed, the result is false if the code field is empty or
            // differs from the parsed code. The comparison is on strings, so the field must match
            // DevCode.ToString() exactly.
            if (sDevCode.IsNullOrEmpty ())
            {
                return false;
            }

            if (resAddress.Device.DevCode.ToString() != sDevCode)
            {
                return false;
            }


            return ret;
        }

        /// <summary>
        /// 비트 디바이스의 주소값을 스트립트 문자열로 반환합니다.
        /// </summary>
        /// <param name="Pdata">프로젝트 정보</param>
        /// <param name="Address">주소 정보</param>
        /// <returns> 스트링 주소값</returns>
        public static string GetStringBitAddress(ProjectData Pdata, AddressData Address)
        {
            // Clears UseTag on the caller's address object before formatting, and the change
            // remains after return.
            if(Address.Device.UseTag)
            {
                Address.Device.UseTag = false;
            }

            // Wraps the display text as "@[" + display + ":B]". If the display text is a:b:c, the
            // two IndexOf calls find the colons after a and b, and the code is inserted after the
            // second one, giving @[a:b:CODE:c:B], the five-field shape GetStringAddressScript
            // reads.
            string strRet = "@[" + AddressFunc.GetAddressDisplay(Pdata, Address,false,"-1") + ":B" + "]";

            int ntxtPos = strRet.IndexOf(':');

            int ntxtPos2 = strRet.IndexOf(':', ntxtPos + 1);

            strRet = strRet.Insert(ntxtPos2 + 1, Address.Device.DevCode.ToString() + ":");

            return strRet;
        }

        /// <summary>
        /// 워드 Address의 스트링 주소값을 반환
        /// </summary>
        /// <param name="Pdata">프로젝트 정보</param>
        /// <param name="Value">워드 주소</param>
        public static string GetStringWordAddress(ProjectData Pdata, AddressExtend Value)
        {
            string AddressData = "";
            string AdressDatatypeCal = "";

            int ndLen = 0;
            switch (AddressFunc.GetDevCodeArea(Value.Address.Device.DevCode))
            {
                case DeviceCodeArea.Bit_8:
                    ndLen = 8 * Value.DeviceCount;
                    break;
                case DeviceCodeArea.Bit_16:
                    ndLen = 16 * Value.DeviceCount;
                    break;
                case DeviceCodeArea.Bit_32:
                    ndLen = 32 * Value.DeviceCount;
                    break;
                case DeviceCodeArea.Bit_64:
                    ndLen =64 * Value.DeviceCount;
                    break;
            }

            if (ndLen == 8)
            {
            }
            else if (ndLen == 16)
            {
                switch (Value.NumberDataType)
                {
                    case NumberDataType.Decimal:
                        AdressDatatypeCal = "W";
                        break;
                    case NumberDataType.UnDecimal:
                        AdressDatatypeCal = "WU";
                        break;
                    case NumberDataType.BCD:
                        AdressDatatypeCal = "WU";
                        break;
                    default:
                        break;
                }
            }
            else if (ndLen == 32)
            {
                switch (Value.NumberDataType)
                {
                    case NumberDataType.Decimal:
                        AdressDatatypeCal = "D";
                        break;
                    case NumberDataType.UnDecimal:
                        AdressDatatypeCal = "DU";
                        break;
                    case NumberDataType.BCD:
                        AdressDatatypeCal = "DU";
                        break;
                    default:
                        break;
                }
            }
            else if (ndLen == 64)
            {
                switch (Value.NumberDataType)
                {
                    case NumberDataType.Decimal:
                        AdressDatatypeCal = "";
                        break;
                    case NumberDataType.UnDecimal:
                        AdressDatatypeCal = "";
                        break;
                    case NumberDataType.BCD:
                        AdressDatatypeCal = "";
                        break;
                    default:
                        break;
                }
            }

            // As in the bit form, UseTag is cleared on the caller's object, and the code is then
            // inserted after the second colon of the wrapped display text.
            if (Value.Address.Device.UseTag)
            {
                Value.Address.Device.UseTag = false;
            }

            AddressData= "@[" + AddressFunc.GetAddressDisplay(Pdata, Value.Address , false, "-1") + ":" + AdressDatatypeCal + "]";

            int ntxtPos = AddressData.IndexOf(':');

            int ntxtPos2 = AddressData.IndexOf(':', ntxtPos + 1);

            AddressData = AddressData.Insert(ntxtPos2 + 1, Value.Address.Device.DevCode.ToString()+":");

            return AddressData;
        }
        
        /// <summary>
        /// 워드 Address의 스트링 주소값을 반환
        /// </summary>
        /// <param name="Pdata">프로젝트 정보</param>
        /// <param name="Value">워드 주소</param>
        public static string GetStringWordAddress(ProjectData Pdata, AddressData  Value)
        {
            int ndLen = 0;
            string strDataType = "";
            switch (AddressFunc.GetDevCodeArea(Value.Device.DevCode))
            {
                case DeviceCodeArea.Bit_8:
                    ndLen = 8;
                    break;
                case DeviceCodeArea.Bit_16:
                    ndLen = 16;
                    break;
                case DeviceCodeArea.Bit_32:
                    ndLen = 32;
                    break;
                case DeviceCodeArea.Bit_64:
                    ndLen = 64;
                    break;
            }

            if (ndLen == 8)
            {
            }
            else if (ndLen == 16)
            {
                strDataType = "W" ;
            }
            else if(ndLen == 32)
            {
                strDataType = "D";
            } else if (ndLen == 64)
            {
                strDataType = "";
            }

            if(Value.Device.UseTag)
            {
                Value.Device.UseTag = false;
            }

            var AddressData = "@[" + AddressFunc.GetAddressDisplay(Pdata, Value, false, "-1") + ":" + strDataType + "]";

            int ntxtPos = AddressData.IndexOf(':');

            int ntxtPos2 = AddressData.IndexOf(':', ntxtPos + 1);

            AddressData = AddressData.Insert(ntxtPos2 + 1, Value.Device.DevCode.ToString() + ":");

            return AddressData;
        }

        #endregion

    }

    /// <summary>
    /// Groups an address with a bit flag, a value string, a ByteDataType that starts at None, and a
    /// count that starts at 0; it has no behavior of its own.
    /// </summary>
    public class DeviceRWinfo
    {
        public AddressData ValueAddress ;
        public bool isBitDevice = false;
        public string Value = "";
        public ByteDataType NumberType = ByteDataType.None;
        public int DevCount = 0;
    }
}
