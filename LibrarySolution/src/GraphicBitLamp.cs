/*
 * Holds the settings of a lamp object driven by a single address: a drawing layer, a CommonSetting
 * block, an AddressData and an integer script key. Beyond the identity fields, the constructor
 * configures the GraphicsCommStruct base with a database automation mode, a table name and history
 * turned off. Each setter records a real change through the base before storing it. InitProperty
 * returns the three references to null and the key to 0 without reporting, then clears the record.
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
    public class GraphicBitLamp : GraphicsCommStruct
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
        /// 基準アドレス
        /// </summary>
        private AddressData _Address = null;
        /// <summary>
        /// ユーザー条件式
        /// </summary>
        private int _UserConditionScriptKey = 0;

        /// <summary>
        /// 生成子
        /// </summary>
        public GraphicBitLamp()
            : base()
        {
            // 43258 is this lamp's StructID; GraphicWordLamp uses 43259.
            StructID = 43258;
            ProductID = @"SmartDesigner";
            StructVariable = @"GraphicBitLamp";
            StructName = @"오브젝트 - 램프 - 비트";
            StructDescription = @"";
            Version = 1;
            // Unlike the draw-shape classes, the lamp also sets UseDBAutomation, TableName and
            // UseHistory on the base.
            UseDBAutomation = HwDBAutomation.ViewObject;
            TableName = @"";
            // History is off for this object type, which is set here in the constructor rather
            // than per property.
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

        /// <summary>
        /// The description string shown in the property grid marks this as the lamp's base address;
        /// the getter returns the stored AddressData object itself.
        /// </summary>
        [Category(@"")]
        [Description(@"비트 디바이스 (기준 디바이스)")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public AddressData Address
        {
            set
            {
                if (_Address != value)
                {
                    if (ChangeObjectDetail(_Address, value)) SetChanged("Address", _Address, value);
                    _Address = value;
                }
            }
            get
            {

                return _Address;
            }
        }

        [Category(@"")]
        [Description(@"")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public int UserConditionScriptKey
        {
            set
            {
                // Integer comparison: setting the same key again, for example 5 over 5, is skipped
                // and records nothing.
                if (_UserConditionScriptKey != value)
                {
                    // SetChanged receives the old key before it is replaced, so the change record
                    // can still see it.
                    if (ChangeObjectDetail(_UserConditionScriptKey, value)) SetChanged("UserConditionScriptKey", _UserConditionScriptKey, value);
                    _UserConditionScriptKey = value;
                }
            }
            get
            {

                return _UserConditionScriptKey;
            }
        }

        /// <summary>
        /// Every field goes back to the value of its initializer (null, null, null and 0),
        /// bypassing the setters so that nothing is reported.
        /// </summary>
        public override void InitProperty()
        {
            _GraphicLayer = null;
            _Common = null;
            _Address = null;
            _UserConditionScriptKey = 0;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            // Gives the base the metadata of GraphicBitLamp's four ProtoMember properties.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicBitLamp));
        }
    }
}
