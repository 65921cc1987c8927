/*
 * Word operation kinds where six base members carry most aliases: WriteNumber 0, AddNumber 1,
 * MinusNumber 2, Script 3, SPAdd 4 and SPMinus 5. Each other distinct member is numbered by its
 * 0-based position in the list, so the aliases leave gaps such as 7, 8 and 14.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum WordFunctionType
    {
        /// <summary>
        /// Copy, DATA_MOVE, SAVE, Set, Value_Write, Write, WriteWord and WORDWRITEVALUE all equal
        /// this 0, which is also the value of an unset field.
        /// </summary>
        [ProtoEnum]
        WriteNumber = 0,
        /// <summary>
        /// Add, Additional, PLUS, Value_Inc and WORDADD alias this value.
        /// </summary>
        [ProtoEnum]
        AddNumber = 1,
        /// <summary>
        /// MINUS, Sub, Subtract, Subtractive, Value_Dec and WORDSUB alias this value.
        /// </summary>
        [ProtoEnum]
        MinusNumber = 2,
        /// <summary>
        /// EXE_SCRIPT, REMOTE_SCRIPT, ScriptJump and ScriptRun alias Script, so all four compare
        /// equal to it.
        /// </summary>
        [ProtoEnum]
        Script = 3,
        /// <summary>
        /// DigitAdd aliases SPAdd, and DigitSub aliases SPMinus.
        /// </summary>
        [ProtoEnum]
        SPAdd = 4,
        [ProtoEnum]
        SPMinus = 5,
        [ProtoEnum]
        AND = 6,
        [ProtoEnum]
        Add = AddNumber,
        [ProtoEnum]
        Additional = AddNumber,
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
        Copy = WriteNumber,
        [ProtoEnum]
        CurrentScriptStop = 15,
        [ProtoEnum]
        DATA_MOVE = WriteNumber,
        [ProtoEnum]
        DEC = 17,
        [ProtoEnum]
        DIV = 18,
        [ProtoEnum]
        DigitAdd = SPAdd,
        [ProtoEnum]
        DigitSub = SPMinus,
        [ProtoEnum]
        EXE_SCRIPT = Script,
        [ProtoEnum]
        HTOI = 22,
        [ProtoEnum]
        INC = 23,
        [ProtoEnum]
        ITOH = 24,
        [ProtoEnum]
        LEFTSHIFT = 25,
        [ProtoEnum]
        MINUS = MinusNumber,
        [ProtoEnum]
        MULTI = 27,
        /// <summary>
        /// NONE is 28, not 0, so a default-initialized value reads as WriteNumber rather than NONE.
        /// </summary>
        [ProtoEnum]
        NONE = 28,
        [ProtoEnum]
        Next_Number = 29,
        [ProtoEnum]
        OR = 30,
        [ProtoEnum]
        PLUS = AddNumber,
        [ProtoEnum]
        Previous_Number = 32,
        [ProtoEnum]
        RAMP_UP_NO_OVFL = 33,
        [ProtoEnum]
        RAMP_UP_OVFL = 34,
        [ProtoEnum]
        REMAINDER = 35,
        [ProtoEnum]
        REMOTE_SCRIPT = Script,
        [ProtoEnum]
        RIGHSHIFT = 37,
        [ProtoEnum]
        Read_Only = 38,
        [ProtoEnum]
        SAVE = WriteNumber,
        [ProtoEnum]
        ScriptChange = 40,
        [ProtoEnum]
        ScriptJump = Script,
        [ProtoEnum]
        ScriptRun = Script,
        [ProtoEnum]
        Security = 43,
        [ProtoEnum]
        Set = WriteNumber,
        [ProtoEnum]
        Sub = MinusNumber,
        [ProtoEnum]
        Subtract = MinusNumber,
        [ProtoEnum]
        Subtractive = MinusNumber,
        [ProtoEnum]
        Value_Dec = MinusNumber,
        [ProtoEnum]
        Value_Inc = AddNumber,
        [ProtoEnum]
        Value_Write = WriteNumber,
        [ProtoEnum]
        WORDADD = AddNumber,
        [ProtoEnum]
        WORDSUB = MinusNumber,
        [ProtoEnum]
        WORDWRITEVALUE = WriteNumber,
        [ProtoEnum]
        Write = WriteNumber,
        [ProtoEnum]
        WriteWord = WriteNumber
    }
}
