using ProtoBuf;
using System;

namespace LibrarySolution
{
    /// <summary>
    /// Values start at 0, so a zero default means BitOn; Word 3 equals BitOff|MultiBit as flags.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum TranslateType
    {
        [ProtoEnum]
        BitOn = 0,
        [ProtoEnum]
        BitOff = 1,
        [ProtoEnum]
        MultiBit = 2,
        [ProtoEnum]
        Word = 3,
    }
}
