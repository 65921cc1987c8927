/*
 * Holds the ruler settings of a 3D graph (ruler color, text color, font name and font size) as a
 * serializable record with change tracking. Each public setter skips equal values, asks the base
 * class's ChangeObjectDetail whether the change counts, reports it through SetChanged with the old
 * and new values, and then stores the value. The colors reach protobuf through private int
 * properties, while the font fields are serialized directly. InitProperty restores the defaults
 * without the setters, and the two lookups search AllProperty, which MakeProperty fills.
 */
namespace sydetro.Type
{
    using System;
    using System.ComponentModel;

    using ProtoBuf;

    /// <summary>
    /// 3D 그래프 눈금 정보
    /// </summary>
    [ProtoContract]
    [Serializable]
    public class BD_3DGraphRulerInfo : HwCommStruct
    {
        /// <summary>
        /// Default Black, repeated in InitProperty; change both places together.
        /// </summary>
        System.Drawing.Color _RullerColor = System.Drawing.Color.Black;

        /// <summary>
        /// 눈금 색상을 나타내는 정보 입니다.
        /// </summary>
        [Category("기본")]
        [Description("눈금 색상을 나타내는 정보 입니다.")]
        [Localizable(true), Browsable(true)]
        public System.Drawing.Color RullerColor
        {
            get { return _RullerColor; }
            set 
            {
                // Equal values return early, so reassigning the current color records no change.
                if (_RullerColor != value)
                {
                    // SetChanged runs before the assignment so the field still holds the old
                    // value; the field is assigned whether or not ChangeObjectDetail accepts the
                    // change.
                    if (ChangeObjectDetail(_RullerColor, value)) SetChanged("RullerColor", _RullerColor, value);
                    _RullerColor = value;
                }
            }
        }
        /// <summary>
        /// Color has no protobuf mapping, so this private int carries it as packed ARGB under tag
        /// 10; Black, for example, is alpha 255 with RGB 0, which is -16777216 as a signed int.
        /// Keep tag numbers fixed or stored data will not map back.
        /// </summary>
        [ProtoMember(10, IsRequired=true)]
        int RullerColorSerialized
        {
            get { return this.RullerColor.ToArgb(); }
            // Loading goes through the public setter and is change-tracked like an edit; FromArgb
            // gives an unnamed color, and Color equality also compares the known-color name, so a
            // loaded Black is not equal to the named default.
            set { this.RullerColor = System.Drawing.Color.FromArgb(value); }
        }

        System.Drawing.Color _FontColor = System.Drawing.Color.Black;

        /// <summary>
        /// 텍스트 색상 정보 입니다.
        /// </summary>
        [Category("폰트")]
        [Description("텍스트 색상 정보 입니다.")]
        [Localizable(true), Browsable(true)]
        public System.Drawing.Color FontColor
        {
            get { return _FontColor; }
            set 
            {
                if (_FontColor != value)
                {
                    if (ChangeObjectDetail(_FontColor, value)) SetChanged("FontColor", _FontColor, value);
                    _FontColor = value; 
                }
            }
        }
        [ProtoMember(20, IsRequired = true)]
        int FontColorSerialized
        {
            get { return this.FontColor.ToArgb(); }
            set { this.FontColor = System.Drawing.Color.FromArgb(value); }
        }

        string _FontName = "Tahoma";

        /// <summary>
        /// 폰트 이름을 나타내는 정보 입니다.
        /// </summary>
        [Category("폰트")]
        [Description("폰트 이름을 나타내는 정보 입니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(30, IsRequired = true)]
        public string FontName
        {
            get { return _FontName; }
            set 
            {
                if (_FontName != value)
                {
                    if (ChangeObjectDetail(_FontName, value)) SetChanged("FontName", _FontName, value);
                    _FontName = value;
                }
            }
        }

        /// <summary>
        /// No range check: zero or negative sizes are stored as given.
        /// </summary>
        float _FontSize = 8;

        /// <summary>
        /// 폰트 크기를 나타내는 정보 입니다.
        /// </summary>
        [Category("폰트")]
        [Description("폰트 크기를 나타내는 정보 입니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(40, IsRequired = true)]
        public float FontSize
        {
            get { return _FontSize; }
            set 
            {
                if (_FontSize != value)
                {
                    if (ChangeObjectDetail(_FontSize, value)) SetChanged("FontSize", _FontSize, value);
                    _FontSize = value; 
                }
            }
        }
        /// <summary>
        /// 생성자입니다.
        /// 자동생성DB 사용시 DB의 테이블명은 "iasm_BD_3DGraphRulerInfo" 입니다.
        /// </summary> 
        public BD_3DGraphRulerInfo()
        {
            this.StructID = 761;
            this.ProductID = @"iasm";
            this.StructVariable = @"BD_3DGraphRulerInfo";
            this.StructName = "3D 그래프 눈금 정보";
            this.StructDescription = @"3D 그래프에서 사용되는 눈금 정보를 가지고 있는 클래스 입니다.";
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
            // Fields are set directly, bypassing the setters, so the reset makes no SetChanged
            // calls.
            this._RullerColor = System.Drawing.Color.Black;
            this._FontColor = System.Drawing.Color.Black;
            this._FontName = "Tahoma";
            this._FontSize = 8;

            // Comes last so the object ends the reset with no pending changes.
            this.ClearChanged();
        }

        /// <summary>
        /// 속성 정보를 만듭니다.
        /// </summary>
        protected override void MakeProperty()
        {
            // GetPropertyInfo and GetPropertyUnit scan the list assigned here, so it must be built
            // before they are called.
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_3DGraphRulerInfo));
        }

        /// <summary>
        /// 속성의 이름으로 정보를 가져옵니다.
        /// </summary>
        /// <param name="propertyName">속성의 이름</param>
        /// <returns>속성의 정보</returns>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            // The name and each Field both go through ToTrimLower, so they compare in the same
            // form; the scan is linear and the first match wins.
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
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < this.AllProperty.Count; i++)
                if (this.AllProperty[i].Field.ToTrimLower() == propertyName) return this.AllProperty[i].Unit;
            // An empty string on no match cannot be told apart from a match whose Unit is empty.
            return "";
        }
    }
}
