/*
 * Five window placements numbered 1 to 5; none is 0, so a default-initialized value matches no
 * named member.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum WindowsAlign
    {
        [ProtoEnum]
        TopLeft = 1,
        [ProtoEnum]
        Center = 2,
        [ProtoEnum]
        TopRight = 3,
        [ProtoEnum]
        BottomRight = 4,
        [ProtoEnum]
        BottomLeft = 5,
    }
}
