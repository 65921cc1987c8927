using System;
using System.Windows.Forms;
using System.Drawing;

namespace sydetro.Type
{
	public partial class ItemPaintArgs : EventArgs
    {
#region "PerBackend"
        #region "Hatch Brush"
        public System.Windows.Media.DrawingBrush GetHatchBrush(BD_HatchType BD_HatchType,System.Windows.Media.Color clrForeColor,System.Windows.Media.Color clrBackColor)
        {
            System.Windows.Media.DrawingBrush D = new System.Windows.Media.DrawingBrush();
            System.Windows.Media.GeometryGroup HatchLines = new System.Windows.Media.GeometryGroup();
            System.Windows.Media.GeometryGroup HatchRectangles = new System.Windows.Media.GeometryGroup();
            int iPatternWidth = 0;
            int iPatternHeight = 0;



            // Choose appropriate pattern to use in hatch brush.
            HatchMode iMode = HatchMode.HT_LINE;
            bool fEdgeMode = true;
            switch (BD_HatchType)
            {
                case BD_HatchType.HORIZONTAL:
                    {
                        iPatternWidth = 8;
                        iPatternHeight = 8;
                        HatchLines.Children.Add(mp_GLine(0, 0, 7, 0));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.VERTICAL:
                    {
                        iPatternWidth = 8;
                        iPatternHeight = 8;
                        HatchLines.Children.Add(mp_GLine(0, 0, 0, 7));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.FORWARDDIAGONAL:
                    {
                        iPatternWidth = 16;
                        iPatternHeight = 16;
                        HatchLines.Children.Add(mp_GLine(0, 12, 3, 15));
                        HatchLines.Children.Add(mp_GLine(0, 4, 11, 15));
                        HatchLines.Children.Add(mp_GLine(4, 0, 15, 11));
                        HatchLines.Children.Add(mp_GLine(12, 0, 15, 3));
#if DEBUG
                        System.Diagnostics.Debug.Write(HatchLines);
#endif
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.BACKWARDDIAGONAL:
                    {
                        iPatternWidth = 16;
                        iPatternHeight = 16;
                        HatchLines.Children.Add(mp_GLine(0, 12, 3, 15));
                        HatchLines.Children.Add(mp_GLine(0, 4, 11, 15));
                        HatchLines.Children.Add(mp_GLine(4, 0, 15, 11));
                        HatchLines.Children.Add(mp_GLine(12, 0, 15, 3));
                        HatchLines.Transform = new System.Windows.Media.RotateTransform(90,8,8);
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.LARGEGRID:
                    {
                        iPatternWidth = 8;
                        iPatternHeight = 8;
                        HatchLines.Children.Add(mp_GLine(0, 0, 7, 0));
                        HatchLines.Children.Add(mp_GLine(0, 0, 0, 7));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.DIAGONALCROSS:
                    {
                        iPatternWidth = 7;
                        iPatternHeight = 7;
                        HatchLines.Children.Add(mp_GRect(1, 1, 5, 5));
                        HatchLines.Transform = new System.Windows.Media.RotateTransform(45,3,3);
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.PERCENT05:
                    {
                        iPatternWidth = 8;
                        iPatternHeight = 8;
                        HatchLines.Children.Add(mp_GPoint(0, 4));
                        HatchLines.Children.Add(mp_GPoint(4, 0));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.PERCENT10:
                    {
                        iPatternWidth = 8;
                        iPatternHeight = 8;
                        HatchLines.Children.Add(mp_GPoint(0, 2));
                        HatchLines.Children.Add(mp_GPoint(4, 0));
                        HatchLines.Children.Add(mp_GPoint(0, 6));
                        HatchLines.Children.Add(mp_GPoint(4, 4));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.PERCENT20:
                    {
                        iPatternWidth = 4;
                        iPatternHeight = 4;
                        HatchLines.Children.Add(mp_GPoint(0, 0));
                        HatchLines.Children.Add(mp_GPoint(2, 2));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.PERCENT25:
                    {
                        iPatternWidth = 4;
                        iPatternHeight = 4;
                        HatchLines.Children.Add(mp_GPoint(0, 0));
                        HatchLines.Children.Add(mp_GPoint(0, 2));
                        HatchLines.Children.Add(mp_GPoint(2, 1));
                        HatchLines.Children.Add(mp_GPoint(2, 3));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.PERCENT30:
                    {
                        iPatternWidth = 4;
                        iPatternHeight = 4;
                        HatchLines.Children.Add(mp_GPoint(0, 0));
                        HatchLines.Children.Add(mp_GPoint(1, 1));
                        HatchLines.Children.Add(mp_GPoint(2, 2));
                        HatchLines.Children.Add(mp_GPoint(3, 3));
                        HatchLines.Children.Add(mp_GPoint(2, 0));
                        HatchLines.Children.Add(mp_GPoint(0, 2));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.PERCENT40:
                    {
                        iPatternWidth = 8;
                        iPatternHeight = 8;
                        HatchLines.Children.Add(mp_GPoint(0, 0));
                        HatchLines.Children.Add(mp_GPoint(2, 0));
                        HatchLines.Children.Add(mp_GPoint(4, 0));
                        HatchLines.Children.Add(mp_GPoint(6, 0));
                        HatchLines.Children.Add(mp_GPoint(3, 1));
                        HatchLines.Children.Add(mp_GPoint(5, 1));
                        HatchLines.Children.Add(mp_GPoint(7, 1));
                        HatchLines.Children.Add(mp_GPoint(0, 2));
                        HatchLines.Children.Add(mp_GPoint(2, 2));
                        HatchLines.Children.Add(mp_GPoint(4, 2));
                        HatchLines.Children.Add(mp_GPoint(6, 2));
                        HatchLines.Children.Add(mp_GPoint(1, 3));
                        HatchLines.Children.Add(mp_GPoint(3, 3));
                        HatchLines.Children.Add(mp_GPoint(5, 3));
                        HatchLines.Children.Add(mp_GPoint(7, 3));
                        HatchLines.Children.Add(mp_GPoint(0, 4));
                        HatchLines.Children.Add(mp_GPoint(2, 4));
                        HatchLines.Children.Add(mp_GPoint(4, 4));
                        HatchLines.Children.Add(mp_GPoint(6, 4));
                        HatchLines.Children.Add(mp_GPoint(1, 5));
                        HatchLines.Children.Add(mp_GPoint(3, 5));
                        HatchLines.Children.Add(mp_GPoint(7, 5));
                        HatchLines.Children.Add(mp_GPoint(0, 6));
                        HatchLines.Children.Add(mp_GPoint(2, 6));
                        HatchLines.Children.Add(mp_GPoint(4, 6));
                        HatchLines.Children.Add(mp_GPoint(6, 6));
                        HatchLines.Children.Add(mp_GPoint(1, 7));
                        HatchLines.Children.Add(mp_GPoint(3, 7));
                        HatchLines.Children.Add(mp_GPoint(5, 7));
                        HatchLines.Children.Add(mp_GPoint(7, 7));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.PERCENT50:
                    {
                        iPatternWidth = 2;
                        iPatternHeight = 2;
                        HatchLines.Children.Add(mp_GPoint(0, 0));
                        HatchLines.Children.Add(mp_GPoint(1, 1));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.PERCENT60:
                    {
                        iPatternWidth = 4;
                        iPatternHeight = 4;
                        HatchLines.Children.Add(mp_GPoint(0, 0));
                        HatchLines.Children.Add(mp_GPoint(2, 0));
                        HatchLines.Children.Add(mp_GPoint(3, 0));
                        HatchLines.Children.Add(mp_GPoint(1, 1));
                        HatchLines.Children.Add(mp_GPoint(3, 1));
                        HatchLines.Children.Add(mp_GPoint(0, 2));
                        HatchLines.Children.Add(mp_GPoint(1, 2));
                        HatchLines.Children.Add(mp_GPoint(2, 2));
                        HatchLines.Children.Add(mp_GPoint(1, 3));
                        HatchLines.Children.Add(mp_GPoint(3, 3));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.PERCENT70:
                    {
                        iPatternWidth = 4;
                        iPatternHeight = 4;
                        HatchLines.Children.Add(mp_GPoint(1, 0));
                        HatchLines.Children.Add(mp_GPoint(2, 0));
                        HatchLines.Children.Add(mp_GPoint(3, 0));
                        HatchLines.Children.Add(mp_GPoint(0, 1));
                        HatchLines.Children.Add(mp_GPoint(1, 1));
                        HatchLines.Children.Add(mp_GPoint(3, 1));
                        HatchLines.Children.Add(mp_GPoint(1, 2));
                        HatchLines.Children.Add(mp_GPoint(2, 2));
                        HatchLines.Children.Add(mp_GPoint(3, 2));
                        HatchLines.Children.Add(mp_GPoint(0, 3));
                        HatchLines.Children.Add(mp_GPoint(1, 3));
                        HatchLines.Children.Add(mp_GPoint(3, 3));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.PERCENT75:
                    {
                        iPatternWidth = 4;
                        iPatternHeight = 4;
                        HatchLines.Children.Add(mp_GPoint(2, 0));
                        HatchLines.Children.Add(mp_GPoint(0, 2));
                        InvertColors(ref clrForeColor,ref clrBackColor);
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.PERCENT80:
                    {
                        iPatternWidth = 8;
                        iPatternHeight = 7;
                        HatchLines.Children.Add(mp_GPoint(3, 0));
                        HatchLines.Children.Add(mp_GPoint(3, 4));
                        HatchLines.Children.Add(mp_GPoint(7, 2));
                        HatchLines.Children.Add(mp_GPoint(7, 6));
                        InvertColors(ref clrForeColor,ref clrBackColor);
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.PERCENT90:
                    {
                        iPatternWidth = 8;
                        iPatternHeight = 8;
                        HatchLines.Children.Add(mp_GPoint(0, 5));
                        HatchLines.Children.Add(mp_GPoint(4, 1));
                        InvertColors(ref clrForeColor,ref clrBackColor);
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.LIGHTDOWNWARDDIAGONAL:
                    {
                        iPatternWidth = 4;
                        iPatternHeight = 4;
                        HatchLines.Children.Add(mp_GPoint(0, 0));
                        HatchLines.Children.Add(mp_GPoint(1, 1));
                        HatchLines.Children.Add(mp_GPoint(2, 2));
                        HatchLines.Children.Add(mp_GPoint(3, 3));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.LIGHTUPWARDDIAGONAL:
                    {
                        iPatternWidth = 4;
                        iPatternHeight = 4;
                        HatchLines.Children.Add(mp_GPoint(0, 3));
                        HatchLines.Children.Add(mp_GPoint(1, 2));
                        HatchLines.Children.Add(mp_GPoint(2, 1));
                        HatchLines.Children.Add(mp_GPoint(3, 0));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.DARKDOWNWARDDIAGONAL:
                    {
                        iPatternWidth = 4;
                        iPatternHeight = 4;
                        HatchLines.Children.Add(mp_GPoint(0, 3));
                        HatchLines.Children.Add(mp_GPoint(0, 0));
                        HatchLines.Children.Add(mp_GPoint(1, 1));
                        HatchLines.Children.Add(mp_GPoint(2, 2));
                        HatchLines.Children.Add(mp_GPoint(3, 3));
                        HatchLines.Children.Add(mp_GPoint(1, 0));
                        HatchLines.Children.Add(mp_GPoint(2, 1));
                        HatchLines.Children.Add(mp_GPoint(3, 2));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.DARKUPWARDDIAGONAL:
                    {
                        iPatternWidth = 4;
                        iPatternHeight = 4;
                        HatchLines.Children.Add(mp_GPoint(0, 0));
                        HatchLines.Children.Add(mp_GPoint(0, 1));
                        HatchLines.Children.Add(mp_GPoint(1, 0));
                        HatchLines.Children.Add(mp_GPoint(1, 3));
                        HatchLines.Children.Add(mp_GPoint(2, 2));
                        HatchLines.Children.Add(mp_GPoint(3, 1));
                        HatchLines.Children.Add(mp_GPoint(2, 3));
                        HatchLines.Children.Add(mp_GPoint(3, 2));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.WIDEDOWNWARDDIAGONAL:
                    {
                        iPatternWidth = 8;
                        iPatternHeight = 8;
                        HatchLines.Children.Add(mp_GLine(3, 0, 5, 0));
                        HatchLines.Children.Add(mp_GLine(4, 1, 6, 1));
                        HatchLines.Children.Add(mp_GLine(5, 2, 7, 2));
                        HatchLines.Children.Add(mp_GPoint(0, 3));
                        HatchLines.Children.Add(mp_GLine(6, 3, 7, 3));
                        HatchLines.Children.Add(mp_GLine(0, 4, 1, 4));
                        HatchLines.Children.Add(mp_GPoint(7, 4));
                        HatchLines.Children.Add(mp_GLine(0, 5, 2, 5));
                        HatchLines.Children.Add(mp_GLine(1, 6, 3, 6));
                        HatchLines.Children.Add(mp_GLine(2, 7, 4, 7));
                        HatchRectangles.Children.Add(mp_GPoint(7, 7));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.WIDEUPWARDDIAGONAL:
                    {
                        iPatternWidth = 8;
                        iPatternHeight = 8;
                        HatchLines.Children.Add(mp_GLine(4, 0, 6, 0));
                        HatchLines.Children.Add(mp_GLine(3, 1, 5, 1));
                        HatchLines.Children.Add(mp_GLine(2, 2, 4, 2));
                        HatchLines.Children.Add(mp_GLine(1, 3, 3, 3));
                        HatchLines.Children.Add(mp_GLine(0, 4, 2, 4));
                        HatchLines.Children.Add(mp_GLine(0, 5, 1, 5));
                        HatchLines.Children.Add(mp_GPoint(7, 5));
                        HatchLines.Children.Add(mp_GPoint(0, 6));
                        HatchLines.Children.Add(mp_GLine(6, 6, 7, 6));
                        HatchLines.Children.Add(mp_GLine(5, 7, 7, 7));
                        HatchRectangles.Children.Add(mp_GLine(0, 0, 7, 7));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.LIGHTVERTICAL:
                    {
                        iPatternWidth = 4;
                        iPatternHeight = 4;
                        HatchLines.Children.Add(mp_GLine(0, 0, 0, 3));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.LIGHTHORIZONTAL:
                    {
                        iPatternWidth = 4;
                        iPatternHeight = 4;
                        HatchLines.Children.Add(mp_GLine(0, 0, 3, 0));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.NARROWVERTICAL:
                    {
                        iPatternWidth = 2;
                        iPatternHeight = 2;
                        HatchLines.Children.Add(mp_GLine(1, 0, 1, 1));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.NARROWHORIZONTAL:
                    {
                        iPatternWidth = 2;
                        iPatternHeight = 2;
                        HatchLines.Children.Add(mp_GLine(0, 1, 1, 1));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.DARKVERTICAL:
                    {
                        iPatternWidth = 4;
                        iPatternHeight = 4;
                        HatchLines.Children.Add(mp_GLine(0, 0, 0, 3));
                        HatchLines.Children.Add(mp_GLine(1, 0, 1, 3));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.DARKHORIZONTAL:
                    {
                        iPatternWidth = 4;
                        iPatternHeight = 4;
                        HatchLines.Children.Add(mp_GLine(0, 0, 3, 0));
                        HatchLines.Children.Add(mp_GLine(0, 1, 3, 1));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.DASHEDDOWNWARDDIAGONAL:
                    {
                        iPatternWidth = 8;
                        iPatternHeight = 8;
                        HatchLines.Children.Add(mp_GPoint(0, 2));
                        HatchLines.Children.Add(mp_GPoint(1, 3));
                        HatchLines.Children.Add(mp_GPoint(2, 4));
                        HatchLines.Children.Add(mp_GPoint(3, 5));
                        HatchLines.Children.Add(mp_GPoint(4, 2));
                        HatchLines.Children.Add(mp_GPoint(5, 3));
                        HatchLines.Children.Add(mp_GPoint(6, 4));
                        HatchLines.Children.Add(mp_GPoint(7, 5));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.DASHEDUPWARDDIAGONAL:
                    {
                        iPatternWidth = 8;
                        iPatternHeight = 8;
                        HatchLines.Children.Add(mp_GPoint(0, 7));
                        HatchLines.Children.Add(mp_GPoint(1, 6));
                        HatchLines.Children.Add(mp_GPoint(2, 5));
                        HatchLines.Children.Add(mp_GPoint(3, 4));
                        HatchLines.Children.Add(mp_GPoint(4, 7));
                        HatchLines.Children.Add(mp_GPoint(5, 6));
                        HatchLines.Children.Add(mp_GPoint(6, 5));
                        HatchLines.Children.Add(mp_GPoint(7, 4));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.DASHEDHORIZONTAL:
                    {
                        iPatternWidth = 8;
                        iPatternHeight = 8;
                        HatchLines.Children.Add(mp_GLine(4, 0, 7, 0));
                        HatchLines.Children.Add(mp_GLine(0, 4, 3, 4));
                        HatchRectangles.Children.Add(mp_GPoint(7, 7));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.DASHEDVERTICAL:
                    {
                        iPatternWidth = 8;
                        iPatternHeight = 8;
                        HatchLines.Children.Add(mp_GLine(0, 0, 0, 1));
                        HatchLines.Children.Add(mp_GLine(0, 6, 0, 7));
                        HatchLines.Children.Add(mp_GLine(4, 2, 4, 5));
                        HatchRectangles.Children.Add(mp_GPoint(7, 7));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.SMALLCONFETTI:
                    {
                        iPatternWidth = 8;
                        iPatternHeight = 8;
                        HatchLines.Children.Add(mp_GPoint(0, 0));
                        HatchLines.Children.Add(mp_GPoint(4, 1));
                        HatchLines.Children.Add(mp_GPoint(1, 2));
                        HatchLines.Children.Add(mp_GPoint(6, 3));
                        HatchLines.Children.Add(mp_GPoint(3, 4));
                        HatchLines.Children.Add(mp_GPoint(7, 5));
                        HatchLines.Children.Add(mp_GPoint(2, 6));
                        HatchLines.Children.Add(mp_GPoint(5, 7));
                        HatchRectangles.Children.Add(mp_GPoint(7, 7));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.LARGECONFETTI:
                    {
                        iPatternWidth = 8;
                        iPatternHeight = 8;
                        HatchLines.Children.Add(mp_GLine(0, 1, 0, 2));
                        HatchLines.Children.Add(mp_GLine(0, 6, 0, 7));
                        HatchLines.Children.Add(mp_GLine(1, 6, 1, 7));
                        HatchLines.Children.Add(mp_GLine(2, 2, 2, 3));
                        HatchLines.Children.Add(mp_GLine(3, 2, 3, 3));
                        HatchLines.Children.Add(mp_GLine(3, 5, 3, 6));
                        HatchLines.Children.Add(mp_GLine(4, 0, 4, 1));
                        HatchLines.Children.Add(mp_GLine(4, 5, 4, 6));
                        HatchLines.Children.Add(mp_GLine(5, 0, 5, 1));
                        HatchLines.Children.Add(mp_GLine(6, 4, 6, 5));
                        HatchLines.Children.Add(mp_GLine(7, 1, 7, 2));
                        HatchLines.Children.Add(mp_GLine(7, 4, 7, 5));
                        HatchRectangles.Children.Add(mp_GPoint(7, 7));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.ZIGZAG:
                    {
                        iPatternWidth = 8;
                        iPatternHeight = 8;
                        HatchLines.Children.Add(mp_GPoint(0, 0));
                        HatchLines.Children.Add(mp_GPoint(1, 1));
                        HatchLines.Children.Add(mp_GPoint(2, 2));
                        HatchLines.Children.Add(mp_GLine(3, 3, 4, 3));
                        HatchLines.Children.Add(mp_GPoint(5, 2));
                        HatchLines.Children.Add(mp_GPoint(6, 1));
                        HatchLines.Children.Add(mp_GPoint(7, 0));
                        HatchLines.Children.Add(mp_GPoint(0, 4));
                        HatchLines.Children.Add(mp_GPoint(1, 5));
                        HatchLines.Children.Add(mp_GPoint(2, 6));
                        HatchLines.Children.Add(mp_GLine(3, 7, 4, 7));
                        HatchLines.Children.Add(mp_GPoint(5, 6));
                        HatchLines.Children.Add(mp_GPoint(6, 5));
                        HatchLines.Children.Add(mp_GPoint(7, 4));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.WAVE:
                    {
                        iPatternWidth = 8;
                        iPatternHeight = 8;
                        HatchLines.Children.Add(mp_GPoint(2, 0));
                        HatchLines.Children.Add(mp_GPoint(5, 0));
                        HatchLines.Children.Add(mp_GPoint(7, 0));
                        HatchLines.Children.Add(mp_GLine(0, 2, 1, 2));
                        HatchLines.Children.Add(mp_GLine(3, 4, 4, 4));
                        HatchLines.Children.Add(mp_GPoint(2, 4));
                        HatchLines.Children.Add(mp_GPoint(5, 4));
                        HatchLines.Children.Add(mp_GPoint(7, 4));
                        HatchLines.Children.Add(mp_GLine(0, 6, 1, 6));
                        HatchLines.Children.Add(mp_GLine(3, 8, 4, 8));
                        HatchRectangles.Children.Add(mp_GPoint(0, 0));
                        HatchRectangles.Children.Add(mp_GPoint(7, 7));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.DIAGONALBRICK:
                    {
                        iPatternWidth = 8;
                        iPatternHeight = 8;
                        HatchLines.Children.Add(mp_GPoint(0, 7));
                        HatchLines.Children.Add(mp_GPoint(1, 6));
                        HatchLines.Children.Add(mp_GPoint(2, 5));
                        HatchLines.Children.Add(mp_GPoint(3, 4));
                        HatchLines.Children.Add(mp_GPoint(4, 3));
                        HatchLines.Children.Add(mp_GPoint(5, 2));
                        HatchLines.Children.Add(mp_GPoint(6, 1));
                        HatchLines.Children.Add(mp_GPoint(7, 0));
                        HatchLines.Children.Add(mp_GPoint(4, 4));
                        HatchLines.Children.Add(mp_GPoint(5, 5));
                        HatchLines.Children.Add(mp_GPoint(6, 6));
                        HatchLines.Children.Add(mp_GPoint(7, 7));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.HORIZONTALBRICK:
                    {
                        iPatternWidth = 8;
                        iPatternHeight = 8;
                        HatchLines.Children.Add(mp_GPoint(4, 0));
                        HatchLines.Children.Add(mp_GPoint(4, 1));
                        HatchLines.Children.Add(mp_GLine(0, 1, 0, 5));
                        HatchLines.Children.Add(mp_GPoint(4, 6));
                        HatchLines.Children.Add(mp_GPoint(4, 7));
                        HatchLines.Children.Add(mp_GLine(1, 2, 7, 2));
                        HatchLines.Children.Add(mp_GLine(1, 6, 7, 6));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.WEAVE:
                    {
                        iPatternWidth = 8;
                        iPatternHeight = 8;
                        HatchLines.Children.Add(mp_GPoint(0, 0));
                        HatchLines.Children.Add(mp_GPoint(1, 1));
                        HatchLines.Children.Add(mp_GPoint(2, 2));
                        HatchLines.Children.Add(mp_GPoint(0, 4));
                        HatchLines.Children.Add(mp_GPoint(1, 3));
                        HatchLines.Children.Add(mp_GPoint(3, 1));
                        HatchLines.Children.Add(mp_GPoint(4, 0));
                        HatchLines.Children.Add(mp_GPoint(5, 1));
                        HatchLines.Children.Add(mp_GPoint(6, 2));
                        HatchLines.Children.Add(mp_GPoint(7, 3));
                        HatchLines.Children.Add(mp_GPoint(5, 3));
                        HatchLines.Children.Add(mp_GPoint(4, 4));
                        HatchLines.Children.Add(mp_GPoint(3, 5));
                        HatchLines.Children.Add(mp_GPoint(2, 6));
                        HatchLines.Children.Add(mp_GPoint(1, 7));
                        HatchLines.Children.Add(mp_GPoint(3, 7));
                        HatchLines.Children.Add(mp_GPoint(5, 5));
                        HatchLines.Children.Add(mp_GPoint(6, 6));
                        HatchLines.Children.Add(mp_GPoint(7, 7));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.PLAID:
                    {
                        iPatternWidth = 8;
                        iPatternHeight = 8;
                        HatchLines.Children.Add(mp_GLine(0, 0, 3, 0));
                        HatchLines.Children.Add(mp_GLine(0, 1, 3, 1));
                        HatchLines.Children.Add(mp_GPoint(0, 2));
                        HatchLines.Children.Add(mp_GPoint(2, 2));
                        HatchLines.Children.Add(mp_GPoint(4, 2));
                        HatchLines.Children.Add(mp_GPoint(6, 2));
                        HatchLines.Children.Add(mp_GPoint(1, 3));
                        HatchLines.Children.Add(mp_GPoint(3, 3));
                        HatchLines.Children.Add(mp_GPoint(5, 3));
                        HatchLines.Children.Add(mp_GPoint(7, 3));
                        HatchLines.Children.Add(mp_GPoint(0, 4));
                        HatchLines.Children.Add(mp_GPoint(2, 4));
                        HatchLines.Children.Add(mp_GPoint(4, 4));
                        HatchLines.Children.Add(mp_GPoint(6, 4));
                        HatchLines.Children.Add(mp_GPoint(1, 5));
                        HatchLines.Children.Add(mp_GPoint(3, 5));
                        HatchLines.Children.Add(mp_GPoint(5, 5));
                        HatchLines.Children.Add(mp_GPoint(7, 5));
                        HatchLines.Children.Add(mp_GLine(0, 6, 3, 6));
                        HatchLines.Children.Add(mp_GLine(0, 7, 3, 7));
                        HatchRectangles.Children.Add(mp_GPoint(7, 7));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.DIVOT:
                    {
                        iPatternWidth = 8;
                        iPatternHeight = 8;
                        HatchLines.Children.Add(mp_GPoint(0, 1));
                        HatchLines.Children.Add(mp_GPoint(0, 3));
                        HatchLines.Children.Add(mp_GPoint(3, 5));
                        HatchLines.Children.Add(mp_GPoint(3, 7));
                        HatchLines.Children.Add(mp_GPoint(4, 6));
                        HatchLines.Children.Add(mp_GPoint(7, 2));
                        HatchRectangles.Children.Add(mp_GPoint(7, 7));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.DOTTEDGRID:
                    {
                        iPatternWidth = 8;
                        iPatternHeight = 8;
                        HatchLines.Children.Add(mp_GPoint(1, 6));
                        HatchLines.Children.Add(mp_GPoint(3, 6));
                        HatchLines.Children.Add(mp_GPoint(5, 6));
                        HatchLines.Children.Add(mp_GPoint(7, 6));
                        HatchLines.Children.Add(mp_GPoint(7, 4));
                        HatchLines.Children.Add(mp_GPoint(7, 2));
                        HatchLines.Children.Add(mp_GPoint(7, 0));
                        HatchRectangles.Children.Add(mp_GPoint(7, 7));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.DOTTEDDIAMOND:
                    {
                        iPatternWidth = 8;
                        iPatternHeight = 8;
                        HatchLines.Children.Add(mp_GPoint(0, 0));
                        HatchLines.Children.Add(mp_GPoint(2, 2));
                        HatchLines.Children.Add(mp_GPoint(4, 4));
                        HatchLines.Children.Add(mp_GPoint(6, 6));
                        HatchLines.Children.Add(mp_GPoint(2, 6));
                        HatchLines.Children.Add(mp_GPoint(6, 2));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.SHINGLE:
                    {
                        iPatternWidth = 8;
                        iPatternHeight = 8;
                        HatchLines.Children.Add(mp_GPoint(0, 3));
                        HatchLines.Children.Add(mp_GPoint(1, 4));
                        HatchLines.Children.Add(mp_GPoint(2, 5));
                        HatchLines.Children.Add(mp_GPoint(3, 5));
                        HatchLines.Children.Add(mp_GPoint(4, 6));
                        HatchLines.Children.Add(mp_GPoint(5, 6));
                        HatchLines.Children.Add(mp_GPoint(6, 7));
                        HatchLines.Children.Add(mp_GPoint(4, 4));
                        HatchLines.Children.Add(mp_GPoint(5, 3));
                        HatchLines.Children.Add(mp_GPoint(6, 2));
                        HatchLines.Children.Add(mp_GPoint(7, 2));
                        HatchLines.Children.Add(mp_GPoint(7, 0));
                        HatchLines.Children.Add(mp_GPoint(7, 1));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.TRELLIS:
                    {
                        iPatternWidth = 4;
                        iPatternHeight = 4;
                        HatchLines.Children.Add(mp_GLine(0, 0, 3, 0));
                        HatchLines.Children.Add(mp_GLine(1, 1, 2, 1));
                        HatchLines.Children.Add(mp_GLine(0, 2, 3, 2));
                        HatchLines.Children.Add(mp_GPoint(0, 3));
                        HatchLines.Children.Add(mp_GPoint(3, 3));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.SPHERE:
                    {
                        iPatternWidth = 8;
                        iPatternHeight = 8;
                        HatchLines.Children.Add(mp_GLine(1, 0, 3, 0));
                        HatchLines.Children.Add(mp_GLine(1, 1, 3, 1));
                        HatchLines.Children.Add(mp_GPoint(0, 2));
                        HatchLines.Children.Add(mp_GPoint(4, 2));
                        HatchLines.Children.Add(mp_GLine(1, 3, 2, 3));
                        HatchLines.Children.Add(mp_GPoint(0, 6));
                        HatchLines.Children.Add(mp_GPoint(4, 6));
                        HatchLines.Children.Add(mp_GLine(1, 7, 3, 7));
                        HatchLines.Children.Add(mp_GLine(5, 7, 6, 7));
                        HatchLines.Children.Add(mp_GLine(5, 3, 7, 3));
                        HatchLines.Children.Add(mp_GLine(5, 4, 7, 4));
                        HatchLines.Children.Add(mp_GLine(5, 5, 7, 5));
                        HatchRectangles.Children.Add(mp_GPoint(7, 7));
                        InvertColors(ref clrForeColor,ref clrBackColor);
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.SMALLGRID:
                    {
                        iPatternWidth = 4;
                        iPatternHeight = 4;
                        HatchLines.Children.Add(mp_GLine(0, 0, 3, 0));
                        HatchLines.Children.Add(mp_GLine(0, 0, 0, 3));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.SMALLCHECKERBOARD:
                    {
                        iPatternWidth = 4;
                        iPatternHeight = 4;
                        HatchLines.Children.Add(mp_GRect(0, 0, 2, 2));
                        HatchLines.Children.Add(mp_GRect(2, 2, 2, 2));
                        iMode = HatchMode.HT_RECTANGLE;
                    }
                    break;

                case BD_HatchType.LARGECHECKERBOARD:
                    {
                        iPatternWidth = 8;
                        iPatternHeight = 8;
                        HatchLines.Children.Add(mp_GRect(0, 0, 4, 4));
                        HatchLines.Children.Add(mp_GRect(4, 4, 4, 4));
                        iMode = HatchMode.HT_RECTANGLE;
                    }
                    break;

                case BD_HatchType.OUTLINEDDIAMOND:
                    {
                        iPatternWidth = 8;
                        iPatternHeight = 8;
                        HatchLines.Children.Add(mp_GPoint(0, 4));
                        HatchLines.Children.Add(mp_GPoint(1, 3));
                        HatchLines.Children.Add(mp_GPoint(2, 2));
                        HatchLines.Children.Add(mp_GPoint(3, 1));
                        HatchLines.Children.Add(mp_GPoint(4, 0));
                        HatchLines.Children.Add(mp_GPoint(5, 1));
                        HatchLines.Children.Add(mp_GPoint(6, 2));
                        HatchLines.Children.Add(mp_GPoint(7, 3));
                        HatchLines.Children.Add(mp_GPoint(7, 5));
                        HatchLines.Children.Add(mp_GPoint(6, 6));
                        HatchLines.Children.Add(mp_GPoint(5, 7));
                        HatchLines.Children.Add(mp_GPoint(3, 7));
                        HatchLines.Children.Add(mp_GPoint(2, 6));
                        HatchLines.Children.Add(mp_GPoint(1, 5));
                        iMode = HatchMode.HT_LINE;
                    }
                    break;

                case BD_HatchType.SOLIDDIAMOND:
                    {
                        iPatternWidth = 7;
                        iPatternHeight = 7;
                        HatchLines.Children.Add(mp_GRect(1, 1, 4, 4));
                        HatchLines.Transform = new System.Windows.Media.RotateTransform(45,3,3);
                        iMode = HatchMode.HT_RECTANGLE;
                    }
                    break;
            }

            // Clear the area first (using background color)
            System.Windows.Media.GeometryDrawing Patternbackground = new System.Windows.Media.GeometryDrawing(new System.Windows.Media.SolidColorBrush(clrBackColor),null,new System.Windows.Media.RectangleGeometry(new System.Windows.Rect(0,0,iPatternWidth,iPatternHeight)));

            System.Windows.Media.SolidColorBrush Clr1 = new System.Windows.Media.SolidColorBrush(clrForeColor);
            System.Windows.Media.Pen foreground = new System.Windows.Media.Pen(Clr1,1);
            Clr1.Freeze();
            foreground.Freeze();

            System.Windows.Media.SolidColorBrush Clr2 = new System.Windows.Media.SolidColorBrush(clrForeColor);
            System.Windows.Media.Pen foregroundHilight = new System.Windows.Media.Pen(Clr2,1);
            Clr2.Freeze();
            foregroundHilight.Freeze();

            System.Windows.Media.GeometryDrawing patternforeground = null;
            System.Windows.Media.GeometryDrawing patternforegroundHilight = null;

            switch (iMode)
            {
                case HatchMode.HT_RECTANGLE:
                    patternforeground = new System.Windows.Media.GeometryDrawing(Clr1,null,HatchLines);
                    if(HatchRectangles.Children.Count > 0)
                    {
                        patternforegroundHilight = new System.Windows.Media.GeometryDrawing(Clr2,null,HatchRectangles);
                    }
                    break;
                case HatchMode.HT_LINE:
                    patternforeground = new System.Windows.Media.GeometryDrawing(null,foreground,HatchLines);
                    if(HatchRectangles.Children.Count > 0)
                    {
                        patternforegroundHilight = new System.Windows.Media.GeometryDrawing(null,foregroundHilight,HatchRectangles);
                    }
                    break;
            }

            System.Windows.Media.DrawingGroup g = new System.Windows.Media.DrawingGroup();
            if(fEdgeMode)
            {
                g.SetValue(System.Windows.Media.RenderOptions.EdgeModeProperty,System.Windows.Media.EdgeMode.Aliased);
            }
            if(patternforegroundHilight != null)
            {
                g.Children.Add(patternforegroundHilight);
            }
            g.Children.Add(Patternbackground);
            g.Children.Add(patternforeground);
            D.Drawing = g;
            D.Stretch = System.Windows.Media.Stretch.None;
            D.ViewportUnits=System.Windows.Media.BrushMappingMode.Absolute;
            D.Viewport=new System.Windows.Rect(0,0,iPatternWidth,iPatternHeight);
            D.TileMode=System.Windows.Media.TileMode.Tile;
            if(D.CanFreeze)D.Freeze();
            return D;
        }

        #endregion

        #endregion

    }
}
