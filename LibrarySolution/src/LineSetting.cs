/*
 * Describes a line by its on/off state, color, thickness, dash type, style mode and a nested
 * BlinkSetting. All of these are serialized with protobuf and tracked through the shared setter
 * pattern. Color is not serialized directly: a private int property converts it to and from its
 * ARGB value under tag 2. LineUse is read through COMMDEFINE.GetPropertyValue rather than straight
 * from its field. InitProperty restores the field defaults without going through the setters and
 * then clears the change record.
 */
using sydetro.Type;
using System;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class LineSetting : sydetro.Type.HwCommStruct
    {
        /// <summary>
        /// 생성자
        /// </summary>
        public LineSetting()
        {
            this.StructID = 0x0000A984;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "LineSetting";
            this.StructName = "주요 공통 블록 - 선 설정";
            this.StructDescription = "";
            this.Version = 0x00000001;
        }

        private bool _LineUse = false;
        /// <summary>
        /// 선 사용
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public bool LineUse
        {
            // The getter passes the property metadata and _LineUse to GetPropertyValue and casts
            // the result to bool. The setter's comparison uses the raw field instead.
            get { return (bool)sydetro.Type.COMMDEFINE.GetPropertyValue(this, this.GetProperty("LineUse", false), this._LineUse); }
            set
            {
                if (this._LineUse != value)
                {
                    if (this.ChangeObjectDetail(this._LineUse, value))
                        this.SetChanged("LineUse", this._LineUse, value);
                    this._LineUse = value;
                }
            }
        }

        /// <summary>
        /// LineColor carries no ProtoMember attribute and reaches serialized data only through
        /// LineColorSerialized below.
        /// </summary>
        private System.Drawing.Color _LineColor = System.Drawing.Color.White;
        /// <summary>
        /// 선 칼라
        /// </summary>
        [System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public System.Drawing.Color LineColor
        {
            get { return this._LineColor; }
            set
            {
                if (this._LineColor != value)
                {
                    if (this.ChangeObjectDetail(this._LineColor, value))
                        this.SetChanged("LineColor", this._LineColor, value);
                    this._LineColor = value;
                }
            }
        }
        /// <summary>
        /// Stores the color as one int from ToArgb. The default Color.White becomes -1 because all
        /// four bytes are 0xFF, and FromArgb(-1) gives back opaque white. Reading goes through the
        /// LineColor setter, so the change check runs. Color equality also compares whether a color
        /// is a named one, so FromArgb(-1) is not == Color.White and counts as a change.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
		private int LineColorSerialized
        {
            get { return LineColor.ToArgb(); }
            set { this.LineColor = System.Drawing.Color.FromArgb(value); }
        }

        private double _LineThickness = 1;
        /// <summary>
        /// 선 굵기
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public double LineThickness
        {
            get { return this._LineThickness; }
            set
            {
                if (this._LineThickness != value)
                {
                    // A NaN thickness never compares equal, even to itself, so assigning NaN again
                    // still enters this block and reaches the change check.
                    if (this.ChangeObjectDetail(this._LineThickness, value))
                        this.SetChanged("LineThickness", this._LineThickness, value);
                    this._LineThickness = value;
                }
            }
        }

        private LineDashType _LineDash = LineDashType.Solid;
        /// <summary>
        /// 선 종류
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("Enum값 상세설정")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public LineDashType LineDash
        {
            get { return this._LineDash; }
            set
            {
                if (this._LineDash != value)
                {
                    if (this.ChangeObjectDetail(this._LineDash, value))
                        this.SetChanged("LineDash", this._LineDash, value);
                    this._LineDash = value;
                }
            }
        }

        private LineStyleMode _LineStyle = LineStyleMode.SingleLine;
        /// <summary>
        /// 라인 모드
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("Enum값 상세설정")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public LineStyleMode LineStyle
        {
            get { return this._LineStyle; }
            set
            {
                if (this._LineStyle != value)
                {
                    if (this.ChangeObjectDetail(this._LineStyle, value))
                        this.SetChanged("LineStyle", this._LineStyle, value);
                    this._LineStyle = value;
                }
            }
        }

        /// <summary>
        /// Blink starts as null, and neither this class nor InitProperty creates the nested
        /// BlinkSetting.
        /// </summary>
        private BlinkSetting _Blink = null;
        /// <summary>
        /// 점멸 설정
        /// </summary>
        [ProtoBuf.ProtoMember(6, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public BlinkSetting Blink
        {
            get { return this._Blink; }
            set
            {
                if (this._Blink != value)
                {
                    // Replacing the BlinkSetting is recorded here, but edits inside the current
                    // instance are tracked by that object's own setters, not by this one.
                    if (this.ChangeObjectDetail(this._Blink, value))
                        this.SetChanged("Blink", this._Blink, value);
                    this._Blink = value;
                }
            }
        }


        /// <summary>
        /// 맴버변수 초기화
        /// </summary>
        public override void InitProperty()
        {
            // These defaults must stay equal to the field initializers, including a thickness of 1
            // and Color.White.
            this._LineUse = false;
            this._LineColor = System.Drawing.Color.White;
            this._LineThickness = 1;
            this._LineDash = LineDashType.Solid;
            this._LineStyle = LineStyleMode.SingleLine;
            this._Blink = null;
            // ClearChanged runs after the direct writes so that the reset leaves no pending
            // change.
            this.ClearChanged();
        }

        protected override void MakeProperty()
        {
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LineSetting));
        }
    }
}
