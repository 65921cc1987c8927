/*
 * Draws a word-message shape by choosing one of several background, text and outline slots and
 * painting it. At design time the slot comes from a project-wide index; during simulation it comes
 * from a device value or from the first matching condition. Load stores the layer and project,
 * builds the address list and calls RefreshItem, which copies key, group, angle, shadow and blink
 * onto the control and installs a text-refresh action. OnRenderDrawing picks the slot index,
 * paints its fill and text, sets the base outline, then calls FillNoneModeSelected and the base
 * drawing. Background, Char and OutLine are all read with the same index, so they act as parallel
 * slot lists.
 */
#region Using

using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows;
using DevExpress.Xpf.Core;

using GarphicDrawingPannelLibrary;
using GraphicDrawingPannelLibrary;
using LibrarySolution;
using sydetro;
using sydetro.Wpf;

#endregion

#region sybeTra

namespace ClientSolution
{
    public class GraphicWordMegEx : ShapeEx
    {
        /// <summary>
        /// Project data used for address lookup, filling and text drawing. It is set by Load or
        /// OnRenderDrawingPreview.
        /// </summary>
        ProjectData PData;

        /// <summary>
        /// Message layer being drawn. It must be set before the first render, since OnRenderDrawing
        /// reads its slot lists directly.
        /// </summary>
        public GraphicWordMeg DrawData;
        /// <summary>
        /// The project is stored before the address lookup that takes it. RefreshItem then applies
        /// the layer's settings and installs the refresh actions.
        /// </summary>
        public void Load(GraphicWordMeg _DrawData, ProjectData _PData)
        {
            ObjectData = DrawData = _DrawData;
            
            PData = _PData;

            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            RefreshItem();
        }
        /// <summary>
        /// Rebuilds the address list from the stored project and layer before the base class
        /// handles it.
        /// </summary>
        public override void RefreshAddress()
        {
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            base.RefreshAddress();
        }
        public override void RefreshItem()
        {
            // With no layer loaded, neither action is replaced and only the base refresh runs.
            if (DrawData != null)
            {
                Key = DrawData.GraphicLayer.ObjectKey;
                GroupKey = DrawData.GraphicLayer.GroupID;
                Angle = DrawData.GraphicLayer.Angle;

                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);
                Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);

                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;

                InvalidateVisual();

                SimulationRefreshAction = e =>
                {

                };
                // Redraws only when the layer has a non-null, non-empty Char list. Otherwise a
                // text refresh leaves the display unchanged.
                RefreshTextAction = e =>
                {
                    if (DrawData.GraphicLayer.Char != null)
                    {
                        if (DrawData.GraphicLayer.Char.Count > 0)
                            InvalidateVisual();
                    }
                };
            }

            base.RefreshItem();
        }

        protected override void OnRender(DrawingContext gr)
        {
            OnRenderDrawing(gr, ShapeExRenderSize);
        }
        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            // With isOnlyDrawing false the rect keeps its size but moves to (0,0). With true, the
            // given rect is used as is.
            Rect _layoutRect = new Rect();
            if (!isOnlyDrawing)
            {
                _layoutRect = new Rect(
                            0,
                            0,
                            ShapeExRenderSize.Width,
                            ShapeExRenderSize.Height
                        );
            }
            else
            {
                _layoutRect = ShapeExRenderSize;
            }
            FillSetting fillInfo = null;
            CharSetting charInfo = null;
            if (isSimulation == SimulationModes.NONE)
            {
                // An ALLIndex of -1 leaves fill and text null, so only FillNoneModeSelected and
                // the base drawing run. An index at or past the Background count wraps to slot 0,
                // so 5 with three backgrounds draws slot 0.
                int allIndex = PROJECTDEFINE.ALLIndex;
                switch (allIndex)
                {
                    case -1: break;
                    default:
                        if (allIndex >= DrawData.GraphicLayer.Background.Count)
                            allIndex = 0;
                        fillInfo = DrawData.GraphicLayer.Background[allIndex];
                        charInfo = DrawData.GraphicLayer.Char[allIndex];
                        base.OUTLINE = DrawData.GraphicLayer.OutLine[allIndex];
                        break;
                }
                if (fillInfo != null)
                    SETBACK(fillInfo, gr, PData, _layoutRect, BlinkCnt);
                if (charInfo != null)
                    DrawingText(charInfo, gr, PData, _layoutRect, PROJECTDEFINE.BitmapFontInfo);
            }
            else
            {
                // index stays 0 for selection modes and number types not handled below. The saved
                // colours start as Transparent and are replaced only for vector or bitmap fonts.
                int index = 0;
                System.Drawing.Color oriForeColor = System.Drawing.Color.Transparent;
                System.Drawing.Color oriBackColor = System.Drawing.Color.Transparent;
                switch (DrawData.MegSelected)
                {
                    case WordMessageSelected.VALUEMATCH:
                        // The device string read for the configured address is converted as a
                        // signed short for INT and BCD and as an unsigned short for UINT. Other
                        // number types leave index at 0.
                        string value = PROJECTDEFINE.SimulationManage.ReadDevice(DrawData.Address);
                        switch (DrawData.Address.NumberDataType)
                        {
                            case NumberDataType.INT: index = value.ToShort(); break;
                            case NumberDataType.UINT: index = value.ToUShort(); break;
                            case NumberDataType.BCD: index = value.ToShort(); break;
                        }
                        // Clamps to the slot range: with four backgrounds, a value of 7 draws slot
                        // 3 and a value of -2 draws slot 0.
                        if (index >= DrawData.GraphicLayer.Background.Count)
                        {
                            index = DrawData.GraphicLayer.Background.Count - 1;
                        }
                        else if (index <= 0)
                        {
                            index = 0;
                        }
                        fillInfo = DrawData.GraphicLayer.Background[index];
                        charInfo = DrawData.GraphicLayer.Char[index];
                        base.OUTLINE = DrawData.GraphicLayer.OutLine[index];
                        if (fillInfo != null)
                            SETBACK(fillInfo, gr, PData, _layoutRect, BlinkCnt);
                        if (charInfo != null)
                            DrawingText(charInfo, gr, PData, _layoutRect, PROJECTDEFINE.BitmapFontInfo);
                        break;
                    case WordMessageSelected.CONDITIONS:
                        bool blinkFlag = true;
                        GraphicWordMegConditions readCondition = null;
                        // The first condition that isNumberTranser accepts wins, and later ones
                        // are not checked. Condition i selects slot i + 1, which leaves slot 0 for
                        // when none matches; a match on Conditions[1] draws slot 2.
                        for (int i = 0; i < DrawData.Conditions.Count; i++)
                        {
                            GraphicWordMegConditions each = DrawData.Conditions[i];
                            if (PROJECTDEFINE.SimulationManage.isNumberTranser(each.Condition))
                            {
                                readCondition = each;
                                index = i + 1;
                                break;
                            }
                        }
                        // Blinking applies only to a matched condition. With no match, blinkFlag
                        // stays true and the text is always drawn.
                        if (readCondition != null)
                            blinkFlag = BlinkFunc.BlinkCheck(BlinkCnt, readCondition.Blink);

                        fillInfo = DrawData.GraphicLayer.Background[index];
                        charInfo = DrawData.GraphicLayer.Char[index];
                        // The slot's font colours are saved, overwritten with the condition's
                        // colours in the same CharSetting, and restored after drawing. The
                        // override therefore lasts only for this render, and the stored slot keeps
                        // its own colours.
                        switch (charInfo.Display.FontType)
                        {
                            case FontTypes.Vector:
                                oriBackColor = charInfo.Display.VectorFont.BackColor;
                                oriForeColor = charInfo.Display.VectorFont.ForeColor;
                                break;
                            case FontTypes.Bitmap:
                                oriBackColor = charInfo.Display.BitmapFont.BackColor;
                                oriForeColor = charInfo.Display.BitmapFont.ForeColor;
                                break;
                        }
                        if (readCondition != null)
                        {
                            switch (charInfo.Display.FontType)
                            {
                                case FontTypes.Vector:
                                    charInfo.Display.VectorFont.BackColor = readCondition.BackColor;
                                    charInfo.Display.VectorFont.ForeColor = readCondition.ForeColor;
                                    break;
                                case FontTypes.Bitmap:
                                    charInfo.Display.BitmapFont.BackColor = readCondition.BackColor;
                                    charInfo.Display.BitmapFont.ForeColor = readCondition.ForeColor;
                                    break;
                            }
                        }
                        base.OUTLINE = DrawData.GraphicLayer.OutLine[index];
                        if (fillInfo != null)
                            SETBACK(fillInfo, gr, PData, _layoutRect, BlinkCnt);
                        if (charInfo != null)
                        {
                            // When the blink check returns false, the text is skipped for this
                            // frame while the fill and outline are still applied.
                            if (blinkFlag)
                                DrawingText(charInfo, gr, PData, _layoutRect, PROJECTDEFINE.BitmapFontInfo);
                            switch (charInfo.Display.FontType)
                            {
                                case FontTypes.Vector:
                                    charInfo.Display.VectorFont.BackColor = oriBackColor;
                                    charInfo.Display.VectorFont.ForeColor = oriForeColor;
                                    break;
                                case FontTypes.Bitmap:
                                    charInfo.Display.BitmapFont.BackColor = oriBackColor;
                                    charInfo.Display.BitmapFont.ForeColor = oriForeColor;
                                    break;
                            }
                        }
                        break;
                }
            }
            // Runs on every path, including when fillInfo is still null.
            FillNoneModeSelected(fillInfo, base.OUTLINE);
            base.OnRenderDrawing(gr, _layoutRect, isOnlyDrawing);
        }
        /// <summary>
        /// Draws the slot chosen by the caller's Index instead of the project index or a device
        /// value, and stores the layer and project on the instance. -1 leaves fill and text null.
        /// An index past the end is clamped to the last slot rather than wrapped to 0, so 9 with
        /// four backgrounds draws slot 3. The shadow goes on the parent canvas.
        /// </summary>
        public void OnRenderDrawingPreview(Canvas Parent, GraphicWordMeg _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, int Index, bool isOnlyDrawing = false)
        {
            ObjectData = DrawData = _DrawData;

            PData = _PData;

            Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);

            Rect _layoutRect = new Rect();
            if (!isOnlyDrawing)
            {
                _layoutRect = new Rect(
                            0,
                            0,
                            ShapeExRenderSize.Width,
                            ShapeExRenderSize.Height
                        );
            }
            else
            {
                _layoutRect = ShapeExRenderSize;
            }
            FillSetting fillInfo = null;
            CharSetting charInfo = null;
            switch (Index)
            {
                case -1: break;
                default:
                    if (Index >= DrawData.GraphicLayer.Background.Count)
                        Index = DrawData.GraphicLayer.Background.Count - 1;
                    fillInfo = DrawData.GraphicLayer.Background[Index];
                    charInfo = DrawData.GraphicLayer.Char[Index];
                    base.OUTLINE = DrawData.GraphicLayer.OutLine[Index];
                    break;
            }
            // The fill is painted only for a non-null slot entry. The text, FillNoneModeSelected
            // and the base drawing follow in the same order as in OnRenderDrawing.
            if (fillInfo != null)
                SETBACK(fillInfo, gr, PData, _layoutRect, BlinkCnt);
            DrawingText(charInfo, gr, PData, _layoutRect, PROJECTDEFINE.BitmapFontInfo);
            FillNoneModeSelected(fillInfo, base.OUTLINE);
            base.OnRenderDrawing(gr, _layoutRect, isOnlyDrawing);
        }
    }
}

#endregion
