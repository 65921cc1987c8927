/*
 * Holds a PointStyle flag value and a point color as a serializable HwCommStruct with tracked
 * edits. As in LineSetting, the color goes to protobuf as an int through a private property, while
 * PointStyle is serialized directly under tag 1. InitProperty restores None and Black and then
 * clears the change record.
 */
using sydetro.Type;
using System;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class PointSetting : sydetro.Type.HwCommStruct
    {
        /// <summary>
        /// 생성자
        /// </summary>
        public PointSetting()
        {
            this.StructID = 0x0000A982;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "PointSetting";
            this.StructName = "주요 공통 블록 - 점 설정";
            this.StructDescription = "";
            this.Version = 0x00000001;
        }

        private PointStyleFlag _PointStyle = PointStyleFlag.None;
        /// <summary>
        /// 점 설정값
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("Enum값 상세설명 참고")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public PointStyleFlag PointStyle
        {
            get { return this._PointStyle; }
            set
            {
                if (this._PointStyle != value)
                {
                    // The change is offered while _PointStyle still holds the old flag value, and
                    // the new value is stored either way.
                    if (this.ChangeObjectDetail(this._PointStyle, value))
                        this.SetChanged("PointStyle", this._PointStyle, value);
                    this._PointStyle = value;
                }
            }
        }

        /// <summary>
        /// There is no ProtoMember here; the color travels as PointColorSerialized under tag 2.
        /// </summary>
        private System.Drawing.Color _PointColor = System.Drawing.Color.Black;
        /// <summary>
        /// 점 칼라
        /// </summary>
        [System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public System.Drawing.Color PointColor
        {
            get { return this._PointColor; }
            set
            {
                if (this._PointColor != value)
                {
                    if (this.ChangeObjectDetail(this._PointColor, value))
                        this.SetChanged("PointColor", this._PointColor, value);
                    this._PointColor = value;
                }
            }
        }
        /// <summary>
        /// Black has the ARGB value 0xFF000000, which ToArgb returns as -16777216. FromArgb on that
        /// value gives opaque black again, but not the named Color.Black, so the setter's != check
        /// sees a change when the value is read back.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
		private int PointColorSerialized
        {
            get { return PointColor.ToArgb(); }
            set { this.PointColor = System.Drawing.Color.FromArgb(value); }
        }

        /// <summary>
        /// 맴버변수 초기화
        /// </summary>
        public override void InitProperty()
        {
            // These field writes bypass the setters, and ClearChanged then drops anything pending
            // so that a reset is not reported.
            this._PointStyle = PointStyleFlag.None;
            this._PointColor = System.Drawing.Color.Black;
            this.ClearChanged();
        }

        protected override void MakeProperty()
        {
            // AllProperty is built from typeof(PointSetting), so it lists this class's two public
            // properties.
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(PointSetting));
        }
    }
}
