/*
 * Builds the text of an SQL WHERE clause for the list by appending conditions in a fixed order:
 * the base Where string, the checked search columns, the initial-letter (alpha) condition, each
 * active filter, a date range picked by the viewer mode, and the fixed values of non-editable
 * default fields. Each section checks the running AnyWhere flag to decide whether to prefix " and
 * ", then sets it after writing, so the sections are joined with AND. The caller can switch off
 * the search, filter and alpha sections. The mode range and default fields are always considered.
 * The writer and the flag come back together in a SqlWhereResult.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using sydetro.Type;

namespace sydetro.Win.DBControls
{
    public partial class DataListViewer : UserControl
    {

        public SqlWhereResult MakeSQLWhere(bool includeSearch = true, bool includeFilter = true, bool includeAlpha = true)
        {
            StringWriter sb = new StringWriter();
            bool AnyWhere = false;

            // Where is written first and unconditionally; when it is empty AnyWhere stays false,
            // so the first section that writes something adds no leading " and ".
            sb.Write(Where);
            if (Where != "") AnyWhere = true;


            #region search
            if (includeSearch == true)
            {
                if (this.cmdSearchText != "")
                {
                    // Search conditions are built here only when the text is non-empty and
                    // full-text search is off; with FullText_Use true this section writes nothing.
                    if (this.FullText_Use == false)
                    {
                        // The first pass counts the checked search columns and tests whether every
                        // one of them is numeric; a checked field that GetSchemaField cannot find
                        // does not clear allNumeric.
                        int i = 0;
                        bool allNumeric = true;
                        for (int j = 0; j < this.Searchs.Count; j++)
                        {
                            if (this.Searchs[j].Checked == true)
                            {
                                i++;
                                DataColumn MatchedColumn = GetSchemaField(this.Searchs[j].Field);
                                if (MatchedColumn != null)
                                {
                                    if (ixlaVel.Base.isNumbericField(MatchedColumn.DataType) == false)
                                    {
                                        allNumeric = false;
                                    }
                                }
                            }
                        }
                        // With no checked columns no parenthesised group is written and AnyWhere
                        // is left as it was.
                        if (i > 0)
                        {
                            if (AnyWhere) sb.Write(" and ");
                            sb.Write(" (");
                            StringWriter sw = new StringWriter();
                            for (int j = 0; j < this.Searchs.Count; j++)
                            {
                                if (Searchs[j].Checked == true)
                                {
                                    // When all checked columns are numeric, each gets an equality
                                    // test against the search text converted by ToInteger;
                                    // otherwise each gets a like test.
                                    if (allNumeric)
                                    {
                                        // Every column term ends in " or"; the trailing one is
                                        // removed once all columns are written.
                                        sw.Write(" " + Searchs[j].Field + " = " + cmdSearchText.ToInteger().ToString() + " or");
                                    }
                                    else
                                    {
                                        // Text with a space is split into words: within one column
                                        // every word must match (joined by and), and the column
                                        // groups are joined by or. For "red car" on columns A and
                                        // B this yields ( (A like '%red%' and A like '%car%') or
                                        // (B like '%red%' and B like '%car%') ).
                                        if (cmdSearchText.indexOfEx(" ") >= 0)
                                        {
                                            string[] _searchword = cmdSearchText.ToTrim().Split(" ");
                                            string _search = " (";
                                            foreach (string _sw in _searchword)
                                            {
                                                _search += " " + Searchs[j].Field + " like '%" + _sw.ToStringDB() + "%' and";
                                            }
                                            _search = _search.RemoveRight("and") + ") or";
                                            sw.Write(_search);
                                        }
                                        else
                                        {
                                            sw.Write(" " + Searchs[j].Field + " like '%" + cmdSearchText.ToStringDB() + "%' or");
                                        }
                                    }
                                }
                            }
                            string query = sw.ToString().RemoveRight("or");
                            sb.Write(query + " )");
                            AnyWhere = true;
                        }
                    }
                }
            }
            #endregion

            #region Alpha
            if (includeAlpha == true)
            {
                if (ApplyAlpha == true)
                {
                    if (AnyWhere) sb.Write(" and ");

                    sb.Write(" (");
                    // Single quotes in the selected letter are doubled before it is placed inside
                    // a quoted literal.
                    string alphaValue = (AlphaData[1] ?? "").Replace("'", "''");
                    // For "ENG" the first character of AlphaField must equal the letter; for any
                    // other value a Between range runs from the letter up to the next character in
                    // Var.Hangle_ChoSung.
                    if (AlphaData[0] == "ENG")
                    {
                        sb.Write("left(" + AlphaField + ",1) = '" + alphaValue + "'");
                    }
                    else
                    {
                        // MaxHCho keeps "A" when the letter is not found in Var.Hangle_ChoSung or
                        // is its last character, since then no following character exists.
                        string MaxHCho = "A";
                        for (int i = 0; i < Var.Hangle_ChoSung.Length; i++)
                        {
                            if (Var.Hangle_ChoSung.Substring(i, 1) == AlphaData[1])
                            {
                                if (i != Var.Hangle_ChoSung.Length - 1)
                                {
                                    MaxHCho = Var.Hangle_ChoSung.Substring(i + 1, 1);
                                    break;
                                }
                            }
                        }
                        sb.Write(AlphaField + " Between '" + alphaValue + "' and '" + MaxHCho.Replace("'", "''") + "'");
                    }
                    sb.Write(" )");
                    AnyWhere = true;
                }
            }
            #endregion

            #region filter
            if (includeFilter == true)
            {
                if (Filters.Count > 0)
                {
                    for (int i = 0; i < Filters.Count; i++)
                    {
                        // A filter is skipped when its value is empty, "#none#" or equal to
                        // Var.spField.
                        if (Filters[i].FilteredValue != "" && Filters[i].FilteredValue != "#none#"
                            && Filters[i].FilteredValue != Var.spField)
                        {
                            if (AnyWhere == true) sb.Write(" and ");
                            // A Dynamic filter writes its DynamicSQL as given; its value only
                            // decides whether the filter is active.
                            if (Filters[i].FilterType == FilterTypeName.Dynamic)
                            {
                                if (Filters[i].FilteredValue != "")
                                {
                                    sb.Write(" " + Filters[i].DynamicSQL + " ");
                                }
                                AnyWhere = true;
                            }
                            else if (Filters[i].FilterType == FilterTypeName.Date)
                            {
                                if (Filters[i].FilteredValue != "")
                                {
                                    DateTime cDate = Filters[i].FilteredValue.ToDateTime();
                                    if (Filters[i].DateMode == InputMode.ShortDate)
                                    {
                                        // ShortDate compares the column for equality with the
                                        // formatted date.
                                        sb.Write(" " + Filters[i].Field + " = '" + cDate.ToStringDB(sqlType: DataBaseType.MsSql) + "' ");
                                    }
                                    else if (Filters[i].DateMode == InputMode.ShortDateShortTime)
                                    {
                                        // Seconds are dropped and the range then spans the whole
                                        // minute: a value of 10:15:42 gives >= 10:15:00 and <=
                                        // 10:15:59.
                                        DateTime cDate2 = new DateTime(cDate.Year, cDate.Month, cDate.Day, cDate.Hour, cDate.Minute, 0);
                                        sb.Write(" (" + Filters[i].Field + " >= '" + cDate2.ToStringDB(sqlType: DataBaseType.MsSql) + "' ");
                                        sb.Write(" and " + Filters[i].Field + " <= '" + cDate2.AddSeconds(59).ToStringDB(sqlType: DataBaseType.MsSql) + "') ");
                                    }
                                    else if (Filters[i].DateMode == InputMode.MonthOnly)
                                    {
                                        // MonthOnly matches on the year and month parts of the
                                        // column, ignoring day and time.
                                        sb.Write(" year(" + Filters[i].Field + ") = " + cDate.Year.ToString() + " ");
                                        sb.Write(" and month(" + Filters[i].Field + ") = " + cDate.Month.ToString() + " ");
                                    }
                                    else if (Filters[i].DateMode == InputMode.DateOnly)
                                    {
                                        // DateOnly uses a half-open range from midnight of the day
                                        // to midnight of the next day, so every time within that
                                        // day matches.
                                        sb.Write(" " + Filters[i].Field + " >= '" + cDate.ToShortDateStringKR() + " 00:00:00' ");
                                        sb.Write(" and " + Filters[i].Field + " < '" + cDate.AddDays(1).ToShortDateStringKR() + " 00:00:00' ");
                                    }
                                }
                                AnyWhere = true;
                            }
                            else if (Filters[i].FilterType == FilterTypeName.DateArea)
                            {
                                // A DateArea value holds a start and an end separated by
                                // Var.spField; either side may be empty, which gives a range open
                                // at that end.
                                string[] finds = Filters[i].FilteredValue.Split(Var.spField);
                                string first = "", last = "";
                                if (finds.Length >= 1) first = finds[0];
                                if (finds.Length >= 2) last = finds[1];

                                if (first != "" && last != "")
                                {
                                    sb.Write(" " + Filters[i].Field + " >= '" + first.ToDateTime().ToStringDB(sqlType: DataBaseType.MsSql) + "' ");
                                    sb.Write(" and " + Filters[i].Field + " <= '" + last.ToDateTime().ToStringDB(sqlType: DataBaseType.MsSql) + "' ");
                                }
                                else if (first != "")
                                {
                                    sb.Write(" " + Filters[i].Field + " >= '" + first.ToDateTime().ToStringDB(sqlType: DataBaseType.MsSql) + "' ");
                                }
                                else if (last != "")
                                {
                                    sb.Write(" " + Filters[i].Field + " <= '" + last.ToDateTime().ToStringDB(sqlType: DataBaseType.MsSql) + "' ");
                                }
                                AnyWhere = true;
                            }
                            else
                            {
                                // Other filter types compare the value as text; only the value has
                                // its quotes doubled. With isLike the value is wrapped as LikeLeft
                                // + value + LikeRight inside % wildcards, otherwise an exact '='
                                // match is written.
                                string filteredValue = (Filters[i].FilteredValue ?? "").Replace("'", "''");
                                if (Filters[i].isLike == true)
                                {
                                    sb.Write(" " + Filters[i].Field + " Like '%" + Filters[i].LikeLeft +
                                        filteredValue + Filters[i].LikeRight + "%'");
                                }
                                else
                                {
                                    sb.Write(" " + Filters[i].Field + "='" + filteredValue + "'");
                                }

                                AnyWhere = true;
                            }
                        }
                    }
                }
            }
            #endregion

            #region Fixed Mode
            // Only one of the mode ranges applies: calendar range, calendar month, or data-manage
            // mode, checked in that order.
            if (ViewerMode == DataListViewerMode.CalendarRangeMode)
            {
                if (CalDateField != "")
                {
                    if (AnyWhere) sb.Write(" and ");

                    // The range between the calendar's start and end is produced by
                    // MakeDateAreaSql from the start and end fields; WriteLine also appends a line
                    // break after it.
                    sb.WriteLine(ixlaVel.Base.MakeDateAreaSql(this.CalDateField, this.CalDateEndField, this.Cal.CalendarStart, this.Cal.CalendarEnd));

                    AnyWhere = true;
                }
            } else if (ViewerMode == DataListViewerMode.CalendarMonthMode)
            {
                if (CalDateField != "")
                {
                    if (AnyWhere) sb.Write(" and ");

                    // Without an end field the month is a half-open range on the start field, from
                    // the first of Cal.Month up to the same day one month later; with an end field
                    // MakeDateAreaSql builds it over that month.
                    if (CalDateEndField == "")
                    {
                        sb.Write("(" + this.CalDateField + " >= '" + this.Cal.Month.ToStringDB(sqlType: DataBaseType.MsSql) +
                            "') AND (" + this.CalDateField + " < '" + this.Cal.Month.AddMonths(1).ToStringDB(sqlType: DataBaseType.MsSql) + "')");
                    }
                    else
                    {
                        sb.WriteLine(ixlaVel.Base.MakeDateAreaSql(this.CalDateField, this.CalDateEndField, this.Cal.Month, this.Cal.Month.AddMonths(1)));
                    }
                    AnyWhere = true;
                }
            } else if (isDataManageMode)
            {
                if (AnyWhere) sb.Write(" and ");
                // RegDate is bounded below by CurMonth and above by the day after CurMonth_End,
                // exclusive, so records from any time on the last day are included.
                sb.Write("(RegDate >= '" + this.CurMonth.ToStringDB(sqlType: DataBaseType.MsSql) +
                    "') AND (RegDate < '" + this.CurMonth_End.AddDays(1).ToStringDB(sqlType: DataBaseType.MsSql) + "')");
                AnyWhere = true;
            }
            #endregion

            #region def_filter
            // Non-editable default fields are counted first so the surrounding parentheses are
            // written only when at least one exists.
            int cnt = 0;
            for (int i = 0; i < DefFields.Count; i++) if (!DefFields[i].CanEdit) cnt += 1;

            if (cnt > 0)
            {
                if (AnyWhere) sb.Write(" and ");

                sb.Write("(");
                StringWriter s = new StringWriter();
                for (int i = 0; i < DefFields.Count; i++)
                {
                    var _def = DefFields[i];
                    if (_def.CanEdit == true) continue;

                    // Concatenating with "" turns a null Value into an empty string before quotes
                    // are doubled.
                    string defValue = ("" + _def.Value).Replace("'", "''");

                    // When OrSQL is set, the field may either equal the value or satisfy OrSQL;
                    // the two are grouped in parentheses so the or does not leak into the
                    // and-chain.
                    if (_def.OrSQL.ToTrim() != "")
                    {
                        s.Write("(" + _def.Field + " = '" + defValue + "' or " + _def.OrSQL + ") and ");
                    }
                    else
                    {
                        s.Write(_def.Field + " = '" + defValue + "' and ");
                    }
                }

                // Each term ends with " and "; the trailing one is removed before the group is
                // closed.
                string query = s.ToString().RemoveRight(" and ");

                sb.Write(query + ")");
                AnyWhere = true;
            }
            #endregion

            // WhereLists receives the writer itself, so the caller reads the clause text from it
            // and uses anyWhere to know whether any condition was written.
            SqlWhereResult result = new SqlWhereResult();
            result.anyWhere = AnyWhere;
            result.WhereLists = sb;


            return result;
        }
    }
}
