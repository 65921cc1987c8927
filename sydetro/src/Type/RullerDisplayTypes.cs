/*
 * Ten distinct values, 0 to 9; the other names alias Number, DateTime or Text, and VALUE chains
 * through Value to 0.
 */
namespace sydetro.Type
{
    public enum RullerDisplayTypes
    {
        Number = 0,
        DateTime = 1,
        Text = 2,
        DATE = 3,
        DateTimeMode = 4,
        Double = 5,
        DoubleMode = 6,
        FundamentalFrequencyMode = 7,
        NONE = 8,
        Other = 9,
        STRING = Text,
        Texts = Text,
        Times = DateTime,
        Value = Number,
        Values = Number,
        DATETIME = DateTime,
        TEXT = Text,
        VALUE = Value
    }
}
