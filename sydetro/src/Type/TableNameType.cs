/*
 * Declares a protobuf-marked enum of table-name kinds: not defined, name only, year-month, year,
 * template or script.
 */
using System;
using System.Net.Sockets;

using ProtoBuf;

namespace sydetro.Type
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum TableNameType
    {
        /// <summary>
        /// NotDefined is 0, so it is the value of any unset field of this type.
        /// </summary>
        [ProtoEnum]
        NotDefined = 0,
        [ProtoEnum]
        OnlyName = 1,
        [ProtoEnum]
        YearMonth = 2,
        [ProtoEnum]
        Year = 3,
        [ProtoEnum]
        Template = 4,
        [ProtoEnum]
        Script = 5
    }
}
