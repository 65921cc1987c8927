/*
 * Turns indicator items into screen output: number displays, date/time labels, point and range
 * trend bars, screen-switch buttons and animations. Each item has a calculate step and a draw
 * step. The calculate methods fill the item's display state: they reset or default values, ask the
 * host for data through FireItemSerachData, and put in fixed sample values when isSampleData is
 * set. The draw methods read that state and use the item's own layer rectangle when given an
 * all-zero area. Bars, switches and animations are painted only in WPF; in GDI their hosted
 * WinForms panel is moved and sized instead, and every GDI draw sits between Var.RenderTempData
 * and Var.RenderTempResetData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows;
using System.Windows.Media;
using System.Drawing;
using System.Drawing.Drawing2D;

using static sydetro.iasm;
namespace sydetro.Type
{
    public static partial class System_Drawing
    {
        /// <summary>
        /// Builds a .NET custom numeric format string from the item's format settings. When
        /// UsedSystemSetting is on, the key's own ValueFormat is used, or "" when no key was found;
        /// double.ToString treats "" as the general format. Otherwise Normal builds integer and
        /// fraction placeholders and Exponential builds a mantissa and exponent pattern. Any other
        /// DisplayType leaves "".
        /// </summary>
        public static string NumberFormat(BD_NumberFormat Value, KeySetting KValue)
        {
            string rst = "";
            if(Value.UsedSystemSetting)
            {
                if (KValue != null) rst = KValue.ValueFormat;
            }
            else
            {
                switch (Value.DisplayType)
                {
                    case BD_NumberFormatTypes.Normal:
                        // Zero-fill mode puts UpCount zeros before the point and DownCount zeros
                        // after it, so short numbers are padded. Example: UpCount 5, DownCount 2
                        // and UsedComma give "00000", then "00,000", then "00,000.00".
                        if(Value.UsedFillZero)
                        {
                            string p1 = "";
                            string p2;
                            for(int i = 0; i < Value.UpCount; i++) p1 += "0";
                            if(Value.UsedComma)
                            {
                                if (Value.UpCount <= 3) { }
                                else
                                {
                                    // The comma is inserted once, three places from the right. In
                                    // .NET one comma between digit placeholders turns on grouping
                                    // every three digits, so UpCount 7 yields "0000,000" and
                                    // 1234567 prints as "1,234,567".
                                    int m = p1.Length - 3;
                                    if (m >= 0) p1 = p1.Insert(m, ",");
                                }
                            }

                            p2 = "";
                            for(int i = 0; i < Value.DownCount; i++) p2 += "0";
                            if (Value.UsedComma)
                            {
                                // With grouping on and one to three integer zeros, the pattern is
                                // widened to "0,000", so UpCount 2 still pads 5 to "0,005".
                                // UpCount 0 leaves the integer part empty, and "" is not in this
                                // list.
                                if (p1 == "0" || p1 == "00" || p1 == "000") p1 = "0,000";
                            }
                            // With no fraction digits the pattern has no decimal point, e.g.
                            // "00,000".
                            if (Value.DownCount == 0)
                            {
                                rst = p1;
                            }
                            else
                            {
                                rst = p1 + "." + p2;
                            }
                        }
                        else
                        {
                            // Without zero fill, fraction digits are optional "#" placeholders, so
                            // trailing zeros drop. Exactly one fraction digit is forced to "0" so
                            // it always shows. Example: DownCount 3 with comma gives "#,##0.###"
                            // and 2.5 prints as "2.5"; DownCount 1 gives "#,##0.0" and 2 prints as
                            // "2.0".
                            string p2 = "";
                            for (int i = 0; i < Value.DownCount; i++) p2 += "#";
                            if (Value.DownCount == 1) p2 = "0";
                            if(Value.UsedComma)
                            {
                                rst = "#,##0." + p2;
                            }
                            else
                            {
                                rst = "#0." + p2;
                            }
                        }
                        
                        break;
                    case BD_NumberFormatTypes.Exponential:
                        // Exponential uses Exp_UpCount zeros for the mantissa's integer part and
                        // Exp_DownCount zeros for the exponent, each at least one zero. The
                        // mantissa keeps up to three optional fraction digits, and "E+" always
                        // prints the exponent sign. Example: counts 0 and 0 give "0.###E+0", so
                        // 15000 prints as "1.5E+4".
                        string p3 = "";
                        for (int i = 0; i < Value.Exp_UpCount; i++) p3 += "0";
                        if (p3.IsNullOrEmpty()) p3 += "0";
                        string p4 = "";
                        for (int i = 0; i < Value.Exp_DownCount; i++) p4 += "0";
                        if (p4.IsNullOrEmpty()) p4 += "0";

                        rst = p3 + ".###E+" + p4;
                        break;
                }
            }
            return rst;
        }
        
        /// <summary>
        /// Returns null for missing key info instead of passing null on to BD_DEFINE.GetKeySetting.
        /// Callers treat a null result as an item with no bound key.
        /// </summary>
        private static KeySetting FindKeySetting(BD_Keyinfo Value)
        {
            if (Value == null) return null;
            return BD_DEFINE.GetKeySetting(Value);
        }
        
        
        /// <summary>
        /// Chooses which graphics layer a paint uses. In GDI mode, the shared script results may
        /// hold an entry under this layer's ObjectKey with a Resultindex inside its Value list;
        /// then that result's DrawInfo replaces the layer. In every other case, such as WPF mode or
        /// an index of -1, the passed layer comes back unchanged, so the result is the passed layer
        /// whenever no script result applies.
        /// </summary>
        public static BD_GraphicsLayer ScriptDataCheck(ItemPaintArgs paint, BD_GraphicsLayer Checkgr)
        {
            BD_GraphicsLayer pGr = null;
            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                // The null and empty checks come before ContainsKey, so a layer set with no script
                // data skips the lookup.
                if(Checkgr.Common.TotalScriptDatas != null && Checkgr.Common.TotalScriptDatas.Count != 0)
                {
                    if (Checkgr.Common.TotalScriptDatas.ContainsKey(Checkgr.ObjectKey))
                    {
                        BD_ScriptInfo p1 = Checkgr.Common.TotalScriptDatas[Checkgr.ObjectKey];
                        // Both bounds are checked, so a Resultindex of -1 or one equal to the list
                        // count never indexes the list.
                        if (p1.Resultindex >= 0 && p1.Resultindex < p1.Value.Count)
                        {
                            pGr = p1.Value[p1.Resultindex].DrawInfo;
                        }
                    }
                }
            }
            
            if (pGr == null) pGr = Checkgr;
            return pGr;
        }

        /// <summary>
        /// Places a hosted WinForms control over the item. AddPointAndZoomSize moves and scales the
        /// WPF rectangle using the paint's gData, and the result is applied to the control. The
        /// position is truncated by the int cast, so X 12.7 becomes 12, while width and height
        /// first go through MathEx.RoundUp to zero places. A null control is ignored.
        /// </summary>
        private static void UIRefresh(ItemPaintArgs paint, Rect DrawAreaWPF, System.Windows.Forms.Control Pannel)
        {
            Rect DrawArea = paint.AddPointAndZoomSize(DrawAreaWPF, paint.gData);
            if(Pannel != null)
            {
                Pannel.Location = new System.Drawing.Point((int)DrawArea.X, (int)DrawArea.Y);
                Pannel.Width = (int)MathEx.RoundUp(DrawArea.Width, 0);
                Pannel.Height = (int)MathEx.RoundUp(DrawArea.Height, 0);
            }
        }

        
        /// <summary>
        /// 숫자표시 계산
        /// </summary>
        /// <param name="item"></param>
        public static void BD_NumberDisplayCalCul(ItemPaintArgs paint, BD_NumberDisplay item)
        {
            // Value and Unit are cleared first, so a missing key or unit never leaves text from an
            // earlier pass.
            item.Value = "";
            item.Unit = "";

            // The key lookup must come before formatting, because NumberFormat needs the key when
            // the item follows the system setting.
            KeySetting pKey = FindKeySetting(item.KeyInfo);
            if (pKey != null)
            {
                // With a bound key the host is asked to search data for this item. When paint is
                // null no search is fired and RealValue keeps whatever it held.
                if(paint != null) paint.FireItemSerachData(new BD_DataGetInfo(BD_DataGetInfo_SearchType.Object, BD_DEFINE.TargetBar_CheckType(item), item));
            }
            else
            {
                // With no bound key the value is marked missing, so below it shows as "-" unless
                // sample data replaces it.
                item.RealValue = double.NaN;
            }

            // In sample mode a NaN or infinite value becomes 12345 so the preview shows digits; a
            // real value is kept.
            if (item.isSampleData)
            {
                if (item.RealValue.isNaNOrInfinity())
                    item.RealValue = 12345;
            }

            // If this yields "", ToString falls back to the general format.
            string formatS = NumberFormat(item.Format, pKey);


            if (item.RealValue.isNaNOrInfinity())
            {
                item.Value = "-";
            }
            else
            {
                // Example: RealValue 1234.5 with "#,##0.###" gives "1,234.5" in a culture with
                // comma grouping. With iteration on, "42" with count 5 and character '*' becomes
                // "***42". Only the first character of IterationChar is used, and a string already
                // at least IterationCount long is left as it is.
                item.Value = item.RealValue.ToString(formatS);
                // 반복문자: the value is filled on the left with the repeat character up to IterationCount places.
                if (item.Iteration != null && item.Iteration.UsedIteration && !item.Iteration.IterationChar.IsNullOrEmpty())
                    item.Value = item.Value.PadLeft(item.Iteration.IterationCount, item.Iteration.IterationChar[0]);
                
            }

            // The system unit comes from the key's OutputUnit, so without a key the unit stays "".
            // Otherwise DisplayUnit is used only while ShowUnit is on.
            if(item.UsedSystemUnit)
            {
                if(pKey != null) item.Unit = pKey.OutputUnit;
            }
            else
            {
                if(item.ShowUnit)
                    item.Unit = item.DisplayUnit;
                else
                    item.Unit = "";
            }
        }

        /// <summary>
        /// 숫자표시 그리기
        /// </summary>
        /// <param name="paint"></param>
        /// <param name="DrawArea"></param>
        /// <param name="item"></param>
        ///  <param name="SystemMargin">고정영역</param>
        public static void BD_NumberDisplayDraw(ItemPaintArgs paint, Rect DrawArea, BD_NumberDisplay item, BDEditorData Data, float SystemMargin = 4)
        {
            BD_NumberDisplay pItem = item;
            // Reset to 0 at the start of every number draw, before any text is measured.
            paint.GDIFontHideSize = 0;
            // Only an all-zero area switches to the item's own layer rectangle; a zero width with
            // a nonzero height is kept as given.
            if(DrawArea.Width == 0 && DrawArea.Height == 0)
            {
                DrawArea = new Rect(pItem.GraphicLayer.Rect_X, pItem.GraphicLayer.Rect_Y, pItem.GraphicLayer.Rect_Width, pItem.GraphicLayer.Rect_Height);
            }

            Rect drawingArea = DrawArea;

            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempData(paint.g);
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }

            // 텍스트에 대한 스타일
            Font drawStyle = BD_CharDisplayTrnasFont(pItem.NumberChar);
            Font drawUnitStyle = BD_CharDisplayTrnasFont(pItem.UnitChar);

            SizeF drawValueSize;
            drawValueSize = new SizeF();
            // Full mode measures with MeasureStringPixel, otherwise with MeasureString and the
            // shared centred format. The unit below is measured the same way.
            if(pItem.NumberChar.isFull)
            {
                drawValueSize = paint.MeasureStringPixel(pItem.Value, drawStyle, null);
            }
            else
            {
                drawValueSize = paint.MeasureString(pItem.Value, drawStyle, AllCenterFormat);
            }

            SizeF drawUnitSize;
            drawUnitSize = new SizeF();
            if (pItem.UnitChar.isFull)
            {
                drawUnitSize = paint.MeasureStringPixel(pItem.Unit, drawUnitStyle, null);
            }
            else
            {
                drawUnitSize = paint.MeasureString(pItem.Unit, drawUnitStyle, AllCenterFormat);
            }

            SizeF drawObjSize;
            drawObjSize = new SizeF();

            // Block width is the value width, plus the gap and the unit width when ShowUnit is on.
            // Block height is the taller of value and unit, even when the unit is hidden.
            drawObjSize.Width += drawValueSize.Width;



            drawObjSize.Height = Math.Max(drawValueSize.Height, drawUnitSize.Height);

            // The value-to-unit gap is UnitMargin as is in full mode and converted by MeasureWidth
            // otherwise. It stays 0 when the unit is hidden.
            float minInterval = 0; //1기준(GDI는 pixel기준)
            if (pItem.ShowUnit)
            {
                if (pItem.NumberChar.isFull)
                    minInterval = (float)pItem.UnitMargin;
                else
                    minInterval = (float)paint.MeasureWidth((float)pItem.UnitMargin);
                drawObjSize.Width += minInterval;

                drawObjSize.Width += drawUnitSize.Width;
            }
            else
            {
            }


            // The whole value-plus-unit block is aligned inside the area. Left, Right, Top and
            // Bottom keep SystemMargin from the edge; Center and Middle ignore it. Example: area X
            // 100, width 200, block width 80 and the default margin 4 give Left 104, Center 160
            // and Right 216.
            System.Windows.Point setP = new System.Windows.Point();
            switch (item.AlignHori)
            {
                case BD_HAlign.Left:
                    setP.X = SystemMargin + drawingArea.X;
                    break;
                case BD_HAlign.Center:
                    setP.X = drawingArea.X + drawingArea.Width * 0.5 - drawObjSize.Width * 0.5;
                    break;
                case BD_HAlign.Right:
                    setP.X = drawingArea.Right - drawObjSize.Width - SystemMargin;
                    break;

            }
            switch (item.AlignVerti)
            {
                case BD_VAlign.Top:
                    setP.Y = SystemMargin + drawingArea.Y;
                    break;
                case BD_VAlign.Middle:
                    setP.Y = drawingArea.Y + drawingArea.Height * 0.5 - drawObjSize.Height * 0.5;
                    break;
                case BD_VAlign.Bottom:
                    setP.Y = drawingArea.Bottom - drawObjSize.Height - SystemMargin;
                    break;

            }

            // Value and unit rectangles both take the full block height, so text of different
            // sizes shares one band.
            Rect drawTotalRt = new Rect(setP.X, setP.Y, drawObjSize.Width, drawObjSize.Height);

            Rect drawValueRt = new Rect(setP.X, setP.Y, drawValueSize.Width, drawObjSize.Height);

            // The unit rectangle starts after the value's right edge plus the gap, e.g. value at
            // 160, width 50 and gap 6 put the unit at 216.
            Rect drawUnitRt = new Rect(drawValueRt.Right + minInterval, setP.Y, drawUnitSize.Width, drawObjSize.Height);






            BD_LineSetting outline;
            switch (pItem.DisplayStyle)
            {
                case BD_NumberInputStyle.Normal:
                    // The value background fills only the value rectangle and is clipped to the
                    // item area, so an oversized number cannot paint outside it.
                    paint.SetClip(drawingArea);
                    paint.FillRectangle(new System.Drawing.SolidBrush(pItem.NumberChar.BackColor), drawValueRt);
                    paint.ResetClip();

                    if(pItem.NumberChar.isFull)
                    {
                        float rCalsize = 0;
                        // FullMode_GDIWPFTextSizeSame takes rCalsize and drawValueRt by ref, and
                        // their results feed DrawStringFull. The text box is centred in the block
                        // vertically and then shifted down by a tenth of the measured text height.
                        FullMode_GDIWPFTextSizeSame(paint.g, drawValueSize, pItem.Value, drawStyle, ref rCalsize, ref drawValueRt);
                        paint.DrawStringFull(pItem.Value, drawStyle.Name, drawStyle.Style, new System.Drawing.SolidBrush(pItem.NumberChar.ForeColor), new Rect(drawValueRt.X, drawTotalRt.Y + drawTotalRt.Height * 0.5 - drawValueSize.Height * 0.5 + drawValueSize.Height * 0.1, drawValueRt.Width, drawValueRt.Height), 0, new Rect?(drawingArea), rCalsize, new StringFormat(StringFormat.GenericTypographic) { Alignment = StringAlignment.Center, FormatFlags = StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoClip }, BD_HAlign.Center);
                    }
                    else
                    {
                        double checkW = drawValueRt.X;
                        // For GDI the anchor x moves to the middle of the value width, to match
                        // the centred StringFormat; for WPF the left edge is passed.
                        if (paint.DrawType == BDEditorDrawTypes.GDI) checkW += drawValueSize.Width * 0.5f;
                        var defaultFormat = new StringFormat(StringFormat.GenericTypographic) { Alignment = StringAlignment.Center };
                        paint.DrawString(pItem.Value, drawStyle, new System.Drawing.SolidBrush(pItem.NumberChar.ForeColor), new System.Windows.Point(checkW, drawValueRt.Y + drawValueSize.Height * 0.1), drawingArea, defaultFormat, BD_HAlign.Center);
                    }

                    break;
                #region 디지털숫자 표시
                case BD_NumberInputStyle.Segment:
                    // Segment stroke width starts at a quarter of the font size, so size 20 gives
                    // 5. It is converted with MeasureWidth unless the number is in full mode.
                    double draw7lineSize = drawStyle.Size * 0.25;
                    if(!pItem.NumberChar.isFull)
                        draw7lineSize = paint.MeasureWidth(draw7lineSize);

                    // Height is cut to 80% and the top moved down by 10% of the new height. A
                    // 50-high rectangle becomes 40 high and starts 4 lower, leaving 6 below.
                    drawValueRt.Height = drawValueRt.Height * 0.8f;
                    drawValueRt.Y = drawValueRt.Y + drawValueRt.Height * 0.1f;
                    // Segments are drawn over a transparent base with the number's back and fore
                    // colours, clipped against the item area.
                    paint.Draw7ArraySegmentAuto(drawValueRt, drawingArea, pItem.Value, System.Drawing.Color.Transparent, pItem.NumberChar.BackColor, pItem.NumberChar.ForeColor, 2, draw7lineSize);
                    break;
                    #endregion
            }
            
            // The unit is drawn only while ShowUnit is on, with its background clipped to the item
            // area like the value's.
            if (pItem.ShowUnit)
            {
                paint.SetClip(drawingArea);
                paint.FillRectangle(new System.Drawing.SolidBrush(pItem.UnitChar.BackColor), drawUnitRt);
                paint.ResetClip();

                
                if (pItem.UnitChar.isFull)
                {
                    float rCalsize = 0;
                    FullMode_GDIWPFTextSizeSame(paint.g, drawUnitSize, pItem.Unit, drawUnitStyle, ref rCalsize, ref drawUnitRt);
                    // Full-mode unit text is placed from the unit rectangle's bottom up by its
                    // measured height, plus a tenth of that height. Its foot therefore lines up
                    // with the bottom of the block.
                    paint.DrawStringFull(pItem.Unit, drawUnitStyle.Name, drawUnitStyle.Style, new System.Drawing.SolidBrush(pItem.UnitChar.ForeColor),new Rect(drawUnitRt.X, drawUnitRt.Bottom - drawUnitSize.Height + drawUnitSize.Height * 0.1, drawUnitRt.Width, drawUnitRt.Height), 0, new Rect?(drawingArea), rCalsize, new StringFormat(StringFormat.GenericTypographic) { Alignment = StringAlignment.Center, FormatFlags = StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoClip }, BD_HAlign.Center);
                }
                else
                {
                    // The non-full unit uses Near alignment, anchored at the unit rectangle's left
                    // edge and at its bottom minus the measured height.
                    double checkW = drawUnitRt.X;
                    if (paint.DrawType == BDEditorDrawTypes.GDI) checkW += drawUnitSize.Width * 0.5f;
                    var defaultFormat = new StringFormat(StringFormat.GenericTypographic) { Alignment = StringAlignment.Near };
                    paint.DrawString(pItem.Unit, drawUnitStyle, new System.Drawing.SolidBrush(pItem.UnitChar.ForeColor), new System.Windows.Point(drawUnitRt.X, drawUnitRt.Bottom - drawUnitSize.Height), drawingArea, defaultFormat, BD_HAlign.Center);
                }
            }

            // The outline is drawn last, around the whole item area, so it lies over the value and
            // unit backgrounds.
            outline = pItem.GraphicLayer.OutLine;
            if (outline != null && outline.LineUse) paint.DrawRectangle(drawingArea, outline.LineColor, outline.LineThickness, outline.LineDashStyle);

            // Pairs with RenderTempData at the start; both GDI branches above fall through to this
            // reset.
            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempResetData(paint.g);
            }

            #region 미리보기시 영역
            // In the normal view type the item area is handed to the itemGeometry callback as a
            // rectangle; other view types skip it.
            if (paint.isPreviewDrawing == BDEditorViewTypes.Normal)
            {
                if(paint.itemGeometry != null)
                {
                    paint.itemGeometry(new List<Geometry> { new RectangleGeometry() { Rect = drawingArea } });
                }
            }
            #endregion

        }


        /// <summary>
        /// 날짜/시간 계산
        /// </summary>
        /// <param name="paint"></param>
        /// <param name="item"></param>
        public static void BD_DateTimeCalCul(ItemPaintArgs paint, BD_DateTime item)
        {
            string rst = "";
            // Live items ask the host for data, and this method does not set Value for them.
            // Sample items show the current time formatted by DisplayDateTime, so the preview
            // changes on every calculation.
            if (!item.isSampleData)
            {
                if(paint != null) paint.FireItemSerachData(new BD_DataGetInfo(BD_DataGetInfo_SearchType.Object, BD_DEFINE.TargetBar_CheckType(item), item));
            }
            else
            {
                item.Value = DisplayDateTime(DateTime.Now, item.DateTimeDisplay, false);
            }
        }
        /// <summary>
        /// 날짜/시간 그리기
        /// </summary>
        /// <param name="paint"></param>
        /// <param name="DrawArea"></param>
        /// <param name="item"></param>
        public static void BD_DateTimeDraw(ItemPaintArgs paint, Rect DrawArea, BD_DateTime item, BDEditorData Data)
        {
            BD_DateTime pItem = item;
            // An all-zero area means no target was given, so the item's layer rectangle is used.
            if (DrawArea.Width == 0 && DrawArea.Height == 0)
            {
                DrawArea = new Rect(pItem.GraphicLayer.Rect_X, pItem.GraphicLayer.Rect_Y, pItem.GraphicLayer.Rect_Width, pItem.GraphicLayer.Rect_Height);
            }

            Rect drawingArea = DrawArea;

            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempData(paint.g);
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }

            //배경색,선
            BD_FillSetting fill = pItem.GraphicLayer.Background;
            // The background fills the whole area first, using the layer's fill and angle through
            // TransFillBrush. The value text is drawn after it as static character data with the
            // item's Char display settings, so the text stays on top.
            paint.FillRectangle(TransFillBrush(paint, drawingArea, fill, pItem.GraphicLayer.Angle), drawingArea);

            //텍스트 그리기
            DrawBD_CharSetting(item.GraphicLayer.Angle, new BD_CharSetting { Data = new BD_CharData { StaticText = pItem.Value, DataType = BD_CharDataType.StaticData }, Display = pItem.Char }, drawingArea, paint, Data, "");
            //윤곽선
            BD_LineSetting outline = pItem.GraphicLayer.OutLine;
            // The outline follows the text, so it lies above both background and text.
            Rect temprt = new Rect();
            if (outline != null && outline.LineUse) temprt = paint.DrawRectangle(drawingArea, outline.LineColor, outline.LineThickness, outline.LineDashStyle);
            

            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempResetData(paint.g);
            }

            #region 미리보기시 영역
            if (paint.isPreviewDrawing == BDEditorViewTypes.Normal)
            {
                if (paint.itemGeometry != null)
                {
                    paint.itemGeometry(new List<Geometry> { new RectangleGeometry() { Rect = drawingArea } });
                }
            }
            #endregion
        }

        /// <summary>
        /// 지점 추이 바 계산
        /// </summary>
        /// <param name="paint"></param>
        /// <param name="item"></param>
        public static void BD_PointBarCalCul(ItemPaintArgs paint, BD_PointBar item)
        {
            // Navigation and range buttons are rebuilt in the normal mouse state on every
            // calculation, which replaces any earlier button state. The range caption comes from
            // the app resources.
            item.btn_First = new DrawButtonInfo("◀|", MouseEventFlag.MouseNormal);
            item.btn_Last = new DrawButtonInfo("|▶", MouseEventFlag.MouseNormal);
            item.btn_Before = new DrawButtonInfo("◀", MouseEventFlag.MouseNormal);
            item.btn_Next = new DrawButtonInfo("▶", MouseEventFlag.MouseNormal);
            item.btn_RangeSetting = new DrawButtonInfo(iasm.Module.GetAppResource("범위"), MouseEventFlag.MouseNormal);
            
            if (!item.isSampleData)
            {
                // DateTime.MaxValue marks an unset time. If either end is unset, a live bar gets a
                // one-hour window starting now.
                if (item.Startdt == DateTime.MaxValue || item.Enddt == DateTime.MaxValue)
                {
                    item.Startdt = DateTime.Now;
                    item.Enddt = DateTime.Now.AddHours(1);
                }
            }
            else
            {
            }

            if (!item.isSampleData)
            {
                // The search asks for point data for this bar; with a null paint nothing is
                // requested.
                if (paint != null)
                    paint.FireItemSerachData(new BD_DataGetInfo(BD_DataGetInfo_SearchType.PointorRange, BD_DEFINE.TargetBar_CheckType(item), item) {
                        SearchData = new SearchBdDataInfo() { Type = SearchBdDataTypes.PointData }
                    });
            }

            // MaxValue and MinValue mark unset axis limits, which become 0 to 10 on the left and 0
            // to 20 on the right. This runs before the sample block, so an unset sample item under
            // Auto ends at 0 to 10, not 0 to 100, because its limits are no longer both 0.
            if (item.LeftYmin == double.MaxValue) item.LeftYmin = 0.0;
            if (item.LeftYmax == double.MinValue) item.LeftYmax = 10.0;

            if (item.RightYmin == double.MaxValue) item.RightYmin = 0.0;
            if (item.RightYmax == double.MinValue) item.RightYmax = 20.0;

            if (!item.isSampleData)

            {
            }
            else
            {
                // In sample mode the left limits follow Yaxis.XScale and the right limits
                // Yaxis.YScale. Auto replaces only a 0 to 0 range with 0 to 100; Manual copies the
                // configured Min and Max.
                switch (item.Yaxis.XScale.ScaleType)
                {
                    case BD_AxisScaleTypes.Auto:
                        if (item.LeftYmin == 0 && item.LeftYmax == 0)
                        {
                            item.LeftYmin = 0;
                            item.LeftYmax = 100;
                        }
                        break;
                    case BD_AxisScaleTypes.Manual:
                        item.LeftYmin = item.Yaxis.XScale.Min;
                        item.LeftYmax = item.Yaxis.XScale.Max;
                        break;
                }

                switch (item.Yaxis.YScale.ScaleType)
                {
                    case BD_AxisScaleTypes.Auto:
                        if (item.RightYmin == 0 && item.RightYmax == 0)
                        {
                            item.RightYmin = 0;
                            item.RightYmax = 100;
                        }
                        break;
                    case BD_AxisScaleTypes.Manual:
                        item.RightYmin = item.Yaxis.YScale.Min;
                        item.RightYmax = item.Yaxis.YScale.Max;
                        break;
                }

                // A sample item with an unset start gets a one-day window from now, and Enddt is
                // overwritten even if it was set.
                if (item.Startdt == DateTime.MaxValue)
                {
                    item.Startdt = DateTime.Now;
                    item.Enddt = item.Startdt.AddDays(1);
                }
            }
        }

        /// <summary>
        /// 지점 추이 바 그리기
        /// </summary>
        /// <param name="paint"></param>
        /// <param name="DrawArea"></param>
        /// <param name="item"></param>
        public static void BD_PointBarDraw(ItemPaintArgs paint, Rect DrawArea, BD_PointBar item, BDEditorData Data)
        {
            BD_PointBar pItem = item;

            // An all-zero area means no target was given, so the item's layer rectangle is used.
            if (DrawArea.Width == 0 && DrawArea.Height == 0)
            {
                DrawArea = new Rect(pItem.GraphicLayer.Rect_X, pItem.GraphicLayer.Rect_Y, pItem.GraphicLayer.Rect_Width, pItem.GraphicLayer.Rect_Height);
            }

            Rect drawingArea = DrawArea;

            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempData(paint.g);
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }

            switch (paint.DrawType)
            {
                case BDEditorDrawTypes.WPF:
                    // In WPF, an area under 720 wide or under 70 high gets a white box with a
                    // centred resource message instead of the chart.
                    if (drawingArea.Width < 720 || drawingArea.Height < 70)
                    {
                        paint.FillRectangle(System.Drawing.Brushes.White, drawingArea);
                        BD_DrawTextDraw(paint, drawingArea, new BD_DrawText()
                        {
                            GraphicLayer = new BD_GraphicsLayer()
                            {
                                Char = new BD_CharSetting()
                                {
                                    Data = new BD_CharData() { DataType = BD_CharDataType.StaticData, StaticText = Module.GetAppResource("크기가 작습니다.") },
                                    Display = new BD_CharDisplay() { ForeColor = System.Drawing.Color.Black, FontName = "나눔고딕", FontSizes = 10, HorizontalAlign = BD_HAlign.Center, VertialAlign = BD_VAlign.Middle }
                                }
                            }
                        }, Data);
                    }
                    else
                    {
                        // The x scale is fixed at 0 to 100 with the time span Startdt to Enddt,
                        // the left scale runs LeftYmin to LeftYmax, and the right scale is y1Min
                        // to y1Max. Rulers go in the order X large, X small, then Yaxis X large
                        // and small for the left, then Yaxis Y large and small for the right.
                        paint.DrawPointBar(drawingArea, item,
                            new MathMainData(0, 100, pItem.LeftYmin, pItem.LeftYmax)
                            {
                                xdtMin = item.Startdt,
                                xdtMax = item.Enddt,
                                y1Max = pItem.RightYmax,
                                y1Min = pItem.RightYmin // 돌리기전
                            },
                            TransGraphXYRulerGDI(pItem.Xaxis.XLargeRuler),
                            TransGraphXYRulerGDI(pItem.Xaxis.XSmallRuler),
                            TransGraphXYRulerGDI(pItem.Yaxis.XLargeRuler),
                            TransGraphXYRulerGDI(pItem.Yaxis.XSmallRuler),
                            TransGraphXYRulerGDI(pItem.Yaxis.YLargeRuler),
                            TransGraphXYRulerGDI(pItem.Yaxis.YSmallRuler), Data);
                    }
                    break;
                case BDEditorDrawTypes.GDI:
                    // GDI draws nothing here; it only moves and sizes the hosted panel over the
                    // area.
                    UIRefresh(paint, drawingArea, pItem.Pannel);
                    break;
            }

            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempResetData(paint.g);
            }
            #region 미리보기시 영역
            if (paint.isPreviewDrawing == BDEditorViewTypes.Normal)
            {
                if (paint.itemGeometry != null)
                {
                    paint.itemGeometry(new List<Geometry> { new RectangleGeometry() { Rect = drawingArea } });
                }
            }
            #endregion
        }

        /// <summary>
        /// 범위추이바 계산
        /// </summary>
        /// <param name="paint"></param>
        /// <param name="item"></param>
        public static void BD_RangeBarCalCul(ItemPaintArgs paint, BD_RangeBar item, BDEditorData Data)
        {
            // Only the range button exists here, rebuilt with a resource caption on each call.
            item.btn_RangeSetting = new DrawButtonInfo(Module.GetAppResource("검색 범위"), MouseEventFlag.MouseNormal);
            if (!item.isSampleData)
            {
                // Unlike the point bar, the one-hour default applies only when both ends are
                // unset. With one end set, the other stays MaxValue.
                if (item.Startdt == DateTime.MaxValue && item.Enddt == DateTime.MaxValue)
                {
                    item.Startdt = DateTime.Now;
                    item.Enddt = DateTime.Now.AddHours(1);
                }
            }

            
            if (!item.isSampleData)
            {
                // The search asks for range data for this bar; with a null paint nothing is
                // requested.
                if (paint != null)
                    paint.FireItemSerachData(new BD_DataGetInfo(BD_DataGetInfo_SearchType.PointorRange, BD_DEFINE.TargetBar_CheckType(item), item) {
                        SearchData = new SearchBdDataInfo() { Type = SearchBdDataTypes.RangeData }
                    });
            }

            // The same unset markers become 0 to 10 on the left and 0 to 20 on the right, before
            // the sample block reads them.
            if (item.LeftYmin == double.MaxValue) item.LeftYmin = 0.0;
            if (item.LeftYmax == double.MinValue) item.LeftYmax = 10.0;

            if (item.RightYmin == double.MaxValue) item.RightYmin = 0.0;
            if (item.RightYmax == double.MinValue) item.RightYmax = 20.0;

            if (!item.isSampleData)

            {
            }
            else
            {
                // In sample mode the left limits follow Yaxis.XScale and the right limits
                // Yaxis.YScale; Auto replaces only 0 to 0 with 0 to 100, Manual copies Min and
                // Max.
                switch (item.Yaxis.XScale.ScaleType)
                {
                    case BD_AxisScaleTypes.Auto:
                        if (item.LeftYmin == 0 && item.LeftYmax == 0)
                        {
                            item.LeftYmin = 0;
                            item.LeftYmax = 100;
                        }
                        break;
                    case BD_AxisScaleTypes.Manual:
                        item.LeftYmin = item.Yaxis.XScale.Min;
                        item.LeftYmax = item.Yaxis.XScale.Max;
                        break;
                }

                switch (item.Yaxis.YScale.ScaleType)
                {
                    case BD_AxisScaleTypes.Auto:
                        if (item.RightYmin == 0 && item.RightYmax == 0)
                        {
                            item.RightYmin = 0;
                            item.RightYmax = 100;
                        }
                        break;
                    case BD_AxisScaleTypes.Manual:
                        item.RightYmin = item.Yaxis.YScale.Min;
                        item.RightYmax = item.Yaxis.YScale.Max;
                        break;
                }

                // A sample item with an unset start gets a one-day window from now, overwriting
                // Enddt.
                if (item.Startdt == DateTime.MaxValue)
                {
                    item.Startdt = DateTime.Now;
                    item.Enddt = item.Startdt.AddDays(1);
                }
            }
        }
        /// <summary>
        /// 범위추이바 그리기
        /// </summary>
        /// <param name="paint"></param>
        /// <param name="DrawArea"></param>
        /// <param name="item"></param>
        public static void BD_RangeBarDraw(ItemPaintArgs paint, Rect DrawArea, BD_RangeBar item, BDEditorData Data)
        {
            BD_RangeBar pItem = item;

            if (DrawArea.Width == 0 && DrawArea.Height == 0)
            {
                DrawArea = new Rect(pItem.GraphicLayer.Rect_X, pItem.GraphicLayer.Rect_Y, pItem.GraphicLayer.Rect_Width, pItem.GraphicLayer.Rect_Height);
            }

            Rect drawingArea = DrawArea;

            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempData(paint.g);
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }

            switch (paint.DrawType)
            {
                case BDEditorDrawTypes.WPF:
                    // The range bar needs only 300 by 70 in WPF before the chart replaces the
                    // message box.
                    if (drawingArea.Width < 300 || drawingArea.Height < 70)
                    {
                        paint.FillRectangle(System.Drawing.Brushes.White, drawingArea);
                        BD_DrawTextDraw(paint, drawingArea, new BD_DrawText()
                        {
                            GraphicLayer = new BD_GraphicsLayer()
                            {
                                Char = new BD_CharSetting()
                                {
                                    Data = new BD_CharData() { DataType = BD_CharDataType.StaticData, StaticText = Module.GetAppResource("크기가 작습니다.") },
                                    Display = new BD_CharDisplay() { ForeColor = System.Drawing.Color.Black, FontName = "나눔고딕", FontSizes = 10, HorizontalAlign = BD_HAlign.Center, VertialAlign = BD_VAlign.Middle }
                                }
                            }
                        }, Data);
                    }
                    else
                    {
                        // Axis data and ruler order match the point bar: left limits, time span,
                        // right limits, then the X, left and right rulers.
                        paint.DrawRangeBar(drawingArea, item,
                            new MathMainData(0, 100, pItem.LeftYmin, pItem.LeftYmax)
                            {
                                xdtMin = pItem.Startdt,
                                xdtMax = pItem.Enddt,
                                y1Max = pItem.RightYmax,
                                y1Min = pItem.RightYmin // 돌리기전
                            },
                            TransGraphXYRulerGDI(pItem.Xaxis.XLargeRuler),
                            TransGraphXYRulerGDI(pItem.Xaxis.XSmallRuler),
                            TransGraphXYRulerGDI(pItem.Yaxis.XLargeRuler),
                            TransGraphXYRulerGDI(pItem.Yaxis.XSmallRuler),
                            TransGraphXYRulerGDI(pItem.Yaxis.YLargeRuler),
                            TransGraphXYRulerGDI(pItem.Yaxis.YSmallRuler), Data);
                    }
                    break;
                case BDEditorDrawTypes.GDI:
                    // GDI draws nothing; the hosted panel is moved and sized instead.
                    UIRefresh(paint, drawingArea, pItem.Pannel);
                    break;
            }

            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempResetData(paint.g);
            }
            #region 미리보기시 영역
            if (paint.isPreviewDrawing == BDEditorViewTypes.Normal)
            {
                if (paint.itemGeometry != null)
                {
                    paint.itemGeometry(new List<Geometry> { new RectangleGeometry() { Rect = drawingArea } });
                }
            }
            #endregion
        }

        /// <summary>
        /// 화면전환버튼 계산
        /// </summary>
        /// <param name="paint"></param>
        /// <param name="item"></param>
        public static void BD_ScreenSwitchCalCul(ItemPaintArgs paint, BD_ScreenSwitch item)
        {
            // WPF gets a fresh button on every calculation. GDI creates one only when none exists,
            // so an existing button and its state persist across calculations. With no paint a
            // fresh button is made.
            if(paint != null)
            {
                switch(paint.DrawType)
                {
                    case BDEditorDrawTypes.WPF:
                        item.btn = new DrawButtonInfo("", MouseEventFlag.MouseNormal);
                        break;
                    case BDEditorDrawTypes.GDI:
                        if (item.btn == null) item.btn = new DrawButtonInfo("", MouseEventFlag.MouseNormal);
                        break;
                }
            }
            else
            {
                item.btn = new DrawButtonInfo("", MouseEventFlag.MouseNormal);
            }
        }

        /// <summary>
        /// 화면전환버튼 그리기
        /// </summary>
        /// <param name="paint"></param>
        /// <param name="item"></param>
        public static void BD_ScreenSwitchDraw(ItemPaintArgs paint, Rect DrawArea, BD_ScreenSwitch item, BDEditorData Data)
        {
            BD_ScreenSwitch pItem = item;
            if (DrawArea.Width == 0 && DrawArea.Height == 0)
            {
                DrawArea = new Rect(pItem.GraphicLayer.Rect_X, pItem.GraphicLayer.Rect_Y, pItem.GraphicLayer.Rect_Width, pItem.GraphicLayer.Rect_Height);
            }

            Rect drawingArea = DrawArea;

            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempData(paint.g);
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }

            // WPF paints the switch through DrawScreenSwitch; GDI only moves and sizes the hosted
            // panel.
            switch (paint.DrawType)
            {
                case BDEditorDrawTypes.WPF:
                    paint.DrawScreenSwitch(drawingArea, pItem, Data);
                    break;
                case BDEditorDrawTypes.GDI:
                    UIRefresh(paint, drawingArea, pItem.Pannel);
                    break;
            }

            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempResetData(paint.g);
            }
            #region 미리보기시 영역
            if (paint.isPreviewDrawing == BDEditorViewTypes.Normal)
            {
                if (paint.itemGeometry != null)
                {
                    paint.itemGeometry(new List<Geometry> { new RectangleGeometry() { Rect = drawingArea } });
                }
            }
            #endregion
        }

        /// <summary>
        /// 애니메이션 계산
        /// </summary>
        /// <param name="paint"></param>
        /// <param name="item"></param>
        public static void BD_AnimationCalCul(ItemPaintArgs paint, BD_Animation item)
        {
            // Sample items send "Stop" and live items send "Start" through PannelStateAction, only
            // when that callback is set, on every calculation.
            if (item.isSampleData)
            {
                if (item.PannelStateAction != null) item.PannelStateAction("Stop");
            }
            else
            {
                if (item.PannelStateAction != null) item.PannelStateAction("Start");
            }
        }

        /// <summary>
        /// 애니메이션 그리기
        /// </summary>
        /// <param name="paint"></param>
        /// <param name="item"></param>
        public static void BD_AnimationDraw(ItemPaintArgs paint,Rect DrawArea, BD_Animation item, BDEditorData Data)
        {
            BD_Animation pItem = item;
            if (DrawArea.Width == 0 && DrawArea.Height == 0)
            {
                DrawArea = new Rect(pItem.GraphicLayer.Rect_X, pItem.GraphicLayer.Rect_Y, pItem.GraphicLayer.Rect_Width, pItem.GraphicLayer.Rect_Height);
            }

            Rect drawingArea = DrawArea;

            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempData(paint.g);
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }
            

            // WPF only fills the area with the layer's FigureFill at its angle; GDI moves and
            // sizes the hosted panel instead.
            switch (paint.DrawType)
            {
                case BDEditorDrawTypes.WPF:
                    //배경색,선
                    BD_FillSetting fill = pItem.GraphicLayer.FigureFill;
                    paint.FillRectangle(TransFillBrush(paint, drawingArea, fill, pItem.GraphicLayer.Angle), drawingArea);
                    break;
                case BDEditorDrawTypes.GDI:
                    UIRefresh(paint, drawingArea, pItem.Pannel);
                    break;
            }

            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempResetData(paint.g);
            }
            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempResetData(paint.g);
            }
            #region 미리보기시 영역
            // In the normal view type the item area is reported to the itemGeometry callback.
            if (paint.isPreviewDrawing == BDEditorViewTypes.Normal)
            {
                if (paint.itemGeometry != null)
                {
                    paint.itemGeometry(new List<Geometry> { new RectangleGeometry() { Rect = drawingArea } });
                }
            }
            #endregion
        }

        /// <summary>
        /// 회전 애니메이션 계산
        /// </summary>
        /// <param name="item"></param>
        public static void BD_RotateAnimationCalCul(BD_RotateAnimation item)
        {
        }
    }
}
