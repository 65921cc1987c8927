/*
 * Draws a dial for one item: a scale of tick marks with numeric labels along an elliptical arc, a
 * pie wedge or a filled outline showing where Value_Real sits between Value_Min and Value_Max, and
 * an optional needle with a centre pin. The arc can be a full ellipse, three quarters, a half or a
 * quarter, with a location and a direction. The code first turns rect into rtFixRect and culls it.
 * It then derives the dial box rtCenter, the inset scale box Scale_Rtpos, the band width m_radius,
 * the centre point and the angles. Only after that does it draw, in a fixed order: pie, outline,
 * needle, then ticks and labels. Drawing goes either through the GDI+ Graphics g or the WPF target
 * gr, and the class-level DrawType, gData and CheckVisibleScreenLine steer the layout and culling.
 */
using System;
using System.Collections.Generic;



using System.Reflection;
using System.Windows.Media;

using System.Windows.Shapes;
using System.Windows.Controls;
using System.Windows;






using System.Drawing;
using System.Drawing.Drawing2D;

using sydetro.Type;
using static sydetro.iasm;
namespace sydetro.Type
{
    public partial class ItemPaintArgs : EventArgs
    {
        /// <summary>
        /// 원형 스케일 표시
        /// </summary>
        public void DrawEllipsePiePanel(Rect rect, bool isPie, int RulerLargeCount, int RulerSmallCount, int RulerLargeLen, int RulerSmallLen, string RulerFormat, BD_CharDisplay RulerChar, System.Drawing.Pen RulerPen, double Value_Min, double Value_Max, double Value_Real, BD_NiddleShape ShapeStyle, System.Drawing.Brush Color_Fill, System.Drawing.Brush Color_RemainFill, System.Drawing.Pen PieBorder, bool CounterClockWise = false, BD_PiePannelShape Draw_Direct = BD_PiePannelShape.Ellipse, BD_PiePannelShapeLoaction followDirection = BD_PiePannelShapeLoaction.Top, BD_NiddleInfo Info = null)
        {
            // Every step runs inside this try. So any exception ends the drawing at that point and
            // is reported by the catch at the bottom, and whatever was already drawn stays on the
            // surface. Such exceptions include one from a helper, a WPF Rect built with a negative
            // size, or an unknown font name.
            try
            {
                // rect is handed over with gData.Rectangle's left and top and gData.ZoomX/ZoomY.
                // All layout below is derived from the result rtFixRect and never from rect again.
                Rect rtFixRect = AddPointAndZoomSize(rect, gData.Rectangle.Left, gData.Rectangle.Top, gData.ZoomX, gData.ZoomY);

                // Culling only happens when CheckVisibleScreenLine is set. If isVisibleScreenRect
                // rejects rtFixRect, the method returns before any drawing or render-state change.
                if(CheckVisibleScreenLine)
                {
                    if(!isVisibleScreenRect (rtFixRect ))
                    return;
                }

                // rtCenter is the box the dial lives in. For a Half shape with a corner location
                // none of the inner cases below match, and rtCenter stays the default zero
                // rectangle.
                Rect rtCenter = new Rect();



                // 실제 원점에서  스케일표시하는 길이 부분
                double dInfoLen = 0;

                // dInfoLen only sizes the needle and pin, which are drawn only when isPie is
                // false. That is why pie mode takes the whole rectangle and leaves dInfoLen at 0.
                if (isPie)
                {
                    rtCenter = rtFixRect;
                }
                else
                {
                    switch (Draw_Direct)
                    {
                        case BD_PiePannelShape.Ellipse:
                        case BD_PiePannelShape.QuarterThree:
                            // Full and three-quarter dials use the whole rectangle. dInfoLen is
                            // width * 0.2 / 2, i.e. 10% of the width, so a 200-wide rectangle
                            // gives 20.
                            rtCenter = rtFixRect;       //중앙
                            
                            //스케일길이
                            dInfoLen = rtFixRect.Width * 0.2f / 2d;
                            break;



                        case BD_PiePannelShape.Half:
                            
                            // Half dials are inset by 10% of the width on left and right and 10%
                            // of the height on top and bottom. Note that dMarginTop holds the
                            // horizontal inset and dMarginBottom the vertical one.
                            switch (followDirection)
                            {
                                case BD_PiePannelShapeLoaction.Top:
                                case BD_PiePannelShapeLoaction.Bottom:

                                    // Example: a 200x100 rtFixRect gives insets 20 and 10,
                                    // rtCenter (X+20, Y+10, 160, 80), and dInfoLen 10.
                                    double dMarginTop = rtFixRect.Width * 0.1f;
                                    double dMarginBottom = rtFixRect.Height * 0.1f;

                                    double dWidth = rtFixRect.Width - (dMarginTop * 2);
                                    double dHeight = rtFixRect.Height - (dMarginBottom * 2);

                                    // Each side loses only 20% of itself, so these checks fail
                                    // only when rtFixRect itself has a negative width or height.
                                    if (dWidth < 0) return;
                                    if (dHeight < 0) return;

                                    //중앙
                                    rtCenter = new Rect(new System.Windows.Point(rtFixRect.X + dMarginTop, rtFixRect.Y + dMarginBottom), new System.Windows.Size(dWidth, dHeight));

                                    //스케일길이
                                    dInfoLen = (dMarginBottom * 2) / 2d;


                                    break;

                                case BD_PiePannelShapeLoaction.Left:
                                case BD_PiePannelShapeLoaction.Right:

                                    // Left and Right use the same insets as Top and Bottom. Here,
                                    // though, dInfoLen is taken from the horizontal inset, 10% of
                                    // the width, so a 200x100 rectangle gives 20 rather than 10.
                                    // Both inner branches build the same rectangle.
                                    double dMarginLeft = rtFixRect.Width * 0.1f;
                                    double dMarginTop2 = rtFixRect.Height * 0.1f;

                                    double dWidth2 = rtFixRect.Width - (dMarginLeft * 2);
                                    double dHeight2 = rtFixRect.Height - (dMarginTop2 * 2);

                                    if (dWidth2 < 0) return;
                                    if (dHeight2 < 0) return;

                                    switch (followDirection)
                                    {
                                        case BD_PiePannelShapeLoaction.Left:
                                            //중앙
                                            rtCenter = new Rect(new System.Windows.Point(rtFixRect.X + dMarginLeft, rtFixRect.Y + dMarginTop2), new System.Windows.Size(dWidth2, dHeight2));
                                            break;

                                        case BD_PiePannelShapeLoaction.Right:

                                            //중앙
                                            rtCenter = new Rect(new System.Windows.Point(rtFixRect.X + dMarginLeft, rtFixRect.Y + dMarginTop2), new System.Windows.Size(dWidth2, dHeight2));
                                            break;

                                    }

                                    //스케일길이
                                    dInfoLen = (dMarginLeft * 2) / 2d;

                                    break;




                            }

                            break;

                        // Quarter dials repeat the Half insets for Top/Bottom and Left/Right.
                        // Corner locations such as TopLeft fall to the default branch.
                        case BD_PiePannelShape.Quarter:

                            switch (followDirection)
                            {
                                case BD_PiePannelShapeLoaction.Top:
                                case BD_PiePannelShapeLoaction.Bottom:
                                    double MarginTop = rtFixRect.Width * 0.1f;
                                    double MarginBottom = rtFixRect.Height * 0.1f;

                                    double Width = rtFixRect.Width - (MarginTop * 2);
                                    double Height = rtFixRect.Height - (MarginBottom * 2);

                                    if (Width < 0) return;
                                    if (Height < 0) return;

                                    //중앙
                                    rtCenter = new Rect(new System.Windows.Point(rtFixRect.X + MarginTop, rtFixRect.Y + MarginBottom), new System.Windows.Size(Width , Height));

                                    //스케일길이
                                    dInfoLen = (MarginBottom * 2) / 2d;


                                    break;

                                case BD_PiePannelShapeLoaction.Left:
                                case BD_PiePannelShapeLoaction.Right:

                                    double MarginLeft2 = rtFixRect.Width * 0.1f;
                                    double MarginTop2 = rtFixRect.Height * 0.1f;

                                    double Width2 = rtFixRect.Width - (MarginLeft2 * 2);
                                    double Height2 = rtFixRect.Height - (MarginTop2 * 2);

                                    if (Width2 < 0) return;
                                    if (Height2 < 0) return;

                                    //중앙
                                    rtCenter = new Rect(new System.Windows.Point(rtFixRect.X + MarginLeft2, rtFixRect.Y + MarginTop2), new System.Windows.Size(Width2, Height2));

                                    //스케일길이
                                    dInfoLen = (MarginLeft2 * 2) / 2d;

                                    break;

                                default:

                                    // Corner quarters use one inset, 10% of the width, on all four
                                    // sides, so the height shrinks by a width-based amount. A
                                    // 200x30 rectangle gives Height3 = 30 - 40 = -10, and the
                                    // method returns without drawing anything.
                                    double MarginLeft3 = rtFixRect.Width * 0.1f;

                                    double Width3 = rtFixRect.Width - (MarginLeft3 * 2);
                                    double Height3 = rtFixRect.Height - (MarginLeft3 * 2);

                                    if (Width3 < 0) return;
                                    if (Height3 < 0) return;

                                    //중앙
                                    rtCenter = new Rect(new System.Windows.Point(rtFixRect.X + MarginLeft3, rtFixRect.Y + MarginLeft3), new System.Windows.Size(Width3, Height3));

                                    //스케일길이
                                    dInfoLen = (MarginLeft3 * 2) / 2d;

                                    break;
                            }
                            break;
                    }
                }




                //중심좌표
                System.Windows.Point cPoint = DrawEllipsePiePanel_cPoint(rtCenter, Draw_Direct, followDirection);




                //스케일 그리기위치
                double m_radius = 0;

                // Scale_Rtpos starts as rtCenter and is shrunk by m_radius below. It becomes the
                // GDI arc box, the fill bounds and the ellipse outline size, while m_radius also
                // scales the tick lengths. When no inner case matches, m_radius stays 0 and
                // Scale_Rtpos equals rtCenter.
                Rect Scale_Rtpos = rtCenter;


                switch (Draw_Direct)
                {
                    case BD_PiePannelShape.Ellipse:
                        // Full and three-quarter dials take m_radius as 10% of rtCenter's width
                        // and inset all four sides by it, the vertical sides included. A 200x200
                        // rtCenter gives m_radius 20 and Scale_Rtpos (X+20, Y+20, 160, 160).
                        m_radius = rtCenter.Width * 0.1f;
                        double SW = Scale_Rtpos.Width - m_radius * 2;
                        double SH = Scale_Rtpos.Height - m_radius * 2;
                        if (SW < 0) return;
                        if (SH < 0) return;
                        Scale_Rtpos = new Rect(new System.Windows.Point(Scale_Rtpos.X + m_radius, Scale_Rtpos.Y + m_radius), new System.Windows.Size(SW, SH));
                        break;

                    case BD_PiePannelShape.QuarterThree:
                        m_radius = rtCenter.Width * 0.1f;
                        double SW1 = Scale_Rtpos.Width - m_radius * 2;
                        double Sh1 = Scale_Rtpos.Height - m_radius * 2;
                        if (SW1 < 0) return;
                        if (Sh1 < 0) return;
                        Scale_Rtpos = new Rect(new System.Windows.Point(Scale_Rtpos.X + m_radius, Scale_Rtpos.Y + m_radius), new System.Windows.Size(SW1, Sh1));
                        break;

                    case BD_PiePannelShape.Half:
                        switch (followDirection)
                        {
                            case BD_PiePannelShapeLoaction.Top:
                            case BD_PiePannelShapeLoaction.Bottom:
                                // Half dials take m_radius as 20% of the height for Top/Bottom and
                                // of the width for Left/Right. The width then loses 2 * m_radius
                                // but the height only m_radius. For Top, a 160x80 rtCenter gives
                                // m_radius 16, SW2 128 and Sh2 64, placed at (X+16, Y+16).
                                m_radius = rtCenter.Height * 0.2;
                                break;

                            case BD_PiePannelShapeLoaction.Left:
                            case BD_PiePannelShapeLoaction.Right:
                                m_radius = rtCenter.Width * 0.2;
                                break;
                        }


                        double SW2 = Scale_Rtpos.Width - m_radius * 2;
                        double Sh2 = Scale_Rtpos.Height - m_radius;

                        if (SW2 < 0) return;
                        if (Sh2 < 0) return;

                        // Top shifts the box down by m_radius and Bottom keeps it at the top edge.
                        // Left and Right are both widened by m_radius and lose another m_radius of
                        // height. Left keeps the right edge on rtCenter's right edge, and Right
                        // keeps the left edge. If Sh2 - m_radius drops below zero, Rect throws and
                        // the catch ends the drawing.
                        switch (followDirection)
                        {
                            case BD_PiePannelShapeLoaction.Top:
                                Scale_Rtpos = new Rect(new System.Windows.Point(Scale_Rtpos.X + m_radius, Scale_Rtpos.Y + m_radius), new System.Windows.Size(SW2, Sh2));
                                break;

                            case BD_PiePannelShapeLoaction.Bottom:
                                Scale_Rtpos = new Rect(new System.Windows.Point(Scale_Rtpos.X + m_radius, Scale_Rtpos.Y), new System.Windows.Size(SW2, Sh2));
                                break;


                            case BD_PiePannelShapeLoaction.Left:
                                Scale_Rtpos = new Rect(new System.Windows.Point(Scale_Rtpos.Right - SW2 - m_radius, Scale_Rtpos.Y + m_radius), new System.Windows.Size(SW2 + m_radius, Sh2 - m_radius));
                                break;

                            case BD_PiePannelShapeLoaction.Right:
                                Scale_Rtpos = new Rect(new System.Windows.Point(Scale_Rtpos.X, Scale_Rtpos.Y + m_radius), new System.Windows.Size(SW2 + m_radius, Sh2 - m_radius));
                                break;


                        }
                        break;

                    case BD_PiePannelShape.Quarter:

                        switch (followDirection)
                        {
                            case BD_PiePannelShapeLoaction.TopLeft:
                            case BD_PiePannelShapeLoaction.TopRight:
                            case BD_PiePannelShapeLoaction.BottomRight:
                            case BD_PiePannelShapeLoaction.BottomLeft:
                                // Corner quarters use 20% of the height as m_radius. The box ends
                                // up W - m_radius by H - m_radius, so a 160x160 rtCenter gives
                                // m_radius 32 and a 128x128 box. TopLeft shifts it right and down,
                                // TopRight down only, BottomRight not at all, and BottomLeft right
                                // only.
                                m_radius = rtCenter.Height * 0.2f;
                                double SW3 = Scale_Rtpos.Width - m_radius * 2;
                                double Sh3 = Scale_Rtpos.Height - m_radius * 2;
                                if (SW3 < 0) return;
                                if (Sh3 < 0) return;
                                switch(followDirection)
                                {
                                    case BD_PiePannelShapeLoaction.TopLeft:
                                        Scale_Rtpos = new Rect(new System.Windows.Point(Scale_Rtpos.X + m_radius, Scale_Rtpos.Y + m_radius), new System.Windows.Size(SW3 + m_radius, Sh3 + m_radius));
                                        break;

                                    case BD_PiePannelShapeLoaction.TopRight:
                                        Scale_Rtpos = new Rect(new System.Windows.Point(Scale_Rtpos.X, Scale_Rtpos.Y + m_radius), new System.Windows.Size(SW3 + m_radius, Sh3 + m_radius));
                                        break;

                                    case BD_PiePannelShapeLoaction.BottomRight:
                                        Scale_Rtpos = new Rect(new System.Windows.Point(Scale_Rtpos.X, Scale_Rtpos.Y), new System.Windows.Size(SW3 + m_radius, Sh3 + m_radius));
                                        break;

                                    case BD_PiePannelShapeLoaction.BottomLeft:
                                        Scale_Rtpos = new Rect(new System.Windows.Point(Scale_Rtpos.X + m_radius, Scale_Rtpos.Y), new System.Windows.Size(SW3 + m_radius, Sh3 + m_radius));
                                        break;
                                }
                                break;

                            case BD_PiePannelShapeLoaction.Left:
                            case BD_PiePannelShapeLoaction.Top:
                            case BD_PiePannelShapeLoaction.Right:
                            case BD_PiePannelShapeLoaction.Bottom:

                                switch (followDirection)
                                {
                                    // Side-location quarters follow the Half rule for m_radius and
                                    // for the width and height reduction. One difference: Left
                                    // here offsets from X + m_radius instead of anchoring to the
                                    // right edge.
                                    case BD_PiePannelShapeLoaction.Top:
                                    case BD_PiePannelShapeLoaction.Bottom:
                                        m_radius = rtCenter.Height * 0.2f;
                                        break;

                                    case BD_PiePannelShapeLoaction.Left:
                                    case BD_PiePannelShapeLoaction.Right:
                                        m_radius = rtCenter.Width * 0.2f;
                                        break;
                                }


                                double SW4 = Scale_Rtpos.Width - m_radius * 2;
                                double Sh4 = Scale_Rtpos.Height - m_radius;

                                if (SW4 < 0) return;
                                if (Sh4 < 0) return;

                                switch (followDirection)
                                {
                                    case BD_PiePannelShapeLoaction.Top:
                                        Scale_Rtpos = new Rect(new System.Windows.Point(Scale_Rtpos.X + m_radius, Scale_Rtpos.Y + m_radius), new System.Windows.Size(SW4, Sh4));
                                        break;

                                    case BD_PiePannelShapeLoaction.Bottom:
                                        Scale_Rtpos = new Rect(new System.Windows.Point(Scale_Rtpos.X + m_radius, Scale_Rtpos.Y), new System.Windows.Size(SW4, Sh4));
                                        break;


                                    case BD_PiePannelShapeLoaction.Left:
                                        Scale_Rtpos = new Rect(new System.Windows.Point(Scale_Rtpos.X + m_radius, Scale_Rtpos.Y + m_radius), new System.Windows.Size(SW4 + m_radius, Sh4 - m_radius));
                                        break;

                                    case BD_PiePannelShapeLoaction.Right:
                                        Scale_Rtpos = new Rect(new System.Windows.Point(Scale_Rtpos.X, Scale_Rtpos.Y + m_radius), new System.Windows.Size(SW4 + m_radius, Sh4 - m_radius));
                                        break;


                                }

                                break;
                        }
                        break;
                }









                //원의 각도
                double RangeAngle = DrawEllipsePiePanel_RangeOfAngle(rtCenter, Draw_Direct, followDirection, CounterClockWise);

                //실제 원점3
                double Angle_OrgArrow = 0;
                // Angle_OrgArrow is the value's sweep from the start: the fraction of the range
                // covered by the value, times the dial span. It is negative for counter-clockwise
                // dials, and side-location quarters use a fixed span of 90. Example: min 0, max
                // 100, value 25 and span 180 give 45, or -45 counter-clockwise. Equal Value_Min
                // and Value_Max make the divisor zero, which in double arithmetic yields NaN or an
                // infinity rather than an exception.
                if (CounterClockWise)
                {
                    double MaxAngle = RangeAngle;
                    if (Draw_Direct == BD_PiePannelShape.Quarter)
                    {
                        switch (followDirection)
                        {
                            case BD_PiePannelShapeLoaction.Left:
                            case BD_PiePannelShapeLoaction.Top:
                            case BD_PiePannelShapeLoaction.Right:
                            case BD_PiePannelShapeLoaction.Bottom:
                                MaxAngle = 90d;
                                break;
                        }
                    }

                    Angle_OrgArrow = (iasm.MathEx.Value_Fix(Value_Min, Value_Max, Value_Real) - Value_Min) / (Value_Max - Value_Min) * MaxAngle * -1;
                }
                else
                {
                    double MaxAngle = RangeAngle;
                    if (Draw_Direct == BD_PiePannelShape.Quarter)
                    {
                        switch (followDirection)
                        {
                            case BD_PiePannelShapeLoaction.Left:
                            case BD_PiePannelShapeLoaction.Top:
                            case BD_PiePannelShapeLoaction.Right:
                            case BD_PiePannelShapeLoaction.Bottom:
                                MaxAngle = 90d;
                                break;
                        }
                    }
                    Angle_OrgArrow = (iasm.MathEx.Value_Fix(Value_Min, Value_Max, Value_Real) - Value_Min) / (Value_Max - Value_Min) * MaxAngle;
                }


                // StarAngle is the base that the Ellipse_EllipseCircum calls below take as their
                // fourth argument. The value, span and tick angles are all passed as offsets from
                // it.
                double StarAngle = DrawEllipsePiePanel_StartAngle(rtCenter, Draw_Direct, followDirection, CounterClockWise);

                //보간 모드
                bool MiddleScaleDraw = false;


                // PanelRealRect is a copy of rtCenter built from its corners. It supplies the WPF
                // pie radii and is passed to DrawEllipsePiePanel_FixedScale for every WPF
                // transform.
                Rect PanelRealRect = new Rect (rtCenter.TopLeft, rtCenter.BottomRight);


                // Ruler lengths are percentages of m_radius. With m_radius 20, RulerLargeLen 50
                // and RulerSmallLen 25, large ticks are 10 long, small ones 5, and middle ones 5 +
                // |10 - 5| / 2 = 7.5. The middle length stays halfway between the other two
                // whichever of them is larger.
                double InfoLenLarge = (m_radius / 100d) * RulerLargeLen;
                double InfoLenSmall = (m_radius / 100d) * RulerSmallLen ;
                double InfoLenMiddle = (InfoLenSmall) + (System.Math.Abs(InfoLenLarge - InfoLenSmall) / 2d);




                // Ticks start on rtCenter's ellipse radius reduced by m_radius on both axes. Their
                // outer ends use the same radius plus the tick length (see the InfoLineLeft
                // vectors).
                Vector Scale_eRadius = DrawEllipsePiePanel_eRadius(rtCenter, Draw_Direct, followDirection) + new Vector(-m_radius, -m_radius);

                // isFull needs RangeAngle to be exactly 360. It changes how the marking count, the
                // middle marks and the interval are computed, so a span only close to 360 takes
                // the non-full path.
                bool isFull = false;
                if (RangeAngle == 360) isFull = true;
                else isFull = false;
                int Count_RulerMarkings = DrawEllipsePiePanel_Number_RulerMarkings(RulerLargeCount, RulerSmallCount, isFull);
                int[] RulerMiddle_Point = DrawEllipsePiePanel_Info_MiddleMark(RulerLargeCount, RulerSmallCount, MiddleScaleDraw, isFull);

                double AngleGap = 0;
                // Side-location quarters space their ticks over 90 degrees, the same fixed span
                // used for Angle_OrgArrow, so the ticks and the value angle share one scale. Every
                // other shape spaces them over RangeAngle.
                if (Draw_Direct == BD_PiePannelShape.Quarter)
                {
                    switch (followDirection)
                    {
                        case BD_PiePannelShapeLoaction.Left:
                        case BD_PiePannelShapeLoaction.Top:
                        case BD_PiePannelShapeLoaction.Right:
                        case BD_PiePannelShapeLoaction.Bottom:
                            AngleGap = MathEx.Interval_ToCalculate(90, Count_RulerMarkings, 100, isFull);
                            break;

                        default:
                            AngleGap = MathEx.Interval_ToCalculate(RangeAngle, Count_RulerMarkings, 100, isFull);
                            break;
                    }
                }
                else
                {
                    AngleGap = MathEx.Interval_ToCalculate(RangeAngle, Count_RulerMarkings, 100, isFull);
                }



                // Negating the gap makes the tick loop step in the same direction as the negated
                // Angle_OrgArrow of counter-clockwise dials.
                if (CounterClockWise) AngleGap = -AngleGap;



                // The outer tick ends use the base radius enlarged on both axes by the large,
                // small or middle length. With Scale_eRadius (60, 60) and a large length of 10,
                // the outer radius is (70, 70).
                Vector InfoLineLeftLarge = new Vector(Scale_eRadius.X + InfoLenLarge, Scale_eRadius.Y + InfoLenLarge);
                Vector InfoLineLeftSmall = new Vector(Scale_eRadius.X + InfoLenSmall, Scale_eRadius.Y + InfoLenSmall);
                Vector InfoLineLeftMiddle = new Vector(Scale_eRadius.X + InfoLenMiddle, Scale_eRadius.Y + InfoLenMiddle);

                //실제좌표
                Vector tmRealLargePoint = new Vector(InfoLenLarge + InfoLenMiddle, InfoLenLarge + InfoLenMiddle);
                Vector tmRealSmallPoing = new Vector(InfoLenLarge + InfoLenSmall, InfoLenLarge + InfoLenSmall);





                //스타트 포인트
                System.Windows.Point Zero_point = new System.Windows.Point();
                System.Windows.Point Zero_point_top = new System.Windows.Point();
                double dStartTmpAngle = 0;
                // dStartTmpAngle is the start used for the ticks and the needle. Side-location
                // quarters shift StarAngle by 45 degrees, minus 45 for counter-clockwise, which is
                // the same shift applied to their end points below.
                if ((Draw_Direct == BD_PiePannelShape.Quarter))
                {
                    switch (followDirection)
                    {
                        case BD_PiePannelShapeLoaction.Left:
                        case BD_PiePannelShapeLoaction.Top:
                        case BD_PiePannelShapeLoaction.Right:
                        case BD_PiePannelShapeLoaction.Bottom:
                            if (CounterClockWise) dStartTmpAngle = StarAngle - 45;
                            else dStartTmpAngle = StarAngle + 45;
                            break;

                        default:
                            dStartTmpAngle = StarAngle;
                            break;
                    }
                }
                else
                {
                    dStartTmpAngle = StarAngle;
                }

                Vector sRadius = new Vector();
                System.Windows.Size s_arry = new System.Windows.Size();



                // The pie radii come from rtCenter (via PanelRealRect) for WPF and from the inset
                // Scale_Rtpos for GDI. The WPF geometries instead get the transform from
                // DrawEllipsePiePanel_FixedScale. Any other DrawType leaves both radii at their
                // zero defaults.
                switch (DrawType)
                {
                    case BDEditorDrawTypes.WPF:
                        sRadius = DrawEllipsePiePanel_eRadius(PanelRealRect, Draw_Direct, followDirection);
                        s_arry = DrawEllipsePiePanel_sRadius(PanelRealRect, Draw_Direct, followDirection);
                        break;
                    case BDEditorDrawTypes.GDI:
                        sRadius = DrawEllipsePiePanel_eRadius(Scale_Rtpos, Draw_Direct, followDirection);
                        s_arry = DrawEllipsePiePanel_sRadius(Scale_Rtpos, Draw_Direct, followDirection);
                        break;
                }











                System.Windows.Point EndPointZero = new System.Windows.Point();
                System.Windows.Point EndPointReal = new System.Windows.Point();
                System.Windows.Point EndPointTop = new System.Windows.Point();




                // Three points on the dial are computed here. EndPointZero is at offset 0 and
                // EndPointReal at Angle_OrgArrow. EndPointTop is at the end of the span: ±90 for
                // quarters, ±270 for three-quarter, 180 for half, and just under ±360 for a full
                // ellipse. Side-location quarters measure all three from StarAngle shifted by 45
                // degrees.
                if ((Draw_Direct == BD_PiePannelShape.Quarter))
                {
                    switch (followDirection)
                    {
                        case BD_PiePannelShapeLoaction.Left:
                        case BD_PiePannelShapeLoaction.Top:
                        case BD_PiePannelShapeLoaction.Right:
                        case BD_PiePannelShapeLoaction.Bottom:
                            double QuarterAngle = 0;

                            if (!CounterClockWise) QuarterAngle = StarAngle + 45;
                            else QuarterAngle = StarAngle - 45;



                            if (CounterClockWise)
                            {
                                EndPointZero = MathEx.Ellipse_EllipseCircum(cPoint, sRadius, 0, QuarterAngle, 0);
                                EndPointReal = MathEx.Ellipse_EllipseCircum(cPoint, sRadius, Angle_OrgArrow, QuarterAngle, 0);
                                EndPointTop = MathEx.Ellipse_EllipseCircum(cPoint, sRadius, -90, QuarterAngle, 0);
                            }
                            else
                            {
                                EndPointZero = MathEx.Ellipse_EllipseCircum(cPoint, sRadius, 0, QuarterAngle, 0);
                                EndPointReal = MathEx.Ellipse_EllipseCircum(cPoint, sRadius, Angle_OrgArrow, QuarterAngle, 0);
                                EndPointTop = MathEx.Ellipse_EllipseCircum(cPoint, sRadius, 90, QuarterAngle, 0);
                            }
                            break;


                        default:
                            EndPointZero = MathEx.Ellipse_EllipseCircum(cPoint, sRadius, 0, StarAngle, 0);
                            EndPointReal = MathEx.Ellipse_EllipseCircum(cPoint, sRadius, Angle_OrgArrow, StarAngle, 0);
                            if (!CounterClockWise) EndPointTop = MathEx.Ellipse_EllipseCircum(cPoint, sRadius, 90, StarAngle, 0);
                            else EndPointTop = MathEx.Ellipse_EllipseCircum(cPoint, sRadius, -90, StarAngle, 0);
                            break;
                    }

                }
                else
                {
                    EndPointZero = MathEx.Ellipse_EllipseCircum(cPoint, sRadius, 0, StarAngle, 0);

                    if (CounterClockWise)
                    {
                        // A full sweep would put the value point exactly on EndPointZero, so a
                        // value angle of 360 or -360 is pulled to just under a full turn.
                        // Angle_OrgArrow keeps this adjusted value for the pie drawing and the
                        // needle below.
                        if (Angle_OrgArrow == -360) Angle_OrgArrow = (double)-359.99899291992187;
                        EndPointReal = MathEx.Ellipse_EllipseCircum(cPoint, sRadius, Angle_OrgArrow, StarAngle, 0);
                    }
                    else
                    {
                        if (Angle_OrgArrow == 360) Angle_OrgArrow = (double)359.99899291992187;
                        EndPointReal = MathEx.Ellipse_EllipseCircum(cPoint, sRadius, Angle_OrgArrow, StarAngle, 0);
                    }






                    if (Draw_Direct == BD_PiePannelShape.Ellipse)
                    {
                        // The full ellipse's end point uses the same just-under-a-turn offset, so
                        // the remaining-part wedge never starts and ends on the same point.
                        if (CounterClockWise) EndPointTop = MathEx.Ellipse_EllipseCircum(cPoint, sRadius, -(double)359.99899291992187, StarAngle, 0);
                        else
                        {
                            EndPointTop = MathEx.Ellipse_EllipseCircum(cPoint, sRadius, (double)359.99899291992187, StarAngle, 0);
                        }
                    }
                    else if (Draw_Direct == BD_PiePannelShape.QuarterThree)
                    {
                        if (CounterClockWise) EndPointTop = MathEx.Ellipse_EllipseCircum(cPoint, sRadius, -270, StarAngle, 0);
                        else EndPointTop = MathEx.Ellipse_EllipseCircum(cPoint, sRadius, 270, StarAngle, 0);
                    }
                    else if (Draw_Direct == BD_PiePannelShape.Half)
                    {
                        // Half dials take the end point at +180 from StarAngle in both directions;
                        // direction only changes the start angle and the sweep sign.
                        EndPointTop = MathEx.Ellipse_EllipseCircum(cPoint, sRadius, 180, StarAngle, 0);
                    }

                }




                // CircleAngle_arc is the sweep handed to GraphicsPath_DrawPie for the remaining
                // part and the outline. It is RangeAngle for full and three-quarter dials,
                // RangeAngle negated for counter-clockwise Half dials, and 90 or -90 for every
                // quarter.
                double CircleAngle_arc = RangeAngle;
                switch (Draw_Direct)
                {
                    case BD_PiePannelShape.Ellipse:
                        break;

                    case BD_PiePannelShape.Half:
                        switch (followDirection)
                        {
                            case BD_PiePannelShapeLoaction.Left:
                            case BD_PiePannelShapeLoaction.Right:
                                if (!CounterClockWise)
                                {
                                }
                                else
                                {
                                    CircleAngle_arc = -CircleAngle_arc;
                                }
                                break;
                            case BD_PiePannelShapeLoaction.Top:
                            case BD_PiePannelShapeLoaction.Bottom:

                                if (!CounterClockWise)
                                {
                                }
                                else
                                {
                                    CircleAngle_arc = -CircleAngle_arc;
                                }
                                break;

                        }
                        break;

                    case BD_PiePannelShape.Quarter:
                        if (!CounterClockWise)
                        {
                            CircleAngle_arc = 90;
                        }
                        else
                        {
                            CircleAngle_arc = -90;
                        }
                        break;

                    case BD_PiePannelShape.QuarterThree:

                        break;

                }







                if (isPie)
                {
                    // This block chooses the backend by gr, while the outline and tick blocks test
                    // g. The two choices agree only when exactly one of g and gr is non-null.
                    if (gr != null)
                    {

                        // The WPF pie draws the remaining part first, from start to span end. It
                        // then pushes the value wedge as a clip and fills the whole Scale_Rtpos
                        // rectangle with Color_Fill, so only the wedge shows over the remainder.
                        // The Pop must stay paired with PushClip, or all later drawing stays
                        // clipped.
                        System.Windows.Media.ScaleTransform ScaleTrans = DrawEllipsePiePanel_FixedScale(PanelRealRect, cPoint, m_radius, PieBorder.Width, RulerPen.Width, Draw_Direct, followDirection);

                        System.Windows.Media.GeometryGroup GeometryGroup_Remain = Geometry_DrawPie(EndPointZero, cPoint, EndPointTop, s_arry, Angle_OrgArrow, CounterClockWise);
                        GeometryGroup_Remain.Transform = ScaleTrans;
                        gr.DrawGeometry((System.Windows.Media.Brush)TransWPFBrush(Color_RemainFill), null, GeometryGroup_Remain);


                        System.Windows.Media.GeometryGroup GeometryGroup_Fill = Geometry_DrawPie(EndPointZero, cPoint, EndPointReal, s_arry, Angle_OrgArrow, CounterClockWise);
                        GeometryGroup_Fill.Transform = ScaleTrans;
                        gr.PushClip(GeometryGroup_Fill);


                        gr.DrawGeometry((System.Windows.Media.Brush)TransWPFBrush(Color_Fill), null, new RectangleGeometry(Scale_Rtpos));
                        gr.Pop();

                    }
                    else
                    {
                        // The GDI pie saves the render state, switches to quality drawing and
                        // restores it at the end. It fills the remaining part first and the value
                        // wedge on top; a null brush skips its part.
                        Var.RenderTempData(g);
                        Var.RenderOption(g, RenderTypes.QualityDrawing1);
                        if (Color_RemainFill != null)
                        {
                            System.Drawing.Drawing2D.GraphicsPath Fillpath = GraphicsPath_DrawPie(EndPointZero, cPoint, EndPointTop, s_arry, CircleAngle_arc, CounterClockWise, Draw_Direct, followDirection, Scale_Rtpos);


                            // Texture brushes are handed to CoreFILLImage with Scale_Rtpos as the
                            // image area. Any other brush is converted by TransGDIBrush against
                            // Scale_Rtpos's bounds, used for one fill and then released with
                            // BrushDispose.
                            if (Color_RemainFill.GetType() == typeof(System.Drawing.TextureBrush))
                            {
                                CoreFILLImage((TextureBrush)Color_RemainFill, Scale_Rtpos, FILLImageType.Custom, Fillpath);
                            }
                            else
                            {
                                System.Drawing.RectangleF bound = ExtensionDrawing.ToRectangleF(Scale_Rtpos);
                                System.Drawing.Brush transbruah = TransGDIBrush(Color_RemainFill, ref bound);
                                g.FillPath(transbruah, Fillpath);
                                BrushDispose(transbruah);
                            }
                        }

                        if (Color_Fill != null)
                        {
                            System.Drawing.Drawing2D.GraphicsPath Fillpath = GraphicsPath_DrawPie(EndPointZero, cPoint, EndPointReal, s_arry, Angle_OrgArrow, CounterClockWise, Draw_Direct, followDirection, Scale_Rtpos);


                            if (Color_Fill.GetType() == typeof(System.Drawing.TextureBrush))
                            {
                                CoreFILLImage((TextureBrush)Color_Fill, Scale_Rtpos, FILLImageType.Custom, Fillpath);
                            }
                            else
                            {
                                System.Drawing.RectangleF bound = ExtensionDrawing.ToRectangleF(Scale_Rtpos);
                                System.Drawing.Brush transbruah = TransGDIBrush(Color_Fill, ref bound);
                                g.FillPath(transbruah, Fillpath);
                                BrushDispose(transbruah);
                            }
                        }
                        Var.RenderTempResetData(g);
                    }
                }






                // The outline for a full ellipse is an ellipse centred on cPoint. Every other
                // shape gets a pie path between two end points. When isPie is false, the outline
                // shape is also filled with Color_Fill.
                double _RangeAngle = 0;
                if (Draw_Direct == BD_PiePannelShape.Ellipse)
                {
                    _RangeAngle = RangeAngle;
                    if (g != null)
                    {
                        Var.RenderTempData(g);
                        Var.RenderOption(g, RenderTypes.QualityDrawing1);
                        // The rectangle is centred on cPoint with Scale_Rtpos's size. For example,
                        // cPoint (100, 100) and a 160x160 Scale_Rtpos give (20, 20, 160, 160).
                        System.Drawing.RectangleF rt = new System.Drawing.RectangleF((float)(cPoint.X) - (float)Scale_Rtpos.Width * 0.5f, (float)(cPoint.Y) - (float)Scale_Rtpos.Height * 0.5f, (float)Scale_Rtpos.Width, (float)Scale_Rtpos.Height);

                        g.DrawEllipse(PieBorder, rt);

                        if (!isPie)
                        {
                            System.Drawing.Drawing2D.GraphicsPath Fillpath = new System.Drawing.Drawing2D.GraphicsPath();
                            Fillpath.AddEllipse(rt);



                            if (Color_Fill != null)
                            {
                                if (Color_Fill.GetType() == typeof(System.Drawing.TextureBrush))
                                {
                                    CoreFILLImage((TextureBrush)Color_Fill, Scale_Rtpos, FILLImageType.Custom, Fillpath);
                                }
                                else
                                {
                                    System.Drawing.RectangleF bound = ExtensionDrawing.ToRectangleF(Scale_Rtpos);
                                    System.Drawing.Brush transbruah = TransGDIBrush(Color_Fill, ref bound);
                                    g.FillPath(transbruah, Fillpath);
                                    BrushDispose(transbruah);

                                }
                            }

                        }
                        Var.RenderTempResetData(g);
                    }
                    else
                    {
                        System.Windows.Media.EllipseGeometry tmRealRange = new System.Windows.Media.EllipseGeometry(cPoint, Scale_Rtpos.Width / 2d, Scale_Rtpos.Height / 2d);
                        gr.DrawGeometry(null, PieBorder.ToMediaPen(), tmRealRange);

                        if (!isPie)
                        {
                            gr.DrawGeometry(TransWPFBrush(Color_Fill), null, tmRealRange);
                        }
                    }

                }
                else
                {
                    if (!CounterClockWise)
                    {
                        // Angle_OrgArrow + (RangeAngle - Angle_OrgArrow) reduces to RangeAngle
                        // apart from rounding: 30 + (180 - 30) = 180. Only counter-clockwise
                        // Quarter and QuarterThree dials negate it. A NaN Angle_OrgArrow makes the
                        // sum NaN as well.
                        _RangeAngle = Angle_OrgArrow + (RangeAngle - Angle_OrgArrow);
                    }
                    else
                    {
                        if (Draw_Direct == BD_PiePannelShape.Quarter || Draw_Direct == BD_PiePannelShape.QuarterThree)
                        {
                            _RangeAngle = -(Angle_OrgArrow + (RangeAngle - Angle_OrgArrow));
                        }
                        else
                        {
                            _RangeAngle = Angle_OrgArrow + (RangeAngle - Angle_OrgArrow);
                        }
                    }






                    System.Windows.Point EndPoint = new System.Windows.Point();
                    System.Windows.Point EndPoint2 = new System.Windows.Point();




                    if (Draw_Direct == BD_PiePannelShape.Quarter)
                    {
                        // GDI quarters reuse EndPointZero and EndPointTop. WPF recomputes the
                        // points per location: side locations take the start at StarAngle ∓ 45 and
                        // the end at _RangeAngle ± 45, while corner locations use StarAngle
                        // unshifted.
                        if (DrawType == BDEditorDrawTypes.GDI)
                        {
                            EndPoint = EndPointZero;
                            EndPoint2 = EndPointTop;
                        }
                        else
                        {
                            switch (followDirection)
                            {
                                case BD_PiePannelShapeLoaction.TopLeft:
                                    EndPoint = iasm.MathEx.Ellipse_EllipseCircum(cPoint, sRadius, 0, StarAngle, 0);
                                    EndPoint2 = iasm.MathEx.Ellipse_EllipseCircum(cPoint, sRadius, _RangeAngle, StarAngle, 0);
                                    break;
                                case BD_PiePannelShapeLoaction.Left:
                                case BD_PiePannelShapeLoaction.Top:
                                case BD_PiePannelShapeLoaction.Right:
                                case BD_PiePannelShapeLoaction.Bottom:

                                    if (CounterClockWise)
                                    {
                                        EndPoint = iasm.MathEx.Ellipse_EllipseCircum(cPoint, sRadius, 0, StarAngle - 45, 0);
                                        EndPoint2 = iasm.MathEx.Ellipse_EllipseCircum(cPoint, sRadius, _RangeAngle + 45, StarAngle, 0);
                                    }
                                    else
                                    {
                                        EndPoint = iasm.MathEx.Ellipse_EllipseCircum(cPoint, sRadius, 0, StarAngle + 45, 0);
                                        EndPoint2 = iasm.MathEx.Ellipse_EllipseCircum(cPoint, sRadius, _RangeAngle - 45, StarAngle, 0);
                                    }
                                    break;
                                case BD_PiePannelShapeLoaction.TopRight:
                                    EndPoint = iasm.MathEx.Ellipse_EllipseCircum(cPoint, sRadius, 0, StarAngle, 0);
                                    EndPoint2 = iasm.MathEx.Ellipse_EllipseCircum(cPoint, sRadius, _RangeAngle, StarAngle, 0);
                                    break;

                                case BD_PiePannelShapeLoaction.BottomRight:
                                    EndPoint = iasm.MathEx.Ellipse_EllipseCircum(cPoint, sRadius, 0, StarAngle, 0);
                                    EndPoint2 = iasm.MathEx.Ellipse_EllipseCircum(cPoint, sRadius, _RangeAngle, StarAngle, 0);
                                    break;

                                case BD_PiePannelShapeLoaction.BottomLeft:
                                    EndPoint = iasm.MathEx.Ellipse_EllipseCircum(cPoint, sRadius, 0, StarAngle, 0);
                                    EndPoint2 = iasm.MathEx.Ellipse_EllipseCircum(cPoint, sRadius, _RangeAngle, StarAngle, 0);
                                    break;
                            }
                        }
                    }
                    else
                    {
                        EndPoint2 = iasm.MathEx.Ellipse_EllipseCircum(cPoint, sRadius, _RangeAngle, StarAngle, 0);
                        EndPoint = iasm.MathEx.Ellipse_EllipseCircum(cPoint, sRadius, 0, StarAngle, 0);
                    }


                    // The GDI outline is stroked with PieBorder and, when it is not a pie, filled
                    // with Color_Fill directly, without the texture or TransGDIBrush handling used
                    // for the pie fills.
                    if (g != null)
                    {
                        Var.RenderTempData(g);
                        Var.RenderOption(g, RenderTypes.QualityDrawing1);
                        System.Drawing.Drawing2D.GraphicsPath Fillpath = GraphicsPath_DrawPie(EndPoint, cPoint, EndPoint2, s_arry, CircleAngle_arc, CounterClockWise, Draw_Direct, followDirection, Scale_Rtpos);
                        g.DrawPath(PieBorder, Fillpath);

                        if (!isPie)
                        {
                            if (Color_Fill != null) g.FillPath(Color_Fill, Fillpath);
                        }

                        Var.RenderTempResetData(g);
                    }
                    else
                    {
                        // The WPF outline gets the same FixedScale transform as the pie geometries
                        // and is stroked with PieBorder converted by ToMediaPen.
                        System.Windows.Media.GeometryGroup PieGeoGroup = Geometry_DrawPie(EndPoint, cPoint, EndPoint2, s_arry, Angle_OrgArrow, CounterClockWise);
                        PieGeoGroup.Transform = DrawEllipsePiePanel_FixedScale(PanelRealRect, cPoint, m_radius, PieBorder.Width, RulerPen.Width, Draw_Direct, followDirection);

                        gr.DrawGeometry(null, PieBorder.ToMediaPen(), PieGeoGroup);

                        if (!isPie)
                        {
                            gr.DrawGeometry(TransWPFBrush(Color_Fill), null, PieGeoGroup);
                        }
                    }
                }








                // The needle and pin are drawn only for non-pie dials that have Info, after the
                // outline so they sit on top of it. Their sizes are percentages of dInfoLen:
                // dInfoLen 20 with PinSizeRate 50 gives a pin radius of 10, and with
                // NiddleThickness 25 a thickness of 5.
                if (!isPie && Info != null)
                {
                    System.Drawing.Color Pin_FillColor = Info.PinFillColor;
                    System.Drawing.Color Pin_LinenColor = Info.PinBorderColor;
                    double Pin_Size = (dInfoLen / 100d) * Info.PinSizeRate;

                    double Pin_w = Pin_Size * 2;


                    System.Drawing.Color Pointer_BorderColor = Info.NiddleBorderColor;
                    System.Drawing.Color Pointer_FillColor = Info.NiddleFillColor;
                    double Pointer_Thinkess = (dInfoLen / 100d) * Info.NiddleThickness;
                    double Pointer_Length = Info.NiddleLenRate;

                    // OutLineLength is the distance from the centre to the span's end point. Both
                    // radius axes shrink by (100 - NiddleLenRate)% of it, so 80 and a rate of 75
                    // shrink them by 20. The tip lies at Angle_OrgArrow from dStartTmpAngle, the
                    // same offset and base the tick loop uses.
                    double OutLineLength = MathEx.Point_LengthFromPoint(cPoint, EndPointTop);
                    System.Windows.Point ShapePoint = iasm.MathEx.Ellipse_EllipseCircum(cPoint, sRadius - new Vector(OutLineLength * ((100d - Pointer_Length) / 100d), OutLineLength * ((100d - Pointer_Length) / 100d)), Angle_OrgArrow, dStartTmpAngle, 0);


                    // InLineLength is the real centre-to-tip distance after shrinking, and the
                    // head shape's base is set at a third of it.
                    double InLineLength = MathEx.Point_LengthFromPoint(cPoint, ShapePoint);
                    double HeadShapeBasePoint = (InLineLength / 3);



                    List<System.Windows.Point> ShapePointArr = NiddleShapeCreate(ShapeStyle, ShapePoint, cPoint, InLineLength, HeadShapeBasePoint, Pointer_Thinkess);


                    // The WPF needle gets the FixedScale transform, and the pin circle is drawn
                    // after it with radius Pin_Size. Both outlines are 1 unit wide.
                    if (gr != null)
                    {
                        System.Windows.Media.PathGeometry PinGeometry = pthGeo_Pin(ShapePointArr);
                        PinGeometry.Transform = DrawEllipsePiePanel_FixedScale(PanelRealRect, cPoint, m_radius, PieBorder.Width, RulerPen.Width, Draw_Direct, followDirection);


                        gr.DrawGeometry(Pointer_FillColor.ToSolidColorBrush(0), new System.Windows.Media.Pen(Pointer_BorderColor.ToSolidColorBrush(0), 1), PinGeometry);
                        gr.DrawGeometry(Pin_FillColor.ToSolidColorBrush(0), new System.Windows.Media.Pen(Pin_LinenColor.ToSolidColorBrush(0), 1),new System.Windows.Media.EllipseGeometry (cPoint, Pin_Size, Pin_Size));
                    }
                    else
                    {
                        // The GDI path draws in the same order, needle then pin. FillEllipseCenter
                        // and DrawEllipseCenter receive Pin_w, twice Pin_Size, as width and
                        // height.
                        Var.RenderTempData(g);
                        Var.RenderOption(g, RenderTypes.QualityDrawing1);
                        System.Drawing.Drawing2D.GraphicsPath PinPth = pthGeo_PinGDI(ShapePointArr);
                        g.FillPath(new System.Drawing.SolidBrush(Pointer_FillColor), PinPth);
                        g.DrawPath(new System.Drawing.Pen(Pointer_BorderColor, 1), PinPth);


                        g.FillEllipseCenter(new System.Drawing.SolidBrush(Pin_FillColor), cPoint.ToPointF(), (float)Pin_w, (float)Pin_w);
                        g.DrawEllipseCenter(new System.Drawing.Pen(Pin_LinenColor, 1), cPoint.ToPointF(), (float)Pin_w, (float)Pin_w);
                        Var.RenderTempResetData(g);
                    }
                }
                
                
                
                
                
                //지침눈금 그리기
                Var.RenderTempData(g);
                // Ticks and labels come last, so they sit over the fills, the outline and the
                // needle, and the render state is wrapped again.
                Var.RenderOption(g, RenderTypes.QualityDrawing1);
                // Labels step by (max - min) / (RulerLargeCount - 1), or by RulerLargeCount for a
                // full Ellipse. With min 0, max 100 and 5 large marks, that gives steps of 25 (0
                // to 100) or 20 (0 to 80). A RulerLargeCount of 1 on a non-ellipse divides by zero
                // and yields an infinity or NaN.
                int RealValidArrayCt = 1;
                if (Draw_Direct == BD_PiePannelShape.Ellipse) RealValidArrayCt = 0;

                double Sum_DrawValue = (Value_Max - Value_Min) / (RulerLargeCount - RealValidArrayCt);


                float Sum_DrawMessageArray = 0;

                // Each of Count_RulerMarkings marks sits at AngleGap * i from dStartTmpAngle.
                // Every (RulerSmallCount + 1)th mark, starting at i = 0, is large and labelled;
                // RulerSmallCount 4 gives large marks at 0, 5, 10 with four small ones between.
                for (int i = 0; i < Count_RulerMarkings; i++)
                {
                    double drawAngle = AngleGap * i;



                    // The first branch runs when RulerSmallCount is even or MiddleScaleDraw is
                    // false and draws only large and small ticks. The other branch adds
                    // middle-length ticks where i is a multiple of RulerMiddle_Point[0].
                    if (RulerSmallCount % 2 == 0 || !MiddleScaleDraw)
                    {
                        //스케일이 짝수인경우
                        if (i % (RulerSmallCount + 1) == 0)
                        {
                            Zero_point = iasm.MathEx.Ellipse_EllipseCircum(cPoint, Scale_eRadius, drawAngle, dStartTmpAngle, 0);
                            // EndPointReal is reused here as the outer tick end. Every use of it
                            // as the value point comes earlier, in the pie and outline drawing.
                            EndPointReal = iasm.MathEx.Ellipse_EllipseCircum(cPoint, InfoLineLeftLarge, drawAngle, dStartTmpAngle, 0);



                            // A font is built for each label from RulerChar, and italic, bold,
                            // strikeout and underline are OR-ed onto Regular as flags.
                            GraphTextGDI TextObj = new GraphTextGDI();
                            TextObj.FontFamily = new System.Drawing.FontFamily(RulerChar.FontName);
                            TextObj.FontSize = (float)RulerChar.FontSizes;
                            TextObj.FontColor = new System.Drawing.SolidBrush(RulerChar.ForeColor);
                            System.Drawing.FontStyle FontStyle1 = System.Drawing.FontStyle.Regular;
                            if (RulerChar.FontItalic) FontStyle1 = FontStyle1 | System.Drawing.FontStyle.Italic;
                            if (RulerChar.FontBold) FontStyle1 = FontStyle1 | System.Drawing.FontStyle.Bold;
                            if (RulerChar.StrikeThought) FontStyle1 = FontStyle1 | System.Drawing.FontStyle.Strikeout;
                            if (RulerChar.UnderLine) FontStyle1 = FontStyle1 | System.Drawing.FontStyle.Underline;
                            TextObj.FontStyle = FontStyle1;



                            // The label angle is that of the line from cPoint to the tick's outer
                            // end, measured clockwise from the top. The text anchor is then moved
                            // FontSize further out along that angle.
                            TextObj.Angle = iasm.MathEx.Point_GradeAngle(cPoint, EndPointReal, AngleStart.Top, AngleCourse.Clockwise);
                            System.Windows.Point nwPont = iasm.MathEx.Point_NextPoint(EndPointReal, TextObj.Angle, TextObj.FontSize, AngleStart.Top, 0);


                            // An empty format becomes "F0", which prints whole numbers, so 33.333
                            // shows as "33". The parameter itself is overwritten, so later labels
                            // in the loop reuse the default.
                            if (RulerFormat.IsNullOrEmpty()) RulerFormat = "F0";

                            // The label value is Value_Min plus Sum_DrawValue times the count of
                            // labels already drawn, so the k-th large tick shows min + k * step.
                            string ScaleUnit = (Value_Min + Sum_DrawMessageArray * Sum_DrawValue).ToString(RulerFormat);


                            if (g != null) DrawGDIStringDirect(ScaleUnit, nwPont.ToPointF(), TextObj);
                            else DrawWPFStringDirect(ScaleUnit, nwPont, TextObj, null);                            
                            
                            
                            
                            
                            
                            // The counter advances only on large ticks, which keeps labels in step
                            // with large marks regardless of RulerSmallCount.
                            Sum_DrawMessageArray++;
                        }
                        else
                        {
                            Zero_point = iasm.MathEx.Ellipse_EllipseCircum(cPoint, Scale_eRadius, drawAngle, dStartTmpAngle, 0);
                            EndPointReal = iasm.MathEx.Ellipse_EllipseCircum(cPoint, InfoLineLeftSmall, drawAngle, dStartTmpAngle, 0);
                        }
                    }
                    else
                    {

                        //    스케일이  홀수인경우

                        if (i % (RulerSmallCount + 1) == 0)
                        {
                            Zero_point = iasm.MathEx.Ellipse_EllipseCircum(cPoint, Scale_eRadius, drawAngle, dStartTmpAngle, 0);
                            EndPointReal = iasm.MathEx.Ellipse_EllipseCircum(cPoint, InfoLineLeftLarge, drawAngle, dStartTmpAngle, 0);
                        }
                        else
                        {
                            if (i % RulerMiddle_Point[0] == 0)
                            {
                                Zero_point = iasm.MathEx.Ellipse_EllipseCircum(cPoint, Scale_eRadius, drawAngle, dStartTmpAngle, 0);
                                EndPointReal = iasm.MathEx.Ellipse_EllipseCircum(cPoint, InfoLineLeftMiddle, drawAngle, dStartTmpAngle, 0);
                            }
                            else
                            {
                                Zero_point = iasm.MathEx.Ellipse_EllipseCircum(cPoint, Scale_eRadius, drawAngle, dStartTmpAngle, 0);
                                EndPointReal = iasm.MathEx.Ellipse_EllipseCircum(cPoint, InfoLineLeftSmall, drawAngle, dStartTmpAngle, 0);
                            }
                        }
                    }

                    // Every mark, large, middle or small, is drawn with RulerPen from its inner to
                    // its outer end.
                    DrawLineDirect(RulerPen, Zero_point, EndPointReal);

                }
                Var.RenderTempResetData(g);
            }
            catch (Exception ex)
            {
                // Failures are reported with the method's name through Exception. The drawing is
                // not retried, and whatever was drawn before the failure stays.
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
