/*
 * Serializable direction for a map description: four sides or FREE.
 */
using System;

namespace sydetro.Type
{
    [Serializable()]
    public enum MapDescDirect
    {
        LEFT = 0,
        UP = 1,
        RIGHT = 2,
        DOWN = 3,
        FREE = 4
    }
}
