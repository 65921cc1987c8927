/*
 * Serializable border styles; an unset field holds None (0), not Default, which is 8.
 */
using System;

namespace sydetro.Type
{
    [Serializable()]
    public enum PanelBorderSetType
    {
        None = 0,
        Clear = 1,
        SameColor = 2,
        Lookup = 3,
        LookDown = 4,
        Lookup_Dark = 5,
        LookDown_Dark = 6,
        ALL = 7,
        Default = 8,
        Dot = 9,
        Et_Unknown = 10,
        Manual = 11
    }
}
