/*
 * Renders a text-input shape, both on the live canvas and as a preview. Load binds the shape to
 * its GraphicASCIIInput and ProjectData, fetches its address list and calls RefreshItem, which
 * copies key, group, angle and effects from the graphic layer and asks for a redraw. OnRender
 * passes the current render size to OnRenderDrawing. OnRenderDrawing paints the background and
 * then a placeholder string; in simulation it paints a single "A" whose colors and visibility
 * follow the first matching condition. OnRenderDrawingPreview rebinds the shape to the data it is
 * given and draws it with a condition picked by index.
 */
using LibrarySolution;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GraphicDrawingPannelLibrary;
using Color = System.Drawing.Color;

namespace ClientSolution
{
    public class GraphicASCIIInputEx : ShapeEx
    {
        /// <summary>
        /// Project data handed to the address lookup and to the background and text drawing calls.
        /// Load and OnRenderDrawingPreview both set it.
        /// </summary>
        private ProjectData PData;

        /// <summary>
        /// Load and OnRenderDrawingPreview also assign this same object to ObjectData, so the two
        /// fields refer to one instance.
        /// </summary>
        public GraphicASCIIInput DrawData;

        /// <summary>
        /// Must run before the first render, because OnRenderDrawing reads DrawData.GraphicLayer
        /// without a null check.
        /// </summary>
        public void Load(GraphicASCIIInput _DrawData, ProjectData _PData)
        {
            ObjectData = DrawData = _DrawData;
            PData = _PData;

            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            RefreshItem();
        }

        /// <summary>
        /// Recomputes the address list from the stored PData and DrawData before the base refresh
        /// runs.
        /// </summary>
        public override void RefreshAddress()
        {
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);

            base.RefreshAddress();
        }

        /// <summary>
        /// With no DrawData bound, only the base refresh runs. Otherwise the layer's key, group,
        /// angle, shadow effect and blink setting are copied onto the shape, and a redraw is
        /// requested.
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

                InvalidateVisual();
                SimulationRefreshAction = e => { };
            }

            base.RefreshItem();
        }

        protected override void OnRender(DrawingContext gr)
        {
            OnRenderDrawing(gr, ShapeExRenderSize);
        }

        /// <summary>
        /// When isOnlyDrawing is false, the rect is moved to the origin and keeps only its size, so
        /// (10, 20, 100, 30) becomes (0, 0, 100, 30). When it is true, the rect is used as given,
        /// position included.
        /// </summary>
        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            Rect DRAWRECT = new Rect();

            if (isOnlyDrawing == false)
                DRAWRECT = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                DRAWRECT = ShapeExRenderSize;

            // Only the first entry of each layer list is read, so Background, OutLine and Char
            // each need at least one entry. OUTLINE is overwritten on every draw.
            FillSetting BackSetting = DrawData.GraphicLayer.Background[0];
            OUTLINE = DrawData.GraphicLayer.OutLine[0];
            CharSetting CharSetting = DrawData.GraphicLayer.Char[0];

            if (BackSetting != null)
                SETBACK(BackSetting, gr, PData, DRAWRECT, BlinkCnt);

            // Outside simulation, the text is a placeholder whose length equals TextLength.
            if (isSimulation == SimulationModes.NONE)
            {
                string Temp = "";
                if (DrawData.TextLength != 0)
                {
                    // Cycles through five letters. TextLength 7 gives "ABCDEAB". TextLength 0
                    // leaves Temp empty, and the empty string is still passed to DrawingText.
                    string[] list = new string[] { "A", "B", "C", "D", "E" };
                    int ValueStringNumber = 0;

                    for (int i = 0; i < DrawData.TextLength; i++)
                    {
                        if (ValueStringNumber == list.Length)
                            ValueStringNumber = 0;

                        Temp += list[ValueStringNumber];
                        ValueStringNumber++;
                    }
                }

                DrawingText(CharSetting, gr, PData, DRAWRECT, PROJECTDEFINE.BitmapFontInfo, Temp, false, DrawData.inputType);
            }
            else
            {
                // In simulation, a single "A" stands in for the input value.
                string Temp = "A";

                // The active font's colors are saved here so they can be put back after the
                // condition override below. A font type other than Vector or Bitmap skips the
                // saving, the override and the restore alike.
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


                // Conditions are tested in list order, and the first one that isNumberTranser
                // accepts wins; the break keeps later conditions from overriding it. With no
                // match, the text keeps its own colors and is always drawn.
                if (DrawData.Conditions.Count != 0)
                {
                    foreach (var item in DrawData.Conditions)
                    {
                        if (PROJECTDEFINE.SimulationManage.isNumberTranser(item.Condition) == true)
                        {
                            // The matched condition's blink setting, checked against BlinkCnt,
                            // decides whether the text is drawn on this pass.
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
                    DrawingText(CharSetting, gr, PData, DRAWRECT, PROJECTDEFINE.BitmapFontInfo, Temp, false, DrawData.inputType);


                // Puts back the saved colors, so CharSetting leaves this method with the colors it
                // came in with, even when a condition changed them.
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

            // Receives the same background and outline used above. The base drawing then gets
            // DRAWRECT rather than the raw input rect.
            FillNoneModeSelected(BackSetting, OUTLINE);
            base.OnRenderDrawing(gr, DRAWRECT, isOnlyDrawing);
        }

        /// <summary>
        /// Rebinds this shape to _DrawData and _PData and draws it once, with Index choosing a
        /// condition. An Index of 0 or below keeps the layer's own colors, 1 picks the first
        /// condition, and any Index past the end picks the last.
        /// </summary>
        public void OnRenderDrawingPreview(Canvas Parent,GraphicASCIIInput _DrawData, ProjectData _PData,
            DrawingContext gr,
             Rect ShapeExRenderSize,
             int Index,
             bool isOnlyDrawing = false)
        {
            // These fields keep their new values after the call, so later renders of this instance
            // use the preview data.
            ObjectData = DrawData = _DrawData;
            PData = _PData;

            // The shadow effect is set on Parent, not on this shape.
            Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);

            Rect DRAWRECT = new Rect();

            if (isOnlyDrawing == false)
                DRAWRECT = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                DRAWRECT = ShapeExRenderSize;

            FillSetting BackSetting = DrawData.GraphicLayer.Background[0];
            OUTLINE = DrawData.GraphicLayer.OutLine[0];
            CharSetting CharSetting = DrawData.GraphicLayer.Char[0];

            bool CHANGETEXTSTYLE = false;
            Color BeforeBack = Color.Empty;
            Color BeforeFore = Color.Empty;

            // Index is 1-based. With 3 conditions, Index 2 picks Conditions[1], and Index 5 is
            // clamped to 3 and picks Conditions[2]. With no conditions, Index is ignored.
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

            if (BackSetting != null)
                SETBACK(BackSetting, gr, PData, DRAWRECT, BlinkCnt);

            {
                // The preview always draws the placeholder string, whatever the simulation mode,
                // and makes no blink check.
                string Temp = "";
                if (DrawData.TextLength != 0)
                {
                    string[] list = new string[] { "A", "B", "C", "D", "E" };
                    int ValueStringNumber = 0;

                    for (int i = 0; i < DrawData.TextLength; i++)
                    {
                        if (ValueStringNumber == list.Length)
                            ValueStringNumber = 0;

                        Temp += list[ValueStringNumber];
                        ValueStringNumber++;
                    }
                }

                DrawingText(CharSetting, gr, PData, DRAWRECT, PROJECTDEFINE.BitmapFontInfo, Temp, false, DrawData.inputType);
            }

            // Restores only when a condition was applied. Otherwise BeforeBack and BeforeFore
            // still hold Color.Empty and are not written back.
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
    }
}
