/*
 * Draws BD data points and BD editor items onto an ItemPaintArgs surface, and builds the brushes
 * and fonts that drawing needs. BD_Drawing sends a point to a boolean or floating-point renderer
 * according to its KeySetting data type. Each renderer places its figure inside realRect through
 * RatioSizeD and returns a SystemDrawResult that carries its inputs. BDALLDraw sends an editor
 * item to a per-type draw method by its exact runtime type, and runs a per-type CalCul step first
 * when asked. TransFillBrush turns a BD_FillSetting into a new Brush, and for image fills it
 * records the metafile and angle in the class's static TempMetafile and TempAngleInfo.
 */
namespace sydetro.Type
{
    using sydetro.Properties;
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using Size = System.Windows.Size;
    using FontStyle = System.Drawing.FontStyle;

    public static partial class System_Drawing
    {
        public static void DrawTopMenuDrawing(ItemPaintArgs paint, BD_ScreenData ScData, Rect DrawArea)
        {
        }

        /// <summary>
        /// Chooses a renderer by setting.DataType: dBool goes to BD_Bool, and dFloat and
        /// d61850_FLOAT32 both go to BD_Float. Every other data type, and a null setting, gives
        /// back the freshly constructed SystemDrawResult with nothing drawn, so callers always get
        /// an object rather than null.
        /// </summary>
        public static SystemDrawResult BD_Drawing(ItemPaintArgs e, Rect sourceRect, Rect realRect, KeySetting setting, BD_DATA data)
        {
            SystemDrawResult rsObject = new SystemDrawResult();

            // The null check has to come before the switch because the switch reads
            // setting.DataType; on this path the inputs are not copied into the result.
            if (setting == null)
                return rsObject;
            switch (setting.DataType)
            {
                case PointDataType.dEnum:
                    break;
                case PointDataType.dBit:
                    break;
                case PointDataType.dBool:
                    rsObject = System_Drawing.BD_Bool(e, sourceRect, realRect, setting, data);
                    break;
                case PointDataType.dSmall:
                    break;
                case PointDataType.dShort:
                    break;
                case PointDataType.dInt:
                    break;
                case PointDataType.dLong:
                    break;
                case PointDataType.dFloat:
                    rsObject = System_Drawing.BD_Float(e, sourceRect, realRect, setting, data);
                    break;
                case PointDataType.dDouble:
                    break;
                case PointDataType.dDateTime:
                    break;
                case PointDataType.dString:
                    break;
                case PointDataType.dBDByte:
                    break;
                case PointDataType.dEnumArray:
                    break;
                case PointDataType.dBitArray:
                    break;
                case PointDataType.dBoolArray:
                    break;
                case PointDataType.dSmallArray:
                    break;
                case PointDataType.dShortArray:
                    break;
                case PointDataType.dIntArray:
                    break;
                case PointDataType.dLongArray:
                    break;
                case PointDataType.dFloatArray:
                    break;
                case PointDataType.dDoubleArray:
                    break;
                case PointDataType.dDateTimeArray:
                    break;
                case PointDataType.dStringArray:
                    break;
                case PointDataType.dBDByteArray:
                    break;
                case PointDataType.dEnumMatrix:
                    break;
                case PointDataType.dBitMatrix:
                    break;
                case PointDataType.dBoolMatrix:
                    break;
                case PointDataType.dSmallMatrix:
                    break;
                case PointDataType.dShortMatrix:
                    break;
                case PointDataType.dIntMatrix:
                    break;
                case PointDataType.dLongMatrix:
                    break;
                case PointDataType.dFloatMatrix:
                    break;
                case PointDataType.dDoubleMatrix:
                    break;
                case PointDataType.dDateTimeMatrix:
                    break;
                case PointDataType.dStringMatrix:
                    break;
                case PointDataType.dBDByteMatrix:
                    break;
                case PointDataType.d61850_Unknown:
                    break;
                case PointDataType.d61850_BOOLEAN:
                    break;
                case PointDataType.d61850_INT8:
                    break;
                case PointDataType.d61850_INT16:
                    break;
                case PointDataType.d61850_INT32:
                    break;
                case PointDataType.d61850_Enum:
                    break;
                case PointDataType.d61850_INT8U:
                    break;
                case PointDataType.d61850_INT16U:
                    break;
                case PointDataType.d61850_INT32U:
                    break;
                case PointDataType.d61850_FLOAT32:
                    // d61850_FLOAT32 values take the same BD_Float path as dFloat.
                    rsObject = System_Drawing.BD_Float(e, sourceRect, realRect, setting, data);
                    break;
                case PointDataType.d61850_FLOAT64:
                    break;
                case PointDataType.d61850_VisString32:
                    break;
                case PointDataType.d61850_VisString64:
                    break;
                case PointDataType.d61850_VisString65:
                    break;
                case PointDataType.d61850_VisString129:
                    break;
                case PointDataType.d61850_VisString255:
                    break;
                case PointDataType.d61850_Unicode255:
                    break;
                case PointDataType.d61850_Quality:
                    break;
                case PointDataType.d61850_Timestamp:
                    break;
                case PointDataType.d61850_Struct:
                    break;
                case PointDataType.d61850_Array:
                    break;
                case PointDataType.dMarshal:
                    break;
                case PointDataType.dGroupData:
                    break;
                case PointDataType.dSchema:
                    break;
                case PointDataType.dBytes:
                    break;
                default:
                    break;
            }
            return rsObject;
        }
        //단일비트
        public static SystemDrawResult BD_Bool(ItemPaintArgs e, Rect sourceRect, Rect realRect, KeySetting setting, BD_DATA data)
        {
            // Draws one boolean point as an on or off figure in a box laid out inside realRect.
            // The result is stamped with BD_Data and holds every input whether or not anything is
            // drawn.
            SystemDrawResult rsObject = new SystemDrawResult()
            {
                ObjectMode = DrawingObjectMode.BD_Data,
                e = e,
                sourceRect = sourceRect,
                realRect = realRect,
                setting = setting,
                data = data,
            };

            // RatioSizeD gets realRect, a 200 by 100 target size and bottom-centre alignment;
            // every branch below draws inside this box.
            Rect DrawTopRT = iasm.Picture.RatioSizeD(realRect, new Size(200, 100), false, ContentAlignment.BottomCenter);
            // Mode picks the figure style; with the value 3, the last branch draws the
            // bd_bit_on_only image for true and bd_bit_off_only for false.
            int Mode = 3;
            if (Mode == 0)
            {
                if (data == null)
                {
                    e.DrawRectangle(Pens.Gainsboro, DrawTopRT);
                    e.DrawString("no data", new Font("나눔고딕", 10f, FontStyle.Regular), Brushes.WhiteSmoke, DrawTopRT, iasm.AllCenterFormat);
                }
                else
                {
                    if (data.Value.ToBool())
                    {
                        Rect DrawTopRT_ON = DrawTopRT;
                        e.FillRectangle(Brushes.SteelBlue, DrawTopRT_ON, false);
                        e.DrawRectangle(Pens.Gray, DrawTopRT_ON);
                        e.DrawString("on", new Font("나눔고딕", 10f, FontStyle.Bold), Brushes.White, DrawTopRT_ON, iasm.AllCenterFormat);
                    }
                    else
                    {
                        Rect DrawTopRT_Off = DrawTopRT.Compact(DrawTopRT.Width / 10f);
                        e.FillRectangle(Brushes.Gainsboro, DrawTopRT_Off, false);
                        e.DrawRectangle(Pens.Silver, DrawTopRT_Off);
                        e.DrawString("off", new Font("나눔고딕", 10f, FontStyle.Regular), Brushes.Silver, DrawTopRT_Off, iasm.AllCenterFormat);
                    }
                }
            }
            else if (Mode == 1) //bit_on, bit_off
            {
                if (data == null)
                {
                    e.DrawRectangle(Pens.Gainsboro, DrawTopRT);
                    e.DrawString("no data", new Font("나눔고딕", 10f, FontStyle.Regular), Brushes.WhiteSmoke, DrawTopRT, iasm.AllCenterFormat);
                }
                else
                {
                    Size BitSize = new Size();
                    using (MemoryStream ms = new MemoryStream(Properties.Resources.bd_bit_on))
                    {
                        using (Metafile mf = new Metafile(ms))
                        {
                            BitSize.Width = mf.Width;
                            BitSize.Height = mf.Height;
                            mf.Dispose();
                        }
                        ms.Dispose();
                        ms.Close();
                    }

                    e.DrawRectangle(Pens.Black, DrawTopRT);
                    Rect DrawCenter = iasm.Picture.RatioSizeD(DrawTopRT, BitSize, false, ContentAlignment.BottomCenter);

                    if (data.Value.ToBool())
                    {
                        e.DrawImageEMF("bd_bit_on", Resources.bd_bit_on, DrawCenter, false);
                    }
                    else
                    {
                        e.DrawImageEMF("bd_bit_off", Resources.bd_bit_off, DrawCenter, false);
                    }
                }
            }
            else if (Mode == 2) //bit_on_only, bit_on_only_off
            {
                if (data == null)
                {
                    e.DrawRectangle(Pens.Gainsboro, DrawTopRT);
                    e.DrawString("no data", new Font("나눔고딕", 10f, FontStyle.Regular), Brushes.WhiteSmoke, DrawTopRT, iasm.AllCenterFormat);
                }
                else
                {
                    Size BitSize = new Size();
                    using (MemoryStream ms = new MemoryStream(Properties.Resources.bd_bit_on))
                    {
                        using (Metafile mf = new Metafile(ms))
                        {
                            BitSize.Width = mf.Width;
                            BitSize.Height = mf.Height;
                            mf.Dispose();
                        }
                        ms.Dispose();
                        ms.Close();
                    }

                    e.DrawRectangle(Pens.Black, DrawTopRT);
                    Rect DrawCenter = iasm.Picture.RatioSizeD(DrawTopRT, BitSize, false, ContentAlignment.BottomCenter);

                    if (data.Value.ToBool())
                    {
                        e.DrawImageEMF("bd_bit_on_only", Resources.bd_bit_on_only, DrawCenter, false);
                    }
                    else
                    {
                        e.DrawImageEMF("bd_bit_on_only_off", Resources.bd_bit_on_only_off, DrawCenter, false);
                    }
                }
            }
            else if (Mode == 3) //bit_on_only, bit_off_only
            {
                // When data is null, only a Gainsboro outline and the text "no data" are drawn in
                // place of the figure.
                if (data == null)
                {
                    e.DrawRectangle(Pens.Gainsboro, DrawTopRT);
                    e.DrawString("no data", new Font("나눔고딕", 10f, FontStyle.Regular), Brushes.WhiteSmoke, DrawTopRT, iasm.AllCenterFormat);
                }
                else
                {
                    // The black frame is drawn before the image, so the image paints over it
                    // wherever the two overlap.
                    e.DrawRectangle(Pens.Black, DrawTopRT);

                    // Only the bd_bit_on metafile is measured, and its width and height size the
                    // picture for both states, so the on and off images share one rectangle.
                    Size BitSize = new Size();
                    using (MemoryStream ms = new MemoryStream(Properties.Resources.bd_bit_on))
                    {
                        using (Metafile mf = new Metafile(ms))
                        {
                            BitSize.Width = mf.Width;
                            BitSize.Height = mf.Height;
                            mf.Dispose();
                        }
                        ms.Dispose();
                        ms.Close();
                    }

                    // DrawCenter is derived from the frame and the metafile's size with
                    // bottom-centre alignment.
                    Rect DrawCenter = iasm.Picture.RatioSizeD(DrawTopRT, BitSize, false, ContentAlignment.BottomCenter);

                    // ToBool on data.Value picks which image is drawn; both images go into the
                    // same DrawCenter.
                    if (data.Value.ToBool())
                    {
                        e.DrawImageEMF("bd_bit_on_only", Resources.bd_bit_on_only, DrawCenter, false);
                    }
                    else
                    {
                        e.DrawImageEMF("bd_bit_off_only", Resources.bd_bit_off_only, DrawCenter, false);
                    }
                }
            }
            return rsObject;
        }
        //실수타입
        public static SystemDrawResult BD_Float(ItemPaintArgs e, Rect sourceRect, Rect realRect, KeySetting setting, BD_DATA data)
        {
            // Draws a floating-point point as a row of character cells inside realRect: the number
            // as a segment display, with the unit text in a white box to its right. The result is
            // stamped with BD_Data and holds the inputs; when data is null it is returned with
            // nothing drawn.
            SystemDrawResult rsObject = new SystemDrawResult()
            {
                ObjectMode = DrawingObjectMode.BD_Data,
                e = e,
                sourceRect = sourceRect,
                realRect = realRect,
                setting = setting,
                data = data,
            };

            if (data == null)
                return rsObject;

            // baseWidth is the width of one character cell against a fixed height of 100, so each
            // cell is shaped 1:2 before RatioSizeD places the row.
            int baseWidth = 50;

            //12.123.f2|2
            string formatCodeIndex = BD_DEFINE.CheckValueFormat(setting);
            // CheckValueFormat returns a format code, optionally followed by '|' and a number; the
            // code is the part before the first '|'.
            string[] formatInfo = formatCodeIndex.Split("|");
            string formatCode = formatInfo[0];
            // formatIndex stays 2 when there is no '|' part; otherwise it is parsed from the
            // second part.
            int formatIndex = 2;
            if (formatInfo.Length >= 2)
                formatIndex = formatInfo[1].ToInteger();
            string valueOptimize = "";
            string value = "";
            int maxBitCount = 0;
            int valueLength = 0;

            // A code that starts with '@' shows data.ValueText as it is and takes the cell count
            // from the digits after '@', so "@8" gives 8 cells. On this path value and valueLength
            // keep their starting values of empty and zero.
            if (formatCode.Left(1) == "@")
            {
                valueOptimize = data.ValueText;
                maxBitCount = formatCode.RemoveLeft("@").ToInteger();
            }
            else
            {
                // Otherwise the float is formatted with the code as a .NET numeric format string,
                // and the cell count is the length of the code itself. With "0.00" and 3.14159 the
                // text is "3.14", maxBitCount is 4 and valueLength is 4.
                valueOptimize = data.Value.ToFloat().ToString(formatCode);
                maxBitCount = formatCode.Length;
                valueLength = valueOptimize.Length;
                value = valueOptimize;
            }


            // A count of zero, for example from an empty format code, falls back to the length of
            // the text being shown.
            if (maxBitCount == 0)
                maxBitCount = valueOptimize.Length;

            // A unit adds a space and its own characters to both the text and the cell count: "kW"
            // turns "3.14" into "3.14 kW", with unitLength 3 and maxBitCount 4 + 3 = 7.
            string unit = setting.OutputUnit.ToTrim();
            int unitLength = 0;
            if (unit != "")
            {
                valueOptimize = valueOptimize + " " + unit;
                unitLength = 1 + unit.Length;
                maxBitCount += unitLength;
            }
            else
            {
                // With no unit, unitLength is 2 and unit is two spaces, so the layout below still
                // reserves one unit cell, but maxBitCount is not increased.
                unitLength = 2;
                unit = "  ";
            }

            // Keeps the cell count at 1 or more, which the bitWidth division below relies on to
            // avoid dividing by zero.
            if (maxBitCount <= 0)
                maxBitCount = 1;

            // Each area is sized as its cell count times 50 by 100, so 7 cells ask for 350 by 100.
            // All three use the same realRect and bottom-centre alignment.
            Rect DrawArea = iasm.Picture.RatioSizeD(realRect, new Size((double)maxBitCount * (double)baseWidth, 100), false, ContentAlignment.BottomCenter);
            Rect ValueArea = iasm.Picture.RatioSizeD(realRect, new Size((double)valueLength * (double)baseWidth, 100), false, ContentAlignment.BottomCenter);
            Rect UnitArea = iasm.Picture.RatioSizeD(realRect, new Size((double)unitLength * (double)baseWidth, 100), false, ContentAlignment.BottomCenter);

            // bitWidth is one cell of the row as actually returned: a 700-wide DrawArea holding 7
            // cells gives 100. x1 starts at the left edge of the rightmost cell, and xm starts at
            // the same place.
            double bitWidth = (DrawArea.Width) / (double)maxBitCount;
            double x1 = DrawArea.Right - bitWidth;
            double xm = x1;

            // Mode picks the layout; with the value 2, the branch that separates the value from
            // the unit is the one drawn.
            int Mode = 2;
            if (Mode == 0) //Byte단위 나눔
            {
                //오른쪽에서 부터 표시함
                for (int i = 0; i < valueOptimize.Length; i++)
                {
                    int IndexValue = valueOptimize.Length - 1 - i;
                    string Value = valueOptimize.Substring(IndexValue, 1);
                    bool unitArea = unitLength > 0 && i < unitLength;
                    bool UnitSeperateAera = unitLength > 0 && i == unitLength - 1;
                    double baseLength = bitWidth;
                    if (UnitSeperateAera)
                    {
                        baseLength = bitWidth * 0.3;
                        xm = x1 + bitWidth;
                    }

                    Rect byteArea = new Rect(x1 + 2, DrawArea.Top, baseLength - 4, DrawArea.Height - 5);
                    x1 -= baseLength;
                    if (unitArea)
                        e.DrawStringFull("Z", Value, "나눔고딕", FontStyle.Regular, Brushes.Black, byteArea, 0, iasm.AllCenterFormat);
                    else
                    {
                        e.DrawLine(Pens.Gainsboro, byteArea.BottomLeft.AddPoint(5, -20), byteArea.BottomRight.AddPoint(-5, -20));
                        e.DrawStringFull("Z", Value, "나눔고딕", FontStyle.Regular, Brushes.Black, byteArea, 0, iasm.AllCenterFormat);
                    }
                }
                if (unit != "")
                {
                    e.DrawRectangle(Pens.WhiteSmoke, new Rect(DrawArea.Left, DrawArea.Top, xm - DrawArea.Left, DrawArea.Height));
                }
                else
                {
                    e.DrawRectangle(Pens.WhiteSmoke, DrawArea);
                }
            }
            else if (Mode == 1) //하나로묶음
            {
                e.Draw7ArraySegment(ValueArea,
    value.ToFloat().ToString("0.00"), //Text,
    value.Length - 1,
    Color.White,
    Color.White,
    Color.Red,
    1, 45, true);
            }
            else if (Mode == 2) //값과 단위분리
            {
                // The value starts (unitLength - 1) + value.Length cells to the left of the right
                // edge. With DrawArea running from 0 to 700, bitWidth 100, "3.14" and unitLength
                // 3, this gives valueX 100, w1 400, u1 500 and uw 200. The value then spans 100 to
                // 500 and the unit 500 to 700.
                double valueX = DrawArea.Right - ((bitWidth * ((unitLength - 1) + value.Length)));
                double w1 = bitWidth * value.Length;
                double u1 = valueX + w1;
                double uw = bitWidth * (unitLength - 1);

                // Each box is inset 2 on the left, made 4 narrower and 5 shorter. Math.Max stops
                // the value box width from going negative when value is empty: w1 of 0 gives 0
                // instead of -4.
                Rect AreaValue = new Rect(valueX + 2, DrawArea.Top, Math.Max(0, w1 - 4), DrawArea.Height - 5);
                // The segment display gets value parsed back to a float and rewritten with "0.00",
                // so it shows two decimals whatever code produced value, while value.Length - 1 is
                // taken from the text as the code formatted it.
                e.Draw7ArraySegment(AreaValue,
value.ToFloat().ToString("0.00"), //Text,
value.Length - 1,
Color.White,
Color.White,
Color.Red,
1, 45, true);

                // The unit box follows the value box at u1. It is filled and outlined in white
                // before the unit is drawn in bold, aligned to its bottom left.
                Rect AreaUnit = new Rect(u1 + 2, DrawArea.Top, uw - 4, DrawArea.Height - 5);
                Rect TextAreaUnit = AreaUnit;
                e.FillRectangle(Brushes.White, TextAreaUnit, false);
                e.DrawRectangle(Pens.White, TextAreaUnit);
                e.DrawString(unit, new Font("나눔고딕", 10f, FontStyle.Bold), Brushes.Black, TextAreaUnit, iasm.AllLeftBottomFormat);
            }
            else if (Mode == 3) //값표시후 단위, Box타입
            {

            }


            return rsObject;
        }

        /// <summary>
        /// Draws one editor item by comparing its exact runtime type with each known item type. An
        /// instance of a derived type matches no branch, and neither does an unlisted type, so
        /// nothing is drawn for either. Plain shapes such as lines, rectangles, text and images go
        /// straight to their draw method. Displays, graphs and the other data items run their
        /// CalCul method first when isCalCul is true, which is the default, and then draw.
        /// </summary>
        public static void BDALLDraw(ItemPaintArgs paint, Rect DrawArea, EditorCommStruct item, BDEditorData Data, bool isCalCul = true)
        {
            Type type = item.GetType();
            if (type == typeof(BD_DrawLine)) { BD_DrawLineDraw(paint, DrawArea, item as BD_DrawLine, Data); }
            else if (type == typeof(BD_DrawMultiLine)) { BD_DrawMultiLineDraw(paint, DrawArea, item as BD_DrawMultiLine, Data); }
            else if (type == typeof(BD_DrawRect)) { BD_DrawRectDraw(paint, DrawArea, item as BD_DrawRect, Data); }
            else if (type == typeof(BD_DrawRoundRectangle)) { BD_DrawRoundRectangleDraw(paint, DrawArea, item as BD_DrawRoundRectangle, Data); }
            else if (type == typeof(BD_DrawPolygon)) { BD_DrawPolygonDraw(paint, DrawArea, item as BD_DrawPolygon, Data); }
            else if (type == typeof(BD_DrawCircle)) { BD_DrawCircleDraw(paint, DrawArea, item as BD_DrawCircle, Data); }
            else if (type == typeof(BD_DrawText)) { BD_DrawTextDraw(paint, DrawArea, item as BD_DrawText, Data); }
            else if (type == typeof(BD_DrawChord)) { BD_DrawChordDraw(paint, DrawArea, item as BD_DrawChord, Data); }
            else if (type == typeof(BD_DrawArc)) { BD_DrawArcDraw(paint, DrawArea, item as BD_DrawArc, Data); }
            else if (type == typeof(BD_DrawCustom)) { BD_DrawCustomDraw(paint, DrawArea, item as BD_DrawCustom, Data); }
            else if (type == typeof(BD_DrawFan)) { BD_DrawFanDraw(paint, DrawArea, item as BD_DrawFan, Data); }
            else if (type == typeof(BD_DrawImage)) { BD_DrawImageDraw(paint, DrawArea, item as BD_DrawImage, Data); }
            else if (type == typeof(BD_NumberDisplay))
            {
                // The calculation always runs before the draw for the same item; passing isCalCul
                // false goes straight to the draw call.
                if (isCalCul)
                    BD_NumberDisplayCalCul(paint, item as BD_NumberDisplay);
                BD_NumberDisplayDraw(paint, DrawArea, item as BD_NumberDisplay, Data);
            }
            else if (type == typeof(BD_TextDisplay))
            {
                if (isCalCul)
                    BD_TextDisplayCalCul(paint, item as BD_TextDisplay);
                BD_TextDisplayDraw(paint, DrawArea, item as BD_TextDisplay, Data);
            }
            else if (type == typeof(BD_ImageDisplay))
            {
                if (isCalCul) BD_ImageDisplayCalCul(paint, item as BD_ImageDisplay);
                BD_ImageDisplayDraw(paint, DrawArea, item as BD_ImageDisplay, Data);
            }
            else if (type == typeof(BD_ScreenSwitch))
            {
                if (isCalCul) BD_ScreenSwitchCalCul(paint, item as BD_ScreenSwitch);
                BD_ScreenSwitchDraw(paint, DrawArea, item as BD_ScreenSwitch, Data);
            }
            else if (type == typeof(BD_Animation))
            {
                if (isCalCul) BD_AnimationCalCul(paint, item as BD_Animation);
                BD_AnimationDraw(paint, DrawArea, item as BD_Animation, Data);
            }
            else if (type == typeof(BD_Pannel))
            {
                if (isCalCul) BD_PannelCalCul(paint, item as BD_Pannel);
                BD_PannelDraw(paint, DrawArea, item as BD_Pannel, Data);
            }
            else if (type == typeof(BD_Datagrid))
            {
                if (isCalCul) BD_DatagridCalCul(paint, item as BD_Datagrid);
                BD_DatagridDraw(paint, DrawArea, item as BD_Datagrid, Data);
            }
            else if (type == typeof(BD_DateTime))
            {
                if (isCalCul) BD_DateTimeCalCul(paint, item as BD_DateTime);
                BD_DateTimeDraw(paint, DrawArea, item as BD_DateTime, Data);
            }
            else if (type == typeof(BD_Table))
            {
                if (isCalCul) BD_TableCalCul(paint, item as BD_Table);
                BD_TableDraw(paint, DrawArea, item as BD_Table, Data);
            }
            else if (type == typeof(BD_RectBarGraph))
            {
                if (isCalCul) BD_RectBarGraphCalCul(paint, item as BD_RectBarGraph);
                BD_RectBarGraphDraw(paint, DrawArea, item as BD_RectBarGraph, Data);
            }
            else if (type == typeof(BD_LineGraph))
            {
                if (isCalCul) BD_LineGraphCalCul(paint, item as BD_LineGraph);
                BD_LineGraphDraw(paint, DrawArea, item as BD_LineGraph, Data);
            }
            else if (type == typeof(BD_TrendGraph))
            {
                if (isCalCul) BD_TrendGraphCalCul(paint, item as BD_TrendGraph);
                BD_TrendGraphDraw(paint, DrawArea, item as BD_TrendGraph, Data);
            }
            else if (type == typeof(BD_OrbitGraph))
            {
                if (isCalCul) BD_OrbitGraphCalCul(paint, item as BD_OrbitGraph);
                BD_OrbitGraphDraw(paint, DrawArea, item as BD_OrbitGraph, Data);
            }
            else if (type == typeof(BD_TimebaseXYGraph))
            {
                if (isCalCul) BD_TimebaseXYGraphCalCul(paint, item as BD_TimebaseXYGraph);
                BD_TimebaseXYGraphDraw(paint, DrawArea, item as BD_TimebaseXYGraph, Data);
            }
            else if (type == typeof(BD_XYGraph))
            {
                if (isCalCul) BD_XYGraphCalCul(paint, item as BD_XYGraph);
                BD_XYGraphDraw(paint, DrawArea, item as BD_XYGraph, Data);
            }
            else if (type == typeof(BD_ShaftCenterLine))
            {
                if (isCalCul) BD_ShaftCenterLineCalCul(paint, item as BD_ShaftCenterLine);
                BD_ShaftCenterLineDraw(paint, DrawArea, item as BD_ShaftCenterLine, Data);
            }
            else if (type == typeof(BD_PointBar))
            {
                if (isCalCul) BD_PointBarCalCul(paint, item as BD_PointBar);
                BD_PointBarDraw(paint, DrawArea, item as BD_PointBar, Data);
            }
            else if (type == typeof(BD_RangeBar))
            {
                // BD_RangeBar is the only CalCul step that also receives Data.
                if (isCalCul) BD_RangeBarCalCul(paint, item as BD_RangeBar, Data);
                BD_RangeBarDraw(paint, DrawArea, item as BD_RangeBar, Data);
            }
            else if (type == typeof(BD_3DGraph))
            {
                if (isCalCul) BD_3DGraphCalCul(paint, item as BD_3DGraph);
                BD_3DGraphDraw(paint, DrawArea, item as BD_3DGraph, Data);
            }
            else if (type == typeof(BD_BodeGraph))
            {
                if (isCalCul) BD_BodeGraphCalCul(paint, item as BD_BodeGraph);
                BD_BodeGraphDraw(paint, DrawArea, item as BD_BodeGraph, Data);
            }
            else if (type == typeof(BD_PolarGraph))
            {
                if (isCalCul) BD_PolarGraphCalCul(paint, item as BD_PolarGraph);
                BD_PolarGraphDraw(paint, DrawArea, item as BD_PolarGraph, Data);
            }
            else if (type == typeof(BD_StatisticsGraph))
            {
                if (isCalCul) BD_StatisticsGraphCalCul(paint, item as BD_StatisticsGraph);
                BD_StatisticsGraphDraw(paint, DrawArea, item as BD_StatisticsGraph, Data);
            }
            else if (type == typeof(BD_PannelGraph))
            {
                if (isCalCul) BD_PannelGraphCalCul(paint, item as BD_PannelGraph);
                BD_PannelGraphDraw(paint, DrawArea, item as BD_PannelGraph, Data);
            }
            else if (type == typeof(BD_PieGraph))
            {
                if (isCalCul) BD_PieGraphCalCul(paint, item as BD_PieGraph);
                BD_PieGraphDraw(paint, DrawArea, item as BD_PieGraph, Data);
            }
            else if (type == typeof(BD_SingleWireDrawing))
            {
                if (isCalCul) BD_SingleWireDrawingCalCul(paint, item as BD_SingleWireDrawing);
                BD_SingleWireDrawingDraw(paint, DrawArea, item as BD_SingleWireDrawing, Data);
            }
            else if (type == typeof(BD_TimeBaseGraph))
            {
                if (isCalCul) BD_TimeBaseGraphCalCul(paint, item as BD_TimeBaseGraph);
                BD_TimeBaseGraphDraw(paint, DrawArea, item as BD_TimeBaseGraph, Data);
            }
            else if (type == typeof(BD_SpectrumGraph))
            {
                if (isCalCul) BD_SpectrumGraphCalCul(paint, item as BD_SpectrumGraph);
                BD_SpectrumGraphDraw(paint, DrawArea, item as BD_SpectrumGraph, Data);
            }
            else if (type == typeof(BD_RadarGraph))
            {
                if (isCalCul) BD_RadarGraphCalCul(paint, item as BD_RadarGraph);
                BD_RadarGraphDraw(paint, DrawArea, item as BD_RadarGraph, Data);
            }
            else if (type == typeof(BD_RotateAnimation))
            {
                // BD_RotateAnimation is the only CalCul step that takes the item alone, without
                // paint.
                if (isCalCul) BD_RotateAnimationCalCul(item as BD_RotateAnimation);
                BD_RotateAnimationDraw(paint, DrawArea, item as BD_RotateAnimation, Data);
            }
        }

        /// <summary>
        /// Builds the geometry for one marker. PointCalcul turns Pt, rect, Style and PointSize into
        /// point data, and DrawShapePointerCore builds the geometry from that data. It uses a new
        /// BD_PointSetting holding only Style and Color, with the size cast to float.
        /// </summary>
        public static System.Windows.Media.GeometryGroup DrawPointStyle(ItemPaintArgs Drawinfo, System.Windows.Rect rect, BD_PointStyleFlag Style, double PointSize, PointF Pt, Color Color)
        {
            System.Windows.Media.GeometryGroup geo = null;
            var ptcal = Drawinfo.PointCalcul(Pt, rect, Style, PointSize);
            geo = Drawinfo.DrawShapePointerCore(ptcal, new BD_PointSetting()
            {
                PointStyle = Style,
                PointColor = Color
            }, (float)PointSize);
            return geo;
        }

        /// <summary>
        ///  배경색 or 전경색으로 Fill타입으로 칠할때 전경,배경색중 Fill영역을 지정시켜주는 함수
        /// </summary>
        /// <param name="paint"></param>
        /// <param name="DrawArea"></param>
        /// <param name="Data"></param>
        public static Brush TransFillBrush(ItemPaintArgs paint, Rect DrawArea, BD_FillSetting Data, BD_AngleInfo Angle)
        {
            // Each call creates a new Brush, which the caller must dispose. It returns null for a
            // null setting, for None, for an empty resource path, or when Trans_EMF or Trans_Image
            // returns null, so callers must handle null.
            Brush brush = null;
            if (Data == null)
                return brush;
            // FillMode picks the kind of brush; any mode not listed here leaves brush null.
            switch (Data.FillMode)
            {
                case BD_FillMode.None:
                    brush = null;
                    break;
                case BD_FillMode.FillColor:
                    brush = new SolidBrush(Data.FillColor);
                    break;
                case BD_FillMode.Grident:
                    // Gradient and pattern brushes are built over DrawArea converted to a
                    // RectangleF.
                    brush = Trans_Grident(DrawArea.ToRectangleF(), Data);
                    break;
                case BD_FillMode.Pattern:
                    brush = Trans_Pattern(DrawArea.ToRectangleF(), Data);
                    break;
                case BD_FillMode.Image:
                    // Image fills need a resource path; when it is empty the brush stays null.
                    if (!Data.ResourcePath.IsNullOrEmpty())
                    {
                        string Ext = iasm.File.GetFileExtension(Data.ResourcePath);
                        // The extension is matched with Contains, so any extension containing
                        // "emf" or "wmf" takes the metafile path and every other extension takes
                        // the raster path.
                        if (Ext.Contains("emf") || Ext.Contains("wmf"))
                        {
                            // The metafile and Angle are stored in TempMetafile and TempAngleInfo
                            // before the null check, so even a null metafile replaces the one
                            // stored earlier.
                            Metafile emf = Trans_EMF(DrawArea.ToRectangleF(), Data);
                            if (TempMetafile != null) TempMetafile = null;
                            TempMetafile = emf;
                            TempAngleInfo = Angle;
                            if (emf != null)
                            {
                                // The texture wraps as Tile for Fill and as TileFlipX for Uniform;
                                // any other layout keeps the brush's default wrap mode.
                                TextureBrush TxtBrush = new TextureBrush(emf);
                                switch (Data.ImageLayout)
                                {
                                    case BD_ImageLayoutMode.Fill:
                                        TxtBrush.WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
                                        break;
                                    case BD_ImageLayoutMode.Uniform:
                                        TxtBrush.WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipX;
                                        break;
                                }
                                brush = TxtBrush;
                            }
                        }
                        else
                        {
                            // The raster path clears TempMetafile and stores Angle in
                            // TempAngleInfo, so the static fields describe this fill rather than
                            // an earlier metafile fill.
                            if (TempMetafile != null) TempMetafile = null;
                            if (TempAngleInfo != null) TempAngleInfo = null;
                            TempAngleInfo = Angle;
                            // Opacity is treated as a percentage. The matrix copies red, green and
                            // blue unchanged and multiplies alpha by Opacity / 100, so 40 gives
                            // 0.4. ColorAdjustType.Bitmap applies this to bitmap images.
                            float NewOpacity = Data.Opacity * 0.01f;
                            float[][] Values = new float[5][];
                            Values[0] = new float[] { 1, 0, 0, 0, 0 };
                            Values[1] = new float[] { 0, 1, 0, 0, 0 };
                            Values[2] = new float[] { 0, 0, 1, 0, 0 };
                            Values[3] = new float[] { 0, 0, 0, NewOpacity, 0 };
                            Values[4] = new float[] { 0, 0, 0, 0, 1 };

                            ColorMatrix CMatrix = new ColorMatrix(Values);
                            ImageAttributes Attr = new ImageAttributes();
                            Attr.SetColorMatrix(CMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);


                            // Unlike Trans_EMF, Trans_Image also receives paint and Angle. The
                            // brush samples the whole image through the opacity attributes and
                            // follows the same wrap rules as the metafile path.
                            Image TempImage = Trans_Image(paint, DrawArea.ToRectangleF(), Data, Angle);
                            if (TempImage != null)
                            {
                                TextureBrush TxtBrush = new TextureBrush(TempImage, new Rectangle(0, 0, TempImage.Width, TempImage.Height), Attr);
                                switch (Data.ImageLayout)
                                {
                                    case BD_ImageLayoutMode.Fill:
                                        TxtBrush.WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
                                        break;
                                    case BD_ImageLayoutMode.Uniform:
                                        TxtBrush.WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipX;
                                        break;
                                }
                                brush = TxtBrush;
                            }
                        }
                    }
                    break;
            }
            return brush;
        }

        /// <summary>
        /// Maps a flip, given as ScaleX and ScaleY of exactly 1 or -1, to one of four TextRorate
        /// values. Any other scale, such as 0.5 or 2, gives ScxScy, the same value as 1 and 1.
        /// </summary>
        private static TextRorate Rorateinfo_Trans(BD_AngleInfo Value)
        {
            TextRorate rVal = TextRorate.ScxScy;
            if (Value.ScaleX == 1 && Value.ScaleY == 1) { rVal = TextRorate.ScxScy; }
            else if (Value.ScaleX == -1 && Value.ScaleY == 1) { rVal = TextRorate.ScRxScy; }
            else if (Value.ScaleX == 1 && Value.ScaleY == -1) { rVal = TextRorate.ScxScRy; }
            else if (Value.ScaleX == -1 && Value.ScaleY == -1) { rVal = TextRorate.ScRxScRy; }

            return rVal;
        }

        /// <summary>
        /// Classifies a rectangle by its longer side: equal sides give Same, 200 by 100 gives
        /// Width, and 100 by 200 gives Height. The comparison is exact on double values.
        /// </summary>
        private static TextRorateSize RorateSizeInfo_Trans(Rect ChekcSize)
        {
            TextRorateSize rVal = TextRorateSize.Same;
            if (ChekcSize.Width == ChekcSize.Height) { rVal = TextRorateSize.Same; }
            else if (ChekcSize.Width > ChekcSize.Height) { rVal = TextRorateSize.Width; }
            else { rVal = TextRorateSize.Height; }
            return rVal;
        }

        /// <summary>
        /// Builds a point-sized Font from a BD_CharDisplay by adding the italic, bold, strikeout
        /// and underline flags to Regular. A FontSizes of 0 is written back as 1 on the passed
        /// object before use, so the setting itself changes. The new Font belongs to the caller,
        /// who must dispose it.
        /// </summary>
        private static Font BD_CharDisplayTrnasFont(BD_CharDisplay Value)
        {
            FontStyle FStyle = FontStyle.Regular;
            if (Value.FontItalic)
                FStyle = FStyle | FontStyle.Italic;
            if (Value.FontBold)
                FStyle = FStyle | FontStyle.Bold;
            if (Value.StrikeThought)
                FStyle = FStyle | FontStyle.Strikeout;
            if (Value.UnderLine)
                FStyle = FStyle | FontStyle.Underline;
            if (Value.FontSizes == 0)
                Value.FontSizes = 1;
            return new Font(Value.FontName, (float)Value.FontSizes, FStyle, GraphicsUnit.Point);
        }
    }
}
