/*
 * Protobuf-net flags enum; Read is 0, so HasFlag(Read) is always true.
 */
using ProtoBuf;
using System;

namespace sydetro.Type
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags()]
    public enum ReadWriteType
    {
        [ProtoEnum()]
        Read = 0,
        [ProtoEnum()]
        Write = 1
    }
}
