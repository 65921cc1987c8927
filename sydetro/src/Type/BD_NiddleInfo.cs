/*
 * Holds the look of the needle and its pin used by pie and panel meters (fill and border colors
 * for each, pin size, needle thickness and length) as a serializable record with change tracking.
 * Every setter skips equal values, reports accepted changes through ChangeObjectDetail and
 * SetChanged, then stores the value. The four colors reach protobuf through private int properties
 * holding packed ARGB, and the three double sizes are serialized directly. InitProperty writes the
 * defaults straight into the fields and clears tracked changes, and the two lookups search the
 * AllProperty list built by MakeProperty.
 */
namespace sydetro.Type
{
    using System;
    using System.ComponentModel;

    using ProtoBuf;

    /// <summary>
    /// 바늘 정보
    /// </summary>
    [ProtoContract]
    [Serializable]
    public class BD_NiddleInfo : HwCommStruct
    {
        /// <summary>
        /// Default Black, like all four colors here; InitProperty repeats these defaults, so keep
        /// both in step.
        /// </summary>
        System.Drawing.Color _PinFillColor = System.Drawing.Color.Black;

        /// <summary>
        /// 핀의 채우기 색상 정보 입니다.
        /// </summary>
        [Category("핀")]
        [Description("핀의 채우기 색상 정보 입니다.")]
        [Localizable(true), Browsable(true)]
        public System.Drawing.Color PinFillColor
        {
            get { return _PinFillColor; }
            set 
            {
                if (_PinFillColor != value)
                {
                    // SetChanged gets the old value because it runs before the field is
                    // overwritten; the assignment happens even when ChangeObjectDetail returns
                    // false.
                    if (ChangeObjectDetail(_PinFillColor, value)) SetChanged("PinFillColor", _PinFillColor, value);
                    _PinFillColor = value;
                }
            }
        }
        /// <summary>
        /// Private bridge for protobuf under tag 10: ToArgb packs alpha, red, green and blue into
        /// one int, so opaque Black is written as -16777216.
        /// </summary>
        [ProtoMember(10, IsRequired = true)]
        int PinFillColorSerialized
        {
            get { return this.PinFillColor.ToArgb(); }
            // Reading back calls the public setter, so deserialization is change-tracked; the
            // FromArgb result has no known-color name and therefore does not equal the named
            // default, even with identical ARGB.
            set { this.PinFillColor = System.Drawing.Color.FromArgb(value); }
        }

        System.Drawing.Color _PinBorderColor = System.Drawing.Color.Black;

        /// <summary>
        /// 핀 테두리 색상 정보 입니다.
        /// </summary>
        [Category("핀")]
        [Description("핀 테두리 색상 정보 입니다.")]
        [Localizable(true), Browsable(true)]
        public System.Drawing.Color PinBorderColor
        {
            get { return _PinBorderColor; }
            set 
            {
                if (_PinBorderColor != value)
                {
                    if (ChangeObjectDetail(_PinBorderColor, value)) SetChanged("PinBorderColor", _PinBorderColor, value);
                    _PinBorderColor = value;
                }
            }
        }
        /// <summary>
        /// Same ARGB bridge under tag 20; tags 10 through 70 must stay as they are for stored data
        /// to load.
        /// </summary>
        [ProtoMember(20, IsRequired = true)]
        int PinBorderColorSerialized
        {
            get { return this.PinBorderColor.ToArgb(); }
            set { this.PinBorderColor = System.Drawing.Color.FromArgb(value); }
        }

        /// <summary>
        /// Default 50; the description gives a 0–100% range, but the setter stores any double,
        /// including negative or larger values.
        /// </summary>
        double _PinSizeRate = 50;

        /// <summary>
        /// 핀 크기를 정보 입니다.(0~100%)
        /// </summary>
        [Category("핀")]
        [Description("핀 크기를 정보 입니다.(0~100%)")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(30, IsRequired = true)]
        public double PinSizeRate
        {
            get { return _PinSizeRate; }
            set 
            {
                if (_PinSizeRate != value)
                {
                    if (ChangeObjectDetail(_PinSizeRate, value)) SetChanged("PinSizeRate", _PinSizeRate, value);
                    _PinSizeRate = value;
                }
            }
        }

        System.Drawing.Color _NiddleBorderColor = System.Drawing.Color.Black;

        /// <summary>
        /// 바늘의 테두리 색상을 나타냅니다.
        /// </summary>
        [Category("바늘")]
        [Description("바늘의 테두리 색상을 나타냅니다.")]
        [Localizable(true), Browsable(true)]
        public System.Drawing.Color NiddleBorderColor
        {
            get { return _NiddleBorderColor; }
            set 
            {
                if (_NiddleBorderColor != value)
                {
                    if (ChangeObjectDetail(_NiddleBorderColor, value)) SetChanged("NiddleBorderColor", _NiddleBorderColor, value);
                    _NiddleBorderColor = value;
                }
            }
        }
        /// <summary>
        /// ARGB bridge for the needle border color under tag 40.
        /// </summary>
        [ProtoMember(40, IsRequired = true)]
        int NiddleBorderColorSerialized
        {
            get { return this.NiddleBorderColor.ToArgb(); }
            set { this.NiddleBorderColor = System.Drawing.Color.FromArgb(value); }
        }

        System.Drawing.Color _NiddleFillColor = System.Drawing.Color.Black;

        /// <summary>
        /// 바늘의 채우기 색상을 나타냅니다.
        /// </summary>
        [Category("바늘")]
        [Description("바늘의 채우기 색상을 나타냅니다.")]
        [Localizable(true), Browsable(true)]
        public System.Drawing.Color NiddleFillColor
        {
            get { return _NiddleFillColor; }
            set 
            {
                if (_NiddleFillColor != value)
                {
                    if (ChangeObjectDetail(_NiddleFillColor, value)) SetChanged("NiddleFillColor", _NiddleFillColor, value);
                    _NiddleFillColor = value;
                }
            }
        }
        [ProtoMember(50, IsRequired = true)]
        int NiddleFillColorSerialized
        {
            get { return this.NiddleFillColor.ToArgb(); }
            set { this.NiddleFillColor = System.Drawing.Color.FromArgb(value); }
        }

        /// <summary>
        /// Default 10; like the other rates, nothing clamps it to the described 0–100% range.
        /// </summary>
        double _NiddleThickness = 10;

        /// <summary>
        /// 바늘의 두께를 나타냅니다.(0~100%)
        /// </summary>
        [Category("바늘")]
        [Description("바늘의 두께를 나타냅니다.(0~100%)")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(60, IsRequired = true)]
        public double NiddleThickness
        {
            get { return _NiddleThickness; }
            set 
            {
                if (_NiddleThickness != value)
                {
                    if (ChangeObjectDetail(_NiddleThickness, value)) SetChanged("NiddleThickness", _NiddleThickness, value);
                    _NiddleThickness = value;
                }
            }
        }

        /// <summary>
        /// Default 100, the top of the described range; the setter accepts any double.
        /// </summary>
        double _NiddleLenRate = 100;

        /// <summary>
        /// 바늘 길이 정보 입니다.(0~100%)
        /// </summary>
        [Category("바늘")]
        [Description("바늘 길이 정보 입니다.(0~100%)")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(70, IsRequired = true)]
        public double NiddleLenRate
        {
            get { return _NiddleLenRate; }
            set 
            {
                if (_NiddleLenRate != value)
                {
                    if (ChangeObjectDetail(_NiddleLenRate, value)) SetChanged("NiddleLenRate", _NiddleLenRate, value);
                    _NiddleLenRate = value;
                }
            }
        }

        /// <summary>
        /// 생성자입니다.
        /// 자동생성DB 사용시 DB의 테이블명은 "iasm_BD_NiddleInfo" 입니다.
        /// </summary> 
        public BD_NiddleInfo()
        {
            // Base metadata: type id 811, product iasm, version 1, KeyPropertyDB with an empty
            // TableName and no history; InitProperty does not reset these values.
            this.StructID = 811;
            this.ProductID = @"iasm";
            this.StructVariable = @"BD_NiddleInfo";
            this.StructName = "바늘 정보";
            this.StructDescription = @"파이 및 판넬미터에서 사용 되는 바늘 정보를 가지고 있는 클래스 입니다.";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// 인스턴스의 속성을 초기값으로 초기화합니다.
        /// </summary>
        public override void InitProperty()
        {
            // Fields are written directly so the reset triggers no SetChanged; the values must
            // match the field initializers above to give the same state as a new instance.
            this._PinFillColor = System.Drawing.Color.Black;
            this._PinBorderColor = System.Drawing.Color.Black;
            this._PinSizeRate = 50;
            this._NiddleBorderColor = System.Drawing.Color.Black;
            this._NiddleFillColor = System.Drawing.Color.Black;
            this._NiddleThickness = 10;
            this._NiddleLenRate = 100;

            // Runs after the resets so nothing is left marked as changed.
            this.ClearChanged();
        }

        /// <summary>
        /// 속성 정보를 만듭니다.
        /// </summary>
        protected override void MakeProperty()
        {
            // Builds, from this type, the list that GetPropertyInfo and GetPropertyUnit scan.
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_NiddleInfo));
        }

        /// <summary>
        /// 속성의 이름으로 정보를 가져옵니다.
        /// </summary>
        /// <param name="propertyName">속성의 이름</param>
        /// <returns>속성의 정보</returns>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            // ToTrimLower on both sides puts the argument and each Field in the same form; the
            // first match in list order is returned, or null if none.
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < this.AllProperty.Count; i++)
                if (this.AllProperty[i].Field.ToTrimLower() == propertyName) return this.AllProperty[i];
            return null;
        }        

        /// <summary> 속성의 이름으로 단위를 가져옵니다. </summary>
        /// <param name="propertyName">속성의 이름</param>
        /// <returns>속성의 단위</returns>
        public string GetPropertyUnit(string propertyName)
        {
            // Returns the matched entry's Unit; an empty string means either no match or an empty
            // unit.
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < this.AllProperty.Count; i++)
                if (this.AllProperty[i].Field.ToTrimLower() == propertyName) return this.AllProperty[i].Unit;
            return "";
        }
    }
}
