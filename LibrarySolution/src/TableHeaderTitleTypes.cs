/*
 * Header title kinds with three distinct numbers: 1 shared by StaticText and its aliases, 2 by
 * LangsTable and its aliases, and 8 for tag.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum TableHeaderTitleTypes
    {
        [ProtoEnum]
        StaticText = 1,
        [ProtoEnum]
        LangsTable = 2,
        /// <summary>
        /// Aliases are equal values, so a value read back cannot show which name was written.
        /// </summary>
        [ProtoEnum]
        Dynamic = LangsTable,
        [ProtoEnum]
        Resource = LangsTable,
        [ProtoEnum]
        Static = StaticText,
        [ProtoEnum]
        Text = StaticText,
        [ProtoEnum]
        UserText = StaticText,
        [ProtoEnum]
        tag = 8,
        [ProtoEnum]
        vectorFont = LangsTable
    }
}
