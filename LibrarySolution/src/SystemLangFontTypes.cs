/*
 * Two font kinds, Vector as 1 and Bitmap as 2, marked for protobuf serialization.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum SystemLangFontTypes
    {
        [ProtoEnum]
        Vector = 1,
        [ProtoEnum]
        Bitmap = 2,
    }
}
