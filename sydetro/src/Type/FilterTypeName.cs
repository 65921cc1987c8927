/*
 * Filter kinds with base values 0 to 3, 10, 20 and 30, plus aliases. Date, DateArea and TextBox
 * take their own numbers: 32, 33 and 48.
 */
using System;
using System.Windows.Forms;

namespace sydetro.Type {
    public enum FilterTypeName {
        NormalFilter = 0,
        DistinctFilter = 1,
        DynamicFilter = 2,
        fromDataTableFilter = 3,
        OneDateTimeFilter = 10,
        PerDateTimeFilter = 20,
        ManualSql = 30,
        /// <summary>
        /// Each FilterName_ alias equals the base member of its kind, e.g. FilterName_Table and
        /// General both equal fromDataTableFilter (3).
        /// </summary>
        Column = DistinctFilter,
        Date = 32,
        DateArea = 33,
        DateTime1 = OneDateTimeFilter,
        DateTime2 = PerDateTimeFilter,
        Dynamic = DynamicFilter,
        FilterName_Distinct = DistinctFilter,
        FilterName_Dynamic = DynamicFilter,
        FilterName_ManualSQL = ManualSql,
        FilterName_Normal = NormalFilter,
        FilterName_OneDateTime = OneDateTimeFilter,
        FilterName_PeriodDateTime = PerDateTimeFilter,
        FilterName_Table = fromDataTableFilter,
        General = fromDataTableFilter,
        Manual = NormalFilter,
        Period = PerDateTimeFilter,
        SQLCMD = ManualSql,
        TextBox = 48
    }
}
