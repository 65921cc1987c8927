/*
 * Rotation modes: None is 0, then Rotate90, Rotate180 and Rotate270 are 1 to 3.
 */
using System;
using System.Drawing.Imaging;

using ProtoBuf;

namespace sydetro.Type {
    public enum FlipRotateMode {
        None = 0,
        Rotate90 = 1,
        Rotate180 = 2,
        Rotate270 = 3
    }

    
}
