/*
 * Defines the data model for a multimedia graphic object as four nested, protobuf-serializable
 * classes. GraphicMultimedia holds the object's settings. Its MovieInfo points to a
 * MultimediaMovieInfo, whose AllPlayData list holds MultimediaItems groups, and each group's
 * PlayInfo list holds PlayList entries. Every property setter follows the same pattern: compare,
 * optionally call SetChanged with the old and new value, then store. Each class's InitProperty
 * resets the backing fields directly and creates any HwCommList, wiring its PropertiChange
 * callback. Until InitProperty runs, those list fields stay null.
 */
using System;
using System.ComponentModel;
using sydetro.Type;
using System.Windows;
using ProtoBuf;

namespace LibrarySolution
{
    /// <summary>
    /// Top-level record for one multimedia object. MultimediaKind sits beside both MovieInfo and
    /// VideoInfo, and the Description attributes tie each one to a particular kind. Nothing in this
    /// class clears or checks the one that does not apply, so both can hold values at once.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class GraphicMultimedia : GraphicsCommStruct
    {
        GraphicsLayer _GraphicLayer = null;
        CommonSetting _Common = null;
        MultimediaKinds _MultimediaKind = MultimediaKinds.Movie;
        MultimediaMovieInfo _MovieInfo = null;
        MultimediaVideo _VideoInfo = null;
        MultimediaTitleBarInfo _TitleBarInfo = null;
        /// <summary>
        /// Null after construction. Code that reads ReferenceKeys before InitProperty has run must
        /// therefore allow for null.
        /// </summary>
        HwCommList<Int32> _ReferenceKeys = null;
        /// <summary>
        /// The constructor sets only identity metadata on the base class. It does not call
        /// InitProperty, so a freshly built object holds exactly the field initializer values
        /// above.
        /// </summary>
        public GraphicMultimedia()
        {
            // Each class in this file sets its own StructID, running from 43304 to 43307 in
            // declaration order.
            StructID = 43304;
            ProductID = "SmartDesigner";
            StructVariable = "GraphicMultimedia";
            StructName = "오브젝트 - 멀티미디어";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = HwDBAutomation.Common;
            TableName = "";
            UseHistory = false;
            // Mode is set here and in PlayList, the two classes deriving from GraphicsCommStruct.
            // The HwCommStruct-based classes have no such line.
            Mode = GraphicsCommMode.Editing_WPFMode;
        }

        #region 속성
        /// <summary>
        /// The ProtoMember number is the protobuf field tag, and stored data is matched by tag, not
        /// by property name. Renumbering an existing member breaks reading data written earlier.
        /// IsRequired = true makes protobuf-net write the member even when it holds its default
        /// value.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public GraphicsLayer GraphicLayer
        {
            get
            {
                return _GraphicLayer;
            }
            set
            {
                // The guard skips the whole block when the incoming value compares equal to the
                // current one. Assigning the value already held therefore records nothing and
                // leaves the field untouched.
                if (_GraphicLayer != value)
                {
                    // SetChanged runs before the field is overwritten, so it still receives the
                    // previous value as old and the incoming one as new. For example, with layer A
                    // stored and B assigned, ChangeObjectDetail(A, B) is asked first; if it
                    // returns true, SetChanged("GraphicLayer", A, B) is called, and then the field
                    // becomes B.
                    if (ChangeObjectDetail(_GraphicLayer, value)) SetChanged("GraphicLayer", _GraphicLayer, value);
                    // The store happens whatever ChangeObjectDetail returned. A false result only
                    // suppresses the SetChanged call, never the assignment.
                    _GraphicLayer = value;
                }
            }
        }

        [ProtoMember(2, IsRequired = true)]
        [Category("")]
        [Description("확장설정 - 보안,인터락,옵셋,스크립트")]
        [Localizable(true)]
        [Browsable(true)]
        public CommonSetting Common
        {
            get
            {
                return _Common;
            }
            set
            {
                if (_Common != value)
                {
                    // The literal "Common" is the key passed to SetChanged and matches the
                    // property name. Renaming the property means changing this string too, or the
                    // two no longer agree.
                    if (ChangeObjectDetail(_Common, value)) SetChanged("Common", _Common, value);
                    _Common = value;
                }
            }
        }

        [ProtoMember(3, IsRequired = true)]
        [Category("")]
        [Description("동영상 파일/ 비디오 카메라")]
        [Localizable(true)]
        [Browsable(true)]
        public MultimediaKinds MultimediaKind
        {
            get
            {
                return _MultimediaKind;
            }
            set
            {
                // Enum values compare by their underlying number. Assigning the member already
                // stored, Movie for a new object, is therefore a no-op.
                if (_MultimediaKind != value)
                {
                    if (ChangeObjectDetail(_MultimediaKind, value)) SetChanged("MultimediaKind", _MultimediaKind, value);
                    _MultimediaKind = value;
                }
            }
        }

        /// <summary>
        /// The Description says this is used only for one MultimediaKind value, but the setter
        /// accepts a value regardless of the current kind.
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        [Category("")]
        [Description("종류가 [동영상 파일 표시]일 경우에만 사용.")]
        [Localizable(true)]
        [Browsable(true)]
        public MultimediaMovieInfo MovieInfo
        {
            get
            {
                return _MovieInfo;
            }
            set
            {
                if (_MovieInfo != value)
                {
                    if (ChangeObjectDetail(_MovieInfo, value)) SetChanged("MovieInfo", _MovieInfo, value);
                    _MovieInfo = value;
                }
            }
        }

        /// <summary>
        /// Counterpart of MovieInfo for the other MultimediaKind. Like MovieInfo, it is stored
        /// regardless of the kind currently set.
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        [Category("")]
        [Description("종류가 [비디오 카메라 입력 표시]일 경우에만 사용.")]
        [Localizable(true)]
        [Browsable(true)]
        public MultimediaVideo VideoInfo
        {
            get
            {
                return _VideoInfo;
            }
            set
            {
                if (_VideoInfo != value)
                {
                    if (ChangeObjectDetail(_VideoInfo, value)) SetChanged("VideoInfo", _VideoInfo, value);
                    _VideoInfo = value;
                }
            }
        }

        [ProtoMember(6, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public MultimediaTitleBarInfo TitleBarInfo
        {
            get
            {
                return _TitleBarInfo;
            }
            set
            {
                if (_TitleBarInfo != value)
                {
                    if (ChangeObjectDetail(_TitleBarInfo, value)) SetChanged("TitleBarInfo", _TitleBarInfo, value);
                    _TitleBarInfo = value;
                }
            }
        }

        [ProtoMember(7, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public HwCommList<Int32> ReferenceKeys
        {
            get
            {
                return _ReferenceKeys;
            }
            set
            {
                // Only InitProperty attaches a PropertiChange handler. A list assigned through
                // this setter is stored as given, with whatever handler it already has.
                if (_ReferenceKeys != value)
                {
                    if (ChangeObjectDetail(_ReferenceKeys, value)) SetChanged("ReferenceKeys", _ReferenceKeys, value);
                    _ReferenceKeys = value;
                }
            }
        }
        #endregion

        #region 메소드
        #region 구조체 프로퍼티 유형별 초기화 메소드
        /// <summary>
        /// Resets every backing field to the same defaults as the field initializers, except
        /// ReferenceKeys, which becomes a new list instead of null. Fields are written directly
        /// rather than through the setters, so the reset itself makes no SetChanged calls.
        /// </summary>
        public override void InitProperty()
        {
            _GraphicLayer = null;
            _Common = null;
            _MultimediaKind = MultimediaKinds.Movie;
            _MovieInfo = null;
            _VideoInfo = null;
            _TitleBarInfo = null;
            // The new list is built with this object passed in, and it replaces any list held
            // before.
            _ReferenceKeys = new HwCommList<int>(this);
            // The handler ignores its argument and reports the list as both old and new value. The
            // list is edited in place, so the field still points at the same instance before and
            // after the change.
            _ReferenceKeys.PropertiChange = (ex) =>
            {
                SetChanged("ReferenceKeys", _ReferenceKeys, _ReferenceKeys);
            };
            // Called last, after every field and the list handler are in place, so ClearChanged
            // sees the fully reset object.
            ClearChanged();
        }
        #endregion
        #region 구조체 프로퍼티 유형별 초기화 메소드
        /// <summary>
        /// Stores in AllProperty what COMMCODEINFO.GetPropertyInfo returns. Because
        /// typeof(GraphicMultimedia) is named directly rather than GetType(), the lookup is always
        /// for this class, even on a subclass instance.
        /// </summary>
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicMultimedia));
        }
        #endregion
        #endregion


    }

    /// <summary>
    /// Movie-file settings: the grouped play data plus a set of controls. Most controls come as a
    /// Use flag paired with an AddressData. UseAutoPlay has a flag with no address, and
    /// PlayListRepeatKind is a single enum.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class MultimediaMovieInfo : HwCommStruct
    {
        #region 멤버
        /// <summary>
        /// List of play groups, each a MultimediaItems. It stays null until InitProperty creates
        /// it.
        /// </summary>
        HwCommList<MultimediaItems> _AllPlayData = null;
        Boolean _UsePlay = false;
        AddressData _PlayAddress = null;
        Boolean _UseStop = false;
        AddressData _StopAddress = null;
        Boolean _UsePause = false;
        AddressData _PauseAddress = null;
        Boolean _UseNextPlay = false;
        AddressData _NextPlayAddress = null;
        Boolean _UseBeforePlay = false;
        AddressData _BeforePlayAddress = null;
        Boolean _UseNextPlayList = false;
        AddressData _NextPlayList = null;
        Boolean _UseMute = false;
        AddressData _MuteAddress = null;
        Boolean _UsePlayListNumber = false;
        AddressData _PlayListNumberAddress = null;
        Boolean _UseErrorStateDisplay = false;
        AddressData _ErrorStateDisplayAddress = null;
        /// <summary>
        /// The only Use flag here without a matching AddressData field.
        /// </summary>
        Boolean _UseAutoPlay = false;
        Boolean _UseCurrentMovieRepeat = false;
        /// <summary>
        /// The name is spelled this way in the field, the property and the SetChanged key. All
        /// three must change together.
        /// </summary>
        AddressData _CurrentMoviceRepeatAddress = null;
        /// <summary>
        /// OnePlay is the default both here and in InitProperty. Changing one without the other
        /// makes a new object and a reset object differ.
        /// </summary>
        MultimediaRepeatKind _PlayListRepeatKind = MultimediaRepeatKind.OnePlay;
        Boolean _UseBeforePlayList = false;
        AddressData _BeforePlayList = null;
        #endregion

        #region 생성자
        /// <summary>
        /// Sets metadata only and leaves the member fields at their initializers, so AllPlayData is
        /// null until InitProperty runs.
        /// </summary>
        public MultimediaMovieInfo()
        {
            StructID = 43305;
            ProductID = "SmartDesigner";
            StructVariable = "MultimediaMovieInfo";
            StructName = "오브젝트 - 멀티미디어 - 동영상 정보";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = HwDBAutomation.Common;
            TableName = "";
            UseHistory = false;
        }
        #endregion

        #region 속성
        /// <summary>
        /// Tags in this class run from 1 to 25 in declaration order. A new member needs an unused
        /// number such as 26, not a reuse of an existing one.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public HwCommList<MultimediaItems> AllPlayData
        {
            get
            {
                return _AllPlayData;
            }
            set
            {
                if (_AllPlayData != value)
                {
                    if (ChangeObjectDetail(_AllPlayData, value)) SetChanged("AllPlayData", _AllPlayData, value);
                    _AllPlayData = value;
                }
            }
        }

        [ProtoMember(2, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public Boolean UsePlay
        {
            get
            {
                return _UsePlay;
            }
            set
            {
                // Booleans compare by value, so only a real flip gets past this guard.
                if (_UsePlay != value)
                {
                    // For example, with UsePlay false and true assigned, ChangeObjectDetail(false,
                    // true) is asked; if it returns true, SetChanged("UsePlay", false, true) is
                    // called, and then the field becomes true. Assigning true again stops at the
                    // guard.
                    if (ChangeObjectDetail(_UsePlay, value)) SetChanged("UsePlay", _UsePlay, value);
                    _UsePlay = value;
                }
            }
        }

        [ProtoMember(3, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public AddressData PlayAddress
        {
            get
            {
                return _PlayAddress;
            }
            set
            {
                if (_PlayAddress != value)
                {
                    // Recorded regardless of UsePlay. The flag and the address are independent
                    // properties, and each setter reports only its own change.
                    if (ChangeObjectDetail(_PlayAddress, value)) SetChanged("PlayAddress", _PlayAddress, value);
                    _PlayAddress = value;
                }
            }
        }

        [ProtoMember(4, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public Boolean UseStop
        {
            get
            {
                return _UseStop;
            }
            set
            {
                if (_UseStop != value)
                {
                    if (ChangeObjectDetail(_UseStop, value)) SetChanged("UseStop", _UseStop, value);
                    _UseStop = value;
                }
            }
        }

        [ProtoMember(5, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public AddressData StopAddress
        {
            get
            {
                return _StopAddress;
            }
            set
            {
                if (_StopAddress != value)
                {
                    if (ChangeObjectDetail(_StopAddress, value)) SetChanged("StopAddress", _StopAddress, value);
                    _StopAddress = value;
                }
            }
        }

        [ProtoMember(6, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public Boolean UsePause
        {
            get
            {
                return _UsePause;
            }
            set
            {
                if (_UsePause != value)
                {
                    if (ChangeObjectDetail(_UsePause, value)) SetChanged("UsePause", _UsePause, value);
                    _UsePause = value;
                }
            }
        }

        [ProtoMember(7, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public AddressData PauseAddress
        {
            get
            {
                return _PauseAddress;
            }
            set
            {
                if (_PauseAddress != value)
                {
                    if (ChangeObjectDetail(_PauseAddress, value)) SetChanged("PauseAddress", _PauseAddress, value);
                    _PauseAddress = value;
                }
            }
        }

        [ProtoMember(8, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public Boolean UseNextPlay
        {
            get
            {
                return _UseNextPlay;
            }
            set
            {
                if (_UseNextPlay != value)
                {
                    if (ChangeObjectDetail(_UseNextPlay, value)) SetChanged("UseNextPlay", _UseNextPlay, value);
                    _UseNextPlay = value;
                }
            }
        }
        [ProtoMember(9, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public AddressData NextPlayAddress
        {
            get
            {
                return _NextPlayAddress;
            }
            set
            {
                if (_NextPlayAddress != value)
                {
                    if (ChangeObjectDetail(_NextPlayAddress, value)) SetChanged("NextPlayAddress", _NextPlayAddress, value);
                    _NextPlayAddress = value;
                }
            }
        }

        [ProtoMember(10, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public Boolean UseBeforePlay
        {
            get
            {
                return _UseBeforePlay;
            }
            set
            {
                if (_UseBeforePlay != value)
                {
                    if (ChangeObjectDetail(_UseBeforePlay, value)) SetChanged("UseBeforePlay", _UseBeforePlay, value);
                    _UseBeforePlay = value;
                }
            }
        }

        [ProtoMember(11, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public AddressData BeforePlayAddress
        {
            get
            {
                return _BeforePlayAddress;
            }
            set
            {
                if (_BeforePlayAddress != value)
                {
                    if (ChangeObjectDetail(_BeforePlayAddress, value)) SetChanged("BeforePlayAddress", _BeforePlayAddress, value);
                    _BeforePlayAddress = value;
                }
            }
        }

        [ProtoMember(12, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public Boolean UseNextPlayList
        {
            get
            {
                return _UseNextPlayList;
            }
            set
            {
                if (_UseNextPlayList != value)
                {
                    if (ChangeObjectDetail(_UseNextPlayList, value)) SetChanged("UseNextPlayList", _UseNextPlayList, value);
                    _UseNextPlayList = value;
                }
            }
        }

        [ProtoMember(13, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public AddressData NextPlayList
        {
            get
            {
                return _NextPlayList;
            }
            set
            {
                if (_NextPlayList != value)
                {
                    if (ChangeObjectDetail(_NextPlayList, value)) SetChanged("NextPlayList", _NextPlayList, value);
                    _NextPlayList = value;
                }
            }
        }

        [ProtoMember(14, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public Boolean UseMute
        {
            get
            {
                return _UseMute;
            }
            set
            {
                if (_UseMute != value)
                {
                    if (ChangeObjectDetail(_UseMute, value)) SetChanged("UseMute", _UseMute, value);
                    _UseMute = value;
                }
            }
        }

        [ProtoMember(15, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public AddressData MuteAddress
        {
            get
            {
                return _MuteAddress;
            }
            set
            {
                if (_MuteAddress != value)
                {
                    if (ChangeObjectDetail(_MuteAddress, value)) SetChanged("MuteAddress", _MuteAddress, value);
                    _MuteAddress = value;
                }
            }
        }

        [ProtoMember(16, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public Boolean UsePlayListNumber
        {
            get
            {
                return _UsePlayListNumber;
            }
            set
            {
                if (_UsePlayListNumber != value)
                {
                    if (ChangeObjectDetail(_UsePlayListNumber, value)) SetChanged("UsePlayListNumber", _UsePlayListNumber, value);
                    _UsePlayListNumber = value;
                }
            }
        }

        [ProtoMember(17, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public AddressData PlayListNumberAddress
        {
            get
            {
                return _PlayListNumberAddress;
            }
            set
            {
                if (_PlayListNumberAddress != value)
                {
                    if (ChangeObjectDetail(_PlayListNumberAddress, value)) SetChanged("PlayListNumberAddress", _PlayListNumberAddress, value);
                    _PlayListNumberAddress = value;
                }
            }
        }

        [ProtoMember(18, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public Boolean UseErrorStateDisplay
        {
            get
            {
                return _UseErrorStateDisplay;
            }
            set
            {
                if (_UseErrorStateDisplay != value)
                {
                    if (ChangeObjectDetail(_UseErrorStateDisplay, value)) SetChanged("UseErrorStateDisplay", _UseErrorStateDisplay, value);
                    _UseErrorStateDisplay = value;
                }
            }
        }

        [ProtoMember(19, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public AddressData ErrorStateDisplayAddress
        {
            get
            {
                return _ErrorStateDisplayAddress;
            }
            set
            {
                if (_ErrorStateDisplayAddress != value)
                {
                    if (ChangeObjectDetail(_ErrorStateDisplayAddress, value)) SetChanged("ErrorStateDisplayAddress", _ErrorStateDisplayAddress, value);
                    _ErrorStateDisplayAddress = value;
                }
            }
        }

        [ProtoMember(20, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public Boolean UseAutoPlay
        {
            get
            {
                return _UseAutoPlay;
            }
            set
            {
                if (_UseAutoPlay != value)
                {
                    if (ChangeObjectDetail(_UseAutoPlay, value)) SetChanged("UseAutoPlay", _UseAutoPlay, value);
                    _UseAutoPlay = value;
                }
            }
        }

        [ProtoMember(21, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public Boolean UseCurrentMovieRepeat
        {
            get
            {
                return _UseCurrentMovieRepeat;
            }
            set
            {
                if (_UseCurrentMovieRepeat != value)
                {
                    if (ChangeObjectDetail(_UseCurrentMovieRepeat, value)) SetChanged("UseCurrentMovieRepeat", _UseCurrentMovieRepeat, value);
                    _UseCurrentMovieRepeat = value;
                }
            }
        }

        [ProtoMember(22, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public AddressData CurrentMoviceRepeatAddress
        {
            get
            {
                return _CurrentMoviceRepeatAddress;
            }
            set
            {
                if (_CurrentMoviceRepeatAddress != value)
                {
                    if (ChangeObjectDetail(_CurrentMoviceRepeatAddress, value)) SetChanged("CurrentMoviceRepeatAddress", _CurrentMoviceRepeatAddress, value);
                    _CurrentMoviceRepeatAddress = value;
                }
            }
        }

        [ProtoMember(23, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public MultimediaRepeatKind PlayListRepeatKind
        {
            get
            {
                return _PlayListRepeatKind;
            }
            set
            {
                if (_PlayListRepeatKind != value)
                {
                    if (ChangeObjectDetail(_PlayListRepeatKind, value)) SetChanged("PlayListRepeatKind", _PlayListRepeatKind, value);
                    _PlayListRepeatKind = value;
                }
            }
        }

        /// <summary>
        /// Declared and tagged after PlayListRepeatKind, although it forms a flag and address pair
        /// like NextPlayList at tags 12 and 13. Its tag, not its position in the class, is what
        /// identifies it in stored data.
        /// </summary>
        [ProtoMember(24, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public Boolean UseBeforePlayList
        {
            get
            {
                return _UseBeforePlayList;
            }
            set
            {
                if (_UseBeforePlayList != value)
                {
                    if (ChangeObjectDetail(_UseBeforePlayList, value)) SetChanged("UseBeforePlayList", _UseBeforePlayList, value);
                    _UseBeforePlayList = value;
                }
            }
        }

        [ProtoMember(25, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public AddressData BeforePlayList
        {
            get
            {
                return _BeforePlayList;
            }
            set
            {
                if (_BeforePlayList != value)
                {
                    if (ChangeObjectDetail(_BeforePlayList, value)) SetChanged("BeforePlayList", _BeforePlayList, value);
                    _BeforePlayList = value;
                }
            }
        }
        #endregion

        #region 메소드
        #region 구조체 프로퍼티 유형별 초기화 메소드
        /// <summary>
        /// Creates a fresh AllPlayData list, wires its handler, then sets every flag to false,
        /// every address to null and the repeat kind to OnePlay. Like the other InitProperty
        /// methods, it writes fields directly, so no SetChanged calls occur during the reset.
        /// </summary>
        public override void InitProperty()
        {
            _AllPlayData = new HwCommList<MultimediaItems>(this);
            _AllPlayData.PropertiChange = (ex) =>
            {
                // Reports the same list instance as old and new value, because in-place edits to
                // the list do not replace the field.
                SetChanged("AllPlayData", _AllPlayData, _AllPlayData);
            };
            _UsePlay = false;
            _PlayAddress = null;
            _UseStop = false;
            _StopAddress = null;
            _UsePause = false;
            _PauseAddress = null;
            _UseNextPlay = false;
            _NextPlayAddress = null;
            _UseBeforePlay = false;
            _BeforePlayAddress = null;
            _UseNextPlayList = false;
            _NextPlayList = null;
            _UseMute = false;
            _MuteAddress = null;
            _UsePlayListNumber = false;
            _PlayListNumberAddress = null;
            _UseErrorStateDisplay = false;
            _ErrorStateDisplayAddress = null;
            _UseAutoPlay = false;
            _UseCurrentMovieRepeat = false;
            _CurrentMoviceRepeatAddress = null;
            _PlayListRepeatKind = MultimediaRepeatKind.OnePlay;
            _UseBeforePlayList = false;
            _BeforePlayList = null;
            // Runs only after all 25 fields have their defaults.
            ClearChanged();
        }
        #endregion
        #region 구조체 프로퍼티 유형별 초기화 메소드
        protected override void MakeProperty()
        {
            // Fixes the property lookup to MultimediaMovieInfo, whatever the runtime type is.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(MultimediaMovieInfo));
        }
        #endregion
        #endregion


    }

    /// <summary>
    /// One named group of play entries. The chain MovieInfo.AllPlayData, then
    /// MultimediaItems.PlayInfo, then PlayList is how individual files are reached from the
    /// multimedia object.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class MultimediaItems : HwCommStruct
    {
        #region 멤버
        /// <summary>
        /// GroupName starts as null here and in InitProperty, whereas PlayList.FileName starts as
        /// an empty string.
        /// </summary>
        String _GroupName = null;

        HwCommList<PlayList> _PlayInfo = null;
        #endregion

        #region 생성자
        public MultimediaItems()
        {
            StructID = 43306;
            ProductID = "SmartDesigner";
            StructVariable = "MultimediaItems";
            StructName = "오브젝트 - 멀티미디어 - 재생 그룹 정보";
            StructDescription = "그룹에 포함된 재생목록(배열) 정보";
            Version = 1;
            UseDBAutomation = HwDBAutomation.Common;
            TableName = "";
            UseHistory = false;
        }
        #endregion

        #region 속성
        [ProtoMember(1, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public String GroupName
        {
            get
            {
                return _GroupName;
            }
            set
            {
                // The string != operator compares contents, so assigning a different string
                // instance with the same text is a no-op. Null and an empty string count as
                // different, so changing one to the other passes the guard.
                if (_GroupName != value)
                {
                    if (ChangeObjectDetail(_GroupName, value)) SetChanged("GroupName", _GroupName, value);
                    _GroupName = value;
                }
            }
        }

        [ProtoMember(2, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public HwCommList<PlayList> PlayInfo
        {
            get
            {
                return _PlayInfo;
            }
            set
            {
                if (_PlayInfo != value)
                {
                    if (ChangeObjectDetail(_PlayInfo, value)) SetChanged("PlayInfo", _PlayInfo, value);
                    _PlayInfo = value;
                }
            }
        }
        #endregion

        #region 메소드
        #region 구조체 프로퍼티 유형별 초기화 메소드
        /// <summary>
        /// Resets the group name to null and gives PlayInfo a new list whose handler reports edits
        /// under the key "PlayInfo".
        /// </summary>
        public override void InitProperty()
        {
            _GroupName = null;
            _PlayInfo = new HwCommList<PlayList>(this);
            _PlayInfo.PropertiChange = (ex) =>
            {
                // Same pattern as the other list handlers: the unchanged list instance is passed
                // as both values.
                SetChanged("PlayInfo", _PlayInfo, _PlayInfo);
            };
            ClearChanged();
        }
        #endregion
        #region 구조체 프로퍼티 유형별 초기화 메소드
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(MultimediaItems));
        }
        #endregion
        #endregion


    }

    /// <summary>
    /// A single playlist entry: where the media file is kept, which defaults to CFCard, and its
    /// file name.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class PlayList : GraphicsCommStruct
    {
        #region 멤버
        MultimediaTypes _MediaLocation = MultimediaTypes.CFCard;
        /// <summary>
        /// Starts as an empty string rather than null, both here and in InitProperty, so a reset
        /// entry never holds a null name unless one is assigned.
        /// </summary>
        String _FileName = "";

        #endregion

        #region 생성자
        public PlayList()
        {
            StructID = 43307;
            ProductID = "SmartDesigner";
            StructVariable = "PlayList";
            StructName = "그래픽 기타 구조체 - 재생목록";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = HwDBAutomation.Common;
            TableName = "";
            UseHistory = false;
            Mode = GraphicsCommMode.Editing_WPFMode;
        }
        #endregion

        #region 속성
        [ProtoMember(1, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public MultimediaTypes MediaLocation
        {
            get
            {
                return _MediaLocation;
            }
            set
            {
                if (_MediaLocation != value)
                {
                    if (ChangeObjectDetail(_MediaLocation, value)) SetChanged("MediaLocation", _MediaLocation, value);
                    _MediaLocation = value;
                }
            }
        }

        [ProtoMember(2, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public String FileName
        {
            get
            {
                return _FileName;
            }
            set
            {
                // An empty string and null differ under this comparison. Assigning null to a reset
                // entry therefore gets past the guard.
                if (_FileName != value)
                {
                    if (ChangeObjectDetail(_FileName, value)) SetChanged("FileName", _FileName, value);
                    _FileName = value;
                }
            }
        }
        #endregion

        #region 메소드
        #region 구조체 프로퍼티 유형별 초기화 메소드
        /// <summary>
        /// No list fields here, so the reset only restores the two defaults before calling
        /// ClearChanged.
        /// </summary>
        public override void InitProperty()
        {
            _MediaLocation = MultimediaTypes.CFCard;
            _FileName = "";
            ClearChanged();
        }
        #endregion
        #region 구조체 프로퍼티 유형별 초기화 메소드
        protected override void MakeProperty()
        {
            // Names PlayList directly, so the lookup does not depend on the runtime type.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(PlayList));
        }
        #endregion
        #endregion


    }
}
