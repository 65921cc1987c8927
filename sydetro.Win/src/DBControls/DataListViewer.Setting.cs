/*
 * Configures and queries the list viewer's settings: filters, default field values, units, sort
 * orders, search columns and value transfer rules, each kept in a list or lookup on the control.
 * Many register methods work as upserts: they find an existing entry by field name, compared
 * trimmed and lowercased, and change it in place. Others always append and leave lookups to return
 * the first match. The read side turns this state into query text (GetFieldDataList for the select
 * list, GetOrderDataList for ordering) and into display text (GetTransferedData, GetDataUnit,
 * GetOrderDirectionText), while RefreshData and RefreshCurPage pass a page and date range to
 * GetPagingData. Default-field registration consults HaveField, which accepts every name until a
 * schema is loaded.
 */
namespace sydetro.Win.DBControls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using sydetro.Type;
    using System.IO;

    partial class DataListViewer
    {
        /// <summary>
        /// Registers a filter whose condition is the caller's raw WHERE text, kept in DynamicSQL
        /// with type ManualSQL and an optional image. When GetFilterData already finds an entry for
        /// the field, that entry is overwritten in place and keeps its position in Filters;
        /// otherwise a new entry is created. FilteredValue is reset to empty either way.
        /// </summary>
        public void AddManulSqlFilter(string Field, string DisplayName, string sqlWhereFilter, System.Drawing.Image FilterImage = null)
        {
            bool isNew = false;
            FilterData m_Data = this.GetFilterData(Field);
            if (m_Data == null)
            {
                isNew = true;
                m_Data = new FilterData();
            }
            m_Data.Field = Field;
            m_Data.DisplayName = DisplayName;
            m_Data.isFromDB = false;
            m_Data.FilteredValue = "";
            m_Data.FilterType = FilterTypeName.FilterName_ManualSQL;
            m_Data.DynamicSQL = sqlWhereFilter;
            m_Data.FilterImage = FilterImage;

            // Only a freshly created entry is added; an existing one is already in Filters and was
            // updated through the same reference.
            if (isNew == true)
                this.Filters.Add(m_Data);
        }

        /// <summary>
        /// Upserts a one-date filter whose filter type and input mode both come from the caller, so
        /// any FilterTypeName can be set here; isFromDB is forced to false.
        /// </summary>
        public void AddOneDateTimeFilter(string Field, string DisplayName, FilterTypeName Datetype, InputMode DateMode)
        {
            bool isNew = false;
            FilterData m_Data = this.GetFilterData(Field);
            if (m_Data == null)
            {
                isNew = true;
                m_Data = new FilterData();
            }
            m_Data.Field = Field;
            m_Data.DisplayName = DisplayName;
            m_Data.isFromDB = false;
            m_Data.FilteredValue = "";
            m_Data.FilterType = Datetype;
            m_Data.DateMode = DateMode;

            if (isNew == true)
                this.Filters.Add(m_Data);
        }

        /// <summary>
        /// Same upsert, but the type is always OneDateTime and DateMode is left as it was on an
        /// existing entry, or at the FilterData default on a new one.
        /// </summary>
        public void AddOneDateTimeFilter(string Field, string DisplayName, DateTimePickerType Datetype)
        {
            bool isNew = false;
            FilterData m_Data = this.GetFilterData(Field);
            if (m_Data == null)
            {
                isNew = true;
                m_Data = new FilterData();
            }
            m_Data.Field = Field;
            m_Data.DisplayName = DisplayName;
            m_Data.isFromDB = false;
            m_Data.FilteredValue = "";
            m_Data.FilterType = FilterTypeName.FilterName_OneDateTime;

            if (isNew == true)
                this.Filters.Add(m_Data);
        }

        /// <summary>
        /// 필터에 입력일 기간이 필터되도록 설정...
        /// </summary>
        /// <param name="Field">DB Field Name</param>
        /// <param name="DisplayName1">검색 기간일 첫번째</param>
        /// <param name="DisplayName2">검색 기간일 두번째</param>
        /// <param name="Datetype">기본 날짜 지정...</param>
        public void AddPeriodDateTimeFilter(string Field, string DisplayName1, string DisplayName2, DateTimePickerType Datetype)
        {
            bool isNew = false;
            FilterData m_Data = this.GetFilterData(Field);
            if (m_Data == null)
            {
                isNew = true;
                m_Data = new FilterData();
            }
            m_Data.Field = Field;
            // The two captions are stored as one DisplayName joined by Var.spField, so code
            // reading it must split on that separator to get the start and end labels.
            m_Data.DisplayName = DisplayName1 + Var.spField + DisplayName2;
            m_Data.isFromDB = false;
            m_Data.FilteredValue = "";
            m_Data.FilterType = FilterTypeName.FilterName_PeriodDateTime;

            if (isNew == true)
                this.Filters.Add(m_Data);
        }

        /// <summary>
        /// Period variant taking a single display name, with filter type and input mode supplied by
        /// the caller; upserts like the methods above.
        /// </summary>
        public void AddPeriodDateTimeFilter(string Field, string DisplayName, FilterTypeName Datetype, InputMode DateMode)
        {
            bool isNew = false;
            FilterData m_Data = this.GetFilterData(Field);
            if (m_Data == null)
            {
                isNew = true;
                m_Data = new FilterData();
            }
            m_Data.Field = Field;
            m_Data.DisplayName = DisplayName;
            m_Data.isFromDB = false;
            m_Data.FilteredValue = "";
            m_Data.FilterType = Datetype;
            m_Data.DateMode = DateMode;

            if (isNew == true)
                this.Filters.Add(m_Data);
        }

        /// <summary>
        /// Plain value filter: upserted by field with type Normal, and isFromDB and combo width
        /// taken from the caller.
        /// </summary>
        public void AddFilter(string Field, string DisplayName, bool isFromDB, int CmbWidth, bool isLike = false, string LikeLeft = "#none#", string LikeRight = "#none#")
        {
            bool isNew = false;
            FilterData m_Data = this.GetFilterData(Field);

            if (m_Data == null)
            {
                isNew = true;
                m_Data = new FilterData();
            }
            m_Data.Field = Field;
            m_Data.DisplayName = DisplayName;
            m_Data.CmbWidth = CmbWidth;
            m_Data.isFromDB = isFromDB;
            m_Data.FilteredValue = "";
            m_Data.isLike = isLike;
            // "#none#" is a sentinel meaning "not given": LikeLeft and LikeRight are assigned only
            // when the caller passed something else. On an existing entry the earlier values
            // therefore survive, and an empty string is a real value that does get stored.
            if (LikeLeft != "#none#") m_Data.LikeLeft = LikeLeft;
            if (LikeRight != "#none#") m_Data.LikeRight = LikeRight;
            m_Data.FilterType = FilterTypeName.FilterName_Normal;

            if (isNew == true)
                this.Filters.Add(m_Data);
        }

        /// <summary>
        /// Dynamic filter: combo values come from the caller's SQL, with displayField and
        /// valueField naming the result columns. Unlike the upsert methods it always appends a new
        /// FilterData without looking for an existing one, and lookups by field return the first
        /// match in list order.
        /// </summary>
        public void AddFilterDynamic(string Field, string DisplayName, int CmbWidth, string SQL, string displayField, string valueField, bool isLike = false, string LikeLeft = "#none#", string LikeRight = "#none#")
        {
            FilterData m_Data = new FilterData();
            m_Data.Field = Field;
            m_Data.DisplayName = DisplayName;
            m_Data.CmbWidth = CmbWidth;
            m_Data.isDynamic = true;
            m_Data.DynamicSQL = SQL;
            m_Data.isFromDB = true;
            m_Data.DynamicDisplayField = displayField;
            m_Data.DynamicValueField = valueField;
            m_Data.isLike = isLike;
            if (LikeLeft != "#none#") m_Data.LikeLeft = LikeLeft;
            if (LikeRight != "#none#") m_Data.LikeRight = LikeRight;
            m_Data.FilterType = FilterTypeName.FilterName_Dynamic;

            this.Filters.Add(m_Data);
        }

        /// <summary>
        /// Filter whose items are the distinct values of Field in this viewer's table. The entry is
        /// appended before the query runs because AddFilterItem locates its target through
        /// GetFilterData and ignores fields not present in Filters.
        /// </summary>
        public void AddFilter(string Field, string DisplayName, int CmbWidth, bool UseDistinct, bool isLike = false, string LikeLeft = "#none#", string LikeRight = "#none#", string AddWhere = "")
        {
            FilterData m_Data = new FilterData();
            m_Data.Field = Field;
            m_Data.DisplayName = DisplayName;
            m_Data.CmbWidth = CmbWidth;
            m_Data.isFromDB = true;
            m_Data.FilteredValue = "";
            m_Data.FilterType = FilterTypeName.FilterName_Distinct;
            m_Data.isLike = isLike;
            if (LikeLeft != "#none#") m_Data.LikeLeft = LikeLeft;
            if (LikeRight != "#none#") m_Data.LikeRight = LikeRight;

            this.Filters.Add(m_Data);

            // The query depends on DBType, DataBaseName and GetTableName being set before this
            // call. When AddWhere is non-empty, it is appended after " where " as given.
            string sql = "select distinct(" + Field + ") from " + ixlaVel.GetDBH(DBType, DataBaseName) + GetTableName();
            if (AddWhere != "") sql += " where " + AddWhere;
            FillResult dtFilter = Fill(sql, false, false);

            // Items are added only when Fill reports no error and returns at least one row;
            // otherwise the filter stays registered with no items. Each distinct value serves as
            // both item value and display text, and a DB null becomes an empty string through
            // Convert.ToString.
            if (dtFilter.Error == false && dtFilter.Result != null && dtFilter.Result.Rows.Count > 0)
            {
                for (int i = 0; i < dtFilter.Result.Rows.Count; i++)
                {
                    string val = Convert.ToString(dtFilter.Result.Rows[i][Field]);
                    AddFilterItem(Field, val, val);
                }
            }
        }

        /// <summary>
        /// Filter whose items come from a caller-supplied table; the entry is appended first, as in
        /// the distinct variant, so that AddFilterItem can find it.
        /// </summary>
        public void AddFilter(string Field, string DisplayName, int CmbWidth, DataTable dtSource, string DisField = "", bool isLike = false, string LikeLeft = "#none#", string LikeRight = "#none#")
        {
            FilterData m_Data = new FilterData();
            m_Data.Field = Field;
            m_Data.DisplayName = DisplayName;
            m_Data.CmbWidth = CmbWidth;
            m_Data.isFromDB = true;
            m_Data.FilteredValue = "";
            m_Data.FilterType = FilterTypeName.FilterName_Table;
            m_Data.isLike = isLike;
            if (LikeLeft != "#none#") m_Data.LikeLeft = LikeLeft;
            if (LikeRight != "#none#") m_Data.LikeRight = LikeRight;

            this.Filters.Add(m_Data);

            if (dtSource.Rows.Count > 0)
            {
                for (int i = 0; i < dtSource.Rows.Count; i++)
                {
                    string val;
                    string dis;

                    // With no DisField the first column is the value and the second the display
                    // text, so the table needs at least two columns. With DisField the value is
                    // read from the column named Field and the display from DisField. Example:
                    // rows (1,"Open") and (2,"Closed") add item value "1" shown as "Open" and
                    // value "2" shown as "Closed".
                    if (DisField == "")
                    {
                        val = Convert.ToString(dtSource.Rows[i][0]);
                        dis = Convert.ToString(dtSource.Rows[i][1]);
                    }
                    else
                    {
                        val = Convert.ToString(dtSource.Rows[i][Field]);
                        dis = Convert.ToString(dtSource.Rows[i][DisField]);
                    }

                    AddFilterItem(Field, val, dis);
                }
            }
        }

        /// <summary>
        /// Adds one item to the filter found for Field; NameValue takes the display text first,
        /// then the value. Nothing happens when no filter matches.
        /// </summary>
        public void AddFilterItem(string Field, string itemValue, string itemDisplay)
        {
            FilterData m_Data = this.GetFilterData(Field);
            if (m_Data != null)
                m_Data.Datas.Add(new NameValue(itemDisplay, itemValue));
        }

        /// <summary>
        /// Replaces the matched filter's items with the caller's list object itself, so later
        /// changes the caller makes to that list show up in the filter.
        /// </summary>
        public void AddFilterItem(string Field, List<NameValue> nvItems)
        {
            FilterData m_Data = this.GetFilterData(Field);
            if (m_Data != null)
                m_Data.Datas = nvItems;
        }

        /// <summary>
        /// Drops all filters by swapping in a new empty list; any other reference still holding the
        /// old list keeps its entries.
        /// </summary>
        public void ClearFilter()
        {
            this.Filters = new List<FilterData>();
        }

        /// <summary>
        /// Empties the items of one filter but leaves the filter itself registered.
        /// </summary>
        public void ClearFilterItem(string Field)
        {
            FilterData m_Data = this.GetFilterData(Field);
            if (m_Data != null)
            {
                m_Data.Datas.Clear();
            }
        }

        /// <summary>
        /// Same as SetDateDisplay.
        /// </summary>
        public void AddDateDisplay(string Field, DateDisplayMode mode)
        {
            SetDateDisplay(Field, mode);
        }

        /// <summary>
        /// The mode is stored in DateFieldDisplay as the text of its enum number, keyed by field.
        /// </summary>
        public void SetDateDisplay(string Field, DateDisplayMode mode)
        {
            this.DateFieldDisplay.Set(Field, ((int)mode).ToString());
        }

        /// <summary>
        /// Reads the stored number back. Any value that converts to zero or less, including a mode
        /// whose number is 0, comes back as YMD. Example: a field set to a mode numbered 2 returns
        /// (DateDisplayMode)2.
        /// </summary>
        public DateDisplayMode GetDateDisplay(string Field)
        {
            DateDisplayMode mode = DateDisplayMode.YMD;
            int modeValue = this.DateFieldDisplay.Get(Field).ToInteger();
            if (modeValue > 0)
            {
                mode = (DateDisplayMode)modeValue;
            }
            return mode;
        }

        /// <summary>
        /// Turns full-text search on and stores its column, ordering option and match mode.
        /// GetFieldDataList selects the rank field only while FullText_Use is set and a search text
        /// exists.
        /// </summary>
        public void FullTextSearch(string m_FullText_SearchColumn = "", bool m_FullText_UseCurrentOrder = false, FullTextMode m_FullText_isContains = FullTextMode.ORACLE_CONTAINS)
        {
            this.FullText_Use = true;
            this.FullText_SearchColumn = m_FullText_SearchColumn;
            this.FullText_UseCurrentOrder = m_FullText_UseCurrentOrder;
            this.FullText_isContains = m_FullText_isContains;
        }

        /// <summary>
        /// Registers a default value for a table field and replaces any earlier default for the
        /// same field, matched trimmed and case-insensitively. The replacement is appended, so it
        /// moves to the end of DefFields.
        /// </summary>
        public void AddDefField(string Field, string DisplayField, bool Display, string Value, string DisplayValue = "", Type DataType = null, bool CanEdit = false, string OrSQL = "")
        {
            // Fields that HaveField rejects are ignored silently; while neither schema is loaded,
            // HaveField accepts every name.
            if (HaveField(Field) == false) return;

            if (DataType == null) DataType = typeof(System.String);
            // A blank display value falls back to the raw value; for example, Value "10" with no
            // DisplayValue is shown as "10".
            if (DisplayValue.ToTrim() == "") DisplayValue = Value;

            DefDataField dNewData = new DefDataField();
            dNewData.Field = Field;
            dNewData.DisplayName = DisplayField;
            dNewData.Value = Value;
            dNewData.Display = Display;
            dNewData.DisplayValue = DisplayValue;
            dNewData.DataType = DataType;
            dNewData.CanEdit = CanEdit;
            dNewData.OrSQL = OrSQL;

            DefDataField OldData = GetDefFieldData(Field);
            if (OldData != null) this.DefFields.Remove(OldData);
            this.DefFields.Add(dNewData);
        }

        /// <summary>
        /// Integer overload: converts the value to text and always records typeof(int) as the type
        /// before delegating.
        /// </summary>
        public void AddDefField(string Field, string DisplayField, bool Display, int Value, string DisplayValue = "", Type DataType = null, bool CanEdit = false, string OrSQL = "")
        {
            AddDefField(Field, DisplayField, Display, Value.ToString(), DisplayValue, typeof(int), CanEdit, OrSQL);
        }

        /// <summary>
        /// Registers a program-side default value for a field, using the same replace-and-append
        /// rule as AddDefField. An empty Value or a field that HaveField rejects is ignored, and
        /// DataType defaults to string.
        /// </summary>
        public void AddDefPromField(string Field, string Value, Type DataType = null, bool CanEdit = false)
        {
            if (HaveField(Field) == false) return;
            if (Value == "") return;

            if (DataType == null) DataType = typeof(System.String);

            DefProgramField newData = new DefProgramField();
            newData.Field = Field;
            newData.Value = Value;
            newData.DataType = DataType;
            newData.CanEdit = CanEdit;

            DefProgramField OldData = GetDefPromFieldData(Field);
            if (OldData != null) this.DefPromFields.Remove(OldData);
            this.DefPromFields.Add(newData);
        }

        /// <summary>
        /// Maps a list field to an Excel column name in ExcelDefaultMap.
        /// </summary>
        public void AddExcelFieldMapping(string Field, string ExcelField)
        {
            this.ExcelDefaultMap.Set(Field, ExcelField);
        }

        /// <summary>
        /// Adds a suffix-only unit. DataUnits entries are appended without a duplicate check and
        /// GetDataUnit uses the first match, so a second call for the same field is never read
        /// back.
        /// </summary>
        public void AddDataUnit(string Field, string AfterUnit)
        {
            DataUnit m_Unit = new DataUnit();
            m_Unit.Field = Field;
            m_Unit.PreUnit = "";
            m_Unit.AfterUnit = AfterUnit;

            this.DataUnits.Add(m_Unit);
        }

        /// <summary>
        /// Adds a unit with both a prefix and a suffix, under the same first-match rule.
        /// </summary>
        public void AddDataUnit(string Field, string PreUnit, string AfterUnit)
        {
            DataUnit m_Unit = new DataUnit();
            m_Unit.Field = Field;
            m_Unit.PreUnit = PreUnit;
            m_Unit.AfterUnit = AfterUnit;

            this.DataUnits.Add(m_Unit);
        }

        /// <summary>
        /// Adds an ascending default order.
        /// </summary>
        public void AddOrder(string Field, string DisplayName)
        {
            AddOrder(Field, DisplayName, OrderDirection.Asc);
        }

        /// <summary>
        /// Appends a sort entry marked ApplyInit, so it takes part in the default ordering
        /// GetOrderDataList builds while no column sort command is active.
        /// </summary>
        public void AddOrder(string Field, string DisplayName, OrderDirection Direction)
        {
            OrderData m_Data = new OrderData();
            m_Data.Field = Field;
            m_Data.DisplayName = DisplayName;
            m_Data.Direction = Direction;
            m_Data.ApplyInit = true;

            Orders.Add(m_Data);
        }

        /// <summary>
        /// Appends a search column entry, checked unless told otherwise; no duplicate check is
        /// made.
        /// </summary>
        public void AddSearch(string Field, string DispName = "", bool Checked = true)
        {
            SearchData m_Data = new SearchData();
            m_Data.Field = Field;
            m_Data.DisplayName = DispName;
            m_Data.Checked = Checked;

            Searchs.Add(m_Data);
        }

        /// <summary>
        /// Table-based transfer: GetTransferedData looks values of Field up in dt, using the first
        /// column as key and the second as display text. An existing NEWTABLE rule for the field
        /// gets the new table and isMulti; otherwise a new rule is created with empty Data.
        /// </summary>
        public void AddTranser_StringList(string Field, DataTable dt, bool isMulti)
        {
            Transer tr = GetTransfer(DataTransferType.DATA_TRANS_NEWTABLE, Field);
            bool isNew = false;

            if (tr == null)
            {
                isNew = true;

                tr = new Transer();
                tr.Type = DataTransferType.DATA_TRANS_NEWTABLE;
                tr.Field = Field;
                tr.Data = "";
            }
            tr.DataTB = dt;
            tr.isMulti = isMulti;

            if (isNew)
            {
                Transers.Add(tr);
            }
        }

        /// <summary>
        /// List-based transfer: each call appends one pair to Data as source, Var.spField,
        /// transfer, Var.spRecord, so pairs accumulate on an existing rule. Example: ("Y","Yes")
        /// then ("N","No") give Y,Yes,N,No with the field and record separators between them.
        /// isFromDB takes the value of the last call.
        /// </summary>
        public void AddTranser_StringList(string Field, string source, string transfer, bool isFromDB)
        {
            Transer tr = GetTransfer(DataTransferType.DATA_TRANS_LSTRING, Field);
            bool isNew = false;

            if (tr == null)
            {
                isNew = true;

                tr = new Transer();
                tr.Type = DataTransferType.DATA_TRANS_LSTRING;
                tr.Field = Field;
                tr.Data = "";
            }

            tr.isFromDB = isFromDB;
            tr.Data += source + Var.spField + transfer + Var.spRecord;

            if (isNew)
            {
                this.Transers.Add(tr);
            }
        }

        /// <summary>
        /// Case2 transfer: each call appends a record of three parts (case value, text for a match,
        /// text for no match), separated by Var.spField and ended by Var.spRecord.
        /// </summary>
        public void AddTranser_Case2(string Field, string caseValue, string transferYes, string transferNo)
        {
            Transer tr = GetTransfer(DataTransferType.DATA_TRANS_CASE2, Field);
            bool isNew = false;

            if (tr == null)
            {
                isNew = true;

                tr = new Transer();
                tr.Type = DataTransferType.DATA_TRANS_CASE2;
                tr.Field = Field;
                tr.Data = "";
            }

            tr.Data += caseValue + Var.spField + transferYes + Var.spField + transferNo + Var.spRecord;

            if (isNew)
            {
                this.Transers.Add(tr);
            }
        }

        /// <summary>
        /// Password mask rule: Data is replaced rather than appended, so the last mask text given
        /// is the one used.
        /// </summary>
        public void AddTranser_Password(string Field, string pChar)
        {
            Transer tr = GetTransfer(DataTransferType.DATA_TRANS_PASSWORD, Field);
            bool isNew = false;

            if (tr == null)
            {
                isNew = true;

                tr = new Transer();
                tr.Type = DataTransferType.DATA_TRANS_PASSWORD;
                tr.Field = Field;
                tr.Data = "";
            }

            tr.Data = pChar;

            if (isNew)
            {
                this.Transers.Add(tr);
            }
        }

        /// <summary>
        ///  사용자에게 값을 받아오기 전에 대상 Table의 Scheme를 받아와서 DefDataFields에 대한 정보를 가지고 있는 정보의 필드 명이 틀릴 수도 있다.
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public DataColumn GetSchemaField(string fieldName)
        {
            // The whole lookup runs under a lock on the control instance, so it waits for any
            // other code locking the same object. The name is trimmed and lowered first, and every
            // comparison below uses that form.
            lock (this)
            {
                DataColumn dc = null;

                fieldName = fieldName.ToTrimLower();

                // Fields listed in the sub-code or edit data lookups get a new writable string
                // column sized Var.DataManageMaxLength without either schema being consulted; the
                // sub-code check comes first.
                string subCodeNum = this.nvDSubCodeData.Get(fieldName).ToTrim();
                if (subCodeNum != "") // SubCode Data 에 속한 경우는 DataSet에 nvarchar(max) 로 넣어진다.(추후 바뀔여지가 있음...)
                {
                    dc = new DataColumn(fieldName, typeof(string));
                    dc.ReadOnly = false;
                    dc.MaxLength = Var.DataManageMaxLength;
                    return dc;
                }

                if (this.nvEditData != null) // Edit Data 에 속한 경우는 DataSet에 nvarchar(max) 로 넣어진다.(추후 바뀔여지가 있음...)
                {
                    string dValue = this.nvEditData.Get(fieldName).ToTrim();
                    if (dValue != "")
                    {
                        dc = new DataColumn(fieldName, typeof(string));
                        dc.ReadOnly = false;
                        dc.MaxLength = Var.DataManageMaxLength;
                        return dc;
                    }
                }

                // Otherwise the table schema is searched, and the view schema only when the table
                // gave no match. The column returned is the schema's own DataColumn object, so
                // changes made to it change that schema.
                if (this.TableSch != null)
                {
                    for (int i = 0; i < this.TableSch.Columns.Count; i++)
                    {
                        DataColumn curDC = this.TableSch.Columns[i];
                        string curDCName = curDC.ColumnName.ToTrimLower();
                        if (curDCName == fieldName)
                        {
                            dc = curDC;
                            break;
                        }
                    }
                }

                if (dc == null)
                {
                    if (this.ViewSch != null)
                    {
                        for (int i = 0; i < this.ViewSch.Columns.Count; i++)
                        {
                            DataColumn curDC = this.ViewSch.Columns[i];
                            string curDCName = curDC.ColumnName.ToTrimLower();
                            if (curDCName == fieldName)
                            {
                                dc = curDC;
                                break;
                            }
                        }
                    }
                }

                // Null means the name matched no lookup and no schema column.
                return dc;
            }
        }

        /// <summary>
        /// 요구하는 필드가 있는 TABLE 인가 체크 한다..
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        public bool HaveField(string field)
        {
            // With neither schema loaded, every field is accepted, so checks made before the
            // schemas exist filter nothing.
            if (this.TableSch == null && this.ViewSch == null)
                return true;

            // Otherwise a field counts as present when nvExistField or the sub-code data give a
            // non-blank entry for it; the name is looked up as passed, without the trim-and-lower
            // used by GetSchemaField.
            if (nvExistField.Get(field).ToTrim() != "")
            {
                return true;
            }

            if (nvDSubCodeData.Get(field).ToTrim() != "") // Sub Code Data 에 존재 하면 표시...
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds the column list for the SELECT of the list query.
        /// </summary>
        public string GetFieldDataList()
        {
            string str = "";
            // In data-manage mode the list is fixed and Fields is ignored; it also yields
            // ddRegDate, which is RegDate cast to a date.
            if (this.isDataManageMode)
            {
                // 데이타 관리의 경우는 RECORDNO 와 CD, DATA 가 반드시 존재 해야 한다.

                str = "RecordNo, Code, Data, Display, DataSet, RegDate, cast(RegDate as date) as ddRegDate, "
                    + " RegUserName, UpdateUserName "; // 추가 : 2023.04.21
            }
            else
            {
                // Otherwise each configured field is emitted in Fields order, followed by a comma.
                // Example: fields row, Name, and an Auto field Total with MoreData "Price*Qty"
                // give "Name,(Price*Qty) as Total,".
                for (int i = 0; i < this.Fields.Count; i++)
                {
                    // The row number column is never selected, and rank is selected only while
                    // full-text search is on and a search text is set.
                    if (Fields[i].Field.ToTrimLower() == "row") continue;
                    if (Fields[i].Field.ToTrimLower() == "rank" && (this.FullText_Use == false || this.cmdSearchText == "")) continue;
                    if (Fields[i].Field == "") continue;

                    // Button columns get an empty literal under their name, so the result still
                    // has a column for them.
                    if (Fields[i].PgmType == FieldPgmType.Button) // Button 타입의 경우, '' 으로 보내준다.. 그런데 Auto 타입인 경우는 사용자가 등록 할 수 있도록 해주자..
                    {
                        str += "'' as " + Fields[i].Field + ",";
                        continue;
                    }
                    else if (Fields[i].PgmType == FieldPgmType.Auto) // 기본 필드로 데이타 요청 하는 필드는 제어 하지 않는다..
                    {
                        // An Auto field's MoreData is an SQL expression. It is wrapped in
                        // parentheses unless it already starts with "(", and an empty one yields
                        // an empty literal under the field's name.
                        string newField = Fields[i].MoreData.ToTrim();
                        if (newField == "")
                        {
                            str += "'' as " + Fields[i].Field + ",";
                            continue;
                        }
                        if (newField.Left(1) != "(")
                        {
                            newField = "(" + newField + ")";
                        }
                        str += newField + " as " + Fields[i].Field + ",";
                        continue;
                    }

                    str += Fields[i].Field + ",";
                }

                // Auto Update 필드 추가
                for (int i = 0; i < AutoUpdateFields.Count; i++)
                {
                    // Auto-update keys that are not already among Fields (row excluded) are added
                    // in lower case so the query also returns them.
                    string curField = AutoUpdateFields.GetKey(i).ToTrimLower();

                    bool exist = false;
                    for (int j = 0; j < Fields.Count; j++)
                    {
                        if (Fields[j].Field.ToTrimLower() == "row") continue;
                        if (curField == Fields[j].Field.ToTrimLower()) { exist = true; break; }
                    }
                    if (exist == false) str += curField + ",";
                }
            }

            // An empty list becomes "*" so that every column is selected.
            if (str == "") str = "*";

            // Removes the comma each loop leaves at the end of the list; for example, "Name,Code,"
            // becomes "Name,Code".
            str = str.RemoveRight(",").RemoveLeft(",");

            return str;
        }

        /// <summary>
        /// Returns the first DefFields entry whose field equals the name after both are trimmed and
        /// lowered, or null when none does.
        /// </summary>
        public DefDataField GetDefFieldData(string Field)
        {
            Field = Field.ToTrimLower();
            for (int i = 0; i < DefFields.Count; i++)
            {
                if (DefFields[i].Field.ToTrimLower() == Field)
                {
                    return DefFields[i];
                }
            }

            return null;
        }

        /// <summary>
        /// []로 감싼 Table Field인지 체크 후에 값을 돌려준다.
        /// </summary>
        /// <param name="Field"></param>
        /// <returns></returns>
        public DefaultDataField GetDefaultFieldData(string Field)
        {
            // Same first-match lookup as GetDefFieldData, but over DefDataFields, which is a
            // separate list from DefFields.
            Field = Field.ToTrimLower();
            for (int i = 0; i < DefDataFields.Count; i++)
            {
                if (DefDataFields[i].Field.ToTrimLower() == Field)
                {
                    return DefDataFields[i];
                }
            }

            return null;
        }

        /// <summary>
        /// {} 로 감싼 Program 안에서 임시로 정해놓은 필드인지 체크 후에 값을 돌려준다.
        /// </summary>
        /// <param name="Field"></param>
        /// <returns></returns>
        public DefProgramField GetDefPromFieldData(string Field)
        {
            // Same first-match lookup over DefPromFields, which AddDefPromField keeps to one entry
            // per field.
            Field = Field.ToTrimLower();
            for (int i = 0; i < DefPromFields.Count; i++)
            {
                if (DefPromFields[i].Field.ToTrimLower() == Field)
                {
                    return DefPromFields[i];
                }
            }

            return null;
        }
        
        /// <summary>
        /// True when any entry in Fields matches the name, compared trimmed and case-insensitively.
        /// </summary>
        public bool HaveFieldData(string Field)
        {
            bool returnValue = false;

            Field = Field.ToTrimLower();
            for (int i = 0; i < Fields.Count; i++)
            {
                if (Fields[i].Field.ToTrimLower() == Field)
                {
                    returnValue = true;
                    break;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Removes only the first matching field from Fields and reports whether one was found.
        /// </summary>
        public bool RemoveFieldData(string Field)
        {
            bool returnValue = false;

            Field = Field.ToTrimLower();
            for (int i = 0; i < Fields.Count; i++)
            {
                if (Fields[i].Field.ToTrimLower() == Field)
                {
                    Fields.RemoveAt(i); //  삭제는 목록에서 제거하는 식으로 변경 : 2022.08.04
                    returnValue = true;
                    break;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the first matching FieldData, or null.
        /// </summary>
        public FieldData GetFieldData(string Field)
        {
            Field = Field.ToTrimLower();
            for (int i = 0; i < Fields.Count; i++)
            {
                if (Fields[i].Field.ToTrimLower() == Field)
                {
                    return Fields[i];
                }
            }

            return null;
        }


        /// <summary>
        /// Returns the first field of the given program type in Fields order, or null.
        /// </summary>
        public FieldData GetFieldData(FieldPgmType PgmType)
        {
            for (int i = 0; i < Fields.Count; i++)
            {
                if (Fields[i].PgmType == PgmType)
                {
                    return Fields[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Without a column sort command, every ApplyInit order is joined as "Field Direction ,".
        /// For example, Name Asc and Code Asc give "Name Asc ,Code Asc " once the trailing comma is
        /// removed, and no entries give an empty string. With cmdOrderField set, only that field
        /// and cmdOrderDirection are used.
        /// </summary>
        public string GetOrderDataList()
        {
            string str = "";

            if (cmdOrderField == "")
            {
                for (int i = 0; i < Orders.Count; i++)
                {
                    if (Orders[i].ApplyInit)
                    {
                        str += Orders[i].Field + " " + Orders[i].Direction.ToString() + " ,";
                    }
                }
            }
            else
            {
                str = cmdOrderField + " " + cmdOrderDirection.ToString();
            }

            return str.RemoveRight(",");
        }

        /// <summary>
        /// 정렬될 컬럼에 대한 정렬 방향 표시 문자를 넘겨준다..
        /// </summary>
        /// <param name="ff"></param>
        /// <returns></returns>
        public string GetOrderDirectionText(FieldData ff)
        {
            // Returns the header arrow for ff: ▲ for ascending, ▼ for any other direction, and an
            // empty string when the column is not sorted.
            string Field = ff.Field;
            Field = Field.ToTrimLower();

            // With default orders in use, the first ApplyInit entry for this field decides.
            // Failing that, the row column shows the direction of any recordno order, whether or
            // not it is ApplyInit.
            if (cmdOrderField == "")
            {
                for (int i = 0; i < Orders.Count; i++)
                {
                    if (Orders[i].Field.ToTrimLower() == Field && Orders[i].ApplyInit)
                    {
                        if (Orders[i].Direction == OrderDirection.Asc)
                        {
                            return "▲";
                        }
                        else
                        {
                            return "▼";
                        }
                    }
                }

                for (int i = 0; i < Orders.Count; i++)
                {
                    if (Orders[i].Field.ToTrimLower() == "recordno" && Field == "row")
                    {
                        if (Orders[i].Direction == OrderDirection.Asc)
                        {
                            return "▲";
                        }
                        else
                        {
                            return "▼";
                        }
                    }
                }
            }
            else
            {
                // With a sort command active, an Auto field is matched by comparing the command
                // field with its MoreData expression rather than its name. Other fields match by
                // name, and row again stands for recordno.
                if (ff.PgmType == FieldPgmType.Auto)
                {
                    if (cmdOrderField.ToTrimLower() == ff.MoreData.ToTrimLower())
                    {
                        if (cmdOrderDirection == OrderDirection.Asc)
                        {
                            return "▲";
                        }
                        else
                        {
                            return "▼";
                        }
                    }
                }
                else
                {
                    if (cmdOrderField.ToTrimLower() == Field || (cmdOrderField.ToTrimLower() == "recordno" && Field == "row"))
                    {
                        if (cmdOrderDirection == OrderDirection.Asc)
                        {
                            return "▲";
                        }
                        else
                        {
                            return "▼";
                        }
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Returns the first transfer rule for the field of any type; when a field has rules of
        /// several types, the earliest added wins.
        /// </summary>
        public Transer GetTransfer(string Field)
        {
            Field = Field.ToTrimLower();
            for (int i = 0; i < Transers.Count; i++)
            {
                if (Transers[i].Field.ToTrimLower() == Field)
                {
                    return Transers[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the first filter for the field, compared trimmed and case-insensitively, or
        /// null; the Add methods use this for their upserts.
        /// </summary>
        public FilterData GetFilterData(string Field)
        {
            Field = Field.ToTrimLower();
            for (int i = 0; i < Filters.Count; i++)
            {
                if (Filters[i].Field.ToTrimLower() == Field)
                {
                    return Filters[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Typed lookup used by the AddTranser methods, so a field can hold one rule of each
        /// transfer type.
        /// </summary>
        public Transer GetTransfer(DataTransferType Type, string Field)
        {
            Field = Field.ToTrimLower();
            for (int i = 0; i < Transers.Count; i++)
            {
                if (Transers[i].Type == Type && Transers[i].Field.ToTrimLower() == Field)
                {
                    return Transers[i];
                }
            }

            return null;
        }

        /// <summary>
        /// 입력된 값에 단위를 붙여서 돌려준다..
        /// </summary>
        /// <param name="Field"></param>
        /// <param name="isPreUnit"></param>
        /// <returns></returns>
        public string GetDataUnit(string Field, bool isPreUnit = true)
        {
            // Returns the prefix (the default) or the suffix of the first unit entry for the
            // field, or an empty string when there is none.
            string ReturnValue = "";

            Field = Field.ToTrimLower();
            for (int i = 0; i < DataUnits.Count; i++)
            {
                if (DataUnits[i].Field.ToTrimLower() == Field)
                {
                    if (isPreUnit)
                    {
                        ReturnValue = DataUnits[i].PreUnit;
                    }
                    else
                    {
                        ReturnValue = DataUnits[i].AfterUnit;
                    }
                    break;
                }
            }

            return ReturnValue;
        }

        /// <summary>
        /// 설정된 변경 룰을 통해 값을 받아온다..
        /// </summary>
        /// <param name="m_tr"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public string GetTransferedData(Transer m_tr, string Value)
        {
            // Value is returned unchanged unless a rule below yields something else, and without
            // spData no rule is applied at all.
            string milFormat = Value;

            string TrimValue = Value.ToTrimLower();
            if (m_tr.spData == null) return milFormat;

            // List rule: each record is split on Var.spField, its first part is compared with the
            // input with both trimmed and lowered, and the second part is returned as stored.
            // Records with fewer than two parts are skipped, and no match falls through to return
            // the original Value.
            if (m_tr.Type == DataTransferType.DATA_TRANS_LSTRING)
            {
                for (int i = 0; i < m_tr.spData.Length; i++)
                {
                    string[] Data = m_tr.spData[i].Split(Var.spField);
                    if (Data.Length < 2) continue;

                    if (Data[0].ToTrimLower() == TrimValue)
                    {
                        return Data[1];
                    }
                }
            }
            else if (m_tr.Type == DataTransferType.DATA_TRANS_NEWTABLE)
            {
                if (m_tr.DataTB != null)
                {
                    // An empty input gives an empty result without the table being queried.
                    if (Value == "") return "";

                    DataView dvV = new DataView(m_tr.DataTB);

                    // Multi mode: the input holds several keys separated by Var.spField, and each
                    // non-empty key becomes one "Caption = key" term joined with "or". Number
                    // columns use the integer form of the key; others use a quoted string with
                    // single quotes doubled. Example: numeric key column Code and keys 3 and 1
                    // give the filter "Code = 3 or Code = 1".
                    if (m_tr.isMulti)
                    {
                        StringWriter sValue = new StringWriter();

                        string[] Values = Value.Split(Var.spField);
                        for (int vi = 0; vi < Values.Length; vi++)
                        {
                            string curValue = Values[vi];

                            if (curValue == "") continue;

                            if (m_tr.DataTB.Columns[0].DataType.isNumberField())
                            {
                                sValue.Write(m_tr.DataTB.Columns[0].Caption + " = " + curValue.ToInteger().ToString() + " or ");
                            }
                            else
                            {
                                sValue.Write(m_tr.DataTB.Columns[0].Caption + " = '" + curValue.Replace("'", "''") + "' or ");
                            }
                        }

                        // The last " or " is removed. If every key was empty, the filter is empty
                        // and the DataView keeps all rows.
                        dvV.RowFilter = sValue.ToString().RemoveRight(" or ");

                        // Sorting by the key column makes the output follow key order, not input
                        // order: the filter above returns the text for key 1, then for key 3,
                        // joined by commas. A null or DB-null display cell adds an empty entry.
                        dvV.Sort = m_tr.DataTB.Columns[0].Caption;

                        StringWriter retdata = new StringWriter();

                        for (int vi = 0; vi < dvV.Count; vi++)
                        {
                            retdata.Write(dvV[vi][1]?.ToString() + ",");
                        }

                        return retdata.ToString().RemoveRight(",");
                    }
                    else
                    {
                        // Single mode: the trimmed second column of the first matching row is
                        // returned, and with no matching row the method falls through and returns
                        // the original Value.
                        if (m_tr.DataTB.Columns[0].DataType.isNumberField())
                        {
                            dvV.RowFilter = m_tr.DataTB.Columns[0].Caption + " = " + Value.ToInteger().ToString();
                        }
                        else
                        {
                            dvV.RowFilter = m_tr.DataTB.Columns[0].Caption + " = '" + (Value ?? "").Replace("'", "''") + "'";
                        }
                        if (dvV.Count > 0) return dvV[0][1].ToTrim();
                    }
                }
            }
            else if (m_tr.Type == DataTransferType.DATA_TRANS_CASE2)
            {
                // In the two-way case rule the input is trimmed and lowered before it is compared
                // with the lowered case key. On a miss the "no" text of the last
                // record read is returned.
                string lastData = "";
                for (int i = 0; i < m_tr.spData.Length; i++)
                {
                    string[] Data = m_tr.spData[i].Split(Var.spField);
                    if (Data.Length < 2) continue;

                    if (TrimValue == Data[0].ToTrimLower())
                    {
                        return Data[1];
                    }
                    else
                    {
                        lastData = Data[2];
                    }
                }

                return lastData;
            }
            else if (m_tr.Type == DataTransferType.DATA_TRANS_PASSWORD)
            {
                // Password rule: one copy of the mask text per input character. For example, input
                // "abcd" with mask "*" gives "****", and an empty input gives an empty string.
                milFormat = "";
                for (int i = 0; i < Value.Length; i++)
                {
                    milFormat += m_tr.Data;
                }
            }

            return milFormat;
        }

        #region ▶ RefreshData() : DB 로 부터 데이타 갱신 하기..
        /// <summary>
        /// Reloads from the first page. Both date bounds are today at midnight; in data-manage mode
        /// they become the first and last day of the current month, for example the 1st and the
        /// 30th in a 30-day month.
        /// </summary>
        public void RefreshData()
        {
            // LoadCount starts again from zero for the new load.
            LoadCount = 0;

            DateTime now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            DateTime now2 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

            if (this.isDataManageMode)
            {
                now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                now2 = now.AddMonths(1).AddDays(-1);
            }

            GetPagingData(1, now, now2);
        }
        #endregion

        #region ▶ RefreshCurPage() : DB 로 부터 데이타 갱신 하기..
        /// <summary>
        /// Reloads with the stored page number and month range, so the user stays on the same page
        /// and period.
        /// </summary>
        public void RefreshCurPage()
        {
            GetPagingData(this.CurPage, this.CurMonth, this.CurMonth_End);
        }
        #endregion

        /// <summary>
        /// Returns _PageWhere as last stored, without rebuilding it.
        /// </summary>
        public string GetWHERE()
        {
            return this._PageWhere;
        }

    }

}
