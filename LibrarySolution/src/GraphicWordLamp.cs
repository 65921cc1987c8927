/*
 * Holds the settings of a lamp object driven by a word address: a drawing layer, a CommonSetting
 * block, an AddressExtend, a list of script keys and a list of NumberTranser conditions. The
 * setters swap whole values and report them to the GraphicsCommStruct base. The two lists are
 * created in InitProperty with a callback, so that edits made inside a list are reported under the
 * list's own property name. Until InitProperty runs, both lists are null, because their field
 * initializers are null.
 */
using sydetro.Base;
using sydetro.Type;
using System;
using System.ComponentModel;
using System.Windows;
using ProtoBuf;

namespace LibrarySolution
{
    [Serializable]
    [ProtoContract]
    public class GraphicWordLamp : GraphicsCommStruct
    {
        /// <summary>
        ///描画レイヤー 
        /// </summary>
        private GraphicsLayer _GraphicLayer = null;
        /// <summary>
        /// 共通設定情報
        /// </summary>
        private CommonSetting _Common = null;
        /// <summary>
        /// アクセスアドレス情報
        /// </summary>
        private AddressExtend _AddressTrans = null;
        /// <summary>
        /// ユーザー条件式
        /// </summary>
        private HwCommList<int> _UserConditionScriptKey = null;
        /// <summary>
        /// ワード2/3項条件式
        /// </summary>
        private HwCommList<NumberTranser> _Conditions = null;

        /// <summary>
        /// 生成子
        /// </summary>
        public GraphicWordLamp()
            : base()
        {
            // 43259 is this lamp's StructID; the bit lamp uses 43258 with the same database
            // settings below.
            StructID = 43259;
            ProductID = @"SmartDesigner";
            StructVariable = @"GraphicWordLamp";
            StructName = @"오브젝트 - 램프 - 워드";
            StructDescription = @"";
            Version = 1;
            UseDBAutomation = HwDBAutomation.ViewObject;
            TableName = @"";
            UseHistory = false;
            Mode = GraphicsCommMode.Editing_WPFMode;
        }
        [Category(@"")]
        [Description(@"")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public GraphicsLayer GraphicLayer
        {
            set
            {
                if (_GraphicLayer != value)
                {
                    if (ChangeObjectDetail(_GraphicLayer, value)) SetChanged("GraphicLayer", _GraphicLayer, value);
                    _GraphicLayer = value;
                }
            }
            get
            {

                return _GraphicLayer;
            }
        }

        [Category(@"")]
        [Description(@"확장설정 - 보안,인터락,옵셋,스크립트")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public CommonSetting Common
        {
            set
            {
                if (_Common != value)
                {
                    if (ChangeObjectDetail(_Common, value)) SetChanged("Common", _Common, value);
                    _Common = value;
                }
            }
            get
            {

                return _Common;
            }
        }

        [Category(@"")]
        [Description(@"")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public AddressExtend AddressTrans
        {
            set
            {
                if (_AddressTrans != value)
                {
                    if (ChangeObjectDetail(_AddressTrans, value)) SetChanged("AddressTrans", _AddressTrans, value);
                    _AddressTrans = value;
                }
            }
            get
            {

                return _AddressTrans;
            }
        }

        [Category(@"")]
        [Description(@"")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public HwCommList<int> UserConditionScriptKey
        {
            set
            {
                // This compares list references, so assigning a different list with the same items
                // still counts, while adding an item to the current list never reaches this
                // setter.
                if (_UserConditionScriptKey != value)
                {
                    // A list assigned here is stored as given; this setter attaches no
                    // PropertiChange callback to it.
                    if (ChangeObjectDetail(_UserConditionScriptKey, value)) SetChanged("UserConditionScriptKey", _UserConditionScriptKey, value);
                    _UserConditionScriptKey = value;
                }
            }
            get
            {

                return _UserConditionScriptKey;
            }
        }

        [Category(@"")]
        [Description(@"워드 2/3항 조건설정 정보")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public HwCommList<NumberTranser> Conditions
        {
            set
            {
                if (_Conditions != value)
                {
                    if (ChangeObjectDetail(_Conditions, value)) SetChanged("Conditions", _Conditions, value);
                    _Conditions = value;
                }
            }
            get
            {

                return _Conditions;
            }
        }

        /// <summary>
        /// The order matters: it resets the references, builds each list with this object as its
        /// owner, attaches the callbacks, and only then clears changes, so the new lists begin with
        /// nothing recorded.
        /// </summary>
        public override void InitProperty()
        {
            _GraphicLayer = null;
            _Common = null;
            _AddressTrans = null;
            _UserConditionScriptKey = new HwCommList<int>(this);
            // The callback's argument is ignored; any change the list reports becomes one
            // SetChanged call for the property named UserConditionScriptKey.
            _UserConditionScriptKey.PropertiChange = ex =>
            {
// The same list is passed as old and new because the list is changed in place, so no separate
// earlier value exists.
SetChanged("UserConditionScriptKey", _UserConditionScriptKey, _UserConditionScriptKey);
            };
            // This is built and hooked in the same way as the key list, so edits to the conditions
            // are reported under the name Conditions.
            _Conditions = new HwCommList<NumberTranser>(this);
            _Conditions.PropertiChange = ex =>
            {
SetChanged("Conditions", _Conditions, _Conditions);
            };
            // Runs after both lists and their callbacks exist, so any change recorded while they
            // were being built is cleared as well.
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            // AllProperty comes from GraphicWordLamp's own five ProtoMember properties, including
            // the two list-typed ones.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicWordLamp));
        }
    }
}
