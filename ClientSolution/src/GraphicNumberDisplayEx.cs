/*
 * Renders a numeric display shape, both on the live canvas and as a preview. Load binds it to a
 * GraphicNumberDisplay and ProjectData, fetches its address list and calls RefreshItem, which
 * copies key, group, angle and effects from the graphic layer and asks for a redraw; OnRender then
 * calls OnRenderDrawing with the current render size. Outside simulation, the shape shows either
 * the stored TextType or a sample number built from the digit set of GetDisplayText, the digit
 * count, the sign and the decimal places. In simulation, it shows "0", colored and possibly hidden
 * by the first matching condition. OnRenderDrawingPreview rebinds the shape and draws the sample
 * with a condition chosen by index.
 */
using sydetro;
using LibrarySolution;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GraphicDrawingPannelLibrary;
using Color = System.Drawing.Color;

namespace ClientSolution
{
    public class GraphicNumberDisplayEx : ShapeEx
    {
        /// <summary>
        /// Project data for the address lookup and for the drawing calls. Load and
        /// OnRenderDrawingPreview both overwrite it.
        /// </summary>
        private ProjectData PData;

        /// <summary>
        /// Load and OnRenderDrawingPreview also store this object in ObjectData, so both fields
        /// refer to the same instance.
        /// </summary>
        public GraphicNumberDisplay DrawData;

        /// <summary>
        /// Must run before the first render, because OnRenderDrawing dereferences
        /// DrawData.GraphicLayer without checking for null.
        /// </summary>
        public void Load(GraphicNumberDisplay _DrawData, ProjectData _PData)
        {
            ObjectData = DrawData = _DrawData;
            PData = _PData;

            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            RefreshItem();
        }

        /// <summary>
        /// Rebuilds the address list from the current PData and DrawData, then defers to the base
        /// refresh.
        /// </summary>
        public override void RefreshAddress()
        {
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);

            base.RefreshAddress();
        }

        /// <summary>
        /// With DrawData null, only the base refresh runs. Otherwise key, group, angle, shadow
        /// effect and blink come from the graphic layer, the simulation refresh action becomes a
        /// no-op, and a redraw is requested.
        /// </summary>
        public override void RefreshItem()
        {
            if (DrawData != null)
            {
                Key = DrawData.GraphicLayer.ObjectKey;
                GroupKey = DrawData.GraphicLayer.GroupID;
                Angle = DrawData.GraphicLayer.Angle;

                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);

                Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);
                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;

                SimulationRefreshAction = e => { };

                InvalidateVisual();
            }

            base.RefreshItem();
        }

        protected override void OnRender(DrawingContext gr)
        {
            OnRenderDrawing(gr, ShapeExRenderSize);
        }

        /// <summary>
        /// A false isOnlyDrawing moves the rect to the origin, so (5, 8, 60, 20) is drawn as (0, 0,
        /// 60, 20). A true isOnlyDrawing keeps the position too.
        /// </summary>
        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            Rect DRAWRECT = new Rect();

            if (isOnlyDrawing == false)
                DRAWRECT = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                DRAWRECT = ShapeExRenderSize;

            // Each layer list is read at index 0 only, so Background, OutLine and Char must each
            // hold at least one entry.
            FillSetting BackSetting = DrawData.GraphicLayer.Background[0];
            OUTLINE = DrawData.GraphicLayer.OutLine[0];
            CharSetting CharSetting = DrawData.GraphicLayer.Char[0];

            // The background rect is computed the same way as DRAWRECT above, so background and
            // text share one area.
            if (BackSetting != null)
            {
                if (isOnlyDrawing == false)
                    SETBACK(BackSetting, gr, PData, new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height), BlinkCnt);
                else
                    SETBACK(BackSetting, gr, PData, ShapeExRenderSize, BlinkCnt);
            }

            if (isSimulation == SimulationModes.NONE)
            {
                // When UseTextType is set, TextType is drawn as stored, and the digit, sign and
                // decimal settings are not used.
                if (DrawData.UseTextType == true)
                {
                    DrawingText(CharSetting, gr, PData, DRAWRECT, PROJECTDEFINE.BitmapFontInfo, DrawData.TextType, false);
                }
                else
                {
                    // The sample has IntegerNumber digits, taken from this list in order and
                    // wrapping back to its start when the list runs out.
                    string[] strList = GetDisplayText(DrawData.NumberDisplay.DisplayType);
                    string Temp = "";
                    int ValueStringNumber = 0;

                    // SignedDec puts a leading minus ahead of the digits. The minus counts toward
                    // Temp.Length in the decimal-point insert below.
                    if (DrawData.NumberDisplay.DisplayType == NumberDisplayType.SignedDec)
                        Temp += "-";

                    // Example: Hex with IntegerNumber 17 gives "123456789ABCDEF12", and Binary
                    // with 5 gives "01010". An IntegerNumber of 0 leaves only the sign, if any.
                    for (int i = 0; i < DrawData.NumberDisplay.IntegerNumber; i++)
                    {
                        if (ValueStringNumber == strList.Length)
                            ValueStringNumber = 0;

                        Temp += strList[ValueStringNumber];
                        ValueStringNumber++;
                    }

                    // The point goes DecimalPointNumber characters from the end. UnSignedDec
                    // "12345" with 2 decimals inserts at index 3, and SignedDec "-12345" inserts
                    // at index 4. A value of 0 leaves the sample without a point.
                    if (DrawData.NumberDisplay.DecimalPointNumber != 0)
                        Temp = Temp.InsertString(Temp.Length - (int)DrawData.NumberDisplay.DecimalPointNumber, ".");

                    DrawingText(CharSetting, gr, PData, DRAWRECT, PROJECTDEFINE.BitmapFontInfo, Temp, true);
                }
            }
            else
            {
                // In simulation, the text is a fixed "0", regardless of the digit, sign and
                // decimal settings.
                string Temp = "0";

                // Saves the active font's colors for the restore below. Font types other than
                // Vector and Bitmap are neither saved nor overridden.
                Color SETFORECOLOR = Color.Transparent;
                Color SETBACKCOLOR = Color.Transparent;

                switch (CharSetting.Display.FontType)
                {
                    case FontTypes.Vector:
                        SETBACKCOLOR = CharSetting.Display.VectorFont.BackColor;
                        SETFORECOLOR = CharSetting.Display.VectorFont.ForeColor;
                        break;
                    case FontTypes.Bitmap:
                        SETBACKCOLOR = CharSetting.Display.BitmapFont.BackColor;
                        SETFORECOLOR = CharSetting.Display.BitmapFont.ForeColor;
                        break;
                }

                bool isBlinkValue = true;

                // Conditions are checked in list order, and the break makes the first one accepted
                // by isNumberTranser the only one applied. With no match, the default colors stay
                // and the text is drawn.
                if (DrawData.Conditions.Count != 0)
                {
                    foreach (var item in DrawData.Conditions)
                    {
                        if (PROJECTDEFINE.SimulationManage.isNumberTranser(item.Condition) == true)
                        {
                            // The matched condition's blink flag, checked against BlinkCnt, can
                            // hide the text on this pass.
                            isBlinkValue = BlinkFunc.BlinkCheck(BlinkCnt, item.Blink);

                            switch (CharSetting.Display.FontType)
                            {
                                case FontTypes.Vector:
                                    CharSetting.Display.VectorFont.BackColor = item.Backcolor;
                                    CharSetting.Display.VectorFont.ForeColor = item.Forecolor;
                                    break;
                                case FontTypes.Bitmap:
                                    CharSetting.Display.BitmapFont.BackColor = item.Backcolor;
                                    CharSetting.Display.BitmapFont.ForeColor = item.Forecolor;
                                    break;
                            }

                            break;
                        }
                    }
                }

                if (isBlinkValue == true)
                    DrawingText(CharSetting, gr, PData, DRAWRECT, PROJECTDEFINE.BitmapFontInfo, Temp, true);


                // Writes the saved colors back, so a condition's colors do not remain on
                // CharSetting after this draw.
                switch (CharSetting.Display.FontType)
                {
                    case FontTypes.Vector:
                        CharSetting.Display.VectorFont.BackColor = SETBACKCOLOR;
                        CharSetting.Display.VectorFont.ForeColor = SETFORECOLOR;
                        break;
                    case FontTypes.Bitmap:
                        CharSetting.Display.BitmapFont.BackColor = SETBACKCOLOR;
                        CharSetting.Display.BitmapFont.ForeColor = SETFORECOLOR;
                        break;
                }
            }

            // The outline and background passed here are the ones read at the top. The base
            // drawing uses the same DRAWRECT as the text.
            FillNoneModeSelected(BackSetting, OUTLINE);
            base.OnRenderDrawing(gr, DRAWRECT, isOnlyDrawing);
        }

        /// <summary>
        /// Rebinds this instance to the given data and draws one frame. Index 0 or less keeps the
        /// default colors, 1 selects the first condition, and anything past the end selects the
        /// last one.
        /// </summary>
        public void OnRenderDrawingPreview(Canvas Parent, GraphicNumberDisplay _DrawData, ProjectData _PData,
            DrawingContext gr,
             Rect ShapeExRenderSize,
             int Index,
             bool isOnlyDrawing = false)
        {
            // The rebinding outlives this call, so later OnRender passes draw the preview data.
            ObjectData = DrawData = _DrawData;
            PData = _PData;

            // The shadow effect goes on Parent rather than on this shape.
            Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);

            Rect DRAWRECT = new Rect();

            if (isOnlyDrawing == false)
                DRAWRECT = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                DRAWRECT = ShapeExRenderSize;

            FillSetting BackSetting = DrawData.GraphicLayer.Background[0];
            OUTLINE = DrawData.GraphicLayer.OutLine[0];
            CharSetting CharSetting = DrawData.GraphicLayer.Char[0];

            if (BackSetting != null)
            {
                if (isOnlyDrawing == false)
                    SETBACK(BackSetting, gr, PData, new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height), BlinkCnt);
                else
                    SETBACK(BackSetting, gr, PData, ShapeExRenderSize, BlinkCnt);
            }

            bool CHANGETEXTSTYLE = false;
            Color BeforeBack = Color.Empty;
            Color BeforeFore = Color.Empty;

            // Index counts from 1. With 4 conditions, Index 1 uses Conditions[0], and Index 9 is
            // clamped to 4 and uses Conditions[3]. An empty condition list leaves the colors
            // untouched.
            if (Index >= 1)
            {
                if (DrawData.Conditions.Count != 0)
                {
                    if (DrawData.Conditions.Count <= Index)
                        Index = DrawData.Conditions.Count;

                    GraphicNumberDisplayConditions Selected = DrawData.Conditions[Index - 1];

                    CHANGETEXTSTYLE = true;

                    switch (CharSetting.Display.FontType)
                    {
                        case FontTypes.Vector:
                            BeforeBack = CharSetting.Display.VectorFont.BackColor;
                            BeforeFore = CharSetting.Display.VectorFont.ForeColor;

                            CharSetting.Display.VectorFont.BackColor = Selected.Backcolor;
                            CharSetting.Display.VectorFont.ForeColor = Selected.Forecolor;
                            break;
                        case FontTypes.Bitmap:
                            BeforeBack = CharSetting.Display.BitmapFont.BackColor;
                            BeforeFore = CharSetting.Display.BitmapFont.ForeColor;

                            CharSetting.Display.BitmapFont.BackColor = Selected.Backcolor;
                            CharSetting.Display.BitmapFont.ForeColor = Selected.Forecolor;
                            break;
                    }

                }
            }

            // The preview ignores simulation mode and blink, so it always draws TextType or the
            // full sample.
            if (DrawData.UseTextType == true)
            {
                DrawingText(CharSetting, gr, PData, DRAWRECT, PROJECTDEFINE.BitmapFontInfo, DrawData.TextType, false);
            }
            else
            {
                string[] strList = GetDisplayText(DrawData.NumberDisplay.DisplayType);
                string Temp = "";
                int ValueStringNumber = 0;

                if (DrawData.NumberDisplay.DisplayType == NumberDisplayType.SignedDec)
                    Temp += "-";

                for (int i = 0; i < DrawData.NumberDisplay.IntegerNumber; i++)
                {
                    if (ValueStringNumber == strList.Length)
                        ValueStringNumber = 0;

                    Temp += strList[ValueStringNumber];
                    ValueStringNumber++;
                }

                // Uses the same insert rule as the live path: 4 digits with 1 decimal gives
                // "123.4".
                if (DrawData.NumberDisplay.DecimalPointNumber != 0)
                    Temp = Temp.InsertString(Temp.Length - (int)DrawData.NumberDisplay.DecimalPointNumber, ".");

                DrawingText(CharSetting, gr, PData, DRAWRECT, PROJECTDEFINE.BitmapFontInfo, Temp, true);
            }

            // Only restores after a condition was applied. Otherwise the saved values are still
            // Color.Empty.
            if (CHANGETEXTSTYLE == true)
            {
                switch (CharSetting.Display.FontType)
                {
                    case FontTypes.Vector:
                        CharSetting.Display.VectorFont.BackColor = BeforeBack;
                        CharSetting.Display.VectorFont.ForeColor = BeforeFore;
                        break;
                    case FontTypes.Bitmap:
                        CharSetting.Display.BitmapFont.BackColor = BeforeBack;
                        CharSetting.Display.BitmapFont.ForeColor = BeforeFore;
                        break;
                }
            }

            FillNoneModeSelected(BackSetting, OUTLINE);
            base.OnRenderDrawing(gr, DRAWRECT, isOnlyDrawing);
        }


        /// <summary>
        /// Returns the glyphs used to build the sample number: "1" to "9" for UnSignedDec,
        /// SignedDec and Real_number; "1" to "9" followed by "0" for BCD; "0" and "1" for Binary;
        /// "1" to "8" for Octal; and "1" to "F" for Hex. Any other type returns null.
        /// </summary>
        private string[] GetDisplayText(NumberDisplayType Type)
        {
            string[] strList = null;

            switch (Type)
            {
                case NumberDisplayType.UnSignedDec:
                    strList = new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9" };
                    break;
                case NumberDisplayType.SignedDec:
                    strList = new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9" };
                    break;
                case NumberDisplayType.BCD:
                    strList = new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "0" };
                    break;
                case NumberDisplayType.Binary:
                    strList = new string[] { "0", "1" };
                    break;
                case NumberDisplayType.Octal:
                    strList = new string[] { "1", "2", "3", "4", "5", "6", "7", "8" };
                    break;
                case NumberDisplayType.Hex:
                    strList = new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "A", "B", "C", "D", "E", "F" };
                    break;
                case NumberDisplayType.Real_number:
                    strList = new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9" };
                    break;
            }

            return strList;
        }
    }
}
