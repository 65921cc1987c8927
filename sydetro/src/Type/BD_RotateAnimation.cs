/*
 * Holds the editable settings of a rotating-image animation object. These are a graphics layer,
 * fill settings for the back, rotating and front images, a key, a margin for each of those three
 * layers, and a rotation direction. Setters share one sequence: equality guard, ChangeObjectDetail
 * check, SetChanged with old and new values, then assignment. InitProperty restores the declared
 * defaults directly and then calls ClearChanged. MakeProperty fills AllProperty for the two name
 * lookups, and a Process reference and a sample flag sit alongside but are kept out of
 * serialization.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace sydetro.Type
{
    /// <summary>
    /// EditObject Struct - BD_RotateAnimation
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class BD_RotateAnimation : EditorCommStruct
    {
        #region Public Social (Variable,Class,Struct,Constructor,Operator)
        /// <summary>
        /// The field-targeted NonSerialized and ProtoIgnore attributes keep this Process reference
        /// out of both binary and protobuf serialization, so its value is not carried with the
        /// saved settings.
        /// </summary>
        [field: NonSerialized()]
        [field: ProtoIgnore()]
        // ReSharper disable once InconsistentNaming
        public Process pr = null;
        /// <summary>
        /// 샘플 데이터에서 코딩상 추가 한 값ㅇㅣㄷ.
        /// </summary>
        [field: NonSerialized()]
        [field: ProtoIgnore()]
        public bool isSampleData = false;
        #endregion

        #region Private Social  (Variable,Property_Static,Property)
        /// <summary>
        /// Backing fields for the nine serialized properties. Their initializers are repeated in
        /// InitProperty and must stay in step with it.
        /// </summary>
        private BD_GraphicsLayer _GraphicLayer = null;
        private BD_FillSetting _Backward = null;
        private BD_FillSetting _Middle = null;
        /// <summary>
        /// The back, rotating and front fill settings all start null. This class never creates
        /// them, so callers must check for null before use.
        /// </summary>
        private BD_FillSetting _Foreward = null;
        private BD_Keyinfo _Key = null;
        private float _Back_Margin = 0;
        /// <summary>
        /// The rotating layer's margin defaults to 10, while the back and front margins start at 0.
        /// InitProperty restores the same 0, 10 and 0.
        /// </summary>
        private float _Middle_Margin = 10;
        private float _Fore_Margin = 0;
        /// <summary>
        /// Rotation defaults to Clockwise, both here and after InitProperty.
        /// </summary>
        private BD_AniRotateDiect _Direct = BD_AniRotateDiect.Clockwise;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public BD_RotateAnimation()
        {
            this.StructID = 870;
            this.ProductID = "iasm";
            this.StructVariable = "BD_RotateAnimation";
            this.StructName = "객체 - 회전 애니메이션";
            this.StructDescription = "작화 회전 애니메이션 정보를 가지고 있는 클래스 입니다.";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            this.TableName = "";
            this.UseHistory = false;
            this.Mode = EditorCommMode.Editing_WPFMode;
        }
        #endregion

        #region Public Property
        /// <summary>
        /// 그리기 정보를 가지고 있는 정보 입니다.
        /// </summary>
        [Category("기본"),
        Description("그리기 정보를 가지고 있는 정보 입니다."),
        Localizable(true),
        Browsable(true),
        ProtoMember(10, IsRequired = true)]
        public BD_GraphicsLayer GraphicLayer
        {
            // ProtoMember tags 10 to 90 in steps of ten identify these properties in stored data.
            // Renumbering one makes older data deserialize into the wrong property or be skipped.
            get { return _GraphicLayer; }
            set
            {
                // Identity comparison: a new object equal in content to the current one still
                // counts as a change.
                if (!ReferenceEquals(_GraphicLayer, value))
                {
                    // The old value must be passed before the field is overwritten below, or the
                    // change record would show the new value on both sides.
                    if (ChangeObjectDetail((object)_GraphicLayer, (object)value))
                        SetChanged("GraphicLayer", (object)_GraphicLayer, (object)value);

                    // The assignment does not depend on ChangeObjectDetail; a false result only
                    // suppresses the change record.
                    this._GraphicLayer = value;
                }
            }
        }

        /// <summary>
        /// 맨뒤 이미지
        /// </summary>
        [Category("기본"),
        Description("맨뒤 이미지"),
        Localizable(true),
        Browsable(true),
        ProtoMember(20, IsRequired = true)]
        public BD_FillSetting Backward
        {
            get { return _Backward; }
            set
            {
                if (!ReferenceEquals(_Backward, value))
                {
                    if (ChangeObjectDetail((object)_Backward, (object)value))
                        SetChanged("Backward", (object)_Backward, (object)value);

                    this._Backward = value;
                }
            }
        }

        /// <summary>
        /// 회전 이미지
        /// </summary>
        [Category("기본"),
        Description("회전 이미지"),
        Localizable(true),
        Browsable(true),
        ProtoMember(30, IsRequired = true)]
        public BD_FillSetting Middle
        {
            get { return _Middle; }
            set
            {
                if (!ReferenceEquals(_Middle, value))
                {
                    if (ChangeObjectDetail((object)_Middle, (object)value))
                        SetChanged("Middle", (object)_Middle, (object)value);

                    this._Middle = value;
                }
            }
        }

        /// <summary>
        /// 맨앞 이미지
        /// </summary>
        [Category("기본"),
        Description("맨앞 이미지"),
        Localizable(true),
        Browsable(true),
        ProtoMember(40, IsRequired = true)]
        public BD_FillSetting Foreward
        {
            get { return _Foreward; }
            set
            {
                if (!ReferenceEquals(_Foreward, value))
                {
                    if (ChangeObjectDetail((object)_Foreward, (object)value))
                        SetChanged("Foreward", (object)_Foreward, (object)value);

                    this._Foreward = value;
                }
            }
        }

        /// <summary>
        /// 키 정보
        /// </summary>
        [Category("기본"),
        Description("키 정보"),
        Localizable(true),
        Browsable(true),
        ProtoMember(50, IsRequired = true)]
        public BD_Keyinfo Key
        {
            get { return _Key; }
            set
            {
                if (!ReferenceEquals(_Key, value))
                {
                    if (ChangeObjectDetail((object)_Key, (object)value))
                        SetChanged("Key", (object)_Key, (object)value);

                    this._Key = value;
                }
            }
        }

        /// <summary>
        /// Back_Margin
        /// </summary>
        [Category("기본"),
        Description("Back_Margin"),
        Localizable(true),
        Browsable(true),
        ProtoMember(60, IsRequired = true)]
        public float Back_Margin
        {
            get { return _Back_Margin; }
            set
            {
                // Float comparison with != makes re-entering the current margin a no-op. A NaN
                // assigned over NaN still counts as a change, because NaN != NaN is true.
                if (_Back_Margin != value)
                {
                    if (ChangeObjectDetail((object)_Back_Margin, (object)value))
                        SetChanged("Back_Margin", (object)_Back_Margin, (object)value);

                    this._Back_Margin = value;
                }
            }
        }

        /// <summary>
        /// Middle_Margin
        /// </summary>
        [Category("기본"),
        Description("Middle_Margin"),
        Localizable(true),
        Browsable(true),
        ProtoMember(70, IsRequired = true)]
        public float Middle_Margin
        {
            get { return _Middle_Margin; }
            set
            {
                // With the default of 10, setting 10 again is ignored, while any other value, for
                // example 12, is recorded and stored.
                if (_Middle_Margin != value)
                {
                    if (ChangeObjectDetail((object)_Middle_Margin, (object)value))
                        SetChanged("Middle_Margin", (object)_Middle_Margin, (object)value);

                    this._Middle_Margin = value;
                }
            }
        }

        /// <summary>
        /// Fore_Margin
        /// </summary>
        [Category("기본"),
        Description("Fore_Margin"),
        Localizable(true),
        Browsable(true),
        ProtoMember(80, IsRequired = true)]
        public float Fore_Margin
        {
            get { return _Fore_Margin; }
            set
            {
                if (_Fore_Margin != value)
                {
                    if (ChangeObjectDetail((object)_Fore_Margin, (object)value))
                        SetChanged("Fore_Margin", (object)_Fore_Margin, (object)value);

                    this._Fore_Margin = value;
                }
            }
        }

        /// <summary>
        /// Direct
        /// </summary>
        [Category("기본"),
        Description("Direct"),
        Localizable(true),
        Browsable(true),
        ProtoMember(90, IsRequired = true)]
        public BD_AniRotateDiect Direct
        {
            get { return _Direct; }
            set
            {
                // Enum comparison by value: choosing the direction that is already set skips the
                // whole change path.
                if (!_Direct.Equals(value))
                {
                    if (ChangeObjectDetail((object)_Direct, (object)value))
                        SetChanged("Direct", (object)_Direct, (object)value);

                    this._Direct = value;
                }
            }
        }

        #endregion
        #region Private Method
        /// <summary>
        /// Initialize the properties.
        /// </summary>
        public override void InitProperty()
        {
            // Fields are reset directly instead of through the setters, so the reset records no
            // individual changes.
            this._GraphicLayer = null;
            this._Backward = null;
            this._Middle = null;
            this._Foreward = null;
            this._Key = null;
            this._Back_Margin = 0;
            // Restores the non-zero default of 10 for the rotating layer, matching its
            // declaration.
            this._Middle_Margin = 10;
            this._Fore_Margin = 0;
            this._Direct = BD_AniRotateDiect.Clockwise;

            // Called last, after every field holds its default value.
            ClearChanged();
        }
        /// <summary>
        /// Create all properties.
        /// </summary>
        protected override void MakeProperty()
        {
            // Fills AllProperty from this type's descriptors. The lookups below read AllProperty
            // without a null check, so this must have run before they are called.
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_RotateAnimation));
        }
        #endregion

        #region Public Method

        /// <summary>
        /// Get Property Information
        /// </summary>
        /// <param name="propertyName">Property Name</param>
        /// <returns>TextBoxExSimple</returns>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            // The query and each Field go through the same ExtensionString.ToTrimLower call. The
            // first entry in list order whose normalized Field matches is returned.
            propertyName = ExtensionString.ToTrimLower(propertyName);

            for (int i = 0; i < this.AllProperty.Count; i++)
            {
                if (ExtensionString.ToTrimLower(this.AllProperty[i].Field) == propertyName)
                    return this.AllProperty[i];
            }
            // Null signals that no entry matched, including when AllProperty is empty.
            return null;
        }
        /// <summary>
        /// Property Units
        /// </summary>
        /// <param name="propertyName">Property Name</param>
        /// <returns>string</returns>
        public string GetPropertyUnit(string propertyName)
        {
            // Same normalized first-match scan as GetPropertyInfo, returning only the matched
            // entry's Unit.
            propertyName = ExtensionString.ToTrimLower(propertyName);
            for (int i = 0; i < this.AllProperty.Count; i++)
            {
                if (ExtensionString.ToTrimLower(this.AllProperty[i].Field) == propertyName)
                    return this.AllProperty[i].Unit;
            }
            // An unknown name yields "", the same result as a known property with an empty Unit.
            return "";
        }

        #endregion
    }
}
