/*
 * Describes axis-aligned rectangles as a top-left corner plus a size, with two plain carrier
 * classes beside them. RECT keeps x, y, width and height; every parameterised constructor turns a
 * signed extent or two corners into a smallest-corner origin with non-negative width and height.
 * Edges, corners, midpoints, area and diagonal are all computed on demand from those four fields,
 * partly through POINT helpers. Equality compares the four doubles exactly. Conversions hand the
 * same four numbers to WPF and System.Drawing types. RECT_Simple and VECTOR_Simple only store
 * values through getters and setters and apply no normalising.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace sydetro.Type
{
    /// <summary>
    /// 提供簡化矩形資訊
    /// </summary>
    public class RECT_Simple
    {
        /// <summary>
        /// Plain storage with no rules: unlike RECT, a negative width or height set here is kept as
        /// given.
        /// </summary>
        private double x;
        private double y;
        private double width;
        private double height;
        /// <summary>
        /// 矩形X座標位置
        /// </summary>
        public double X
        {
            get { return x; }
            set { x = value; }
        }
        /// <summary>
        /// 矩形Y座標位置
        /// </summary>
        public double Y
        {
            get { return y; }
            set { y = value; }
        }
        /// <summary>
        /// 矩形寬度
        /// </summary>
        public double Width
        {
            get { return width; }
            set { width = value; }
        }
        /// <summary>
        /// 矩形高度
        /// </summary>
        public double Height
        {
            get { return height; }
            set { height = value; }
        }

        /// <summary>
        /// 類別化建構子
        /// </summary>
        public RECT_Simple()
        {

        }
    }

    /// <summary>
    /// 提供矩形資訊
    /// </summary>
    public class RECT
    {
        /// <summary>
        /// x and y are the corner with the smallest coordinates, and width and height are
        /// non-negative when set by a constructor; the public setters bypass that and can store
        /// negative sizes.
        /// </summary>
        private double x;
        private double y;
        private double width;
        private double height;
        /// <summary>
        /// 矩形X座標位置
        /// </summary>
        public double X
        {
            get { return x; }
            set { x = value; }
        }
        /// <summary>
        /// 矩形Y座標位置
        /// </summary>
        public double Y
        {
            get { return y; }
            set { y = value; }
        }
        /// <summary>
        /// 矩形寬度
        /// </summary>
        public double Width
        {
            get { return width; }
            set { width = value; }
        }
        /// <summary>
        /// 矩形高度
        /// </summary>
        public double Height
        {
            get { return height; }
            set { height = value; }
        }

        #region 類別化建構子

        /// <summary>
        /// 類別化建構子
        /// </summary>
        public RECT()
        {

        }

        /// <summary>
        /// 以原點為基的參數化建構子
        /// </summary>
        /// <param name="m_X">起始X座標</param>
        /// <param name="m_Y">起始Y座標</param>
        /// <param name="X_VECTOR">X向量寬度</param>
        /// <param name="Y_VECTOR">Y向量高度</param>
        public RECT(double m_X, double m_Y, double X_VECTOR, double Y_VECTOR)
        {
            // A negative extent means the given point is the far corner, so the origin is pulled
            // back by it. Example: (10, 5, -4, 3) gives x = 6, y = 5, width 4, height 3.
            if (X_VECTOR < 0) x = (m_X + X_VECTOR);
            else x = (m_X);
            if (Y_VECTOR < 0) y = (m_Y + Y_VECTOR);
            else y = (m_Y);

            width = Math.Abs(X_VECTOR);
            height = Math.Abs(Y_VECTOR);
        }

        /// <summary>
        /// 以原點為基的參數化建構子
        /// </summary>
        /// <param name="p1">座標點一</param>
        /// <param name="p2">座標點二</param>
        public RECT(POINT p1, POINT p2)
        {
            // The smaller coordinates of the two points become x,y, and the absolute
            // differences are used for the size.
            x = Math.Min(p1.X, p2.X);
            y = Math.Min(p1.Y, p2.Y);
            width = POINT.Width(p1, p2);
            height = POINT.Height(p1, p2);
        }
        /// <summary>
        /// 以原點為基的參數化建構子
        /// </summary>
        /// <param name="p1">座標點一</param>
        /// <param name="p2">座標點二</param>
        public RECT(System.Windows.Point p1, System.Windows.Point p2)
        {
            // Same rule as the POINT overload: the smaller coordinates become x,y, and the size
            // is the absolute difference.
            x = Math.Min(p1.X, p2.X);
            y = Math.Min(p1.Y, p2.Y);
            width = POINT.Width((POINT)p1, (POINT)p2);
            height = POINT.Height((POINT)p1, (POINT)p2);
        }

        /// <summary>
        /// 以原點為基的參數化建構子
        /// </summary>
        /// <param name="X_VECTOR">X向量寬度</param>
        /// <param name="Y_VECTOR">Y向量高度</param>
        public RECT(double X_VECTOR, double Y_VECTOR)
        {
            // The rectangle is anchored at (0,0), and a negative extent puts the origin on its
            // right or bottom edge instead. Example: (-4, 3) gives x = -4, y = 0, width 4, height
            // 3, spanning -4 to 0 on x.
            if (X_VECTOR < 0) x = X_VECTOR;
            else x = 0;
            if (Y_VECTOR < 0) y = Y_VECTOR;
            else y = 0;
            width = Math.Abs(X_VECTOR);
            height = Math.Abs(Y_VECTOR);
        }

        /// <summary>
        /// 以原點為基的參數化建構子
        /// </summary>
        /// <param name="vt">向量</param>
        public RECT(VECTOR vt)
        {
            // Same rule as the two-number constructor, with the vector read as the diagonal from
            // (0,0) to the opposite corner.
            if (vt.X < 0) x = vt.X;
            else x = 0;
            if (vt.Y < 0) y = vt.Y;
            else y = 0;
            width = Math.Abs(vt.X);
            height = Math.Abs(vt.Y);
        }

        /// <summary>
        /// 以座標為基的參數化建構子
        /// </summary>
        /// <param name="pt">座標</param>
        /// <param name="vt">向量</param>
        public RECT(POINT pt, VECTOR vt)
        {
            // pt is one corner and vt the diagonal to the opposite corner; a negative component
            // moves the origin back by that amount. Example: pt (2,2), vt (-5,1) gives x = -3, y =
            // 2, width 5, height 1.
            if (vt.X < 0) x = pt.X + vt.X;
            else x = pt.X;
            if (vt.Y < 0) y = pt.Y + vt.Y;
            else y = pt.Y;
            width = Math.Abs(vt.X);
            height = Math.Abs(vt.Y);
        }

        /// <summary>
        /// 以座標為基的參數化建構子
        /// </summary>
        /// <param name="pt">座標</param>
        /// <param name="X_VECTOR">X向量寬度</param>
        /// <param name="Y_VECTOR">Y向量高度</param>
        public RECT(POINT pt, double X_VECTOR, double Y_VECTOR)
        {
            // Same rule as the POINT and VECTOR overload, with the two extents passed as separate
            // numbers.
            if (X_VECTOR < 0) x = pt.X + X_VECTOR;
            else x = pt.X;
            if (Y_VECTOR < 0) y = pt.Y + Y_VECTOR;
            else y = pt.Y;
            width = Math.Abs(X_VECTOR);
            height = Math.Abs(Y_VECTOR);
        }

        public static bool operator !=(RECT r1, RECT r2)
        {
            // Always the negation of ==, so both operators agree, including when either side is
            // null.
            return !(Equals(r1, r2));
        }

        public static bool operator ==(RECT r1, RECT r2)
        {
            // The static object.Equals used here returns true for the same reference or two nulls
            // and false when only one side is null. Otherwise it calls the Equals override, so ==
            // compares values, not references.
            return Equals(r1, r2);
        }
        #endregion

        #region 取出區塊特徵座標
        /// <summary>
        /// 矩形上邊位置
        /// </summary>
        public double Top
        {
            get { return y; }
        }
        /// <summary>
        /// 矩形左邊位置
        /// </summary>
        public double Left
        {
            get { return x; }
        }
        /// <summary>
        /// 矩形下邊位置
        /// </summary>
        public double Bottom
        {
            // Bottom and Right are the far edges only while height and width are non-negative; a
            // negative size stored through a setter puts them on the other side of y and x.
            get { return y + height; }
        }
        /// <summary>
        /// 矩形右邊位置
        /// </summary>
        public double Right
        {
            get { return x + width; }
        }

        /// <summary>
        /// 矩形左上角座標值
        /// </summary>
        public POINT TopLeft
        {
            get { return new POINT(Left, Top); }
        }

        /// <summary>
        /// 矩形左下角座標值
        /// </summary>
        public POINT BottomLeft
        {
            get { return new POINT(Left, Bottom); }
        }

        /// <summary>
        /// 矩形右上角座標值
        /// </summary>
        public POINT TopRight
        {
            get { return new POINT(Right, Top); }
        }

        /// <summary>
        /// 矩形右下角座標值
        /// </summary>
        public POINT BottomRight
        {
            get { return new POINT(Right, Bottom); }
        }

        /// <summary>
        /// 矩形中心座標值
        /// </summary>
        public POINT Center
        {
            // Averages TopLeft and BottomRight through POINT.CenterPoint. Example: x 0, y 0, width
            // 10, height 6 gives (5, 3).
            get { return POINT.CenterPoint(TopLeft, BottomRight); }
        }

        /// <summary>
        /// 矩形左邊中心座標值
        /// </summary>
        public POINT MiddleLeft
        {
            // Each midpoint getter recomputes Center, and with it two corner points, on every
            // access.
            get { return new POINT(Left, Center.Y); }
        }

        /// <summary>
        /// 矩形右邊中心座標值
        /// </summary>
        public POINT MiddleRight
        {
            get { return new POINT(Right, Center.Y); }
        }

        /// <summary>
        /// 矩形上邊中心座標值
        /// </summary>
        public POINT TopMiddle
        {
            get { return new POINT(Center.X, Top); }
        }

        /// <summary>
        /// 矩形下邊中心座標值
        /// </summary>
        public POINT BottomMiddle
        {
            get { return new POINT(Center.X, Bottom); }
        }
        /// <summary>
        /// 矩形面積
        /// </summary>
        public double Area
        {
            // Follows the signs of the stored fields, so a negative size stored through a setter
            // gives a negative area.
            get { return width * height; }
        }

        /// <summary>
        /// 矩形周長
        /// </summary>
        public double Perimeter
        {
            get { return (width + height) * 2; }
        }

        /// <summary>
        /// 矩形對角的長度
        /// </summary>
        public double DiagonalLength
        {
            // Equals the square root of width squared plus height squared. Example: width 6 and
            // height 8 give 10.
            get { return (POINT.Length(TopLeft, BottomRight)); }
        }
        #endregion
        #region 方法函式
        /// <summary>
        /// 判斷是否包含座標點
        /// </summary>
        /// <param name="PT">座標點</param>
        /// <returns>矩形是否包含座標點</returns>
        public bool Contains(POINT PT)
        {
            bool m1 = false;
            bool m2 = false;
            // Both bounds are inclusive, so a point on an edge or a corner counts as inside. A NaN
            // coordinate fails every comparison and gives false.
            if (PT.X >= Left && PT.X <= Right) m1 = true;
            if (PT.Y >= Top && PT.Y <= Bottom) m2 = true;
            return m1 & m2;
        }

        /// <summary>
        /// 判斷是否包含矩形
        /// </summary>
        /// <param name="rect">矩形</param>
        /// <returns>包含矩形</returns>
        public bool Contains(RECT rect)
        {
            bool m1 = false;
            bool m2 = false;
            // Inclusive on both axes, so a rectangle contains an equal copy of itself, and one
            // that touches an edge from inside still counts.
            if (rect.Left >= Left && rect.Right <= Right) m1 = true;
            if (rect.Top >= Top && rect.Bottom <= Bottom) m2 = true;
            return m1 & m2;
        }

        /// <summary>
        /// 直接移動矩形
        /// </summary>
        /// <param name="vt">輸入向量</param>
        public void Move_Origin(VECTOR vt)
        {
            // Changes this instance in place; width and height stay as they are.
            x += vt.X;
            y += vt.Y;
        }

        /// <summary>
        /// 直接移動矩形
        /// </summary>
        /// <param name="X_VECTOR">輸入X向量長度</param>
        /// <param name="Y_VECTOR">輸入Y向量長度</param>
        public void Move_Origin(double X_VECTOR, double Y_VECTOR)
        {
            x += X_VECTOR;
            y += Y_VECTOR;
        }

        /// <summary>
        /// 回傳移動矩形
        /// </summary>
        /// <param name="vt">輸入向量</param>
        public RECT Move(VECTOR vt)
        {
            // Returns a new RECT and leaves this one unchanged. If Width or Height had been set
            // negative through a setter, the four-number constructor shifts the origin by it and
            // stores the absolute size.
            double m_X = x + vt.X;
            double m_Y = y + vt.Y;
            return new RECT(m_X, m_Y, width, height);
        }

        /// <summary>
        /// 回傳移動矩形
        /// </summary>
        /// <param name="X_VECTOR">輸入X向量長度</param>
        /// <param name="Y_VECTOR">輸入Y向量長度</param>
        public RECT Move(double X_VECTOR, double Y_VECTOR)
        {
            double m_X = x + X_VECTOR;
            double m_Y = y + Y_VECTOR;
            return new RECT(m_X, m_Y, width, height);
        }

        /// <summary>
        /// 旋轉矩形
        /// </summary>
        /// <param name="RotateAngle">旋轉角度</param>
        /// <returns>旋轉矩形產生座標</returns>
        public POINT[] Rotate(double RotateAngle)
        {
            // Eight outline points in the order top-left, top-middle, top-right, middle-right,
            // bottom-right, bottom-middle, bottom-left, middle-left. POINT.Move shifts each one by
            // the given distance along RotateAngle, so all eight move in the same direction.
            // Corners use the diagonal length, top and bottom midpoints half the height, and side
            // midpoints half the width.
            List<POINT> temp = new List<POINT>();
            temp.Add(TopLeft.Move(DiagonalLength, RotateAngle));
            temp.Add(TopMiddle.Move(height / 2, RotateAngle));
            temp.Add(TopRight.Move(DiagonalLength, RotateAngle));
            temp.Add(MiddleRight.Move(width / 2, RotateAngle));
            temp.Add(BottomRight.Move(DiagonalLength, RotateAngle));
            temp.Add(BottomMiddle.Move(height / 2, RotateAngle));
            temp.Add(BottomLeft.Move(DiagonalLength, RotateAngle));
            temp.Add(MiddleLeft.Move(width / 2, RotateAngle));
            return temp.ToArray();
        }
        #endregion


        #region 座標點布林相等
        /// <summary>
        /// 實作布爾型相等
        /// </summary>
        /// <param name="obj">相同類型的物件</param>
        /// <returns>判斷是否相等</returns>
        public override bool Equals(object obj)
        {
            bool m = false;
            // The exact type check makes an instance of a derived type unequal to a plain RECT
            // with the same numbers.
            if (obj == null || GetType() != obj.GetType())
                return false;
            RECT m_Obj = (RECT)obj;

            // Exact double comparison, so values that differ only by rounding count as unequal,
            // and a NaN field never equals anything.
            if (x == m_Obj.x && y == m_Obj.y && width == m_Obj.width && height == m_Obj.height)
                m = true;
            return m;
        }
        /// <summary>
        /// 判斷是否矩形的width和height是一致的
        /// </summary>
        /// <returns>判斷是否相等</returns>
        public bool IsSquared()
        {
            bool m = false;
            // Exact comparison of the stored doubles; no tolerance is applied.
            if (width == height)
                m = true;
            else
                m = false;
            return m;
        }
        /// <summary>
        /// 判斷是否相等其他相同類型的矩形
        /// </summary>
        /// <param name="other">其他相同類型的矩形</param>
        /// <returns>判斷是否相等</returns>
        public bool IsEqualsOtherRECT(RECT other)
        {
            bool m = false;
            // Compares the same four fields as Equals, but without the type check; a null other
            // throws NullReferenceException.
            if (x == other.x && y == other.y && width == other.width && height == other.height)
                m = true;
            else
                m = false;
            return m;
        }
        /// <summary>
        /// 布爾型相等
        /// </summary>
        /// <param name="R1">矩形一</param>
        /// <param name="R2">矩形二</param>
        /// <returns>判斷是否相等</returns>
        public static bool IsEqualsEachRECT(RECT R1, RECT R2)
        {
            bool m = false;
            // Static form of the same four-field comparison; a null argument throws instead of
            // returning false.
            if (R1.x == R2.x && R1.y == R2.y && R1.width == R2.width && R1.height == R2.height)
                m = true;
            else
                m = false;
            return m;
        }
        /// <summary>
        /// 布爾型相等(原點)
        /// </summary>
        /// <param name="R1">矩形一</param>
        /// <param name="R2">矩形二</param>
        /// <returns>判斷是否相等</returns>
        public static bool IsEqualsStartPOINT(RECT R1, RECT R2)
        {
            bool m = false;
            // Compares only the origin and ignores the size.
            if (R1.x == R2.x && R1.y == R2.y)
                m = true;
            else
                m = false;
            return m;
        }
        /// <summary>
        /// 布爾型相等(大小)
        /// </summary>
        /// <param name="R1">矩形一</param>
        /// <param name="R2">矩形二</param>
        /// <returns>判斷是否相等</returns>
        public static bool IsEqualsSizeOfRECT(RECT R1, RECT R2)
        {
            bool m = false;
            // Compares only the size and ignores the position.
            if (R1.width == R2.width && R1.height == R2.height)
                m = true;
            else
                m = false;
            return m;
        }
        #endregion

        /// <summary>
        /// 矩形轉文字
        /// </summary>
        /// <param name="rect">矩陣</param>
        /// <returns>文字</returns>
        public static implicit operator string(RECT rect)
        {
            // Joins x, y, width and height, in that order, with commas. Each double is formatted
            // by ToString() under the current culture, and a null rect throws.
            return rect.x.ToString() + "," + rect.y.ToString() + "," + rect.width.ToString() + "," + rect.height.ToString();
        }

        /// <summary>
        /// 單一矩形顯示
        /// </summary>
        /// <param name="singleRECT">矩形</param>
        public static void ShowValue(RECT singleRECT)
        {
            // The text is collected in a StringWriter whose WriteLine adds a line end.
            // Debug.WriteLine then writes its contents, and only in builds where DEBUG is defined.
            StringWriter str = new StringWriter();
            str.WriteLine(singleRECT.x.ToString() + "," + singleRECT.y.ToString() + "," + singleRECT.width.ToString() + "," + singleRECT.height.ToString());
            Debug.WriteLine(str);
        }
        
        /// <summary>
        /// 多個矩形顯示
        /// </summary>
        /// <param name="arrayRECT">矩陣陣列</param>
        public static void ShowValue(RECT[] arrayRECT)
        {
            StringWriter str = new StringWriter();
            // Writes one line per rectangle, in array order; an empty array writes a single empty
            // entry.
            for (int a = 0; a < arrayRECT.Length; a++)
            {
                str.WriteLine(arrayRECT[a].x.ToString() + "," + arrayRECT[a].y.ToString() + "," + arrayRECT[a].width.ToString() + "," + arrayRECT[a].height.ToString());
            }
            Debug.WriteLine(str);
        }

        /// <summary>
        /// 外圍區域計算(正框線)
        /// </summary>
        /// <param name="Border_Thickness">框線的邊緣厚度</param>
        /// <returns>外圍框線正矩形</returns>
        public RECT FromBorder(double Border_Thickness)
        {
            // Moves the top-left corner in by half the thickness and shrinks each side by the full
            // thickness. Example: (0,0,10,6) with thickness 2 gives (1,1,8,4). A thickness larger
            // than a side gives a negative extent, which the constructor flips: thickness 12 gives
            // (4,0,2,6).
            return (new RECT(TopLeft + new VECTOR(Border_Thickness / 2, Border_Thickness / 2), new VECTOR(width - Border_Thickness, height - Border_Thickness)));
        }

        /// <summary>
        /// 轉換System的Rect類型
        /// </summary>
        /// <returns></returns>
        public System.Windows.Rect ToRect()
        {
            // The System.Windows.Rect constructor throws ArgumentException when width or height is
            // negative, which can only happen after a setter stored such a value.
            return new System.Windows.Rect(x, y, width, height);
        }

        /// <summary>
        /// 以(0,0)轉換System的RectangleF類型
        /// </summary>
        /// <returns></returns>
        public System.Drawing.RectangleF ToRectangleF()
        {
            // Each double is narrowed to float, so large or very precise values lose digits.
            return new System.Drawing.RectangleF((float)x, (float)y, (float)width, (float)height);
        }
        /// <summary>
        /// 平移後轉換System的RectangleF類型
        /// </summary>
        /// <returns></returns>
        public System.Drawing.RectangleF ToRectangleF(float addx, float addy)
        {
            // The offsets are added after narrowing to float, and the size is passed on unchanged.
            return new System.Drawing.RectangleF(addx + (float)x, addy + (float)y, (float)width, (float)height);
        }
        /// <summary>
        /// 平移後縮放轉換System的RectangleF類型
        /// </summary>
        /// <returns></returns>
        public System.Drawing.RectangleF ToRectangleF(float addx, float addy, float zoomx, float zoomy)
        {
            // The zoom factors scale only width and height; the position is offset but not scaled.
            // Example: x 10, addx 5, zoomx 2 keeps the left edge at 15 while the width doubles.
            return new System.Drawing.RectangleF(addx + (float)x, addy + (float)y, (float)width*zoomx, (float)height*zoomy);
        }

        /// <summary>
        /// 以(0,0)轉換System的Rectangle類型
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Rectangle ToRectangle()
        {
            // The int casts truncate toward zero, so 2.7 becomes 2 and -1.5 becomes -1, and the
            // size is truncated separately from the position.
            return new System.Drawing.Rectangle((int)x, (int)y, (int)width, (int)height);
        }

        #region 轉換類型(擴充)
        /// <summary>
        /// 轉換簡單型矩形(簡單單純化)
        /// </summary>
        /// <returns>簡單型矩形</returns>
        public RECT_Simple ToSimple()
        {
            // Copies the four stored values as they are into a new RECT_Simple, which has no
            // further link to this rectangle.
            RECT_Simple m_RESULTS = new RECT_Simple();
            m_RESULTS.X = x;
            m_RESULTS.Y = y;
            m_RESULTS.Width = width;
            m_RESULTS.Height = height;
            return m_RESULTS;
        }
        #endregion
        #region 類別複製
        /// <summary>
        /// 克隆類別
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Returns a new RECT with the same four fields, typed as object, so callers cast it
            // back; later changes to either copy do not affect the other.
            RECT m = new RECT();
            m.x = x;
            m.y = y;
            m.width = width;
            m.height = height;
            return m;
        }
        #endregion
    }

    #region 向量
    /// <summary>
    /// 向量簡單型,因為只有x和y,沒有width和height編寫MarshalAs時會出錯
    /// </summary>
    public class VECTOR_Simple
    {
        /// <summary>
        /// Plain x and y storage with no operators or normalising.
        /// </summary>
        private double x;
        private double y;
        /// <summary>
        /// VECTOR X向量數值
        /// </summary>
        public double X
        {
            get { return x; }
            set { x = value; }
        }
        /// <summary>
        /// VECTOR Y向量數值
        /// </summary>
        public double Y
        {
            get { return y; }
            set { y = value; }
        }
        /// <summary>
        /// 類別化建構子
        /// </summary>
        public VECTOR_Simple()
        { }
    }
    #endregion
}
