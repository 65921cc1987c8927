/*
 * Defines serializable settings structs for a designer: an animation layer that turns move and
 * rotate animations on, the move and rotate settings with their lists of points and angles, the
 * trigger condition both share, a conditional display style and trend-axis scale settings. Each
 * class derives from HwCommStruct and stamps its identity metadata in its constructor. Each value
 * sits behind a property whose setter reports the old and new value through ChangeObjectDetail and
 * SetChanged before storing it. InitProperty writes defaults straight into the fields and then
 * calls ClearChanged, so a reset is not recorded as an edit. Values travel through protobuf-net
 * under fixed ProtoMember tags, with Color values carried as ARGB integers.
 */
using sydetro.Type;
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Drawing;

namespace LibrarySolution
{
    /// <summary>
    /// Both attributes are needed: Serializable covers .NET runtime serialization of the fields,
    /// and ProtoContract lets protobuf-net write only the members tagged with ProtoMember.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class AnimaionLayer : HwCommStruct
    {
        #region 공용구조체 메타 데이터
        /// <summary>
        /// Unlike most structs in this file, this constructor sets no UseDBAutomation, TableName or
        /// UseHistory value, so those keep whatever HwCommStruct gives them.
        /// </summary>
        public AnimaionLayer()
        {
            // StructID values in this file run one per class from 43423 to 43430, so a new struct
            // placed beside them needs an ID that does not collide with these.
            StructID = 43423; // 구조체 고유 ID
            ProductID = "SmartDesigner"; // 제품 명칭 ( 3D_MAROCNET(X_MARCNET 3.7 이상), MxMarcnet, MxMainView, MxMainPLC, MxMainTools 기타 다른제품명을 정해사용..
            StructVariable = "AnimaionLayer"; // 공용구조체 클래스명 A~Z, 0~9, _ 사용 가능
            StructName = "공용 구조체 애니메이션"; // 해당 구조체가 어떤 설정을 가지는지 보여줄 이름
            StructDescription = ""; // 해당 구조체의 하는 역활 설명
            Version = 1; // 최대 버전은 127 까지 가능
        }
        #endregion

        #region 공용구조체 DATA 정의
        /// <summary>
        /// Each flag pairs with the animation object that follows it. Flag and object are stored
        /// separately, so a flag can be true while its object is still null, and code that reads
        /// them has to check both.
        /// </summary>
        bool _UseMoveAni = false;
        MoveAnimation _MoveAni = null;
        bool _UseRotateAni = false;
        RotateAnimation _RotateAni = null;
        #endregion


        #region 공용구조체 Definition Data
        /// <summary>
        /// Category and Description are empty, so the PropertyGrid shows this property with no
        /// group name and no help text. Browsable(true) keeps it visible.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public bool UseMoveAni
        {
            get
            {
                return _UseMoveAni;
            }
            set
            {
                // Assigning the current value again does nothing, so no change is reported and the
                // field is left as it is.
                if (_UseMoveAni != value)
                {
                    // SetChanged runs before the assignment on the next line, so it still receives
                    // the old value from the field. Whether a change is recorded depends on
                    // ChangeObjectDetail returning true. The field is updated in either case.
                    if (ChangeObjectDetail(_UseMoveAni, value)) SetChanged( "UseMoveAni", _UseMoveAni, value);
                    _UseMoveAni = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public MoveAnimation MoveAni
        {
            get
            {
                return _MoveAni;
            }
            set
            {
                // For class-typed values the != check uses MoveAnimation's equality operator.
                // Assigning the same instance counts as no change, even if its contents were
                // edited in place.
                if (_MoveAni != value)
                {
                    // Swapping in another MoveAnimation records one change on this layer under
                    // "MoveAni". Edits made inside the nested object after that are tracked by
                    // that object's own setters.
                    if (ChangeObjectDetail(_MoveAni, value)) SetChanged( "MoveAni", _MoveAni, value);
                    _MoveAni = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public bool UseRotateAni
        {
            get
            {
                return _UseRotateAni;
            }
            set
            {
                if (_UseRotateAni != value)
                {
                    if (ChangeObjectDetail(_UseRotateAni, value)) SetChanged( "UseRotateAni", _UseRotateAni, value);
                    _UseRotateAni = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public RotateAnimation RotateAni
        {
            get
            {
                return _RotateAni;
            }
            set
            {
                if (_RotateAni != value)
                {
                    // Same pattern as MoveAni: the old instance goes to SetChanged and the new one
                    // is stored afterwards. Setting null is a valid change that clears the rotate
                    // settings.
                    if (ChangeObjectDetail(_RotateAni, value)) SetChanged( "RotateAni", _RotateAni, value);
                    _RotateAni = value;
                }
            }
        }
        #endregion

        #region 공용구조체 초기화
        /// <summary>
        /// Restores the same defaults as the field initializers above. If one default changes, the
        /// other has to change too, or a new instance and a reset instance would differ.
        /// </summary>
        public override void InitProperty()
        {
            _UseMoveAni = false;
            _MoveAni = null;
            _UseRotateAni = false;
            _RotateAni = null;
            // ClearChanged comes last, after every field is reset. Because the fields are written
            // directly rather than through the setters, no SetChanged entries are produced by the
            // reset itself.
            ClearChanged();
        }
        #endregion
        #region PropertyGrid 표시 / 수정 정보의 항목명칭, 설명, 표시, 수정가능, 숨김, 범주 정의
        /// <summary>
        /// GetPropertyInfo receives this exact class's Type, so AllProperty describes this struct's
        /// properties. A copied class must change the typeof argument, or it will show another
        /// struct's properties.
        /// </summary>
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(AnimaionLayer));
        }
        #endregion
    }
    /// <summary>
    /// Holds one move animation: a trigger condition, an ordered list of move points and a count
    /// value that starts at 3.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class MoveAnimation : HwCommStruct
    {
        #region 공용구조체 메타 데이터
        public MoveAnimation()
        {
            StructID = 43424; // 구조체 고유 ID
            ProductID = "SmartDesigner"; // 제품 명칭 ( 3D_MAROCNET(X_MARCNET 3.7 이상), MxMarcnet, MxMainView, MxMainPLC, MxMainTools 기타 다른제품명을 정해사용..
            StructVariable = "MoveAnimation"; // 공용구조체 클래스명 A~Z, 0~9, _ 사용 가능
            StructName = "공용 구조체 애니메이션 - 이동 애니메이션"; // 해당 구조체가 어떤 설정을 가지는지 보여줄 이름
            StructDescription = ""; // 해당 구조체의 하는 역활 설명
            Version = 1; // 최대 버전은 127 까지 가능
            // FieldAll, an empty TableName and no history follow the pattern shared by the
            // DB-enabled structs in this file. According to the existing note, the table name must
            // be filled in before the DB feature is used.
            UseDBAutomation = HwDBAutomation.FieldAll; // 해당 공용구조체의 자동 DB 기능 활성화에 대한 설정 NotUse, FieldAll
            TableName = ""; // DB 기능 활성화에 되었을 경우 사용할 테이블 명칭, 반드시 설정해야 함. ( SYSTEM 하위에 반드시 SKIN 명칭으로 만들어져야만한다.)
            UseHistory = false; // 해당 공용구조체의 자동 DB 기능 활성화가 되어 있는 정보가 변경되었을 경우 History 저장 유무, true / false 
        }
        #endregion

        #region 공용구조체 DATA 정의
        AnimationConditionInfo _ConditionInfo = null;
        /// <summary>
        /// Null until InitProperty runs. After that it holds a list created with this struct as its
        /// owner, so code that reads PointsInfo on an instance that was never initialized gets
        /// null.
        /// </summary>
        HwCommList<AnimationMovePointInfo> _PointsInfo = null;
        /// <summary>
        /// Default of 3 matches the reset value in InitProperty. As an int, it accepts zero and
        /// negative values, since the setter applies no range check.
        /// </summary>
        int _BeginMoveTimes = 3;
        #endregion

        #region 공용구조체 Definition Data
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public AnimationConditionInfo ConditionInfo
        {
            get
            {
                return _ConditionInfo;
            }
            set
            {
                if (_ConditionInfo != value)
                {
                    // Replacing the condition object is recorded as a change. Edits made inside
                    // the existing AnimationConditionInfo go through that object's own setters and
                    // are not recorded here.
                    if (ChangeObjectDetail(_ConditionInfo, value)) SetChanged( "ConditionInfo", _ConditionInfo, value);
                    _ConditionInfo = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public HwCommList<AnimationMovePointInfo> PointsInfo
        {
            get
            {
                return _PointsInfo;
            }
            set
            {
                // Comparison is between list references. Adding or removing items is reported
                // through the PropertiChange handler set in InitProperty, not through this setter.
                if (_PointsInfo != value)
                {
                    // A replacement list is stored as given. This setter does not attach the
                    // PropertiChange handler that InitProperty puts on the list it creates.
                    if (ChangeObjectDetail(_PointsInfo, value)) SetChanged("PointsInfo", _PointsInfo, value);
                    _PointsInfo = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public int BeginMoveTimes
        {
            get
            {
                return _BeginMoveTimes;
            }
            set
            {
                if (_BeginMoveTimes != value)
                {
                    // Worked case: with the default 3, setting 5 calls ChangeObjectDetail(3, 5),
                    // records "BeginMoveTimes" from 3 to 5 if that returns true, then stores 5.
                    // Setting 3 again does nothing.
                    if (ChangeObjectDetail(_BeginMoveTimes, value)) SetChanged("BeginMoveTimes", _BeginMoveTimes, value);
                    _BeginMoveTimes = value;
                }
            }
        }
        #endregion

        #region 공용구조체 초기화
        public override void InitProperty()
        {
            _ConditionInfo = null;
            // The list is built with this struct as its owner, which ties list edits to this
            // instance instead of leaving it as a free-standing collection.
            _PointsInfo = new HwCommList<AnimationMovePointInfo>(this);
            // The lambda reads _PointsInfo when it fires, so it passes the current list as both
            // old and new value. The list's own contents changed, not the reference, so the
            // property name is the meaningful part of the record.
            _PointsInfo.PropertiChange = (ex) => SetChanged("PointsInfo", _PointsInfo, _PointsInfo);
            _BeginMoveTimes = 3;
            // Called after the list is hooked up, so creating and wiring the list does not show up
            // as a pending change.
            ClearChanged();
        }
        #endregion
        #region PropertyGrid 표시 / 수정 정보의 항목명칭, 설명, 표시, 수정가능, 숨김, 범주 정의
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(MoveAnimation));
        }
        #endregion
    }
    /// <summary>
    /// One named point entry of a move animation. Its Points list holds double values whose layout
    /// this struct does not interpret or check.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class AnimationMovePointInfo : HwCommStruct
    {
        #region 공용구조체 메타 데이터
        public AnimationMovePointInfo()
        {
            StructID = 43425; // 구조체 고유 ID
            ProductID = "SmartDesigner"; // 제품 명칭 ( 3D_MAROCNET(X_MARCNET 3.7 이상), MxMarcnet, MxMainView, MxMainPLC, MxMainTools 기타 다른제품명을 정해사용..
            StructVariable = "AnimationMovePointInfo"; // 공용구조체 클래스명 A~Z, 0~9, _ 사용 가능
            StructName = "공용 구조체 애니메이션 - 이동 애니메이션 - 위치 정보"; // 해당 구조체가 어떤 설정을 가지는지 보여줄 이름
            StructDescription = ""; // 해당 구조체의 하는 역활 설명
            Version = 1; // 최대 버전은 127 까지 가능
            UseDBAutomation = HwDBAutomation.FieldAll; // 해당 공용구조체의 자동 DB 기능 활성화에 대한 설정 NotUse, FieldAll
            TableName = ""; // DB 기능 활성화에 되었을 경우 사용할 테이블 명칭, 반드시 설정해야 함. ( SYSTEM 하위에 반드시 SKIN 명칭으로 만들어져야만한다.)
            UseHistory = false; // 해당 공용구조체의 자동 DB 기능 활성화가 되어 있는 정보가 변경되었을 경우 History 저장 유무, true / false 
        }
        #endregion

        #region 공용구조체 DATA 정의
        /// <summary>
        /// Null until InitProperty creates an owned list. The number of doubles is not checked, so
        /// any length, including zero, is stored as given.
        /// </summary>
        HwCommList<double> _Points = null;
        string _Name = "";
        #endregion

        #region 공용구조체 Definition Data
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public HwCommList<double> Points
        {
            get
            {
                return _Points;
            }
            set
            {
                // Compared by reference, like PointsInfo in MoveAnimation. Changing a value inside
                // the list is reported only through the PropertiChange handler set in
                // InitProperty.
                if (_Points != value)
                {
                    if (ChangeObjectDetail(_Points, value)) SetChanged("Points", _Points, value);
                    _Points = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // String != compares text ordinally, so setting "A" over "a" counts as a change.
                // Setting null over "" also counts as a change, because null is not equal to the
                // empty string.
                if (_Name != value)
                {
                    if (ChangeObjectDetail(_Name, value)) SetChanged( "Name", _Name, value);
                    _Name = value;
                }
            }
        }
        #endregion

        #region 공용구조체 초기화
        public override void InitProperty()
        {
            _Points = new HwCommList<double>(this);
            // Reports edits inside the list under the name "Points", so a changed coordinate
            // surfaces as a change of this struct.
            _Points.PropertiChange = (ex) => SetChanged("Points", _Points, _Points);
            _Name = "";
            ClearChanged();
        }
        #endregion
        #region PropertyGrid 표시 / 수정 정보의 항목명칭, 설명, 표시, 수정가능, 숨김, 범주 정의
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(AnimationMovePointInfo));
        }
        #endregion
    }
    /// <summary>
    /// One rotate step: a name, an int angle that defaults to 45, and a ClockDirection that
    /// defaults to Clockwise.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class AnimationRotateAngleinfo : HwCommStruct
    {
        #region 공용구조체 메타 데이터
        public AnimationRotateAngleinfo()
        {
            StructID = 43426; // 구조체 고유 ID
            ProductID = "SmartDesigner"; // 제품 명칭 ( 3D_MAROCNET(X_MARCNET 3.7 이상), MxMarcnet, MxMainView, MxMainPLC, MxMainTools 기타 다른제품명을 정해사용..
            StructVariable = "AnimationRotateAngleinfo"; // 공용구조체 클래스명 A~Z, 0~9, _ 사용 가능
            StructName = "공용 구조체 애니메이션 - 회전 애니메이션"; // 해당 구조체가 어떤 설정을 가지는지 보여줄 이름
            StructDescription = ""; // 해당 구조체의 하는 역활 설명
            Version = 1; // 최대 버전은 127 까지 가능
            UseDBAutomation = HwDBAutomation.FieldAll; // 해당 공용구조체의 자동 DB 기능 활성화에 대한 설정 NotUse, FieldAll
            TableName = ""; // DB 기능 활성화에 되었을 경우 사용할 테이블 명칭, 반드시 설정해야 함. ( SYSTEM 하위에 반드시 SKIN 명칭으로 만들어져야만한다.)
            UseHistory = false; // 해당 공용구조체의 자동 DB 기능 활성화가 되어 있는 정보가 변경되었을 경우 History 저장 유무, true / false 
        }
        #endregion

        #region 공용구조체 DATA 정의
        string _Name = "";
        /// <summary>
        /// Plain int with no range check. Values of 360 or more, and negative values, are stored
        /// unchanged.
        /// </summary>
        int _AngleValue = 45;
        ClockDirection _RotateDirect = ClockDirection.Clockwise;
        #endregion

        #region 공용구조체 Definition Data
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                if (_Name != value)
                {
                    if (ChangeObjectDetail(_Name, value)) SetChanged( "Name", _Name, value);
                    _Name = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public int AngleValue
        {
            get
            {
                return _AngleValue;
            }
            set
            {
                if (_AngleValue != value)
                {
                    // Worked case: going from 45 to 90 passes (45, 90) to ChangeObjectDetail and
                    // SetChanged before 90 is stored. A later set to 90 returns at the != check.
                    if (ChangeObjectDetail(_AngleValue, value)) SetChanged( "AngleValue", _AngleValue, value);
                    _AngleValue = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public ClockDirection RotateDirect
        {
            get
            {
                return _RotateDirect;
            }
            set
            {
                // Enum comparison works on the underlying value, so an integer cast to
                // ClockDirection that is not a defined member is still stored if it differs.
                if (_RotateDirect != value)
                {
                    if (ChangeObjectDetail(_RotateDirect, value)) SetChanged( "RotateDirect", _RotateDirect, value);
                    _RotateDirect = value;
                }
            }
        }
        #endregion

        #region 공용구조체 초기화
        /// <summary>
        /// Defaults here (empty name, 45, Clockwise) mirror the field initializers and have to stay
        /// in step with them.
        /// </summary>
        public override void InitProperty()
        {
            _Name = "";
            _AngleValue = 45;
            _RotateDirect = ClockDirection.Clockwise;
            ClearChanged();
        }
        #endregion
        #region PropertyGrid 표시 / 수정 정보의 항목명칭, 설명, 표시, 수정가능, 숨김, 범주 정의
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(AnimationRotateAngleinfo));
        }
        #endregion
    }
    /// <summary>
    /// Rotate counterpart of MoveAnimation: a trigger condition, a list of AnimationRotateAngleinfo
    /// steps and a count value that defaults to 1. Like AnimaionLayer, its constructor leaves the
    /// DB automation settings at the base class values.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class RotateAnimation : HwCommStruct
    {
        #region 공용구조체 메타 데이터
        public RotateAnimation()
        {
            StructID = 43427; // 구조체 고유 ID
            ProductID = "SmartDesigner"; // 제품 명칭 ( 3D_MAROCNET(X_MARCNET 3.7 이상), MxMarcnet, MxMainView, MxMainPLC, MxMainTools 기타 다른제품명을 정해사용..
            StructVariable = "RotateAnimation"; // 공용구조체 클래스명 A~Z, 0~9, _ 사용 가능
            StructName = "공용 구조체 애니메이션 - 회전에니메이션"; // 해당 구조체가 어떤 설정을 가지는지 보여줄 이름
            StructDescription = ""; // 해당 구조체의 하는 역활 설명
            Version = 1; // 최대 버전은 127 까지 가능
        }
        #endregion

        #region 공용구조체 DATA 정의
        AnimationConditionInfo _ConditionInfo = null;
        HwCommList<AnimationRotateAngleinfo> _RotateValues = null;
        /// <summary>
        /// Starts at 1 here, while BeginMoveTimes in MoveAnimation starts at 3. The two defaults
        /// are independent and each has to match its own InitProperty.
        /// </summary>
        int _BeginRotationTimes = 1;
        #endregion

        #region 공용구조체 Definition Data
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public AnimationConditionInfo ConditionInfo
        {
            get
            {
                return _ConditionInfo;
            }
            set
            {
                if (_ConditionInfo != value)
                {
                    if (ChangeObjectDetail(_ConditionInfo, value)) SetChanged( "ConditionInfo", _ConditionInfo, value);
                    _ConditionInfo = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public HwCommList<AnimationRotateAngleinfo> RotateValues
        {
            get
            {
                return _RotateValues;
            }
            set
            {
                // Compared by reference. Adding, removing or editing steps inside the current list
                // is reported through the handler set in InitProperty.
                if (_RotateValues != value)
                {
                    if (ChangeObjectDetail(_RotateValues, value)) SetChanged("RotateValues", _RotateValues, value);
                    _RotateValues = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public int BeginRotationTimes
        {
            get
            {
                return _BeginRotationTimes;
            }
            set
            {
                if (_BeginRotationTimes != value)
                {
                    if (ChangeObjectDetail(_BeginRotationTimes, value)) SetChanged("BeginRotationTimes", _BeginRotationTimes, value);
                    _BeginRotationTimes = value;
                }
            }
        }
        #endregion

        #region 공용구조체 초기화
        public override void InitProperty()
        {
            _ConditionInfo = null;
            _RotateValues = new HwCommList<AnimationRotateAngleinfo>(this);
            // Same wiring as PointsInfo: list-level edits are recorded under "RotateValues", with
            // the list itself as both old and new value.
            _RotateValues.PropertiChange = (ex) => SetChanged("RotateValues", _RotateValues, _RotateValues);
            // Reset to 1 to match the field initializer, before ClearChanged wipes the change
            // record.
            _BeginRotationTimes = 1;
            ClearChanged();
        }
        #endregion
        #region PropertyGrid 표시 / 수정 정보의 항목명칭, 설명, 표시, 수정가능, 숨김, 범주 정의
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(RotateAnimation));
        }
        #endregion
    }
    /// <summary>
    /// Holds the trigger used by both move and rotate animations. DeviceType picks Bit or another
    /// address kind, Word_Condition picks Direct or another word mode, and a separate address slot
    /// exists for each case.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class AnimationConditionInfo : HwCommStruct
    {
        #region 공용구조체 메타 데이터
        public AnimationConditionInfo()
        {
            StructID = 43428; // 구조체 고유 ID
            ProductID = "SmartDesigner"; // 제품 명칭 ( 3D_MAROCNET(X_MARCNET 3.7 이상), MxMarcnet, MxMainView, MxMainPLC, MxMainTools 기타 다른제품명을 정해사용..
            StructVariable = "AnimationConditionInfo"; // 공용구조체 클래스명 A~Z, 0~9, _ 사용 가능
            StructName = "공용 구조체 애니메이션 - 조건 정보"; // 해당 구조체가 어떤 설정을 가지는지 보여줄 이름
            StructDescription = ""; // 해당 구조체의 하는 역활 설명
            Version = 1; // 최대 버전은 127 까지 가능
            UseDBAutomation = HwDBAutomation.FieldAll; // 해당 공용구조체의 자동 DB 기능 활성화에 대한 설정 NotUse, FieldAll
            TableName = ""; // DB 기능 활성화에 되었을 경우 사용할 테이블 명칭, 반드시 설정해야 함. ( SYSTEM 하위에 반드시 SKIN 명칭으로 만들어져야만한다.)
            UseHistory = false; // 해당 공용구조체의 자동 DB 기능 활성화가 되어 있는 정보가 변경되었을 경우 History 저장 유무, true / false 
        }
        #endregion

        #region 공용구조체 DATA 정의
        /// <summary>
        /// The Bit_Address, Word_DirectAddress and Word_InDirectAddress slots coexist. Changing
        /// DeviceType or Word_Condition leaves the other slots filled, because no setter clears
        /// them.
        /// </summary>
        AnimationConditionAddressType _DeviceType = AnimationConditionAddressType.Bit;
        AddressData _Bit_Address = null;
        AnimationConditionWordType _Word_Condition = AnimationConditionWordType.Direct;
        AddressData _Word_DirectAddress = null;
        NumberTranser _Word_InDirectAddress = null;
        bool _UseRepeat = false;
        /// <summary>
        /// Zero is the default key, and InitProperty restores it.
        /// </summary>
        int _UserConditionScriptKey = 0;
        #endregion

        #region 공용구조체 Definition Data
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public AnimationConditionAddressType DeviceType
        {
            get
            {
                return _DeviceType;
            }
            set
            {
                if (_DeviceType != value)
                {
                    // Only the selector is stored here. The address fields are left untouched, so
                    // switching back to Bit finds the earlier Bit_Address intact.
                    if (ChangeObjectDetail(_DeviceType, value)) SetChanged( "DeviceType", _DeviceType, value);
                    _DeviceType = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public AddressData Bit_Address
        {
            get
            {
                return _Bit_Address;
            }
            set
            {
                if (_Bit_Address != value)
                {
                    if (ChangeObjectDetail(_Bit_Address, value)) SetChanged( "Bit_Address", _Bit_Address, value);
                    _Bit_Address = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public AnimationConditionWordType Word_Condition
        {
            get
            {
                return _Word_Condition;
            }
            set
            {
                // Setting Word_Condition does not depend on DeviceType. It is stored and tracked
                // even while DeviceType is Bit.
                if (_Word_Condition != value)
                {
                    if (ChangeObjectDetail(_Word_Condition, value)) SetChanged("Word_Condition", _Word_Condition, value);
                    _Word_Condition = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public AddressData Word_DirectAddress
        {
            get
            {
                return _Word_DirectAddress;
            }
            set
            {
                if (_Word_DirectAddress != value)
                {
                    if (ChangeObjectDetail(_Word_DirectAddress, value)) SetChanged( "Word_DirectAddress", _Word_DirectAddress, value);
                    _Word_DirectAddress = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public NumberTranser Word_InDirectAddress
        {
            get
            {
                return _Word_InDirectAddress;
            }
            set
            {
                if (_Word_InDirectAddress != value)
                {
                    // NumberTranser is a class type, so the != check uses its equality operator,
                    // and replacing it with null counts as a change.
                    if (ChangeObjectDetail(_Word_InDirectAddress, value)) SetChanged("Word_InDirectAddress", _Word_InDirectAddress, value);
                    _Word_InDirectAddress = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public bool UseRepeat
        {
            get
            {
                return _UseRepeat;
            }
            set
            {
                if (_UseRepeat != value)
                {
                    if (ChangeObjectDetail(_UseRepeat, value)) SetChanged( "UseRepeat", _UseRepeat, value);
                    _UseRepeat = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public int UserConditionScriptKey
        {
            get
            {
                return _UserConditionScriptKey;
            }
            set
            {
                if (_UserConditionScriptKey != value)
                {
                    // Any int is accepted. Negative keys and keys that point to nothing are stored
                    // without a check.
                    if (ChangeObjectDetail(_UserConditionScriptKey, value)) SetChanged("UserConditionScriptKey", _UserConditionScriptKey, value);
                    _UserConditionScriptKey = value;
                }
            }
        }
        #endregion

        #region 공용구조체 초기화
        /// <summary>
        /// Restores the Bit / Direct selection and clears all three address slots to null, so a
        /// reset condition carries no address until one is assigned again.
        /// </summary>
        public override void InitProperty()
        {
            _DeviceType = AnimationConditionAddressType.Bit;
            _Bit_Address = null;
            _Word_Condition = AnimationConditionWordType.Direct;
            _Word_DirectAddress = null;
            _Word_InDirectAddress = null;
            _UseRepeat = false;
            _UserConditionScriptKey = 0;
            ClearChanged();
        }
        #endregion
        #region PropertyGrid 표시 / 수정 정보의 항목명칭, 설명, 표시, 수정가능, 숨김, 범주 정의
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(AnimationConditionInfo));
        }
        #endregion
    }
    /// <summary>
    /// Settings for one conditional display case: a NumberTranser condition, foreground and
    /// background colors, and a blink setting. Both colors start as Black.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class GraphicNumberDisplayConditions : HwCommStruct
    {
        #region 공용구조체 메타 데이터
        public GraphicNumberDisplayConditions()
        {
            StructID = 43429; // 구조체 고유 ID
            ProductID = "SmartDesigner"; // 제품 명칭 ( 3D_MAROCNET(X_MARCNET 3.7 이상), MxMarcnet, MxMainView, MxMainPLC, MxMainTools 기타 다른제품명을 정해사용..
            StructVariable = "GraphicNumberDisplayConditions"; // 공용구조체 클래스명 A~Z, 0~9, _ 사용 가능
            StructName = "오브젝트 - 수치입력- 조건별 표시 설정"; // 해당 구조체가 어떤 설정을 가지는지 보여줄 이름
            StructDescription = "수치입력/표시, 문자(아스키) 입력/표시 오브젝트의 [조건별  표시 탭]"; // 해당 구조체의 하는 역활 설명
            Version = 1; // 최대 버전은 127 까지 가능
            UseDBAutomation = HwDBAutomation.FieldAll; // 해당 공용구조체의 자동 DB 기능 활성화에 대한 설정 NotUse, FieldAll
            TableName = ""; // DB 기능 활성화에 되었을 경우 사용할 테이블 명칭, 반드시 설정해야 함. ( SYSTEM 하위에 반드시 SKIN 명칭으로 만들어져야만한다.)
            UseHistory = false; // 해당 공용구조체의 자동 DB 기능 활성화가 되어 있는 정보가 변경되었을 경우 History 저장 유무, true / false 
        }
        #endregion

        #region 공용구조체 DATA 정의
        NumberTranser _Condition = null;
        Color _Forecolor = Color.Black;
        Color _Backcolor = Color.Black;
        BlinkSetting _Blink = null;
        #endregion

        #region 공용구조체 Definition Data
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public NumberTranser Condition
        {
            get
            {
                return _Condition;
            }
            set
            {
                if (_Condition != value)
                {
                    if (ChangeObjectDetail(_Condition, value)) SetChanged( "Condition", _Condition, value);
                    _Condition = value;
                }
            }
        }
        /// <summary>
        /// This public Color property carries no ProtoMember. protobuf-net stores it through the
        /// private integer property below, while the PropertyGrid edits this one.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public Color Forecolor
        {
            get
            {
                return _Forecolor;
            }
            set
            {
                if (_Forecolor != value)
                {
                    if (ChangeObjectDetail(_Forecolor, value)) SetChanged( "Forecolor", _Forecolor, value);
                    _Forecolor = value;
                }
            }
        }
        /// <summary>
        /// Private members with ProtoMember are still serialized by protobuf-net. The getter writes
        /// the color as one 32-bit ARGB integer. Reading calls the public setter, so a loaded value
        /// goes through the change check as well.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        private int ForecolorSerialized
        {
            get { return Forecolor.ToArgb(); }
            // Color.FromArgb returns an unnamed color. System.Drawing treats a named color and an
            // unnamed color with the same ARGB as not equal, so loading Black over the default
            // Color.Black still passes the != check in the setter.
            set { Forecolor = Color.FromArgb(value); }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public Color Backcolor
        {
            get
            {
                return _Backcolor;
            }
            set
            {
                if (_Backcolor != value)
                {
                    // The Color values passed to SetChanged here are the property values, not the
                    // ARGB integers that get serialized.
                    if (ChangeObjectDetail(_Backcolor, value)) SetChanged( "Backcolor", _Backcolor, value);
                    _Backcolor = value;
                }
            }
        }
        /// <summary>
        /// Tag 3 carries the background color as ARGB, just as tag 2 does for the foreground. The
        /// public Backcolor property has no tag of its own.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        private int BackcolorSerialized
        {
            get { return Backcolor.ToArgb(); }
            // Goes through the Backcolor setter, not the field, so the change tracking of the
            // public property also applies to deserialized values.
            set { Backcolor = Color.FromArgb(value); }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public BlinkSetting Blink
        {
            get
            {
                return _Blink;
            }
            set
            {
                if (_Blink != value)
                {
                    // Replacing the BlinkSetting instance is recorded here. Edits inside it are
                    // handled by its own setters.
                    if (ChangeObjectDetail(_Blink, value)) SetChanged("Blink", _Blink, value);
                    _Blink = value;
                }
            }
        }
        #endregion

        #region 공용구조체 초기화
        /// <summary>
        /// Resets the condition and blink settings to null and both colors to Black, which matches
        /// the field initializers.
        /// </summary>
        public override void InitProperty()
        {
            _Condition = null;
            _Forecolor = Color.Black;
            _Backcolor = Color.Black;
            _Blink = null;
            ClearChanged();
        }
        #endregion
        #region PropertyGrid 표시 / 수정 정보의 항목명칭, 설명, 표시, 수정가능, 숨김, 범주 정의
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicNumberDisplayConditions));
        }
        #endregion
    }
    /// <summary>
    /// Scale settings for an axis used by both real-time and logging trend graphs: three byte
    /// values, a ruler flag and color, a background fill and a line thickness.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class TrendAxisInfo : HwCommStruct
    {
        #region 공용구조체 메타 데이터
        public TrendAxisInfo()
        {
            StructID = 43430; // 구조체 고유 ID
            ProductID = "SmartDesigner"; // 제품 명칭 ( 3D_MAROCNET(X_MARCNET 3.7 이상), MxMarcnet, MxMainView, MxMainPLC, MxMainTools 기타 다른제품명을 정해사용..
            StructVariable = "TrendAxisInfo"; // 공용구조체 클래스명 A~Z, 0~9, _ 사용 가능
            StructName = "실시간(로깅) 트렌드 그래프 눈금 정보"; // 해당 구조체가 어떤 설정을 가지는지 보여줄 이름
            StructDescription = "실시간 트렌드 및 로깅 트렌드의 축정보"; // 해당 구조체의 하는 역활 설명
            Version = 1; // 최대 버전은 127 까지 가능
            UseDBAutomation = HwDBAutomation.FieldAll; // 해당 공용구조체의 자동 DB 기능 활성화에 대한 설정 NotUse, FieldAll
            TableName = ""; // DB 기능 활성화에 되었을 경우 사용할 테이블 명칭, 반드시 설정해야 함. ( SYSTEM 하위에 반드시 SKIN 명칭으로 만들어져야만한다.)
            UseHistory = false; // 해당 공용구조체의 자동 DB 기능 활성화가 되어 있는 정보가 변경되었을 경우 History 저장 유무, true / false 
        }
        #endregion

        #region 공용구조체 DATA 정의
        /// <summary>
        /// The byte fields limit the values to 0–255. The defaults are 25, 100 and 5, and
        /// InitProperty restores the same numbers.
        /// </summary>
        byte _RullerAxis_Rate = 25;
        byte _RullerAxis_Margin = 100;
        byte _RullerAxis_Count = 5;
        bool _RullerAxis_UseRuller = true;
        Color _RullerAxis_RullerColor = Color.Black;
        FillSetting _RullerAxis_Background = null;
        double _RullerAxis_Thickness = 1;
        #endregion

        #region 공용구조체 Definition Data
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public byte RullerAxis_Rate
        {
            get
            {
                return _RullerAxis_Rate;
            }
            set
            {
                // Values arrive as byte already, so nothing outside 0–255 can reach this setter,
                // and no further range check is made.
                if (_RullerAxis_Rate != value)
                {
                    if (ChangeObjectDetail(_RullerAxis_Rate, value)) SetChanged( "RullerAxis_Rate", _RullerAxis_Rate, value);
                    _RullerAxis_Rate = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public byte RullerAxis_Margin
        {
            get
            {
                return _RullerAxis_Margin;
            }
            set
            {
                if (_RullerAxis_Margin != value)
                {
                    if (ChangeObjectDetail(_RullerAxis_Margin, value)) SetChanged( "RullerAxis_Margin", _RullerAxis_Margin, value);
                    _RullerAxis_Margin = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public byte RullerAxis_Count
        {
            get
            {
                return _RullerAxis_Count;
            }
            set
            {
                // Zero is accepted and stored. The setter does not require a minimum count.
                if (_RullerAxis_Count != value)
                {
                    if (ChangeObjectDetail(_RullerAxis_Count, value)) SetChanged( "RullerAxis_Count", _RullerAxis_Count, value);
                    _RullerAxis_Count = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public bool RullerAxis_UseRuller
        {
            get
            {
                return _RullerAxis_UseRuller;
            }
            set
            {
                if (_RullerAxis_UseRuller != value)
                {
                    if (ChangeObjectDetail(_RullerAxis_UseRuller, value)) SetChanged( "RullerAxis_UseRuller", _RullerAxis_UseRuller, value);
                    _RullerAxis_UseRuller = value;
                }
            }
        }

        /// <summary>
        /// Serialized through RullerAxis_RullerColorSerialized under tag 5. This property itself
        /// has no ProtoMember.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public Color RullerAxis_RullerColor
        {
            get
            {
                return _RullerAxis_RullerColor;
            }
            set
            {
                if (_RullerAxis_RullerColor != value)
                {
                    if (ChangeObjectDetail(_RullerAxis_RullerColor, value)) SetChanged( "RullerAxis_RullerColor", _RullerAxis_RullerColor, value);
                    _RullerAxis_RullerColor = value;
                }
            }
        }
        [ProtoMember(5, IsRequired = true)]
        private int RullerAxis_RullerColorSerialized
        {
            // Worked case: opaque black is written as ARGB 0xFF000000, which is -16777216 as an
            // int, and it is rebuilt through Color.FromArgb on load.
            get { return RullerAxis_RullerColor.ToArgb(); }
            set { RullerAxis_RullerColor = Color.FromArgb(value); }
        }
        [Category("")]
        [Description("눈금 영역 배경")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public FillSetting RullerAxis_Background
        {
            get
            {
                return _RullerAxis_Background;
            }
            set
            {
                // FillSetting is a class type. Setting null clears the background fill, and that
                // is recorded as a change like any other value.
                if (_RullerAxis_Background != value)
                {
                    if (ChangeObjectDetail(_RullerAxis_Background, value)) SetChanged("RullerAxis_Background", _RullerAxis_Background, value);
                    _RullerAxis_Background = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public double RullerAxis_Thickness
        {
            get
            {
                return _RullerAxis_Thickness;
            }
            set
            {
                // The double != check is exact, so 1 and 1.0000001 count as different. NaN is
                // never equal to itself, so assigning NaN always takes the change path.
                if (_RullerAxis_Thickness != value)
                {
                    if (ChangeObjectDetail(_RullerAxis_Thickness, value)) SetChanged( "RullerAxis_Thickness", _RullerAxis_Thickness, value);
                    _RullerAxis_Thickness = value;
                }
            }
        }
        #endregion

        #region 공용구조체 초기화
        /// <summary>
        /// Uses the fully qualified System.Drawing.Color.Black, which is the same value as the
        /// Color.Black used in the field initializer.
        /// </summary>
        public override void InitProperty()
        {
            _RullerAxis_Rate = 25;
            _RullerAxis_Margin = 100;
            _RullerAxis_Count = 5;
            _RullerAxis_UseRuller = true;
            _RullerAxis_RullerColor = System.Drawing.Color.Black;
            _RullerAxis_Background = null;
            _RullerAxis_Thickness = 1;
            // Clears the change record after all seven fields are back at their defaults.
            ClearChanged();
        }
        #endregion
        #region PropertyGrid 표시 / 수정 정보의 항목명칭, 설명, 표시, 수정가능, 숨김, 범주 정의
        /// <summary>
        /// The typeof argument has to name TrendAxisInfo so that AllProperty lists this axis
        /// struct's properties.
        /// </summary>
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(TrendAxisInfo));
        }
        #endregion
    }
}
