/*
 * Number form for word functions: HEX is 0 and therefore the default, and BCD is 1.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum WordFunctionSP
    {
        /// <summary>HEX Form</summary>
        [ProtoEnum]
        HEX = 0,
        /// <summary>BCD Form</summary>
        [ProtoEnum]
        BCD = 1,
    }
}
