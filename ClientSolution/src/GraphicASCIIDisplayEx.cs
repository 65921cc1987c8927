/*
 * Renders an ASCII display object as a WPF shape. Load stores the drawing data and project, builds
 * the address list and calls RefreshItem, which copies key, group, angle, shadow effect and blink
 * flag onto the shape and invalidates it so WPF calls OnRender. OnRender passes the render size to
 * OnRenderDrawing, which paints the background from the first Background entry, then text from the
 * first Char entry, and lets FillNoneModeSelected and the base class finish.
 * OnRenderDrawingPreview repeats that sequence for data passed in directly, choosing condition
 * colours by index instead of evaluating conditions.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;

using LibrarySolution;
using GraphicDrawingPannelLibrary;

using System.Windows.Controls;
using System.Windows.Media.Effects;


namespace ClientSolution
{
    public class GraphicASCIIDisplayEx : ShapeEx
    {
        /// <summary>
        /// Project data used for address lookup, background filling and text drawing; set by Load
        /// or by OnRenderDrawingPreview.
        /// </summary>
        private ProjectData PData;
        public GraphicASCIIDisplay DrawData;

        public void Load(GraphicASCIIDisplay _DrawData, ProjectData _PData)
        {
            ObjectData = DrawData = _DrawData;

            PData = _PData;
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);         //Scada에서 사용되는 Address 리스트를 중복을 제거하여 저장해놓은다

            // Runs only after PData and AddressList are set, so the first refresh sees a fully
            // loaded item.
            RefreshItem();
        }
    
        public override void RefreshAddress()
        {
            // Rebuilds the list from the current PData and DrawData before the base refresh, so
            // address changes in the object are picked up.
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            base.RefreshAddress();
        }

        public override void RefreshItem()
        {
            // With no DrawData only the base refresh runs and the layer-driven properties keep
            // their previous values.
            if (DrawData != null)
            {
                Key = DrawData.GraphicLayer.ObjectKey;
                GroupKey = DrawData.GraphicLayer.GroupID;
                Angle = DrawData.GraphicLayer.Angle;
                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);
                this.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);
                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;
                InvalidateVisual();

                SimulationRefreshAction = (e) =>
                {

                };
            }
           
            base.RefreshItem();          
        }

        protected override void OnRender(DrawingContext gr)
        {
            OnRenderDrawing(gr, ShapeExRenderSize, false);
        } 
        
        public override void OnRenderDrawing(System.Windows.Media.DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            Rect DrawingBoundary = new Rect();
            

            // Live rendering draws in local coordinates from (0,0) with the given size, while
            // drawing-only mode keeps the rectangle as passed, offset included; a 100x40 rectangle
            // at (20,30) becomes (0,0,100,40) unless isOnlyDrawing is true.
            if (!isOnlyDrawing)
                DrawingBoundary = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                DrawingBoundary = ShapeExRenderSize;


            //배경
            FillSetting BackGroundSettignInfo = DrawData.GraphicLayer.Background[0];
            // OUTLINE is not declared in this class; the value stored here is what
            // FillNoneModeSelected receives at the end.
            OUTLINE = DrawData.GraphicLayer.OutLine[0];
            CharSetting FontSettignInfo = DrawData.GraphicLayer.Char[0];

            // A null background entry skips the fill, but the text is still drawn.
            if (BackGroundSettignInfo != null)
                SETBACK(BackGroundSettignInfo, gr, PData, DrawingBoundary, BlinkCnt);

            #region 문자열
            if (isSimulation == SimulationModes.Actual)
            {
                string ActualString = "";
                // Builds a string TextLength characters long by cycling through A to E, so
                // TextLength 7 gives "ABCDEAB"; zero or a negative length leaves it empty.
                if (DrawData.TextLength != 0)
                {
                    string[] tempstr = { "A", "B", "C", "D", "E" };
                    int cnt = 0;
                    for (int s = 0; s < DrawData.TextLength; s++)
                    {
                        if (cnt == tempstr.Length)
                            cnt = 0;

                        ActualString += tempstr[cnt];
                        cnt++;
                    }
                }

                DrawingText(FontSettignInfo, gr, PData, DrawingBoundary, PROJECTDEFINE.BitmapFontInfo, ActualString, false, DrawData.inputType);
            }
            else
            {
                // Outside Actual mode a single "A" is drawn, coloured by the first matching
                // condition if there is one.
                string str = "A";
                // Saves the configured colours so they can be put back after drawing; font types
                // other than Vector and Bitmap keep Transparent here and are untouched by both
                // switches.
                System.Drawing.Color BackColor = System.Drawing.Color.Transparent;
                System.Drawing.Color ForeColor = System.Drawing.Color.Transparent;

                switch(FontSettignInfo.Display.FontType)
                {
                    case FontTypes.Vector:
                        BackColor = FontSettignInfo.Display.VectorFont.BackColor;
                        ForeColor = FontSettignInfo.Display.VectorFont.ForeColor;
                        break;
                    case FontTypes.Bitmap:
                        BackColor = FontSettignInfo.Display.BitmapFont.BackColor;
                        ForeColor = FontSettignInfo.Display.BitmapFont.ForeColor;
                        break;

                }

                // Text is drawn unless a matching condition's blink check returns false for the
                // current BlinkCnt.
                bool TextFlow = true;

                if (DrawData.Conditions.Count != 0)
                {
                    foreach (GraphicNumberDisplayConditions IN in DrawData.Conditions)
                    {
                        // Conditions are checked in list order and the first one SimulationManage
                        // accepts wins; the break below keeps later matches from overriding its
                        // colours.
                        if (PROJECTDEFINE.SimulationManage.isNumberTranser(IN.Condition))
                        {
                            TextFlow = BlinkFunc.BlinkCheck(BlinkCnt, IN.Blink);

                            switch (FontSettignInfo.Display.FontType)
                            {
                                case FontTypes.Vector:
                                    // Condition colours are written into the font settings
                                    // themselves, so DrawingText uses them without a separate
                                    // colour argument.
                                    FontSettignInfo.Display.VectorFont.BackColor = IN.Backcolor;
                                    FontSettignInfo.Display.VectorFont.ForeColor = IN.Forecolor;
                                    break;
                                case FontTypes.Bitmap:
                                    FontSettignInfo.Display.BitmapFont.BackColor = IN.Backcolor;
                                    FontSettignInfo.Display.BitmapFont.ForeColor = IN.Forecolor;
                                    break;
                            }

                            break;
                        }
                    }
                }

                if (TextFlow)
                    DrawingText(FontSettignInfo, gr, PData, DrawingBoundary, PROJECTDEFINE.BitmapFontInfo, str, false, DrawData.inputType);

                // Restores the saved colours so the next pass without a matching condition starts
                // from the configured ones.
                switch (FontSettignInfo.Display.FontType)
                {
                    case FontTypes.Vector:
                        FontSettignInfo.Display.VectorFont.BackColor = BackColor;
                        FontSettignInfo.Display.VectorFont.ForeColor = ForeColor;
                        break;
                    case FontTypes.Bitmap:
                        FontSettignInfo.Display.BitmapFont.BackColor = BackColor;
                        FontSettignInfo.Display.BitmapFont.ForeColor = ForeColor;
                        break;
                }             
            }       
            #endregion

            // Runs after background and text, so the base drawing is layered on top of both.
            FillNoneModeSelected(BackGroundSettignInfo, OUTLINE);
            base.OnRenderDrawing(gr, DrawingBoundary, isOnlyDrawing);

        }
        #region/---------------------------------- 작도화면에 데이터 그리는거 ----------------------------------
        /// <summary>
        /// Draws onto a drawing-screen canvas from data passed in, also replacing DrawData,
        /// ObjectData and PData on this instance. Index 0 keeps the configured colours; Index n
        /// from 1 upward uses condition n.
        /// </summary>
        public void OnRenderDrawingPreview(Canvas Parent, GraphicASCIIDisplay _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, int Index, bool isOnlyDrawing = false)
        {
            ObjectData = DrawData = _DrawData;

            PData = _PData;

            // The shadow goes on the supplied Parent canvas rather than on this shape.
            Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);

            Rect DrawingBoundary = new Rect();

            if (!isOnlyDrawing)
                DrawingBoundary = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                DrawingBoundary = ShapeExRenderSize;

            //배경
            FillSetting BackGroundSettignInfo = DrawData.GraphicLayer.Background[0];
            OUTLINE = DrawData.GraphicLayer.OutLine[0];
            CharSetting FontSettignInfo = DrawData.GraphicLayer.Char[0];


            bool SimulFlow = false;
            System.Drawing.Color BackColor = System.Drawing.Color.Empty;
            System.Drawing.Color ForeColor = System.Drawing.Color.Empty;

            if (Index >= 1)
            {
                if (DrawData.Conditions.Count != 0)
                {
                    // Clamps to the last condition: with 3 conditions, Index 5 becomes 3 and
                    // selects Conditions[2].
                    Index = DrawData.Conditions.Count <= Index ? DrawData.Conditions.Count : Index;

                    GraphicNumberDisplayConditions IN = DrawData.Conditions[Index - 1];
                    
                    SimulFlow = true;
                    switch (FontSettignInfo.Display.FontType)
                    {
                        case FontTypes.Vector:

                            // Saves the configured colours before overwriting them; for other font
                            // types nothing is saved or changed.
                            BackColor = FontSettignInfo.Display.VectorFont.BackColor;
                            ForeColor = FontSettignInfo.Display.VectorFont.ForeColor;

                            FontSettignInfo.Display.VectorFont.BackColor = IN.Backcolor;
                            FontSettignInfo.Display.VectorFont.ForeColor = IN.Forecolor;
                            break;
                        case FontTypes.Bitmap:

                            BackColor = FontSettignInfo.Display.BitmapFont.BackColor;
                            ForeColor = FontSettignInfo.Display.BitmapFont.ForeColor;

                            FontSettignInfo.Display.BitmapFont.BackColor = IN.Backcolor;
                            FontSettignInfo.Display.BitmapFont.ForeColor = IN.Forecolor;
                            break;
                    }


                }
            }

            if (BackGroundSettignInfo != null)
                SETBACK(BackGroundSettignInfo, gr, PData, DrawingBoundary, BlinkCnt);

            // Uses the same cycling text in every mode, so TextLength 3 gives "ABC".
            string ActualString = "";
            if (DrawData.TextLength != 0)
            {
                string[] tempstr = { "A", "B", "C", "D", "E" };
                int cnt = 0;
                for (int s = 0; s < DrawData.TextLength; s++)
                {
                    if (cnt == tempstr.Length)
                        cnt = 0;

                    ActualString += tempstr[cnt];
                    cnt++;
                }
            }

            DrawingText(FontSettignInfo, gr, PData, DrawingBoundary, PROJECTDEFINE.BitmapFontInfo, ActualString, false, DrawData.inputType);
    
            // Puts the saved colours back so a later preview with Index 0 shows the configured
            // colours.
            if (SimulFlow)
            {
                switch (FontSettignInfo.Display.FontType)
                {
                    case FontTypes.Vector:

                        FontSettignInfo.Display.VectorFont.BackColor = BackColor;
                        FontSettignInfo.Display.VectorFont.ForeColor = ForeColor;
                        break;
                    case FontTypes.Bitmap:
                        FontSettignInfo.Display.BitmapFont.BackColor = BackColor;
                        FontSettignInfo.Display.BitmapFont.ForeColor = ForeColor;

                        break;
                }
            }
         

            FillNoneModeSelected(BackGroundSettignInfo, OUTLINE);
            base.OnRenderDrawing(gr, DrawingBoundary, isOnlyDrawing);
        }
        #endregion
    }
}
