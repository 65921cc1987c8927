/*
 * Protobuf-serializable flag enums for a watched point: which engines process it, which watchdog
 * applies, and how a value change is judged.
 */
using System;
using ProtoBuf;

namespace sydetro.Type
{
    /// <summary>
    /// Each run kind is its own bit, so kinds combine, e.g. MathCalculator | Python gives 0x41;
    /// NoRun is 0, no bit set.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum WatchRun
    {
        [ProtoEnum]
        NoRun = 0x00,
        [ProtoEnum]
        MathCalculator = 0x01,     //수식계산기로 움직임
        [ProtoEnum]
        Script = 0x02,     //스크립트로 움직임
        [ProtoEnum]
        RunSharpDLL = 0x04,
        [ProtoEnum]
        ValueDuplicator = 0x08,     //포인트 Value Duplicator를 이용
        [ProtoEnum]
        Matlab = 0x10,     //포인트 Matlab을 이용
        [ProtoEnum]
        RLanguage = 0x20,     //포인트의 R Language를 이용
        [ProtoEnum]
        Python = 0x40,     //포인트의 Python Language를 이용
        [ProtoEnum]
        AlarmCalculator = 0x80,     //포인트의 Alarm Calculator를 이용
    }

    /// <summary>
    /// KeyWatchdog and GlobalWatchDog are separate bits, so both together give 3.
    /// </summary>
    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum WatchUse
    {
        [ProtoEnum]
        NotUse = 0x00,
        [ProtoEnum]
        KeyWatchdog = 0x01,
        [ProtoEnum]
        GlobalWatchDog = 0x02,
    }

    [Flags]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public enum WatchValueCheck
    {
        /// <summary>
        /// AnyChanged is 0, the value an unset WatchValueCheck field holds.
        /// </summary>
        [ProtoEnum]
        AnyChanged = 0,
        [ProtoEnum]
        Percent = 1,
        [ProtoEnum]
        Absolute = 2,
        [ProtoEnum]
        ValueEqual = 3,
    }
}
