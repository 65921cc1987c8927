/*
 * Text input options where most names alias ascii at 1 or unicode at 2. Each other distinct member
 * is numbered by its 1-based position in the list, from Character at 6 to None at 16, so the
 * aliases leave gaps.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum TextInputType
    {
        [ProtoEnum]
        ascii = 1,
        [ProtoEnum]
        unicode = 2,
        /// <summary>
        /// ASCiiMode equals unicode, not ascii, so it compares equal to TouchInput, Either and
        /// Alphabet.
        /// </summary>
        [ProtoEnum]
        ASCiiMode = unicode,
        [ProtoEnum]
        BitmapFont = ascii,
        [ProtoEnum]
        COMMAND = unicode,
        [ProtoEnum]
        Character = 6,
        [ProtoEnum]
        DIRECT = ascii,
        [ProtoEnum]
        Graphic = 8,
        [ProtoEnum]
        KeyInput = ascii,
        [ProtoEnum]
        NonASCIIOrASCII = 10,
        [ProtoEnum]
        NoneAlign = 11,
        [ProtoEnum]
        OnlyDisplay = 12,
        [ProtoEnum]
        Text = 13,
        [ProtoEnum]
        TouchInput = unicode,
        [ProtoEnum]
        Either = unicode,
        [ProtoEnum]
        None = 16,
        [ProtoEnum]
        All = ascii,
        [ProtoEnum]
        Alphabet = unicode
    }
}
