using ProtoBuf;
using System;

namespace LibrarySolution
{
    /// <summary>
    /// Stored as its number; renumbering breaks saved projects.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum WordWindowCondition
    {
        [ProtoEnum]
        StateCondition = 1,
        [ProtoEnum]
        Direct = 2,
    }
}
