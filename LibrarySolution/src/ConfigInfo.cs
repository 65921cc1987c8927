/*
 * Defines two protobuf-serializable settings structures derived from HwCommStruct. ViewOption is a
 * flat set of colors, sizes, margins and flags, and ConfigInfo holds one ViewOption plus an
 * authority value and a flag. Every public setter runs the same sequence: skip equal values, ask
 * ChangeObjectDetail whether the old-to-new change counts, call SetChanged with the old and new
 * values if it does, then store the new value. Colors are not serialized directly; private Int32
 * shadow properties carry them as ARGB integers. InitProperty resets the fields to the
 * field-initializer defaults and then calls ClearChanged, and MakeProperty loads AllProperty for
 * the concrete type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using sydetro.Base;
using sydetro.Type;
using ProtoBuf;

//포함된 네임스페이스 없는 구조체 정보.

namespace LibrarySolution
{
   //-- HwCommStruct.
   [Serializable()]
    [ProtoContract()] //-- 프로토콜 버퍼
    public class ViewOption : HwCommStruct
    {
        #region 속성

        /// <summary>
        /// ctor
        /// </summary>
        public ViewOption()
        {
            // The constructor sets only the descriptive metadata inherited from HwCommStruct; the
            // property values come from the field initializers below. StructID differs for each
            // class in these files (43438 here, 43439 for ConfigInfo), and no two classes share
            // one.
            StructID = 43438;
            ProductID = "SmartDesigner";
            StructVariable = "ViewOption";
            StructName = "보기 옵션 정보입니다.";
            StructDescription = "보기옵션 정보 - 하드웨에에게 내려가지 않는정보 Only 소프트웨어에서 사용함.";
            Version = 1;
            // The enum value is written as a cast integer rather than a named member; every
            // structure in these files passes the same 2.
            UseDBAutomation = (HwDBAutomation)2;
            TableName = "";
            UseHistory = false;
        }

        //-- 필드
        private Color _ObjectForeColor = System.Drawing.Color.White;
        /// <summary>
        /// These starting values are written a second time in InitProperty. A default changed here
        /// but not there makes a reset object differ from a new one: a font size of 14 here would
        /// still become 12 after InitProperty.
        /// </summary>
        private Color _ObjectBackColor = System.Drawing.Color.DarkGreen;
        private Int32 _ObjectFontSize = 12;
        private Color _MarginColor = System.Drawing.Color.Blue;
        private Color _SublineColor = System.Drawing.Color.Red;
        /// <summary>
        /// The Boolean defaults are mixed: grid alignment, smart guide and target display start
        /// true and the other flags start false. InitProperty restores the same mix.
        /// </summary>
        private Boolean _isGridLineAlign = true;
        private Color _GridLineColor = System.Drawing.Color.White;
        private Int32 _SnapSizeWidth = 20;
        private Int32 _SnapSizeHeight = 20;
        private Int32 _MarginLineLeft = 10;
        private Int32 _MarginLineRight = 10;
        private Int32 _MarginLineTop = 10;
        private Int32 _MarginLineBottom = 10;
        private Boolean _ImagePreview = false;
        private SnapPosType _SnapPosType = SnapPosType.Bottom;
        private Boolean _UseAnimationTreeview = false;
        private Boolean _isLargeIcon = false;
        private Boolean _isMarginView = false;
        private Boolean _isSmartGuide = true;
        private Boolean _isTargetShow = true;
        #endregion

        /// <summary>
        /// Browsable(true) shows this property in a property grid, but it is not a protobuf member
        /// itself; its value travels through ObjectForeColorSerialized as tag 1.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public Color ObjectForeColor
        {
            get { return _ObjectForeColor; }
            set
            {
                // Color equality compares the stored name and known-color identity as well as the
                // ARGB value. So Color.White and Color.FromArgb(-1) are not equal, and an
                // assignment from one to the other still passes this check and reaches the change
                // tracking.
                if (_ObjectForeColor != value)
                {
                    switch (value)
                    {
                        default:
                            // ChangeObjectDetail sees the old and new values while the field still
                            // holds the old one, and SetChanged receives that old value. Both
                            // calls must therefore stay ahead of the assignment below.
                            if (ChangeObjectDetail(_ObjectForeColor, value))
                            { SetChanged("ObjectForeColor", _ObjectForeColor, value); }
                            // The new value is stored even when ChangeObjectDetail returns false;
                            // its result decides only whether SetChanged is called.
                            _ObjectForeColor = value;
                            break;
                    }
                }
            }
        }
        // This field must be present in mostly every case when you want to serialize your structure.
        [ProtoMember(1, IsRequired = true)]
        private Int32 ObjectForeColorSerialized
        {
            // Serializes the color as a signed 32-bit ARGB integer. The White default becomes -1
            // (0xFFFFFFFF), and the DarkGreen default of ObjectBackColor becomes -16751616
            // (0xFF006400).
            get { return this.ObjectForeColor.ToArgb(); }
            // Deserialization goes through the public setter, so it takes the same
            // compare-and-track path. The rebuilt value is an unnamed ARGB color, which by the
            // equality rule above differs from the named default even when the ARGB values match.
            set { this.ObjectForeColor = Color.FromArgb(value); }
        }


        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public Color ObjectBackColor
        {
            get { return _ObjectBackColor; }
            set
            {
                if (_ObjectBackColor != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_ObjectBackColor, value))
                            { SetChanged("ObjectBackColor", _ObjectBackColor, value); }
                            _ObjectBackColor = value;
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Carries ObjectBackColor as tag 2, in the same ARGB integer form as tag 1.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        private Int32 ObjectBackColorSerialized
        {
            get { return this.ObjectBackColor.ToArgb(); }
            set { this.ObjectBackColor = Color.FromArgb(value); }
        }

        /// <summary>
        /// Unlike the colors, the font size is a protobuf member itself, so tag 3 sits between the
        /// shadow tags 1, 2, 4 and 5. The setter accepts any Int32, including zero or negative
        /// sizes.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public Int32 ObjectFontSize
        {
            get { return _ObjectFontSize; }
            set
            {
                if (_ObjectFontSize != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_ObjectFontSize, value))
                            { SetChanged("ObjectFontSize", _ObjectFontSize, value); }
                            _ObjectFontSize = value;
                            break;
                    }
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public Color MarginColor
        {
            get { return _MarginColor; }
            set
            {
                if (_MarginColor != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_MarginColor, value))
                            { SetChanged("MarginColor", _MarginColor, value); }
                            _MarginColor = value;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Tag 4; the Blue default of MarginColor serializes as -16776961 (0xFF0000FF).
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        private Int32 MarginColorSerialized
        {
            get { return this.MarginColor.ToArgb(); }
            set { this.MarginColor = Color.FromArgb(value); }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public Color SublineColor
        {
            get { return _SublineColor; }
            set
            {
                if (_SublineColor != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_SublineColor, value))
                            { SetChanged("SublineColor", _SublineColor, value); }
                            _SublineColor = value;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Tag 5; the Red default of SublineColor serializes as -65536 (0xFFFF0000).
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        private Int32 SublineColorSerialized
        {
            get { return this.SublineColor.ToArgb(); }
            set { this.SublineColor = Color.FromArgb(value); }
        }

        /// <summary>
        /// Tag 6. Because IsRequired is set, protobuf-net writes this flag even when it is false,
        /// and the same holds for every other IsRequired member in this class.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public Boolean isGridLineAlign
        {
            get { return _isGridLineAlign; }
            set
            {
                if (_isGridLineAlign != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_isGridLineAlign, value))
                            { SetChanged("isGridLineAlign", _isGridLineAlign, value); }
                            _isGridLineAlign = value;
                            break;
                    }
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public Color GridLineColor
        {
            get { return _GridLineColor; }
            set
            {
                if (_GridLineColor != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_GridLineColor, value))
                            { SetChanged("GridLineColor", _GridLineColor, value); }
                            _GridLineColor = value;
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Tag 7 carries GridLineColor; its White default serializes as -1, the same integer as the
        /// ObjectForeColor default.
        /// </summary>
        [ProtoMember(7, IsRequired = true)]
        private Int32 GridLineColorSerialized
        {
            get { return this.GridLineColor.ToArgb(); }
            set { this.GridLineColor = Color.FromArgb(value); }
        }
        /// <summary>
        /// The width and height of the snap step are separate members (tags 8 and 9) with nothing
        /// linking them. Both start at 20, and the setter accepts any Int32, including zero.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public Int32 SnapSizeWidth
        {
            get { return _SnapSizeWidth; }
            set
            {
                if (_SnapSizeWidth != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_SnapSizeWidth, value))
                            { SetChanged("SnapSizeWidth", _SnapSizeWidth, value); }
                            _SnapSizeWidth = value;
                            break;
                    }
                }
            }
        }


        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(9, IsRequired = true)]
        public Int32 SnapSizeHeight
        {
            get { return _SnapSizeHeight; }
            set
            {
                if (_SnapSizeHeight != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_SnapSizeHeight, value))
                            { SetChanged("SnapSizeHeight", _SnapSizeHeight, value); }
                            _SnapSizeHeight = value;
                            break;
                    }
                }
            }
        }


        /// <summary>
        /// The four margin sides are independent Int32 members with tags 10 to 13, each starting at
        /// 10; setting one side never touches the others.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public Int32 MarginLineLeft
        {
            get { return _MarginLineLeft; }
            set
            {
                if (_MarginLineLeft != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_MarginLineLeft, value))
                            { SetChanged("MarginLineLeft", _MarginLineLeft, value); }
                            _MarginLineLeft = value;
                            break;
                    }
                }
            }
        }


        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(11, IsRequired = true)]
        public Int32 MarginLineRight
        {
            get { return _MarginLineRight; }
            set
            {
                if (_MarginLineRight != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_MarginLineRight, value))
                            { SetChanged("MarginLineRight", _MarginLineRight, value); }
                            _MarginLineRight = value;
                            break;
                    }
                }
            }
        }


        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(12, IsRequired = true)]
        public Int32 MarginLineTop
        {
            get { return _MarginLineTop; }
            set
            {
                if (_MarginLineTop != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_MarginLineTop, value))
                            { SetChanged("MarginLineTop", _MarginLineTop, value); }
                            _MarginLineTop = value;
                            break;
                    }
                }
            }
        }


        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(13, IsRequired = true)]
        public Int32 MarginLineBottom
        {
            get { return _MarginLineBottom; }
            set
            {
                if (_MarginLineBottom != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_MarginLineBottom, value))
                            { SetChanged("MarginLineBottom", _MarginLineBottom, value); }
                            _MarginLineBottom = value;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Tag 14. This flag starts false, InitProperty puts it back to false, and it is serialized
        /// directly as a Boolean.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(14, IsRequired = true)]
        public Boolean ImagePreview
        {
            get { return _ImagePreview; }
            set
            {
                if (_ImagePreview != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_ImagePreview, value))
                            { SetChanged("ImagePreview", _ImagePreview, value); }
                            _ImagePreview = value;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// protobuf-net writes an enum as its underlying integer. Renumbering the SnapPosType
        /// members therefore changes how stored tag 15 values are read back.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(15, IsRequired = true)]
        public SnapPosType SnapPosType
        {
            get { return _SnapPosType; }
            set
            {
                if (_SnapPosType != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_SnapPosType, value))
                            { SetChanged("SnapPosType", _SnapPosType, value); }
                            _SnapPosType = value;
                            break;
                    }
                }
            }
        }


        /// <summary>
        /// Tags 16 to 20 are Boolean flags serialized directly, each using the same setter sequence
        /// as the colors.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(16, IsRequired = true)]
        public Boolean UseAnimationTreeview
        {
            get { return _UseAnimationTreeview; }
            set
            {
                if (_UseAnimationTreeview != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_UseAnimationTreeview, value))
                            { SetChanged("UseAnimationTreeview", _UseAnimationTreeview, value); }
                            _UseAnimationTreeview = value;
                            break;
                    }
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(17, IsRequired = true)]
        public Boolean isLargeIcon
        {
            get { return _isLargeIcon; }
            set
            {
                if (_isLargeIcon != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_isLargeIcon, value))
                            { SetChanged("isLargeIcon", _isLargeIcon, value); }
                            _isLargeIcon = value;
                            break;
                    }
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(18, IsRequired = true)]
        public Boolean isMarginView
        {
            get { return _isMarginView; }
            set
            {
                if (_isMarginView != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_isMarginView, value))
                            { SetChanged("isMarginView", _isMarginView, value); }
                            _isMarginView = value;
                            break;
                    }
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(19, IsRequired = true)]
        public Boolean isSmartGuide
        {
            get { return _isSmartGuide; }
            set
            {
                if (_isSmartGuide != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_isSmartGuide, value))
                            { SetChanged("isSmartGuide", _isSmartGuide, value); }
                            _isSmartGuide = value;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Tag 20 is the highest in ViewOption and tags 1 to 20 are all in use, so an added member
        /// needs a number above 20 to avoid clashing with stored data.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(20, IsRequired = true)]
        public Boolean isTargetShow
        {
            get { return _isTargetShow; }
            set
            {
                if (_isTargetShow != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_isTargetShow, value))
                            { SetChanged("isTargetShow", _isTargetShow, value); }
                            _isTargetShow = value;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 초기화 함수.
        /// </summary>
        public override void InitProperty()
        {
            // Writes the backing fields directly instead of using the setters, so the reset makes
            // no ChangeObjectDetail or SetChanged calls. The values mirror the field initializers
            // one for one.
            _ObjectForeColor = System.Drawing.Color.White;
            _ObjectBackColor = System.Drawing.Color.DarkGreen;
            _ObjectFontSize = 12;
            _MarginColor = System.Drawing.Color.Blue;
            _SublineColor = System.Drawing.Color.Red;
            _isGridLineAlign = true;
            _GridLineColor = System.Drawing.Color.White;
            _SnapSizeWidth = 20;
            _SnapSizeHeight = 20;
            _MarginLineLeft = 10;
            _MarginLineRight = 10;
            _MarginLineTop = 10;
            _MarginLineBottom = 10;
            _ImagePreview = false;
            _SnapPosType = SnapPosType.Bottom;
            _UseAnimationTreeview = false;
            _isLargeIcon = false;
            _isMarginView = false;
            _isSmartGuide = true;
            _isTargetShow = true;

            
            // Called only after every field has been written, so the clear covers the whole reset.
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            // Passes the concrete type; a class copied from this one must change the typeof
            // argument, or it loads ViewOption's property list.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(ViewOption));
        }
    } //-- end class ViewOption.

   
    /// <summary>
    /// Nests a ViewOption under tag 1 next to an authority value and a flag. The protobuf tags
    /// restart at 1 because each ProtoContract numbers its own members.
    /// </summary>
    [Serializable()]
    [ProtoContract()] //-- 프로토콜 버퍼
    public class ConfigInfo : HwCommStruct
    {
        #region 속성

        /// <summary>
        /// ctor
        /// </summary>
        public ConfigInfo()
        {
            // StructID 43439 follows ViewOption's 43438. The remaining metadata matches ViewOption
            // apart from the names and an empty description.
            StructID = 43439;
           
            ProductID = "SmartDesigner";
            StructVariable = "ConfigInfo";
            StructName = "프로그램 환경설정 정보 입니다.";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = (HwDBAutomation)2;
            TableName = "";
            UseHistory = false;
        }
        #endregion

        //-- 필드
        ViewOption _VIewOption = null;
        /// <summary>
        /// The defaults here are the same three values InitProperty restores: no ViewOption,
        /// AuthUser.Advanced and true.
        /// </summary>
        private AuthUser _CurrentUserAuth = AuthUser.Advanced;
        private Boolean _isSettingView = true;


        /// <summary>
        /// Starts null, and InitProperty sets it back to null. This class never creates a
        /// ViewOption, so code reading VIewOption members must handle null until one is assigned.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public ViewOption VIewOption
        {
            get { return _VIewOption; }
            set
            {
                if (_VIewOption != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_VIewOption, value))
                            { SetChanged("VIewOption", _VIewOption, value); }
                            // Stores the reference given without copying the ViewOption, so later
                            // edits to that object show through this property.
                            _VIewOption = value;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// An enum serialized as its integer under tag 2, with the same setter sequence as the
        /// other members.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public AuthUser CurrentUserAuth
        {
            get { return _CurrentUserAuth; }
            set
            {
                if (_CurrentUserAuth != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_CurrentUserAuth, value))
                            { SetChanged("CurrentUserAuth", _CurrentUserAuth, value); }
                            _CurrentUserAuth = value;
                            break;
                    }
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public Boolean isSettingView
        {
            get { return _isSettingView; }
            set
            {
                if (_isSettingView != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_isSettingView, value))
                            { SetChanged("isSettingView", _isSettingView, value); }
                            _isSettingView = value;
                            break;
                    }
                }
            }
        }
        

        /// <summary>
        /// 초기화 함수.
        /// </summary>
        public override void InitProperty()
        {
            // Drops the reference to any nested ViewOption without resetting that object's own
            // fields.
            _VIewOption = null;
            _CurrentUserAuth = AuthUser.Advanced;
            _isSettingView = true;

            ClearChanged();
        }

        protected override void MakeProperty()
        {
            // Same pattern as in ViewOption, with ConfigInfo as the type.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(ConfigInfo));
        }
    } //-- end class ConfigInfo.
}
