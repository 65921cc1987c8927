/*
 * Two ways a word message is chosen: Directness at 1, with NORMAL and VALUEMATCH as aliases, and
 * Condition at 2, with every other name aliasing it.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum WordMessageSelected
    {
        [ProtoEnum]
        Directness = 1,
        [ProtoEnum]
        Condition = 2,
        [ProtoEnum]
        CONDITIONS = Condition,
        [ProtoEnum]
        DIVA = Condition,
        [ProtoEnum]
        NORMAL = Directness,
        [ProtoEnum]
        NumberConditions = Condition,
        [ProtoEnum]
        PARAM = Condition,
        [ProtoEnum]
        State = Condition,
        [ProtoEnum]
        VALUEMATCH = Directness,
        [ProtoEnum]
        Word = Condition
    }
}
