using System;
using System.Windows.Forms;

namespace sydetro.Type {
    /// <summary>
    /// The members fall into numbered bands: 0 to 3 for list filters, then 10, 20 and 30. Values in
    /// the gaps are unassigned.
    /// </summary>
    public enum FilterTypeName {
        NormalFilter = 0,
        DistinctFilter = 1,
        DynamicFilter = 2,
        fromDataTableFilter = 3,
        OneDateTimeFilter = 10,
        PerDateTimeFilter = 20,
        ManualSql = 30
    }
}
