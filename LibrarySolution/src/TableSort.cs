/*
 * Two table fill orders: 1 for left to right and 2 for top to bottom.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum TableSort
    {
        [ProtoEnum]
        LefttoRight = 1,
        [ProtoEnum]
        ToptoBottom = 2,
    }
}
