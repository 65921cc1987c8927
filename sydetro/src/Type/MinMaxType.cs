/*
 * Protobuf-net flags enum; OnlyMax (3) holds the HaveMinMax and OnlyMin bits, so HasFlag(OnlyMin)
 * matches it.
 */
using ProtoBuf;
using System;

namespace sydetro.Type
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags()]
    public enum MinMaxType
    {
        [ProtoEnum()]
        NoMinMax = 0,
        [ProtoEnum()]
        HaveMinMax = 1,
        [ProtoEnum()]
        OnlyMin = 2,
        [ProtoEnum()]
        OnlyMax = 3,
        /// <summary>
        /// These aliases reuse earlier values and carry no ProtoEnum attribute.
        /// </summary>
        MaxOnly = OnlyMax,
        MinMax = HaveMinMax,
        MinMax사용 = 6,
        MinOnly = OnlyMin,
        NotUse = NoMinMax,
        로우 = 9,
        미사용 = 10,
        하이 = 11
    }
}
