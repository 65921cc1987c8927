/*
 * Stores one project screen: its type, number, size, title, start and master-overlap flags,
 * overlap screen list, fill, contained graphics objects, scheduler item and show/hide script
 * settings. Every setter ignores unchanged values and reports real ones to the base class change
 * record. The two list properties also report changes made inside them through callbacks wired in
 * InitProperty. InitProperty must run before those lists are used, since their fields start null,
 * and it ends by clearing the change record. The constructor sets identity values and database
 * automation options instead of an editing mode.
 */
using ProtoBuf;
using sydetro.Type;
using System;
using System.ComponentModel;

namespace LibrarySolution {
    ///<summary>ProjectData - 화면 정보</summary>
    [Serializable]
    [ProtoContract]
    public class ScreenData : HwCommStruct 
    {
        ///<summary>0:미지정, 1:베이스, 2:윈도우, 3:오버랩, 4:키윈도우</summary>
        [Category("")]
        [Description("0:미지정, 1:베이스, 2:윈도우, 3:오버랩, 4:키윈도우")]
        [Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public ScreenType Type { 
            get{ return _Type; } 
            // The type is compared with != as an enum value, and the numeric codes in the
            // description are not checked here.
            set{ if(_Type != value) { if( ChangeObjectDetail(_Type, value) ) SetChanged( "Type", _Type, value ); _Type = value; }}}

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public int ScreenNo
        { 
            get{ return _ScreenNo; } 
            // Any int is accepted, including zero and negatives, and no range or uniqueness check
            // is made here.
            set{ if(_ScreenNo != value) { if( ChangeObjectDetail(_ScreenNo, value) ) SetChanged( "ScreenNo", _ScreenNo, value ); _ScreenNo = value; }}}

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public int ScreenWidth
        { 
            get{ return _ScreenWidth; } 
            // Like ScreenHeight, this takes any int, and 0 is the initial value and is not
            // rejected.
            set{ if(_ScreenWidth != value) { if( ChangeObjectDetail(_ScreenWidth, value) ) SetChanged( "ScreenWidth", _ScreenWidth, value ); _ScreenWidth = value; }}}

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public int ScreenHeight
        { 
            get{ return _ScreenHeight; } 
            // ScreenWidth and ScreenHeight are set one at a time, so a resize logs two separate
            // changes.
            set{ if(_ScreenHeight != value) { if( ChangeObjectDetail(_ScreenHeight, value) ) SetChanged( "ScreenHeight", _ScreenHeight, value ); _ScreenHeight = value; }}}

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public string ScreenTitle
        { 
            get{ return _ScreenTitle; } 
            // String != compares contents, so assigning an equal string held in a different
            // instance changes nothing, while null differs from the initial empty string and is
            // recorded.
            set{ if(_ScreenTitle != value) { if( ChangeObjectDetail(_ScreenTitle, value) ) SetChanged( "ScreenTitle", _ScreenTitle, value ); _ScreenTitle = value; }}}

        ///<summary>[베이스화면만 사용] 본체 켜진(다운로드) 후, 처음 보여지는 화면인지 여부</summary>
        [Category("")]
        [Description("[베이스화면만 사용] 본체 켜진(다운로드) 후, 처음 보여지는 화면인지 여부")]
        [Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public bool isStartScreen
        { 
            get{ return _isStartScreen; } 
            // The base-screen restriction in the summary is not checked by this setter.
            set{ if(_isStartScreen != value) { if( ChangeObjectDetail(_isStartScreen, value) ) SetChanged( "isStartScreen", _isStartScreen, value ); _isStartScreen = value; }}}

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public string Description
        { 
            get{ return _Description; } 
            set{ if(_Description != value) { if( ChangeObjectDetail(_Description, value) ) SetChanged( "Description", _Description, value ); _Description = value; }}}

        ///<summary>[베이스화면만 사용]</summary>
        [Category("")]
        [Description("[베이스화면만 사용]")]
        [Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public int RankAuth
        { 
            get{ return _RankAuth; } 
            // This starts at 1, not 0, in both the field initializer and InitProperty.
            set{ if(_RankAuth != value) { if( ChangeObjectDetail(_RankAuth, value) ) SetChanged( "RankAuth", _RankAuth, value ); _RankAuth = value; }}}

        ///<summary>{데브존과 협의 필요_본체에서 해당 변수 사용 안함}  윈도우 화면 일경우 로그인 화면 여부</summary>
        [Category("")]
        [Description("{데브존과 협의 필요_본체에서 해당 변수 사용 안함} 윈도우 화면 일경우 로")]
        [Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(9, IsRequired = true)]
        public bool IsLocalWindows
        { 
            get{ return _IsLocalWindows; } 
            set{ if(_IsLocalWindows != value) { if( ChangeObjectDetail(_IsLocalWindows, value) ) SetChanged( "IsLocalWindows", _IsLocalWindows, value ); _IsLocalWindows = value; }}}

        ///<summary>마스터 화면 번호</summary>
        [Category("")]
        [Description("마스터 화면 번호")]
        [Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public int MasterOverlabScreenNo
        { 
            get{ return _MasterOverlabScreenNo; } 
            // This number and isMasterOverlabScreen are stored independently, and setting one does
            // not update the other.
            set{ if(_MasterOverlabScreenNo != value) { if( ChangeObjectDetail(_MasterOverlabScreenNo, value) ) SetChanged( "MasterOverlabScreenNo", _MasterOverlabScreenNo, value ); _MasterOverlabScreenNo = value; }}}

        ///<summary>현재 화면이 마스터 오버랩인지 확인 합니다.</summary>
        [Category("")]
        [Description("현재 화면이 마스터 오버랩인지 확인 합니다.")]
        [Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(11, IsRequired = true)]
        public bool isMasterOverlabScreen
        { 
            get{ return _isMasterOverlabScreen; } 
            set{ if(_isMasterOverlabScreen != value) { if( ChangeObjectDetail(_isMasterOverlabScreen, value) ) SetChanged( "isMasterOverlabScreen", _isMasterOverlabScreen, value ); _isMasterOverlabScreen = value; }}}

        ///<summary>[베이스화면만 사용] 베이스화면에 설정된 오버랩 화면 번호 배열.</summary>
        [Category("")]
        [Description("[베이스화면만 사용] 베이스화면에 설정된 오버랩 화면 번호 배열.")]
        [Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(12, IsRequired = true)]
        public HwCommList<int> OverLabScreenNo
        { 
            get{ return _OverLabScreenNo; } 
            // Assigning a different list object records the swap, but this setter does not attach
            // the PropertiChange callback that InitProperty puts on the list it creates.
            set{ if(_OverLabScreenNo != value) { if( ChangeObjectDetail(_OverLabScreenNo, value) ) SetChanged( "OverLabScreenNo", _OverLabScreenNo, value ); _OverLabScreenNo = value; }}}

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(13, IsRequired = true)]
        public FillSetting Fill
        { 
            get{ return _Fill; } 
            set{ if(_Fill != value) { if( ChangeObjectDetail(_Fill, value) ) SetChanged( "Fill", _Fill, value ); _Fill = value; }}}

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(14, IsRequired = true)]
        public HwCommList<GraphicsCommStruct> AllObjects
        { 
            get{ return _AllObjects; } 
            // As with OverLabScreenNo, only whole-list replacement is seen here, and edits inside
            // the list reach SetChanged through the callback set in InitProperty.
            set{ if(_AllObjects != value) { if( ChangeObjectDetail(_AllObjects, value) ) SetChanged( "AllObjects", _AllObjects, value ); _AllObjects = value; }}}

        ///<summary>[베이스 화면만 사용] 현재 베이스 화면이 활성화된 경우, 조건만족 시 스크립트 실행 조건 정보</summary>
        [Category("")]
        [Description("[베이스 화면만 사용] 현재 베이스 화면이 활성화된 경우, 조건만족 시 스크")]
        [Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(15, IsRequired = true)]
        public SchedulerItem SchedulerItem
        { 
            get{ return _SchedulerItem; } 
            set{ if(_SchedulerItem != value) { if( ChangeObjectDetail(_SchedulerItem, value) ) SetChanged( "SchedulerItem", _SchedulerItem, value ); _SchedulerItem = value; }}}

        ///<summary>베이스 화면만 사용</summary>
        [Category("")]
        [Description("베이스 화면만 사용")]
        [Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(16, IsRequired = true)]
        public bool UseShowScript
        { 
            // Each Use flag is stored apart from its script number, and the setters do not link
            // them, so a script number can be kept while its flag is false.
            get{ return _UseShowScript; } 
            set{ if(_UseShowScript != value) { if( ChangeObjectDetail(_UseShowScript, value) ) SetChanged( "UseShowScript", _UseShowScript, value ); _UseShowScript = value; }}}

        ///<summary>베이스 화면만 사용</summary>
        [Category("")]
        [Description("베이스 화면만 사용")]
        [Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(17, IsRequired = true)]
        public int ShowScriptNo
        { 
            get{ return _ShowScriptNo; } 
            set{ if(_ShowScriptNo != value) { if( ChangeObjectDetail(_ShowScriptNo, value) ) SetChanged( "ShowScriptNo", _ShowScriptNo, value ); _ShowScriptNo = value; }}}

        ///<summary>베이스 화면만 사용</summary>
        [Category("")]
        [Description("베이스 화면만 사용")]
        [Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(18, IsRequired = true)]
        public bool UseHideScript
        { 
            get{ return _UseHideScript; } 
            set{ if(_UseHideScript != value) { if( ChangeObjectDetail(_UseHideScript, value) ) SetChanged( "UseHideScript", _UseHideScript, value ); _UseHideScript = value; }}}

        ///<summary>베이스 화면만 사용</summary>
        [Category("")]
        [Description("베이스 화면만 사용")]
        [Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(19, IsRequired = true)]
        public int HideScirptNo
        { 
            // This is serialized as tag 19, the highest here, so new members need tags above 19 to
            // keep earlier data readable.
            get{ return _HideScirptNo; } 
            set{ if(_HideScirptNo != value) { if( ChangeObjectDetail(_HideScirptNo, value) ) SetChanged( "HideScirptNo", _HideScirptNo, value ); _HideScirptNo = value; }}}


        /// <summary>
        /// The initial values below are repeated in InitProperty, so a change to one must be made
        /// in both, or a reset object will differ from a newly constructed one.
        /// </summary>
        ScreenType _Type = ScreenType.BaseWindow;

        int _ScreenNo = 0;

        int _ScreenWidth = 0;

        int _ScreenHeight = 0;

        string _ScreenTitle = "";

        bool _isStartScreen = false;

        string _Description = "";

        /// <summary>
        /// RankAuth starts at 1 and IsLocalWindows starts true, unlike the zero and false defaults
        /// around them.
        /// </summary>
        int _RankAuth = 1;

        bool _IsLocalWindows = true;

        int _MasterOverlabScreenNo = 0;

        bool _isMasterOverlabScreen = false;

        /// <summary>
        /// This is null until InitProperty replaces it with a new list.
        /// </summary>
        HwCommList<int> _OverLabScreenNo = null;

        /// <summary>
        /// Unlike the two lists, _Fill and _SchedulerItem are not created by InitProperty and
        /// remain null until assigned.
        /// </summary>
        FillSetting _Fill = null;

        HwCommList<GraphicsCommStruct> _AllObjects = null;

        SchedulerItem _SchedulerItem = null;

        bool _UseShowScript = false;

        int _ShowScriptNo = 0;

        bool _UseHideScript = false;

        int _HideScirptNo = 0;


        /// <summary>
        /// Sets fixed identity values and the UseDBAutomation, TableName and UseHistory options
        /// rather than the editing Mode the shape classes set, and TableName is left empty.
        /// </summary>
        public ScreenData() {
        		StructID = 43208;
        		ProductID = "SmartDesigner";
        		StructVariable = "ScreenData";
        		StructName = "ProjectData - 화면 정보";
        		StructDescription = "베이스 화면 / 윈도우 화면 / 오버랩 화면 / 키윈도우 화면";
        		Version = 1;

        		UseDBAutomation = HwDBAutomation.InsertUpdateDeleteOnly;
        		TableName = "";
        		UseHistory = false;
        }


		/// <summary>
		/// Writes fields directly, so no setter logs anything during the reset, and builds new list
		/// objects, dropping any previous lists and their contents.
		/// </summary>
		public override void InitProperty()
		{
				_Type = ScreenType.BaseWindow;
				_ScreenNo = 0;
				_ScreenWidth = 0;
				_ScreenHeight = 0;
				_ScreenTitle = "";
				_isStartScreen = false;
				_Description = "";
				_RankAuth = 1;
				_IsLocalWindows = true;
				_MasterOverlabScreenNo = 0;
				_isMasterOverlabScreen = false;
			
				// The list is created with this screen as its argument, then given a callback that
				// reports any change inside it as a change of OverLabScreenNo, passing the same
				// list as both the old and new value.
				_OverLabScreenNo = new HwCommList<int>(this);
				// The lambda reads the _OverLabScreenNo field when it runs, not when it was made,
				// so after the setter swaps lists, this callback reports whichever list the field
				// then holds.
				_OverLabScreenNo.PropertiChange = (ex) => { SetChanged( "OverLabScreenNo", _OverLabScreenNo, _OverLabScreenNo ); };
			_Fill = null;
			
				_AllObjects = new HwCommList<GraphicsCommStruct>(this);
				// This wires AllObjects the same way, and the ex argument is not used by either
				// callback.
				_AllObjects.PropertiChange = (ex) => { SetChanged( "AllObjects", _AllObjects, _AllObjects ); };

			_SchedulerItem = null;
				_UseShowScript = false;
				_ShowScriptNo = 0;
				_UseHideScript = false;
				_HideScirptNo = 0;
				// This is the last step, so nothing recorded before or during the reset survives
				// it.
				ClearChanged();
		}

        protected override void MakeProperty()
        {
                // This uses typeof(ScreenData), so a copied class must update the type here.
                AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(ScreenData));
        }
    }
}
