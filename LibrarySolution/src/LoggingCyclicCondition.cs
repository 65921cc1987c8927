/*
 * Describes one device-based condition: a bit-device address, a word-device holder, an edge type,
 * a bit-or-word selector and an integer script key. Each property goes through the same guarded
 * setter. That setter ignores an unchanged value, lets ChangeObjectDetail decide whether to record
 * the edit, calls SetChanged with the property name and the old and new values, and then stores
 * the new value. InitProperty restores the defaults: both devices null, EdgeTrigger.Up,
 * LoggingDeviceType.Bit and key 0. It then clears recorded changes, and MakeProperty caches the
 * property info for this type.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml.Serialization;
using sydetro.Type;
using sydetro;
using ProtoBuf;

namespace LibrarySolution
{
    [Serializable]
    [ProtoContract]
    public class LoggingCyclicCondition : HwCommStruct
    {
        /// <summary>
        /// These defaults match InitProperty field for field, so any change to a default has to be
        /// made in both places.
        /// </summary>
        private AddressData _BitDevice = null;
        private NumberTranser _WordDevice = null;
        private EdgeTrigger _EdgeType = EdgeTrigger.Up;
        private LoggingDeviceType _ConditionType = LoggingDeviceType.Bit;
        private int _UserConditionScriptKey = 0;

        public LoggingCyclicCondition()
        {
            // Fixed identity and persistence metadata for the base class.
            this.StructID = 43371;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "LoggingCyclicCondition";
            this.StructName = "ProjectData - 조건 설정 - 디바이스";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.TrueRecordWatching;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// BitDevice and WordDevice are stored independently. Selecting a type through
        /// ConditionType does not clear the other device field, so both may be set at once.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public AddressData BitDevice
        {
            get
            {
                return this._BitDevice;
            }
            set
            {
                if (this._BitDevice != value)
                {
                    // The old value is handed to SetChanged before the field is replaced; a false
                    // result from ChangeObjectDetail skips the recording but not the store.
                    if (this.ChangeObjectDetail(this._BitDevice, value))
                        this.SetChanged("BitDevice", this._BitDevice, value);
                    this._BitDevice = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public NumberTranser WordDevice
        {
            get
            {
                return this._WordDevice;
            }
            set
            {
                if (this._WordDevice != value)
                {
                    if (this.ChangeObjectDetail(this._WordDevice, value))
                        this.SetChanged("WordDevice", this._WordDevice, value);
                    this._WordDevice = value;
                }
            }
        }

        /// <summary>
        /// Per its Description, this value matters only for a bit device, yet the setter records
        /// changes to it regardless of ConditionType.
        /// </summary>
        [Category("")]
        [Description("비트 디바이스를 사용하는 경우에만 유효.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public EdgeTrigger EdgeType
        {
            get
            {
                return this._EdgeType;
            }
            set
            {
                if (this._EdgeType != value)
                {
                    if (this.ChangeObjectDetail(this._EdgeType, value))
                        this.SetChanged("EdgeType", this._EdgeType, value);
                    this._EdgeType = value;
                }
            }
        }

        /// <summary>
        /// The Description maps 0 to bit and 1 to word; the default here is LoggingDeviceType.Bit.
        /// </summary>
        [Category("")]
        [Description("0:비트 1:워드")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public LoggingDeviceType ConditionType
        {
            get
            {
                return this._ConditionType;
            }
            set
            {
                if (this._ConditionType != value)
                {
                    if (this.ChangeObjectDetail(this._ConditionType, value))
                        this.SetChanged("ConditionType", this._ConditionType, value);
                    this._ConditionType = value;
                }
            }
        }

        /// <summary>
        /// This key defaults to 0, whereas the table keys in the font structs start at -1.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public int UserConditionScriptKey
        {
            get
            {
                return this._UserConditionScriptKey;
            }
            set
            {
                if (this._UserConditionScriptKey != value)
                {
                    if (this.ChangeObjectDetail(this._UserConditionScriptKey, value))
                        this.SetChanged("UserConditionScriptKey", this._UserConditionScriptKey, value);
                    this._UserConditionScriptKey = value;
                }
            }
        }

        /// <summary>
        /// Fields are reset directly, bypassing the setters, and ClearChanged last discards any
        /// changes recorded before.
        /// </summary>
        public override void InitProperty()
        {
            this._BitDevice = null;
            this._WordDevice = null;
            this._EdgeType = EdgeTrigger.Up;
            this._ConditionType = LoggingDeviceType.Bit;
            this._UserConditionScriptKey = 0;
            this.ClearChanged();
        }

        protected override void MakeProperty()
        {
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LoggingCyclicCondition));
        }
    }
}
