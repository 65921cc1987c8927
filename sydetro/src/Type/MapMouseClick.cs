/*
 * Serializable mouse trigger for map actions; an unset field means LEFT.
 */
using System;

namespace sydetro.Type
{
    [Serializable()]
    public enum MapMouseClick
    {
        LEFT = 0,
        RIGHT = 1,
        DOUBLECLICK = 2
    }
}
