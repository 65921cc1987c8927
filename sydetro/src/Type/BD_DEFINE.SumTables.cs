/*
 * Builds SQL Server creation scripts for summary tables and keeps a set of shared static lookups
 * for the rest of the application. The two script builders write T-SQL into a StringWriter. One
 * builds a single-value summary table. The other builds a grouped table whose columns come from
 * the setting's LinkKeys. The remaining members cover several things: value formats, header button
 * styling, the BDVarTemplate name/value list, the key table and its ALL_CMDKEYS command index,
 * operating flags, and a registry of controls that get repaint callbacks. They also hold cached
 * key, name, root and classification lists derived from ALL_KEYINFO, which ClearKeyValues resets
 * and the getters rebuild lazily.
 */
using sydetro.Win.Tool.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace sydetro.Type
{
    public static partial class BD_DEFINE
    {
        /// <summary>
        /// Returns one script for a single-value summary table, guarded so an existing table is
        /// left alone. Every object is followed by GO. GO is a batch separator understood by tools
        /// such as sqlcmd and Management Studio, not by T-SQL itself, so the text must be run
        /// through such a tool rather than as one command. The clustered key is PointKey, Version
        /// and then the time column chosen by HEADERMODE.
        /// </summary>
        public static string CreateOneTableSumText(BD_HEADERTYPE HEADERMODE, string tbname, KeySetting setting, BD_TableNameType isSumTable)
        {
            StringWriter rtn = new StringWriter();

            // DA and DA_Compress tables get only the clustered key. Every other table type also
            // gets the wide nonclustered index written at the end.
            bool isCompress = isSumTable == BD_TableNameType.DA || isSumTable == BD_TableNameType.DA_Compress;

            // A fresh random serial is appended to the constraint and index names, so each
            // generated script names them differently even for the same tbname. Because of this,
            // the IF NOT EXISTS check on the index name matches only an index created by this very
            // script.
            string Subfix = "_" + iasm.Convert.MakeSerialNoString(10);
            // Timestamp used only in the generated header comments.
            string dtnow = DateTime.Now.ToStringDBMIL(true, DataBaseType.MsSql);


            rtn.WriteLine("");
            rtn.WriteLine("/****** Object:  Table [dbo].[" + tbname + "]    Script Date: " + dtnow + " ******/");

            rtn.WriteLine("SET ANSI_NULLS ON");
            rtn.WriteLine("GO");
            rtn.WriteLine("SET QUOTED_IDENTIFIER ON");
            rtn.WriteLine("GO");

            rtn.WriteLine("SET ANSI_PADDING ON");
            rtn.WriteLine("GO");
            rtn.WriteLine("IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + tbname + "]') AND type in (N'U'))");
            rtn.WriteLine("BEGIN");
            rtn.WriteLine("CREATE TABLE [dbo].[" + tbname + "](");

            // Fixed columns shared by every summary table. DataCount, Min/Max/Avg and AlarmCount
            // hold the aggregate over the step range StepStart..StepEnd.
            rtn.WriteLine("	[RecordNo] [int] IDENTITY(1,1) NOT NULL,");
            rtn.WriteLine("	[SiteKey] [nvarchar](20) NULL,");
            rtn.WriteLine("	[ServiceKey] [nvarchar](30) NULL,");
            rtn.WriteLine("	[PointKey] [varchar](200) NOT NULL,");

            rtn.WriteLine("	[Version] [smallint] NOT NULL,");
            rtn.WriteLine("	[DataCount] [int] NOT NULL,");
            rtn.WriteLine("	[DataMin] [real] NOT NULL,");
            rtn.WriteLine("	[DataMax] [real] NOT NULL,");
            rtn.WriteLine("	[DataAvg] [real] NOT NULL,");
            rtn.WriteLine("	[Alarm] [smallint] NOT NULL,");
            rtn.WriteLine("	[AlarmCount] [int] NOT NULL,");

            rtn.WriteLine("	[StepStart] [bigint] NOT NULL,");
            rtn.WriteLine("	[StepEnd] [bigint] NOT NULL,");

            // The time columns depend on the header mode. SimSTEP uses float simulation times,
            // Time uses one create-time pair, and BD adds nullable remote, server and receive
            // pairs after the create pair. Each "From" column holds the start of the summarised
            // interval.
            if (HEADERMODE == BD_HEADERTYPE.SimSTEP)
            {
                rtn.WriteLine("	[FromCurrentTime] [float] NOT NULL,");
                rtn.WriteLine("	[CurrentTime] [float] NOT NULL,");
            }
            else if (HEADERMODE == BD_HEADERTYPE.Time)
            {
                rtn.WriteLine("	[FromTimeCreate] [datetime] NOT NULL,");
                rtn.WriteLine("	[TimeCreate] [datetime] NOT NULL,");
            }
            else if (HEADERMODE == BD_HEADERTYPE.BD)
            {
                rtn.WriteLine("	[FromTimeCreate] [datetime] NOT NULL,");
                rtn.WriteLine("	[TimeCreate] [datetime] NOT NULL,");

                rtn.WriteLine("	[FromTimeRemote] [datetime] NULL,");
                rtn.WriteLine("	[TimeRemote] [datetime] NULL,");
                rtn.WriteLine("	[FromTimeServer] [datetime] NULL,");
                rtn.WriteLine("	[TimeServer] [datetime] NULL,");
                rtn.WriteLine("	[FromTimeReceive] [datetime] NULL,");
                rtn.WriteLine("	[TimeReceive] [datetime] NULL,");
            }
            rtn.WriteLine("	[RegDate] [datetime] NULL,");
            rtn.WriteLine("	[RegUserID] [nvarchar](50) NULL,");
            rtn.WriteLine("	[RegUserName] [nvarchar](50) NULL,");
            rtn.WriteLine("	[UpdateDate] [datetime] NULL,");
            rtn.WriteLine("	[UpdateUserID] [nvarchar](50) NULL,");
            rtn.WriteLine("	[UpdateUserName] [nvarchar](50) NULL,");
            rtn.WriteLine("	[Deleted] [tinyint] NULL,");
            rtn.WriteLine("	[ReadInfo] [int] NULL,");

            // pkName is reused further down as the index name once the table block is finished.
            string pkName = "PK_" + tbname + Subfix;
            rtn.WriteLine(" CONSTRAINT [PK_" + pkName + "] PRIMARY KEY CLUSTERED ");
            rtn.WriteLine("(");
            rtn.WriteLine("	[PointKey] ASC,");
            rtn.WriteLine("	[Version] ASC,");
            // The last key column must match a time column written above for the same HEADERMODE.
            // Otherwise the constraint references a column that does not exist.
            if (HEADERMODE == BD_HEADERTYPE.SimSTEP)
            {
                rtn.WriteLine("	[CurrentTime] ASC");
            }
            else if (HEADERMODE == BD_HEADERTYPE.Time)
            {
                rtn.WriteLine("	[TimeCreate] ASC");
            }
            else if (HEADERMODE == BD_HEADERTYPE.BD)
            {
                rtn.WriteLine("	[TimeCreate] ASC");
            }
            rtn.WriteLine(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
            rtn.WriteLine(") ON [PRIMARY]");

            rtn.WriteLine("END");
            rtn.WriteLine("GO");

            // Padding is switched off after the table is created and back on before the index
            // batch.
            rtn.WriteLine("SET ANSI_PADDING OFF");
            rtn.WriteLine("GO");
            rtn.WriteLine("SET ANSI_PADDING ON");
            rtn.WriteLine("");
            rtn.WriteLine("GO");
            // The index repeats the key columns and adds the aggregate and Alarm columns, so
            // queries filtering or reading those values can be answered from the index.
            if (!isCompress)
            {
                pkName = "IX_" + tbname + Subfix + "_Full";
                rtn.WriteLine("/****** Object:  Index [" + pkName + "]    Script Date: " + dtnow + " ******/");
                rtn.WriteLine("IF NOT EXISTS (SELECT * FROM sys.indexes WHERE object_id = OBJECT_ID(N'[dbo].[" + tbname + "]') AND name = N'" + pkName + "')");
                rtn.WriteLine("CREATE NONCLUSTERED INDEX [" + pkName + "] ON [dbo].[" + tbname + "]");
                rtn.WriteLine("(");
                rtn.WriteLine("	[PointKey] ASC,");
                rtn.WriteLine("	[Version] ASC,");
                rtn.WriteLine("	[DataMin] ASC,");
                rtn.WriteLine("	[DataMax] ASC,");
                rtn.WriteLine("	[DataAvg] ASC,");
                rtn.WriteLine("	[Alarm] ASC,");
                if (HEADERMODE == BD_HEADERTYPE.SimSTEP)
                {
                    rtn.WriteLine("	[CurrentTime] ASC");
                }
                else if (HEADERMODE == BD_HEADERTYPE.Time)
                {
                    rtn.WriteLine("	[TimeCreate] ASC");
                }
                else if (HEADERMODE == BD_HEADERTYPE.BD)
                {
                    rtn.WriteLine("	[TimeCreate] ASC");
                }
                rtn.WriteLine(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                rtn.WriteLine("GO");
                rtn.WriteLine("");
            }
            return rtn.ToString();
        }
        /// <summary>
        /// Returns a script for a grouped summary table. Each usable entry in setting.LinkKeys
        /// becomes its own column or columns, in place of the DataMin/DataMax/DataAvg columns of
        /// the single-value table. The header, time columns, key and index options follow the same
        /// rules as CreateOneTableSumText. The index here also lists only the link keys flagged
        /// UseDBIndex.
        /// </summary>
        public static string CreateGroupSumTableText(BD_HEADERTYPE HEADERMODE, string tbname, KeySetting setting, BD_TableNameType isSumTable)
        {
            StringWriter rtn = new StringWriter();
            bool isCompress = isSumTable == BD_TableNameType.DA || isSumTable == BD_TableNameType.DA_Compress;

            string Subfix = "_" + iasm.Convert.MakeSerialNoString(10);
            string dtnow = DateTime.Now.ToStringDBMIL(true, DataBaseType.MsSql);



            rtn.WriteLine("");
            rtn.WriteLine("/****** Object:  Table [dbo].[" + tbname + "]    Script Date: " + dtnow + " ******/");

            rtn.WriteLine("SET ANSI_NULLS ON");
            rtn.WriteLine("GO");
            rtn.WriteLine("SET QUOTED_IDENTIFIER ON");
            rtn.WriteLine("GO");

            rtn.WriteLine("SET ANSI_PADDING ON");
            rtn.WriteLine("GO");
            rtn.WriteLine("IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + tbname + "]') AND type in (N'U'))");
            rtn.WriteLine("BEGIN");
            rtn.WriteLine("CREATE TABLE [dbo].[" + tbname + "](");

            rtn.WriteLine("	[RecordNo] [int] IDENTITY(1,1) NOT NULL,");
            rtn.WriteLine("	[SiteKey] [nvarchar](20) NULL,");
            rtn.WriteLine("	[ServiceKey] [nvarchar](30) NULL,");
            rtn.WriteLine("	[PointKey] [varchar](200) NOT NULL,");

            rtn.WriteLine("	[Version] [smallint] NOT NULL,");
            rtn.WriteLine("	[DataCount] [int] NOT NULL,");

            // Each link key is resolved to a column name and data type. GetKeySetting is called
            // for every entry, although its result is used only for keys that do not start with
            // "#".
            for (int i = 0; i < setting.LinkKeys.Count; i++)
            {
                LinkOneKeyInfo onelink = setting.LinkKeys[i];

                KeySetting lSett = GetKeySetting(onelink);
                string onelinkName = "";
                PointDataType pdt = PointDataType.d61850_Unknown;
                // A key starting with "#" carries its own name and type as "#name#type". For
                // example, "#Flow#dFloat" becomes name "Flow" and type text "dFloat", which
                // FromStringDataType converts. An empty UKey makes Substring throw
                // ArgumentOutOfRangeException, and a key with no second "#" part makes
                // divideKey[1] throw IndexOutOfRangeException.
                if (onelink.UKey.Substring(0, 1) == "#")
                {
                    string[] divideKey = onelink.UKey.RemoveLeft("#").Split("#");
                    onelinkName = divideKey[0];
                    string strdatatype = divideKey[1];
                    pdt = strdatatype.FromStringDataType();
                }
                else
                {
                    // Otherwise the column name comes from the link itself and the type from the
                    // linked key's setting.
                    onelinkName = onelink.ColumnName;
                    pdt = lSett.DataType;
                }
                // A blank name produces no column. The same check in the index loop below keeps
                // both lists in step.
                if (onelinkName.ToTrim() == "")
                {
                    continue;
                }
                // The SQL type is derived from the point type, with setting.ByteMax passed along
                // (presumably for sized types).
                DBTypeResult dr = DataTypeToDBType(pdt, setting.ByteMax);
                // Numeric types get three aggregate columns: a link named "Flow" yields Flow_Min,
                // Flow_Max and Flow_Avg. Non-numeric types get a single column under the bare
                // name.
                if (pdt.iNumberData().CanNumber)
                {
                    rtn.WriteLine("	[" + onelinkName + "_Min] " + dr.DBFieldTypeString + " NOT NULL,");
                    rtn.WriteLine("	[" + onelinkName + "_Max] " + dr.DBFieldTypeString + " NOT NULL,");
                    rtn.WriteLine("	[" + onelinkName + "_Avg] " + dr.DBFieldTypeString + " NOT NULL,");
                }
                else
                {
                    rtn.WriteLine("	[" + onelinkName + "] " + dr.DBFieldTypeString + " NOT NULL,");
                }
            }

            rtn.WriteLine("	[Alarm] [smallint] NOT NULL,");
            rtn.WriteLine("	[AlarmCount] [int] NOT NULL,");

            rtn.WriteLine("	[StepStart] [bigint] NOT NULL,");
            rtn.WriteLine("	[StepEnd] [bigint] NOT NULL,");

            if (HEADERMODE == BD_HEADERTYPE.SimSTEP)
            {
                rtn.WriteLine("	[FromCurrentTime] [float] NOT NULL,");
                rtn.WriteLine("	[CurrentTime] [float] NOT NULL,");
            }
            else if (HEADERMODE == BD_HEADERTYPE.Time)
            {
                rtn.WriteLine("	[FromTimeCreate] [datetime] NOT NULL,");
                rtn.WriteLine("	[TimeCreate] [datetime] NOT NULL,");
            }
            else if (HEADERMODE == BD_HEADERTYPE.BD)
            {
                rtn.WriteLine("	[FromTimeCreate] [datetime] NOT NULL,");
                rtn.WriteLine("	[TimeCreate] [datetime] NOT NULL,");

                rtn.WriteLine("	[FromTimeRemote] [datetime] NULL,");
                rtn.WriteLine("	[TimeRemote] [datetime] NULL,");
                rtn.WriteLine("	[TimeServer] [datetime] NULL,");
                rtn.WriteLine("	[FromTimeServer] [datetime] NULL,");
                rtn.WriteLine("	[TimeReceive] [datetime] NULL,");
                rtn.WriteLine("	[FromTimeReceive] [datetime] NULL,");
            }
            rtn.WriteLine("	[RegDate] [datetime] NULL,");
            rtn.WriteLine("	[RegUserID] [nvarchar](50) NULL,");
            rtn.WriteLine("	[RegUserName] [nvarchar](50) NULL,");
            rtn.WriteLine("	[UpdateDate] [datetime] NULL,");
            rtn.WriteLine("	[UpdateUserID] [nvarchar](50) NULL,");
            rtn.WriteLine("	[UpdateUserName] [nvarchar](50) NULL,");
            rtn.WriteLine("	[Deleted] [tinyint] NULL,");
            rtn.WriteLine("	[ReadInfo] [int] NULL,");

            string pkName = "PK_" + tbname + Subfix;
            rtn.WriteLine(" CONSTRAINT [" + pkName + "] PRIMARY KEY CLUSTERED ");
            rtn.WriteLine("(");
            rtn.WriteLine("	[PointKey] ASC,");
            rtn.WriteLine("	[Version] ASC,");
            if (HEADERMODE == BD_HEADERTYPE.SimSTEP)
            {
                rtn.WriteLine("	[CurrentTime] ASC");

            }
            else if (HEADERMODE == BD_HEADERTYPE.Time)
            {
                rtn.WriteLine("	[TimeCreate] ASC");
            }
            else if (HEADERMODE == BD_HEADERTYPE.BD)
            {
                rtn.WriteLine("	[TimeCreate] ASC");
            }
            rtn.WriteLine(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
            rtn.WriteLine(") ON [PRIMARY]");

            rtn.WriteLine("END");
            rtn.WriteLine("GO");

            rtn.WriteLine("SET ANSI_PADDING OFF");
            rtn.WriteLine("GO");
            rtn.WriteLine("SET ANSI_PADDING ON");
            rtn.WriteLine("");
            rtn.WriteLine("GO");
            if (!isCompress)
            {
                pkName = "IX_" + tbname + Subfix + "_Full";
                rtn.WriteLine("/****** Object:  Index [" + pkName + "]    Script Date: " + dtnow + " ******/");
                rtn.WriteLine("IF NOT EXISTS (SELECT * FROM sys.indexes WHERE object_id = OBJECT_ID(N'[dbo].[" + tbname + "]') AND name = N'" + pkName + "')");
                rtn.WriteLine("CREATE NONCLUSTERED INDEX [" + pkName + "] ON [dbo].[" + tbname + "]");
                rtn.WriteLine("(");
                rtn.WriteLine("	[PointKey] ASC,");
                rtn.WriteLine("	[Version] ASC,");
                // Only links with UseDBIndex enter the index. They go through the same name and
                // type resolution as the column loop, so the index names match the columns created
                // above.
                for (int i = 0; i < setting.LinkKeys.Count; i++)
                {
                    LinkOneKeyInfo onelink = setting.LinkKeys[i];
                    if (!onelink.UseDBIndex)
                    {
                        continue;
                    }
                    KeySetting lSett = GetKeySetting(onelink);
                    PointDataType pdt = PointDataType.d61850_Unknown;
                    string onelinkName = "";
                    if (onelink.UKey.Substring(0, 1) == "#")
                    {
                        string[] divideKey = onelink.UKey.RemoveLeft("#").Split("#");
                        onelinkName = divideKey[0];
                        string strdatatype = divideKey[1];
                        pdt = strdatatype.FromStringDataType();
                    }
                    else
                    {
                        onelinkName = onelink.ColumnName;
                        pdt = lSett.DataType;
                    }
                    if (onelinkName.ToTrim() == "")
                    {
                        continue;
                    }
                    DBTypeResult dr = DataTypeToDBType(pdt, setting.ByteMax);
                    if (pdt.iNumberData().CanNumber)
                    {
                        rtn.WriteLine("	[" + onelinkName + "_Min] ASC,");
                        rtn.WriteLine("	[" + onelinkName + "_Max] ASC,");
                        rtn.WriteLine("	[" + onelinkName + "_Avg] ASC,");
                    }
                    else
                    {
                        rtn.WriteLine("	[" + onelinkName + "] ASC,");
                    }
                }
                // Alarm and AlarmCount follow the link columns, ahead of the final time column.
                rtn.WriteLine("	[Alarm] ASC,");
                rtn.WriteLine("	[AlarmCount] ASC,");
                if (HEADERMODE == BD_HEADERTYPE.SimSTEP)
                {
                    rtn.WriteLine("	[CurrentTime] ASC");

                }
                else if (HEADERMODE == BD_HEADERTYPE.Time)
                {
                    rtn.WriteLine("	[TimeCreate] ASC");
                }
                else if (HEADERMODE == BD_HEADERTYPE.BD)
                {
                    rtn.WriteLine("	[TimeCreate] ASC");
                }
                rtn.WriteLine(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                rtn.WriteLine("GO");
                rtn.WriteLine("");
            }
            return rtn.ToString();
        }


        #region "데이터 입력시 자동으로 소수삿째암리 설정시 강제처리 object"
        /// <summary>
        /// Picks the display format for a point type. An entry in ForcedValueFormat always wins.
        /// Otherwise a non-null Value, including an empty string, is returned unchanged. Only when
        /// Value is null does the switch apply: dFloat gets "##0.00" and every other type gets "".
        /// For example, (dFloat, null) gives "##0.00" and (dFloat, "0.0") gives "0.0", unless
        /// dFloat is present in ForcedValueFormat.
        /// </summary>
        public static string CheckValueFormat(PointDataType pdt, string Value)
        {
            string rtn = "";
            if (ForcedValueFormat.ContainsKey(pdt))
                return ForcedValueFormat[pdt];
            if (Value != null)
            {
                return Value;
            }
            // The case labels list every known type explicitly, but only dFloat sets a format. All
            // the others, and default, leave rtn empty.
            switch (pdt)
            {
                case PointDataType.dEnum:
                case PointDataType.dBit:
                case PointDataType.dBool:
                case PointDataType.dSmall:
                case PointDataType.dShort:
                case PointDataType.dInt:
                case PointDataType.dLong:
                    break;
                case PointDataType.dFloat:
                    rtn = "##0.00";
                    break;
                case PointDataType.dDouble:
                case PointDataType.dDateTime:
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
                case PointDataType.d61850_BOOLEAN:
                case PointDataType.d61850_INT8:
                case PointDataType.d61850_INT16:
                case PointDataType.d61850_INT32:
                case PointDataType.d61850_Enum:
                case PointDataType.d61850_INT8U:
                case PointDataType.d61850_INT16U:
                case PointDataType.d61850_INT32U:
                case PointDataType.d61850_FLOAT32:
                case PointDataType.d61850_FLOAT64:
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
                default:
                    break;
            }
            return rtn;
        }
        /// <summary>
        /// Format for a key setting, using its own ValueFormat as the candidate. It follows the
        /// same precedence as the overload above.
        /// </summary>
        public static string CheckValueFormat(KeySetting setting)
        {
            return CheckValueFormat(setting.DataType, setting.ValueFormat);
        }
        #endregion
        #region "헤더 이미지 버튼에서 구동시 프로그램 개발자를 고려하여 강제처리함."
        /// <summary>
        /// Switches a header panel between its on and off look. On uses onBG, NormalFontB and black
        /// text; off uses offBG, NormalFont and gray text. Bitmap does not overload ==, so the
        /// check compares references. Properties are reassigned only when a different bitmap object
        /// is set, which skips repeat work when the state has not changed.
        /// </summary>
        public static void HeaderOption(PanelEx pp, bool isOn, Bitmap onBG, Bitmap offBG)
        {
            if (isOn)
            {
                if (pp.ImageBack != onBG)
                {
                    pp.ImageBack = onBG;
                    pp.Font = NormalFontB;
                    pp.ForeColor = Color.Black;
                }
            }
            else
            {
                if (pp.ImageBack != offBG)
                {
                    pp.ImageBack = offBG;
                    pp.Font = NormalFont;
                    pp.ForeColor = Color.Gray;
                }
            }
        }
        #endregion

        #region "응용배치에서 공통변수처리"
        /// <summary>
        /// Returns the Value of the first BDVarTemplate entry whose Name gives indexOfEx(Key) &gt;=
        /// 0, or "" when none matches.
        /// </summary>
        public static string GetVar(string Key)
        {
            string rtn = "";
            NameValue onev = BDVarTemplate.Find(x => x.Name.indexOfEx(Key) >= 0);
            if (onev != null)
                rtn = onev.Value;
            return rtn;
        }
        /// <summary>
        /// Stores the integer as its ToString text through the string overload.
        /// </summary>
        public static bool SetVar(string Key, int Value)
        {
            return SetVar(Key, Value.ToString());
        }
        /// <summary>
        /// Updates the first matching entry, using the same match as GetVar, and returns true. If
        /// none matches, it appends a new pair and returns false, so false means "added", not
        /// "failed".
        /// </summary>
        public static bool SetVar(string Key, string Value)
        {
            bool rtn = false;
            NameValue onev = BDVarTemplate.Find(x => x.Name.indexOfEx(Key) >= 0);
            if (onev != null)
            {
                rtn = true;
                onev.Value = Value;
            }
            else
            {
                BDVarTemplate.Add(new NameValue(Key, Value));
            }
            return rtn;
        }
        #endregion

        #region "키테이블 처리"
        /// <summary>
        /// Adds a key under its own UKey.
        /// </summary>
        public static void ADDDATA(this SortedList<string, KeyInfo> all, KeyInfo info, bool ApplyRefrence = false)
        {
            ADDDATA(all, info.UKey, info, ApplyRefrence);
        }
        /// <summary>
        /// SortedList.Add throws ArgumentException on a duplicate Key. That throw happens before
        /// ALL_CMDKEYS is touched, so a failed add leaves the command index unchanged.
        /// </summary>
        public static void ADDDATA(this SortedList<string, KeyInfo> all, string Key, KeyInfo info, bool ApplyRefrence = false)
        {
            all.Add(Key, info);
            KeySetting setting = info.Setting;
            // Settings with CMDNo > 0 are also indexed by command number. A later key with the
            // same CMDNo replaces the earlier one rather than failing.
            if (setting != null && setting.CMDNo > 0)
            {
                if (ALL_CMDKEYS.ContainsKey(setting.CMDNo))
                {
                    ALL_CMDKEYS[setting.CMDNo] = setting;
                }
                else
                {
                    ALL_CMDKEYS.Add(setting.CMDNo, setting);
                }
            }
            // When requested, each setting in info.Settings gets its info back-reference pointed
            // at this key.
            if (ApplyRefrence)
            {
                for (int i = 0; i < info.Settings.Count; i++)
                {
                    info.Settings.Values[i].info = info;
                }
            }
        }
        /// <summary>
        /// Removes a key under its own UKey.
        /// </summary>
        public static void REMOVEDATA(this SortedList<string, KeyInfo> all, KeyInfo info)
        {
            REMOVEDATA(all, info.UKey, info);
        }
        /// <summary>
        /// SortedList.Remove does nothing for a missing key. The ALL_CMDKEYS entry is dropped by
        /// command number alone, without checking which setting it currently holds.
        /// </summary>
        public static void REMOVEDATA(this SortedList<string, KeyInfo> all, string Key, KeyInfo info)
        {
            all.Remove(Key);
            KeySetting setting = info.Setting;
            if (setting != null && setting.CMDNo > 0)
            {
                if (ALL_CMDKEYS.ContainsKey(setting.CMDNo))
                {
                    ALL_CMDKEYS.Remove(setting.CMDNo);
                }
            }
        }
        #endregion
        #region "운영플랙 처리"
        /// <summary>
        /// Returns the stored flag for the key, or 0 when the key is absent.
        /// </summary>
        public static int GetSystemOperFlag(int SystemFlagKey)
        {
            int rtn = 0;
            if (SystemOperFlag.ContainsKey(SystemFlagKey))
                return SystemOperFlag[SystemFlagKey];
            return rtn;

        }
        /// <summary>
        /// Returns the stored list itself when present, so changes made by the caller change the
        /// shared entry. For an absent key it returns a new empty list that is not stored.
        /// </summary>
        public static List<NameValue> GetSystemOperFlagList(int SystemFlagKey)
        {
            List<NameValue> rtn = new List<NameValue>();
            if (SystemOperFlagList.ContainsKey(SystemFlagKey))
                return SystemOperFlagList[SystemFlagKey];
            return rtn;

        }
        #endregion

        #region "무효화 관리"
        /// <summary>
        /// Registers a control for repaint callbacks and returns its key. The key is a millisecond
        /// timestamp plus a 15-character serial, so it does not depend on the control's Name.
        /// Callers must keep the returned key to unregister later through RemoveInvalidateManager.
        /// </summary>
        public static string AddInvalidateManager(Control frm, Action<List<string>> fnc)
        {
            string frmkey = frm.Name;
            frmkey = ExtensionDateTime.ToStringDBMIL(DateTime.Now, true, DataBaseType.MsSql) + "_" + iasm.Convert.MakeSerialNoString(15);
            AddInvalidateManager(frmkey, frm, fnc);
            return frmkey;
        }
        /// <summary>
        /// Unregisters a control. An unknown key is ignored.
        /// </summary>
        public static void RemoveInvalidateManager(string key)
        {
            if (ALLManageForms.ContainsKey(key))
            {
                ALLManageForms.Remove(key);
            }
        }
        /// <summary>
        /// For an existing key only the callback is replaced and the stored control is kept. For a
        /// new key the control and key are recorded as well.
        /// </summary>
        private static void AddInvalidateManager(string frmkey, Control frm, Action<List<string>> fnc)
        {
            BD_invalidateManagerInfo info = null;
            if (ALLManageForms.ContainsKey(frmkey))
            {
                info = ALLManageForms[frmkey];
            }
            else
            {
                info = new BD_invalidateManagerInfo();
                info.Key = frmkey;
                info.Control = frm;
                ALLManageForms.Add(frmkey, info);
            }
            info.Functions = fnc;
        }

        /// <summary>
        /// Runs each registered callback with the list of updated keys, but only for controls that
        /// VisibleREAL reports as visible. When NeedInvoke reports the caller is on another thread,
        /// the call is posted through BeginInvokeEx and may run after this method returns. In that
        /// case the same updatedKeys list is shared with those later calls, so the caller should
        /// not change it afterwards.
        /// </summary>
        public static void ApplyInvalidate(List<string> updatedKeys)
        {
            for (int i = 0; i < ALLManageForms.Values.Count; i++)
            {
                // info is declared inside the loop, so each posted lambda captures its own
                // registration.
                BD_invalidateManagerInfo info = ALLManageForms.Values[i];

                if (info.Control.VisibleREAL())
                {
                    if (info.Control.NeedInvoke())
                    {
                        info.Control.BeginInvokeEx(() =>
                        {
                            info.Functions(updatedKeys);
                        });
                    }
                    else
                    {
                        info.Functions(updatedKeys);
                    }
                }
            }
        }

        public static void InvalidateALL()
        {
            bool nofilterInvalidate = false;
            
            if (nofilterInvalidate)
            {
                for (int i = 0; i < ALLManageForms.Keys.Count; i++)
                {
                    BD_invalidateManagerInfo info = ALLManageForms.Values[i];


                    if (info.Control.VisibleREAL())
                    {

                        if (info.Control.NeedInvoke())
                        {
                            info.Control.BeginInvokeEx(() =>
                            {
                                info.Control.Refresh();
                            });
                        }
                        else
                        {
                            info.Control.Refresh();
                        }
                    }
                }
            }
            else
            {
                // Callbacks receive null in place of a key list, and each callback must handle
                // null.
                for (int i = 0; i < ALLManageForms.Values.Count; i++)
                {
                    BD_invalidateManagerInfo info = ALLManageForms.Values[i];

                    if (info.Control.VisibleREAL())
                    {
                        if (info.Control.NeedInvoke())
                        {
                            info.Control.BeginInvokeEx(() =>
                            {
                                info.Functions(null);
                            });
                        }
                        else
                        {
                            info.Functions(null);
                        }

                    }
                }
            }
        }

        #endregion
        #region "All List화면 재작성."

        /// <summary>
        /// Replaces every cached key and classification collection with an empty one. With
        /// reMakeForeced they are refilled at once by MakeKeyWorks. Otherwise the lazy getters
        /// refill them on their next access because Count is 0.
        /// </summary>
        public static void ClearKeyValues(bool reMakeForeced)
        {
            _AllNV_ListKeys = new List<NameValue>();
            _AllNV_ListKeyNames = new List<NameValue>();
            _RootKeys = new List<string>();
            _AllClassifyCalcData = new SortedList<string, BD_ClassifyData>();
            _AllClassifyData = new List<BD_ClassifyData>();
            _AllClassify1Data = new List<NameValue>();
            if (reMakeForeced)
                MakeKeyWorks();
        }


        /// <summary>
        /// Fills the key, name, root and classification caches in one pass over ALL_KEYINFO. It
        /// adds entries without checking for an existing "" key, so it must run right after
        /// ClearKeyValues has emptied the collections. A second call would make
        /// _AllClassifyCalcData.Add("") throw.
        /// </summary>
        private static void MakeKeyWorks()
        {
            // An entry with empty Classify1 and the label "전체" is seeded first. Keys whose
            // Classify1 is "" then reuse it instead of adding a second one.
            BD_ClassifyData allClass = new BD_ClassifyData() { Classify1 = "" };
            _AllClassifyCalcData.Add("", allClass);
            _AllClassifyData.Add(allClass);
            _AllClassify1Data.Add(new NameValue("전체", ""));

            for (int i = 0; i < ALL_KEYINFO.Count; i++)
            {
                KeyInfo info = ALL_KEYINFO.Values[i];
                KeySetting s = info.Setting;
                // Unit suffix for the display name. For example, unit "kW" gives " (kW)", and a
                // blank unit gives nothing.
                string docRList = "";
                if (s.OutputUnit.ToTrim() != "")
                    docRList = " (" + s.OutputUnit + ")";

                if (!_RootKeys.Contains(info.RootKey))
                    _RootKeys.Add(info.RootKey);
                // Entries built here use UKey as the value. The lazy getters below use KeyVesion
                // instead.
                _AllNV_ListKeys.Add(new NameValue(s.UKey, s.UKey));
                // The display name prefers SimpleName, then FullName, and otherwise shows only the
                // bracketed key. For example, UKey "P1" with SimpleName "Pump" and unit "kW" gives
                // "[P1] Pump (kW)".
                if (s.SimpleName.ToTrim() != "")
                {
                    _AllNV_ListKeyNames.Add(new NameValue("[" + s.UKey + "] " + s.SimpleName + docRList, s.UKey));
                }
                else if (s.FullName.ToTrim() != "")
                {
                    _AllNV_ListKeyNames.Add(new NameValue("[" + s.UKey + "] " + s.FullName + docRList, s.UKey));
                }
                else
                {
                    _AllNV_ListKeyNames.Add(new NameValue("[" + s.UKey + "] ", s.UKey));
                }


                // Groups keys into a two-level tree. For example, keys classified A/x, A/y and B/x
                // give the entries "", A and B, with A holding Classify2 [x, y] and B holding [x].
                // Empty names display as "전체".
                string Class1 = info.Classify1;
                string Class2 = info.Classify2;
                BD_ClassifyData cdata = null;
                // _AllClassifyCalcData is the lookup by Classify1. _AllClassifyData and
                // _AllClassify1Data hold the same groups in first-seen order.
                if (_AllClassifyCalcData.ContainsKey(Class1))
                {
                    cdata = _AllClassifyCalcData[Class1];
                }
                else
                {
                    cdata = new BD_ClassifyData();
                    cdata.Classify1 = Class1;
                    _AllClassifyCalcData.Add(Class1, cdata);
                    _AllClassifyData.Add(cdata);
                    string str = Class1;
                    if (str == "") str = "전체";
                    _AllClassify1Data.Add(new NameValue(str, Class1));
                }
                if (!cdata.Classify2.Contains(Class2))
                {
                    cdata.Classify2.Add(Class2);
                    string str = Class2;
                    if (str == "") str = "전체";
                    cdata.Classify2NV.Add(new NameValue(str, Class2));
                }
            }
        }
        /// <summary>
        /// Lazily builds the UKey list with KeyVesion as each value. It rebuilds whenever the cache
        /// is null or empty, so an empty ALL_KEYINFO is rescanned on every access.
        /// </summary>
        public static List<NameValue> AllNV_ListKeys
        {
            get
            {
                if (_AllNV_ListKeys == null || _AllNV_ListKeys.Count == 0)
                {
                    _AllNV_ListKeys = new List<NameValue>();
                    for (int i = 0; i < ALL_KEYINFO.Count; i++)
                    {
                        KeyInfo info = ALL_KEYINFO.Values[i];
                        KeySetting s = info.Setting;
                        _AllNV_ListKeys.Add(new NameValue(s.UKey, s.KeyVesion));
                    }
                }
                return _AllNV_ListKeys;
            }
        }
        /// <summary>
        /// Lazily builds the display-name list with the same naming rules as MakeKeyWorks, but with
        /// KeyVesion as each value. Like AllNV_ListKeys, it is rebuilt on every access while empty.
        /// </summary>
        public static List<NameValue> AllNV_ListKeyNames
        {
            get
            {
                if (_AllNV_ListKeyNames == null || _AllNV_ListKeyNames.Count == 0)
                {
                    _AllNV_ListKeyNames = new List<NameValue>();
                    for (int i = 0; i < ALL_KEYINFO.Count; i++)
                    {
                        KeyInfo info = ALL_KEYINFO.Values[i];
                        KeySetting s = info.Setting;

                        string docRList = "";
                        if (s.OutputUnit.ToTrim() != "")
                            docRList = " (" + s.OutputUnit + ")";

                        if (s.SimpleName.ToTrim() != "")
                        {
                            _AllNV_ListKeyNames.Add(new NameValue("[" + s.UKey + "] " + s.SimpleName + docRList, s.KeyVesion));
                        }
                        else if (s.FullName.ToTrim() != "")
                        {
                            _AllNV_ListKeyNames.Add(new NameValue("[" + s.UKey + "] " + s.FullName + docRList, s.KeyVesion));
                        }
                        else
                        {
                            _AllNV_ListKeyNames.Add(new NameValue("[" + s.UKey + "] ", s.KeyVesion));
                        }
                    }
                }
                return _AllNV_ListKeyNames;
            }
        }
        #endregion
        #region "Classify1 and classify2 by busines key set"
        /// <summary>
        /// Distinct RootKey values of ALL_KEYINFO in first-seen order, built lazily. The Contains
        /// check on the list makes the build quadratic in the number of keys.
        /// </summary>
        public static List<string> RootKeys
        {
            get
            {
                if (_RootKeys == null || _RootKeys.Count == 0)
                {
                    _RootKeys = new List<string>();
                    for (int i = 0; i < ALL_KEYINFO.Values.Count; i++)
                    {
                        KeyInfo info = ALL_KEYINFO.Values[i];
                        if (!_RootKeys.Contains(info.RootKey))
                            _RootKeys.Add(info.RootKey);
                    }
                }
                return _RootKeys;
            }
        }
        #endregion
    }
}
