/*
 * Vertical alignment from Top at 0 to Bottom at 2, so default(VAlign) is Top.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum VAlign
    {
        [ProtoEnum]
        Top = 0,
        [ProtoEnum]
        Middle = 1,
        [ProtoEnum]
        Bottom = 2,
    }
}
