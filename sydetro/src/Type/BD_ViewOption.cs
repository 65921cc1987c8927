using System;
using System.ComponentModel;
using ProtoBuf;

namespace sydetro.Type
{
    /// <summary>
    /// Color values have no ProtoMember of their own. Each one is stored as an ARGB int through a
    /// private property with its own tag.
    /// </summary>
    [ProtoContract]// 프로토 버퍼 공통 클래스를 상속받음
    [Serializable]
    public class BD_ViewOption : HwCommStruct
    {

        /// <summary>
        /// 코드 생성기로 만들어진 클래스 입니다.
        /// </summary>
        public BD_ViewOption()
            : base()
        {
            StructID = 392;
            ProductID = "iasm";
            StructVariable = "BD_ViewOption";
            StructName = "보기 옵션 정보";
            StructDescription = "작화 편집을 위한 기본 정보를 관리 하는 클래스 입니다.";
            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }

        /// <summary>
        /// 개체 편집시 실제 이미지를 보이거나 테두리 윤각만 보는 경우에 사용 되는 정보 입니다.
        /// </summary>
        private bool _ImagePreview = true;

        /// <summary>
        /// 개체 편집시 실제 이미지를 보이거나 테두리 윤각만 보는 경우에 사용 되는 정보 입니다.
        /// </summary>
        [Category("고급")]
        [Description("개체 편집시 실제 이미지를 보이거나 테두리 윤각만 보는 경우에 사용 되는 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public bool ImagePreview
        {
            get { return _ImagePreview; }
            set
            {
                if (_ImagePreview == value) return;

                if (ChangeObjectDetail(_ImagePreview, value)) SetChanged("ImagePreview", _ImagePreview, value);

                _ImagePreview = value;

            }
        }


        /// <summary>
        /// 객체 편집시 자동으로 수평 수직 정렬 기능 사용 여부를 가지고 있는 정보 입니다.
        /// </summary>
        private bool _isSmartGuide = false;

        /// <summary>
        /// 객체 편집시 자동으로 수평 수직 정렬 기능 사용 여부를 가지고 있는 정보 입니다.
        /// </summary>
        [Category("고급")]
        [Description("객체 편집시 자동으로 수평 수직 정렬 기능 사용 여부를 가지고 있는 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(20, IsRequired = true)]
        public bool isSmartGuide
        {
            get { return _isSmartGuide; }
            set
            {
                if (_isSmartGuide == value) return;

                if (ChangeObjectDetail(_isSmartGuide, value)) SetChanged("isSmartGuide", _isSmartGuide, value);

                _isSmartGuide = value;

            }
        }


        /// <summary>
        /// 객체 편집시 격자 간격에 맞게 일정하게 정렬 하는 기능 사용 여부를 가지고 있는 정보 입니다.
        /// </summary>
        private bool _isGridLineAlign = true;

        /// <summary>
        /// 객체 편집시 격자 간격에 맞게 일정하게 정렬 하는 기능 사용 여부를 가지고 있는 정보 입니다.
        /// </summary>
        [Category("격자")]
        [Description("객체 편집시 격자 간격에 맞게 일정하게 정렬 하는 기능 사용 여부를 가지고 있는 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(30, IsRequired = true)]
        public bool isGridLineAlign
        {
            get { return _isGridLineAlign; }
            set
            {
                if (_isGridLineAlign == value) return;

                if (ChangeObjectDetail(_isGridLineAlign, value)) SetChanged("isGridLineAlign", _isGridLineAlign, value);

                _isGridLineAlign = value;

            }
        }


        /// <summary>
        /// 격자 사용시 격자 점의 색상을 나타내는 정보 입니다.
        /// </summary>
        private System.Drawing.Color _GridLineColor = System.Drawing.Color.Black;

        /// <summary>
        /// 격자 사용시 격자 점의 색상을 나타내는 정보 입니다.
        /// </summary>
        [Category("격자")]
        [Description("격자 사용시 격자 점의 색상을 나타내는 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        public System.Drawing.Color GridLineColor
        {
            get { return _GridLineColor; }
            set
            {
                // Color equality also compares name and kind, not just ARGB. Color.Black and
                // Color.FromArgb(Color.Black.ToArgb()) are unequal, so after loading, assigning
                // Color.Black again counts as a change.
                if (_GridLineColor == value) return;

                if (ChangeObjectDetail(_GridLineColor, value)) SetChanged("GridLineColor", _GridLineColor, value);

                _GridLineColor = value;

            }
        }

        /// <summary>
        /// The color is stored as a 32-bit ARGB int. Black becomes -16777216 (0xFF000000) and White
        /// becomes -1 (0xFFFFFFFF). The alpha channel is kept.
        /// </summary>
        [ProtoMember(40, IsRequired = true)]
        private int GridLineColorSerialized
        {
            get
            {
                return GridLineColor.ToArgb();
            }
            set
            {
                // Loading goes through the public setter, so a loaded color that differs from the
                // current one reaches the same change check as an edit. The loaded value is a
                // plain ARGB color and carries no name.
                GridLineColor = System.Drawing.Color.FromArgb(value);
            }
        }

        /// <summary>
        /// 격자점의 위치를 나타내는 정보 입니다.
        /// </summary>
        private int _SnapPosType = 0;

        /// <summary>
        /// 격자점의 위치를 나타내는 정보 입니다.
        /// </summary>
        [Category("격자")]
        [Description("격자점의 위치를 나타내는 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(50, IsRequired = true)]
        public int SnapPosType
        {
            get { return _SnapPosType; }
            set
            {
                // The setter accepts any int without a range check.
                if (_SnapPosType == value) return;

                if (ChangeObjectDetail(_SnapPosType, value)) SetChanged("SnapPosType", _SnapPosType, value);

                _SnapPosType = value;

            }
        }


        /// <summary>
        /// 격자 사용시 가로 간격을 나타내는 정보입니다. px 단위
        /// </summary>
        private double _SnapSizeWidth = 10;

        /// <summary>
        /// 격자 사용시 가로 간격을 나타내는 정보입니다. px 단위
        /// </summary>
        [Category("격자")]
        [Description("격자 사용시 가로 간격을 나타내는 정보입니다. px 단위")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(60, IsRequired = true)]
        public double SnapSizeWidth
        {
            get { return _SnapSizeWidth; }
            set
            {
                // Because this is a double comparison, NaN never equals itself. Assigning NaN
                // always reaches the change check, even when the field already holds NaN.
                if (_SnapSizeWidth == value) return;

                if (ChangeObjectDetail(_SnapSizeWidth, value)) SetChanged("SnapSizeWidth", _SnapSizeWidth, value);

                _SnapSizeWidth = value;

            }
        }


        /// <summary>
        /// 격자 사용시 세로 간격을 나타내는 정보입니다. px 단위
        /// </summary>
        private double _SnapSizeHeight = 10;

        /// <summary>
        /// 격자 사용시 세로 간격을 나타내는 정보입니다. px 단위
        /// </summary>
        [Category("격자")]
        [Description("격자 사용시 세로 간격을 나타내는 정보입니다. px 단위")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(70, IsRequired = true)]
        public double SnapSizeHeight
        {
            get { return _SnapSizeHeight; }
            set
            {
                if (_SnapSizeHeight == value) return;

                if (ChangeObjectDetail(_SnapSizeHeight, value)) SetChanged("SnapSizeHeight", _SnapSizeHeight, value);

                _SnapSizeHeight = value;

            }
        }


        /// <summary>
        /// 작화 패널의 배경 색상 정보를 나타내는 정보 입니다.
        /// </summary>
        private System.Drawing.Color _PannelBackColor = System.Drawing.Color.White;

        /// <summary>
        /// 작화 패널의 배경 색상 정보를 나타내는 정보 입니다.
        /// </summary>
        [Category("패널")]
        [Description("작화 패널의 배경 색상 정보를 나타내는 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        public System.Drawing.Color PannelBackColor
        {
            get { return _PannelBackColor; }
            set
            {
                if (_PannelBackColor == value) return;

                if (ChangeObjectDetail(_PannelBackColor, value)) SetChanged("PannelBackColor", _PannelBackColor, value);

                _PannelBackColor = value;

            }
        }

        /// <summary>
        /// The panel background color is stored as ARGB under tag 80. The default White is written
        /// as -1.
        /// </summary>
        [ProtoMember(80, IsRequired = true)]
        private int PannelBackColorSerialized
        {
            get
            {
                return PannelBackColor.ToArgb();
            }
            set
            {
                // The loaded color goes through the public setter, so the rule that color equality
                // includes the name applies here too.
                PannelBackColor = System.Drawing.Color.FromArgb(value);
            }
        }

        /// <summary>
        /// 패널에서 아이템 추가시 테두리 색상을 나타내는 정보 입니다.
        /// </summary>
        private System.Drawing.Color _PannelitemAddColor = System.Drawing.Color.Black;

        /// <summary>
        /// 패널에서 아이템 추가시 테두리 색상을 나타내는 정보 입니다.
        /// </summary>
        [Category("패널")]
        [Description("패널에서 아이템 추가시 테두리 색상을 나타내는 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        public System.Drawing.Color PannelitemAddColor
        {
            get { return _PannelitemAddColor; }
            set
            {
                if (_PannelitemAddColor == value) return;

                if (ChangeObjectDetail(_PannelitemAddColor, value)) SetChanged("PannelitemAddColor", _PannelitemAddColor, value);

                _PannelitemAddColor = value;

            }
        }

        /// <summary>
        /// This color is stored as ARGB under tag 90, and the default Black is written as
        /// -16777216.
        /// </summary>
        [ProtoMember(90, IsRequired = true)]
        private int PannelitemAddColorSerialized
        {
            get
            {
                return PannelitemAddColor.ToArgb();
            }
            set
            {
                PannelitemAddColor = System.Drawing.Color.FromArgb(value);
            }
        }

        /// <summary>
        /// 현재 작업 하고 있는 프로젝트를 특정 시간시 저장 여부를 나타 내는 정보 입니다.
        /// </summary>
        private bool _UseAutoSave = false;

        /// <summary>
        /// 현재 작업 하고 있는 프로젝트를 특정 시간시 저장 여부를 나타 내는 정보 입니다.
        /// </summary>
        [Category("고급")]
        [Description("현재 작업 하고 있는 프로젝트를 특정 시간시 저장 여부를 나타 내는 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(100, IsRequired = true)]
        public bool UseAutoSave
        {
            get { return _UseAutoSave; }
            set
            {
                if (_UseAutoSave == value) return;

                if (ChangeObjectDetail(_UseAutoSave, value)) SetChanged("UseAutoSave", _UseAutoSave, value);

                _UseAutoSave = value;

            }
        }


        /// <summary>
        /// 자동 저장 여부 사용시 자동 저장 시간 분 단위 정보를 가지고 있습니다.
        /// </summary>
        private int _AutoSaveMin = 1;

        /// <summary>
        /// 자동 저장 여부 사용시 자동 저장 시간 분 단위 정보를 가지고 있습니다.
        /// </summary>
        [Category("패널")]
        [Description("자동 저장 여부 사용시 자동 저장 시간 분 단위 정보를 가지고 있습니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(110, IsRequired = true)]
        public int AutoSaveMin
        {
            get { return _AutoSaveMin; }
            set
            {
                // The setter does not check the value, so 0 or negative minutes are stored as
                // given.
                if (_AutoSaveMin == value) return;

                if (ChangeObjectDetail(_AutoSaveMin, value)) SetChanged("AutoSaveMin", _AutoSaveMin, value);

                _AutoSaveMin = value;

            }
        }

        /// <summary>
        /// 코드 생성기로 만들어진 클래스 입니다.
        /// </summary>
        public override void InitProperty()
        {
            // Each default must match its field initializer so that a reset object equals a new
            // one. The colors are reset to named colors, not ARGB-built ones.
            _ImagePreview = true;
            _isSmartGuide = false;
            _isGridLineAlign = true;
            _GridLineColor = System.Drawing.Color.Black;
            _SnapPosType = 0;
            _SnapSizeWidth = 10;
            _SnapSizeHeight = 10;
            _PannelBackColor = System.Drawing.Color.White;
            _PannelitemAddColor = System.Drawing.Color.Black;
            _UseAutoSave = false;
            _AutoSaveMin = 1;
            // ClearChanged runs after all fields are reset, so no reset value is left marked as
            // changed.
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_ViewOption));
        }

        //입력 검증용 속성 정보 획득
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {

            // Matching ignores case and surrounding spaces. The first matching entry is returned,
            // or null.
            propertyName = propertyName.ToTrimLower();

            for (int i = 0; i < AllProperty.Count; i++)
            {
                if (AllProperty[i].Field.ToTrimLower() == propertyName) return AllProperty[i];
            }

            return null;

        }

        //입력 검증용 속성 정보 획득
        public string GetPropertyUnit(string propertyName)
        {

            propertyName = propertyName.ToTrimLower();

            for (int i = 0; i < AllProperty.Count; i++)
            {
                // Returns the unit of the first matching field, or an empty string for an unknown
                // name.
                if (AllProperty[i].Field.ToTrimLower() == propertyName) return AllProperty[i].Unit;
            }

            return "";

        }

    }
}
