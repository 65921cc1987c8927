using ProtoBuf;
using System;

namespace LibrarySolution
{
    /// <summary>
    /// Values start at 0, so a zero default means WriteNumber; SPAdd and SPMinus follow Script
    /// numerically.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum WordFunctionType
    {
        [ProtoEnum]
        WriteNumber = 0,
        [ProtoEnum]
        AddNumber = 1,
        [ProtoEnum]
        MinusNumber = 2,
        [ProtoEnum]
        Script = 3,
        [ProtoEnum]
        SPAdd = 4,
        [ProtoEnum]
        SPMinus = 5,
    }
}
