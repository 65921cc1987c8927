/*
 * Generates a SQL Server creation script for one table as text and returns it; nothing here runs
 * the script. MakeHwSystemTable writes the fixed columns, the optional primary key, the column
 * descriptions and the default constraints. Between these it calls three "area" methods that walk
 * the same property rows in the same way. They read each row's DataType, TypeArrayCount, isEnum,
 * DBArrayisStringSize and HwLength. For that row they emit column lines, MS_Description properties
 * and DEFAULT constraints, recursing into rows of dtproperty for nested types.
 * MakeHwSystemTableFields and MakeHwSystemTableDefault turn one normalized type name into a SQL
 * type or a default value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.IO;
using sydetro.Type;
using System.Collections.Specialized;
using System.Data.SqlClient;

namespace sydetro.DB
{
    public partial class CDBBase:CBase
    {
        /// <summary>
        /// Static, so every CDBBase instance shares this one value and a change made anywhere
        /// affects all of them.
        /// </summary>
        public static int CommandTimeout = 300;

        /// <summary>
        /// Builds the full script for TableName from the rows in drs, plus moreFields appended as
        /// nullable extra columns. ppProperty lists the key properties: when it is non-empty and
        /// isHistoryTable is false, those properties become a clustered primary key and are
        /// declared NOT NULL. nvTables is shared between calls and prevents a table from being
        /// emitted twice.
        /// </summary>
        public string MakeHwSystemTable(bool isHistoryTable, System.Data.DataTable dtproperty, string TableName, string ppProperty, System.Data.DataRow[] drs, System.Collections.Generic.List<sydetro.Type.HwDBAddFields> moreFields, System.Data.DataTable dtConst, System.Collections.Specialized.NameValueCollection nvTables)
        {
            // A table already recorded in nvTables yields an empty string, so repeated requests
            // for the same name add nothing to the combined script.
            if (ExtensionString.ToTrim(nvTables.Get(TableName)) != "") return "";
            // The name is recorded before any text is built, so later calls with the same
            // TableName return empty.
            nvTables.Set(TableName, TableName);

            System.IO.StringWriter sw = new System.IO.StringWriter();
            sw.WriteLine("/****** Object:  Table [dbo].[" + TableName + "]    Script Date: 09/29/2013 18:08:02 ******/");
            // GO is a batch separator understood by SQL Server client tools, not a T-SQL
            // statement, so the result must be run through such a tool rather than as a single
            // command text.
            sw.WriteLine("SET ANSI_NULLS ON");
            sw.WriteLine("GO");
            sw.WriteLine("");
            sw.WriteLine("SET QUOTED_IDENTIFIER ON");
            sw.WriteLine("GO");
            sw.WriteLine("");
            sw.WriteLine("CREATE TABLE [dbo].[" + TableName + "](");
            sw.WriteLine("\t[RecordNo] [int] IDENTITY(1,1) NOT NULL,");
            sw.WriteLine("\t[SiteKey] [nvarchar](20) NOT NULL,");
            sw.WriteLine("\t[ServiceKey] [nvarchar](30) NOT NULL,");

            // Key column names parsed from ppProperty. They are also passed to the fields area,
            // which declares matching columns NOT NULL as a clustered primary key requires.
            System.Collections.Generic.List<string> keys = new System.Collections.Generic.List<string>();
            if (ppProperty != "")
            {
                // Strips one separator from each end before splitting, so a value wrapped in
                // separators does not yield empty first or last parts.
                string[] parts = ExtensionString.Split(
                    ExtensionString.RemoveRight(ExtensionString.RemoveLeft(ppProperty, sydetro.Type.Var.spField), sydetro.Type.Var.spField),
                    sydetro.Type.Var.spField);
                for (int index = 0; index < parts.Length; index++)
                {
                    string key = parts[index];
                    // Only the text after the first " - " is kept, and 3 is the length of that
                    // marker. For example, "Channel No - ChNo" becomes "ChNo", while a part
                    // without the marker is used whole.
                    if (ExtensionString.indexOfEx(key, " - ") >= 0) key = key.Substring(ExtensionString.indexOfEx(key, " - ") + 3);
                    keys.Add(key);
                }
            }

            // Every column line produced by the fields area ends with a comma, so the audit
            // columns written next continue the same column list.
            sw.WriteLine(MakeHwSystemTable_FieldsArea(dtproperty, TableName, keys, drs, moreFields, "", dtConst));
            sw.WriteLine("\t[RegDate] [datetime] NOT NULL,");
            sw.WriteLine("\t[RegUserID] [nvarchar](50) NULL,");
            sw.WriteLine("\t[RegUserName] [nvarchar](50) NULL,");
            sw.WriteLine("\t[UpdateDate] [datetime] NULL,");
            sw.WriteLine("\t[UpdateUserID] [nvarchar](50) NULL,");
            sw.WriteLine("\t[UpdateUserName] [nvarchar](50) NULL,");
            sw.WriteLine("\t[Deleted] [tinyint] NULL,");

            // With no key list, or for a history table, no primary key is written, so the table
            // may hold several rows with equal key values.
            if (ppProperty != "" && !isHistoryTable)
            {
                // The comma after ReadInfo is needed here because the CONSTRAINT clause follows
                // inside the column list.
                sw.WriteLine("\t[ReadInfo] [int] NULL,");
                sw.WriteLine(" CONSTRAINT [PK_" + TableName + "_1] PRIMARY KEY CLUSTERED ");
                sw.WriteLine("(");
                // Writes the key columns in ppProperty order, with a comma after every key except
                // the last. With keys A and B the output is "[A] ASC," followed by "[B] ASC".
                for (int index = 0; index < keys.Count; index++)
                {
                    string key = keys[index];
                    if (ExtensionString.indexOfEx(key, " - ") >= 0) key = key.Substring(ExtensionString.indexOfEx(key, " - ") + 3);
                    sw.Write("\t[" + key + "] ASC");
                    if (index != keys.Count - 1) sw.WriteLine(",");
                    else sw.WriteLine("");
                }
                sw.WriteLine(")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]");
                sw.WriteLine(") ON [PRIMARY]");
            }
            else
            {
                // In this branch ReadInfo is the last column, so it takes no trailing comma and
                // the list closes immediately.
                sw.WriteLine("\t[ReadInfo] [int] NULL");
                sw.WriteLine(") ON [PRIMARY]");
            }
            sw.WriteLine("");
            sw.WriteLine("GO");
            sw.WriteLine("");

            // The fixed columns get their MS_Description texts through sp_addextendedproperty,
            // each statement in its own GO batch.
            sw.WriteLine("EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'자동증가키' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'" + TableName + "', @level2type=N'COLUMN',@level2name=N'RecordNo'");
            sw.WriteLine("GO");
            sw.WriteLine("");
            sw.WriteLine("EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'Site구분키' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'" + TableName + "', @level2type=N'COLUMN',@level2name=N'SiteKey'");
            sw.WriteLine("GO");
            sw.WriteLine("");
            sw.WriteLine("EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'Service구분키' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'" + TableName + "', @level2type=N'COLUMN',@level2name=N'ServiceKey'");
            sw.WriteLine("GO");
            sw.WriteLine("");
            // Descriptions for the generated columns are written between those of the leading
            // fixed columns and those of the audit columns.
            sw.WriteLine(MakeHwSystemTable_DescriptionArea(dtproperty, TableName, ppProperty, drs, moreFields, "", dtConst));
            sw.WriteLine("");
            sw.WriteLine("EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'등록일자' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'" + TableName + "', @level2type=N'COLUMN',@level2name=N'RegDate'");
            sw.WriteLine("GO");
            sw.WriteLine("");
            sw.WriteLine("EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'등록자ID' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'" + TableName + "', @level2type=N'COLUMN',@level2name=N'RegUserID'");
            sw.WriteLine("GO");
            sw.WriteLine("");
            sw.WriteLine("EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'등록자이름' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'" + TableName + "', @level2type=N'COLUMN',@level2name=N'RegUserName'");
            sw.WriteLine("GO");
            sw.WriteLine("");
            sw.WriteLine("EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'수정일자' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'" + TableName + "', @level2type=N'COLUMN',@level2name=N'UpdateDate'");
            sw.WriteLine("GO");
            sw.WriteLine("");
            sw.WriteLine("EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'수정자ID' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'" + TableName + "', @level2type=N'COLUMN',@level2name=N'UpdateUserID'");
            sw.WriteLine("GO");
            sw.WriteLine("");
            sw.WriteLine("EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'수정자이름' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'" + TableName + "', @level2type=N'COLUMN',@level2name=N'UpdateUserName'");
            sw.WriteLine("GO");
            sw.WriteLine("");
            sw.WriteLine("EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'삭제여부' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'" + TableName + "', @level2type=N'COLUMN',@level2name=N'Deleted'");
            sw.WriteLine("GO");
            sw.WriteLine("");
            sw.WriteLine("EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'조회수' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'" + TableName + "', @level2type=N'COLUMN',@level2name=N'ReadInfo'");
            sw.WriteLine("GO");
            sw.WriteLine("");

            // Constraint names are prefixed with DF_ and the table name, because SQL Server
            // requires constraint names to be unique within a schema.
            sw.WriteLine("ALTER TABLE [dbo].[" + TableName + "] ADD  CONSTRAINT [DF_" + TableName + "_SiteKey]  DEFAULT ('') FOR [SiteKey]");
            sw.WriteLine("GO");
            sw.WriteLine("");
            sw.WriteLine("ALTER TABLE [dbo].[" + TableName + "] ADD  CONSTRAINT [DF_" + TableName + "_ServiceKey]  DEFAULT ('') FOR [ServiceKey]");
            sw.WriteLine("GO");
            sw.WriteLine("");
            // Default constraints for the generated columns, built by walking the same rows as the
            // fields area.
            sw.WriteLine(MakeHwSystemTable_DefaultArea(dtproperty, TableName, ppProperty, drs, moreFields, "", dtConst));
            sw.WriteLine("");
            sw.WriteLine("ALTER TABLE [dbo].[" + TableName + "] ADD  CONSTRAINT [DF_" + TableName + "_RegDate]  DEFAULT (getdate()) FOR [RegDate]");
            sw.WriteLine("GO");
            sw.WriteLine("");
            sw.WriteLine("ALTER TABLE [dbo].[" + TableName + "] ADD  CONSTRAINT [DF_" + TableName + "_RegUserID]  DEFAULT ('') FOR [RegUserID]");
            sw.WriteLine("GO");
            sw.WriteLine("");
            sw.WriteLine("ALTER TABLE [dbo].[" + TableName + "] ADD  CONSTRAINT [DF_" + TableName + "_RegUserName]  DEFAULT ('') FOR [RegUserName]");
            sw.WriteLine("GO");
            sw.WriteLine("");
            sw.WriteLine("ALTER TABLE [dbo].[" + TableName + "] ADD  CONSTRAINT [DF_" + TableName + "_UpdateUserID]  DEFAULT ('') FOR [UpdateUserID]");
            sw.WriteLine("GO");
            sw.WriteLine("");
            sw.WriteLine("ALTER TABLE [dbo].[" + TableName + "] ADD  CONSTRAINT [DF_" + TableName + "_UpdateUserName]  DEFAULT ('') FOR [UpdateUserName]");
            sw.WriteLine("GO");
            sw.WriteLine("");
            sw.WriteLine("ALTER TABLE [dbo].[" + TableName + "] ADD  CONSTRAINT [DF_" + TableName + "_Deleted]  DEFAULT ((0)) FOR [Deleted]");
            sw.WriteLine("GO");
            sw.WriteLine("");
            sw.WriteLine("ALTER TABLE [dbo].[" + TableName + "] ADD  CONSTRAINT [DF_" + TableName + "_ReadInfo]  DEFAULT ((0)) FOR [ReadInfo]");
            sw.WriteLine("GO");
            sw.WriteLine("");
            // The collected text is returned through ExtensionObject.ToTrim.
            return ExtensionObject.ToTrim(sw, "");
        }

        /// <summary>
        /// Returns one column definition line per generated column. AddLeftName is prepended to
        /// every name, which is how columns of nested types are flattened, and is empty at the top
        /// level. Recursive calls pass null for moreFields, so extra fields appear only once, after
        /// the top-level rows.
        /// </summary>
        public string MakeHwSystemTable_FieldsArea(System.Data.DataTable dtproperty, string TableName, System.Collections.Generic.List<string> PropertKeys, System.Data.DataRow[] drs, System.Collections.Generic.List<sydetro.Type.HwDBAddFields> moreFields, string AddLeftName, System.Data.DataTable dtConst)
        {
            System.IO.StringWriter sw = new System.IO.StringWriter();
            for (int index = 0; index < drs.Length; index++)
            {
                System.Data.DataRow row = drs[index];
                // The type is normalized by ValidDataType and lower-cased, so later comparisons
                // against "[]" and the type names in MakeHwSystemTableFields are done on
                // lower-case text.
                string dataType = ValidDataType(ExtensionObject.ToTrim(row["DataType"], ""));
                string typeName = ExtensionString.ToTrimLower(dataType);
                int hwLength = ExtensionObject.ToInteger(row["HwLength"]);
                // TypeArrayCount holds either a number or a "COMMCODEINFO." reference to a named
                // constant. For "COMMCODEINFO.MAXCH", the dtConst row with Name='MAXCH' supplies
                // the count. If no such row exists, the count stays at the integer conversion of
                // the raw text.
                string arrayCountText = ExtensionObject.ToTrim(row["TypeArrayCount"], "");
                int arrayCount = ExtensionObject.ToInteger(row["TypeArrayCount"]);
                if (ExtensionString.indexOfEx(arrayCountText, "COMMCODEINFO.") >= 0)
                {
                    System.Data.DataRow[] constRows = dtConst.Select("Name='" + ExtensionString.RemoveLeft(arrayCountText, "COMMCODEINFO.") + "'");
                    if (constRows.Length != 0) arrayCount = ExtensionObject.ToInteger(constRows[0]["Value"]);
                }
                int stringSize = ExtensionObject.ToInteger(row["DBArrayisStringSize"]);
                // Column names go through ValidCodeName here and in the other two area methods, so
                // descriptions and defaults refer to the same names as the created columns.
                string fieldName = AddLeftName + ValidCodeName(ExtensionObject.ToTrim(row["Name"], ""));
                int enumKind = ExtensionObject.ToInteger(row["isEnum"]);

                // isEnum 2 marks a row whose type is described by other dtproperty rows, namely
                // those whose ClassVar equals the lower-cased type name. Those rows are expanded
                // in place instead of producing a column for this row.
                if (enumKind == 2)
                {
                    if (ExtensionString.indexOfEx(typeName, "[]") >= 0)
                    {
                        typeName = ExtensionString.ReplaceEx(typeName, "[]", "", false);
                        System.Data.DataRow[] subRows = dtproperty.Select("ClassVar='" + typeName + "'");
                        // A nested-type array without a usable count shows a message box and
                        // contributes no columns. The surrounding script is still produced.
                        if (arrayCount == 0)
                        {
                            sydetro.Type.MessageBoxEx.Show(typeName + "클래스의 " + fieldName + "가 최대 개수가 지정되지 않았습니다.DB에서 제외 됩니다", "", "", "", "", "", "", "");
                        }
                        else
                        {
                            // Each array element expands the nested rows under a numbered prefix.
                            // With field "Pos", a count of 2 and nested field "X", the columns are
                            // Pos1_X and Pos2_X.
                            for (int item = 0; item < arrayCount; item++)
                            {
                                sw.WriteLine(MakeHwSystemTable_FieldsArea(dtproperty, TableName, PropertKeys, subRows, null, fieldName + (item + 1).ToString() + "_", dtConst));
                            }
                        }
                    }
                    else
                    {
                        System.Data.DataRow[] subRows = dtproperty.Select("ClassVar='" + typeName + "'");
                        // A single nested value uses the prefix field name plus underscore, for
                        // example Pos_X.
                        sw.WriteLine(MakeHwSystemTable_FieldsArea(dtproperty, TableName, PropertKeys, subRows, null, fieldName + "_", dtConst));
                    }
                }
                else if (ExtensionString.indexOfEx(typeName, "[]") >= 0)
                {
                    typeName = ExtensionString.ReplaceEx(typeName, "[]", "", false);
                    // An array with neither a string size nor a count is stored as one text column
                    // of size 200. MakeHwSystemTableFields doubles that to nvarchar(400).
                    if (stringSize == 0 && arrayCount == 0) stringSize = 200;
                    // A positive string size, or a zero count, stores the whole array as one
                    // nvarchar column. Otherwise each element gets its own column with the base
                    // type.
                    if (stringSize > 0 || arrayCount == 0)
                    {
                        typeName = "string";
                        sw.WriteLine(MakeHwSystemTableFields(fieldName, "", typeName, stringSize, PropertKeys));
                    }
                    else
                    {
                        // Enum arrays are stored as int. Each element column is numbered from 1: a
                        // count of 3 for "Temp" gives Temp_1, Temp_2 and Temp_3.
                        if (enumKind == 1) typeName = "int";
                        for (int item = 0; item < arrayCount; item++)
                            sw.WriteLine(MakeHwSystemTableFields(fieldName, "_" + (item + 1).ToString(), typeName, hwLength, PropertKeys));
                    }
                }
                else
                {
                    // Enum values (isEnum 1) are stored as int. Every other scalar keeps its
                    // normalized type, mapped to SQL by MakeHwSystemTableFields.
                    if (enumKind == 1) typeName = "int";
                    sw.WriteLine(MakeHwSystemTableFields(fieldName, "", typeName, hwLength, PropertKeys));
                }
            }

            // Extra fields are nullable: int becomes [int] and any other AddType becomes
            // [nvarchar](100). Their names are written as given, without passing through
            // ValidCodeName.
            if (moreFields != null && moreFields.Count > 0)
            {
                for (int index = 0; index < moreFields.Count; index++)
                {
                    string sqlType = "[nvarchar](100)";
                    if (moreFields[index].AddType == typeof(int)) sqlType = "[int]";
                    sw.WriteLine("\t[" + moreFields[index].AddField + "] " + sqlType + " NULL,");
                }
            }
            return sw.ToString();
        }

        /// <summary>
        /// Produces the MS_Description statements for the generated columns. It follows the fields
        /// area's expansion of nested types and arrays so that each statement names a column built
        /// there. Unlike the fields area, a nested array with a zero count is skipped silently,
        /// because the loop runs zero times.
        /// </summary>
        public string MakeHwSystemTable_DescriptionArea(System.Data.DataTable dtproperty, string TableName, string ppProperty, System.Data.DataRow[] drs, System.Collections.Generic.List<sydetro.Type.HwDBAddFields> moreFields, string AddLeftName, System.Data.DataTable dtConst)
        {
            System.IO.StringWriter sw = new System.IO.StringWriter();
            for (int index = 0; index < drs.Length; index++)
            {
                System.Data.DataRow row = drs[index];
                string fieldName = AddLeftName + ValidCodeName(ExtensionObject.ToTrim(row["Name"], ""));
                string title = ExtensionObject.ToTrim(row["Title"], "");
                string description = ExtensionObject.ToTrim(row["Description"], "");
                string dataType = ValidDataType(ExtensionObject.ToTrim(row["DataType"], ""));
                string typeName = ExtensionString.ToTrimLower(dataType);
                int hwLength = ExtensionObject.ToInteger(row["HwLength"]);
                string arrayCountText = ExtensionObject.ToTrim(row["TypeArrayCount"], "");
                int arrayCount = ExtensionObject.ToInteger(row["TypeArrayCount"]);
                if (ExtensionString.indexOfEx(arrayCountText, "COMMCODEINFO.") >= 0)
                {
                    System.Data.DataRow[] constRows = dtConst.Select("Name='" + ExtensionString.RemoveLeft(arrayCountText, "COMMCODEINFO.") + "'");
                    if (constRows.Length != 0) arrayCount = ExtensionObject.ToInteger(constRows[0]["Value"]);
                }
                int stringSize = ExtensionObject.ToInteger(row["DBArrayisStringSize"]);
                int enumKind = ExtensionObject.ToInteger(row["isEnum"]);

                // Nested types recurse with the same prefixes as the fields area: the element
                // number plus underscore for arrays, and the field name plus underscore for a
                // single value.
                if (enumKind == 2)
                {
                    if (ExtensionString.indexOfEx(typeName, "[]") >= 0)
                    {
                        typeName = ExtensionString.ReplaceEx(typeName, "[]", "", false);
                        System.Data.DataRow[] subRows = dtproperty.Select("ClassVar='" + typeName + "'");
                        for (int item = 0; item < arrayCount; item++)
                        {
                            sw.WriteLine(MakeHwSystemTable_DescriptionArea(dtproperty, TableName, ppProperty, subRows, null, fieldName + (item + 1).ToString() + "_", dtConst));
                        }
                    }
                    else
                    {
                        System.Data.DataRow[] subRows = dtproperty.Select("ClassVar='" + typeName + "'");
                        sw.WriteLine(MakeHwSystemTable_DescriptionArea(dtproperty, TableName, ppProperty, subRows, null, fieldName + "_", dtConst));
                    }
                }
                else if (ExtensionString.indexOfEx(typeName, "[]") >= 0)
                {
                    // Applies the same 200 default as the fields area. One description is written
                    // for a single-column array, and one per numbered element column otherwise.
                    if (stringSize == 0 && arrayCount == 0) stringSize = 200;
                    if (stringSize > 0)
                    {
                        sw.WriteLine("");
                        // Single quotes are removed from the title because it is placed inside an
                        // N'...' literal, where a stray quote would end the string.
                        sw.WriteLine("EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'" + ExtensionString.ReplaceEx(title, "'", "", false) + "' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'" + TableName + "', @level2type=N'COLUMN',@level2name=N'" + fieldName + "'");
                        sw.WriteLine("GO");
                    }
                    else
                    {
                        for (int item = 0; item < arrayCount; item++)
                        {
                            sw.WriteLine("");
                            sw.WriteLine("EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'" + ExtensionString.ReplaceEx(title, "'", "", false) + "' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'" + TableName + "', @level2type=N'COLUMN',@level2name=N'" + fieldName + "_" + (item + 1).ToString() + "'");
                            sw.WriteLine("GO");
                        }
                    }
                }
                else
                {
                    sw.WriteLine("");
                    sw.WriteLine("EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'" + ExtensionString.ReplaceEx(title, "'", "", false) + "' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'" + TableName + "', @level2type=N'COLUMN',@level2name=N'" + fieldName + "'");
                    sw.WriteLine("GO");
                }
            }

            if (moreFields != null && moreFields.Count > 0)
            {
                for (int index = 0; index < moreFields.Count; index++)
                {
                    // Extra fields get a fixed label followed by their 1-based position in
                    // moreFields, and no GO is written between these statements.
                    sw.WriteLine("EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'추가필드" + (index + 1).ToString() + "' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'" + TableName + "', @level2type=N'COLUMN',@level2name=N'" + moreFields[index].AddField + "'");
                }
            }
            return sw.ToString();
        }

        /// <summary>
        /// Produces the DEFAULT constraints for the generated columns. It expands nested types and
        /// arrays with the same prefixes and numbering as the fields area, and passes extra fields
        /// in after the rows.
        /// </summary>
        public string MakeHwSystemTable_DefaultArea(System.Data.DataTable dtproperty, string TableName, string ppProperty, System.Data.DataRow[] drs, System.Collections.Generic.List<sydetro.Type.HwDBAddFields> moreFields, string AddLeftName, System.Data.DataTable dtConst)
        {
            System.IO.StringWriter sw = new System.IO.StringWriter();
            for (int index = 0; index < drs.Length; index++)
            {
                System.Data.DataRow row = drs[index];
                string fieldName = AddLeftName + ValidCodeName(ExtensionObject.ToTrim(row["Name"], ""));
                string title = ExtensionObject.ToTrim(row["Title"], "");
                string description = ExtensionObject.ToTrim(row["Description"], "");
                string dataType = ValidDataType(ExtensionObject.ToTrim(row["DataType"], ""));
                string typeName = ExtensionString.ToTrimLower(dataType);
                int hwLength = ExtensionObject.ToInteger(row["HwLength"]);
                string arrayCountText = ExtensionObject.ToTrim(row["TypeArrayCount"], "");
                int arrayCount = ExtensionObject.ToInteger(row["TypeArrayCount"]);
                if (ExtensionString.indexOfEx(arrayCountText, "COMMCODEINFO.") >= 0)
                {
                    System.Data.DataRow[] constRows = dtConst.Select("Name='" + ExtensionString.RemoveLeft(arrayCountText, "COMMCODEINFO.") + "'");
                    if (constRows.Length != 0) arrayCount = ExtensionObject.ToInteger(constRows[0]["Value"]);
                }
                int stringSize = ExtensionObject.ToInteger(row["DBArrayisStringSize"]);
                int enumKind = ExtensionObject.ToInteger(row["isEnum"]);

                if (enumKind == 2)
                {
                    if (ExtensionString.indexOfEx(typeName, "[]") >= 0)
                    {
                        typeName = ExtensionString.ReplaceEx(typeName, "[]", "", false);
                        System.Data.DataRow[] subRows = dtproperty.Select("ClassVar='" + typeName + "'");
                        for (int item = 0; item < arrayCount; item++)
                        {
                            sw.WriteLine(MakeHwSystemTable_DefaultArea(dtproperty, TableName, ppProperty, subRows, null, fieldName + (item + 1).ToString() + "_", dtConst));
                        }
                    }
                    else
                    {
                        System.Data.DataRow[] subRows = dtproperty.Select("ClassVar='" + typeName + "'");
                        sw.WriteLine(MakeHwSystemTable_DefaultArea(dtproperty, TableName, ppProperty, subRows, null, fieldName + "_", dtConst));
                    }
                }
                else if (ExtensionString.indexOfEx(typeName, "[]") >= 0)
                {
                    typeName = ExtensionString.ReplaceEx(typeName, "[]", "", false);
                    if (stringSize == 0 && arrayCount == 0) stringSize = 200;
                    // A single-column array takes a string default. Element columns take the
                    // default of the element type, with enums treated as int.
                    if (stringSize > 0)
                    {
                        typeName = "string";
                        sw.WriteLine(MakeHwSystemTableDefault(TableName, fieldName, "", typeName, stringSize));
                    }
                    else
                    {
                        if (enumKind == 1) typeName = "int";
                        for (int item = 0; item < arrayCount; item++)
                        {
                            // The element suffix is passed as moreName, but
                            // MakeHwSystemTableDefault builds the constraint and column names from
                            // PropertyName alone.
                            sw.WriteLine(MakeHwSystemTableDefault(TableName, fieldName, "_" + (item + 1).ToString(), typeName, hwLength));
                        }
                    }
                }
                else
                {
                    if (enumKind == 1) typeName = "int";
                    sw.WriteLine(MakeHwSystemTableDefault(TableName, fieldName, "", typeName, hwLength));
                }
            }

            if (moreFields != null && moreFields.Count > 0)
            {
                for (int index = 0; index < moreFields.Count; index++)
                {
                    // The extra field name passes through ValidCodeName here. An int field gets
                    // default 0, and any other type gets an empty string.
                    string fieldName = ValidCodeName(moreFields[index].AddField);
                    string defaultValue = "''";
                    if (moreFields[index].AddType == typeof(int)) defaultValue = "0";
                    sw.WriteLine("ALTER TABLE [dbo].[" + TableName + "] ADD  CONSTRAINT [DF_" + TableName + "_" + fieldName + "]  DEFAULT (" + defaultValue + ") FOR [" + fieldName + "]");
                }
            }
            return sw.ToString();
        }

        /// <summary>
        /// Maps one lower-case type name to a SQL column type and returns a single column line,
        /// including its trailing comma. PropertyName plus moreName forms the column name. Types
        /// not listed fall back to [nvarchar](100).
        /// </summary>
        public string MakeHwSystemTableFields(string PropertyName, string moreName, string swtype, int HwLength, System.Collections.Generic.List<string> PropertKeys)
        {
            string sqlType = "[nvarchar](100)";
            // Removes a leading "system." so that names such as "system.double" match the plain
            // names compared below.
            swtype = ExtensionString.RemoveLeft(swtype, "system.");
            if (swtype == "datetime")
            {
                sqlType = "[datetime]";
            }
            else if (swtype == "byte" || swtype == "bool" || swtype == "boolean")
            {
                // Byte and boolean values share [tinyint]. All listed integer widths, including
                // long, ulong and uint, are stored as [int].
                sqlType = "[tinyint]";
            }
            else if (swtype == "ushort" || swtype == "short" || swtype == "int" || swtype == "uint" || swtype == "long" || swtype == "ulong")
            {
                sqlType = "[int]";
            }
            else if (swtype == "single" || swtype == "float" || swtype == "ufloat" || swtype == "double")
            {
                sqlType = "[float]";
            }
            else if (swtype == "string")
            {
                // The string size is twice the length value, and zero falls back to 100. For
                // example, HwLength 16 gives [nvarchar](32) and HwLength 0 gives [nvarchar](100).
                int size = HwLength * 2;
                if (size == 0) size = 100;
                sqlType = "[nvarchar](" + size.ToString() + ")";
            }

            string nullable = "NULL";
            // Nullability is decided by PropertyName alone, so every numbered element column of a
            // key property is also NOT NULL.
            if (PropertKeys.Contains(PropertyName)) nullable = "NOT NULL";
            return "\t[" + PropertyName + moreName + "] " + sqlType + " " + nullable + ",";
        }

        /// <summary>
        /// Returns one ALTER TABLE statement plus GO that adds a default constraint named
        /// DF_TableName_PropertyName on the column PropertyName. moreName and HwLength are accepted
        /// but do not appear in the output.
        /// </summary>
        public string MakeHwSystemTableDefault(string TableName, string PropertyName, string moreName, string swtype, int HwLength)
        {
            // datetime defaults to getdate(), all numeric and boolean types default to 0, and
            // string defaults to an empty literal. Unlisted types leave the text between the
            // parentheses empty.
            string defaultValue = "";
            swtype = ExtensionString.RemoveLeft(swtype, "system.");
            if (swtype == "datetime")
            {
                defaultValue = "getdate()";
            }
            else if (swtype == "byte" || swtype == "bool" || swtype == "boolean")
            {
                defaultValue = "0";
            }
            else if (swtype == "ushort" || swtype == "short" || swtype == "int" || swtype == "uint" || swtype == "long" || swtype == "ulong")
            {
                defaultValue = "0";
            }
            else if (swtype == "float" || swtype == "single" || swtype == "ufloat" || swtype == "double")
            {
                defaultValue = "0";
            }
            else if (swtype == "string")
            {
                defaultValue = "''";
            }

            System.IO.StringWriter sw = new System.IO.StringWriter();
            sw.WriteLine("");
            sw.WriteLine("ALTER TABLE [dbo].[" + TableName + "] ADD  CONSTRAINT [DF_" + TableName + "_" + PropertyName + "]  DEFAULT (" + defaultValue + ") FOR [" + PropertyName + "]");
            sw.WriteLine("GO");
            return sw.ToString();
        }

        /// <summary>
        /// Every generated column name passes through this method, so the three area methods and
        /// the key check see the same converted names.
        /// </summary>
        public string ValidCodeName(string sourcename)
        {
            return iasm.Net.MakeNameToWeb(sourcename, true);
        }

        /// <summary>
        /// Normalizes a property's declared type name before it is lower-cased and mapped. For
        /// example, "unit16" is rewritten to "uint16" and then mapped to "ushort".
        /// </summary>
        public string ValidDataType(string sourceType)
        {
            string result = sourceType;
            // Every occurrence of "unit" is replaced with "uint" before the size-specific names
            // are compared.
            if (ExtensionString.indexOfEx(result, "unit") >= 0) result = ExtensionString.ReplaceEx(result, "unit", "uint", false);
            // The comparisons use the trimmed lower-case form, while the result keeps the original
            // text for names not listed.
            string lower = ExtensionString.ToTrimLower(result);
            if (lower == "uint8") result = "byte";
            if (lower == "uint16") result = "ushort";
            if (lower == "uint32") result = "uint";
            if (lower == "int16") result = "short";
            if (lower == "int32") result = "int";
            // A type written as two double-quote characters becomes an empty type name.
            if (result == "\"\"") result = "";
            result = ExtensionString.RemoveLeft(result, "system.");
            return result;
        }
    }
}
