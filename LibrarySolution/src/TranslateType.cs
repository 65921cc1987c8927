/*
 * Bit and word condition kinds where many names alias four base members: BitOn 0, BitOff 1,
 * MultiBit 2 and Word 3. Each other distinct member is numbered by its 0-based position in the
 * list, so the aliases leave gaps such as 6, 9 and 10.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum TranslateType
    {
        /// <summary>
        /// True, YES, BitTrue and TYPE_ADDR_BOOL_ON all equal this 0, which is also the value of an
        /// unset field.
        /// </summary>
        [ProtoEnum]
        BitOn = 0,
        /// <summary>
        /// False, NOT, BitFalse, Not비트 and TYPE_ADDR_BOOL_OFF alias this value.
        /// </summary>
        [ProtoEnum]
        BitOff = 1,
        [ProtoEnum]
        MultiBit = 2,
        /// <summary>
        /// NUMBER, NumberDevice, TYPE_DWORD_RANGE and WordCondition alias Word, so equality tests
        /// cannot tell them apart.
        /// </summary>
        [ProtoEnum]
        Word = 3,
        [ProtoEnum]
        Area = 4,
        [ProtoEnum]
        BIT = 5,
        [ProtoEnum]
        BIT_MULTI = MultiBit,
        [ProtoEnum]
        Bit2 = 7,
        [ProtoEnum]
        BitDevice = 8,
        [ProtoEnum]
        BitFalse = BitOff,
        [ProtoEnum]
        BitTrue = BitOn,
        [ProtoEnum]
        Coil = 11,
        [ProtoEnum]
        ComPareVaule = 12,
        [ProtoEnum]
        DtoB = 13,
        [ProtoEnum]
        False = BitOff,
        [ProtoEnum]
        Multi = MultiBit,
        [ProtoEnum]
        MultiBitOnCount = 16,
        [ProtoEnum]
        Multi_And_Or = 17,
        [ProtoEnum]
        NOT = BitOff,
        [ProtoEnum]
        NUMBER = Word,
        [ProtoEnum]
        None = 20,
        [ProtoEnum]
        Not비트 = BitOff,
        [ProtoEnum]
        NumberDevice = Word,
        [ProtoEnum]
        OneButton = 23,
        [ProtoEnum]
        Plc = 24,
        [ProtoEnum]
        SetOnReset = 25,
        [ProtoEnum]
        TAG = 26,
        /// <summary>
        /// Unlike the TYPE_ADDR_BOOL_ names below it, this member has its own value, 27.
        /// </summary>
        [ProtoEnum]
        TYPE_ADDR_BOOL = 27,
        [ProtoEnum]
        TYPE_ADDR_BOOL_MULTIBIT = MultiBit,
        [ProtoEnum]
        TYPE_ADDR_BOOL_OFF = BitOff,
        [ProtoEnum]
        TYPE_ADDR_BOOL_ON = BitOn,
        [ProtoEnum]
        TYPE_DWORD_RANGE = Word,
        [ProtoEnum]
        True = BitOn,
        [ProtoEnum]
        Unknown = 33,
        [ProtoEnum]
        WordCondition = Word,
        [ProtoEnum]
        YES = BitOn,
        [ProtoEnum]
        비트 = 36,
        [ProtoEnum]
        연산 = 37
    }
}
