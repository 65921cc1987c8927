/*
 * Holds one language's bitmap font record for a product: the language name and code, the font name
 * and code, a folder and file name, the glyph width and height, and the raw font file bytes. Every
 * setter follows one pattern. It returns when the new value equals the stored one; otherwise it
 * calls SetChanged with the old and new values, but only if ChangeObjectDetail returns true, and
 * then stores the value. InitProperty writes the defaults straight into the fields and gives
 * FontFileBytes a fresh list whose PropertiChange callback reports edits under that property's
 * name. It then calls ClearChanged, and MakeProperty fills AllProperty from metadata read for this
 * exact type.
 */
using System;
using System.ComponentModel;
using sydetro.Type;
using sydetro.Base;
using ProtoBuf;

namespace LibrarySolution
{
    /// <summary>
    /// 제품별로 달라지며, 다중 언어 처리를 위해서 만들어 졌씁니다.
    /// 각 언어별 폰트 파일을 가집니다.
    /// </summary>
    [ProtoContract]
    [Serializable]
    public class BitmapFontSubItem : HwCommStruct
    {
        /// <summary>
        /// The first eight fields start at the values InitProperty gives them, while _FontFileBytes
        /// starts null and only becomes a list when InitProperty runs.
        /// </summary>
        private string _LangName = null;
        private int _LangCode = 0;
        private string _FontName = null;
        private int _FontCode = 0;

        private string _FolderName = null;
        private string _FontFileName = null;

        private int _FontSizeWidth = 0;
        private int _FontSizeHeight = 0;
        private HwCommList<byte> _FontFileBytes = null;
        public BitmapFontSubItem()
        {
            // StructID and the names identify this structure to the base class; each class shown
            // here sets a different StructID.
            this.StructID = 43478;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "BitmapFontSubItem";
            this.StructName = "비트맵 폰트 정보 - 파일 정보";
            this.StructDescription = "국가명, 국가코드, 폰트명, 폰트코드 등..";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.Duplex;
            this.TableName = "";
            this.UseHistory = false;
        }
        /// <summary>
        /// ProtoMember numbers 1 to 9 are the protobuf field keys of this type, and IsRequired
        /// makes protobuf-net write a value even when it is the default; renumbering stops data
        /// written under the old keys from reading back into the same properties.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public string LangName
        {
            get
            {
                return _LangName;
            }
            set
            {
                // For strings != compares contents, so assigning an equal string, or null over
                // null, returns without recording anything.
                if (_LangName != value)
                {
                    // SetChanged runs before the assignment, so the field still holds the old
                    // value while it runs; the name string passed to it is not checked by the
                    // compiler against the property name.
                    if (ChangeObjectDetail(_LangName, value)) SetChanged("LangName", _LangName, value);
                    _LangName = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public int LangCode
        {
            get
            {
                return _LangCode;
            }
            set
            {
                if (_LangCode != value)
                {
                    if (ChangeObjectDetail(_LangCode, value)) SetChanged("LangCode", _LangCode, value);
                    _LangCode = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public string FontName
        {
            get
            {
                return _FontName;
            }
            set
            {
                if (_FontName != value)
                {
                    if (ChangeObjectDetail(_FontName, value)) SetChanged("FontName", _FontName, value);
                    _FontName = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public int FontCode
        {
            get
            {
                return _FontCode;
            }
            set
            {
                if (_FontCode != value)
                {
                    if (ChangeObjectDetail(_FontCode, value)) SetChanged("FontCode", _FontCode, value);
                    _FontCode = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public string FolderName
        {
            get
            {
                return _FolderName;
            }
            set
            {
                if (_FolderName != value)
                {
                    if (ChangeObjectDetail(_FolderName, value)) SetChanged("FolderName", _FolderName, value);
                    _FolderName = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public string FontFileName
        {
            get
            {
                return _FontFileName;
            }
            set
            {
                if (_FontFileName != value)
                {
                    if (ChangeObjectDetail(_FontFileName, value)) SetChanged("FontFileName", _FontFileName, value);
                    _FontFileName = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public int FontSizeWidth
        {
            get
            {
                return _FontSizeWidth;
            }
            set
            {
                if (_FontSizeWidth != value)
                {
                    if (ChangeObjectDetail(_FontSizeWidth, value)) SetChanged("FontSizeWidth", _FontSizeWidth, value);
                    _FontSizeWidth = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public int FontSizeHeight
        {
            get
            {
                return _FontSizeHeight;
            }
            set
            {
                if (_FontSizeHeight != value)
                {
                    if (ChangeObjectDetail(_FontSizeHeight, value)) SetChanged("FontSizeHeight", _FontSizeHeight, value);
                    _FontSizeHeight = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(9, IsRequired = true)]
        public HwCommList<byte> FontFileBytes
        {
            get
            {
                return _FontFileBytes;
            }
            set
            {
                // Edits made inside the current list never reach this setter, and a list assigned
                // here gets no PropertiChange callback from it; InitProperty attaches the callback
                // only to the list it creates.
                if (_FontFileBytes != value)
                {
                    if (ChangeObjectDetail(_FontFileBytes, value)) SetChanged("FontFileBytes", _FontFileBytes, value);
                    _FontFileBytes = value;
                }
            }
        }

        /// <summary>
        /// Fields are written directly rather than through the setters, so the reset goes through
        /// neither ChangeObjectDetail nor SetChanged; ClearChanged is called only after every
        /// field, including the new list and its callback, is in place.
        /// </summary>
        public override void InitProperty()
        {
            _LangName = null;
            _LangCode = 0;
            _FontName = null;
            _FontCode = 0;
            _FolderName = null;
            _FontFileName = null;
            _FontSizeWidth = 0;
            _FontSizeHeight = 0;
            _FontFileBytes = new HwCommList<byte>(this);
            // The callback passes the same list as both old and new value, so SetChanged is told
            // FontFileBytes changed although the reference did not; the lambda reads the field
            // when it fires, not the list it was attached to.
            _FontFileBytes.PropertiChange = (Action<object>)((ex) =>
            {
                SetChanged("FontFileBytes", _FontFileBytes, _FontFileBytes);
            });
            ClearChanged();
        }
        protected override void MakeProperty()
        {
            // typeof names this class itself, so the metadata matches its own properties; a class
            // copied from this one has to change it.
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(BitmapFontSubItem));
        }
    }
}
