/*
 * Protobuf-net flags enum; KeyList (3) holds the SetNo and Paging bits, so HasFlag(Paging) matches
 * it.
 */
using ProtoBuf;
using System;

namespace sydetro.Type
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags()]
    public enum KeySetType
    {
        [ProtoEnum()]
        ALLKey = 0,
        [ProtoEnum()]
        SetNo = 1,
        [ProtoEnum()]
        Paging = 2,
        [ProtoEnum()]
        KeyList = 3
    }
}
