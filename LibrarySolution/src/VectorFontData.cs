/*
 * Holds the character data of a vector-font item: the kind of character data, a table key, a table
 * index key and a static string. It is a smaller counterpart of BitmapFontData, with no byte list.
 * Each setter ignores an unchanged value, asks ChangeObjectDetail whether to record the edit,
 * passes the property name with the old and new values to SetChanged, and then stores the value.
 * InitProperty resets the four fields and clears recorded changes, and MakeProperty caches the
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
    public class VectorFontData : HwCommStruct
    {
        /// <summary>
        /// The defaults here and in InitProperty are identical; both table keys start at -1.
        /// </summary>
        private CharDataType _DataType = CharDataType.StaticData;
        private int _VectorTableKey = -1;
        /// <summary>
        /// The field and property are spelled Vetor. The string passed to SetChanged matches the
        /// property name exactly and has to follow any rename.
        /// </summary>
        private int _VetorTableIndexKey = -1;
        private string _StaticText = null;

        public VectorFontData()
        {
            // Fixed identity and persistence metadata; Version here is 1, while BitmapFontData
            // declares 12.
            this.StructID = 43369;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "VectorFontData";
            this.StructName = "벡터 폰트 정보 - 문자 정보 (문자 데이터 종류, 문자열)";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.TrueRecordWatching;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// Tags 1 to 4 are the protobuf-net field numbers; IsRequired makes default values such as
        /// -1 or StaticData still get written.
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
                if (this._DataType != value)
                {
                    // SetChanged sees the old value because the field is assigned only afterwards;
                    // a false ChangeObjectDetail result still lets the new value through
                    // unrecorded.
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
        public int VectorTableKey
        {
            get
            {
                return this._VectorTableKey;
            }
            set
            {
                if (this._VectorTableKey != value)
                {
                    if (this.ChangeObjectDetail(this._VectorTableKey, value))
                        this.SetChanged("VectorTableKey", this._VectorTableKey, value);
                    this._VectorTableKey = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public int VetorTableIndexKey
        {
            get
            {
                return this._VetorTableIndexKey;
            }
            set
            {
                if (this._VetorTableIndexKey != value)
                {
                    if (this.ChangeObjectDetail(this._VetorTableIndexKey, value))
                        this.SetChanged("VetorTableIndexKey", this._VetorTableIndexKey, value);
                    this._VetorTableIndexKey = value;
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
                // Strings compare by content here: an equal string is ignored, but null versus ""
                // counts as a change.
                if (this._StaticText != value)
                {
                    if (this.ChangeObjectDetail(this._StaticText, value))
                        this.SetChanged("StaticText", this._StaticText, value);
                    this._StaticText = value;
                }
            }
        }

        /// <summary>
        /// Direct field writes skip the setters, and ClearChanged at the end leaves no recorded
        /// changes.
        /// </summary>
        public override void InitProperty()
        {
            this._DataType = CharDataType.StaticData;
            this._VectorTableKey = -1;
            this._VetorTableIndexKey = -1;
            this._StaticText = null;
            this.ClearChanged();
        }

        protected override void MakeProperty()
        {
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(VectorFontData));
        }
    }
}
