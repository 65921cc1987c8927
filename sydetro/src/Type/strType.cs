using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Windows.Media.TextFormatting;
using System.Security.Cryptography.X509Certificates;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Diagnostics.Tracing;
using System.Net.NetworkInformation;

namespace sydetro.Type
{
    /// <summary>
    /// Mutable 2D value held in a class, so copies share state unless Clone is used. Operators
    /// always return a new instance and never change their operands.
    /// </summary>
    public class VECTOR : ICloneable
    {
        private double x;
        private double y;

        public double X
        {
            get { return x; }
            set { x = value; }
        }

        public double Y
        {
            get { return y; }
            set { y = value; }
        }
        /// <summary>
        /// Width and Height read and write the same fields as X and Y. They only drop the sign:
        /// after Width = -5, X is 5.
        /// </summary>
        public double Width
        {
            get { return Math.Abs(x); }
            set { x = Math.Abs(value); }
        }

        public double Height
        {
            get { return Math.Abs(y); }
            set { y = Math.Abs(value); }
        }
        public VECTOR()
        {
        }

        public VECTOR(double m_X, double m_Y)
        {
            X = m_X;
            Y = m_Y;
        }

        //VECTOR연산자
        public static VECTOR operator -(VECTOR vt)
        {
            return new VECTOR(vt.x * -1, vt.y * -1);
        }

        public static VECTOR operator -(VECTOR v1, VECTOR v2)
        {
            return new VECTOR(v1.x - v2.x, v1.y - v2.y);
        }

        /// <summary>
        /// The scalar is subtracted from both components: (5,7) - 2 gives (3,5).
        /// </summary>
        public static VECTOR operator -(VECTOR v1, double scalar)
        {
            return new VECTOR(v1.x - scalar, v1.y - scalar);
        }

        public static VECTOR operator +(VECTOR v1, VECTOR v2)
        {
            return new VECTOR(v1.x + v2.x, v1.y + v2.y);
        }

        /// <summary>
        /// The scalar is added to both components: (1,2) + 3 gives (4,5).
        /// </summary>
        public static VECTOR operator +(VECTOR v1, double scalar)
        {
            return new VECTOR(v1.x + scalar, v1.y + scalar);
        }

        public static VECTOR operator +(double scalar, VECTOR v1)
        {
            return new VECTOR(scalar + v1.x, scalar + v1.y);
        }

        /// <summary>
        /// Adding a POINT returns a POINT rather than a VECTOR, so the result keeps the point type.
        /// </summary>
        public static POINT operator +(VECTOR vt, POINT pt)
        {
            return new POINT(vt.x + pt.X, vt.y + pt.Y);
        }

        /// <summary>
        /// Vector times vector is the dot product and yields a scalar. For example, (1,2)*(3,4) =
        /// 11.
        /// </summary>
        public static double operator *(VECTOR v1, VECTOR v2)
        {
            return (v1.x * v2.x) + (v1.y * v2.y);
        }

        public static VECTOR operator *(double scalar, VECTOR v1)
        {
            return new VECTOR(scalar * v1.x, scalar * v1.y);
        }

        public static VECTOR operator *(VECTOR v1, double scalar)
        {
            return new VECTOR(v1.x * scalar, v1.y * scalar);
        }

        /// <summary>
        /// Dividing by zero follows IEEE double rules, so components become infinity or NaN and no
        /// exception is thrown.
        /// </summary>
        public static VECTOR operator /(VECTOR v1, double scalar)
        {
            return new VECTOR(v1.x / scalar, v1.y / scalar);
        }

        /// <summary>
        /// Takes the direction angle of v2 minus that of v1, in radians, and hands it to
        /// Radian0to2PI. The operand order sets the sign before normalising.
        /// </summary>
        public static double operator %(VECTOR v1, VECTOR v2)
        {
            return iasm.Mathe.Radian0to2PI(Math.Atan2(v2.y, v2.x) - Math.Atan2(v1.y, v1.x));
        }

        /// <summary>
        /// Uses the same angle difference as the % operator, but passes it to AngleFromRadian.
        /// AngleBetween computes the same value.
        /// </summary>
        public static double operator ^(VECTOR v1, VECTOR v2)
        {
            return iasm.Mathe.AngleFromRadian(Math.Atan2(v2.y, v2.x) - Math.Atan2(v1.y, v1.x));
        }

        public static VECTOR Subtract(VECTOR v1, VECTOR v2)
        {
            return new VECTOR(v1.x - v2.x, v1.y - v2.y);
        }

        public static VECTOR Subtract(VECTOR v1, double scalar)
        {
            return new VECTOR(v1.x - scalar, v1.y - scalar);
        }

        public static VECTOR Add(VECTOR v1, VECTOR v2)
        {
            return new VECTOR(v1.x + v2.x, v1.y + v2.y);
        }

        public static VECTOR Add(VECTOR v1, double scalar)
        {
            return new VECTOR(v1.x + scalar, v1.y + scalar);
        }

        public static VECTOR Divide(VECTOR v1, double scalar)
        {
            return new VECTOR(v1.x / scalar, v1.y / scalar);
        }

        //VECTOR계산
        public static double DotProduct(VECTOR v1, VECTOR v2)
        {
            return (v1.x * v2.x) + (v1.y * v2.y);
        }

        /// <summary>
        /// Both lengths are taken as absolute values, so their signs never flip the result. Only
        /// the cosine of the angle can make it negative.
        /// </summary>
        public static double DotProduct(double Length_v1, double Length_v2, double angle)
        {
            return Math.Abs(Length_v1) * Math.Abs(Length_v2) * iasm.Mathe.Cos(angle, true);
        }


        /// <summary>
        /// v1 벡터를 v2벡터 기준으로 반시계방향으로 어느 정도 회전하였는지 알수 있다. 리턴값은 각도 0~360입니다.
        /// </summary>
        public static double AngleBetween(VECTOR v1, VECTOR v2)
        {
            // The angle is measured from v1 to v2. Swapping the arguments gives the opposite
            // rotation.
            return iasm.Mathe.AngleFromRadian(Math.Atan2(v2.y, v2.x) - Math.Atan2(v1.y, v1.x));
        }
        //VECTOR변형
        public static VECTOR Multiply(double scalar, VECTOR v1)
        {
            return new VECTOR(scalar * v1.x, scalar * v1.y);
        }

        public static VECTOR Multiply(VECTOR v1, double scalar)
        {
            return new VECTOR(v1.x * scalar, v1.y * scalar);
        }



        /// <summary>
        /// 현재 VECTOR 크기를 가져옵니다
        /// </summary>
        public double Length
        {
            // Euclidean length. For example, (3,4) gives 5.
            get { return Math.Abs(Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2))); }

        }

        /// <summary>
        /// 현재 VECTOR 크기를 제곱 값으로 가져옵니다.
        /// </summary>
        public double LengthSquared
        {
            // Avoids the square root, which makes it cheaper for comparing lengths. For example,
            // (3,4) gives 25.
            get { return Math.Pow(x, 2) + Math.Pow(y, 2); }
        }
        /// <summary>
        /// 현재 VECTOR 방향을 Negative로 변경 (즉 -1곱하기)
        /// </summary>
        public VECTOR Negate()
        {
            double TempX = this.x * -1;
            double TempY = this.y * -1;
            return new VECTOR(TempX, TempY);
        }
        /// <summary>
        /// unit단위의 길이 벡터 값으로 가져옵니다.
        /// </summary>
        public VECTOR unitVector()
        {
            // A zero vector has Length 0, so both components become NaN (0/0). Callers should
            // check Length first.
            double TempX = this.x / this.Length;
            double TempY = this.y / this.Length;
            return new VECTOR(TempX, TempY);
        }



        public static POINT Add(VECTOR vt, POINT pt)
        {
            return new POINT(vt.x + pt.X, vt.y + pt.Y);
        }
        /// <summary>
        /// Turns each side of the decimal text of the value, split at '.', into an int keeping at
        /// most its last 9 digits, then adds them. For example, 12.5 gives 12 + 5 = 17.
        /// </summary>
        private int HashCodeBuilderByVeldazo(double m_Value)
        {
            string[] Bytes = Convert.ToString(m_Value, System.Globalization.CultureInfo.InvariantCulture).Split('.');
            List<int> Temp = new List<int>();
            for (int i = 0; i < Bytes.Length; i++)
            {
                int Part;
                if (Bytes[i].Length > 9)
                    int.TryParse(Bytes[i].Remove(0, Bytes[i].Length - 9), out Part);
                else
                    int.TryParse(Bytes[i], out Part);
                Temp.Add(Part);
            }

            return Temp.Sum();
        }


        /// <summary>
        /// Equal vectors always produce equal codes, since the code depends only on the text of x
        /// and y. Every vector with x == y maps to 0.
        /// </summary>
        public override int GetHashCode()
        {
            int result = 0;
            if (this.x == this.y)
            {
                result = 0;
            }
            else
            {
                // The +2 offset keeps these codes apart from the 0 used when x equals y, in most
                // cases.
                result = HashCodeBuilderByVeldazo(this.x) + HashCodeBuilderByVeldazo(this.y) + 2;
            }
            return result;
        }
        /// <summary>
        /// True only when obj is a VECTOR with exactly equal components. Null or a non-VECTOR
        /// returns false before any comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool equals = false;
            VECTOR vt = obj as VECTOR;
            if (vt == null) return false;
            if (this.GetType() != obj.GetType()) equals = false;
            if (this.x != vt.x || this.y != vt.y) equals = false;
            if (this.x == vt.x && this.y == vt.y) equals = true;

            return equals;
        }

        /// <summary>
        /// 동일값인지 판별
        /// </summary>
        public bool Equals()
        {
            bool equals = false;
            if (this.x == this.y)
                equals = true;
            else
                equals = false;

            return equals;
        }

        /// <summary>
        /// 다음값과 동일값인지 판별
        /// </summary>
        public bool Equals(VECTOR other)
        {
            bool equals = false;
            if (this.X == other.x && this.y == other.y)
                equals = true;
            else
                equals = false;

            return equals;
        }




        /// <summary>
        /// Object.Equals treats two nulls as equal and one null as unequal. Otherwise it calls the
        /// Equals(object) override, so == never throws on null.
        /// </summary>
        public static bool operator !=(VECTOR v1, VECTOR v2)
        {

            return !(Object.Equals(v1, v2));
        }

        public static bool operator ==(VECTOR v1, VECTOR v2)
        {
            return Object.Equals(v1, v2);
        }

        /// <summary>
        /// VECTOR to POINT변환
        /// </summary>
        public static explicit operator POINT(VECTOR vt)
        {
            return new POINT(vt.X, vt.Y);
        }

        /// <summary>
        /// VECTOR to STRING변환
        /// </summary>
        public static implicit operator string(VECTOR vt)
        {
            return Convert.ToString(vt.x) + "," + Convert.ToString(vt.y);
        }




        /// <summary>
        /// VECTOR 데이터를 System.Drawing.Size형으로 단순 변환
        /// </summary>
        public static implicit operator Size(VECTOR vt)
        {
            return new Size((int)Math.Abs(vt.x), (int)Math.Abs(vt.y));
        }

        /// <summary>
        /// VECTOR 데이터를 System.Drawing.SizeF형으로 단순 변환
        /// </summary>
        public static implicit operator SizeF(VECTOR vt)
        {
            return new SizeF((float)Math.Abs(vt.x), (float)Math.Abs(vt.y));
        }

        /// <summary>
        /// VECTOR 데이터를 System.Windows.Size형으로 단순 변환
        /// </summary>
        public static implicit operator System.Windows.Size(VECTOR vt)
        {
            return new System.Windows.Size((double)Math.Abs(vt.x), (double)Math.Abs(vt.y));
        }

        /// <summary>
        /// Writes to the Debug listeners only, so nothing appears in release builds.
        /// </summary>
        public static void ShowValue(VECTOR singleVECTOR)
        {
            System.IO.StringWriter sw = new System.IO.StringWriter();
            sw.WriteLine(singleVECTOR.x.ToString() + "," + singleVECTOR.y.ToString());
            System.Diagnostics.Debug.WriteLine(sw);
        }
        /// <summary>
        /// Writes one "x,y" line per element. The array and its elements must be non-null.
        /// </summary>
        public static void ShowValues(VECTOR[] arrayVECTOR)
        {
            System.IO.StringWriter sw = new System.IO.StringWriter();
            for (int i = 0; i < arrayVECTOR.Length; i++)
            {
                sw.WriteLine(arrayVECTOR[i].x.ToString() + "," + arrayVECTOR[i].y.ToString());
            }
            System.Diagnostics.Debug.WriteLine(sw);
        }

        /// <summary>
        /// VECTOR 데이터 보낼때 System.Drawing.Size형으로 단순 변환
        /// </summary>
        public System.Drawing.Size ToSizeI()
        {
            return new System.Drawing.Size((int)Math.Abs(this.x), (int)Math.Abs(this.y));
        }


        /// <summary>
        /// VECTOR 데이터 보낼때 System.Drawing.SizeF형으로 단순 변환
        /// </summary>
        public System.Drawing.SizeF ToSizeF()
        {
            return new System.Drawing.SizeF(Convert.ToSingle(Math.Abs(this.x)), Convert.ToSingle(Math.Abs(this.y)));
        }


        public System.Windows.Vector ToVector()
        {
            return new System.Windows.Vector(this.x, this.y);
        }

        /// <summary>
        /// VECTOR 데이터 보낼때 System.Windows.Size형으로 단순 변환
        /// </summary>
        public System.Windows.Size ToSizeD()
        {
            return new System.Windows.Size((double)Math.Abs(this.x), (double)Math.Abs(this.y));
        }


        /// <summary>
        /// VECTOR 값을 전송용 단순 객체로 변환합니다.
        /// </summary>
        public VECTOR_Simple ToSimple()
        {
            VECTOR_Simple s = new VECTOR_Simple();
            s.X = this.x;
            s.Y = this.y;
            return s;
        }

        /// <summary>
        /// Produces an independent copy, so later changes to either vector do not affect the other.
        /// </summary>
        public object Clone()
        {
            VECTOR t = new VECTOR();
            t.X = this.X;
            t.y = this.y;
            return t;

        }

    }
    /// <summary>
    /// Compares the text of the subitem in column col. Any sort value other than "asc" sorts
    /// descending by swapping the arguments.
    /// </summary>
    public class ListviewItemComparer : System.Collections.IComparer
    {
        private int col;
        public string sort = "asc";

        public ListviewItemComparer()
        {
            col = 0;
        }
        public ListviewItemComparer(int column, string sort)
        {
            col = column;

            this.sort = sort;
        }
        /// <summary>
        /// Both items must be ListViewItems with a subitem at index col, or the cast or indexer
        /// throws. The comparison is by string, so "10" sorts before "9".
        /// </summary>
        public int Compare(object x, object y)
        {

            if (sort == "asc")
            {
                return String.Compare(((System.Windows.Forms.ListViewItem)x).SubItems[col].Text, ((System.Windows.Forms.ListViewItem)y).SubItems[col].Text);
            }
            else
            {
                return String.Compare(((System.Windows.Forms.ListViewItem)y).SubItems[col].Text, ((System.Windows.Forms.ListViewItem)x).SubItems[col].Text);
            }

        }
    }
}
namespace sydetro.Type
{
    /// <summary>
    /// 단순 x,y 값을 갖는 자료 구조
    /// </summary>
    public class SimplePointData
    {
        /// <summary>
        /// Each constructor sets only one numeric or date field per axis. The unused field keeps 0
        /// or DateTime.MinValue.
        /// </summary>
        public double X = 0;
        public double Y = 0;
        public DateTime Xdt = DateTime.MinValue;
        public DateTime Ydt = DateTime.MinValue;

        public SimplePointData()
        {
        }
        public SimplePointData(double m_X, double m_Y)
        {
            this.X = m_X;
            this.Y = m_Y;
        }

        public SimplePointData(DateTime m_Xdt, double m_Y)
        {
            this.Xdt = m_Xdt;
            this.Y = m_Y;
        }

        public SimplePointData(DateTime m_Xdt, DateTime m_Ydt)
        {
            this.Xdt = m_Xdt;
            this.Ydt = m_Ydt;
        }

        public SimplePointData(double m_X, DateTime m_Ydt)
        {
            this.X = m_X;
            this.Ydt = m_Ydt;
        }

        
    }



    /// <summary>
    /// x,y 값을 갖는 Series 자료구조
    /// </summary>
    public class Series
    {
        /// <summary>
        /// Pointdata starts as an empty list, never null, so points can be added straight away.
        /// </summary>
        public string Title;
        public Color PointColor;
        public List<SimplePointData> Pointdata = new List<SimplePointData>();
        public float PointSize = 4;
        public bool isVisble = true;
        public int Key = 0;
        public string CursorDataFormat = "F3";
        public string CursorDateTimeFormat = "yyyy-MM-dd HH:mm:ss";
        public int TagPrivate1 = 0;
        public string TagString1 = "";
        public string TagString2 = "";
        public float CursorFindRange = 3f;


    }

    /// <summary>
    /// 간단한 차트 Scale 설정을 관리
    /// </summary>
    public class SimpleChartScale
    {

       
        /// <summary>
        /// X축 스켈을 자동으로 할것인지 고정모드로 할지 지정 , 디폴트는 자동 Manual을 설정하면 Min,Max 가 적용됩니다.
        /// </summary>
        public SimpleChartScaleMode XMode = SimpleChartScaleMode.Auto;

        /// <summary>
        /// Y축 스켈을 자동으로 할것인지 고정모드로 할지 지정 , 디폴트는 자동 Manual을 설정하면 Min,Max 가 적용됩니다.
        /// </summary>
        public SimpleChartScaleMode YMode = SimpleChartScaleMode.Auto;
        /// <summary>
        /// X축 최소값 Mode가 Manual일때만 적용
        /// </summary>
        public float XMin = 0;
        /// <summary>
        /// X축 최대값 Mode가 Manual일때만 적용
        /// </summary>
        public float XMax = 100;
        /// <summary>
        /// X축 최소값 Mode가 Manual일때만 적용
        /// </summary>
        public DateTime XdtMin = DateTime.MaxValue;
        /// <summary>
        /// X축 최대값 Mode가 Manual일때만 적용
        /// </summary>
        public DateTime XdtMax = DateTime.MinValue;
        /// <summary>
        /// Y축 최소값 Mode가 Manual일때만 적용
        /// </summary>
        public float YMin = 0;
        /// <summary>
        /// Y축 최대값 Mode가 Manual일때만 적용
        /// </summary>
        public float YMax = 100;
        /// <summary>
        /// Y축 최소값 Mode가 Manual일때만 적용
        /// </summary>
        public DateTime YdtMin = DateTime.MaxValue;
        /// <summary>
        /// Y축 최대값 Mode가 Manual일때만 적용
        /// </summary>
        public DateTime YdtMax = DateTime.MinValue;


        /// <summary>
        /// X축 Ruller String Format, Number 일때만 적용가능 형식은 ms.NET String.Format과 동일
        /// </summary>
        public string XRullerFormat = "F1";
        /// <summary>
        /// X축 Ruller DateTime Format, Date 일때만 적용가능 형식은 ms.NET DateTime Format과 동일
        /// </summary>
        public string XRullerDateFormat = "yyyy-MM-dd HH:mm:ss";
        /// <summary>
        /// Y축 Ruller String Format, Number 일때만 적용가능 형식은 ms.NET String.Format과 동일
        /// </summary>
        public string YRullerFormat = "";
        /// <summary>
        /// Y축 Ruller DateTime Format, Date 일때만 적용가능 형식은 ms.NET DateTime Format과 동일
        /// </summary>
        public string YRullerDateFormat = "yyyy-MM-dd HH:mm:ss"; 



        /// <summary>
        /// X축 Ruller 단위 사용
        /// </summary>
        public bool isXRange = false;
        /// <summary>
        /// X축 Ruller 단위
        /// </summary>
        public double XRangeUnit = 0;

        /// <summary>
        /// X축 Ruller 여백
        /// </summary>
        public float XMargin = 0.06f;
        /// <summary>
        /// Y축 Ruller 단위 사용
        /// </summary>
        public bool isYRange = false;

        /// <summary>
        /// Y축 Ruller 단위
        /// </summary>
        public double YRangeUnit = 0;
        /// <summary>
        /// Y축 Ruller 여백
        /// </summary>
        public float YMargin = 0.06f;


    }



    /// <summary>
    /// 간단한 차트의 추가 정보
    /// </summary>
    public class SimpleChartInfo
    {
        /// <summary>
        /// X,Y축 Scale 관리
        /// </summary>
        public SimpleChartScale Scale = new SimpleChartScale();
        /// <summary>
        /// 데이터 포인트 보여줌
        /// </summary>
        public bool ShowDataPoint = false;
        /// <summary>
        /// X축 타입 설정 
        /// </summary>
        public XYType XAxisType = XYType.Number;
        /// <summary>
        /// Y축 타입 설정
        /// </summary>
        public XYType YAxisType = XYType.Number;

    }
    /// <summary>
    /// 간단한 차트의 라벨 정보
    /// </summary>
    public class SimpleChartLableInfo
    {
       
        /// <summary>
        /// 커스텀 라벨 값
        /// </summary>
        public double Xvalue;
        /// <summary>
        /// 커스텀 라벨 날짜 값
        /// </summary>
        public DateTime Xdtvalue;
        /// <summary>
        /// 라벨에 표시되는 문자열
        /// </summary>
        public string LableText;
        /// <summary>
        /// 라벨을 구분하기 위한 Key
        /// </summary>
        public int Key = -1;
        /// <summary>
        /// 라벨의 글자색
        /// </summary>
        public Color LableTextColor = Color.Silver;
        /// <summary>
        /// 라벨의 글자 크기
        /// </summary>
        public float LableTextSize = 8.5F;
        /// <summary>
        /// 라벨의 라벨선 색
        /// </summary>
        public Color LableColor = Color.Black;

        /// <summary>
        /// CustomInfo stays null unless it is assigned, so readers must check it before use.
        /// </summary>
        public SimpleChartLableLocations SimpleChartLableLocation = SimpleChartLableLocations.Top;

        public SimpleChartCustomLableInfo CustomInfo = null;

        public float X_Text_Offset = 0;

        public float Y_Text_Offset = 0;
        public float LineWidth = 1;

    }

    /// <summary>
    /// 커스톰 라벨 정보
    /// </summary>
    public class SimpleChartCustomLableInfo
    {
        //위치
        public float Yvalue = 0;

        //포인트 표시여부
        public bool PointVisble = true;

        //포인트색갈
        public Color PointColor = Color.Black;
        //포인트 크기
        public float PointSize = 5;

       


    }
}
namespace sydetro.Type
{
    /// <summary>
    /// 메뉴클릭 Check 이벤트 객체
    /// </summary>
    public class MenuClickCheckEventArgs : EventArgs
    {
        /// <summary>
        /// 메뉴 이벤트 구분
        /// </summary>
        public MenuEventTypes MenuEventType = MenuEventTypes.Click;
        /// <summary>
        /// 메뉴 키값
        /// </summary>
        public string Key = "";

        /// <summary>
        /// 메뉴아이템 컨트롤
        /// </summary>
        public object Control;
        /// <summary>
        /// 메뉴 체크유무
        /// </summary>
        public bool isCheck = false;
        /// <summary>
        /// 메뉴 값
        /// </summary>
        public string Value = "";
        /// <summary>
        /// BDEditor 프로젝트 리소스
        /// </summary>
        public BD_Project PData;
        /// <summary>
        /// 기본생성자
        /// </summary>
        public MenuClickCheckEventArgs(MenuEventTypes m_MenuEventType, string m_Key, object m_Control, BD_Project m_PData)
        {
            this.MenuEventType = m_MenuEventType;
            this.Key = m_Key;
            this.Control = m_Control;
            this.PData = m_PData;

        }


    }

    public class BDEditorData
    {
        public BD_Project Project = null;
        public BD_ScreenData ScreenData = null;

        public BDEditorData()
        {
        }

        public BDEditorData(BD_Project m_Project, BD_ScreenData m_ScreenData)
        {
            this.Project = m_Project;
            this.ScreenData = m_ScreenData;
        }
    }

    /// <summary>
    /// BDEditor X,Y 커서 정보
    /// </summary>
    public class CursorXY
    {
        /// <summary>
        /// Cursor의 픽셀 값 XY
        /// </summary>
        public System.Drawing.PointF CursorPos;
        /// <summary>
        /// X축 값
        /// </summary>
        public float ValueX;
        /// <summary>
        /// X축 DateTime 값
        /// </summary>
        public DateTime ValueDTX;
        /// <summary>
        /// Y축 값
        /// </summary>
        public float ValueY;
        /// <summary>
        /// Y축 DateTime 값
        /// </summary>
        public DateTime ValueDTY;
    }
}
