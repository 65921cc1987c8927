/*
 * Builds the numeric scale labels for a selected gauge or chart shape. It reads the label size and
 * the minimum and maximum values from the form, asks the shape's drawing module for its mark
 * positions, and creates one text object per mark. Five shape kinds each get their own branch: bar
 * panel, pie, circular panel, real-time trend and logging trend. Every branch follows the same
 * pattern: derive a step from the value range and tick count, get the mark points, then place a
 * fixed-size box around each point and fill it with a formatted value. The caller receives the
 * created labels as a list.
 */
using GarphicDrawingPannelLibrary;
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace ClientSolution
{
    /// <summary>
    /// Stateless helper; everything it needs arrives through the parameters of its single method.
    /// </summary>
    public static class RullerNumberAutoCreateFunc
    {
        /// <summary>
        /// FrmData supplies the label width, height, minimum, maximum and the text style. Sitem is
        /// the shape the labels belong to, and CurrentItemType picks the branch, so
        /// Sitem.ObjectData must be of the type that branch casts to. DrawPannel is attached to
        /// each label before it loads, and Pdata feeds both the reference lookup and the label
        /// initialization.
        /// </summary>
        public static List<ShapeEx> CalculNumberAutoCreate(FrmRullerNumberAutoCreate FrmData, ProjectData Pdata, MainDraw DrawPannel, ShapeEx Sitem, ObjectList CurrentItemType)
        {
            // Collects one text object per mark, in the order the marks are visited.
            List<ShapeEx> Result = new List<ShapeEx>();



            // The DrawText reference list for the target machine is fetched once and reused by
            // every init_DrawText call below, so all labels start from the same defaults.
            SortedList<string, ReferenceStruct> ReferenceSortList = ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, ObjectList.DrawText);

            // Every label box gets this fixed size, used both to offset the box from its mark and
            // as the box extent. ToInteger on the text fields gives whole pixels, and WPF's Size
            // rejects negative dimensions with an ArgumentException.
            Size OriginalTextSize = new Size(FrmData.txtexWidth.Text.ToInteger(), FrmData.txtexHeight.Text.ToInteger());

            // The range endpoints are taken as typed and nothing here orders them, so a maximum
            // below the minimum gives a negative step and descending labels.
            double MinimumValue = FrmData.txtexMin.Text.ToDouble();
            double MaximumValue = FrmData.txtexMax.Text.ToDouble();


            // Bar panel: the tick count includes both ends, so the range is split into count minus
            // one intervals. Example: min 0, max 100 and five ticks give a step of 25 with
            // remainder 0, so the labels read 0, 25, 50, 75 and the final tick gets 100.
            if (CurrentItemType == ObjectList.GraphicPannelRect)
            {
                var TargetItem = Sitem.ObjectData as GraphicPanelRect;

                double UpDownValue = 0;
                double UpDownValueFirst = 0;
                try
                {
                    // The remainder of the range over the interval count only decides the number
                    // format: zero means whole-number labels (F0), anything else means one decimal
                    // (F1). With min 0, max 10 and four ticks, the step is 10/3 and the remainder
                    // is 1, giving 0.0, 3.3 and 6.7, then 10 on the last tick.
                    UpDownValue = (MaximumValue - MinimumValue) % (TargetItem.RullerAxis_Count - 1);
                    UpDownValueFirst = (MaximumValue - MinimumValue) / (TargetItem.RullerAxis_Count - 1);

                }
                catch (Exception e)
                {
                    // If the computation throws, the message is shown and both values keep their
                    // initial 0, so every label but the last shows the minimum.
                    MessageBox.Show(e.Message);
                }

                // Running label value; it starts at the minimum and grows by one step for each
                // label that receives text.
                double SettingValue = MinimumValue;

                // Mark positions are computed from the panel's ruler and fill-direction settings
                // and are relative to the shape's internal render area; the loop shifts them by
                // the shape's location.
                var RullerPoints = GraphDraw_BarChart.MarkPoint(Sitem.InternalRenderSize, 15, (uint)TargetItem.RullerAxis_Count, TargetItem.RullerAxis_Thickness, TargetItem.RullerAxis_Margin,
                    TargetItem.RullerAxis_Rate, TargetItem.RullerAxis_Thickness, TargetItem.Direct_Fill, TargetItem.RullerAxis_isAxisTop, TargetItem.RullerAxis_isAxisLeft, TargetItem.Direct_BarFromBottom, TargetItem.Direct_BarFromRight);

                // Counts the marks visited, so the mark whose index equals RullerAxis_Count can be
                // given the exact maximum instead of an accumulated value.
                int RullerCountIndex = 0;
                foreach (var RullerPoints_item in RullerPoints)
                {
                    RullerCountIndex++;
                    Point RullerTargetPoin = new Point();
                    Rect RullerTargetRect;
                    // Anchors the label box against the mark. For right-to-left and bottom-to-top
                    // fills, the box's right edge sits on the mark; for the other two listed
                    // directions, the box is centered on it horizontally. Both cases center it
                    // vertically. Example: a shape at (100,50), a mark at (40,20) and a 30x12 box
                    // give a top-left of (110,64) for right-to-left and (125,64) for
                    // left-to-right.
                    switch (TargetItem.Direct_Fill)
                    {
                        case BarGraphFillDirection.RighttoLeft:
                        case BarGraphFillDirection.BottomToTop:
                            RullerTargetPoin = new Point(Sitem.ShapeExRenderSize.Location.X + RullerPoints_item.X - OriginalTextSize.Width,
                                Sitem.ShapeExRenderSize.Location.Y + RullerPoints_item.Y - OriginalTextSize.Height / 2);
                            break;
                        case BarGraphFillDirection.LeftToRight:
                        case BarGraphFillDirection.TopToBottom:
                            RullerTargetPoin = new Point(Sitem.ShapeExRenderSize.Location.X + RullerPoints_item.X - OriginalTextSize.Width / 2,
                           Sitem.ShapeExRenderSize.Location.Y + RullerPoints_item.Y - OriginalTextSize.Height / 2);
                            break;
                    }
                    // The box is built from the anchor and the fixed label size; its top-left and
                    // bottom-right corners are then stored as the text's two points through
                    // PointTrans.
                    RullerTargetRect = new Rect(RullerTargetPoin, OriginalTextSize);
                    // Each label is created as a standalone single item inserted by point.
                    DrawTextEx DrawText_item = new DrawTextEx();
                    DrawText_item.DrawLargeType = InsertLargeTypes.SingleItem;
                    DrawText_item.DrawType = InsertTypes.Point;
                    var DrawTextData_item = new DrawText();
                    // init_DrawText fills the new text data from the shared reference list; it is
                    // passed by ref, and the style and text set afterwards replace what it set for
                    // Char[0].
                    ObjectInitFunc.init_DrawText(Pdata, ReferenceSortList, ref DrawTextData_item);
                    DrawTextData_item.GraphicLayer.Point = LibrarySolution.PointFunc.PointTrans(new HwCommList<Point>() { RullerTargetRect.TopLeft, RullerTargetRect.BottomRight });
                    // The final mark shows MaximumValue with default ToString formatting rather
                    // than the accumulated value. It therefore reads exactly the typed maximum,
                    // even when repeated addition of a fractional step has drifted, and it
                    // bypasses the F0/F1 choice.
                    if (RullerCountIndex == TargetItem.RullerAxis_Count)
                    {
                        if (DrawTextData_item.GraphicLayer.Char.Count > 0)
                        {
                            // Char[0] is replaced by the form's ruler text setting passed through
                            // CopyHwCommStruct. That setting's font type then decides whether the
                            // vector or the bitmap text field receives the number.
                            DrawTextData_item.GraphicLayer.Char[0] = sydetro.iasm.Convert.CopyHwCommStruct(FrmData.RullerTextSetting);
                            switch (DrawTextData_item.GraphicLayer.Char[0].Display.FontType)
                            {
                                case FontTypes.VectorFont:
                                    DrawTextData_item.GraphicLayer.Char[0].Data.Vector.StaticText = MaximumValue.ToString();
                                    break;
                                case FontTypes.BitmapFont:
                                    DrawTextData_item.GraphicLayer.Char[0].Data.Bitmap.StaticText = MaximumValue.ToString();
                                    break;
                            }

                        }
                    }
                    else
                    {
                        // Without a character entry, a label keeps its initialized text and gets
                        // no number.
                        if (DrawTextData_item.GraphicLayer.Char.Count > 0)
                        {

                            DrawTextData_item.GraphicLayer.Char[0] = sydetro.iasm.Convert.CopyHwCommStruct(FrmData.RullerTextSetting);

                            switch (DrawTextData_item.GraphicLayer.Char[0].Display.FontType)
                            {
                                case FontTypes.VectorFont:
                                    // The format follows the remainder computed before the loop,
                                    // not the current value, so all labels in one set share the
                                    // same number of decimals.
                                    if (UpDownValue == 0)
                                        DrawTextData_item.GraphicLayer.Char[0].Data.Vector.StaticText = SettingValue.ToString("F0");
                                    else
                                        DrawTextData_item.GraphicLayer.Char[0].Data.Vector.StaticText = SettingValue.ToString("F1");
                                    break;
                                case FontTypes.BitmapFont:
                                    if (UpDownValue == 0)
                                        DrawTextData_item.GraphicLayer.Char[0].Data.Bitmap.StaticText = SettingValue.ToString("F0");
                                    else
                                        DrawTextData_item.GraphicLayer.Char[0].Data.Bitmap.StaticText = SettingValue.ToString("F1");
                                    break;
                            }
                            // The step is added only inside the character check, so a mark whose
                            // template has no character entry does not advance the value, and the
                            // following labels shift down one step.
                            SettingValue += UpDownValueFirst;
                        }
                    }

                    // Turns off LineUse on the first outline entry when the layer has any.
                    if (DrawTextData_item.GraphicLayer.OutLine.Count != 0)
                        DrawTextData_item.GraphicLayer.OutLine[0].LineUse = false;

                    // The panel reference is set before Load, which receives the prepared text
                    // data and project data; the loaded object is then collected.
                    DrawText_item.Frmmain = DrawPannel;
                    DrawText_item.Load(DrawTextData_item, Pdata);
                    Result.Add(DrawText_item);
                }
            }
            else if (CurrentItemType == ObjectList.GraphicPie)
            {
                var TargetItem = Sitem.ObjectData as GraphicPie;

                double UpDownValue = 0;
                double UpDownValueFirst = 0;
                try
                {
                    if (TargetItem.PieShape == PiePannelShape.FullCircle)
                    {
                        UpDownValue = (MaximumValue - MinimumValue) % TargetItem.Ruller_LargeCount;
                        UpDownValueFirst = (MaximumValue - MinimumValue) / TargetItem.Ruller_LargeCount;
                    }
                    else
                    {
                        UpDownValue = (MaximumValue - MinimumValue) % (TargetItem.Ruller_LargeCount - 1);
                        UpDownValueFirst = (MaximumValue - MinimumValue) / (TargetItem.Ruller_LargeCount - 1);
                    }
                }
                catch (Exception e)
                {
                    // If this throws, both values stay 0 and every label shows the minimum.
                    MessageBox.Show(e.Message);
                }

                double SettingValue = MinimumValue;

                // A clockwise start maps to true, and the flag is inverted when passed to
                // MarkPoint; any other start value leaves it false.
                bool isClockLoation = false;
                switch (TargetItem.ValueStartLocationDirect)
                {
                    case GraphStartLocation.Clockwise:
                        isClockLoation = true;
                        break;
                    case GraphStartLocation.Counter_Clockwise:
                        isClockLoation = false;
                        break;
                }

                // The pie's own shape and start location drive the mark layout. The true argument
                // after them is the only other difference from the circular panel call.
                var RullerPoints = PiePanelModules.MarkPoint(Sitem.InternalRenderSize, 15, TargetItem.Ruller_Length,
                    (uint)TargetItem.Ruller_LargeCount, (uint)TargetItem.Ruller_SmallCount, TargetItem.Ruller_Length,
                    TargetItem.SmallRuller_Length, new System.Windows.Media.Pen(TargetItem.Ruller_Color.ToSolidColorBrush(), TargetItem.Ruller_Thickness),
                    !isClockLoation, TargetItem.PieShape, TargetItem.PieStartLocation, true, TargetItem.UseMiddleRuller);


                // Unlike the bar branch, every mark here gets an accumulated value; the last mark
                // has no special maximum label.
                foreach (var RullerPoints_item in RullerPoints)
                {
                    Point RullerTargetPoin = new Point();
                    // Pie labels are centered on their marks in both directions.
                    RullerTargetPoin = new Point(Sitem.ShapeExRenderSize.Location.X + RullerPoints_item.X - OriginalTextSize.Width / 2,
                                Sitem.ShapeExRenderSize.Location.Y + RullerPoints_item.Y - OriginalTextSize.Height / 2);
                    Rect RullerTargetRect = new Rect(RullerTargetPoin, OriginalTextSize);
                    DrawTextEx DrawText_item = new DrawTextEx();
                    DrawText_item.DrawLargeType = InsertLargeTypes.SingleItem;
                    DrawText_item.DrawType = InsertTypes.Point;
                    var DrawTextData_item = new DrawText();
                    ObjectInitFunc.init_DrawText(Pdata, ReferenceSortList, ref DrawTextData_item);
                    DrawTextData_item.GraphicLayer.Point = LibrarySolution.PointFunc.PointTrans(new HwCommList<Point>() { RullerTargetRect.TopLeft, RullerTargetRect.BottomRight });

                    if (DrawTextData_item.GraphicLayer.Char.Count > 0)
                    {
                        DrawTextData_item.GraphicLayer.Char[0] = sydetro.iasm.Convert.CopyHwCommStruct(FrmData.RullerTextSetting);
                        switch (DrawTextData_item.GraphicLayer.Char[0].Display.FontType)
                        {
                            case FontTypes.VectorFont:
                                if (UpDownValue == 0)
                                    DrawTextData_item.GraphicLayer.Char[0].Data.Vector.StaticText = SettingValue.ToString("F0");
                                else
                                    DrawTextData_item.GraphicLayer.Char[0].Data.Vector.StaticText = SettingValue.ToString("F1");
                                break;
                            case FontTypes.BitmapFont:
                                if (UpDownValue == 0)
                                    DrawTextData_item.GraphicLayer.Char[0].Data.Bitmap.StaticText = SettingValue.ToString("F0");
                                else
                                    DrawTextData_item.GraphicLayer.Char[0].Data.Bitmap.StaticText = SettingValue.ToString("F1");
                                break;
                        }
                        // The value is advanced only when text was set, as in the bar branch.
                        SettingValue += UpDownValueFirst;

                    }

                    if (DrawTextData_item.GraphicLayer.OutLine.Count != 0)
                        DrawTextData_item.GraphicLayer.OutLine[0].LineUse = false;
                    DrawText_item.Frmmain = DrawPannel;
                    DrawText_item.Load(DrawTextData_item, Pdata);
                    Result.Add(DrawText_item);
                }

            }
            else if (CurrentItemType == ObjectList.GraphicPanelCircle)
            {
                var TargetItem = Sitem.ObjectData as GraphicPanelCircle;

                double UpDownValue = 0;
                double UpDownValueFirst = 0;
                try
                {
                    // Example: min 0, max 100 and LargeCount 5 on a shape that is not a full
                    // circle give four intervals and a step of 25.
                    if (TargetItem.PannelShape == PiePannelShape.FullCircle)
                    {
                        UpDownValue = (MaximumValue - MinimumValue) % TargetItem.Ruller_LargeCount;
                        UpDownValueFirst = (MaximumValue - MinimumValue) / TargetItem.Ruller_LargeCount;
                    }
                    else
                    {
                        UpDownValue = (MaximumValue - MinimumValue) % (TargetItem.Ruller_LargeCount - 1);
                        UpDownValueFirst = (MaximumValue - MinimumValue) / (TargetItem.Ruller_LargeCount - 1);
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }

                double SettingValue = MinimumValue;

                bool isClockLoation = false;
                switch (TargetItem.ValueStartLocationDirect)
                {
                    case GraphStartLocation.Clockwise:
                        isClockLoation = true;
                        break;
                    case GraphStartLocation.Counter_Clockwise:
                        isClockLoation = false;
                        break;
                }

                // Same call as the pie branch, apart from the panel's shape and start location and
                // the false argument.
                var RullerPoints = PiePanelModules.MarkPoint(Sitem.InternalRenderSize, 15, TargetItem.Ruller_Length,
                (uint)TargetItem.Ruller_LargeCount, (uint)TargetItem.Ruller_SmallCount, TargetItem.Ruller_Length,
                TargetItem.SmallRuller_Length, new System.Windows.Media.Pen(TargetItem.Ruller_Color.ToSolidColorBrush(), TargetItem.Ruller_Thickness),
                !isClockLoation, TargetItem.PannelShape, TargetItem.PannelStartLocation, false, TargetItem.UseMiddleRuller);

                foreach (var RullerPoints_item in RullerPoints)
                {
                    Point RullerTargetPoin = new Point();
                    // Circular panel labels are centered on their marks, like the pie.
                    RullerTargetPoin = new Point(Sitem.ShapeExRenderSize.Location.X + RullerPoints_item.X - OriginalTextSize.Width / 2,
                                Sitem.ShapeExRenderSize.Location.Y + RullerPoints_item.Y - OriginalTextSize.Height / 2);
                    Rect RullerTargetRect = new Rect(RullerTargetPoin, OriginalTextSize);
                    DrawTextEx DrawText_item = new DrawTextEx();
                    DrawText_item.DrawLargeType = InsertLargeTypes.SingleItem;
                    DrawText_item.DrawType = InsertTypes.Point;
                    var DrawTextData_item = new DrawText();
                    ObjectInitFunc.init_DrawText(Pdata, ReferenceSortList, ref DrawTextData_item);
                    DrawTextData_item.GraphicLayer.Point = LibrarySolution.PointFunc.PointTrans(new HwCommList<Point>() { RullerTargetRect.TopLeft, RullerTargetRect.BottomRight });

                    if (DrawTextData_item.GraphicLayer.Char.Count > 0)
                    {
                        DrawTextData_item.GraphicLayer.Char[0] = sydetro.iasm.Convert.CopyHwCommStruct(FrmData.RullerTextSetting);
                        switch (DrawTextData_item.GraphicLayer.Char[0].Display.FontType)
                        {
                            case FontTypes.VectorFont:
                                if (UpDownValue == 0)
                                    DrawTextData_item.GraphicLayer.Char[0].Data.Vector.StaticText = SettingValue.ToString("F0");
                                else
                                    DrawTextData_item.GraphicLayer.Char[0].Data.Vector.StaticText = SettingValue.ToString("F1");
                                break;
                            case FontTypes.BitmapFont:
                                if (UpDownValue == 0)
                                    DrawTextData_item.GraphicLayer.Char[0].Data.Bitmap.StaticText = SettingValue.ToString("F0");
                                else
                                    DrawTextData_item.GraphicLayer.Char[0].Data.Bitmap.StaticText = SettingValue.ToString("F1");
                                break;
                        }
                        // As in the other branches, a label without a character entry leaves the
                        // value where it was.
                        SettingValue += UpDownValueFirst;

                    }

                    if (DrawTextData_item.GraphicLayer.OutLine.Count != 0)
                        DrawTextData_item.GraphicLayer.OutLine[0].LineUse = false;
                    DrawText_item.Frmmain = DrawPannel;
                    DrawText_item.Load(DrawTextData_item, Pdata);
                    Result.Add(DrawText_item);
                }
            }
            else if (CurrentItemType == ObjectList.GraphicRealTrend)
            {
                var TargetItem = Sitem.ObjectData as GraphicRealTrend;
                double value_Max = MaximumValue;
                double value_Min = MinimumValue;

                double UpDownValue = 0;
                double UpDownValueFirst = 0;
                try
                {
                    // The X-axis count plays no part in the step, even though the X-axis settings
                    // are passed to MakePoint below.
                    UpDownValue = (MaximumValue - MinimumValue) % (TargetItem.GraphInfoYaxis.RullerAxis_Count - 1);
                    UpDownValueFirst = (MaximumValue - MinimumValue) / (TargetItem.GraphInfoYaxis.RullerAxis_Count - 1);

                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }

                double SettingValue = MinimumValue;

                // The three trend enum settings become the booleans MakePoint takes: right-to-left
                // data start, X axis at the top, and Y axis on the left side.
                bool RullerorRighttoLeft = false;
                if (TargetItem.DataStartLocation == TrendStartLocation.RightToLeft)
                    RullerorRighttoLeft = true;
                else
                    RullerorRighttoLeft = false;

                bool isAxisTop = false;

                if (TargetItem.AxisTop == TrendXaxisDirect.Up)
                    isAxisTop = true;
                else
                    isAxisTop = false;

                bool isLeftorRight = false;
                if (TargetItem.AxisLeft == TrendYaxisDirect.LeftSide)
                    isLeftorRight = true;
                else
                    isLeftorRight = false;


                // MakePoint receives each axis's rate, margin, count, pen, background and use
                // flag, plus the value range; only the point list it returns is used here.
                var RullerPoints = GraphDraw_Trend.MakePoint(Pdata, Sitem.InternalRenderSize, RullerorRighttoLeft, 10, TargetItem.GraphInfoXaxis.RullerAxis_Rate, TargetItem.GraphInfoXaxis.RullerAxis_Margin,
                    isAxisTop, (uint)TargetItem.GraphInfoXaxis.RullerAxis_Count, new System.Windows.Media.Pen(TargetItem.GraphInfoXaxis.RullerAxis_RullerColor.ToSolidColorBrush(), TargetItem.GraphInfoXaxis.RullerAxis_Thickness), TargetItem.GraphInfoXaxis.RullerAxis_Background, TargetItem.GraphInfoXaxis.RullerAxis_UseRuller,
                    TargetItem.GraphInfoYaxis.RullerAxis_Rate, TargetItem.GraphInfoYaxis.RullerAxis_Margin, isLeftorRight, (uint)TargetItem.GraphInfoYaxis.RullerAxis_Count,
                    new System.Windows.Media.Pen(TargetItem.GraphInfoYaxis.RullerAxis_RullerColor.ToSolidColorBrush(), TargetItem.GraphInfoYaxis.RullerAxis_Thickness), TargetItem.GraphInfoYaxis.RullerAxis_Background, TargetItem.GraphInfoYaxis.RullerAxis_UseRuller,
                    null, TargetItem.GraphBackColor, value_Min, value_Max, null, 20);

                // Labels are assigned in iteration order starting at the minimum, so the order of
                // RullerPoints after this call decides which end of the axis carries the minimum.
                // Unlike the bar branch, the last point gets the accumulated value, not
                // MaximumValue.
                RullerPoints.Reverse();
                foreach (var RullerPoints_item in RullerPoints)
                {
                    Point RullerTargetPoin = new Point();
                    // Trend labels are centered on their marks in both directions.
                    RullerTargetPoin = new Point(Sitem.ShapeExRenderSize.Location.X + RullerPoints_item.X - OriginalTextSize.Width / 2,
                                Sitem.ShapeExRenderSize.Location.Y + RullerPoints_item.Y - OriginalTextSize.Height / 2);
                    Rect RullerTargetRect = new Rect(RullerTargetPoin, OriginalTextSize);
                    DrawTextEx DrawText_item = new DrawTextEx();
                    DrawText_item.DrawLargeType = InsertLargeTypes.SingleItem;
                    DrawText_item.DrawType = InsertTypes.Point;
                    var DrawTextData_item = new DrawText();
                    ObjectInitFunc.init_DrawText(Pdata, ReferenceSortList, ref DrawTextData_item);
                    DrawTextData_item.GraphicLayer.Point = LibrarySolution.PointFunc.PointTrans(new HwCommList<Point>() { RullerTargetRect.TopLeft, RullerTargetRect.BottomRight });

                    if (DrawTextData_item.GraphicLayer.Char.Count > 0)
                    {
                        DrawTextData_item.GraphicLayer.Char[0] = sydetro.iasm.Convert.CopyHwCommStruct(FrmData.RullerTextSetting);
                        switch (DrawTextData_item.GraphicLayer.Char[0].Display.FontType)
                        {
                            case FontTypes.VectorFont:
                                if (UpDownValue == 0)
                                    DrawTextData_item.GraphicLayer.Char[0].Data.Vector.StaticText = SettingValue.ToString("F0");
                                else
                                    DrawTextData_item.GraphicLayer.Char[0].Data.Vector.StaticText = SettingValue.ToString("F1");
                                break;
                            case FontTypes.BitmapFont:
                                if (UpDownValue == 0)
                                    DrawTextData_item.GraphicLayer.Char[0].Data.Bitmap.StaticText = SettingValue.ToString("F0");
                                else
                                    DrawTextData_item.GraphicLayer.Char[0].Data.Bitmap.StaticText = SettingValue.ToString("F1");
                                break;
                        }
                        SettingValue += UpDownValueFirst;

                    }

                    if (DrawTextData_item.GraphicLayer.OutLine.Count != 0)
                        DrawTextData_item.GraphicLayer.OutLine[0].LineUse = false;

                    // Only the trend branches call InitPointItem before Load, feeding it the two
                    // stored corner points converted back through PointTrans. The call is skipped
                    // when no points were stored.
                    if (DrawTextData_item.GraphicLayer.Point.Count() != 0)
                        DrawText_item.InitPointItem(LibrarySolution.PointFunc.PointTrans(DrawTextData_item.GraphicLayer.Point), GroupTypes.None, true, true);
                    DrawText_item.Frmmain = DrawPannel;
                    DrawText_item.Load(DrawTextData_item, Pdata);
                    Result.Add(DrawText_item);
                }


            }
            else if (CurrentItemType == ObjectList.GraphicLoggingTrend)
            {
                var TargetItem = Sitem.ObjectData as GraphicLoggingTrend;
                double value_Max = MaximumValue;
                double value_Min = MinimumValue;

                double UpDownValue = 0;
                double UpDownValueFirst = 0;
                try
                {
                    // The step again comes from the Y-axis count minus one; a remainder of zero
                    // selects whole-number labels.
                    UpDownValue = (MaximumValue - MinimumValue) % (TargetItem.GraphInfoYaxis.RullerAxis_Count - 1);
                    UpDownValueFirst = (MaximumValue - MinimumValue) / (TargetItem.GraphInfoYaxis.RullerAxis_Count - 1);

                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }

                double SettingValue = MinimumValue;

                bool RullerorRighttoLeft = false;
                if (TargetItem.DataStartLocation == TrendStartLocation.RightToLeft)
                    RullerorRighttoLeft = true;
                else
                    RullerorRighttoLeft = false;

                bool isAxisTop = false;

                if (TargetItem.AxisTop == TrendXaxisDirect.Up)
                    isAxisTop = true;
                else
                    isAxisTop = false;

                bool isLeftorRight = false;
                if (TargetItem.AxisLeft == TrendYaxisDirect.LeftSide)
                    isLeftorRight = true;
                else
                    isLeftorRight = false;

                var RullerPoints = GraphDraw_Trend.MakePoint(Pdata, Sitem.InternalRenderSize, RullerorRighttoLeft, 10, TargetItem.GraphInfoXaxis.RullerAxis_Rate, TargetItem.GraphInfoXaxis.RullerAxis_Margin,
                  isAxisTop, (uint)TargetItem.GraphInfoXaxis.RullerAxis_Count, new System.Windows.Media.Pen(TargetItem.GraphInfoXaxis.RullerAxis_RullerColor.ToSolidColorBrush(), TargetItem.GraphInfoXaxis.RullerAxis_Thickness), TargetItem.GraphInfoXaxis.RullerAxis_Background, TargetItem.GraphInfoXaxis.RullerAxis_UseRuller,
                  TargetItem.GraphInfoYaxis.RullerAxis_Rate, TargetItem.GraphInfoYaxis.RullerAxis_Margin, isLeftorRight, (uint)TargetItem.GraphInfoYaxis.RullerAxis_Count,
                    new System.Windows.Media.Pen(TargetItem.GraphInfoYaxis.RullerAxis_RullerColor.ToSolidColorBrush(), TargetItem.GraphInfoYaxis.RullerAxis_Thickness), TargetItem.GraphInfoYaxis.RullerAxis_Background, TargetItem.GraphInfoYaxis.RullerAxis_UseRuller,
                  null, TargetItem.GraphBackColor, value_Min, value_Max, null, 20);

                // As in the real-time trend, the point order here decides which end of the axis
                // starts at the minimum.
                RullerPoints.Reverse();
                foreach (var RullerPoints_item in RullerPoints)
                {
                    Point RullerTargetPoin = new Point();
                    RullerTargetPoin = new Point(Sitem.ShapeExRenderSize.Location.X + RullerPoints_item.X - OriginalTextSize.Width / 2,
                                Sitem.ShapeExRenderSize.Location.Y + RullerPoints_item.Y - OriginalTextSize.Height / 2);
                    Rect RullerTargetRect = new Rect(RullerTargetPoin, OriginalTextSize);
                    DrawTextEx DrawText_item = new DrawTextEx();
                    DrawText_item.DrawLargeType = InsertLargeTypes.SingleItem;
                    DrawText_item.DrawType = InsertTypes.Point;
                    var DrawTextData_item = new DrawText();
                    ObjectInitFunc.init_DrawText(Pdata, ReferenceSortList, ref DrawTextData_item);
                    DrawTextData_item.GraphicLayer.Point = LibrarySolution.PointFunc.PointTrans(new HwCommList<Point>() { RullerTargetRect.TopLeft, RullerTargetRect.BottomRight });

                    if (DrawTextData_item.GraphicLayer.Char.Count > 0)
                    {
                        DrawTextData_item.GraphicLayer.Char[0] = sydetro.iasm.Convert.CopyHwCommStruct(FrmData.RullerTextSetting);
                        switch (DrawTextData_item.GraphicLayer.Char[0].Display.FontType)
                        {
                            case FontTypes.VectorFont:
                                if (UpDownValue == 0)
                                    DrawTextData_item.GraphicLayer.Char[0].Data.Vector.StaticText = SettingValue.ToString("F0");
                                else
                                    DrawTextData_item.GraphicLayer.Char[0].Data.Vector.StaticText = SettingValue.ToString("F1");
                                break;
                            case FontTypes.BitmapFont:
                                if (UpDownValue == 0)
                                    DrawTextData_item.GraphicLayer.Char[0].Data.Bitmap.StaticText = SettingValue.ToString("F0");
                                else
                                    DrawTextData_item.GraphicLayer.Char[0].Data.Bitmap.StaticText = SettingValue.ToString("F1");
                                break;
                        }
                        SettingValue += UpDownValueFirst;

                    }

                    if (DrawTextData_item.GraphicLayer.OutLine.Count != 0)
                        DrawTextData_item.GraphicLayer.OutLine[0].LineUse = false;

                    // The text's corner points are handed to InitPointItem before Load, as in the
                    // real-time trend branch.
                    if (DrawTextData_item.GraphicLayer.Point.Count() != 0)
                        DrawText_item.InitPointItem(LibrarySolution.PointFunc.PointTrans(DrawTextData_item.GraphicLayer.Point), GroupTypes.None, true, true);
                    DrawText_item.Frmmain = DrawPannel;
                    DrawText_item.Load(DrawTextData_item, Pdata);
                    Result.Add(DrawText_item);
                }

            }
            // Shape kinds other than the five handled leave the list empty.
            return Result;
        }
    }
}
