/*
 * Converts type information between several forms: hardware struct property definitions,
 * PointDataType values, textual type names, SQL Server column definitions, CLR types and text
 * values. Add_Manual_GroupSetting walks a HwCommStruct's properties and turns each one into a
 * column KeySetting, using FromHWCommStruct for its type. It then builds one group KeySetting that
 * links back to those column settings and registers every KeyInfo in ALL_KEYINFO, advancing the
 * caller's command number through a ref parameter. ToHwCommStruct goes the other way, writing a
 * list of BD_DATA values into the struct's properties by position. The remaining members are
 * lookups that stand alone, plus BD_ShowSystemWindow, which hands window creation to
 * RequestSystemWindow subscribers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using System.Data.SqlClient;

namespace sydetro.Type
{
    /// <summary>
    /// 비드 데이터 정의
    /// </summary>
    public static partial class BD_DEFINE
    {
        /// <summary>
        /// 메뉴얼 기재특성에서 쓰이는 Group 구조체를 LoadingCodes-> KeySetting으로 형변환
        /// </summary>
        /// <param name="CMDNo">시작 명령번호</param>
        /// <param name="LoopingData">루핑 개체의 데이터 명칭들(예를들어 인버터1, 인버터2, 인버터3, 인버터4... 등)</param>
        /// <param name="mRootKey">루트 키</param>
        /// <param name="mKeyUsage">매니저키(Device, Info 등)</param>
        /// <param name="groupdata">속한 Group 타입</param>
        /// <param name="GroupKey">그룹 키({a} 는 루핑 데이터 명칭으로 치환됨)</param>
        public static void Add_Manual_GroupSetting(ref ushort CMDNo, List<string> LoopingData, string mRootKey, string mKeyUsage, HwCommStruct groupdata, string GroupKey, TableNameSetting groupTable = null, TableNameSetting oneTable = null, string[] SkipProperty = null, string OneCommUniqueKey = "")
        {
            // localCMD is the base number for the current loop pass: the group takes it and
            // numbered columns take the values after it. Example with CMDNo 100, two loop entries,
            // properties A, B, C and OneCommUniqueKey "A": pass one gives the group 100, B 101 and
            // C 102, and CMDNo becomes 103. Pass two gives the group 103, B 104 and C 105, and on
            // return CMDNo is 106, the first unused number.
            ushort localCMD = CMDNo;
            // A null or empty LoopingData becomes a single "" entry, so the body still runs once.
            // With "" the {a} replacement is skipped and GroupKey is used exactly as passed.
            if (LoopingData == null || !(LoopingData.Count > 0)) LoopingData = new List<string> { "" };
            for (int i = 0; i < LoopingData.Count; i++)
            {
                // stCMD starts one above the group's number and is the next value handed to a
                // column; after the pass it becomes the next group's number.
                ushort stCMD = (ushort)(localCMD + 1);
                string sLoopData = LoopingData[i];
                // GroupKey2 is rebuilt from the untouched GroupKey on every pass, so each loop
                // entry substitutes into the original template rather than into the previous
                // result.
                string GroupKey2 = GroupKey;
                if (sLoopData != "")
                    GroupKey2 = GroupKey2.ReplaceEx("{a}", sLoopData);

                #region " 컬럼별 처리.. "
                // All keys of one pass share this dotted prefix. Example: mRootKey "Root",
                // GroupKey "{a}.Cfg" and loop entry "Inv1" give "Root.Inv1.Cfg", and a column
                // "Temp" gets "Root.Inv1.Cfg.Temp".
                string mNextKey = mRootKey + "." + GroupKey2;
                // Holds only the settings of columns that were not skipped, in property order; the
                // link loop further down reads it by position.
                List<KeySetting> colSettings = new List<KeySetting>();
                for (int j = 0; j < groupdata.AllProperty.Count; j++)
                {
                    TextBoxExSimple txbox = groupdata.AllProperty[j];
                    int ver = txbox.Version;
                    string col = txbox.Field;
                    // The column's point type comes from its hardware transport mode. Because
                    // FromHWCommStruct maps any unlisted mode to dBytes, every column receives a
                    // concrete type here.
                    PointDataType dType = FromHWCommStruct(txbox.HwTransMode);
                    // A skipped column gets no key, no command number and no link. This test must
                    // stay identical to the one in the link loop, or the positional index into
                    // colSettings would pair links with the wrong settings.
                    if (SkipProperty != null && iasm.Identify.isExistInArray(SkipProperty, col)) continue;

                    // MakerKey holds the bare column name while UKey holds the full dotted path
                    // under mNextKey; the version comes from the property itself, not from the
                    // group.
                    KeyInfo cKeyInfo = new KeyInfo() { RootKey = mRootKey, MakerKey = col, UKey = mNextKey + "." + col, KeyUsage = mKeyUsage, Version = ver };
                    var keySetting = new KeySetting()
                    {
                        UKey = cKeyInfo.UKey,
                        Version = ver,
                        DataType = dType,
                        SimpleName = txbox.DisplayText,
                        FullName = (txbox.GroupHeader != "" ? txbox.GroupHeader + " " : "") + txbox.DisplayText,
                        DescriptionAdmin = txbox.DescText,
                        DescriptionDev = txbox.DescText,
                        InputUnit = txbox.Unit,
                        OutputUnit = txbox.Unit
                    };
                    keySetting.info = cKeyInfo;
                    // Column settings get oneTable, while the group setting below gets groupTable,
                    // so the two levels can be configured with different table names.
                    keySetting.TableNameConfig = oneTable;
                    // A column is numbered only when the caller passed a nonzero CMDNo and a
                    // non-empty OneCommUniqueKey that differs from this column after trimming and
                    // lowercasing. The column matching the unique key gets no number, and when
                    // OneCommUniqueKey is empty no column gets one; only the group is numbered.
                    if (CMDNo != 0)
                    {
                        if (OneCommUniqueKey != "" && OneCommUniqueKey.ToTrimLower() != col.ToTrimLower())
                            keySetting.CMDNo = stCMD++;
                    }

                    // isVirtual is set to 2 on every column while numbering is active, including
                    // the unique key column that received no command number.
                    if (CMDNo != 0)
                        keySetting.isVirtual = 2; // one 형태의 <기재특성> 은 virtual 이므로 스위칭 액션 이루어지도록 2 로 세팅

                    // Non-key columns record the group path and the key name joined by a
                    // semicolon, e.g. "Root.Inv1.Cfg;Id", so the key column can be found from any
                    // column's setting.
                    if (OneCommUniqueKey != "" && OneCommUniqueKey.ToTrimLower() != col.ToTrimLower()) // 자기가 아닌값은 기록
                        keySetting.OneCommUniqueKey = mNextKey + ";" + OneCommUniqueKey; // 앞에 루트Ukey 떨궈주어, 한번에 접글편할 수 있음

                    // Added before registration so that colSettings keeps the same order as the
                    // non-skipped properties.
                    colSettings.Add(keySetting);
                    // The setting is stored under its own version in the KeyInfo, and the KeyInfo
                    // is then registered under its UKey in ALL_KEYINFO through ADDDATA.
                    cKeyInfo.Settings.Add(cKeyInfo.Version, keySetting);
                    ADDDATA(ALL_KEYINFO, cKeyInfo.UKey, cKeyInfo);
                }
                #endregion

                #region Group Key 세팅
                // The group KeyInfo uses GroupKey2 as its MakerKey and mNextKey as its UKey, which
                // is the prefix of every column UKey created in this pass; its version is the
                // struct's version.
                KeyInfo cGroupInfo = new KeyInfo()
                {
                    RootKey = mRootKey,
                    MakerKey = GroupKey2,
                    UKey = mNextKey,
                    KeyUsage = mKeyUsage,
                    Version = groupdata.Version
                };
                // The group setting is typed dGroupData and named from the struct, with FullName
                // formed as the product ID, a space, then the struct name.
                var groupSeting = new KeySetting()
                {
                    UKey = cGroupInfo.UKey,
                    Version = groupdata.Version,
                    DataType = PointDataType.dGroupData,
                    SimpleName = groupdata.StructName,
                    FullName = $"{groupdata.ProductID} {groupdata.StructName}",
                    DescriptionAdmin = groupdata.StructDescription,
                    DescriptionDev = groupdata.StructDescription,
                };
                groupSeting.info = cGroupInfo;
                groupSeting.TableNameConfig = groupTable;
                // The group takes localCMD, the number just before its first numbered column, and
                // is marked virtual in the same way as the columns.
                if (CMDNo != 0)
                {
                    groupSeting.CMDNo = localCMD;
                    groupSeting.isVirtual = 2;
                }
                // settingIndex advances only for columns that pass the skip test. Both loops walk
                // AllProperty in the same order with the same test, so each link receives the
                // setting created for its own column.
                int settingIndex = 0;
                for (int j = 0; j < groupdata.AllProperty.Count; j++)
                {
                    TextBoxExSimple txbox = groupdata.AllProperty[j];
                    var col = txbox.Field;
                    if (SkipProperty != null && iasm.Identify.isExistInArray(SkipProperty, col)) continue;

                    // Each link repeats the column's UKey and version, names the column, and
                    // points at the same KeySetting object that was registered for that column.
                    var linkKeyInfo = new LinkOneKeyInfo();
                    linkKeyInfo.UKey = mNextKey + "." + col;
                    linkKeyInfo.Version = txbox.Version;
                    linkKeyInfo.HiveDBType = false;
                    linkKeyInfo.ColumnName = col;
                    // If the skip test here ever accepted more columns than the first loop, this
                    // index would run past the end of colSettings.
                    linkKeyInfo.Setting = colSettings[settingIndex++];
                    groupSeting.LinkKeys.Add(linkKeyInfo);
                }
                // The group is registered after all links are attached, so the entry in
                // ALL_KEYINFO already holds its complete LinkKeys list.
                cGroupInfo.Settings.Add(cGroupInfo.Version, groupSeting);
                ADDDATA(ALL_KEYINFO, cGroupInfo.UKey, cGroupInfo);
                #endregion

                // Both the ref CMDNo and localCMD move to stCMD, the first number not yet used, so
                // the next pass and the caller continue from there. When CMDNo came in as 0 it
                // stays 0, and no pass assigns any number.
                if (CMDNo != 0) CMDNo = localCMD = stCMD;
            }
        }
        /// <summary>
        /// The cast to object selects the object overload; without it, overload resolution would
        /// pick this List overload again and the method would call itself.
        /// </summary>
        public static bool ToHwCommStruct(HwCommStruct data, List<BD_DATA> values)
        {
            return ToHwCommStruct(data, (object)values);
        }
        /// <summary>
        /// 자료해석 BD_DATA 자료형을 구조체로 맵핑함
        /// </summary>
        /// <param name="data">대상 구조체</param>
        /// <param name="value">변형할 비드 자료</param>
        public static bool ToHwCommStruct(HwCommStruct data, object value)
        {
            bool isChanged = false;
            // Anything that is not a List<BD_DATA>, including null, returns false and leaves the
            // struct untouched.
            List<BD_DATA> values = value as List<BD_DATA>;
            if (values == null) return isChanged;
            // Values map to properties by position, so the counts must match exactly. With five
            // properties and four values nothing is written and the method returns false.
            if (values.Count == data.AllProperty.Count)
            {
                for (int i = 0; i < data.AllProperty.Count; i++)
                {
                    var textbox = data.AllProperty[i];
                    int ver = textbox.Version;
                    string col = textbox.Field;
                    // The point type is derived from the property's transport mode exactly as in
                    // Add_Manual_GroupSetting, so both directions agree on each column's type.
                    PointDataType dType = FromHWCommStruct(textbox.HwTransMode);

                    BD_DATA bddata = values[i];
                    // The current property value serves both for the string-array type check and
                    // as the old value in the change test.
                    object pv = data.GetPropertyValue(col);
                    object v = bddata.Value;
                    // When the property currently holds an HwCommList<string> and the column type
                    // is dStringArray, an incoming List<string> or string[] is converted with
                    // ToHwCommList so the value written has the property's list type. The check
                    // compares exact types, so subclasses are not converted, and a null current
                    // value skips the conversion.
                    if (pv?.GetType() == typeof(HwCommList<string>) && dType == PointDataType.dStringArray)
                    {
                        if (v != null && v.GetType() == typeof(List<string>))
                        {
                            var pvx = v as List<string>;
                            v = pvx.ToHwCommList();
                        }
                        else if (v != null && v.GetType() == typeof(string[]))
                        {
                            var pvx = v as string[];
                            v = pvx.ToHwCommList();
                        }
                    }
                    // Only properties that AnyChanged reports as different are written, so
                    // unchanged properties keep their current values.
                    if (AnyChanged(dType, pv, v))
                    {
                        isChanged = true;
                        data.SetPropertyValue(col, v);
                    }
                }
            }
            // True when at least one property was written; false when nothing changed or the input
            // was rejected.
            return isChanged;
        }
        /// <summary>
        /// The comparison uses the trimmed lowercase text, so " NaN " becomes "0". Any other input,
        /// including padded numbers, is returned exactly as given.
        /// </summary>
        public static string ValueText_Number(string source)
        {
            string resultString = source;
            if (source.ToTrimLower() == "nan")
                resultString = "0";
            return resultString;
        }
        /// <summary>
        /// NaN or infinite values, as reported by isNaNOrInfinity, become "0". Other values use
        /// double.ToString with the current culture, so 1.5 gives "1,5" under a comma-decimal
        /// culture.
        /// </summary>
        public static string ValueText_Number(double source)
        {
            string resultString = "";
            if (source.isNaNOrInfinity())
            {
                resultString = "0";
            }
            else
            {
                resultString = source.ToString();
            }
            return resultString;
        }
        #region " 매니저 관련 정의.... "

        /// <summary>
        /// Raises RequestSystemWindow synchronously and returns whatever e.Form holds after every
        /// handler has run. All handlers share one argument object, so when several are attached,
        /// the last assignment to Form wins.
        /// </summary>
        public static Form BD_ShowSystemWindow(object sender, BD_SystemWindow wintype, string winkey, BDSystemWinInfo info)
        {
            Form result = null;
            // With no subscribers the event is null, no arguments are created and the method
            // returns null.
            if (RequestSystemWindow != null)
            {
                var e = new RequestSystemWindowEventArgs(wintype, winkey, info);
                RequestSystemWindow(sender, e);
                result = e.Form;
            }
            return result;
        }
        #endregion

        #region " One IED 에서 쓰이는 프로그램과 통신 연동 관련.. "
        /// <summary>
        /// 전통적인 문자열 데이터 유형을 비드 데이터 유형으로써 가져옴
        /// </summary>
        /// <param name="lDataType">Local 데이터 유형 인듯</param>
        /// <returns></returns>
        public static PointDataType FromStringDataType(this string lDataType)
        {
            // Keeps the caller's original spelling for the warning message, because lDataType is
            // lowercased below.
            string refDataType = lDataType;

            PointDataType _pdt = PointDataType.d61850_Unknown;
            // First attempt: the raw input is prefixed and parsed as an enum name with the default
            // case-sensitive Enum.TryParse. "INT32" gives d61850_INT32, while "int32" fails here
            // and falls through to the text comparisons.
            string sLevel1 = "d61850_" + lDataType;
            // On failure TryParse overwrites _pdt with default(PointDataType), replacing the
            // initial d61850_Unknown; that default is what an unmatched name finally returns.
            if (Enum.TryParse(sLevel1, out _pdt)) return _pdt;

            lDataType = lDataType.ToTrimLower();
            // Names beginning with "date" or "doub" bypass RemoveLeft("d"), so datetime and double
            // keep their leading d for the comparisons below. Other names, such as "dint" from
            // "dInt", pass through it first.
            if (lDataType.Left(4) != "date" && lDataType.Left(4) != "doub") lDataType = lDataType.RemoveLeft("d");
            // Each scalar name also has array spellings ("intarray", "int[]", "list<int>") and
            // matrix spellings ("intmatrix", "list<int[]>", "list<list<int>>"). "oa" and "ao" map
            // to the float family: the accepted array forms are "oaarray", "oa[]" and "ao[]", and
            // the matrix forms are "list<oa[]>" and "list<ao[]>".
            if (lDataType == "enum")
                _pdt = PointDataType.dEnum;
            else if (lDataType == "bit")
                _pdt = PointDataType.dBit;
            else if (lDataType == "bool")
                _pdt = PointDataType.dBool;
            else if (lDataType == "small")
                _pdt = PointDataType.dSmall;
            else if (lDataType == "short")
                _pdt = PointDataType.dShort;
            else if (lDataType == "int")
                _pdt = PointDataType.dInt;
            else if (lDataType == "long")
                _pdt = PointDataType.dLong;
            else if (lDataType == "float")
                _pdt = PointDataType.dFloat;
            else if (lDataType == "oa" || lDataType == "ao")
                _pdt = PointDataType.dFloat;
            else if (lDataType == "double")
                _pdt = PointDataType.dDouble;
            else if (lDataType == "datetime")
                _pdt = PointDataType.dDateTime;
            else if (lDataType == "string")
                _pdt = PointDataType.dString;
            else if (lDataType == "datetimearray" || lDataType == "datetime[]" || lDataType == "list<datetime>")
                _pdt = PointDataType.dDateTimeArray;
            else if (lDataType == "enumarray" || lDataType == "enum[]" || lDataType == "list<enum>")
                _pdt = PointDataType.dEnumArray;
            else if (lDataType == "boolarray" || lDataType == "bool[]" || lDataType == "list<bool>")
                _pdt = PointDataType.dBoolArray;
            else if (lDataType == "smallarray" || lDataType == "small[]" || lDataType == "list<small>")
                _pdt = PointDataType.dSmallArray;
            else if (lDataType == "shortarray" || lDataType == "short[]" || lDataType == "list<short>")
                _pdt = PointDataType.dShortArray;
            else if (lDataType == "intarray" || lDataType == "int[]" || lDataType == "list<int>")
                _pdt = PointDataType.dIntArray;
            else if (lDataType == "longarray" || lDataType == "long[]" || lDataType == "list<long>")
                _pdt = PointDataType.dLongArray;
            else if (lDataType == "floatarray" || lDataType == "float[]" || lDataType == "list<float>")
                _pdt = PointDataType.dFloatArray;
            else if (lDataType == "oaarray" || lDataType == "oa[]" || lDataType == "ao[]")
                _pdt = PointDataType.dFloatArray;
            else if (lDataType == "doublearray" || lDataType == "double[]" || lDataType == "list<double>")
                _pdt = PointDataType.dDoubleArray;
            else if (lDataType == "stringarray" || lDataType == "string[]" || lDataType == "list<string>")
                _pdt = PointDataType.dStringArray;
            else if (lDataType == "datetimematrix" || lDataType == "list<datetime[]>" || lDataType == "list<list<datetime>>")
                _pdt = PointDataType.dDateTimeMatrix;
            else if (lDataType == "enummatrix" || lDataType == "list<enum[]>" || lDataType == "list<list<enum>>")
                _pdt = PointDataType.dEnumMatrix;
            else if (lDataType == "boolmatrix" || lDataType == "list<bool[]>" || lDataType == "list<list<bool>>")
                _pdt = PointDataType.dBoolMatrix;
            else if (lDataType == "smallmatrix" || lDataType == "list<small[]>" || lDataType == "list<list<small>>")
                _pdt = PointDataType.dSmallMatrix;
            else if (lDataType == "shortmatrix" || lDataType == "list<short[]>" || lDataType == "list<list<short>>")
                _pdt = PointDataType.dShortMatrix;
            else if (lDataType == "intmatrix" || lDataType == "list<int[]>" || lDataType == "list<list<int>>")
                _pdt = PointDataType.dIntMatrix;
            else if (lDataType == "longmatrix" || lDataType == "list<long[]>" || lDataType == "list<list<long>>")
                _pdt = PointDataType.dLongMatrix;
            else if (lDataType == "floatmatrix" || lDataType == "list<float[]>" || lDataType == "list<list<float>>")
                _pdt = PointDataType.dFloatMatrix;
            else if (lDataType == "list<oa[]>" || lDataType == "list<ao[]>")
                _pdt = PointDataType.dFloatMatrix;
            else if (lDataType == "doublematrix" || lDataType == "list<double[]>" || lDataType == "list<list<double>>")
                _pdt = PointDataType.dDoubleMatrix;
            else if (lDataType == "stringmatrix" || lDataType == "list<string[]>" || lDataType == "list<list<string>>")
                _pdt = PointDataType.dStringMatrix;
            else if (lDataType == "struct")
                _pdt = PointDataType.d61850_Struct;
            else
                MessageBox.Show($"개발이 필요한 Type({refDataType}) 입니다", "확인", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            // An unmatched name first shows a modal warning naming the original text, blocking
            // until the user closes it, and then returns the TryParse default described above.
            return _pdt;
        }
        /// <summary>
        /// Builds a SQL Server column definition in bracketed form together with a storage
        /// category. DataType and MaxByte are copied into the result for every input, before the
        /// switch decides anything.
        /// </summary>
        public static DBTypeResult DataTypeToDBType(PointDataType pdt, int byteMax)
        {
            var r = new DBTypeResult();
            r.DataType = pdt;
            r.MaxByte = byteMax;
            // Integer widths follow the source types: tinyint for bit, bool, small and INT8U;
            // smallint for enum, short, INT8, INT16 and INT16U; int for 32-bit types; bigint for
            // long. Single precision maps to real and double precision to float.
            switch (pdt)
            {
                case PointDataType.dBit:
                case PointDataType.dBool:
                case PointDataType.dSmall:
                case PointDataType.d61850_BOOLEAN:
                case PointDataType.d61850_INT8U:
                    r.DBFieldTypeString = "[tinyint]";
                    r.DBFieldTypeMode = BDDBFieldType.Numbers;
                    break;
                case PointDataType.dEnum:
                case PointDataType.dShort:
                case PointDataType.d61850_INT8:
                case PointDataType.d61850_INT16:
                case PointDataType.d61850_Enum:
                case PointDataType.d61850_INT16U:
                    r.DBFieldTypeString = "[smallint]";
                    r.DBFieldTypeMode = BDDBFieldType.Numbers;
                    break;
                case PointDataType.dInt:
                case PointDataType.d61850_INT32:
                case PointDataType.d61850_INT32U:
                    r.DBFieldTypeString = "[int]";
                    r.DBFieldTypeMode = BDDBFieldType.Numbers;
                    break;
                case PointDataType.dLong:
                    r.DBFieldTypeString = "[bigint]";
                    r.DBFieldTypeMode = BDDBFieldType.Numbers;
                    break;
                case PointDataType.dFloat:
                case PointDataType.d61850_FLOAT32:
                    r.DBFieldTypeString = "[real]";
                    r.DBFieldTypeMode = BDDBFieldType.Numbers;
                    break;
                case PointDataType.dDouble:
                case PointDataType.d61850_FLOAT64:
                    r.DBFieldTypeString = "[float]";
                    r.DBFieldTypeMode = BDDBFieldType.Numbers;
                    break;
                case PointDataType.dDateTime:
                    r.DBFieldTypeString = "[datetime]";
                    r.DBFieldTypeMode = BDDBFieldType.DateTime;
                    break;
                case PointDataType.dString:
                case PointDataType.d61850_VisString32:
                case PointDataType.d61850_VisString64:
                case PointDataType.d61850_VisString65:
                case PointDataType.d61850_VisString129:
                case PointDataType.d61850_VisString255:
                case PointDataType.d61850_Unicode255:
                    // byteMax 0 selects unlimited length; any other value becomes the declared
                    // length, so 64 gives "[nvarchar](64)".
                    if (byteMax == 0)
                    {
                        r.DBFieldTypeString = "[nvarchar](MAX)";
                    }
                    else
                    {
                        r.DBFieldTypeString = $"[nvarchar]({byteMax})";
                    }
                    r.DBFieldTypeMode = BDDBFieldType.String;
                    break;
                // Quality and Timestamp share a fixed varbinary(10) column in Binary mode; byteMax
                // is ignored.
                case PointDataType.d61850_Quality:
                    r.DBFieldTypeString = "[varbinary](10)";
                    r.DBFieldTypeMode = BDDBFieldType.Binary;
                    break;
                case PointDataType.d61850_Timestamp:
                    r.DBFieldTypeString = "[varbinary](10)";
                    r.DBFieldTypeMode = BDDBFieldType.Binary;
                    break;
                // String arrays use the same nvarchar length rule as scalar strings but report the
                // StringArray mode, unlike every other array type.
                case PointDataType.dStringArray:
                    if (byteMax == 0)
                    {
                        r.DBFieldTypeString = "[nvarchar](MAX)";
                    }
                    else
                    {
                        r.DBFieldTypeString = $"[nvarchar]({byteMax})";
                    }
                    r.DBFieldTypeMode = BDDBFieldType.StringArray;
                    break;
                // All other arrays, matrices, structs, marshalled data, schemas and raw bytes go
                // to varbinary(MAX) in Binary mode, whatever byteMax is.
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
                case PointDataType.d61850_Struct:
                case PointDataType.d61850_Array:
                case PointDataType.dMarshal:
                case PointDataType.dSchema:
                case PointDataType.dBytes:
                    r.DBFieldTypeString = "[varbinary](MAX)";
                    r.DBFieldTypeMode = BDDBFieldType.Binary;
                    break;
                // Unknown and group types show an error box; the result then carries only DataType
                // and MaxByte, since this method assigns no field type string or mode for them.
                case PointDataType.d61850_Unknown:
                case PointDataType.dGroupData:
                    MessageBox.Show("저장 불가능한 형식 발견", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
            return r;
        }
        /// <summary>
        /// Maps a point type to the CLR type used for its values. Enum types and INT8 use short,
        /// dSmall and INT8U use byte, and INT16U and INT32U use their unsigned types. Matrices
        /// become a List of arrays. dBit and every type without a case return null, including
        /// dString, d61850_Unicode255, dBytes and the bool, small, bit and byte arrays and
        /// matrices.
        /// </summary>
        public static System.Type ToSystemType(this PointDataType dataType)
        {
            System.Type result = null;
            switch (dataType)
            {
                case PointDataType.dEnum:
                case PointDataType.d61850_Enum:
                    result = typeof(short);
                    break;
                case PointDataType.dBit:
                    break;
                case PointDataType.dBool:
                case PointDataType.d61850_BOOLEAN:
                    result = typeof(bool);
                    break;
                case PointDataType.d61850_INT8:
                    result = typeof(short);
                    break;
                case PointDataType.dSmall:
                case PointDataType.d61850_INT8U:
                    result = typeof(byte);
                    break;
                case PointDataType.d61850_INT16U:
                    result = typeof(UInt16);
                    break;
                case PointDataType.dShort:
                case PointDataType.d61850_INT16:
                    result = typeof(short);
                    break;
                case PointDataType.d61850_INT32U:
                    result = typeof(uint);
                    break;
                case PointDataType.dInt:
                case PointDataType.d61850_INT32:
                    result = typeof(int);
                    break;
                case PointDataType.dLong:
                    result = typeof(long);
                    break;
                case PointDataType.dFloat:
                case PointDataType.d61850_FLOAT32:
                    result = typeof(float);
                    break;
                case PointDataType.dDouble:
                case PointDataType.d61850_FLOAT64:
                    result = typeof(double);
                    break;
                case PointDataType.dDateTime:
                    result = typeof(DateTime);
                    break;
                case PointDataType.d61850_VisString32:
                case PointDataType.d61850_VisString64:
                case PointDataType.d61850_VisString65:
                case PointDataType.d61850_VisString129:
                case PointDataType.d61850_VisString255:
                    result = typeof(string);
                    break;
                case PointDataType.d61850_Quality:
                    result = typeof(Quality61850);
                    break;
                case PointDataType.d61850_Timestamp:
                    result = typeof(TimeStamp61580);

                    break;
                case PointDataType.dEnumArray:
                case PointDataType.dShortArray:
                    result = typeof(Int16[]);
                    break;
                case PointDataType.dIntArray:
                    result = typeof(Int32[]);
                    break;
                case PointDataType.dLongArray:
                    result = typeof(Int64[]);
                    break;
                case PointDataType.dFloatArray:
                    result = typeof(float[]);
                    break;
                case PointDataType.dDoubleArray:
                    result = typeof(double[]);
                    break;
                case PointDataType.dDateTimeArray:
                    result = typeof(DateTime[]);
                    break;
                case PointDataType.dStringArray:
                    result = typeof(string[]);
                    break;
                case PointDataType.dEnumMatrix:
                case PointDataType.dShortMatrix:
                    result = typeof(List<Int16[]>);
                    break;
                case PointDataType.dIntMatrix:
                    result = typeof(List<Int32[]>);
                    break;
                case PointDataType.dLongMatrix:
                    result = typeof(List<Int64[]>);
                    break;
                case PointDataType.dFloatMatrix:
                    result = typeof(List<float[]>);
                    break;
                case PointDataType.dDoubleMatrix:
                    result = typeof(List<double[]>);
                    break;
                case PointDataType.dDateTimeMatrix:
                    result = typeof(List<DateTime[]>);
                    break;
                case PointDataType.dStringMatrix:
                    result = typeof(List<string[]>);
                    break;
                // Schemas are carried as a plain byte array.
                case PointDataType.dSchema:
                    result = typeof(byte[]);
                    break;
            }

            return result;
        }
        /// <summary>
        /// Parses text into a value only for dBool, dSmall, dShort, dInt, dLong, dFloat and
        /// dDouble, using the string extension converters. Every other case, including default,
        /// returns null.
        /// </summary>
        public static object ToValue(PointDataType pdt, string datatext)
        {
            object result = null;
            switch (pdt)
            {
                case PointDataType.dEnum:
                    break;
                case PointDataType.dBit:
                    break;
                case PointDataType.dBool:
                    result = datatext.ToBool();
                    break;
                case PointDataType.dSmall:
                    // For dSmall the text is parsed as an int, and any value outside -255 to 255
                    // becomes 0. "300" gives (byte)0 and "200" gives (byte)200.
                    int sVal = datatext.ToInteger();
                    if (sVal > 255 || sVal < -255)
                    {
                        result = (byte)0;
                    }
                    else
                    {

                        result = (byte)sVal;
                    }
                    break;
                case PointDataType.dShort:
                    result = datatext.ToShort();
                    break;
                case PointDataType.dInt:
                    result = datatext.ToInteger();
                    break;
                case PointDataType.dLong:
                    result = datatext.ToLong();
                    break;
                case PointDataType.dFloat:
                    result = datatext.ToFloat();
                    break;
                case PointDataType.dDouble:
                    result = datatext.ToDouble();
                    break;
                case PointDataType.dDateTime:
                    break;
                case PointDataType.dString:
                    break;
                case PointDataType.dBDByte:
                    break;
                case PointDataType.dEnumArray:
                    break;
                case PointDataType.dBitArray:
                    break;
                case PointDataType.dBoolArray:
                    break;
                case PointDataType.dSmallArray:
                    break;
                case PointDataType.dShortArray:
                    break;
                case PointDataType.dIntArray:
                    break;
                case PointDataType.dLongArray:
                    break;
                case PointDataType.dFloatArray:
                    break;
                case PointDataType.dDoubleArray:
                    break;
                case PointDataType.dDateTimeArray:
                    break;
                case PointDataType.dStringArray:
                    break;
                case PointDataType.dBDByteArray:
                    break;
                case PointDataType.dEnumMatrix:
                    break;
                case PointDataType.dBitMatrix:
                    break;
                case PointDataType.dBoolMatrix:
                    break;
                case PointDataType.dSmallMatrix:
                    break;
                case PointDataType.dShortMatrix:
                    break;
                case PointDataType.dIntMatrix:
                    break;
                case PointDataType.dLongMatrix:
                    break;
                case PointDataType.dFloatMatrix:
                    break;
                case PointDataType.dDoubleMatrix:
                    break;
                case PointDataType.dDateTimeMatrix:
                    break;
                case PointDataType.dStringMatrix:
                    break;
                case PointDataType.dBDByteMatrix:
                    break;
                case PointDataType.d61850_Unknown:
                    break;
                case PointDataType.d61850_BOOLEAN:
                    break;
                case PointDataType.d61850_INT8:
                    break;
                case PointDataType.d61850_INT16:
                    break;
                case PointDataType.d61850_INT32:
                    break;
                case PointDataType.d61850_Enum:
                    break;
                case PointDataType.d61850_INT8U:
                    break;
                case PointDataType.d61850_INT16U:
                    break;
                case PointDataType.d61850_INT32U:
                    break;
                case PointDataType.d61850_FLOAT32:
                    break;
                case PointDataType.d61850_FLOAT64:
                    break;
                case PointDataType.d61850_VisString32:
                    break;
                case PointDataType.d61850_VisString64:
                    break;
                case PointDataType.d61850_VisString65:
                    break;
                case PointDataType.d61850_VisString129:
                    break;
                case PointDataType.d61850_VisString255:
                    break;
                case PointDataType.d61850_Unicode255:
                    break;
                case PointDataType.d61850_Quality:
                    break;
                case PointDataType.d61850_Timestamp:
                    break;
                case PointDataType.d61850_Struct:
                    break;
                case PointDataType.d61850_Array:
                    break;
                case PointDataType.dMarshal:
                    break;
                case PointDataType.dGroupData:
                    break;
                case PointDataType.dSchema:
                    break;
                case PointDataType.dBytes:
                    break;
                default:
                    break;
            }
            return result;
        }
        /// <summary>
        /// The text counterpart of ToValue for the same seven types. dBool is written as the number
        /// produced by ToInteger, the numeric types as trimmed text, and every other type returns
        /// an empty string.
        /// </summary>
        public static string ToText(PointDataType pdt, object data)
        {
            string result = "";
            switch (pdt)
            {
                case PointDataType.dEnum:
                    break;
                case PointDataType.dBit:
                    break;
                case PointDataType.dBool:
                    result = data.ToInteger().ToString();
                    break;
                case PointDataType.dSmall:
                    result = data.ToTrim();
                    break;
                case PointDataType.dShort:
                    result = data.ToTrim();
                    break;
                case PointDataType.dInt:
                    result = data.ToTrim();
                    break;
                case PointDataType.dLong:
                    result = data.ToTrim();
                    break;
                case PointDataType.dFloat:
                    result = data.ToTrim();
                    break;
                case PointDataType.dDouble:
                    result = data.ToTrim();
                    break;
                case PointDataType.dDateTime:
                    break;
                case PointDataType.dString:
                    break;
                case PointDataType.dBDByte:
                    break;
                case PointDataType.dEnumArray:
                    break;
                case PointDataType.dBitArray:
                    break;
                case PointDataType.dBoolArray:
                    break;
                case PointDataType.dSmallArray:
                    break;
                case PointDataType.dShortArray:
                    break;
                case PointDataType.dIntArray:
                    break;
                case PointDataType.dLongArray:
                    break;
                case PointDataType.dFloatArray:
                    break;
                case PointDataType.dDoubleArray:
                    break;
                case PointDataType.dDateTimeArray:
                    break;
                case PointDataType.dStringArray:
                    break;
                case PointDataType.dBDByteArray:
                    break;
                case PointDataType.dEnumMatrix:
                    break;
                case PointDataType.dBitMatrix:
                    break;
                case PointDataType.dBoolMatrix:
                    break;
                case PointDataType.dSmallMatrix:
                    break;
                case PointDataType.dShortMatrix:
                    break;
                case PointDataType.dIntMatrix:
                    break;
                case PointDataType.dLongMatrix:
                    break;
                case PointDataType.dFloatMatrix:
                    break;
                case PointDataType.dDoubleMatrix:
                    break;
                case PointDataType.dDateTimeMatrix:
                    break;
                case PointDataType.dStringMatrix:
                    break;
                case PointDataType.dBDByteMatrix:
                    break;
                case PointDataType.d61850_Unknown:
                    break;
                case PointDataType.d61850_BOOLEAN:
                    break;
                case PointDataType.d61850_INT8:
                    break;
                case PointDataType.d61850_INT16:
                    break;
                case PointDataType.d61850_INT32:
                    break;
                case PointDataType.d61850_Enum:
                    break;
                case PointDataType.d61850_INT8U:
                    break;
                case PointDataType.d61850_INT16U:
                    break;
                case PointDataType.d61850_INT32U:
                    break;
                case PointDataType.d61850_FLOAT32:
                    break;
                case PointDataType.d61850_FLOAT64:
                    break;
                case PointDataType.d61850_VisString32:
                    break;
                case PointDataType.d61850_VisString64:
                    break;
                case PointDataType.d61850_VisString65:
                    break;
                case PointDataType.d61850_VisString129:
                    break;
                case PointDataType.d61850_VisString255:
                    break;
                case PointDataType.d61850_Unicode255:
                    break;
                case PointDataType.d61850_Quality:
                    break;
                case PointDataType.d61850_Timestamp:
                    break;
                case PointDataType.d61850_Struct:
                    break;
                case PointDataType.d61850_Array:
                    break;
                case PointDataType.dMarshal:
                    break;
                case PointDataType.dGroupData:
                    break;
                case PointDataType.dSchema:
                    break;
                case PointDataType.dBytes:
                    break;
                default:
                    break;
            }
            return result;
        }
        /// <summary>
        /// 실행 클래스에서 필요한 HwCommStruct 을 비드 데타로 구조하기 위한 유형을 만들어줌
        /// </summary>
        /// <param name="type">std. 한 타입을 의미함</param>
        /// <returns>비드 자료 타입</returns>
        public static PointDataType FromHWCommStruct(HwTransID type)
        {
            // Every case and the default branch assign a result, so this initial d61850_Unknown is
            // never returned.
            PointDataType result = PointDataType.d61850_Unknown;
            switch (type)
            {
                case HwTransID.BYTE_TO_BYTE:
                    result = PointDataType.dSmall;
                    break;
                case HwTransID.BOOL_TO_BYTE:
                    result = PointDataType.dBool;
                    break;
                case HwTransID.ENUM_TO_BYTE:
                case HwTransID.ENUM_TO_USHORT:
                case HwTransID.ENUM_TO_UINT:
                case HwTransID.SHORT_TO_BYTE:
                case HwTransID.SHORT_TO_SHORT:
                case HwTransID.USHORT_TO_USHORT:
                    result = PointDataType.dShort;
                    break;
                case HwTransID.INT_TO_INT:
                case HwTransID.UINT_TO_UINT:
                case HwTransID.COLOR_TO_INT:
                case HwTransID.COLOR_TO_ABGR:
                    result = PointDataType.dInt;
                    break;
                case HwTransID.STRING_TO_VERSION:
                case HwTransID.ULONG_TO_ULONG:
                    result = PointDataType.dLong;
                    break;
                case HwTransID.FLOAT_TO_FLOAT:
                case HwTransID.FLOAT_TO_SHORT:
                case HwTransID.FLOAT_TO_USHORT:
                    result = PointDataType.dFloat;
                    break;
                case HwTransID.DOUBLE_TO_DOUBLE:
                case HwTransID.DOUBLE_TO_FLOAT:
                    result = PointDataType.dDouble;
                    break;
                case HwTransID.DATETIME_TO_UINT:
                case HwTransID.DATETIME_TO_LONG:
                    result = PointDataType.dDateTime;
                    break;
                case HwTransID.STRING_TO_STRING:
                case HwTransID.STRING_TO_CHAR:
                    result = PointDataType.dString;
                    break;
                case HwTransID.BOOLARRAY_TO_BYTE:
                    result = PointDataType.dBoolArray;
                    break;
                // Enum, short and ushort arrays share dShortArray, mirroring the scalar case,
                // where enum and ushort modes also map to dShort.
                case HwTransID.ENUMARRAY_TO_BYTEARRAY:
                case HwTransID.ENUMARRAY_TO_USHORTARRAY:
                case HwTransID.ENUMARRAY_TO_UINTARRAY:
                case HwTransID.SHORTARRRAY_TO_SHORTARRAY:
                case HwTransID.USHORTARRRAY_TO_USHORTARRAY:
                    result = PointDataType.dShortArray;
                    break;
                case HwTransID.INTARRAY_TO_INTARRAY:
                case HwTransID.UINTARRAY_TO_UINTARRAY:
                // Colour arrays are treated as int arrays, matching COLOR_TO_INT and
                // COLOR_TO_ABGR, which map to dInt.
                case HwTransID.COLORARRAY_TO_INTARRAY:
                case HwTransID.COLORARRAY_TO_ABGRARRAY:
                    result = PointDataType.dIntArray;
                    break;
                case HwTransID.FLOATARRAY_TO_FLOATARRAY:
                    result = PointDataType.dFloatArray;
                    break;
                case HwTransID.DOUBLEARRAY_TO_DOUBLEARRAY:
                case HwTransID.DOUBLEARRAY_TO_FLOATARRAY:
                    result = PointDataType.dDoubleArray;
                    break;
                // ToHwCommStruct's conversion of incoming lists to HwCommList depends on this mode
                // producing dStringArray.
                case HwTransID.STRINGARRAY_TO_STRINGARRAY:
                    result = PointDataType.dStringArray;
                    break;
                case HwTransID.UNKNOWN:
                case HwTransID.SORTEDIDA_TO_BYTES:
                default:
                    result = PointDataType.dBytes;
                    break;
            }
            return result;
        }
        #endregion
    }
}
