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
        [ProtoEnum]
        CONDITIONS = 3,
        [ProtoEnum]
        DIVA = 4,
        [ProtoEnum]
        NORMAL = 5,
        [ProtoEnum]
        NumberConditions = 6,
        [ProtoEnum]
        PARAM = 7,
        [ProtoEnum]
        State = 8,
        [ProtoEnum]
        VALUEMATCH = 9,
        [ProtoEnum]
        Word = 10
    }
}
