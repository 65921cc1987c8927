/*
 * Fill shapes: Rect 0, Custom 1 and Ellipse 2, so Rect is the default.
 */
using System;



namespace sydetro.Type {
    public enum FILLImageType {
        Rect = 0,
        Custom = 1,
        Ellipse = 2
    }
}
