/*
 * Holds the character data of a bitmap-font item: which kind of character data is used, two
 * integer table keys, a static string and a byte list, each exposed as a change-tracked property
 * on the HwCommStruct base. Every setter follows one pattern. It returns early when the value is
 * unchanged, asks ChangeObjectDetail whether the old-to-new change should be recorded, passes the
 * property name with the old and new values to SetChanged, and only then stores the new value.
 * InitProperty resets all fields, gives StaticTextBytes a fresh owned list wired to report
 * in-place edits, and clears recorded changes; MakeProperty caches this type's property info in
 * AllProperty.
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
    public class BitmapFontData : HwCommStruct
    {
        /// <summary>
        /// These initializers and the assignments in InitProperty give the same defaults, with one
        /// difference: StaticTextBytes starts null here but becomes an empty list there. A changed
        /// default must be edited in both places.
        /// </summary>
        private CharDataType _DataType = CharDataType.StaticData;
        private int _BitmapTableKey = -1;
        private int _BitmapTableIndexKey = -1;
        private string _StaticText = null;
        private HwCommList<byte> _StaticTextBytes = null;

        public BitmapFontData()
        {
            // Fixed identity and persistence metadata stored in inherited properties; the sibling
            // structs in this library use neighbouring StructID values, so each type keeps its own
            // distinct ID.
            this.StructID = 43367;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "BitmapFontData";
            this.StructName = "비트맵 폰트 정보 - 문자 정보 (문자 데이터 종류, 문자열)";
            this.StructDescription = "";
            this.Version = 12;
            this.UseDBAutomation = HwDBAutomation.TrueRecordWatching;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// The ProtoMember tags 1 to 5 are the protobuf-net field numbers, so renumbering them
        /// stops previously saved data from reading back into the same properties. IsRequired makes
        /// protobuf-net write a value even when it equals the default.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public CharDataType DataType
        {
            get
            {
                return this._DataType;
            }
            set
            {
                // The guard keeps a reassignment of the current value from reaching
                // ChangeObjectDetail and SetChanged at all.
                if (this._DataType != value)
                {
                    // SetChanged runs before the field is overwritten, so it still receives the
                    // previous value as the old one. When ChangeObjectDetail returns false, the
                    // new value is still stored but not recorded.
                    if (this.ChangeObjectDetail(this._DataType, value))
                        this.SetChanged("DataType", this._DataType, value);
                    this._DataType = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public int BitmapTableKey
        {
            get
            {
                return this._BitmapTableKey;
            }
            set
            {
                if (this._BitmapTableKey != value)
                {
                    if (this.ChangeObjectDetail(this._BitmapTableKey, value))
                        this.SetChanged("BitmapTableKey", this._BitmapTableKey, value);
                    this._BitmapTableKey = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public int BitmapTableIndexKey
        {
            get
            {
                return this._BitmapTableIndexKey;
            }
            set
            {
                if (this._BitmapTableIndexKey != value)
                {
                    if (this.ChangeObjectDetail(this._BitmapTableIndexKey, value))
                        this.SetChanged("BitmapTableIndexKey", this._BitmapTableIndexKey, value);
                    this._BitmapTableIndexKey = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public string StaticText
        {
            get
            {
                return this._StaticText;
            }
            set
            {
                if (this._StaticText != value)
                {
                    // String != compares characters, so assigning an equal string is ignored,
                    // while switching between null and "" counts as a change.
                    if (this.ChangeObjectDetail(this._StaticText, value))
                        this.SetChanged("StaticText", this._StaticText, value);
                    this._StaticText = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public sydetro.Type.HwCommList<byte> StaticTextBytes
        {
            get
            {
                return this._StaticTextBytes;
            }
            set
            {
                // For the list, != compares references. Assigning a different list with identical
                // contents counts as a change, while edits inside the current list never pass
                // through this setter.
                if (this._StaticTextBytes != value)
                {
                    if (this.ChangeObjectDetail(this._StaticTextBytes, value))
                        this.SetChanged("StaticTextBytes", this._StaticTextBytes, value);
                    this._StaticTextBytes = value;
                }
            }
        }

        public override void InitProperty()
        {
            this._DataType = CharDataType.StaticData;
            this._BitmapTableKey = -1;
            this._BitmapTableIndexKey = -1;
            this._StaticText = null;
            // The list is constructed with this object as its owner. Its PropertiChange callback
            // reports any edit under the StaticTextBytes name, passing the same list as both old
            // and new value because the contents change in place.
            this._StaticTextBytes = new HwCommList<byte>(this);
            this._StaticTextBytes.PropertiChange = (ex) =>
            {
                this.SetChanged("StaticTextBytes", this._StaticTextBytes, this._StaticTextBytes);
            };
            // The fields above are written directly, bypassing the setters, and ClearChanged runs
            // last so the object ends with no recorded changes.
            this.ClearChanged();
        }

        protected override void MakeProperty()
        {
            // typeof names this exact class, so a subclass would still receive BitmapFontData's
            // property info unless it overrides this method.
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(BitmapFontData));
        }
    }
}
