/*
 * Defines DrawingItem, a shape record for a drawing surface that XmlSerializer can save and load.
 * Color values are exposed as XmlIgnore properties over SerializableColor structs, and those
 * structs are what gets written under the original element names. Circle, Rectangle, Triangle and
 * Text items read their geometry from Start and End; point-list types read Lines. Runtime payload
 * fields are excluded from XML and are lost on a round trip.
 */
using sydetro.Win.Tool.UI;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;

namespace sydetro.Type
{
    /// <summary>
    /// Stores the four channels as public int fields so XmlSerializer can write and read them,
    /// because Color exposes only read-only properties.
    /// </summary>
    public struct SerializableColor
    {
        public int A;
        public int R;
        public int G;
        public int B;

        public SerializableColor(Color color)
        {
            A = color.A;
            R = color.R;
            G = color.G;
            B = color.B;
        }
        public static SerializableColor FromColor(Color color)
        {
            return new SerializableColor(color);
        }

        /// <summary>
        /// Rebuilds the Color with Color.FromArgb, which throws if any channel lies outside 0–255.
        /// A never-set struct reads back as fully transparent black.
        /// </summary>
        public Color ToColor()
        {
            return Color.FromArgb(A, R, G, B);
        }

    }
    public class DrawingItem
    {
        /// <summary>
        /// Colors and XmlColors share mColors: code uses the Color property, while the XML element
        /// named Colors holds the int channels. The same pairing is used for BorderColor and
        /// HatchBackColor.
        /// </summary>
        [XmlIgnore]
        public System.Drawing.Color Colors
        {
            get { return mColors.ToColor(); }
            set { mColors = SerializableColor.FromColor(value); }
        }
        [XmlElement("Colors")]
        public SerializableColor XmlColors
        {
            get { return mColors; }
            set { mColors = value; }
        }
        private SerializableColor mColors;

        [XmlIgnore]
        public System.Drawing.Color BorderColor
        {
            get { return mBorderColor.ToColor(); }
            set { mBorderColor = SerializableColor.FromColor(value); }
        }
        [XmlElement("BorderColor")]
        public SerializableColor XmlBorderColor
        {
            get { return mBorderColor; }
            set { mBorderColor = value; }
        }
        private SerializableColor mBorderColor;

        [XmlIgnore]
        public System.Drawing.Color HatchBackColor
        {
            get { return mHatchBackColor.ToColor(); }
            set { mHatchBackColor = SerializableColor.FromColor(value); }
        }
        [XmlElement("HatchBackColor")]
        public SerializableColor XmlHatchBackColor
        {
            get { return mHatchBackColor; }
            set { mHatchBackColor = value; }
        }
        private SerializableColor mHatchBackColor;

        public System.Drawing.Drawing2D.HatchStyle hatch;

        public DrawType type;
        public DrawTypeStyle typeStyle;
        public string Key = "";
        public string Name = "";
        public string Group = "";
        public System.Drawing.PointF Start = new PointF();
        public System.Drawing.PointF End = new PointF();
        public System.Drawing.PointF[] Lines = null;
        public MinMaxPointF MinMaxPt;
        public System.Drawing.RectangleF RectangleArea;
        public float LineWidth = 1f;
        public bool isVisble = true;
        public bool isMove = false;
        public bool isSize = false;
        public float BorderSize = 1.2f;
        public int Argb = 255;
        public string Text = "";
        public string FontName = "";
        public float FontSize = 10f;
        public FontStyle FontStyleType = FontStyle.Regular;

        /// <summary>
        /// Box-like types give two points (Start, End); every other type copies Lines, which must
        /// be non-null or pt.Length throws. The returned array is a fresh copy, so callers can
        /// change it without touching the item.
        /// </summary>
        public System.Drawing.PointF[] ToPoint()
        {
            System.Drawing.PointF[] pt = null;
            if (this.type == DrawType.Circle || this.type == DrawType.Rectangle || this.type == DrawType.Triangle || this.type == DrawType.Text)
                pt = new System.Drawing.PointF[] { this.Start, this.End };
            else
            {
                pt = this.Lines;
            }


            System.Drawing.PointF[] result = new System.Drawing.PointF[pt.Length];
            Array.Copy(pt, result, pt.Length);
            return result;
        }

        public System.Drawing.PointF FirstPoint()
        {
            System.Drawing.PointF pt = new System.Drawing.PointF();

            // Text is in this list, as in ToPoint, so a Text item reads Start.
            if (this.type == DrawType.Circle || this.type == DrawType.Rectangle || this.type == DrawType.Triangle || this.type == DrawType.Text)
                pt = this.Start;
            else
                pt = this.Lines[0];


            System.Drawing.PointF result = new System.Drawing.PointF();
            result.X = pt.X;
            result.Y = pt.Y;
            return result;
        }

        /// <summary>
        /// Unlike ToPoint, Cross is treated as box-like here. The four corners are listed from
        /// Start round to End and back, e.g. Start (0,0) and End (10,5) give (0,0), (10,0), (10,5),
        /// (0,5). Other types copy Lines.
        /// </summary>
        public System.Drawing.PointF[] ToEdgePoint(bool isTransPoint, GraphicsControl gp)
        {
            System.Drawing.PointF[] pt = null;
            if (this.type == DrawType.Rectangle || this.type == DrawType.Circle || this.type == DrawType.Cross || this.type == DrawType.Triangle || this.type == DrawType.Text)
            {
                pt = new System.Drawing.PointF[]
                {
                    this.Start, new System.Drawing.PointF(this.End.X,this.Start.Y), this.End, new System.Drawing.PointF(this.Start.X,this.End.Y)
                };
            }
            else
            {
                pt = this.Lines;
            }
            System.Drawing.PointF[] result = new System.Drawing.PointF[pt.Length];
            Array.Copy(pt, result, pt.Length);
            // When isTransPoint is false, each copied point is passed through gp.HSTransPointF;
            // when it is true, points return as stored and gp is never touched.
            if (!isTransPoint)
                for (int i = 0; i < pt.Length; i++) result[i] = gp.HSTransPointF(result[i]);
            return result;
        }
        /// <summary>
        /// Formats the ToPoint output as X,Y pairs separated by semicolons, e.g. Start (1,2) and
        /// End (3,4) are written as "1,2;3,4;" before RemoveRight trims the trailing separator.
        /// Numbers use the default ToString formatting.
        /// </summary>
        public string ToPointString()
        {
            System.IO.StringWriter tmp = new StringWriter();
            System.Drawing.PointF[] aryPtR = this.ToPoint();

            for (int xx = 0; xx < aryPtR.Length; xx++)
                tmp.Write(aryPtR[xx].X.ToString() + "," + aryPtR[xx].Y.ToString() + ";");
            return tmp.ToString().RemoveRight(";");
        }
        /// <summary>
        /// Returns a Korean display label for six types and an empty string for any other type,
        /// such as Text or Cross.
        /// </summary>
        public string TypeName()
        {
            string str = "";
            if (this.type == DrawType.Line)
                str = "라인";
            else if (this.type == DrawType.Circle)
                str = "원";
            else if (this.type == DrawType.Rectangle)
                str = "네모";
            else if (this.type == DrawType.Polygon)
                str = "다각형(4)";
            else if (this.type == DrawType.MultiPolygon)
                str = "다각형(n)";
            else if (this.type == DrawType.Triangle)
                str = "삼각형";
            return str;
        }
        /// <summary>
        /// Runtime-only payloads: XmlIgnore keeps these out of serialized XML, so after loading
        /// they are all null.
        /// </summary>
        [XmlIgnore]
        public object Data = null;

        [XmlIgnore]
        public object Data2 = null;

        [XmlIgnore]
        public DataRow DataSource = null;

        [XmlIgnore]
        public object TagData1 = null;

        [XmlIgnore]
        public object TagData2 = null;

        [XmlIgnore]
        public object TagData3 = null;

        [XmlIgnore]
        public object TagData4 = null;

        [XmlIgnore]
        public object TagData5 = null;
        /// <summary>
        /// 글씨쓰기 용도로 할경우 True
        /// </summary>
        public bool isText = false;

        /// <summary>
        /// 기타 여분 데이터
        /// </summary>
        public string[] StringData = null;

        /// <summary>
        /// 라벨 데이터 일때 사용
        /// </summary>
        public int ItemType = 0;
        /// <summary>
        /// 길이 재기 용도
        /// </summary>
        public float AllLength = 0f;
        /// <summary>
        /// 면적 재기 용도
        /// </summary>
        public float AllArea = 0f;
        /// <summary>
        /// 0이면 수직 1이면 수평
        /// </summary>
        public bool ruler_Dirct = true;
        /// <summary>
        /// 정밀도 계산시 %로 했을 경우
        /// </summary>
        public float ruler_Precision = 1f;
        /// <summary>
        /// (정밀도) 글씨 표시 3 = 000
        /// </summary>
        public int riler_counter = 100;

        public DrawType rulertype;
    }
}
