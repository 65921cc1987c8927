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
    }
}
