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
        [ProtoEnum]
        AND = 6,
        [ProtoEnum]
        Add = 7,
        [ProtoEnum]
        Additional = 8,
        [ProtoEnum]
        BCDTOBIN = 9,
        [ProtoEnum]
        BINTOBCD = 10,
        [ProtoEnum]
        Button = 11,
        [ProtoEnum]
        CONSTANT = 12,
        [ProtoEnum]
        CONTIGUOUS = 13,
        [ProtoEnum]
        Copy = 14,
        [ProtoEnum]
        CurrentScriptStop = 15,
        [ProtoEnum]
        DATA_MOVE = 16,
        [ProtoEnum]
        DEC = 17,
        [ProtoEnum]
        DIV = 18,
        [ProtoEnum]
        DigitAdd = 19,
        [ProtoEnum]
        DigitSub = 20,
        [ProtoEnum]
        EXE_SCRIPT = 21,
        [ProtoEnum]
        HTOI = 22,
        [ProtoEnum]
        INC = 23,
        [ProtoEnum]
        ITOH = 24,
        [ProtoEnum]
        LEFTSHIFT = 25,
        [ProtoEnum]
        MINUS = 26,
        [ProtoEnum]
        MULTI = 27,
        [ProtoEnum]
        NONE = 28,
        [ProtoEnum]
        Next_Number = 29,
        [ProtoEnum]
        OR = 30,
        [ProtoEnum]
        PLUS = 31,
        [ProtoEnum]
        Previous_Number = 32,
        [ProtoEnum]
        RAMP_UP_NO_OVFL = 33,
        [ProtoEnum]
        RAMP_UP_OVFL = 34,
        [ProtoEnum]
        REMAINDER = 35,
        [ProtoEnum]
        REMOTE_SCRIPT = 36,
        [ProtoEnum]
        RIGHSHIFT = 37,
        [ProtoEnum]
        Read_Only = 38,
        [ProtoEnum]
        SAVE = 39,
        [ProtoEnum]
        ScriptChange = 40,
        [ProtoEnum]
        ScriptJump = 41,
        [ProtoEnum]
        ScriptRun = 42,
        [ProtoEnum]
        Security = 43,
        [ProtoEnum]
        Set = 44,
        [ProtoEnum]
        Sub = 45,
        [ProtoEnum]
        Subtract = 46,
        [ProtoEnum]
        Subtractive = 47,
        [ProtoEnum]
        Value_Dec = 48,
        [ProtoEnum]
        Value_Inc = 49,
        [ProtoEnum]
        Value_Write = 50,
        [ProtoEnum]
        WORDADD = 51,
        [ProtoEnum]
        WORDSUB = 52,
        [ProtoEnum]
        WORDWRITEVALUE = 53,
        [ProtoEnum]
        Write = 54,
        [ProtoEnum]
        WriteWord = 55
    }
}
