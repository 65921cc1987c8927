/*
 * Bit flags with values 0, 1, 2 and 4, so they combine with |, e.g. EmbedEmf | IncludePlaceable
 * gives 3.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;


namespace sydetro.Type {
    [Flags]
    public enum EmfToWmfBitsFlags
    {
        EmfToWmfBitsFlagsDefault = 0,
        EmfToWmfBitsFlagsEmbedEmf = 1,
        EmfToWmfBitsFlagsIncludePlaceable = 2,
        EmfToWmfBitsFlagsNoXORClip = 4
    }
}
