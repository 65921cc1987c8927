/*
 * DebugMode has one member, NoDebug, which is 0 and so also the default value.
 */
using System;


namespace sydetro.Type
{
    public enum DebugMode
    {
        NoDebug = 0,
    }
}
