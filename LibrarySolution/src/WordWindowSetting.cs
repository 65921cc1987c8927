/*
 * Holds the settings for a word window call, serialized under protobuf-net tags 1 to 6. It stores
 * a NumberTranser address, popup type, alignment, a list of screen-ID conditions, a condition mode
 * and a list of script keys. The two HwCommList members start null from their initializers and
 * become lists only when InitProperty runs. InitProperty also wires each list's PropertiChange
 * callback so that edits inside a list are reported through SetChanged. Assigning a whole list
 * through a setter uses reference comparison and the usual ChangeObjectDetail and SetChanged path.
 */
using sydetro.Base;
using sydetro.Type;
using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;

namespace LibrarySolution
{
    /// <summary>
    /// 워드비트 윈도우 호출 (기본탭, 확장탭 설정)
    /// </summary>
    [System.Serializable()]
    [ProtoBuf.ProtoContract()]
    public class WordWindowSetting : HwCommStruct
    {
        public WordWindowSetting() : base()
        {
            this.StructID = 43418;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "WordWindowSetting";
            this.StructName = "Function Block - 워드 윈도우호출 (기본탭 설정)";
            this.StructDescription = "워드 윈도우호출 오브젝트의 [기본탭] 설정 정보";

            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.NONE;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// The address is a NumberTranser rather than an AddressData; it starts null, and
        /// InitProperty sets it back to null.
        /// </summary>
        private LibrarySolution.NumberTranser _Address = null;
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public LibrarySolution.NumberTranser Address
        {
            get { return _Address; }
            set
            {
                if (!Object.ReferenceEquals(_Address, value))
                {
                    if (ChangeObjectDetail(_Address, value))
                        SetChanged("Address", _Address, value);
                    _Address = value;
                }
            }
        }

        private LibrarySolution.BitWindowsPopupTypes _WindowsPopupType = LibrarySolution.BitWindowsPopupTypes.Popup;
        /// <summary>
        /// 팝업, 겹침
        /// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
        [Category("")]
        [Description("팝업, 겹침")]
        [Localizable(true)]
        [Browsable(true)]
        public LibrarySolution.BitWindowsPopupTypes WindowsPopupType
        {
            get { return _WindowsPopupType; }
            set
            {
                if (!Object.Equals(_WindowsPopupType, value))
                {
                    if (ChangeObjectDetail(_WindowsPopupType, value))
                        SetChanged("WindowsPopupType", _WindowsPopupType, value);
                    _WindowsPopupType = value;
                }
            }
        }

        private LibrarySolution.WindowsAlign _WindowsAlign = LibrarySolution.WindowsAlign.TopLeft;
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public LibrarySolution.WindowsAlign WindowsAlign
        {
            get { return _WindowsAlign; }
            set
            {
                if (!Object.Equals(_WindowsAlign, value))
                {
                    if (ChangeObjectDetail(_WindowsAlign, value))
                        SetChanged("WindowsAlign", _WindowsAlign, value);
                    _WindowsAlign = value;
                }
            }
        }

        /// <summary>
        /// Null here but replaced by an empty list in InitProperty, so whether readers see null
        /// depends on whether InitProperty has run.
        /// </summary>
        private HwCommList<LibrarySolution.WordWindowsConditionInfo> _ScreenIDConditions = null;
		[ProtoBuf.ProtoMember(4, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public HwCommList<LibrarySolution.WordWindowsConditionInfo> ScreenIDConditions
        {
            get { return _ScreenIDConditions; }
            set
            {
                // A list assigned through this setter does not get the PropertiChange handler that
                // InitProperty attaches, so this class does not report later edits inside that
                // list.
                if (!Object.ReferenceEquals(_ScreenIDConditions, value))
                {
                    if (ChangeObjectDetail(_ScreenIDConditions, value))
                        SetChanged("ScreenIDConditions", _ScreenIDConditions, value);
                    _ScreenIDConditions = value;
                }
            }
        }

        /// <summary>
        /// Defaults to StateCondition both here and in InitProperty.
        /// </summary>
        private LibrarySolution.WordWindowCondition _WindowCondition = LibrarySolution.WordWindowCondition.StateCondition;
        /// <summary>
        /// true =  상태조건 / false = 직접
        /// </summary>
		[ProtoBuf.ProtoMember(5, IsRequired = true)]
        [Category("")]
        [Description("true =  상태조건 / false = 직접")]
        [Localizable(true)]
        [Browsable(true)]
        public LibrarySolution.WordWindowCondition WindowCondition
        {
            get { return _WindowCondition; }
            set
            {
                if (!Object.Equals(_WindowCondition, value))
                {
                    if (ChangeObjectDetail(_WindowCondition, value))
                        SetChanged("WindowCondition", _WindowCondition, value);
                    _WindowCondition = value;
                }
            }
        }

        /// <summary>
        /// Same lifecycle as ScreenIDConditions: null from the initializer, then a new empty list
        /// with its own handler after InitProperty.
        /// </summary>
        private HwCommList<System.Int32> _UserConditionScriptKey = null;
		[ProtoBuf.ProtoMember(6, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public HwCommList<System.Int32> UserConditionScriptKey
        {
            get { return _UserConditionScriptKey; }
            set
            {
                if (!Object.ReferenceEquals(_UserConditionScriptKey, value))
                {
                    if (ChangeObjectDetail(_UserConditionScriptKey, value))
                        SetChanged("UserConditionScriptKey", _UserConditionScriptKey, value);
                    _UserConditionScriptKey = value;
                }
            }
        }


        /// <summary>
        /// Unlike the other fields, the two lists are not reset to their initializer value of null
        /// but to new empty lists.
        /// </summary>
        public override void InitProperty()
        {
            _Address = null;
            _WindowsPopupType = LibrarySolution.BitWindowsPopupTypes.Popup;
            _WindowsAlign = LibrarySolution.WindowsAlign.TopLeft;
            // The list is constructed with this object passed in and then given a handler; the
            // handler ignores its argument and reports the list under its property name.
            _ScreenIDConditions = new HwCommList<LibrarySolution.WordWindowsConditionInfo>(this);
            _ScreenIDConditions.PropertiChange = (ex) =>
            {
                // The same list is passed as old and new value because its contents change in
                // place and no earlier copy exists to report.
                SetChanged("ScreenIDConditions", _ScreenIDConditions, _ScreenIDConditions);
            };
            _WindowCondition = LibrarySolution.WordWindowCondition.StateCondition;
            _UserConditionScriptKey = new HwCommList<System.Int32>(this);
            _UserConditionScriptKey.PropertiChange = (ex) =>
            {
                SetChanged("UserConditionScriptKey", _UserConditionScriptKey, _UserConditionScriptKey);
            };
            // ClearChanged comes after both lists and their handlers are set up, making it the
            // last step of the reset.
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(WordWindowSetting));
        }

    }
}
