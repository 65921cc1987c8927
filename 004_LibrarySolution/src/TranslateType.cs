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
        [ProtoEnum]
        Area = 4,
        [ProtoEnum]
        BIT = 5,
        [ProtoEnum]
        BIT_MULTI = 6,
        [ProtoEnum]
        Bit2 = 7,
        [ProtoEnum]
        BitDevice = 8,
        [ProtoEnum]
        BitFalse = 9,
        [ProtoEnum]
        BitTrue = 10,
        [ProtoEnum]
        Coil = 11,
        [ProtoEnum]
        ComPareVaule = 12,
        [ProtoEnum]
        DtoB = 13,
        [ProtoEnum]
        False = 14,
        [ProtoEnum]
        Multi = 15,
        [ProtoEnum]
        MultiBitOnCount = 16,
        [ProtoEnum]
        Multi_And_Or = 17,
        [ProtoEnum]
        NOT = 18,
        [ProtoEnum]
        NUMBER = 19,
        [ProtoEnum]
        None = 20,
        [ProtoEnum]
        Not비트 = 21,
        [ProtoEnum]
        NumberDevice = 22,
        [ProtoEnum]
        OneButton = 23,
        [ProtoEnum]
        Plc = 24,
        [ProtoEnum]
        SetOnReset = 25,
        [ProtoEnum]
        TAG = 26,
        [ProtoEnum]
        TYPE_ADDR_BOOL = 27,
        [ProtoEnum]
        TYPE_ADDR_BOOL_MULTIBIT = 28,
        [ProtoEnum]
        TYPE_ADDR_BOOL_OFF = 29,
        [ProtoEnum]
        TYPE_ADDR_BOOL_ON = 30,
        [ProtoEnum]
        TYPE_DWORD_RANGE = 31,
        [ProtoEnum]
        True = 32,
        [ProtoEnum]
        Unknown = 33,
        [ProtoEnum]
        WordCondition = 34,
        [ProtoEnum]
        YES = 35,
        [ProtoEnum]
        비트 = 36,
        [ProtoEnum]
        연산 = 37
    }
}
