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
        [ProtoEnum]
        ASCiiMode = 3,
        [ProtoEnum]
        BitmapFont = 4,
        [ProtoEnum]
        COMMAND = 5,
        [ProtoEnum]
        Character = 6,
        [ProtoEnum]
        DIRECT = 7,
        [ProtoEnum]
        Graphic = 8,
        [ProtoEnum]
        KeyInput = 9,
        [ProtoEnum]
        NonASCIIOrASCII = 10,
        [ProtoEnum]
        NoneAlign = 11,
        [ProtoEnum]
        OnlyDisplay = 12,
        [ProtoEnum]
        Text = 13,
        [ProtoEnum]
        TouchInput = 14,
        [ProtoEnum]
        Either = 15,
        [ProtoEnum]
        None = 16,
        [ProtoEnum]
        All = 17,
        [ProtoEnum]
        Alphabet = 18
    }
}
