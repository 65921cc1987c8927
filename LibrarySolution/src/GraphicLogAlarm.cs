/*
 * Describes the alarm display object as a serializable record of five settings: layer, common
 * extended settings, table-tab settings, character display and a list of integer keys. Each setter
 * reports a change through the base class's ChangeObjectDetail/SetChanged pair before it stores
 * the new value. The constructor stamps the struct's identity metadata. InitProperty returns the
 * object to its default state and then clears the change record. MakeProperty gives the base class
 * this type's property metadata.
 */
using sydetro.Base;
using sydetro.Type;
using sydetro.Wpf;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Controls;
using System.Windows;
using sydetro.Security;

namespace LibrarySolution
{
    /// <summary>
    /// Protobuf member numbers 1 to 5 identify each property in the serialized form, so renumbering
    /// or reusing one would read previously saved data into the wrong property.
    /// </summary>
    [ProtoBuf.ProtoContract]
    [Serializable]
    public class GraphicLogAlarm : GraphicsCommStruct
    {
        /// <summary>
        /// Every setter here follows one pattern. The != check returns early when the same value is
        /// assigned. ChangeObjectDetail then decides from the old and new value whether SetChanged
        /// is called. The field is written afterwards either way, so SetChanged still sees the old
        /// value in the field.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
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
                if (_GraphicLayer != value)
                {
                    if (ChangeObjectDetail(_GraphicLayer, value)) SetChanged("GraphicLayer", _GraphicLayer, value);
                    _GraphicLayer = value;
                }
            }
        }
        GraphicsLayer _GraphicLayer = null;

        
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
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
                    if (ChangeObjectDetail(_Common, value)) SetChanged("Common", _Common, value);
                    _Common = value;
                }
            }
        }
        CommonSetting _Common = null;

        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        [Category("")]
        [Description("[표서식]탭 설정정보")]
        [Localizable(true)]
        [Browsable(true)]
        public LogAlarmTabSetting Table
        {
            get
            {
                return _Table;
            }
            set
            {
                if (_Table != value)
                {
                    if (ChangeObjectDetail(_Table, value)) SetChanged("Table", _Table, value);
                    _Table = value;
                }
            }
        }
        LogAlarmTabSetting _Table = null;

        [ProtoBuf.ProtoMember(4, IsRequired = true)]
        [Category("")]
        [Description("[문자]탭 설정정보")]
        [Localizable(true)]
        [Browsable(true)]
        public CharDisplay CharDisplay
        {
            get
            {
                return _CharDisplay;
            }
            set
            {
                if (_CharDisplay != value)
                {
                    if (ChangeObjectDetail(_CharDisplay, value)) SetChanged("CharDisplay", _CharDisplay, value);
                    _CharDisplay = value;
                }
            }
        }
        CharDisplay _CharDisplay = null;

        /// <summary>
        /// The field initializer leaves this list null, and only InitProperty gives it an owned,
        /// empty HwCommList with a change hook; assigning a different list through this setter does
        /// not attach PropertiChange to it.
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public HwCommList<int> ReferenceKeys
        {
            get
            {
                return _ReferenceKeys;
            }
            set
            {
                if (_ReferenceKeys != value)
                {
                    if (ChangeObjectDetail(_ReferenceKeys, value)) SetChanged("ReferenceKeys", _ReferenceKeys, value);
                    _ReferenceKeys = value;
                }
            }
        }
        HwCommList<int> _ReferenceKeys = null;

        /// <summary>
        /// Sets the metadata the base class uses to identify this struct: ID, product, variable and
        /// display names, version 1, DB automation always on, an empty table name and no history.
        /// Mode starts the object in WPF editing mode.
        /// </summary>
        public GraphicLogAlarm()
        {
            this.StructID = 43302;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "GraphicLogAlarm";
            this.StructName = "오브젝트 - 알람표시기";
            this.StructDescription = "오브젝트 - 이력알람기";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.Always;
            this.TableName = "";
            this.UseHistory = false;
            this.Mode = GraphicsCommMode.Editing_WPFMode;
        }

        /// <summary>
        /// Writes the fields directly instead of going through the setters, so the reset itself
        /// makes no ChangeObjectDetail or SetChanged calls.
        /// </summary>
        public override void InitProperty()
        {
            _GraphicLayer = null;
            _Common = null;
            _Table = null;
            _CharDisplay = null;
            // The list is built with this object as its owner. Its PropertiChange delegate reports
            // edits inside the list as a change of ReferenceKeys. It passes the same list as both
            // old and new value because the list instance itself is not replaced.
            _ReferenceKeys = new HwCommList<int>(this);
            _ReferenceKeys.PropertiChange = delegate (object ex) { SetChanged("ReferenceKeys", _ReferenceKeys, _ReferenceKeys); };
            // Must stay last, so that a freshly initialised object starts with no recorded
            // changes.
            ClearChanged();
        }

        /// <summary>
        /// Gives the base class the property metadata of GraphicLogAlarm by explicit type, so a
        /// subclass that does not override this still gets this type's metadata.
        /// </summary>
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicLogAlarm));
        }
    }
}
