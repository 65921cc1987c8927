/*
 * Paints table cells, group boxes, disabled overlays and header/value label pairs with GDI+,
 * builds dashed pens for WPF and GDI+ from one line-type enum, and computes arrowhead and marker
 * shapes for line ends. The static methods draw straight onto a Graphics they are given, while the
 * instance methods go through this class's FillRectangle, DrawRectangle, DrawStringFull,
 * FillPolygon and FillEllipse helpers. For a line-end marker, DrawShapePointer centres a square on
 * the marked end and measures the line's angle, PointCalcul turns that into marker vertices, and
 * DrawShapePointerCore wraps them as WPF geometry. The pen and marker methods catch any exception,
 * report it through Exception with the method name, and return whatever result had been built so
 * far.
 */
using sydetro.Properties;
using sydetro.Type;
using sydetro.Win.Tool;
using sydetro.Win.Tool.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Media;
using Brush = System.Drawing.Brush;
using Brushes = System.Drawing.Brushes;
using Color = System.Drawing.Color;
using DashStyle = System.Drawing.Drawing2D.DashStyle;
using Font = System.Drawing.Font;
using Image = System.Drawing.Image;
using Pen = System.Drawing.Pen;
using Pens = System.Drawing.Pens;

namespace sydetro.Type
{
    public partial class ItemPaintArgs : EventArgs
    {
        #region 4. FormControlPaint
        /// <summary>
        /// Covers a table cell area with a white-on-whitesmoke wide diagonal hatch, writes optional
        /// bold 11-point silver text centred in it, then outlines it in gray; the outline goes last
        /// so the hatch and text cannot paint over it.
        /// </summary>
        public static void DrawDisable(TableLayoutCellPaintEventArgs e,System.Windows.Rect target,string ForeText="",string fontName="")
        {
            RectangleF rect = target.ToRectangleF();
            // An empty fontName falls back to the name of the system default font, so the Font
            // constructor always gets a family name.
            if (fontName == "") fontName = SystemFonts.DefaultFont.Name;
            HatchBrush devBrush = new HatchBrush(HatchStyle.WideUpwardDiagonal, Color.White, Color.WhiteSmoke);                
            e.Graphics.FillRectangle(devBrush, rect);      
            // Text is drawn only when ForeText is not empty, so a call with only a rectangle gives
            // a bare hatched box.
            if (ForeText != "") e.Graphics.DrawString(ForeText, new System.Drawing.Font(fontName, 11, System.Drawing.FontStyle.Bold), System.Drawing.Brushes.Silver, rect, iasm.AllCenterFormat);
            e.Graphics.DrawRectangle(Pens.Gray, rect);  
        }

        /// <summary>
        /// 그룹박스를 그린다
        /// </summary>
        /// <param name="allrect"></param>
        /// <param name="DefString"></param>
        /// <param name="TitleText"></param>
        /// <param name="format"></param>
        /// <param name="fontName"></param>
        /// <param name="Style"></param>
        public void DrawGroupBox(System.Windows.Rect allrect, string DefString, string TitleText, System.Drawing.StringFormat format,
            string fontName = "나눔고딕", int Style = 1)
        {
            // The title band is the top 20 units of allrect across its full width; the whole-box
            // outline drawn below shares its top edge with the band.
            System.Windows.Rect _titleRect = new System.Windows.Rect(allrect.Left, allrect.Top,
                                         allrect.Width, 20);
            // Style selects the colour scheme: 1 is a gainsboro band with black text, 2 a
            // steel-blue band with white text and gainsboro lines, 3 an indian-red band with white
            // text; any other value draws nothing at all.
            switch (Style)
            {
                case 1:
                    // The band is filled before the outlines and the title is drawn last, so
                    // neither the lines nor the text are covered by the fill.
                    FillRectangle(Brushes.Gainsboro, _titleRect);
                    DrawRectangle(Pens.Silver, _titleRect);
                    DrawRectangle(Pens.Silver, allrect);
                    DrawStringFull(DefString, TitleText, fontName, System.Drawing.FontStyle.Bold, Brushes.Black, _titleRect, 5, format);
                    break;
                case 2:
                    FillRectangle(Brushes.SteelBlue, _titleRect);
                    DrawRectangle(Pens.Gainsboro, _titleRect);
                    DrawRectangle(Pens.Gainsboro, allrect);
                    DrawStringFull(DefString, TitleText, fontName, System.Drawing.FontStyle.Bold, Brushes.White, _titleRect, 5, format);
                    break;
                case 3:
                    FillRectangle(Brushes.IndianRed, _titleRect);
                    DrawRectangle(Pens.Silver, _titleRect);
                    DrawRectangle(Pens.Silver, allrect);
                    DrawStringFull(DefString, TitleText, fontName, System.Drawing.FontStyle.Bold, Brushes.White, _titleRect, 5, format);
                    break;
            }
        }

        /// <summary>
        /// 그룹박스를 그린다
        /// </summary>
        /// <param name="e"></param>
        /// <param name="allrect"></param>
        /// <param name="TitleText"></param>
        /// <param name="fontName"></param>
        /// <param name="fontSize"></param>
        /// <param name="Style"></param>
        public static void DrawGroupBox(PaintEventArgs e, System.Drawing.Rectangle allrect,
          string TitleText, string fontName = "나눔고딕", float fontSize = 13, int Style = 1)
        {
            // This static overload uses a taller band of 35 units and always paints the gainsboro
            // scheme with black bold text at fontSize.
            System.Windows.Rect _titleRect = new System.Windows.Rect(allrect.Left, allrect.Top,
                                         allrect.Width, 35);
            e.Graphics.FillRectangle(Brushes.Gainsboro, _titleRect.ToRectangleF());
            e.Graphics.DrawRectangle(Pens.Silver, _titleRect.ToRectangleF());
            // ControlPaint.DrawBorder draws a solid silver border around the full rectangle,
            // including the area under the title band.
            ControlPaint.DrawBorder(e.Graphics, allrect, Color.Silver, ButtonBorderStyle.Solid);
            e.Graphics.DrawString(TitleText, new Font(fontName, fontSize, System.Drawing.FontStyle.Bold), Brushes.Black, _titleRect.ToRectangleF(), iasm.AllCenterFormat);
        }
        #endregion

        #region 3. 폰트 함수들
        /// <summary>
        /// Marks an area as unavailable: a whitesmoke base fill, then a pattern fill via
        /// System_Drawing.BD_DrawRectDraw, then optional gray bold text, then a gray outline on
        /// top.
        /// </summary>
        public void DrawDisable(System.Windows.Rect target, string ForeText= "",string fontName="")
        {
            FillRectangle(Brushes.WhiteSmoke, target);
            // The BD_DrawRect describes a pattern-mode fill using the wide upward diagonal hatch
            // in white and whitesmoke, matching the GDI+ HatchBrush used by the static
            // DrawDisable.
            System_Drawing.BD_DrawRectDraw(this, target, new BD_DrawRect() {
                GraphicLayer = new BD_GraphicsLayer() {
                    FigureFill = new BD_FillSetting() {
                        FillMode = BD_FillMode.Pattern,
                        Pattern = new BD_PatternSetting() {
                            HatchType = BD_HatchType.WIDEUPWARDDIAGONAL,
                            BackColor = Color.White,
                            ForeColor = Color.WhiteSmoke
                        }
                    }
                }
            }, new BDEditorData());

            // ForeText + "ZZ" goes in the DefString slot of DrawStringFull, with ForeText itself
            // as the shown text; unlike the static overload, an empty fontName is passed on
            // unchanged here.
            if (ForeText != "") DrawStringFull(ForeText + "ZZ", ForeText, fontName, System.Drawing.FontStyle.Bold, Brushes.Gray,
                target, 5);

            DrawRectangle(Pens.Gray, target);
        }
        #endregion

        #region 1. 공개 아이템 그리기
        /// <summary>
        /// Draws a header label: the itembg_long10 resource image is stretched over rect, then a
        /// 1-pixel border is drawn with gainsboro on the left and top and silver on the right and
        /// bottom (DrawBorder takes sides in left, top, right, bottom order).
        /// </summary>
        public static void DrawHeader(Graphics g, System.Drawing.Rectangle rect,string txt,Brush ForeBR)
        {
            g.DrawImage(Resources.itembg_long10,rect.X,rect.Y,rect.Width,rect.Height);                    
            ControlPaint.DrawBorder(g, rect, Color.Gainsboro,1, ButtonBorderStyle.Solid,
               Color.Gainsboro,1, ButtonBorderStyle.Solid,
               Color.Silver, 1, ButtonBorderStyle.Solid,
               Color.Silver, 1, ButtonBorderStyle.Solid);
            // Only the text uses the rectangle as changed by Compact(1, 0, 1, 0); the image and
            // border above were drawn with the caller's original rect.
            rect = rect.Compact(1, 0,1, 0).ToRectangle();          
            g.DrawString(txt, BD_DEFINE.NormalFontB, ForeBR, rect, iasm.AllCenterFormat);
        }

        /// <summary>
        /// 항목 데이터 리시트
        /// </summary>
        /// <param name="g"></param>
        /// <param name="txt"></param>
        /// <param name="ForeBR"></param>
        /// <param name="TextAlign"></param>
        public static void DrawDataText(Graphics g, System.Drawing.Rectangle rect,string txt, Brush ForeBR,
            HorizontalAlignment TextAlign = HorizontalAlignment.Left)
        {
            // Convenience overload that paints the value cell on a white background.
            DrawDataText(g, rect, txt, Brushes.White, ForeBR, TextAlign);
        }

        /// <summary>
        /// 항목 데이터 리시트
        /// </summary>
        /// <param name="g"></param>
        /// <param name="txt"></param>
        /// <param name="ForeBR"></param>
        /// <param name="TextAlign"></param>
        public static void DrawDataText(Graphics g,System.Drawing.Rectangle rect, string txt, Brush bgColor,Brush ForeBR,
            HorizontalAlignment TextAlign = HorizontalAlignment.Left)
        {
            // The background is filled first so the border and text drawn afterwards stay visible.
            g.FillRectangle(bgColor, rect);
            // AllLeftFormat is the default, so any alignment other than Center or Right, including
            // Left, lays the text out with it.
            StringFormat stFormat = iasm.AllLeftFormat;
            if (TextAlign == HorizontalAlignment.Center)
            {
                stFormat = iasm.AllCenterFormat;
            }else if (TextAlign == HorizontalAlignment.Right)
            {
                stFormat = iasm.AllRightFormat;
            }
            // Border colours are the reverse of DrawHeader's: silver on the left and top,
            // gainsboro on the right and bottom.
            ControlPaint.DrawBorder(g, rect, Color.Silver, 1, ButtonBorderStyle.Solid,
                Color.Silver, 1, ButtonBorderStyle.Solid,
                Color.Gainsboro, 1, ButtonBorderStyle.Solid,
                Color.Gainsboro, 1, ButtonBorderStyle.Solid);
            // The text box is changed by Compact(3, 0, 3, 0), a wider side margin than the
            // header's Compact(1, 0, 1, 0).
            rect = rect.Compact(3, 0, 3,0).ToRectangle();
            g.DrawString(txt, BD_DEFINE.NormalFont, ForeBR, rect, stFormat);
            
        }

        /// <summary>
        /// Paints one cell of a table whose columns alternate header and value, so each pair of
        /// adjacent cells shows one DrawTableItem. With 4 columns, the cell at row 1, column 3
        /// gives index 1*4+3 = 7 and item 3, the same item as its header cell at column 2 (index
        /// 6). The pairing holds when ColumnCount is even.
        /// </summary>
        public static void DrawTableData(TableLayoutPanelEx table, TableLayoutCellPaintEventArgs e, List<DrawTableItem> datalist)
        {                     
            System.Drawing.Rectangle _rect = e.CellBounds;
            // A one-column table cannot hold a header/value pair, so nothing is drawn.
            if (table.ColumnCount == 1) return;
            int _index = (e.Row * table.ColumnCount) + e.Column;  //짝수등 홀수 열이 한행이 될수도 있으므로 저렇게
            int _gabColumn = table.ColumnCount / 2;  //실제 아이템이 몇개인지 확인
            // The index is never negative, so Math.Floor of index/2 gives the same result as
            // integer division: cells 0 and 1 map to item 0, cells 2 and 3 to item 1.
            int _gabRow = (int)Math.Floor((double)_index / 2); //실제 아이템이 몇행 인지 확인

            //데이터 만큼만 표시하게됨으로 이경우 에는 무시된다.
            DrawTableItem _info = null;
            // Cells past the end of datalist keep _info null and return without drawing, so a
            // table with more rows than data leaves its extra cells untouched.
            if (_gabRow < datalist.Count) _info = datalist[_gabRow];
            if (_info == null) return;

            // Even columns hold headers and odd columns hold values; the first Compact argument is
            // 0 only for column 0, and value cells use Compact(1, 2, 0, 2).
            if (e.Column % 2 == 0)
            {
                if (e.Column == 0)
                {
                    _rect = _rect.Compact(0, 2, 1, 2).ToRectangle();
                }
                else
                {
                    _rect = _rect.Compact(1, 2, 1, 2).ToRectangle();
                }
                DrawHeader(e.Graphics, _rect, _info.HeaderText, _info.HeaderColor);
            }
            else
            {
                _rect = _rect.Compact(1, 2, 0, 2).ToRectangle();
                // When DataText.ToTrim() is empty, only a gainsboro border is drawn, with no
                // background or unit text; otherwise the value and UnitText are joined with a
                // single space.
                if (_info.DataText.ToTrim() != "")
                {
                    // This goes through the overload without a background brush, so value cells
                    // are always painted on white.
                    DrawDataText(e.Graphics, _rect, _info.DataText + " " + _info.UnitText, _info.DataColor, _info.DataAlign);
                }
                else
                {
                    ControlPaint.DrawBorder(e.Graphics, _rect, Color.Gainsboro, ButtonBorderStyle.Solid);
                }
            }
        }
        #endregion

        #region 4. 라인 및 포인트 스타일 산정하기
        /// <summary>
        ///  선 종류로 부터 WPF의 Pen 객체를 생성한다
        /// </summary>
        /// <param name="Color"></param>
        /// <param name="Thickness"></param>
        /// <param name="Type"></param>
        /// <returns></returns>
        public System.Windows.Media.Pen GetWPFLineDashStyle(Color Color, double Thickness, BD_LineDashTypes Type)
        {
            // The pen starts solid in the given colour; each case below replaces its DashStyle.
            // WPF measures dash and gap lengths and Offset in multiples of the pen thickness, so a
            // pattern keeps its proportions at any width.
            System.Windows.Media.Pen _retPen = new System.Windows.Media.Pen(Color.ToSolidColorBrush(), Thickness);
            try
            {
                System.Windows.Media.DashStyle _dash = new System.Windows.Media.DashStyle();
                bool _isStart = true; //청크 라인에 쓰인다.
                // Line types without a case keep the pen's default, undashed style.
                switch (Type)
                {
                    case BD_LineDashTypes.Solid:
                        _dash = DashStyles.Solid;
                        _retPen.DashStyle = _dash;
                        break;
                    case BD_LineDashTypes.CDot:
                        // A zero-length dash with a round DashCap draws as a round dot one
                        // thickness wide; with gaps of 2, a 3-unit-thick pen gives 3-unit dots
                        // every 6 units.
                        _dash.Dashes = new DoubleCollection() { 0, 2 };
                        if (_isStart) _dash.Offset = 0;
                        _retPen.DashCap = PenLineCap.Round;
                        _retPen.DashStyle = _dash;
                        break;
                    case BD_LineDashTypes.RDot:
                        _dash.Dashes = new DoubleCollection() { 0, 2 };
                        // Offset -0.5 moves the pattern back half a thickness; the Square DashCap
                        // makes each zero-length dash a square dot.
                        if (_isStart) _dash.Offset = -0.5;
                        _retPen.DashStyle = _dash;
                        _retPen.DashCap = PenLineCap.Square;
                        break;
                    case BD_LineDashTypes.PL:
                        // PL is an equal dash and gap of 2 thicknesses; for a pen 2 units thick
                        // that is 4 units on and 4 off.
                        _dash.Dashes = new DoubleCollection() { 2.0d, 2.0d };
                        if (_isStart) _dash.Offset = -0.5;
                        _retPen.DashStyle = _dash;
                        break;
                    case BD_LineDashTypes.PLDot:
                        // The zero-length entry is the dot between dashes: dash 2, gap 2, dot, gap
                        // 2, repeating every 6 thicknesses.
                        _dash.Dashes = new DoubleCollection() { 2.0d, 2.0d, 0, 2.0d };
                        if (_isStart) _dash.Offset = -0.5;
                        _retPen.DashStyle = _dash;
                        break;
                    case BD_LineDashTypes.LongP:
                        // LongP doubles the dash to 4 thicknesses with a gap of 2.
                        _dash.Dashes = new DoubleCollection() { 4.0d, 2.0d };
                        if (_isStart) _dash.Offset = -0.5;
                        _retPen.DashStyle = _dash;
                        break;
                    case BD_LineDashTypes.LongPD:
                        // Long dash, gap, dot, gap: one repeat is 4+2+0+2 = 8 thicknesses.
                        _dash.Dashes = new DoubleCollection() { 4.0d, 2.0d, 0, 2.0d };
                        if (_isStart) _dash.Offset = -0.5;
                        _retPen.DashStyle = _dash;
                        break;
                    case BD_LineDashTypes.LongPDD:
                        // Long dash followed by two dots, each separated by a gap of 2: one repeat
                        // is 10 thicknesses.
                        _dash.Dashes = new DoubleCollection() { 4.0d, 2.0d, 0, 2.0d, 0, 2.0d };
                        if (_isStart) _dash.Offset = -0.5;
                        _retPen.DashStyle = _dash;
                        break;
                }
            }
            catch (Exception ex)
            {
                // On failure the partly configured pen is still returned.
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex);
            }
            return _retPen;
        }




        /// <summary>
        ///  선 종류로 부터 GDI의 Pen 객체를 생성한다
        /// </summary>
        /// <param name="Color"></param>
        /// <param name="Thickness"></param>
        /// <param name="Type"></param>
        /// <returns></returns>
        public Pen GetGDILineDashStyle(Color Color, double Thickness, BD_LineDashTypes Type)
        {
            // GDI+ counterpart of GetWPFLineDashStyle; GDI+ also scales DashPattern entries and
            // DashOffset by the pen width. The pen is built with the width cast to float.
            Pen retPen = new Pen(Color, (float)Thickness);
            try
            {
                bool IsStart = true;
                switch (Type)
                {
                    case BD_LineDashTypes.Solid:
                        retPen.DashStyle = DashStyle.Solid;
                        break;
                    case BD_LineDashTypes.CDot:
                        retPen.DashStyle = DashStyle.Custom;
                        // Very short dashes with round caps render as dots.
                        retPen.DashPattern = new float[] { .9f, .99f };
                        if (IsStart) retPen.DashOffset = 0;
                        retPen.DashCap = DashCap.Round;                        
                        break;
                    case BD_LineDashTypes.RDot:
                        retPen.DashStyle = DashStyle.Custom;
                        retPen.DashPattern = new float[] { 1, 1 };
                        // Each custom offset equals one full repeat of its pattern: RDot 1+1 = 2,
                        // PL 3+1 = 4, PLDot 3+1+1+1 = 6, LongP 5+1 = 6, LongPD 8, LongPDD 10.
                        if (IsStart) retPen.DashOffset = 2;
                        retPen.DashCap = DashCap.Flat;
                        break;
                    case BD_LineDashTypes.PL:
                        retPen.DashStyle = DashStyle.Custom;
                        // With a pen width of 2, PL becomes 6 units drawn and 2 units blank.
                        retPen.DashPattern = new float[] { 3, 1 };
                        if (IsStart) retPen.DashOffset = 4;
                        break;
                    case BD_LineDashTypes.PLDot:
                        retPen.DashStyle = DashStyle.Custom;
                        // Here the dot is a 1-width dash, since a GDI+ dash pattern needs lengths
                        // greater than zero, unlike the zero-length WPF dots.
                        retPen.DashPattern = new float[] { 3, 1, 1, 1 };
                        if (IsStart) retPen.DashOffset = 6;
                        break;
                    case BD_LineDashTypes.LongP:
                        retPen.DashStyle = DashStyle.Custom;
                        retPen.DashPattern = new float[] { 5, 1 };
                        if (IsStart) retPen.DashOffset = 6;
                        break;
                    case BD_LineDashTypes.LongPD:
                        retPen.DashStyle = DashStyle.Custom;
                        retPen.DashPattern = new float[] { 5, 1, 1, 1 };
                        if (IsStart) retPen.DashOffset = 8;
                        break;
                    case BD_LineDashTypes.LongPDD:
                        retPen.DashStyle = DashStyle.Custom;
                        retPen.DashPattern = new float[] { 5, 1, 1, 1, 1, 1 };
                        if (IsStart) retPen.DashOffset = 10;
                        break;                  
                }
            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex);
            }
            // Types without a case, and a pen whose setup failed, come back as they stand at that
            // point.
            return retPen;
        }
        #endregion

        #region 5. 포인터 찍기
        /// <summary>
        /// WPF와GDI+ 정점 찍기
        /// </summary>
        public PointF GetTrianglePoint(BD_PointStyleFlag ptstyle, PointF Pt, double PointSize, double Angle, bool isZoomFix)
        {
            PointF[] _Core = new PointF[3];
            PointF _ret = new PointF();
            try
            {
                // When isZoomFix is set, PointSize is divided by gData.ZoomX and multiplied by LW;
                // a size of 10 with ZoomX 2 becomes 5 × LW.
                if (isZoomFix) PointSize = PointSize / gData.ZoomX * LW;
                // The wing points come from Point_NextPointF at Angle − 30 and Angle + 30 with
                // PointSize, which gives the head its 60° opening.
                _Core[0] = iasm.MathEx.Point_NextPointF(Pt, Angle - 30, PointSize);
                _Core[1] = Pt;
                _Core[2] = iasm.MathEx.Point_NextPointF(Pt, Angle + 30, PointSize);
                
                // A 180° RotateTransform about Pt maps (x, y) to (2·Pt.X − x, 2·Pt.Y − y),
                // reflecting points through Pt; with Pt at (10, 10), (13, 10) becomes (7, 10).
                RotateTransform _rot = new RotateTransform();
                _rot.Angle = 180;
                _rot.CenterX = Pt.X;
                _rot.CenterY = Pt.Y;

                // Pt is the result for styles without a case, and also when an exception is thrown
                // before the switch.
                _ret = Pt;
                    switch (ptstyle)
                    {
                        case BD_PointStyleFlag.OpenArrow:
                            _ret = _rot.Transform(iasm.MathEx.Point_NextPointF(Pt, Angle, PointSize / 2.8f).ToWPFPoint()).ToPointF();
                            break;
                        case BD_PointStyleFlag.FillArrow:
                            _Core[0] = _rot.Transform(_Core[0].ToWPFPoint()).ToPointF();
                            _Core[2] = _rot.Transform(_Core[2].ToWPFPoint()).ToPointF();
                            _ret = iasm.MathEx.Point_InternalDivision(_Core[0].ToWPFPoint(), _Core[2].ToWPFPoint(), 1, 1).ToPointF();
                            break;
                        case BD_PointStyleFlag.SharpArrow:
                            _ret = _rot.Transform(iasm.MathEx.Point_NextPointF(Pt, Angle, PointSize / 2f).ToWPFPoint()).ToPointF();
                            break;
                    }
            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex);
            }
            return _ret;
        }

        /// <summary>
        /// GDI+ 좌표 계산
        /// </summary>
        public PointF[] PointCalcul(PointF Pt, System.Windows.Rect Area, BD_PointStyleFlag PointStyle, double PointSize, double Angle = 0,bool isNoZoom=false)
        {           
            PointF[] _ret = null;
            try
            {
                GeometryGroup _gp = new GeometryGroup();
                RotateTransform _rot = new RotateTransform();
                _rot.Angle = Angle;
                _rot.CenterX = Area.Left + Area.Width / 2f;
                _rot.CenterY = Area.Top + Area.Height / 2f;

                // Same zoom scaling as GetTrianglePoint. PointSize is a value parameter, so the
                // scaling does not reach the caller's copy.
                if (isNoZoom) PointSize =PointSize/gData.ZoomX * LW;
                
                switch (PointStyle)
                {
                    case BD_PointStyleFlag.OpenArrow:
                        _ret = new PointF[4];
                        _ret[0] = Pt;
                        // The notch goes in slot 2, between the wings, so tracing the points in
                        // order gives a concave head. With PointSize 14 the notch is 5 units from
                        // the tip here, against 7 units for SharpArrow.
                        _ret[1] = iasm.MathEx.Point_NextPointF(Pt, Angle + 30, PointSize);                        
                        _ret[3] = iasm.MathEx.Point_NextPointF(Pt, Angle - 30, PointSize);
                        _ret[2] = iasm.MathEx.Point_NextPointF(Pt, Angle, PointSize / 2.8f);

                        RotateTransform _rot1 = new RotateTransform();
                        _rot1.Angle = 180;
                        _rot1.CenterX = Pt.X;
                        _rot1.CenterY = Pt.Y;
                        // The tip stays at Pt while the other three points are reflected through
                        // it, which puts the head on the side opposite the Angle direction.
                        _ret[1] = _rot1.Transform(_ret[1].ToWPFPoint()).ToPointF();
                        _ret[3] = _rot1.Transform(_ret[3].ToWPFPoint()).ToPointF();
                        _ret[2] = _rot1.Transform(_ret[2].ToWPFPoint()).ToPointF();
                        break;
                    case BD_PointStyleFlag.FillArrow:
                        _ret = new PointF[3];                       
                        // FillArrow has no notch; its closed triangle is wing, tip, wing.
                        _ret[0] = iasm.MathEx.Point_NextPointF(Pt, Angle - 30, PointSize);
                        _ret[1] = Pt;
                        _ret[2] = iasm.MathEx.Point_NextPointF(Pt, Angle + 30, PointSize);
                        RotateTransform _rot2 = new RotateTransform();
                        _rot2.Angle = 180;
                        _rot2.CenterX = _ret[1].X;
                        _rot2.CenterY = _ret[1].Y;
                        _ret[0] = _rot2.Transform(_ret[0].ToWPFPoint()).ToPointF();
                        _ret[2] = _rot2.Transform(_ret[2].ToWPFPoint()).ToPointF();                        
                        break;
                    case BD_PointStyleFlag.SharpArrow:
                        _ret = new PointF[4];
                        _ret[0] = Pt;
                        _ret[1] = iasm.MathEx.Point_NextPointF(Pt, Angle + 30, PointSize);
                        _ret[3] = iasm.MathEx.Point_NextPointF(Pt, Angle - 30, PointSize);
                        _ret[2] = iasm.MathEx.Point_NextPointF(Pt, Angle, PointSize / 2);

                        RotateTransform _rot3 = new RotateTransform();
                        _rot3.Angle = 180;
                        _rot3.CenterX = Pt.X;
                        _rot3.CenterY = Pt.Y;
                        _ret[1] = _rot3.Transform(_ret[1].ToWPFPoint()).ToPointF();
                        _ret[3] = _rot3.Transform(_ret[3].ToWPFPoint()).ToPointF();
                        _ret[2] = _rot3.Transform(_ret[2].ToWPFPoint()).ToPointF();
                        break;
                    case BD_PointStyleFlag.Rectangle:
                        // The four points lie at half the size in directions 90° apart, and the
                        // 45° turn below puts the sides parallel and perpendicular to Angle.
                        // PointSize 10 gives a half-diagonal of 5 and a side of about 7.07.
                        double _gab = PointSize / 2f;
                        _ret = new PointF[4];
                        _ret[0] = iasm.MathEx.Point_NextPointF(Pt, Angle + 90 , _gab);
                        _ret[1] = iasm.MathEx.Point_NextPointF(Pt, Angle + 180 , _gab);
                        _ret[2] = iasm.MathEx.Point_NextPointF(Pt, Angle + 270 , _gab);
                        _ret[3] = iasm.MathEx.Point_NextPointF(Pt, Angle + 360 , _gab);
                        RotateTransform _rot4 = new RotateTransform();
                        _rot4.Angle = 45;
                        _rot4.CenterX = Pt.X;
                        _rot4.CenterY = Pt.Y;
                        for (int i = 0; i < _ret.Length; i++)
                            _ret[i] = _rot4.Transform(_ret[i].ToWPFPoint()).ToPointF();
                        break;
                    case BD_PointStyleFlag.FillCircle:
                        // Only the centre is stored; the circle's size is applied later by
                        // DrawShapePointerCore from PointSize.
                        _ret = new PointF[1];
                        _ret[0] = Pt;                           
                    break;
                }
            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex);
            }
            return _ret;
        }

        /// <summary>
        /// Core로 부터 WPF의 GeometryGroup 으로 그리기
        /// </summary>
        /// <returns></returns>
        public GeometryGroup DrawShapePointerCore(PointF[] pts,BD_PointSetting PointInfo,double PointSize,bool isNoZoom = false)
        {
            GeometryGroup _gp = new GeometryGroup();
            try
            {  
                switch (PointInfo.PointStyle)
                {
                    case BD_PointStyleFlag.None: break;
                    case BD_PointStyleFlag.OpenArrow:
                        // The vertex order set by PointCalcul fixes the polygon outline, so the
                        // notch of an open or sharp arrow stays between the wings.
                        DrawResult _openarw = FillPolygon(PointInfo.PointColor, pts.ToWPFPoints(), false);
                        if (_openarw.GeoData != null) _gp.Children.Add(_openarw.GeoData);                       
                        break;
                    case BD_PointStyleFlag.FillArrow:
                        DrawResult _fiilarw = FillPolygon(PointInfo.PointColor, pts.ToWPFPoints(), false);
                        if (_fiilarw.GeoData != null) _gp.Children.Add(_fiilarw.GeoData);                       
                        break;
                    case BD_PointStyleFlag.SharpArrow:
                        DrawResult _sharparw = FillPolygon(PointInfo.PointColor, pts.ToWPFPoints(), false);
                        if (_sharparw.GeoData != null) _gp.Children.Add(_sharparw.GeoData);                        
                        break;
                    case BD_PointStyleFlag.Rectangle:
                        DrawResult _rectarw = FillPolygon(PointInfo.PointColor, pts.ToWPFPoints(), false);
                        if (_rectarw.GeoData != null) _gp.Children.Add(_rectarw.GeoData);                       
                        break;
                    case BD_PointStyleFlag.FillCircle:                        
                        // Because PointCalcul scaled only its own copy of the size, the circle
                        // applies the same zoom scaling again here before FillEllipse.
                        if (isNoZoom) PointSize = PointSize/ gData.ZoomX * LW;
                        DrawResult _circle = FillEllipse(new SolidBrush(PointInfo.PointColor), pts[0].X, pts[0].Y, PointSize);
                        if (_circle.GeoData != null) _gp.Children.Add(_circle.GeoData);
                        break;
                }
            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex);
            }
            return _gp;
        }

        /// <summary>
        /// Wpf의 라인으로 연결된 포인트 그리기
        /// </summary>
        /// <param name="Start"></param>
        /// <param name="End"></param>
        /// <param name="PointInfo"></param>
        /// <param name="isStartDraw"></param>
        public DrawResult DrawShapePointer(System.Windows.Point Start, System.Windows.Point End, BD_PointSetting PointInfo, bool isStartDraw,
            double RealSize,bool isNoZoom=false)
        {
            DrawResult _retCore = new DrawResult();
            try
            {                
                //포인트 선정
                Geometry _gp = null;

                System.Windows.Rect Area;
                Area = new System.Windows.Rect();
                if (isStartDraw)
                {
                    // The Area is a RealSize square centred on the marked end; Start (100, 50)
                    // with RealSize 8 gives a square at (96, 46) that is 8 units wide.
                    Area = new System.Windows.Rect(new System.Windows.Point(Start.X - RealSize / 2, Start.Y - RealSize / 2), new System.Windows.Size(RealSize, RealSize));
                }
                else
                {
                    Area = new System.Windows.Rect(new System.Windows.Point(End.X - RealSize / 2, End.Y - RealSize / 2), new System.Windows.Size(RealSize, RealSize));
                }

                System.Windows.Point mPt;
                if (isStartDraw) mPt = Start; else mPt = End;                
                //각도 측정
                double _angle = 0;
                // Point_GradeAngle's arguments are swapped between the two ends so the marked
                // point is always the second argument.
                if (isStartDraw) _angle = iasm.MathEx.Point_GradeAngle(End, Start);
                else _angle = iasm.MathEx.Point_GradeAngle(Start, End);
                PointF[] _pts = PointCalcul(mPt.ToPointF(), Area, PointInfo.PointStyle, RealSize, _angle,isNoZoom);
                if (isStartDraw) _gp = DrawShapePointerCore(_pts, PointInfo, RealSize,isNoZoom);
                else _gp = DrawShapePointerCore(_pts, PointInfo, RealSize,isNoZoom);
                // The GeometryGroup is stored as GeoData. If an exception is thrown, GeoData keeps
                // whatever it held in the new DrawResult.
                _retCore.GeoData = _gp;
            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex);
            }
            return _retCore;
        }

        #region 4-2. 정다각형 표현하기

        /// <summary>
        /// 다이아몬드 찍기
        /// </summary>
        /// <param name="Area"></param>
        /// <returns></returns>
        private static PointF[] DrawDiamond(System.Windows.Rect Area)
        {
            PointF[,] _dPts = new PointF[3, 3];
            PointF[] _retPts = new PointF[4];
            PointF _Center = new PointF((float)((Area.Left + Area.Right) / 2), (float)((Area.Top + Area.Bottom) / 2));            
            double _gabX = Area.Width / 3d ;
            double _gabY = Area.Height / 3d ;
            _dPts[0, 0] = Area.TopLeft.ToPointF();
            _dPts[0, 1] = new PointF(_Center.X, (float)Area.Top);
            _dPts[0, 2] = Area.TopRight.ToPointF();

            _dPts[1, 0] = new PointF((float)Area.TopLeft.X, _Center.Y);
            _dPts[1, 1] = _Center;
            _dPts[1, 2] = new PointF((float)Area.TopRight.X, _Center.Y);

            _dPts[2, 0] = Area.BottomLeft.ToPointF();
            _dPts[2, 1] = new PointF(_Center.X, (float)Area.BottomRight.Y);
            _dPts[2, 2] = Area.BottomRight.ToPointF();

            _retPts[0] = _dPts[0, 1];
            _retPts[1] = _dPts[1, 2];
            _retPts[2] = _dPts[2, 1];
            _retPts[3] = _dPts[1, 0];
            return _retPts;
        }

        /// <summary>
        /// 별만들기
        /// </summary>
        /// <param name="Area"></param>
        /// <returns></returns>
        private PointF[] DrawStar(System.Windows.Rect Area)
        {
            PointF[,] _dPts = new PointF[5, 5];
            PointF[] _retPts = new PointF[10];
            PointF _Center = new PointF(((float)Area.Left + (float)Area.Right) / 2f, ((float)Area.Top + (float)Area.Bottom) / 2f);
            float _gabX = (float)Area.Width / 5f;
            float _gabY = (float)Area.Height / 5f;
            _dPts[0, 0] = Area.TopLeft.ToPointF();
            _dPts[0, 1] = new PointF((float)Area.Left + _gabX, (float)Area.Top);
            _dPts[0, 2] = new PointF(_Center.X, (float)Area.Top);
            _dPts[0, 3] = new PointF((float)Area.Right - (_gabX * 3), (float)Area.Top);
            _dPts[0, 4] = Area.TopRight.ToPointF();

            _dPts[1, 0] = new PointF((float)Area.Left, _Center.Y - _gabY / 2);
            _dPts[1, 1] = new PointF((float)Area.Left + (_gabX * 2), _Center.Y - _gabY / 2);
            _dPts[1, 2] = new PointF(_Center.X, _Center.Y - (_gabY / 2));
            _dPts[1, 3] = new PointF((float)Area.Right - (_gabX * 2), _Center.Y - (_gabY / 2));
            _dPts[1, 4] = new PointF((float)Area.Right, _Center.Y - (_gabY / 2));

            _dPts[2, 0] = new PointF((float)Area.Left, _Center.Y);
            _dPts[2, 1] = new PointF(((float)Area.TopLeft.X + _gabX), _Center.Y);
            _dPts[2, 2] = _Center;
            _dPts[2, 3] = new PointF(((float)Area.TopLeft.X + (_gabX * 3)), _Center.Y);
            _dPts[2, 4] = new PointF(((float)Area.TopLeft.X + (_gabX * 4)), _Center.Y);

            _dPts[3, 0] = new PointF((float)Area.Left, _Center.Y + _gabY);
            // The 1.7 factor sets the lower inner corners 3.4 units in from each side on a 10-wide
            // area, narrower than the upper inner corners at 4 units.
            _dPts[3, 1] = new PointF((float)Area.Left + (_gabX * 1.7f), _Center.Y + (_gabY / 2));
            _dPts[3, 2] = new PointF(_Center.X, _Center.Y + _gabY);
            _dPts[3, 3] = new PointF((float)Area.Right - (_gabX * 1.7f), _Center.Y + (_gabY / 2));
            _dPts[3, 4] = new PointF((float)Area.Right, _Center.Y + _gabY);

            _dPts[4, 0] = new PointF((float)Area.Left, (float)Area.Bottom);
            _dPts[4, 1] = new PointF((float)Area.Left + _gabX, (float)Area.Bottom);
            _dPts[4, 2] = new PointF(_Center.X, (float)Area.Bottom);
            _dPts[4, 3] = new PointF((float)Area.Right - _gabX, (float)Area.Bottom);
            _dPts[4, 4] = new PointF((float)Area.Right, (float)Area.Bottom);

            _retPts[0] = _dPts[0, 2];
            _retPts[1] = _dPts[1, 3];
            _retPts[2] = _dPts[1, 4];
            _retPts[3] = _dPts[3, 3];
            _retPts[4] = _dPts[4, 3];
            _retPts[5] = _dPts[3, 2];
            _retPts[6] = _dPts[4, 1];
            _retPts[7] = _dPts[3, 1];
            _retPts[8] = _dPts[1, 0];
            _retPts[9] = _dPts[1, 1];
            return _retPts;
        }
        #endregion

        #region 4-3. 원시도형의 좌표 구하기
        /// <summary>
        /// Returns a LineGeometry whose end is moved by one unit on each axis where the two ends
        /// differ; (0, 0) to (5, 0) becomes (0, 0) to (6, 0), while the axis that stays constant is
        /// left unchanged.
        /// </summary>
        private LineGeometry mp_GLine(int X1, int Y1, int X2, int Y2)
        {
            int _X2 = X2; int _Y2 = Y2;
            if (X1 != X2) _X2++;
            if (Y1 != Y2) _Y2++;
            return new LineGeometry(new System.Windows.Point(X1, Y1), new System.Windows.Point(_X2, _Y2));
        }
        /// <summary>
        /// A single point is drawn as a one-unit diagonal segment from (X1, Y1) to (X1 + 1, Y1 +
        /// 1), so it has a non-zero length.
        /// </summary>
        private LineGeometry mp_GPoint(int X1, int Y1)
        {
            return new LineGeometry(new System.Windows.Point(X1, Y1), new System.Windows.Point(X1 + 1, Y1 + 1));
        }

        /// <summary>
        /// Width and Height go into the WPF Rect unchanged, with no one-unit extension as in
        /// mp_GLine.
        /// </summary>
        private RectangleGeometry mp_GRect(int X, int Y, int Width, int Height)
        {
            return new RectangleGeometry(new System.Windows.Rect(X, Y, Width, Height));
        }

        /// <summary>
        /// Swaps the two colours in place through a temporary, so both ref arguments change.
        /// </summary>
        private void InvertColors(ref System.Windows.Media.Color clrForeColor, ref System.Windows.Media.Color clrBackColor)
        {
            System.Windows.Media.Color clrHolder;
            clrHolder = clrBackColor;
            clrBackColor = clrForeColor;
            clrForeColor = clrHolder;
        }
        #endregion
        #endregion
    }
}
