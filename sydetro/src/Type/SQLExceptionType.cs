/*
 * Serializable SQL error kinds; General01 and General02 alias PK_DUP and IX_DUP.
 */
using System;

namespace sydetro.Type
{
    [Serializable()]
    public enum SQLExceptionType
    {
        None = 0,
        UnKnown = 1,
        PK_DUP = 2,
        IX_DUP = 3,
        ALREADY_EXIST = 4,
        General01 = PK_DUP,
        General02 = IX_DUP
    }
}
