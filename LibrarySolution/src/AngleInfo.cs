/*
 * Holds a rotation angle and two integer scale factors as a serializable structure, written by
 * protobuf-net under tags 1 to 3. The constructor sets the identity and storage fields. Each
 * setter skips a value equal to the stored one, and reports a real change through
 * ChangeObjectDetail and SetChanged before storing it. InitProperty puts back the defaults, and
 * MakeProperty loads the property metadata for this type.
 */
using sydetro.Base;
using sydetro.Type;
using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;

namespace LibrarySolution
{
    /// <summary>
    ///  이미지 회전, 좌우/상하 반전
    /// </summary>
    [System.Serializable()]
    [ProtoBuf.ProtoContract()]
    public class AngleInfo : HwCommStruct
    {
        public AngleInfo() : base()
        {
            // StructID 43414 differs from the IDs of the other structures shown alongside it.
            this.StructID = 43414;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "AngleInfo";
            this.StructName = "주요 공통 블록 - 회전/반전 정보";
            this.StructDescription = "";

            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.NONE;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// The setter compares with Single.Equals, which treats 0f and -0f as equal and treats NaN
        /// as equal to NaN. Assigning -0f to a stored 0f, or NaN to a stored NaN, therefore changes
        /// nothing and reports nothing.
        /// </summary>
        private System.Single _Angle = 0f;
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public System.Single Angle
        {
            get { return _Angle; }
            set
            {
                if (!Object.Equals(_Angle, value))
                {
                    // SetChanged runs only when ChangeObjectDetail returns true, but the field is
                    // assigned either way, so a new value is never dropped.
                    if (ChangeObjectDetail(_Angle, value))
                        SetChanged("Angle", _Angle, value);
                    _Angle = value;
                }
            }
        }

        private System.Int32 _ScaleX = 1;
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public System.Int32 ScaleX
        {
            get { return _ScaleX; }
            set
            {
                if (!Object.Equals(_ScaleX, value))
                {
                    if (ChangeObjectDetail(_ScaleX, value))
                        SetChanged("ScaleX", _ScaleX, value);
                    _ScaleX = value;
                }
            }
        }

        private System.Int32 _ScaleY = 1;
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public System.Int32 ScaleY
        {
            get { return _ScaleY; }
            set
            {
                if (!Object.Equals(_ScaleY, value))
                {
                    if (ChangeObjectDetail(_ScaleY, value))
                        SetChanged("ScaleY", _ScaleY, value);
                    _ScaleY = value;
                }
            }
        }

        public override void InitProperty()
        {
            _Angle = 0f;
            _ScaleX = 1;
            _ScaleY = 1;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(AngleInfo));
        }

    }
}
