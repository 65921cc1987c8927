/*
 * Declares protobuf-net-marked enums that name a script's language and the kind of target a script
 * is attached to.
 */
using System;

using ProtoBuf;

namespace sydetro.Type
{
    /// <summary>
    /// The values are consecutive integers, not single bits, so OR-ing members lands on other
    /// members: Javascript | Lua = 3, the value of MathCalculator_CSharpNet.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum ScriptLanguage
    {
        [ProtoEnum]
        CSharp = 0,
        [ProtoEnum]
        Javascript = 1,
        [ProtoEnum]
        Lua = 2,
        /// <summary>
        /// Unlike the three members above, the three MathCalculator members carry no [ProtoEnum]
        /// attribute.
        /// </summary>
        MathCalculator_CSharpNet = 3,
        MathCalculator_Csharp_NLua = 4,
        MathCalculator_Javascript = 5
    }

    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum ScriptTargetType
    {
        /// <summary>
        /// Alarm starts at 1, so default(ScriptTargetType) is 0 and has no name.
        /// </summary>
        [ProtoEnum]
        Alarm = 1,
        [ProtoEnum]
        DeadBand = 2,
        [ProtoEnum]
        TableName = 3,
        [ProtoEnum]
        KeyDataScript = 4,
        [ProtoEnum]
        GroupDataScrpt = 5
    }
}
