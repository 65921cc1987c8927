using ProtoBuf;
using System;

namespace LibrarySolution
{
    /// <summary>
    /// Stored as its number; renumbering breaks saved projects.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum WordMessageSelected
    {
        [ProtoEnum]
        Directness = 1,
        [ProtoEnum]
        Condition = 2,
    }
}
