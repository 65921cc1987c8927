/*
 * Enums describe grid field kinds, range matching, split rules, value types and full-text search
 * modes.
 */
using System;

namespace sydetro.Type {
    public enum FieldPgmType {
        DbField = 1,
        Modify = 2,
        Delete = 3,
        Button = 4,
        Column = 5,
        Blank = 6,
        /// <summary>
        /// Blank and VirtualColumn both hold 6, so a stored 6 cannot tell them apart.
        /// </summary>
        VirtualColumn = 6,
        SubQueryColumn = 10,
        Auto = 11,
        MoreOrder = 12,
        NoOrder = 13,
        SubQuery = 14
    }

    public enum FieldRangeMode {
        Equal = 0,
        Range = 1,
        Not = 2
    }

    public enum FieldSplitType {
        SplitOneChar = 1,
        LengthSplit = 2
    }

    /// <summary>
    /// FieldType starts at 1, so a default value of 0 matches no member.
    /// </summary>
    public enum FieldType {
        String = 1,
        Integer = 2,
        DateTime = 3,
        Boolean = 4,
        DBNULL = 5,
        Bytes = 6
    }

    public enum FullTextMode {
        None = 0,
        Contains = 1,
        FreeText = 2,
        And = 3,
        /// <summary>
        /// ContainedInclude equals FreeText (2), and FullTextOnly equals Contains (1).
        /// </summary>
        ContainedInclude = FreeText,
        Default = 5,
        Disable = 6,
        Equal = 7,
        FULLTEXT = 8,
        FullTextOnly = Contains,
        Like = 10,
        Normal = 11,
        ORACLE_CONTAINS = 12
    }
}
