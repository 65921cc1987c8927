using ProtoBuf;
using System;

namespace LibrarySolution
{
    /// <summary>
    /// Stored as its number; renumbering breaks saved projects.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum TextInputType
    {
        [ProtoEnum]
        ascii = 1,
        [ProtoEnum]
        unicode = 2,
    }
}
