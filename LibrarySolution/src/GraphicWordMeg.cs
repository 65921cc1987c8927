/*
 * Defines the serializable settings of a word-message object and of the per-state entries it
 * holds. GraphicWordMeg keeps its layer, common settings and address. It also keeps a choice
 * between direct and state display, a state counter, a list of GraphicWordMegConditions and a list
 * of integer script keys. Each condition entry pairs a NumberTranser condition with text and
 * background colors and a blink setting. Both classes use the same compare, ChangeObjectDetail,
 * SetChanged and assign order in their setters, and they persist colors as ARGB integers through
 * private properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;
using System.Windows.Media;
using sydetro.Type;
using LibrarySolution;
namespace LibrarySolution
{
    /// <summary>
    /// 워드 메시지 출력
    /// </summary>
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class GraphicWordMeg : GraphicsCommStruct
    {
        /// <summary>
        /// 컨트롤을 표시할 레이어
        /// </summary>     
        private GraphicsLayer _GraphicLayer = null;
        /// <summary>
        /// Reference comparison with != means re-assigning the same layer instance records nothing.
        /// </summary>
        [Category(""), Description(""),Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMember(1,IsRequired=true)]
        public GraphicsLayer GraphicLayer
        {
            get
            {
                return _GraphicLayer;
            }
            set 
            {                
                if(_GraphicLayer != value)
                {
                    // The field is assigned whether or not ChangeObjectDetail approves the change;
                    // SetChanged sees the old value because it runs first.
                    if (ChangeObjectDetail(_GraphicLayer, value))
                        SetChanged("GraphicLayer", _GraphicLayer, value);
                    _GraphicLayer = value;
                }                
            }
        }
        /// <summary>
        /// 보안, 인터락, 옵셋, 스크립트
        /// </summary>     
        private CommonSetting _Common = null;
        [Category(""), Description("확장설정 - 보안,인터락,옵셋,스크립트"), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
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
                    if (ChangeObjectDetail(_Common, value))
                        SetChanged("Common", _Common, value);
                    _Common = value;
                }                
            }
        }
        /// <summary>
        /// 통신 주소
        /// </summary>     
        private AddressExtend _Address = null;
        /// <summary>
        /// Uses AddressExtend rather than the NumberTranser that GraphicPanelRect uses for its
        /// address. It is null by default and after InitProperty.
        /// </summary>
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        public AddressExtend Address
        {
            get
            {
                return _Address;
            }
            set 
            {                
                if (_Address != value)
                {
                    if (ChangeObjectDetail(_Address, value))
                        SetChanged("Address", _Address, value);
                    _Address = value;
                }                
            }
        }
        /// <summary>
        /// 직접 상태
        /// </summary>     
        private WordMessageSelected _MegSelected = WordMessageSelected.Directness;
        /// <summary>
        /// Defaults to WordMessageSelected.Directness, which InitProperty restores.
        /// </summary>
        [Category(""), Description("직접, 상태"), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMember(4, IsRequired = true)]
        public WordMessageSelected MegSelected
        {
            get
            {
                return _MegSelected;
            }
            set 
            {                
                if (!_MegSelected.Equals(value))
                {
                    if (ChangeObjectDetail(_MegSelected, value))
                        SetChanged("MegSelected", _MegSelected, value);
                    _MegSelected = value;
                }                
            }
        }   
        /// <summary>
        /// 상태카운터
        /// </summary>     
        private int _StateCounter = 0;
        /// <summary>
        /// The setter only stores the number; Conditions is not resized or trimmed here when the
        /// counter changes, so the two values are set independently.
        /// </summary>
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int StateCounter
        {
            get
            {
                return _StateCounter;
            }
            set 
            {                
                if (!_StateCounter.Equals(value))
                {
                    if (ChangeObjectDetail(_StateCounter, value))
                        SetChanged("StateCounter", _StateCounter, value);
                    _StateCounter = value;
                }                
            }
        } 
        /// <summary>
        /// [상태탭 정보로][상태 Count만큼 만들어짐]
        /// </summary>     
        private HwCommList<GraphicWordMegConditions> _Conditions = null;
        /// <summary>
        /// Starts null from the initializer, but InitProperty replaces it with an empty list. The
        /// setter does not attach a PropertiChange callback to a list assigned through it, so only
        /// the list created in InitProperty reports edits to its contents.
        /// </summary>
        [Category(""), Description("[상태탭] 설정 정보"), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMember(6, IsRequired = true)]
        public HwCommList<GraphicWordMegConditions> Conditions
        {
            get
            {
                return _Conditions;
            }
            set 
            {                
                // Compared by reference, so swapping in a different list with equal contents still
                // passes the guard.
                if (_Conditions != value)
                {
                    if (ChangeObjectDetail(_Conditions, value))
                        SetChanged("Conditions", _Conditions, value);
                    _Conditions = value;
                }                
            }
        }
        private HwCommList<int> _UserConditionScriptKey = null;
        /// <summary>
        /// List of integer keys, protobuf field 7. It follows the same
        /// null-then-created-in-InitProperty lifecycle as Conditions.
        /// </summary>
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMember(7, IsRequired = true)]
        public HwCommList<int> UserConditionScriptKey
        {
            get
            {
                return _UserConditionScriptKey;
            }
            set
            {
                if (_UserConditionScriptKey != value)
                {
                    if (ChangeObjectDetail(_UserConditionScriptKey, value))
                        SetChanged("UserConditionScriptKey", _UserConditionScriptKey, value);
                    _UserConditionScriptKey = value;
                }
            }
        }
        /// <summary>
        /// Sets the fixed identity metadata and WPF editing mode for this object kind; the list
        /// fields stay null until InitProperty runs.
        /// </summary>
        public GraphicWordMeg()
        {
            StructID = 43275;
            ProductID = "SmartDesigner";
            StructVariable = "GraphicWordMeg";
            StructName = "오브젝트 - 워드 메세지";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = HwDBAutomation.Uninsert;
            TableName = "";
            UseHistory = false;
            Mode = GraphicsCommMode.Editing_WPFMode;
        }
        #region 프로퍼티 초기화
        /// <summary>
        /// Unlike GraphicPanelRect, this reset allocates objects: both lists are created fresh, so
        /// any list held before is dropped along with its callback.
        /// </summary>
        public override void InitProperty()
        {
            _GraphicLayer = null;
            _Common = null;
            _Address = null;
            _MegSelected = WordMessageSelected.Directness;
            _StateCounter = 0;
            // The list is constructed with this object passed in, and it is created before its
            // PropertiChange callback is assigned on the next line.
            _Conditions = new HwCommList<GraphicWordMegConditions>(this);
            // The same list is passed as both the old and the new value, because the list instance
            // stays the same when its contents change; the record names Conditions rather than a
            // before/after pair.
            _Conditions.PropertiChange = (ex) => { SetChanged("Conditions", _Conditions, _Conditions); };
            _UserConditionScriptKey = new HwCommList<int>(this);
            // Mirrors the Conditions callback, so adding or removing a script key is recorded
            // under UserConditionScriptKey.
            _UserConditionScriptKey.PropertiChange = (ex) => { SetChanged("UserConditionScriptKey", _UserConditionScriptKey, _UserConditionScriptKey); };
            // Called after both lists and callbacks are in place, so the object leaves the reset
            // with no pending changes.
            ClearChanged();
        }
        #endregion
        #region 프로퍼티 만들기
        protected override void MakeProperty()
        {
            // Builds AllProperty from GraphicWordMeg's own type, so it reflects this class's
            // members.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicWordMeg));
        }
        #endregion
    }
    /// <summary>
    /// 조건별 설정
    /// </summary>
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class GraphicWordMegConditions : HwCommStruct
    {
        /// <summary>
        /// 조건
        /// </summary>     
        private NumberTranser _Condition = null;
        /// <summary>
        /// Protobuf numbers restart at 1 because this class has its own contract. Condition starts
        /// null, so an entry has no condition value until one is assigned.
        /// </summary>
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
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
                    if (ChangeObjectDetail(_Condition, value))
                        SetChanged("Condition", _Condition, value);
                    _Condition = value;
                }                
            }
        }
        /// <summary>
        /// 글자색상
        /// </summary>     
        private System.Drawing.Color _ForeColor = System.Drawing.Color.Black;
        /// <summary>
        /// Stores ForeColor as protobuf field 2 by packing it with ToArgb. FromArgb restores it
        /// through the public setter, so loading takes the tracked path.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        private int ForeColorSerialized
        {
            get { return ForeColor.ToArgb(); }
            set { ForeColor = System.Drawing.Color.FromArgb(value); }
        }
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        public System.Drawing.Color ForeColor
        {
            get
            {
                return _ForeColor;
            }
            set 
            {                
                if (!_ForeColor.Equals(value))
                {
                    // Color.Equals also compares color names, so a loaded unnamed black is not
                    // Equal to the named Color.Black default and is treated as a change.
                    if (ChangeObjectDetail(_ForeColor, value))
                        SetChanged("ForeColor", _ForeColor, value);
                    _ForeColor = value;
                }                
            }
        }  
        /// <summary>
        /// 배경색
        /// </summary>     
        private System.Drawing.Color _BackColor = System.Drawing.Color.Black;
        /// <summary>
        /// BackColor uses protobuf field 3 in the same packed form. Both colors default to
        /// Color.Black in the initializers and in InitProperty.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        private int BackColorSerialized
        {
            get { return BackColor.ToArgb(); }
            set { BackColor = System.Drawing.Color.FromArgb(value); }
        }
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        public System.Drawing.Color BackColor
        {
            get
            {
                return _BackColor;
            }
            set 
            {                
                if (!_BackColor.Equals(value))
                {
                    if (ChangeObjectDetail(_BackColor, value))
                        SetChanged("BackColor", _BackColor, value);
                    _BackColor = value;
                }                
            }
        }  
        /// <summary>
        /// 깜빡임
        /// </summary>     
        private BlinkSetting _Blink = null;
        /// <summary>
        /// Null by default and after InitProperty; each condition entry holds its own blink
        /// setting.
        /// </summary>
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMember(4, IsRequired = true)]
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
                    if (ChangeObjectDetail(_Blink, value))
                        SetChanged("Blink", _Blink, value);
                    _Blink = value;
                }                
            }
        }  
        /// <summary>
        /// Derives from HwCommStruct rather than GraphicsCommStruct and sets no Mode. Its
        /// description ties it to the state tab of the word-message object.
        /// </summary>
        public GraphicWordMegConditions()
        {
            StructID = 43276;
            ProductID = "SmartDesigner";
            StructVariable = "GraphicWordMegConditions";
            StructName = "오브젝트 - 워드메시지 - 표시 조건 목록";
            StructDescription = "워드 메세지 오브젝트 - [상태 탭] 정보";
            Version = 1;
            UseDBAutomation = HwDBAutomation.Uninsert;
            TableName = "";
            UseHistory = false;
        }
        #region 프로퍼티 초기화
        /// <summary>
        /// Resets the four fields directly without calling the setters, then clears the change
        /// record. The values match the field initializers.
        /// </summary>
        public override void InitProperty()
        {
            _Condition = null;
            _ForeColor = System.Drawing.Color.Black;
            _BackColor = System.Drawing.Color.Black;
            _Blink = null;
            ClearChanged();
        }
        #endregion
        #region 프로퍼티 만들기
        protected override void MakeProperty()
        {
            // Builds AllProperty from GraphicWordMegConditions' own type, separately from the
            // parent object's list.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicWordMegConditions));
        }
        #endregion
    }
}
