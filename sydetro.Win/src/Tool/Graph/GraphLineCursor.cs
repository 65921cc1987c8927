/*
 * Draws and drags a data cursor over a graph plotted by a GraphExDraw, which converts values to
 * pixels and back. A RefreshGraphExDraw overload sets the cursor kind and the axis ranges, either
 * as float numbers or as DateTime values. The caller supplies CursorDatas, where each entry holds
 * a pixel position and the values it stands for. DrawingCursor fills in unset values (-1 or zero
 * ticks), paints line rectangles and a centre dot, keeps them for hit tests and reports them
 * through CursorDrawingEvent. Mouse handling runs MouseDownCheck, then MouseMoveCheck on each
 * move, then MouseUpCheck; these share the selection flags, the press position and the drag
 * direction. Horizontal and vertical kinds snap to entries through CursorFind, and XYArea snaps
 * through CursorFindXY.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace sydetro.Win.Tool.Graph
{
    /// <summary>
    /// All positions are compared in Gmath pixel space, so the ranges given to RefreshGraphExDraw,
    /// the CursorPos of each CursorDatas entry and Gmath.GraphArea must describe the same plot for
    /// hits and snapping to line up.
    /// </summary>
    public class GraphLineCursor
    {
        /// <summary>
        /// Converter between data and pixels, and owner of GraphArea; every drawing, hit and
        /// snapping step goes through it, so a refresh overload has to run before DrawingCursor or
        /// the mouse methods.
        /// </summary>
        GraphExDraw Gmath;
        /// <summary>
        /// DateTime axis ranges, read only when DataCusorType is Datetime; a single-axis overload
        /// leaves the other axis pair as it was.
        /// </summary>
        DateTime XMindt;
        DateTime XMaxdt;
        DateTime YMindt;
        DateTime YMaxdt;
        /// <summary>
        /// Chooses which value pair each method reads: the float fields, where -1 marks unset, or
        /// the DateTime fields, where zero ticks marks unset.
        /// </summary>
        enum DataCusorTypes
        {
            Number,
            Datetime
        }
        /// <summary>
        /// Set by every RefreshGraphExDraw overload: the float overloads set Number and the
        /// DateTime overloads set Datetime.
        /// </summary>
        DataCusorTypes DataCusorType = DataCusorTypes.Number;
        /// <summary>
        /// Cursor kind. Hori is a vertical line moved along X and Verti a horizontal line moved
        /// along Y. XYCross is both lines plus a draggable dot, and XYArea is both lines plus a dot
        /// that snaps to nearby entries.
        /// </summary>
        Type.CursorTypes CType = Type.CursorTypes.Hori;


        #region Cursor CheckData
        /// <summary>
        /// Float axis ranges, used both to map values to pixels and as the clamping limits for
        /// every value the cursor takes.
        /// </summary>
        float XMin = 0;
        float XMax = 0;
        float YMin = 0;
        float YMax = 0;

        #region Hori

        /// <summary>
        /// True from a press on CursorHoriRect until MouseUpCheck; while it is set, MouseMoveCheck
        /// moves the X value.
        /// </summary>
        bool isCursorHoriSeleced = false;
        /// <summary>
        /// Current X value. -1 means unset, and DrawingCursor replaces it with a first match (Hori)
        /// or the middle of the range (XY kinds); a real value of -1 is therefore read as unset.
        /// </summary>
        public float CursorXvalue = -1;
        /// <summary>
        /// X pixel of the press. MouseMoveCheck compares the mouse with it to set MouseMoveDirect,
        /// so direction is measured from the press and not from the previous move.
        /// </summary>
        float CursorXMouseDownPos = 0;

        /// <summary>
        /// Index in CursorDatas of the entry the Hori cursor snapped to, or -1 when there is none;
        /// CursorFind starts its next scan from it.
        /// </summary>
        int CursorXIndex = -1;

        #endregion

        #region Vertical

        bool isCursorVertiSeleced = false;
        /// <summary>
        /// Current Y value, with the same -1 unset rule as CursorXvalue.
        /// </summary>
        public float CursorYvalue = -1;
        float CursorYMouseDownPos = 0;

        /// <summary>
        /// Index in CursorDatas of the entry the Verti cursor snapped to, or -1; the vertical scan
        /// in CursorFind starts from it.
        /// </summary>
        int CursorYIndex = -1;

        #endregion

        #region XY

        /// <summary>
        /// True from a press on the centre dot (XY kinds) until MouseUpCheck; it takes priority
        /// over the line flags in MouseMoveCheck and CursorFindXY.
        /// </summary>
        bool isCursorXYSeleced = false;

        #endregion

        #region Finder

        /// <summary>
        /// Candidates inside the 80-pixel search box from the latest CursorFindXY call; it is
        /// replaced by a new list on each call that builds the box.
        /// </summary>
        public List<Type.CursorXY> FindCursorData = new List<Type.CursorXY>();
        /// <summary>
        /// Entry chosen by the last CursorFindXY call; it is reset to null before each new choice.
        /// </summary>
        public Type.CursorXY LastValueitem = null;
        /// <summary>
        /// Smallest distance seen while choosing LastValueitem; it is reset to double.MaxValue
        /// before each choice.
        /// </summary>
        private double LenCheck = double.MaxValue;
        #endregion

        #endregion

        /// <summary>
        /// Brushes for the line rectangles and for the centre dot.
        /// </summary>
        public Brush CursorColor = Brushes.Red;
        public Brush CursorCenterColor = Brushes.Red;

        /// <summary>
        /// Thickness in pixels of each line rectangle. It is also the width of the hit zone
        /// MouseDownCheck tests, so with the default of 1 a line can be grabbed only within one
        /// pixel.
        /// </summary>
        public float CursorSize = 1;
        /// <summary>
        /// Diameter in pixels of the centre dot, and the side of the square CursorXYRect used for
        /// hits.
        /// </summary>
        public float CursorCenterSize = 8;

        /// <summary>
        /// Raised by DrawingCursor after painting, with the cursor kind, the data shown, the
        /// vertical-line rectangle and the horizontal-line rectangle. For a kind that does not draw
        /// one of the lines, that rectangle is passed as an empty RectangleF.
        /// </summary>
        public Action<Type.CursorTypes,Type.CursorXY, RectangleF, RectangleF> CursorDrawingEvent = null;

        #region Hori
        /// <summary>
        /// Last drawn vertical-line rectangle. It stays empty until first drawn, and an empty
        /// RectangleF contains no point, so hits on it fail before the first paint.
        /// </summary>
        RectangleF CursorHoriRect;
        /// <summary>
        /// DateTime counterpart of CursorXvalue; zero ticks, the default, means unset.
        /// </summary>
        public DateTime CursorXvaluedt;
        #endregion

        #region Virti
        /// <summary>
        /// Last drawn horizontal-line rectangle; Hori mode does not redraw it, so it keeps whatever
        /// an earlier kind drew.
        /// </summary>
        RectangleF CursorVertiRect;
        public DateTime CursorYvaluedt;
        #endregion

        #region XY
        /// <summary>
        /// Last drawn centre-dot square; GetCursorData reports its top-left corner as the cursor
        /// position.
        /// </summary>
        RectangleF CursorXYRect;
        #endregion

        /// <summary>
        /// Entries supplied by the caller, each with a pixel CursorPos and X/Y values.
        /// CursorinfoReset creates or empties it, and the Hori/Verti index fields point into it.
        /// </summary>
        public List<Type.CursorXY> CursorDatas;

        /// <summary>
        /// Sets the converter, the kind and a float range for one axis: Hori stores it as the X
        /// range, Verti as the Y range, and any other kind stores no range. Cursor values and
        /// indices are left as they were, so a value from an old range stays until it is clamped or
        /// moved.
        /// </summary>
        public void RefreshGraphExDraw(GraphExDraw m_Gmath, Type.CursorTypes m_CType, float m_Min, float m_Max)
        {
            Gmath = m_Gmath;
            CType = m_CType;
            DataCusorType = DataCusorTypes.Number;
            switch (CType)
            {
                case Type.CursorTypes.Hori:
                    XMin = m_Min;
                    XMax = m_Max;
                    break;
                case Type.CursorTypes.Verti:
                    YMin = m_Min;
                    YMax = m_Max;
                    break;
            }
        }
        /// <summary>
        /// DateTime version of the single-axis overload. It switches the mode to Datetime and
        /// stores the range on X for Hori and on Y for Verti.
        /// </summary>
        public void RefreshGraphExDraw(GraphExDraw m_Gmath, Type.CursorTypes m_CType, DateTime m_Mindt, DateTime m_Maxdt)
        {
            Gmath = m_Gmath;
            CType = m_CType;
            DataCusorType = DataCusorTypes.Datetime;
            switch (CType)
            {
                case Type.CursorTypes.Hori:
                    XMindt = m_Mindt;
                    XMaxdt = m_Maxdt;
                    break;
                case Type.CursorTypes.Verti:
                    this.YMindt = m_Mindt;
                    this.YMaxdt = m_Maxdt;
                    break;
            }
        }

        /// <summary>
        /// Sets both float ranges at once and defaults to XYCross; any kind can still be passed,
        /// and values and indices are kept.
        /// </summary>
        public void RefreshGraphExDraw(GraphExDraw m_Gmath, float m_XMin, float m_XMax, float m_YMin, float m_YMax, Type.CursorTypes m_CType = Type.CursorTypes.XYCross)
        {
            Gmath = m_Gmath;
            CType = m_CType;
            DataCusorType = DataCusorTypes.Number;
            XMin = m_XMin;
            XMax = m_XMax;
            YMin = m_YMin;
            YMax = m_YMax;
        }
        /// <summary>
        /// Sets both DateTime ranges and switches to Datetime mode; values and indices are kept.
        /// </summary>
        public void RefreshGraphExDraw(GraphExDraw m_Gmath, DateTime m_XMindt, DateTime m_XMaxdt, DateTime m_YMindt, DateTime m_YMaxdt, Type.CursorTypes m_CType = Type.CursorTypes.XYCross)
        {
            Gmath = m_Gmath;
            CType = m_CType;
            DataCusorType = DataCusorTypes.Datetime;
            XMindt = m_XMindt;
            XMaxdt = m_XMaxdt;
            YMindt = m_YMindt;
            YMaxdt = m_YMaxdt;


        }

        /// <summary>
        /// 커서영역 초기화
        /// </summary>
        public void CursorinfoReset()
        {
            // For every handled kind, makes CursorDatas an empty list: a new one when it is null,
            // otherwise the existing one cleared. Snap indices and cursor values are not reset,
            // which is why GetCursorData and DrawingCursor check an index against Count before
            // using it.
            switch (CType)
            {
                case Type.CursorTypes.Hori:
                case Type.CursorTypes.Verti:
                case Type.CursorTypes.XYCross:
                case Type.CursorTypes.XYArea:
                    if (CursorDatas == null)
                    {
                        CursorDatas = new List<Type.CursorXY>();
                    }
                    else
                    {
                        if (CursorDatas.Count == 0) return;
                        CursorDatas.Clear();
                    }
                    break;
            }
        }

        #region Check Equal Vlaue

        /// <summary>
        /// 데이터에 따라 체크
        /// </summary>
        /// <param name="ValueData"></param>
        /// <param name="isHori"></param>
        private bool CursorFind(object ValueData, bool isHori)
        {
            // Snaps the Hori cursor (isHori true) or the Verti cursor to an entry of CursorDatas,
            // copies that entry's values into the cursor and returns true on a match. An unset
            // value takes a first-match path. Otherwise the value is turned into a pixel, and
            // entries within 2 pixels are searched from the previous index in the current drag
            // direction. ValueData must be a boxed float in Number mode and a boxed DateTime in
            // Datetime mode, or the cast throws.
            bool resbool = false;
            if (isHori)
            {
                bool isfirstfind = false;
                switch (DataCusorType)
                {
                    case DataCusorTypes.Number:
                        if ((float)ValueData == -1) isfirstfind = true;
                        break;
                    case DataCusorTypes.Datetime:
                        if (((DateTime)ValueData).Ticks == 0) isfirstfind = true;
                        break;
                }

                // First-match path. It searches only while no index is held, so a cursor that has
                // already snapped keeps its entry.
                if (isfirstfind)
                {
                    //지워질때 X값이 다 없어지면 0번째를 찾자. 
                    if (CursorXIndex == -1)
                    {
                        // Takes the first entry whose test point (GraphArea's left X, the entry's
                        // CursorPos.X) lies inside GraphArea, and makes that entry's values the
                        // cursor values.
                        for (int i = 0; i < CursorDatas.Count; i++)
                        {

                            RectangleF rect = Gmath.GraphArea;
                            if (rect.Contains(new PointF(Gmath.GraphArea.Location.X, (float)CursorDatas[i].CursorPos.X)))
                            {
                                CursorXIndex = i;
                                CursorXvalue = CursorDatas[i].ValueX; //실제값이 없을때 판별 기준이 되었던 위치-->이 부분이 실제값은 이 곳이 아니므로 변경시키지 않아도 됨. 
                                CursorXvaluedt = CursorDatas[i].ValueDTX;
                                resbool = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // The old index is kept as the scan start and the field is cleared, so a
                    // failed search leaves CursorXIndex at -1 and GetCursorData then returns null.
                    int olkCursorIndex = CursorXIndex;
                    CursorXIndex = -1;

                    double ChkX = 0;
                    switch (DataCusorType)
                    {
                        case DataCusorTypes.Number:
                            ChkX = Gmath.TransXDataToPoint((float)ValueData, XMin, XMax);
                            break;
                        case DataCusorTypes.Datetime:
                            ChkX = Gmath.TransXDataToPoint((DateTime)ValueData, XMindt, XMaxdt);
                            break;
                    }
                    // Match window of ±2 pixels around the value's pixel. Example: a value mapping
                    // to 150.0 accepts entries with CursorPos.X from 148.0 to 152.0.
                    double ChkMin = ChkX - 2;
                    double ChkMax = ChkX + 2;
                    // Only Left and Right scan here; if MouseMoveDirect holds Top or Bootom from a
                    // vertical drag, nothing is searched and the index stays -1.
                    switch (MouseMoveDirect)
                    {
                        case MouseMoveDirects.Left:
                            // Moving left scans down from the old index, or from the last entry
                            // when there was none or it is past the end; the first entry inside
                            // the window wins. Example: with old index 10, the scan checks 10, 9,
                            // 8 and so on, and stops at the first CursorPos.X inside the window.
                            if (olkCursorIndex == -1 || olkCursorIndex >= CursorDatas.Count) olkCursorIndex = CursorDatas.Count - 1;
                            for (int i = olkCursorIndex; i >= 0; i--)
                            {
                                if (ChkMin <= CursorDatas[i].CursorPos.X && ChkMax >= CursorDatas[i].CursorPos.X)
                                {
                                    CursorXIndex = i;
                                    CursorXvalue = CursorDatas[i].ValueX;
                                    CursorXvaluedt = CursorDatas[i].ValueDTX;
                                    resbool = true;
                                    break;
                                }
                            }
                            break;
                        case MouseMoveDirects.Right:
                            // Moving right scans up from the old index, or from 0 when there was
                            // none; an old index at or past Count makes the loop run zero times.
                            if (olkCursorIndex == -1) olkCursorIndex = 0;
                            for (int i = olkCursorIndex; i < CursorDatas.Count; i++)
                            {
                                if (ChkMin <= CursorDatas[i].CursorPos.X && ChkMax >= CursorDatas[i].CursorPos.X)
                                {
                                    CursorXIndex = i;
                                    CursorXvalue = CursorDatas[i].ValueX;
                                    CursorXvaluedt = CursorDatas[i].ValueDTX;
                                    resbool = true;
                                    break;
                                }
                            }
                            break;
                    }
                }
            }
            else
            {
                // The vertical branch mirrors the horizontal one on the Y coordinate, with
                // CursorYIndex and the Y values.
                bool isfirstfind = false;
                switch (DataCusorType)
                {
                    case DataCusorTypes.Number:
                        if ((float)ValueData == -1) isfirstfind = true;
                        break;
                    case DataCusorTypes.Datetime:
                        if (((DateTime)ValueData).Ticks == 0) isfirstfind = true;
                        break;
                }
                if (isfirstfind)
                {
                    if (CursorYIndex == -1)
                    {
                        for (int i = 0; i < CursorDatas.Count; i++)
                        {
                            RectangleF rect = Gmath.GraphArea;
                            // The test point here is (GraphArea's top Y, the entry's CursorPos.Y);
                            // the first entry that passes gives its Y values to the cursor.
                            if (rect.Contains(new PointF(Gmath.GraphArea.Location.Y, (float)CursorDatas[i].CursorPos.Y)))
                            {
                                CursorYIndex = i;
                                CursorYvalue = CursorDatas[i].ValueY;
                                CursorYvaluedt = CursorDatas[i].ValueDTY;
                                resbool = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    int olkCursorIndex = CursorYIndex;
                    CursorYIndex = -1;

                    double ChkY = 0;
                    switch (DataCusorType)
                    {
                        case DataCusorTypes.Number:
                            ChkY = Gmath.TransYDataToPoint((float)ValueData, YMin, YMax);
                            break;
                        case DataCusorTypes.Datetime:
                            ChkY = Gmath.TransYDataToPoint((DateTime)ValueData, YMindt, YMaxdt);
                            break;
                    }
                    double ChkMin = ChkY - 2;
                    double ChkMax = ChkY + 2;
                    // Top scans up from the old index (or from 0), and Bootom scans down from it
                    // (or from the last entry); Left and Right search nothing here.
                    switch (MouseMoveDirect)
                    {
                        case MouseMoveDirects.Top:
                            if (olkCursorIndex == -1) olkCursorIndex = 0;
                            for (int i = olkCursorIndex; i < CursorDatas.Count; i++)
                            {
                                if (ChkMin <= CursorDatas[i].CursorPos.Y && ChkMax >= CursorDatas[i].CursorPos.Y)
                                {
                                    CursorYIndex = i;
                                    CursorYvalue = CursorDatas[i].ValueY;
                                    CursorYvaluedt = CursorDatas[i].ValueDTY;
                                    resbool = true;
                                    break;
                                }
                            }
                            break;
                        case MouseMoveDirects.Bootom:
                            if (olkCursorIndex == -1 || olkCursorIndex >= CursorDatas.Count) olkCursorIndex = CursorDatas.Count - 1;
                            for (int i = olkCursorIndex; i >= 0; i--)
                            {
                                if (ChkMin <= CursorDatas[i].CursorPos.Y && ChkMax >= CursorDatas[i].CursorPos.Y)
                                {
                                    CursorYIndex = i;
                                    CursorYvalue = CursorDatas[i].ValueY;
                                    CursorYvaluedt = CursorDatas[i].ValueDTY;
                                    resbool = true;
                                    break;
                                }
                            }
                            break;
                    }
                }
            }
            return resbool;
        }

        /// <summary>
        /// Used by MouseMoveCheck in XYArea mode: picks the entry nearest to a reference point and
        /// moves both cursor values to it, clamped into the float ranges. With the dot selected,
        /// the reference is the mouse. With isCursorVertiSeleced, it is the X value's pixel at the
        /// mouse Y. With isCursorHoriSeleced, it is the mouse X at the Y value's pixel. Returns
        /// false, with the cursor values unchanged, when nothing is selected or no entry qualifies.
        /// </summary>
        private bool CursorFindXY(Point Curpt)
        {
            XYCursorTypes findtype = XYCursorTypes.Center;
            if (isCursorXYSeleced)
            {
                findtype = XYCursorTypes.Center;

            }
            else if (isCursorVertiSeleced)
            {
                findtype = XYCursorTypes.Y;
            }
            else if (isCursorHoriSeleced)
            {
                findtype = XYCursorTypes.X;
            }
            else return false;

            Point pt = new Point();
            switch (findtype)
            {
                case XYCursorTypes.X:
                    float FindY = Gmath.TransYDataToPoint((float)CursorYvalue, YMin, YMax);
                    pt = new Point(Curpt.X, (int)FindY);
                    break;
                case XYCursorTypes.Y:
                    float FindX = Gmath.TransXDataToPoint((float)CursorXvalue, XMin, XMax);
                    pt = new Point((int)FindX, Curpt.Y);
                    break;
                case XYCursorTypes.Center:
                    pt = Curpt;
                    break;
            }

            // The search box is 80×80 pixels centred on the reference. Example: reference (200,
            // 100) gives X 160–240 and Y 60–140; Contains includes the left and top edges and
            // excludes the right and bottom ones.
            float MaxCount = CursorDatas.Count;
            float rectsize = 80;
            float rectsizehalf = rectsize / 2;
            RectangleF FindRect = new RectangleF(pt.X - rectsizehalf, pt.Y - rectsizehalf, rectsize, rectsize);
            if (FindRect.IsEmpty) return false;

            // A fresh list is made on each call, so a caller holding the old FindCursorData keeps
            // the previous candidates.
            FindCursorData = new List<Type.CursorXY>();
            for (int i = 0; i < MaxCount; i++)
            {
                var cx = CursorDatas[i];
                if (FindRect.Contains(new PointF(cx.CursorPos.X, cx.CursorPos.Y)))
                {
                    if (LastValueitem != null && LastValueitem.Equals(cx.ValueX) && LastValueitem.Equals(cx.ValueY)) continue;
                    FindCursorData.Add(cx);
                }
            }
            if (FindCursorData.Count == 0) return false;

            // The candidate nearest to the reference wins. A candidate at distance exactly 0 is
            // skipped, so an entry lying exactly on the reference is never chosen; if it is the
            // only candidate, the method returns false.
            LenCheck = double.MaxValue;
            LastValueitem = null;
            foreach (var cx in FindCursorData)
            {
                //각각의 커서끼리의 길이가 가장 작은것을 fix 해야함. 
                var ret = iasm.MathEx.Point_LengthFromPoint(new System.Windows.Point(pt.X, pt.Y), new System.Windows.Point(cx.CursorPos.X, cx.CursorPos.Y));
                if (ret == 0) continue;
                if (LenCheck > ret)
                {
                    LenCheck = ret;
                    LastValueitem = cx;
                }
            }

            // The chosen values are clamped into the float ranges before they are stored. Example:
            // ValueX 105 with XMax 100 is stored as 100.
            if (LastValueitem != null)
            {
                var ret = (float)LastValueitem.ValueX;
                if (ret <= XMin) ret = XMin;
                if (ret >= XMax) ret = XMax;
                CursorXvalue = ret;
                var ret2 = (float)LastValueitem.ValueY;
                if (ret2 <= YMin) ret2 = YMin;
                if (ret2 >= YMax) ret2 = YMax;
                CursorYvalue = ret2;
            }
            else
            {
                return false;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Paints the cursor for the current kind and raises CursorDrawingEvent, doing nothing for
        /// the handled kinds when CursorDatas is null or empty. It runs three passes: the early
        /// exit, filling in unset values, then drawing. The drawing pass also refreshes the
        /// rectangles the mouse methods hit-test, so those rectangles follow value changes only
        /// after the next paint.
        /// </summary>
        public void DrawingCursor(Graphics gr)
        {
            switch (CType)
            {
                case Type.CursorTypes.Hori:
                case Type.CursorTypes.Verti:
                case Type.CursorTypes.XYCross:
                case Type.CursorTypes.XYArea:
                    if (CursorDatas == null) return;
                    if (CursorDatas.Count == 0) return;
                    break;
            }

            // Pass that fills in unset values: Hori and Verti look up a first entry through
            // CursorFind, and the XY kinds start in the middle of each range. Example: X range 0
            // to 100 and Y range −10 to 10 give a dot at (50, 0); for DateTime the start is the
            // minimum plus half the tick span.
            switch (CType)
            {
                case Type.CursorTypes.Hori:
                    switch (DataCusorType)
                    {
                        case DataCusorTypes.Number:
                            // If CursorFind finds no entry, or an index is already held, the value
                            // stays -1 and the line is drawn where -1 maps to a pixel.
                            if (CursorXvalue == -1)
                                CursorFind(CursorXvalue, true);
                            break;
                        case DataCusorTypes.Datetime:
                            if (CursorXvaluedt.Ticks == 0)
                                CursorFind(CursorXvaluedt, true);
                            break;
                    }
                    break;
                case Type.CursorTypes.Verti:
                    switch (DataCusorType)
                    {
                        case DataCusorTypes.Number:
                            if (CursorYvalue == -1)
                                CursorFind(CursorYvalue, false);
                            break;
                        case DataCusorTypes.Datetime:
                            if (CursorYvaluedt.Ticks == 0)
                                CursorFind(CursorYvaluedt, false);
                            break;
                    }
                    break;
                case Type.CursorTypes.XYCross:
                    switch (DataCusorType)
                    {
                        case DataCusorTypes.Number:
                            if (CursorXvalue == -1)
                                CursorXvalue = XMin + (XMax - XMin) / 2;

                            if (CursorYvalue == -1)
                                CursorYvalue = YMin + (YMax - YMin) / 2;
                            break;
                        case DataCusorTypes.Datetime:
                            if (CursorXvaluedt.Ticks == 0)
                                CursorXvaluedt = XMindt.Add(new TimeSpan((XMaxdt.Ticks - XMindt.Ticks) / 2));

                            if (CursorYvaluedt.Ticks == 0)
                                CursorYvaluedt = YMindt.Add(new TimeSpan((YMaxdt.Ticks - YMindt.Ticks) / 2));

                            break;
                    }
                    break;
                case Type.CursorTypes.XYArea:
                    switch (DataCusorType)
                    {
                        case DataCusorTypes.Number:
                            if (CursorXvalue == -1)
                                CursorXvalue = XMin + (XMax - XMin) / 2;

                            if (CursorYvalue == -1)
                                CursorYvalue = YMin + (YMax - YMin) / 2;
                            break;
                        case DataCusorTypes.Datetime:
                            if (CursorXvaluedt.Ticks == 0)
                                CursorXvaluedt = XMindt.Add(new TimeSpan((XMaxdt.Ticks - XMindt.Ticks) / 2));

                            if (CursorYvaluedt.Ticks == 0)
                                CursorYvaluedt = YMindt.Add(new TimeSpan((YMaxdt.Ticks - YMindt.Ticks) / 2));

                            break;
                    }
                    break;

            }

            // Drawing pass. Hori and Verti raise the event only when their index points at an
            // existing entry, and pass that entry itself; the XY kinds always raise it, with a new
            // CursorXY whose CursorPos is not set here.
            switch (CType)
            {
                case Type.CursorTypes.Hori:
                    DrawMainCursor(gr, CType);
                    if (CursorXIndex != -1 && CursorXIndex < CursorDatas.Count)
                    {
                        var Cd = CursorDatas[CursorXIndex];
                        if (CursorDrawingEvent != null) CursorDrawingEvent(CType, Cd, CursorHoriRect, new RectangleF());
                    }
                    break;
                case Type.CursorTypes.Verti:
                    DrawMainCursor(gr, CType);
                    if (CursorYIndex != -1 && CursorYIndex < CursorDatas.Count)
                    {
                        var Cd = CursorDatas[CursorYIndex];
                        if (CursorDrawingEvent != null) CursorDrawingEvent(CType, Cd, new RectangleF(), CursorVertiRect);
                    }
                    break;
                case Type.CursorTypes.XYCross:
                    // Both lines are drawn before the dot, so the dot is painted over their
                    // crossing and CursorXYRect is refreshed last.
                    DrawMainCursor(gr, Type.CursorTypes.Hori);
                    DrawMainCursor(gr, Type.CursorTypes.Verti);
                    DrawMainCursor(gr, Type.CursorTypes.XYCross);

                    var ret = new Type.CursorXY()
                    {
                        ValueX = CursorXvalue,
                        ValueY = CursorYvalue,
                        ValueDTX = CursorXvaluedt,
                        ValueDTY = CursorYvaluedt
                    };
                    if (CursorDrawingEvent != null) CursorDrawingEvent(CType, ret, CursorHoriRect, CursorVertiRect);
                    break;
                case Type.CursorTypes.XYArea:
                    DrawMainCursor(gr, Type.CursorTypes.Hori);
                    DrawMainCursor(gr, Type.CursorTypes.Verti);
                    DrawMainCursor(gr, Type.CursorTypes.XYArea);

                    var ret1 = new Type.CursorXY()
                    {
                        ValueX = CursorXvalue,
                        ValueY = CursorYvalue,
                        ValueDTX = CursorXvaluedt,
                        ValueDTY = CursorYvaluedt
                    };
                    if (CursorDrawingEvent != null) CursorDrawingEvent(CType, ret1, CursorHoriRect, CursorVertiRect);
                    break;

            }
        }

        /// <summary>
        /// Hori and Verti return the snapped entry, the same object stored in CursorDatas, or null
        /// when there is no valid index. The XY kinds build a new CursorXY from the current values,
        /// with the dot's top-left corner as CursorPos. Any other kind returns null.
        /// </summary>
        public Type.CursorXY GetCursorData()
        {
            Type.CursorXY ret = null;
            switch (CType)
            {
                case Type.CursorTypes.Hori:
                    if (CursorXIndex == -1) return null;
                    if ((CursorDatas.Count > CursorXIndex) == false) return null;
                    ret = CursorDatas[CursorXIndex];
                    break;
                case Type.CursorTypes.Verti:
                    if (CursorYIndex == -1) return null;
                    if ((CursorDatas.Count > CursorYIndex) == false) return null;
                    ret = CursorDatas[CursorYIndex];
                    break;
                case Type.CursorTypes.XYCross:
                case Type.CursorTypes.XYArea:
                    ret = new Type.CursorXY()
                    {
                        CursorPos = CursorXYRect.Location,
                        ValueX = CursorXvalue,
                        ValueDTX = CursorXvaluedt,
                        ValueY = CursorYvalue,
                        ValueDTY = CursorYvaluedt
                    };
                    break;
            }
            return ret;
        }
        /// <summary>
        /// True whenever GetCursorData returns something; for the XY kinds that is every call,
        /// because a new object is built each time.
        /// </summary>
        public bool CursorExist
        {
            get
            {
                if (GetCursorData() == null) return false;
                else return true;
            }
        }
        /// <summary>
        /// Moves the cursor to the values in Value, clamped into the current ranges, reading the
        /// float or DateTime pair according to the mode. The XY kinds just store both values. Hori
        /// and Verti store one value and then call CursorFind to re-snap, which searches in the
        /// last drag direction held in MouseMoveDirect. Nothing is redrawn here; the new position
        /// shows at the next DrawingCursor.
        /// </summary>
        public void SetCursorData(Type.CursorXY Value)
        {
            switch (CType)
            {
                case Type.CursorTypes.XYCross:
                    switch (DataCusorType)
                    {
                        case DataCusorTypes.Number:
                            var FindRetX = Value.ValueX;
                            // Clamp example: with an X range of 0 to 100, −5 becomes 0 and 130
                            // becomes 100.
                            if (FindRetX <= XMin) FindRetX = XMin;
                            if (FindRetX >= XMax) FindRetX = XMax;
                            CursorXvalue = FindRetX;
                            var FindRetY = Value.ValueY;
                            if (FindRetY <= YMin) FindRetY = YMin;
                            if (FindRetY >= YMax) FindRetY = YMax;
                            CursorYvalue = FindRetY;
                            break;
                        case DataCusorTypes.Datetime:
                            var FindRetXdt = Value.ValueDTX;
                            if (FindRetXdt <= XMindt) FindRetXdt = XMindt;
                            if (FindRetXdt >= XMaxdt) FindRetXdt = XMaxdt;
                            CursorXvaluedt = FindRetXdt;
                            var FindRetYdt = Value.ValueDTY;
                            if (FindRetYdt <= YMindt) FindRetYdt = YMindt;
                            if (FindRetYdt >= YMaxdt) FindRetYdt = YMaxdt;
                            CursorYvaluedt = FindRetYdt;
                            break;
                    }
                    break;
                case Type.CursorTypes.XYArea:
                    switch (DataCusorType)
                    {
                        case DataCusorTypes.Number:
                            var FindRetX1 = Value.ValueX;
                            if (FindRetX1 <= XMin) FindRetX1 = XMin;
                            if (FindRetX1 >= XMax) FindRetX1 = XMax;
                            CursorXvalue = FindRetX1;
                            var FindRetY1 = Value.ValueY;
                            if (FindRetY1 <= YMin) FindRetY1 = YMin;
                            if (FindRetY1 >= YMax) FindRetY1 = YMax;
                            CursorYvalue = FindRetY1;
                            break;
                        case DataCusorTypes.Datetime:
                            var FindRetXdt1 = Value.ValueDTX;
                            if (FindRetXdt1 <= XMindt) FindRetXdt1 = XMindt;
                            if (FindRetXdt1 >= XMaxdt) FindRetXdt1 = XMaxdt;
                            CursorXvaluedt = FindRetXdt1;
                            var FindRetYdt1 = Value.ValueDTY;
                            if (FindRetYdt1 <= YMindt) FindRetYdt1 = YMindt;
                            if (FindRetYdt1 >= YMaxdt) FindRetYdt1 = YMaxdt;
                            CursorYvaluedt = FindRetYdt1;
                            break;
                    }
                    break;
                case Type.CursorTypes.Hori:
                    switch (DataCusorType)
                    {
                        case DataCusorTypes.Number:
                            var FindRetX2 = Value.ValueX;
                            if (FindRetX2 <= XMin) FindRetX2 = XMin;
                            if (FindRetX2 >= XMax) FindRetX2 = XMax;
                            CursorXvalue = FindRetX2;
                            // The re-snap uses the ±2-pixel search; with MouseMoveDirect at Top or
                            // Bootom no entry is searched and CursorXIndex becomes -1.
                            if (CType != Type.CursorTypes.XYCross)
                            {
                                CursorFind(CursorXvalue, true);
                            }
                            break;
                        case DataCusorTypes.Datetime:
                            var FindRetXdt2 = Value.ValueDTX;
                            if (FindRetXdt2 <= XMindt) FindRetXdt2 = XMindt;
                            if (FindRetXdt2 >= XMaxdt) FindRetXdt2 = XMaxdt;
                            CursorXvaluedt = FindRetXdt2;
                            if (CType != Type.CursorTypes.XYCross)
                            {
                                CursorFind(CursorXvaluedt, true);
                            }
                            break;
                    }
                    break;
                case Type.CursorTypes.Verti:
                    switch (DataCusorType)
                    {
                        case DataCusorTypes.Number:
                            var FindRetY2 = Value.ValueY;
                            if (FindRetY2 <= YMin) FindRetY2 = YMin;
                            if (FindRetY2 >= YMax) FindRetY2 = YMax;
                            CursorYvalue = FindRetY2;
                            // With MouseMoveDirect at Left or Right, including its starting value
                            // Left, the vertical search does nothing and CursorYIndex becomes -1.
                            if (CType != Type.CursorTypes.XYCross)
                            {
                                CursorFind(CursorYvalue, false);
                            }
                            break;
                        case DataCusorTypes.Datetime:
                            var FindRetYdt2 = Value.ValueDTY;
                            if (FindRetYdt2 <= YMindt) FindRetYdt2 = YMindt;
                            if (FindRetYdt2 >= YMaxdt) FindRetYdt2 = YMaxdt;
                            CursorYvaluedt = FindRetYdt2;
                            if (CType != Type.CursorTypes.XYCross)
                            {
                                CursorFind(CursorYvaluedt, false);
                            }
                            break;
                    }
                    break;

            }
            return;
        }
        /// <summary>
        /// Paints one part of the cursor and stores its rectangle for hit tests and for the event.
        /// The parameter named Type hides the outer Type name inside this method, so the case
        /// labels spell out sydetro.Type in full.
        /// </summary>
        private void DrawMainCursor(Graphics gr, Type.CursorTypes Type)
        {
            switch (Type)
            {
                case sydetro.Type.CursorTypes.Hori:
                    double DIX = 0;
                    switch (DataCusorType)
                    {
                        case DataCusorTypes.Number:
                            DIX = Gmath.TransXDataToPoint(CursorXvalue, XMin, XMax);
                            break;
                        case DataCusorTypes.Datetime:
                            DIX = Gmath.TransXDataToPoint(CursorXvaluedt, XMindt, XMaxdt);
                            break;
                    }
                    // The line is centred on the value's pixel and pushed left when it would pass
                    // GraphArea.Right. Example: CursorSize 4 at pixel 300 gives a left edge of
                    // 298; with Right at 300, 298 + 4 = 302 ≥ 300, so the left edge becomes 296.
                    // No clamp is applied at the left edge.
                    float pX = (float)DIX - CursorSize / 2;
                    if ((pX + CursorSize) >= Gmath.GraphArea.Right)
                        pX = Gmath.GraphArea.Right - CursorSize;
                    CursorHoriRect = new RectangleF(pX, Gmath.GraphArea.Top, CursorSize, Gmath.GraphArea.Height);
                    gr.FillRectangle(CursorColor, CursorHoriRect);
                    break;
                case sydetro.Type.CursorTypes.Verti:
                    double DAY = 0;
                    switch (DataCusorType)
                    {
                        case DataCusorTypes.Number:
                            DAY = Gmath.TransYDataToPoint(CursorYvalue, YMin, YMax);
                            break;
                        case DataCusorTypes.Datetime:
                            DAY = Gmath.TransYDataToPoint(CursorYvaluedt, YMindt, YMaxdt);
                            break;
                    }
                    // The horizontal line is centred on the value's pixel and spans the full graph
                    // width, with no clamp at the top or bottom.
                    float pY = (float)DAY - CursorSize / 2;
                    CursorVertiRect = new RectangleF(Gmath.GraphArea.X, pY, Gmath.GraphArea.Width, CursorSize);
                    gr.FillRectangle(CursorColor, CursorVertiRect);
                    break;
                case sydetro.Type.CursorTypes.XYCross:
                case sydetro.Type.CursorTypes.XYArea:
                    double ofsx = 0;
                    double ofsy = 0;
                    switch (DataCusorType)
                    {
                        case DataCusorTypes.Number:
                            ofsx = Gmath.TransXDataToPoint(CursorXvalue, XMin, XMax); ;
                            ofsy = Gmath.TransYDataToPoint(CursorYvalue, YMin, YMax); ;
                            break;
                        case DataCusorTypes.Datetime:
                            ofsx = Gmath.TransXDataToPoint(CursorXvaluedt, XMindt, XMaxdt);
                            ofsy = Gmath.TransYDataToPoint(CursorYvaluedt, YMindt, YMaxdt);
                            break;
                    }
                    // The dot square is centred where the X and Y values meet; with
                    // CursorCenterSize 8 it reaches 4 pixels to each side.
                    CursorXYRect = new RectangleF((float)ofsx - CursorCenterSize / 2, (float)ofsy - CursorCenterSize / 2, CursorCenterSize, CursorCenterSize);
                    gr.FillEllipse(CursorCenterColor, CursorXYRect);
                    break;
            }
        }


        /// <summary>
        /// Starts a drag when the press falls on a drawn part. It tests the dot first (XY kinds),
        /// then the vertical line, then the horizontal line, so where parts overlap the first one
        /// wins. A hit sets only its own flag and leaves the others as they were. A miss clears the
        /// line flags and the press flag but not isCursorXYSeleced, which MouseUpCheck clears.
        /// </summary>
        public void MouseDownCheck(Point pt)
        {
            switch (CType)
            {
                case Type.CursorTypes.Hori:
                case Type.CursorTypes.Verti:
                    if (CursorHoriRect.Contains(pt))
                    {
                        // The press X is kept so MouseMoveCheck can tell left from right.
                        CursorXMouseDownPos = pt.X;
                        isCursorHoriSeleced = true;
                        isCursorMouseDown = true;
                    }
                    else if (CursorVertiRect.Contains(pt))
                    {
                        CursorYMouseDownPos = pt.Y;
                        isCursorVertiSeleced = true;
                        isCursorMouseDown = true;
                    }
                    else
                    {
                        isCursorHoriSeleced = isCursorVertiSeleced = isCursorMouseDown = false;
                    }
                    break;
                case Type.CursorTypes.XYCross:
                case Type.CursorTypes.XYArea:
                    if (CursorXYRect.Contains(pt))
                    {
                        isCursorXYSeleced = true;
                        isCursorMouseDown = true;
                    }
                    else if (CursorHoriRect.Contains(pt))
                    {
                        CursorXMouseDownPos = pt.X;
                        isCursorHoriSeleced = true;
                        isCursorMouseDown = true;
                    }
                    else if (CursorVertiRect.Contains(pt))
                    {
                        CursorYMouseDownPos = pt.Y;
                        isCursorVertiSeleced = true;
                        isCursorMouseDown = true;
                    }
                    else
                    {
                        isCursorHoriSeleced = isCursorVertiSeleced = isCursorMouseDown = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Chooses the mouse pointer with the same hit order as MouseDownCheck: a cross over the
        /// dot, west-east arrows over the vertical line, north-south arrows over the horizontal
        /// line, and an arrow elsewhere.
        /// </summary>
        public Cursor MouseCursorCheck(Point pt)
        {
            Cursor ret = Cursors.Arrow;
            switch (CType)
            {
                case Type.CursorTypes.Hori:
                case Type.CursorTypes.Verti:
                    if (CursorHoriRect.Contains(pt)) ret = Cursors.SizeWE;
                    else if (CursorVertiRect.Contains(pt)) ret = Cursors.SizeNS;
                    else ret = Cursors.Arrow;
                    break;
                case Type.CursorTypes.XYCross:
                case Type.CursorTypes.XYArea:
                    if (CursorXYRect.Contains(pt)) ret = Cursors.Cross;
                    else if (CursorHoriRect.Contains(pt)) ret = Cursors.SizeWE;
                    else if (CursorVertiRect.Contains(pt)) ret = Cursors.SizeNS;
                    else ret = Cursors.Arrow;
                    break;
            }
            return ret;
        }


        /// <summary>
        /// Moves the selected part to the mouse and returns true while a part is selected (for
        /// XYArea, when a snap target was found), so the caller can redraw. For Hori, Verti and
        /// XYCross the flags are checked in the order dot, vertical line, horizontal line. XYArea
        /// does not follow the mouse value and snaps through CursorFindXY instead.
        /// </summary>
        public bool MouseMoveCheck(Point pt)
        {
            bool ret = false;
            switch (CType)
            {
                case Type.CursorTypes.Hori:
                case Type.CursorTypes.Verti:
                case Type.CursorTypes.XYCross:
                    if (isCursorXYSeleced)
                    {
                        ret = true;

                        switch (DataCusorType)
                        {
                            case DataCusorTypes.Number:
                                var AXvalue = Gmath.TransXPointToData(pt.X, XMin, XMax);
                                // The clamp keeps the dot inside the ranges when the mouse leaves
                                // the graph. Example: with an X range of 0 to 100, a mouse
                                // position mapping to −12 stores 0.
                                if (AXvalue <= XMin) AXvalue = XMin;
                                if (AXvalue >= XMax) AXvalue = XMax;
                                CursorXvalue = AXvalue;
                                var AYvalue = Gmath.TransYPointToData(pt.Y, YMin, YMax);
                                if (AYvalue <= YMin) AYvalue = YMin;
                                if (AYvalue >= YMax) AYvalue = YMax;
                                CursorYvalue = AYvalue;
                                break;
                            case DataCusorTypes.Datetime:
                                // In Datetime mode, the converter's result is turned into a
                                // DateTime through the DateTime constructor before clamping.
                                var AXdtvalue = new DateTime(Gmath.TransXPointToData(pt.X, XMindt, XMaxdt));
                                if (AXdtvalue <= XMindt) AXdtvalue = XMindt;
                                if (AXdtvalue >= XMaxdt) AXdtvalue = XMaxdt;
                                CursorXvaluedt = AXdtvalue;
                                var AYdtvalue = new DateTime(Gmath.TransYPointToData(pt.Y, YMindt, YMaxdt));
                                if (AYdtvalue <= YMindt) AYdtvalue = YMindt;
                                if (AYdtvalue >= YMaxdt) AYdtvalue = YMaxdt;
                                CursorYvaluedt = AYdtvalue;
                                break;
                        }
                    }
                    else if (isCursorHoriSeleced)
                    {
                        ret = true;
                        // Direction is taken from the press position. Dragging right and then back
                        // left, but still right of the press, keeps Right, so the scan keeps
                        // moving up from the old index and an entry below it cannot be found.
                        float retvalue = pt.X - CursorXMouseDownPos;
                        if (retvalue >= 0) MouseMoveDirect = MouseMoveDirects.Right;
                        else MouseMoveDirect = MouseMoveDirects.Left;

                        switch (DataCusorType)
                        {
                            case DataCusorTypes.Number:
                                var AXvalue = Gmath.TransXPointToData(pt.X, XMin, XMax);
                                if (AXvalue <= XMin) AXvalue = XMin;
                                if (AXvalue >= XMax) AXvalue = XMax;
                                CursorXvalue = AXvalue;
                                // XYCross keeps the free value; the other kinds re-snap to an
                                // entry.
                                if (CType != Type.CursorTypes.XYCross)
                                {
                                    CursorFind(CursorXvalue, true);
                                }
                                break;
                            case DataCusorTypes.Datetime:
                                var AXdtvalue = new DateTime(Gmath.TransXPointToData(pt.X, XMindt, XMaxdt));
                                if (AXdtvalue <= XMindt) AXdtvalue = XMindt;
                                if (AXdtvalue >= XMaxdt) AXdtvalue = XMaxdt;
                                CursorXvaluedt = AXdtvalue;
                                if (CType != Type.CursorTypes.XYCross)
                                {
                                    CursorFind(CursorXvaluedt, true);
                                }
                                break;
                        }


                    }
                    else if (isCursorVertiSeleced)
                    {
                        ret = true;
                        // A downward move (larger Y) sets Bootom and an upward one sets Top; these
                        // decide the vertical scan order in CursorFind.
                        float retvalue = pt.Y - CursorYMouseDownPos;
                        if (retvalue >= 0) MouseMoveDirect = MouseMoveDirects.Bootom;
                        else MouseMoveDirect = MouseMoveDirects.Top;

                        switch (DataCusorType)
                        {
                            case DataCusorTypes.Number:
                                var AYvalue = Gmath.TransYPointToData(pt.Y, YMin, YMax);
                                if (AYvalue <= YMin) AYvalue = YMin;
                                if (AYvalue >= YMax) AYvalue = YMax;
                                CursorYvalue = AYvalue;
                                if (CType != Type.CursorTypes.XYCross)
                                {
                                    CursorFind(CursorYvalue, false);
                                }
                                break;
                            case DataCusorTypes.Datetime:
                                var AYdtvalue = new DateTime(Gmath.TransYPointToData(pt.Y, YMindt, YMaxdt));
                                if (AYdtvalue <= YMindt) AYdtvalue = YMindt;
                                if (AYdtvalue >= YMaxdt) AYdtvalue = YMaxdt;
                                CursorYvaluedt = AYdtvalue;
                                if (CType != Type.CursorTypes.XYCross)
                                {
                                    CursorFind(CursorYvaluedt, false);
                                }
                                break;
                        }
                    }
                    break;
                case Type.CursorTypes.XYArea:
                    // XYArea changes the cursor only when CursorFindXY finds a nearest entry;
                    // otherwise it returns false and nothing moves.
                    ret = CursorFindXY(pt);
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Last drag direction. It starts as Left, so a vertical CursorFind search before any
        /// vertical drag finds nothing.
        /// </summary>
        private MouseMoveDirects MouseMoveDirect = MouseMoveDirects.Left;
        enum MouseMoveDirects
        {
            Left,
            Right,
            Top,
            Bootom
        }

        /// <summary>
        /// True from a hit in MouseDownCheck until the next MouseUpCheck or a missed press on a
        /// line kind.
        /// </summary>
        private bool isCursorMouseDown = false;

        /// <summary>
        /// Ends a drag: returns whether a press had hit a cursor part and clears every selection
        /// flag, so the next MouseMoveCheck moves nothing until a new press.
        /// </summary>
        public bool MouseUpCheck()
        {
            bool ret = false;
            if (isCursorMouseDown) ret = true;
            isCursorHoriSeleced = false;
            isCursorVertiSeleced = false;
            isCursorXYSeleced = false;
            isCursorMouseDown = false;
            return ret;
        }

        /// <summary>
        /// Reference choice inside CursorFindXY: X follows the mouse horizontally, Y follows it
        /// vertically, and Center uses the mouse point as it is.
        /// </summary>
        enum XYCursorTypes
        {
            X,
            Y,
            Center
        }

    }
}
