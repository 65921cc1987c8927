/*
 * Maps point data types to classification tags and numeric or array wrappers, builds SQL table
 * names from key settings, and writes the T-SQL scripts that create those tables. GetTableName
 * turns a KeySetting into a name: the base name comes from the naming scheme, then a group suffix,
 * then a time, real or recent suffix, a compress suffix, and finally placeholder replacement.
 * CreateOneTableText and CreateGroupTableText take such a name and return a script that creates
 * the table and its indexes only when they do not exist yet. Both scripts use the same column
 * layout, chosen by the header mode, and the group script turns each linked key into a typed
 * column of its own. The classifier methods group PointDataType members by hand-written case lists
 * or by a substring of the member's declared name.
 */
namespace sydetro.Type
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// base type for BD
    /// </summary>
    public static partial class BD_DEFINE
    { 
        /// <summary>
        /// Returns every classification tag that fits the setting's data type, so one type can
        /// yield several tags. For example, dDoubleArray gives SilsuType, then BDEditor_Number if
        /// isCanNumber is set, then BDEditor_NumberArray, then BDEditor_DoubleFloatArray. dBytes,
        /// d61850_Quality and the other types that fall to default get no base tag and can end with
        /// an empty list.
        /// </summary>
        public static List<PointDataClassify> GetAllDataClassify(this KeySetting setting)
        {
            List<PointDataClassify> alist = new List<PointDataClassify>();
            // The three switches below are independent and run in order, so the tags come out as
            // base kind first, then the number-editor tags.
            var type = setting.DataType;
            switch (type)
            {
                case PointDataType.dEnum:
                case PointDataType.dEnumArray:
                case PointDataType.dEnumMatrix:
                case PointDataType.d61850_Enum:
                    alist.Add(PointDataClassify.EnumType);
                    break;
                case PointDataType.dBit:
                case PointDataType.dBool:
                case PointDataType.dBitArray:
                case PointDataType.dBoolArray:
                case PointDataType.dBitMatrix:
                case PointDataType.dBoolMatrix:
                case PointDataType.d61850_BOOLEAN:
                    alist.Add(PointDataClassify.BoolType);
                    break;
                case PointDataType.dDateTime:
                case PointDataType.dDateTimeArray:
                case PointDataType.dDateTimeMatrix:
                case PointDataType.d61850_Timestamp:
                    // Date types are the only case that adds two tags here: the base kind and the
                    // date-time editor tag.
                    alist.Add(PointDataClassify.DateType);
                    alist.Add(PointDataClassify.BDEditor_DateTime);
                    break;
                case PointDataType.dSmall:
                case PointDataType.dShort:
                case PointDataType.dInt:
                case PointDataType.dLong:
                case PointDataType.dSmallArray:
                case PointDataType.dShortArray:
                case PointDataType.dIntArray:
                case PointDataType.dLongArray:
                case PointDataType.dSmallMatrix:
                case PointDataType.dShortMatrix:
                case PointDataType.dIntMatrix:
                case PointDataType.dLongMatrix:
                case PointDataType.d61850_INT8:
                case PointDataType.d61850_INT16:
                case PointDataType.d61850_INT32:
                case PointDataType.d61850_INT8U:
                case PointDataType.d61850_INT16U:
                case PointDataType.d61850_INT32U:
                    alist.Add(PointDataClassify.JungsuType);
                    break;
                case PointDataType.dFloat:
                case PointDataType.dDouble:
                case PointDataType.dFloatArray:
                case PointDataType.dDoubleArray:
                case PointDataType.dFloatMatrix:
                case PointDataType.dDoubleMatrix:
                case PointDataType.d61850_FLOAT32:
                case PointDataType.d61850_FLOAT64:
                    alist.Add(PointDataClassify.SilsuType);
                    break;
                case PointDataType.dString:
                case PointDataType.dStringArray:
                case PointDataType.dStringMatrix:
                case PointDataType.d61850_VisString32:
                case PointDataType.d61850_VisString64:
                case PointDataType.d61850_VisString65:
                case PointDataType.d61850_VisString129:
                case PointDataType.d61850_VisString255:
                case PointDataType.d61850_Unicode255:
                    alist.Add(PointDataClassify.StringType);
                    break;
                case PointDataType.dBDByte:
                case PointDataType.dBDByteArray:
                case PointDataType.dBDByteMatrix:
                    alist.Add(PointDataClassify.FileType);
                    break;
                case PointDataType.d61850_Struct:
                case PointDataType.dMarshal:
                case PointDataType.dGroupData:
                case PointDataType.dSchema:
                    alist.Add(PointDataClassify.GroupType);
                    break;
                case PointDataType.dBytes:
                case PointDataType.d61850_Array:
                case PointDataType.d61850_Quality:
                case PointDataType.d61850_Unknown:
                default:
                    break;
            }

            // This flag is read from the setting and is not derived from the type, so any type can
            // gain the number-editor tag.
            if (setting.isCanNumber) alist.Add(PointDataClassify.BDEditor_Number);   // 숫자로 표현될수 있는 자료이다.

            // The number-array tag covers the numeric, bool, enum and date arrays and
            // d61850_Array. String, byte and matrix types are not listed, so they never get it.
            switch (type)
            {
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
                case PointDataType.d61850_Array:
                    alist.Add(PointDataClassify.BDEditor_NumberArray);   // 숫자로 표현될수 있는 자료의 array data이다.
                    break;
            }

            // Only float and double arrays get this extra tag, in addition to the number-array tag
            // added just above.
            switch (type)
            {
                case PointDataType.dFloatArray:
                case PointDataType.dDoubleArray:
                    alist.Add(PointDataClassify.BDEditor_DoubleFloatArray);   // 숫자로 표현될수 있는 자료의 array data이다.
                    break;
            }
            return alist;
        }

        // 그룹자료를 간단하게 확인할수 있는 방법으로 변경함.
        public static bool isGroupDataType(PointDataType dataType)
        {
            // True for dGroupData alone. d61850_Struct, dMarshal and dSchema are classified as
            // GroupType above, but they return false here.
            bool bret = false;
            if (dataType == PointDataType.dGroupData) bret = true;
            return bret;
        }

        // 배열자료를 간단하게 확인할수 있는 방법으로 변경함.
        public static bool isArrayDataType(PointDataType dataType)
        {
            // This test goes by the declared member name (an alias such as Int = dIntArray has no
            // "Array"), so any type whose name contains "Array" counts, including d61850_Array and
            // the string and byte arrays.
            string stype = dataType.ToDeclaredName();
            return stype.indexOfEx("Array") >= 0;
        }

        // 행렬자료를 간단하게 확인할수 있는 방법으로 변경함.
        public static bool isMatrixDataType(PointDataType dataType)
        {
            // Works like isArrayDataType: any declared name that contains "Matrix" counts,
            // whatever the element type.
            string stype = dataType.ToDeclaredName();
            return stype.indexOfEx("Matrix") >= 0;
        }

        // 다양한 자료를 숫자로 인식되게하는 Value
        public static CheckBDNumberData iNumberData(this PointDataType dataType, object value = null)
        {
            // Wraps one value as a number when the type is a scalar integer, bool, enum, float or
            // dDateTime. Array, matrix, string and other types fall to default, where CanNumber is
            // false and ValueText is "0".
            CheckBDNumberData idata = new CheckBDNumberData();
            switch (dataType)
            {
                case PointDataType.dEnum:
                case PointDataType.dBit:
                case PointDataType.dBool:
                case PointDataType.dSmall:
                case PointDataType.dShort:
                case PointDataType.dInt:
                case PointDataType.dLong:
                case PointDataType.d61850_BOOLEAN:
                case PointDataType.d61850_INT8:
                case PointDataType.d61850_INT16:
                case PointDataType.d61850_INT32:
                case PointDataType.d61850_Enum:
                case PointDataType.d61850_INT8U:
                case PointDataType.d61850_INT16U:
                case PointDataType.d61850_INT32U:
                    // With a null value the result still has CanNumber true, but Value and
                    // ValueText keep whatever defaults CheckBDNumberData gives them.
                    if (value != null)
                    {
                        // Bools and enums go through ToLong as well, so they are stored as integer
                        // values.
                        idata.Value = value.ToLong();
                        idata.ValueText = idata.Value.ToString();
                    }
                    idata.CanNumber = true;
                    break;
                case PointDataType.dFloat:
                case PointDataType.dDouble:
                case PointDataType.d61850_FLOAT32:
                case PointDataType.d61850_FLOAT64:
                    if (value != null)
                    {
                        idata.Value = value.ToDouble();
                        idata.ValueText = idata.Value.ToString();
                    }
                    idata.CanNumber = true;
                    break;
                case PointDataType.dDateTime:
                    if (value != null)
                    {
                        // A date becomes a number through ToUnixTime, so ValueText holds that
                        // number and not a formatted date.
                        idata.Value = value.ToDateTime().ToUnixTime();
                        idata.ValueText = idata.Value.ToString();
                    }
                    idata.CanNumber = true;
                    break;
                default:
                    idata.CanNumber = false;
                    idata.ValueText = "0";
                    break;
            }
            return idata;
        }

        // 다양한 데이터 타입을 처리할수 있는 배열자료
        public static BDrArrayData iArrayData(PointDataType dataType, object value = null)
        {
            // The array contents and Len come from the value's runtime type, but CanNumberArray
            // comes only from the dataType name. A dStringArray type therefore reports
            // CanNumberArray true, and a type without "Array" in its name reports false even when
            // a numeric array is passed in.
            BDrArrayData idata = new BDrArrayData();
            if (value != null) idata = IAllArrayData(value);
            var stype = dataType.ToDeclaredName();
            idata.CanNumberArray = stype.indexOfEx("Array") >= 0;
            return idata;
        }
        public static BDrArrayData IAllArrayData(object value)
        {
            // Picks the array field by exact runtime type. A null value or any type not listed,
            // such as List<int> or object[], returns an empty BDrArrayData with its default Type
            // and Len.
            BDrArrayData idata = new BDrArrayData();
            if (value == null) return idata;
            System.Type atype = value.GetType();
            // The match uses ==, not an is test, so only these exact array types are accepted.
            if (atype == typeof(bool[]))
            {
                idata.Type = PointDataType.dBoolArray;
                idata.dBoolArray = (bool[])value;
                idata.Len = idata.dBoolArray.Length;
                
            }
            else if (atype == typeof(byte[]))
            {
                // A byte[] is stored as dSmallArray, so small here means a byte-sized element.
                idata.Type = PointDataType.dSmallArray;
                idata.dSmallArray = (byte[])value;
                idata.Len = idata.dSmallArray.Length;
            }
            else if (atype == typeof(short[]))
            {
                idata.Type = PointDataType.dShortArray;
                idata.dShortArray = (short[])value;
                idata.Len = idata.dShortArray.Length;
            }
            else if (atype == typeof(Int32[]))
            {
                idata.Type = PointDataType.dIntArray;
                idata.dIntArray = (int[])value;
                idata.Len = idata.dIntArray.Length;
            }
            else if (atype == typeof(Int64[]))
            {
                idata.Type = PointDataType.dLongArray;
                idata.dLongArray = (long[])value;
                idata.Len = idata.dLongArray.Length;
            }
            else if (atype == typeof(float[]))
            {
                idata.Type = PointDataType.dFloatArray;
                idata.dFloatArray = (float[])value;
                idata.Len = idata.dFloatArray.Length;
            }
            else if (atype == typeof(double[]))
            {
                idata.Type = PointDataType.dDoubleArray;
                idata.dDoubleArray = (double[])value;
                idata.Len = idata.dDoubleArray.Length;
            }
            else if (atype == typeof(List<double>))
            {
                // List<double> is the only list accepted. It is copied to an array and then
                // treated like double[].
                idata.Type = PointDataType.dDoubleArray;
                idata.dDoubleArray = ((List<double>)value).ToArray();
                idata.Len = idata.dDoubleArray.Length;
            }
            else if (atype == typeof(DateTime[]))
            {
                idata.Type = PointDataType.dDateTimeArray;
                idata.dDateTimeArray = (DateTime[])value;
                idata.Len = idata.dDateTimeArray.Length;
            }      
            else if (atype == typeof(string[]))
            {
                idata.Type = PointDataType.dStringArray;
                idata.dStringArray = (string[])value;
                idata.Len = idata.dStringArray.Length;
            }
            return idata;
        }

        // 다양한 데이터 타입 중에서 Bool자료 확인함.  enum형은 뺌.
        public static bool isBoolData(PointDataType dataType)
        {
            // True only for the three scalar bool types. Enums and bool arrays are left out.
            bool bret = false;
            if (dataType == PointDataType.d61850_BOOLEAN ||
                dataType == PointDataType.dBit ||
                dataType == PointDataType.dBool)
                bret = true;
            return bret;
        }

        // 다양한 데이터 타입 중에서 시간 자료인지 확인함.  
        public static bool isTimeData(PointDataType dataType)
        {
            bool bret = false;
            // True only for the scalar dDateTime. Date arrays, matrices and d61850_Timestamp
            // return false.
            if (dataType == PointDataType.dDateTime)
                bret = true;
            return bret;
        }

        // 테이블 이름명 조합
        public static string GetTableName(KeySetting setting, DateTime datatime, BD_TableNameType tbtype, bool? isGroupData = null)
        {
            // An explicit isGroupData argument overrides the flag stored in the setting. Passing
            // null keeps the setting's flag.
            bool gdata = setting.isGroupData;
            if (isGroupData != null) gdata = isGroupData.Value;
            return GetTableName(setting.Version, setting.TableNameGroup, setting.TableNameConfig, datatime, tbtype, gdata);
        }
        // 테이블 이름명 조합
        public static string GetTableName(int Version, string TableNameGroup, TableNameSetting tbsetting, DateTime datatime, BD_TableNameType tbtype,
            bool? isGroupData = null)
        {
            // Builds the name in a fixed order: base name, group suffix, then a mode suffix, then
            // "_Compress", then placeholder replacement. A null tbsetting returns an empty string
            // before any of this runs.
            string tbname = "";
            if (tbsetting == null) return tbname;
            // tbtime is only used in the history branches further down, so DA and Recent names
            // never carry a year or month.
            string tbtime = "";
            switch (tbsetting.NameType)
            {
                case TableNameType.OnlyName:
                    // For example, TableHeader "T" and Version 2 give "T_v2".
                    tbname = tbsetting.TableHeader + "_v" + Version;
                    break;
                case TableNameType.YearMonth:
                    tbname = tbsetting.TableHeader + "_v" + Version;
                    // The month is padded to two digits, so month 3 gives "_<year>_03".
                    tbtime = "_" + datatime.Year + "_" + datatime.Month.ToString("00");
                    break;
                case TableNameType.Year:
                    tbname = tbsetting.TableHeader + "_v" + Version;
                    tbtime = "_" + datatime.Year;
                    break;
                case TableNameType.Template:
                    // A template name is used as it is. Its {version}, {year}, {month} and
                    // replacer placeholders are filled in at the end.
                    tbname = tbsetting.Template;
                    break;
                case TableNameType.Script:
                    // The Script type leaves the base name empty, so the result is built only from
                    // the suffixes added below.
                    break;
            }

            // tbtype == 0 compares against the enum's zero value. Only that table type gets the
            // trimmed group name appended.
            if (tbtype == 0 && TableNameGroup.ToTrim() != "")
            {
                tbname = tbname + "_" + TableNameGroup.ToTrim();
            }
            // For group data, the mode suffix is added to the configured name. For other data, DA
            // and Recent tables replace the whole name with a fixed shared name.
            if (isGroupData != null && isGroupData.Value == true)
            {
                if (tbtype == BD_TableNameType.DA || tbtype == BD_TableNameType.DA_Compress)
                {
                    tbname += "@REAL";
                }
                else if (tbtype == BD_TableNameType.Recent || tbtype == BD_TableNameType.Recent_Compress)
                {
                    tbname += "@RECENT";
                }
                else
                {
                    tbname += tbtime;
                }
            }
            else
            {
                if (tbtype == BD_TableNameType.DA || tbtype == BD_TableNameType.DA_Compress)
                {
                    // This assignment discards everything built so far, including the group
                    // suffix. Every non-group DA table therefore resolves to "BD@REAL", or
                    // "BD@REAL_Compress" for DA_Compress.
                    tbname = "BD@REAL";
                }
                else if (tbtype == BD_TableNameType.Recent || tbtype == BD_TableNameType.Recent_Compress)
                {
                    tbname = "BD@RECENT";
                }
                else
                {
                    // History tables keep the base name and add the time part, for example
                    // "T_v2_<year>_03" under YearMonth.
                    tbname += tbtime;
                }
            }

            // This runs after both branches, so the compressed types get "_Compress" after any
            // "@REAL" or "@RECENT".
            if (tbtype == BD_TableNameType.DA_Compress ||
                tbtype == BD_TableNameType.History_Compress ||
                tbtype == BD_TableNameType.Recent_Compress) tbname += "_Compress";


            // Replacement runs last, so placeholders left by the template or by the group name are
            // filled in too. The custom Replacer entries are applied in list order after the three
            // built-in keys.
            tbname = ExtensionString.ReplaceEx(tbname, "{version}", Version.ToString());
            tbname = ExtensionString.ReplaceEx(tbname, "{year}", datatime.Year.ToString());
            tbname = ExtensionString.ReplaceEx(tbname, "{month}", datatime.Month.ToString("00"));
            for (int i = 0; i < tbsetting.Replacer.Count; i++)
            {
                var item = tbsetting.Replacer[i];
                tbname = ExtensionString.ReplaceEx(tbname, "{" + item.Name + "}", item.Value);
            }
            return tbname;
        }

        public static string CreateOneTableText(BD_HEADERTYPE HEADERMODE, string tbname, KeySetting setting, BD_TableNameType isSumTable)
        {
            // Returns a T-SQL script whose statements are separated by GO lines. The IF NOT EXISTS
            // checks on sys.objects and sys.indexes let the script run again against a database
            // that already has the table or index.
            System.IO.StringWriter sw = new System.IO.StringWriter();
            // DA and DA_Compress tables get only the clustered primary key. The nonclustered
            // indexes are added only for the other table types.
            bool isDA = isSumTable == BD_TableNameType.DA || isSumTable == BD_TableNameType.DA_Compress;
            // One suffix is made per call and shared by the primary key and every index name in
            // this script, so the names within one script end the same way.
            string rtail = "_" + iasm.Convert.MakeSerialNoString(10, true);
            string now = DateTime.Now.ToStringDBMIL(true);
            sw.WriteLine("");
            sw.WriteLine("/****** Object:  Table [dbo].[" + tbname + "]    Script Date: " + now + " ******/");
            sw.WriteLine("SET ANSI_NULLS ON");
            sw.WriteLine("GO");
            sw.WriteLine("SET QUOTED_IDENTIFIER ON");
            sw.WriteLine("GO");
            sw.WriteLine("SET ANSI_PADDING ON");
            sw.WriteLine("GO");
            sw.WriteLine("IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + tbname + "]') AND type in (N'U'))");
            sw.WriteLine("BEGIN");
            sw.WriteLine("CREATE TABLE [dbo].[" + tbname + "](");
            sw.WriteLine("\t[RecordNo] [int] IDENTITY(1,1) NOT NULL,");
            sw.WriteLine("\t[SiteKey] [nvarchar](20) NULL,");
            sw.WriteLine("\t[ServiceKey] [nvarchar](30) NULL,");
            sw.WriteLine("\t[PointKey] [varchar](200) NOT NULL,");

            // BD mode adds JobKey and SimNo. SimNo is also part of the primary key and of the full
            // index for this mode.
            if (HEADERMODE == BD_HEADERTYPE.BD)
            {
                sw.WriteLine("\t[JobKey] [varchar](100) NULL,");
                sw.WriteLine("\t[SimNo] [smallint] NOT NULL,");
            }
            sw.WriteLine("\t[Version] [smallint] NOT NULL,");
            sw.WriteLine("\t[DataBytes] [varbinary](max) NOT NULL,");
            // Each row keeps its raw payload in DataBytes and a numeric form in DataNumbers. The
            // full index below covers DataNumbers but not the bytes.
            sw.WriteLine("\t[DataNumbers] [real] NOT NULL,");
            sw.WriteLine("\t[Alarm] [smallint] NOT NULL,");
            sw.WriteLine("\t[Step] [bigint] NOT NULL,");

            // The time columns depend on the header mode: SimSTEP uses a float CurrentTime and
            // DeltaTime, Time uses TimeCreate alone, and BD uses TimeCreate plus three nullable
            // time columns.
            if (HEADERMODE == BD_HEADERTYPE.SimSTEP)
            {
                sw.WriteLine("\t[CurrentTime] [float] NOT NULL,");
                sw.WriteLine("\t[DeltaTime] [float] NULL,");
            }
            else if(HEADERMODE == BD_HEADERTYPE.Time)
            {
                sw.WriteLine("\t[TimeCreate] [datetime] NOT NULL,");
            }
            else if (HEADERMODE == BD_HEADERTYPE.BD)
            {
                sw.WriteLine("\t[TimeCreate] [datetime] NOT NULL,");
                sw.WriteLine("\t[TimeRemote] [datetime] NULL,");
                sw.WriteLine("\t[TimeServer] [datetime] NULL,");
                sw.WriteLine("\t[TimeReceive] [datetime] NULL,");
            }

            sw.WriteLine("\t[RegDate] [datetime] NULL,");
            sw.WriteLine("\t[RegUserID] [nvarchar](50) NULL,");
            sw.WriteLine("\t[RegUserName] [nvarchar](50) NULL,");
            sw.WriteLine("\t[UpdateDate] [datetime] NULL,");
            sw.WriteLine("\t[UpdateUserID] [nvarchar](50) NULL,");
            sw.WriteLine("\t[UpdateUserName] [nvarchar](50) NULL,");
            sw.WriteLine("\t[Deleted] [tinyint] NULL,");

            sw.WriteLine("\t[ReadInfo] [int] NULL,");
            var pkname = "PK_" + tbname + rtail;
            sw.WriteLine(" CONSTRAINT [PK_" + pkname + "] PRIMARY KEY CLUSTERED ");
            sw.WriteLine("(");
            sw.WriteLine("\t[PointKey] ASC,");
            if (HEADERMODE == BD_HEADERTYPE.BD) sw.WriteLine("\t[SimNo] ASC,");
            sw.WriteLine("\t[Version] ASC,");

            // The last key column is written without a trailing comma. Each header mode must end
            // the column list here, or the key definition would not parse.
            if (HEADERMODE == BD_HEADERTYPE.SimSTEP)
            {
                sw.WriteLine("\t[CurrentTime] ASC");
            }
            else if(HEADERMODE == BD_HEADERTYPE.Time)
            {
                sw.WriteLine("\t[TimeCreate] ASC");
            }
            else if(HEADERMODE == BD_HEADERTYPE.BD)
            {
                sw.WriteLine("\t[TimeCreate] ASC");
            }

            sw.WriteLine(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
            sw.WriteLine(") ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]");
            sw.WriteLine("END");
            sw.WriteLine("GO");

            sw.WriteLine("SET ANSI_PADDING OFF");
            sw.WriteLine("GO");
            sw.WriteLine("SET ANSI_PADDING ON");
            sw.WriteLine("");
            sw.WriteLine("GO");

            // Under BD mode the JobKey index is written before the full index. Both are guarded by
            // name, so a rerun skips any index that already exists.
            if (!isDA)
            {
                if (HEADERMODE == BD_HEADERTYPE.BD)
                {
                    pkname = "IX_" + tbname + rtail + "_JobKey";
                    sw.WriteLine("/****** Object:  Index [" + pkname + "]    Script Date: " + now + " ******/");
                    sw.WriteLine("IF NOT EXISTS (SELECT * FROM sys.indexes WHERE object_id = OBJECT_ID(N'[dbo].[" + tbname + "]') AND name = N'" + pkname + "')");
                    sw.WriteLine("CREATE NONCLUSTERED INDEX [" + pkname + "] ON [dbo].[" + tbname + "]");
                    sw.WriteLine("(");
                    sw.WriteLine("\t[JobKey] ASC");
                    sw.WriteLine(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    sw.WriteLine("GO");

                    sw.WriteLine("SET ANSI_PADDING ON");
                    sw.WriteLine("");
                    sw.WriteLine("GO");

                }
                pkname = "IX_" + tbname + rtail + "_Full";
                sw.WriteLine("/****** Object:  Index [" + pkname + "]    Script Date: " + now + " ******/");
                sw.WriteLine("IF NOT EXISTS (SELECT * FROM sys.indexes WHERE object_id = OBJECT_ID(N'[dbo].[" + tbname + "]') AND name = N'" + pkname + "')");
                sw.WriteLine("CREATE NONCLUSTERED INDEX [" + pkname + "] ON [dbo].[" + tbname + "]");
                sw.WriteLine("(");
                sw.WriteLine("\t[PointKey] ASC,");
                if (HEADERMODE == BD_HEADERTYPE.BD) sw.WriteLine("\t[SimNo] ASC,");
                sw.WriteLine("\t[Version] ASC,");
                // The full index extends the primary key with DataNumbers and Alarm before the
                // mode's time column.
                sw.WriteLine("\t[DataNumbers] ASC,");
                sw.WriteLine("\t[Alarm] ASC,");
                if (HEADERMODE == BD_HEADERTYPE.SimSTEP)
                {
                    sw.WriteLine("\t[CurrentTime] ASC");
                }
                else if(HEADERMODE == BD_HEADERTYPE.Time)
                {
                    sw.WriteLine("\t[TimeCreate] ASC");
                }
                else if(HEADERMODE == BD_HEADERTYPE.BD)
                {
                    sw.WriteLine("\t[TimeCreate] ASC");
                }
                sw.WriteLine(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sw.WriteLine("GO");
            }
            sw.WriteLine("");
            return sw.ToString();
        }
        /// <summary>
        /// Writes the same script shape as CreateOneTableText, but replaces DataBytes and
        /// DataNumbers with one typed column for each linked key. The full index covers only the
        /// linked keys marked UseDBIndex.
        /// </summary>
        public static string CreateGroupTableText(BD_HEADERTYPE HEADERMODE, string tbname, KeySetting setting, BD_TableNameType isSumTable)
        {
            System.IO.StringWriter sw = new System.IO.StringWriter();
            bool isDA = isSumTable == BD_TableNameType.DA || isSumTable == BD_TableNameType.DA_Compress;
            // As in the single-table script, one suffix is shared by the primary key and index
            // names within this script.
            string rtail = "_" + iasm.Convert.MakeSerialNoString(10, true);
            string now = DateTime.Now.ToStringDBMIL(true);
            sw.WriteLine("");
            sw.WriteLine("/****** Object:  Table [dbo].[" + tbname + "]    Script Date: " + now + " ******/");
            sw.WriteLine("SET ANSI_NULLS ON");
            sw.WriteLine("GO");
            sw.WriteLine("SET QUOTED_IDENTIFIER ON");
            sw.WriteLine("GO");
            sw.WriteLine("SET ANSI_PADDING ON");
            sw.WriteLine("GO");
            sw.WriteLine("IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + tbname + "]') AND type in (N'U'))");
            sw.WriteLine("BEGIN");
            sw.WriteLine("CREATE TABLE [dbo].[" + tbname + "](");
            sw.WriteLine("\t[RecordNo] [int] IDENTITY(1,1) NOT NULL,");
            sw.WriteLine("\t[SiteKey] [nvarchar](20) NULL,");
            sw.WriteLine("\t[ServiceKey] [nvarchar](30) NULL,");
            sw.WriteLine("\t[PointKey] [varchar](200) NOT NULL,");

            if (HEADERMODE == BD_HEADERTYPE.BD)
            {
                sw.WriteLine("\t[JobKey] [varchar](100) NULL,");
                sw.WriteLine("\t[SimNo] [smallint] NOT NULL,");
            }
            sw.WriteLine("\t[Version] [smallint] NOT NULL,");

            // Linked keys become columns in list order, between Version and Alarm. Keys whose
            // resolved name is blank are skipped, and every column written is NOT NULL.
            for (int k = 0; k < setting.LinkKeys.Count; k++)
            {
                LinkOneKeyInfo oneg = setting.LinkKeys[k];
                KeySetting setg = GetKeySetting(oneg);
                string cname = "";
                PointDataType pTypeg = PointDataType.d61850_Unknown;
                DBTypeResult g;
                // A key starting with "#" carries its own column name and type, in the form
                // "#name#type". For example, "#Temp#dDouble" gives the column Temp, with its type
                // parsed from "dDouble". Other keys take their ColumnName and the data type of the
                // looked-up KeySetting.
                if (oneg.UKey.Substring(0, 1) == "#")
                {
                    var gtemp = ExtensionString.Split(oneg.UKey.RemoveLeft("#"), "#");
                    cname = gtemp[0];
                    var gtemp1 = gtemp[1];
                    pTypeg = FromStringDataType(gtemp1);
                }
                else
                {
                    cname = oneg.ColumnName;
                    pTypeg = setg.DataType;
                }
                if (cname.ToTrim() == "") continue;
                // The SQL column type comes from DataTypeToDBType, with the setting's ByteMax
                // passed along.
                g = DataTypeToDBType(pTypeg, setting.ByteMax);
                sw.WriteLine("\t[" + cname + "] " + g.DBFieldTypeString + " NOT NULL,"); ;
            }

            sw.WriteLine("\t[Alarm] [smallint] NOT NULL,");
            sw.WriteLine("\t[Step] [bigint] NOT NULL,");
            if (HEADERMODE == BD_HEADERTYPE.SimSTEP)
            {
                sw.WriteLine("\t[CurrentTime] [float] NOT NULL,");
                sw.WriteLine("\t[DeltaTime] [float] NULL,");
            }
            else if (HEADERMODE == BD_HEADERTYPE.Time)
            {
                sw.WriteLine("\t[TimeCreate] [datetime] NOT NULL,");
            }
            else if (HEADERMODE == BD_HEADERTYPE.BD)
            {
                sw.WriteLine("\t[TimeCreate] [datetime] NOT NULL,");
                sw.WriteLine("\t[TimeRemote] [datetime] NULL,");
                sw.WriteLine("\t[TimeServer] [datetime] NULL,");
                sw.WriteLine("\t[TimeReceive] [datetime] NULL,");
            }

            sw.WriteLine("\t[RegDate] [datetime] NULL,");
            sw.WriteLine("\t[RegUserID] [nvarchar](50) NULL,");
            sw.WriteLine("\t[RegUserName] [nvarchar](50) NULL,");
            sw.WriteLine("\t[UpdateDate] [datetime] NULL,");
            sw.WriteLine("\t[UpdateUserID] [nvarchar](50) NULL,");
            sw.WriteLine("\t[UpdateUserName] [nvarchar](50) NULL,");
            sw.WriteLine("\t[Deleted] [tinyint] NULL,");

            sw.WriteLine("\t[ReadInfo] [int] NULL,");

            var pkname = "PK_" + tbname + rtail;
            // Unlike the single-table script, the constraint name is used here exactly as built.
            sw.WriteLine(" CONSTRAINT [" + pkname + "] PRIMARY KEY CLUSTERED ");
            sw.WriteLine("(");
            sw.WriteLine("\t[PointKey] ASC,");
            if (HEADERMODE == BD_HEADERTYPE.BD) sw.WriteLine("\t[SimNo] ASC,");
            sw.WriteLine("\t[Version] ASC,");
            if (HEADERMODE == BD_HEADERTYPE.SimSTEP)
            {
                sw.WriteLine("\t[CurrentTime] ASC");
            }
            else if (HEADERMODE == BD_HEADERTYPE.Time)
            {
                sw.WriteLine("\t[TimeCreate] ASC");
            }
            else if (HEADERMODE == BD_HEADERTYPE.BD)
            {
                sw.WriteLine("\t[TimeCreate] ASC");
            }
            sw.WriteLine(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
            // There is no TEXTIMAGE_ON clause here, unlike the single-table script, which has a
            // varbinary(max) column.
            sw.WriteLine(") ON [PRIMARY]");
            sw.WriteLine("END");
            sw.WriteLine("GO");

            sw.WriteLine("SET ANSI_PADDING OFF");
            sw.WriteLine("GO");
            sw.WriteLine("SET ANSI_PADDING ON");
            sw.WriteLine("");
            sw.WriteLine("GO");

            if (!isDA)
            {
                if (HEADERMODE == BD_HEADERTYPE.BD)
                {
                    pkname = "IX_" + tbname + rtail + "_JobKey";
                    sw.WriteLine("/****** Object:  Index [" + pkname + "]    Script Date: " + now + " ******/");
                    sw.WriteLine("IF NOT EXISTS (SELECT * FROM sys.indexes WHERE object_id = OBJECT_ID(N'[dbo].[" + tbname + "]') AND name = N'" + pkname + "')");
                    sw.WriteLine("CREATE NONCLUSTERED INDEX [" + pkname + "] ON [dbo].[" + tbname + "]");
                    sw.WriteLine("(");
                    sw.WriteLine("\t[JobKey] ASC");
                    sw.WriteLine(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    sw.WriteLine("GO");

                    sw.WriteLine("SET ANSI_PADDING ON");
                    sw.WriteLine("");
                    sw.WriteLine("GO");

                }
                pkname = "IX_" + tbname + rtail + "_Full";
                sw.WriteLine("/****** Object:  Index [" + pkname + "]    Script Date: " + now + " ******/");
                sw.WriteLine("IF NOT EXISTS (SELECT * FROM sys.indexes WHERE object_id = OBJECT_ID(N'[dbo].[" + tbname + "]') AND name = N'" + pkname + "')");
                sw.WriteLine("CREATE NONCLUSTERED INDEX [" + pkname + "] ON [dbo].[" + tbname + "]");
                sw.WriteLine("(");
                sw.WriteLine("\t[PointKey] ASC,");
                if (HEADERMODE == BD_HEADERTYPE.BD) sw.WriteLine("\t[SimNo] ASC,");
                sw.WriteLine("\t[Version] ASC,");
                // The column names are resolved the same way as in the column loop above, but only
                // keys with UseDBIndex set are indexed. Each one is followed by a comma because
                // Alarm and the time column always come after it.
                for (int k = 0; k < setting.LinkKeys.Count; k++)
                {
                    var one = setting.LinkKeys[k];
                    if (one.UseDBIndex == false) continue;
                    KeySetting set = GetKeySetting(one);
                    string cname = "";
                    if (one.UKey.Substring(0, 1) == "#")
                    {
                        var temp = ExtensionString.Split(one.UKey.RemoveLeft("#"), "#");
                        cname = temp[0];
                    }
                    else
                    {
                        cname = one.ColumnName;
                    }
                    if (cname.ToTrim() == "") continue;
                    sw.WriteLine("\t[" + cname + "] ASC,");
                }
                // The full index ends with Alarm and the mode's time column after any indexed
                // linked keys, matching the single-table full index without DataNumbers.
                sw.WriteLine("\t[Alarm] ASC,");
                if (HEADERMODE == BD_HEADERTYPE.SimSTEP)
                {
                    sw.WriteLine("\t[CurrentTime] ASC");
                }
                else if (HEADERMODE == BD_HEADERTYPE.Time)
                {
                    sw.WriteLine("\t[TimeCreate] ASC");
                }
                else if (HEADERMODE == BD_HEADERTYPE.BD)
                {
                    sw.WriteLine("\t[TimeCreate] ASC");
                }
                sw.WriteLine(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sw.WriteLine("GO");
            }
            sw.WriteLine("");
            return sw.ToString();
        }
    }
}
