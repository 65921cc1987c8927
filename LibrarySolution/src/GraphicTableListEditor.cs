/*
 * Stores the settings of a data-table editor graphic object: layer, common, keypad, table, text
 * and number-format settings plus an address and an address size, under protobuf tags 1 to 8.
 * Every public setter skips equal values, lets ChangeObjectDetail decide whether SetChanged is
 * called, and then stores the value. InitProperty resets all eight fields to null or zero and ends
 * with ClearChanged. MakeProperty registers this type's property metadata.
 */
using sydetro.Type;
using System;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows;
using sydetro;
using ProtoBuf;

namespace LibrarySolution
{
    /// <summary>
    /// 테이블 리스트 편집기
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class GraphicTableListEditor : GraphicsCommStruct
    {
        /// <summary>
        /// Every field starts as null or 0, so each settings object must be assigned before use.
        /// </summary>
        private GraphicsLayer _GraphicLayer = null;
        private CommonSetting _Common = null;
        private KeypadSetting _KeyPadInfo = null;
        private TableSetting _Table = null;
        private AddressData _Address = null;
        /// <summary>
        /// A byte, so AddressSize ranges from 0 to 255.
        /// </summary>
        private byte _AddressSize = 0;
        private CharDisplay _CharDisplay = null;
        private NumberExpressionType _NumberDefault = null;

        public GraphicTableListEditor()
        {
            // StructID 43312 with Version 1, unlike the Version 8 of the two file objects.
            StructID = 43312;
            ProductID = "SmartDesigner";
            StructVariable = "GraphicTableListEditor";
            StructName = "오브젝트 - 데이터 테이블 편집기";
            StructDescription = "";
            Version = 1;

            UseDBAutomation = HwDBAutomation.H_DBAutomation;
            TableName = "";
            UseHistory = false;

            Mode = GraphicsCommMode.Editing_WPFMode;
        }


        /// <summary>
        /// For class-typed properties, != is a reference test unless overloaded, so reassigning the
        /// same instance is ignored. The field is updated whether or not ChangeObjectDetail returns
        /// true.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        ///오브젝트와 관련된 정보
        [ProtoMember(1, IsRequired = true)]
        public GraphicsLayer GraphicLayer { get { return _GraphicLayer; } set { if (_GraphicLayer != value) { if (ChangeObjectDetail(_GraphicLayer, value)) SetChanged("GraphicLayer", _GraphicLayer, value); _GraphicLayer = value; } } }

        [Category("")]
        [Description("확장설정 - 보안,인터락,옵셋,스크립트")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public CommonSetting Common { get { return _Common; } set { if (_Common != value) { if (ChangeObjectDetail(_Common, value)) SetChanged("Common", _Common, value); _Common = value; } } }

        [Category("")]
        [Description("[키패드 탭] 설정 정보")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public KeypadSetting KeyPadInfo { get { return _KeyPadInfo; } set { if (_KeyPadInfo != value) { if (ChangeObjectDetail(_KeyPadInfo, value)) SetChanged("KeyPadInfo", _KeyPadInfo, value); _KeyPadInfo = value; } } }

        [Category("")]
        [Description("[표서식 탭] 설정 정보")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public TableSetting Table { get { return _Table; } set { if (_Table != value) { if (ChangeObjectDetail(_Table, value)) SetChanged("Table", _Table, value); _Table = value; } } }

        
        /// <summary>
        /// Address and AddressSize are separate tags 5 and 6, and changing either one is recorded
        /// on its own.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public AddressData Address { get { return _Address; } set { if (_Address != value) { if (ChangeObjectDetail(_Address, value)) SetChanged("Address", _Address, value); _Address = value; } } }


        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public byte AddressSize { get { return _AddressSize; } set { if (_AddressSize != value) { if (ChangeObjectDetail(_AddressSize, value)) SetChanged("AddressSize", _AddressSize, value); _AddressSize = value; } } }

        [Category("")]
        [Description("[문자탭] 설정 정보")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public CharDisplay CharDisplay { get { return _CharDisplay; } set { if (_CharDisplay != value) { if (ChangeObjectDetail(_CharDisplay, value)) SetChanged("CharDisplay", _CharDisplay, value); _CharDisplay = value; } } }

        /// <summary>
        /// Tags 1 to 8 are the stored layout; renumbering any of them would break reading
        /// previously saved data.
        /// </summary>
        [Category("")]
        [Description("숫자형태, 숫자개수, 소수점이하 개수, 0으로 채우기")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public NumberExpressionType NumberDefault { get { return _NumberDefault; } set { if (_NumberDefault != value) { if (ChangeObjectDetail(_NumberDefault, value)) SetChanged("NumberDefault", _NumberDefault, value); _NumberDefault = value; } } }


        /// <summary>
        /// Writes fields directly, skipping setters and change recording; the values equal the
        /// field initializers.
        /// </summary>
        public override void InitProperty()
        {
            _GraphicLayer = null;
            _Common = null;          
            _KeyPadInfo = null;
            _Table = null;
            _Address = null;
            _AddressSize = 0;
            _CharDisplay = null;
            _NumberDefault = null;

            // Called only after all eight fields are reset.
            ClearChanged();
        }



        /// <summary>
        /// typeof names this class; keep it in step if the class is renamed or copied.
        /// </summary>
        protected override void MakeProperty() { AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicTableListEditor)); }
    }
}
