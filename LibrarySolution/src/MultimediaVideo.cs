/*
 * Four settings records live here: video playback (with nested recording settings), a title bar,
 * and a data-table display object. Each one takes its identity fields in its constructor and
 * exposes its values as properties that protobuf-net serializes by the numbers in their
 * ProtoMember tags. Every setter uses the same change-tracking pattern against the base class.
 * InitProperty puts every field back to the defaults given in its declaration. MakeProperty fills
 * AllProperty with property information for its own concrete type.
 */
using System;
using System.ComponentModel;
using sydetro.Type;
using ProtoBuf;

namespace LibrarySolution
{

    /// <summary>
    /// Marked both [Serializable] and [ProtoContract], so the type can go through .NET binary
    /// serialization and protobuf-net. Changing a ProtoMember number on a property changes its wire
    /// identity, and data written earlier would no longer map to that property.
    /// </summary>
    [Serializable]
    [ProtoContract]
	public class MultimediaVideo : HwCommStruct
    {

        #region 변수선언
        /// <summary>
        /// Each Use* flag is paired with an AddressData field that follows it. The flags start
        /// false and the addresses start null, which are the same values InitProperty restores.
        /// </summary>
        bool _UsePlay = false;
        AddressData _PlayAddress = null;
        bool _UseStop = false;
        AddressData _StopAddress = null;
        bool _UseMute = false;
        AddressData _MuteAddress = null;
        bool _UseErrorState = false;
        AddressData _ErrorStateAddress = null;
        /// <summary>
        /// Holds the nested recording settings, serialized as member 9. It stays null until
        /// something assigns it, so a reader must check for null before using it.
        /// </summary>
        MultimediaRecordInfo _RecordInfo = null;
        bool _UseAutoPlay = false;

        #endregion

        #region 생성자 (초기화)
        /// <summary>
        /// Runs the base constructor first and then overwrites the identity fields. A later
        /// base-class default therefore cannot replace the values set here.
        /// </summary>
        public MultimediaVideo()
            : base()
        {  
            // The four classes in this file take 43308, 43309, 43310 and 43311 in turn. A new
            // struct needs a value that none of them uses.
            StructID = 43308; //구조체 ID를 신규 입력합니다 
            ProductID = "SmartDesigner"; //제품명을 입력합니다. 일반적인 경우 변하지 않습니다 
            StructVariable = "MultimediaVideo";
            StructName = "오브젝트 - 멀티미디어 - 비디오 정보"; //구조체 이름을 입력합니다 
            StructDescription = ""; // 구조체에 대한 설명을 입력합니다. 
            Version = 1; // 버전을 의미합니다. 구조체 버전을 변경하려면 해당값을 변경합니다 
            UseDBAutomation = HwDBAutomation.None; //DB 자동화를 의미합니다. XML을 수정합니다
            TableName = ""; // 자동화될 DB 테이블명을 입력합니다. DB자동화 값이 있는경우 필수 입력 
            UseHistory = false; //이력 테이블을 생성합니다.
        }
        #endregion

        #region 속성정의

        /// <summary>
        /// BrowsableAttribute(true) makes the property show in a PropertyGrid. The Category and
        /// Description strings are empty, so the grid gives it no group and no help text.
        /// </summary>
        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(1, IsRequired = true)]
        public bool UsePlay
        {
            get { return _UsePlay; }
            // For example, with _UsePlay false, setting true passes the != check.
            // ChangeObjectDetail(false, true) is consulted, SetChanged("UsePlay", false, true)
            // runs only if that returns true, and the field becomes true either way. Setting true
            // a second time does nothing.
            set { if(_UsePlay != value){ if(ChangeObjectDetail(_UsePlay, value)) SetChanged("UsePlay", _UsePlay, value); _UsePlay = value;} }
        }

        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(2, IsRequired = true)]
        public AddressData PlayAddress
        {
            get { return _PlayAddress; }
            // On AddressData, != is reference inequality unless that type overloads the operator.
            // Assigning a different instance with equal contents still counts as a change.
            set { if(_PlayAddress != value){ if(ChangeObjectDetail(_PlayAddress, value)) SetChanged("PlayAddress", _PlayAddress, value); _PlayAddress = value;} }
        }

        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(3, IsRequired = true)]
        public bool UseStop
        {
            get { return _UseStop; }
            set { if(_UseStop != value){ if(ChangeObjectDetail(_UseStop, value)) SetChanged("UseStop", _UseStop, value); _UseStop = value;} }
        }

        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(4, IsRequired = true)]
        public AddressData StopAddress
        {
            get { return _StopAddress; }
            set { if(_StopAddress != value){ if(ChangeObjectDetail(_StopAddress, value)) SetChanged("StopAddress", _StopAddress, value); _StopAddress = value;} }
        }

        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(5, IsRequired = true)]
        public bool UseMute
        {
            get { return _UseMute; }
            set { if(_UseMute != value){ if(ChangeObjectDetail(_UseMute, value)) SetChanged("UseMute", _UseMute, value); _UseMute = value;} }
        }

        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(6, IsRequired = true)]
        public AddressData MuteAddress
        {
            get { return _MuteAddress; }
            set { if(_MuteAddress != value){ if(ChangeObjectDetail(_MuteAddress, value)) SetChanged("MuteAddress", _MuteAddress, value); _MuteAddress = value;} }
        }

        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(7, IsRequired = true)]
        public bool UseErrorState
        {
            get { return _UseErrorState; }
            set { if(_UseErrorState != value){ if(ChangeObjectDetail(_UseErrorState, value)) SetChanged("UseErrorState", _UseErrorState, value); _UseErrorState = value;} }
        }

        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(8, IsRequired = true)]
        public AddressData ErrorStateAddress
        {
            get { return _ErrorStateAddress; }
            set { if(_ErrorStateAddress != value){ if(ChangeObjectDetail(_ErrorStateAddress, value)) SetChanged("ErrorStateAddress", _ErrorStateAddress, value); _ErrorStateAddress = value;} }
        }

        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(9, IsRequired = true)]
        public MultimediaRecordInfo RecordInfo
        {
            get { return _RecordInfo; }
            // If a new MultimediaRecordInfo instance replaces the old one, that registers as a
            // change of this property. Edits made inside the existing instance go through that
            // instance's own setters instead.
            set { if(_RecordInfo != value){ if(ChangeObjectDetail(_RecordInfo, value)) SetChanged("RecordInfo", _RecordInfo, value); _RecordInfo = value;} }
        }

        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(10, IsRequired = true)]
        public bool UseAutoPlay
        {
            get { return _UseAutoPlay; }
            // The assignment to the field is outside the ChangeObjectDetail test. The stored value
            // follows the caller even when no change is recorded.
            set { if(_UseAutoPlay != value){ if(ChangeObjectDetail(_UseAutoPlay, value)) SetChanged("UseAutoPlay", _UseAutoPlay, value); _UseAutoPlay = value;} }
        }


        #endregion

        #region 메서드정의
        /// <summary>
        /// The reset writes the fields directly rather than through the properties. No SetChanged
        /// call is made for any field, and ClearChanged is the last step so that the object ends in
        /// the unchanged state after reset.
        /// </summary>
        public override void InitProperty()
        {
            _UsePlay = false;
            _PlayAddress = null;
            _UseStop = false;
            _StopAddress = null;
            _UseMute = false;
            _MuteAddress = null;
            _UseErrorState = false;
            _ErrorStateAddress = null;
            _RecordInfo = null;
            _UseAutoPlay = false;

            //기본값을 정의하는 영역입니다.
            ClearChanged();
        }

        /// <summary>
        /// Passes typeof(MultimediaVideo), not GetType(). A subclass would still get this class's
        /// property information unless it overrides the method again.
        /// </summary>
        protected override void MakeProperty()
        {
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(MultimediaVideo));
        }
        #endregion
               
    }
    
    /// <summary>
    /// The recording settings nested under MultimediaVideo.RecordInfo. Like its parent, it is a
    /// standalone HwCommStruct with its own StructID and ProtoMember numbering from 1 to 9.
    /// </summary>
    [Serializable]
    [ProtoContract]
	public class MultimediaRecordInfo : HwCommStruct
    {

        #region 변수선언
        bool _UseRecord = false;
        AddressData _RecordStartAddress = null;
        AddressData _RecordStopAddress = null;
        /// <summary>
        /// The enum fields start at fixed members rather than at zero by default. InitProperty must
        /// list the same members, or a reset object would differ from a newly built one.
        /// </summary>
        RecordSaveLocation _SaveLocation = RecordSaveLocation.Internal;
        RecordScreenSizes _RecordScreenSize = RecordScreenSizes.QCIF;
        RecordFrameCounts _RecordFrameCount = RecordFrameCounts.Frame15;
        RecordBitRates _RecordBitRate = RecordBitRates.KB256;
        RecordMovieScreenSizes _PreviewScreenSize = RecordMovieScreenSizes.QCIF;
        RecordMovieScreenSizes _MovieCaptureScreenSize = RecordMovieScreenSizes.QCIF;

        #endregion

        #region 생성자 (초기화)
        public MultimediaRecordInfo()
            : base()
        {  
            // Shares ProductID and Version = 1 with the other structs here. StructVariable repeats
            // the class name exactly.
            StructID = 43309; //구조체 ID를 신규 입력합니다 
            ProductID = "SmartDesigner"; //제품명을 입력합니다. 일반적인 경우 변하지 않습니다 
            StructVariable = "MultimediaRecordInfo";
            StructName = "오브젝트 - 멀티미디어 - 비디오 정보 - 녹화 정보"; //구조체 이름을 입력합니다 
            StructDescription = ""; // 구조체에 대한 설명을 입력합니다. 
            Version = 1; // 버전을 의미합니다. 구조체 버전을 변경하려면 해당값을 변경합니다 
            UseDBAutomation = HwDBAutomation.None; //DB 자동화를 의미합니다. XML을 수정합니다
            TableName = ""; // 자동화될 DB 테이블명을 입력합니다. DB자동화 값이 있는경우 필수 입력 
            UseHistory = false; //이력 테이블을 생성합니다.
        }
        #endregion

        #region 속성정의

        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(1, IsRequired = true)]
        public bool UseRecord
        {
            get { return _UseRecord; }
            // Same pattern as the other setters: the flag is stored once it differs, and a change
            // is recorded only when ChangeObjectDetail agrees.
            set { if(_UseRecord != value){ if(ChangeObjectDetail(_UseRecord, value)) SetChanged("UseRecord", _UseRecord, value); _UseRecord = value;} }
        }

        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(2, IsRequired = true)]
        public AddressData RecordStartAddress
        {
            get { return _RecordStartAddress; }
            set { if(_RecordStartAddress != value){ if(ChangeObjectDetail(_RecordStartAddress, value)) SetChanged("RecordStartAddress", _RecordStartAddress, value); _RecordStartAddress = value;} }
        }

        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(3, IsRequired = true)]
        public AddressData RecordStopAddress
        {
            get { return _RecordStopAddress; }
            set { if(_RecordStopAddress != value){ if(ChangeObjectDetail(_RecordStopAddress, value)) SetChanged("RecordStopAddress", _RecordStopAddress, value); _RecordStopAddress = value;} }
        }

        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(4, IsRequired = true)]
        public RecordSaveLocation SaveLocation
        {
            get { return _SaveLocation; }
            set { if(_SaveLocation != value){ if(ChangeObjectDetail(_SaveLocation, value)) SetChanged("SaveLocation", _SaveLocation, value); _SaveLocation = value;} }
        }

        /// <summary>
        /// The five detail properties, from RecordScreenSize through MovieCaptureScreenSize, share
        /// the description "[녹화 상세 설정]" (recording detail settings) as a shared label. Their
        /// Category is still empty.
        /// </summary>
        [CategoryAttribute(""), DescriptionAttribute("[녹화 상세 설정]"), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(5, IsRequired = true)]
        public RecordScreenSizes RecordScreenSize
        {
            get { return _RecordScreenSize; }
            set { if(_RecordScreenSize != value){ if(ChangeObjectDetail(_RecordScreenSize, value)) SetChanged("RecordScreenSize", _RecordScreenSize, value); _RecordScreenSize = value;} }
        }

        [CategoryAttribute(""), DescriptionAttribute("[녹화 상세 설정]"), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(6, IsRequired = true)]
        public RecordFrameCounts RecordFrameCount
        {
            get { return _RecordFrameCount; }
            set { if(_RecordFrameCount != value){ if(ChangeObjectDetail(_RecordFrameCount, value)) SetChanged("RecordFrameCount", _RecordFrameCount, value); _RecordFrameCount = value;} }
        }

        [CategoryAttribute(""), DescriptionAttribute("[녹화 상세 설정]"), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(7, IsRequired = true)]
        public RecordBitRates RecordBitRate
        {
            get { return _RecordBitRate; }
            set { if(_RecordBitRate != value){ if(ChangeObjectDetail(_RecordBitRate, value)) SetChanged("RecordBitRate", _RecordBitRate, value); _RecordBitRate = value;} }
        }

        [CategoryAttribute(""), DescriptionAttribute("[녹화 상세 설정]"), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(8, IsRequired = true)]
        public RecordMovieScreenSizes PreviewScreenSize
        {
            // Preview and movie-capture sizes use RecordMovieScreenSizes, while RecordScreenSize
            // uses RecordScreenSizes. Code that converts between them must treat them as separate
            // enum types.
            get { return _PreviewScreenSize; }
            set { if(_PreviewScreenSize != value){ if(ChangeObjectDetail(_PreviewScreenSize, value)) SetChanged("PreviewScreenSize", _PreviewScreenSize, value); _PreviewScreenSize = value;} }
        }

        [CategoryAttribute(""), DescriptionAttribute("[녹화 상세 설정]"), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(9, IsRequired = true)]
        public RecordMovieScreenSizes MovieCaptureScreenSize
        {
            get { return _MovieCaptureScreenSize; }
            set { if(_MovieCaptureScreenSize != value){ if(ChangeObjectDetail(_MovieCaptureScreenSize, value)) SetChanged("MovieCaptureScreenSize", _MovieCaptureScreenSize, value); _MovieCaptureScreenSize = value;} }
        }


        #endregion

        #region 메서드정의
        /// <summary>
        /// Restores SaveLocation Internal, QCIF for all three screen sizes, Frame15 and KB256. This
        /// matches the field initializers one by one.
        /// </summary>
        public override void InitProperty()
        {
            _UseRecord = false;
            _RecordStartAddress = null;
            _RecordStopAddress = null;
            _SaveLocation = RecordSaveLocation.Internal;
            _RecordScreenSize = RecordScreenSizes.QCIF;
            _RecordFrameCount = RecordFrameCounts.Frame15;
            _RecordBitRate = RecordBitRates.KB256;
            _PreviewScreenSize = RecordMovieScreenSizes.QCIF;
            _MovieCaptureScreenSize = RecordMovieScreenSizes.QCIF;

            //기본값을 정의하는 영역입니다.
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            // Uses typeof(MultimediaRecordInfo), so AllProperty describes these nine properties
            // and none of MultimediaVideo's.
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(MultimediaRecordInfo));
        }
        #endregion
               
    }
    
    /// <summary>
    /// Title bar display options. Five bool switches, a description string and a CharDisplay are
    /// serialized as members 1 to 7.
    /// </summary>
    [Serializable]
    [ProtoContract]
	public class MultimediaTitleBarInfo : HwCommStruct
    {

        #region 변수선언
        bool _UseTitleBar = false;
        bool _ViewFileNumber = false;
        bool _ViewMoiveFileLocation = false;
        bool _ViewFileName = false;
        bool _ViewDesc = false;
        /// <summary>
        /// Starts as the empty string rather than null, so Desc can be read as a string without a
        /// null check until someone assigns null.
        /// </summary>
        string _Desc = "";
        CharDisplay _TextInfo = null;

        #endregion

        #region 생성자 (초기화)
        public MultimediaTitleBarInfo()
            : base()
        {  
            StructID = 43310; //구조체 ID를 신규 입력합니다 
            ProductID = "SmartDesigner"; //제품명을 입력합니다. 일반적인 경우 변하지 않습니다 
            StructVariable = "MultimediaTitleBarInfo";
            StructName = "오브젝트 - 멀티미디어 - 타이틀바 정보"; //구조체 이름을 입력합니다 
            StructDescription = ""; // 구조체에 대한 설명을 입력합니다. 
            Version = 1; // 버전을 의미합니다. 구조체 버전을 변경하려면 해당값을 변경합니다 
            UseDBAutomation = HwDBAutomation.None; //DB 자동화를 의미합니다. XML을 수정합니다
            TableName = ""; // 자동화될 DB 테이블명을 입력합니다. DB자동화 값이 있는경우 필수 입력 
            UseHistory = false; //이력 테이블을 생성합니다.
        }
        #endregion

        #region 속성정의

        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(1, IsRequired = true)]
        public bool UseTitleBar
        {
            get { return _UseTitleBar; }
            set { if(_UseTitleBar != value){ if(ChangeObjectDetail(_UseTitleBar, value)) SetChanged("UseTitleBar", _UseTitleBar, value); _UseTitleBar = value;} }
        }

        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(2, IsRequired = true)]
        public bool ViewFileNumber
        {
            get { return _ViewFileNumber; }
            set { if(_ViewFileNumber != value){ if(ChangeObjectDetail(_ViewFileNumber, value)) SetChanged("ViewFileNumber", _ViewFileNumber, value); _ViewFileNumber = value;} }
        }

        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(3, IsRequired = true)]
        public bool ViewMoiveFileLocation
        {
            get { return _ViewMoiveFileLocation; }
            set { if(_ViewMoiveFileLocation != value){ if(ChangeObjectDetail(_ViewMoiveFileLocation, value)) SetChanged("ViewMoiveFileLocation", _ViewMoiveFileLocation, value); _ViewMoiveFileLocation = value;} }
        }

        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(4, IsRequired = true)]
        public bool ViewFileName
        {
            get { return _ViewFileName; }
            set { if(_ViewFileName != value){ if(ChangeObjectDetail(_ViewFileName, value)) SetChanged("ViewFileName", _ViewFileName, value); _ViewFileName = value;} }
        }

        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(5, IsRequired = true)]
        public bool ViewDesc
        {
            get { return _ViewDesc; }
            set { if(_ViewDesc != value){ if(ChangeObjectDetail(_ViewDesc, value)) SetChanged("ViewDesc", _ViewDesc, value); _ViewDesc = value;} }
        }

        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(6, IsRequired = true)]
        public string Desc
        {
            get { return _Desc; }
            // string != compares contents, so assigning an equal string from another source is not
            // treated as a change.
            set { if(_Desc != value){ if(ChangeObjectDetail(_Desc, value)) SetChanged("Desc", _Desc, value); _Desc = value;} }
        }


        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(7, IsRequired = true)]
        public CharDisplay TextInfo
        {
            get { return _TextInfo; }
            // Follows the reference-typed pattern: null by default, with replacement detected by
            // the != operator of CharDisplay.
            set { if(_TextInfo != value){ if(ChangeObjectDetail(_TextInfo, value)) SetChanged("TextInfo", _TextInfo, value); _TextInfo = value;} }
        }


        #endregion

        #region 메서드정의
        /// <summary>
        /// Desc goes back to "" and TextInfo to null, both written straight to the fields.
        /// ClearChanged then drops any pending change state.
        /// </summary>
        public override void InitProperty()
        {
            _UseTitleBar = false;
            _ViewFileNumber = false;
            _ViewMoiveFileLocation = false;
            _ViewFileName = false;
            _ViewDesc = false;
            _Desc = "";
            _TextInfo = null;

            //기본값을 정의하는 영역입니다.
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(MultimediaTitleBarInfo));
        }
        #endregion
               
    }

    /// <summary>
    /// Derives from GraphicsCommStruct instead of HwCommStruct, and it is the only class here that
    /// also sets a Mode in its constructor.
    /// </summary>
    [Serializable]
    [ProtoContract]
	public class GraphicTableList : GraphicsCommStruct
    {

        #region 변수선언
        GraphicsLayer _GraphicLayer = null;
        CommonSetting _Common = null;
        TableSetting _Table = null;
        AddressData _Address = null;
        /// <summary>
        /// Being a byte, AddressSize can only hold 0 to 255. A larger value cannot be assigned
        /// without an explicit cast, which would wrap it.
        /// </summary>
        byte _AddressSize = 0;
        CharDisplay _CharDisplay = null;
        NumberExpressionType _NumberDefault = null;

        #endregion

        #region 생성자 (초기화)
        public GraphicTableList()
            : base()
        {  
            StructID = 43311; //구조체 ID를 신규 입력합니다 
            ProductID = "SmartDesigner"; //제품명을 입력합니다. 일반적인 경우 변하지 않습니다 
            StructVariable = "GraphicTableList";
            StructName = "오브젝트 - 데이터 테이블 표시기"; //구조체 이름을 입력합니다 
            StructDescription = ""; // 구조체에 대한 설명을 입력합니다. 
            Version = 1; // 버전을 의미합니다. 구조체 버전을 변경하려면 해당값을 변경합니다 
            UseDBAutomation = HwDBAutomation.None; //DB 자동화를 의미합니다. XML을 수정합니다
            TableName = ""; // 자동화될 DB 테이블명을 입력합니다. DB자동화 값이 있는경우 필수 입력 
            UseHistory = false; //이력 테이블을 생성합니다.
            // The only setting not found in the other three constructors. InitProperty does not
            // touch Mode, so a reset leaves it as set here.
            Mode = GraphicsCommMode.Editing_WPFMode;
        }
        #endregion

        #region 속성정의

        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(1, IsRequired = true)]
        public GraphicsLayer GraphicLayer
        {
            get { return _GraphicLayer; }
            set { if(_GraphicLayer != value){ if(ChangeObjectDetail(_GraphicLayer, value)) SetChanged("GraphicLayer", _GraphicLayer, value); _GraphicLayer = value;} }
        }

        /// <summary>
        /// The description lists security, interlock, offset and script as the extended settings
        /// grouped under Common.
        /// </summary>
        [CategoryAttribute(""), DescriptionAttribute("확장설정 - 보안,인터락,옵셋,스크립트"), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(2, IsRequired = true)]
        public CommonSetting Common
        {
            get { return _Common; }
            set { if(_Common != value){ if(ChangeObjectDetail(_Common, value)) SetChanged("Common", _Common, value); _Common = value;} }
        }

        [CategoryAttribute(""), DescriptionAttribute("[표서식 탭] 설정 정보"), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(3, IsRequired = true)]
        public TableSetting Table
        {
            get { return _Table; }
            set { if(_Table != value){ if(ChangeObjectDetail(_Table, value)) SetChanged("Table", _Table, value); _Table = value;} }
        }

        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(4, IsRequired = true)]
        public AddressData Address
        {
            get { return _Address; }
            set { if(_Address != value){ if(ChangeObjectDetail(_Address, value)) SetChanged("Address", _Address, value); _Address = value;} }
        }

        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(5, IsRequired = true)]
        public byte AddressSize
        {
            get { return _AddressSize; }
            // A byte is compared by value. Setting 0 on a fresh object does nothing, while setting
            // 8 passes the check and consults ChangeObjectDetail(0, 8).
            set { if(_AddressSize != value){ if(ChangeObjectDetail(_AddressSize, value)) SetChanged("AddressSize", _AddressSize, value); _AddressSize = value;} }
        }

        [CategoryAttribute(""), DescriptionAttribute("[문자탭] 설정 정보"), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(6, IsRequired = true)]
        public CharDisplay CharDisplay
        {
            get { return _CharDisplay; }
            set { if(_CharDisplay != value){ if(ChangeObjectDetail(_CharDisplay, value)) SetChanged("CharDisplay", _CharDisplay, value); _CharDisplay = value;} }
        }

        [CategoryAttribute(""), DescriptionAttribute("숫자형태, 숫자개수, 소수점이하 개수, 0으로 채우기"), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(7, IsRequired = true)]
        public NumberExpressionType NumberDefault
        {
            get { return _NumberDefault; }
            set { if(_NumberDefault != value){ if(ChangeObjectDetail(_NumberDefault, value)) SetChanged("NumberDefault", _NumberDefault, value); _NumberDefault = value;} }
        }


        #endregion

        #region 메서드정의
        /// <summary>
        /// Resets all seven members to null or 0. This leaves Mode and the identity fields from the
        /// constructor as they were.
        /// </summary>
        public override void InitProperty()
        {
            _GraphicLayer = null;
            _Common = null;
            _Table = null;
            _Address = null;
            _AddressSize = 0;
            _CharDisplay = null;
            _NumberDefault = null;

            //기본값을 정의하는 영역입니다.
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            // Property information is taken for GraphicTableList itself, matching the pattern of
            // the other three classes.
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicTableList));
        }
        #endregion
               
    }
    
}
