/*
 * Serializable; Addess and GPSOnly alias AddressOnly and GpsPosOnly, and GPSView jumps to 7.
 */
using System;

namespace sydetro.Type
{
    [Serializable()]
    public enum MapSelectMode
    {
        None = 0,
        AddressOnly = 1,
        GpsPosOnly = 2,
        AddressAndGps = 3,
        View = 4,
        Addess = AddressOnly,
        GPSOnly = GpsPosOnly,
        GPSView = 7
    }
}
