using ProtoBuf;
using System;

namespace LibrarySolution
{
    /// <summary>
    /// Stored as its number; renumbering breaks saved projects.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum TableHeaderTitleTypes
    {
        [ProtoEnum]
        StaticText = 1,
        [ProtoEnum]
        LangsTable = 2,
        [ProtoEnum]
        Dynamic = 3,
        [ProtoEnum]
        Resource = 4,
        [ProtoEnum]
        Static = 5,
        [ProtoEnum]
        Text = 6,
        [ProtoEnum]
        UserText = 7,
        [ProtoEnum]
        tag = 8,
        [ProtoEnum]
        vectorFont = 9
    }
}
