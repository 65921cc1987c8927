/*
 * Computes minimum display sizes for file list and file manager items from the text metrics of a
 * CharDisplay. Each helper first takes a margin pair from the vector or bitmap font: elements 0
 * and 2 for width, 1 and 3 for height, and zero for any other font type. It adds that margin to a
 * TableFunc text measurement and scales the result by the file count. MinListSize and
 * MinManagerSize pair the matching width with the shared height.
 */
using sydetro.Base;
using sydetro;
using sydetro.Type;
using ProtoBuf;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using Control = System.Windows.Controls.Control;
using Point = System.Windows.Point;
using Rectangle = System.Windows.Shapes.Rectangle;
using Size = System.Windows.Size;
using System.IO;
using DevExpress.Xpf.Grid;

namespace LibrarySolution
{
    /// <summary>
    /// File List, File Manager Item 들의 기능 관련 함수
    /// </summary>
    public static class FileListManagerFunc
    {
        public static void Init()
        {


        }



        public static double MinHeightSize(ProjectData Pdata, int FileCouter, CharDisplay CharDisplay)
        {
            double MinContent = 0;
            double margin = 0;
            switch (CharDisplay.FontType)
            {
                case FontTypes.Vector:
                    margin = CharDisplay.VectorFont.Margin[1] + CharDisplay.VectorFont.Margin[3];
                    break;
                case FontTypes.Bitmap:
                    margin = CharDisplay.BitmapFont.Margin[1] + CharDisplay.BitmapFont.Margin[3];
                    break;
            }



            // There is one row per file plus one extra row: a text height of 14, margins summing
            // to 4 and FileCouter 3 give (14 + 4) times 4 = 72.
            MinContent = (TableFunc.CrateTextHeight("F", CharDisplay) + margin) * (FileCouter + 1);
            return MinContent;
        }



        public static double MinListWidthSize(ProjectData Pdata, int FileCouter, CharDisplay CharDisplay)
        {


            double RendingParamSize = 0;
            double margin = 0;
            switch (CharDisplay.FontType)
            {
                case FontTypes.Vector:
                    margin = CharDisplay.VectorFont.Margin[0] + CharDisplay.VectorFont.Margin[2];
                    break;
                case FontTypes.Bitmap:
                    margin = CharDisplay.BitmapFont.Margin[0] + CharDisplay.BitmapFont.Margin[2];
                    break;
            }


            // The width is set by the widest label, measured as "File" followed by the count, e.g.
            // "File12" for 12 files.
            RendingParamSize = TableFunc.CrateTextWidth("File" + FileCouter.ToString(), CharDisplay) + margin;

            return RendingParamSize;
        }

        public static double MinManagerWidthSize(ProjectData Pdata, int FileCouter, CharDisplay CharDisplay)
        {

            double MminWidth = 0;
            double margin = 0;
            switch (CharDisplay.FontType)
            {
                case FontTypes.Vector:
                    margin = CharDisplay.VectorFont.Margin[0] + CharDisplay.VectorFont.Margin[2];
                    break;
                case FontTypes.Bitmap:
                    margin = CharDisplay.BitmapFont.Margin[0] + CharDisplay.BitmapFont.Margin[2];
                    break;
            }

            double linetextWidth = TableFunc.CrateTextWidth("File" + FileCouter.ToString(), CharDisplay) + margin;

            // The manager is two and a half label widths wide: a label width of 40 gives 40 times
            // 2 plus 20 = 100.
            MminWidth = linetextWidth * 2 + linetextWidth / 2;
            return MminWidth;
        }


        public static Size MinListSize(ProjectData Pdata, int FileCouter, CharDisplay CharDisplay)
        {

            // Both sizes take their height from MinHeightSize with the same arguments, so list
            // height equals manager height for equal input.
            return new Size(MinListWidthSize(Pdata, FileCouter, CharDisplay), MinHeightSize(Pdata, FileCouter, CharDisplay));
        }

        public static Size MinManagerSize(ProjectData Pdata, int FileCouter, CharDisplay CharDisplay)
        {

            return new Size(MinManagerWidthSize(Pdata, FileCouter, CharDisplay), MinHeightSize(Pdata, FileCouter, CharDisplay));
        }
    }
}
