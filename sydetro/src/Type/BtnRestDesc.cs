/*
 * Pairs a rectangle with a description string; both start unset and are filled by callers.
 */
using System;
using System.Drawing;


namespace sydetro.Type
{
    public class BtnRestDesc
    {
        public Rectangle rect;
        public string desc;
        public BtnRestDesc()
        {
            
        }
    }
}
