/*
 * Stores the system language setup: the default font type, two lists of LanguageInfo entries for
 * vector and bitmap fonts, each paired with a default index, and a list of strings under
 * SystemTextDatasDelete. Scalar and list properties use the tracked-setter pattern. InitProperty
 * creates the three lists and gives each a PropertiChange callback that reports edits inside the
 * list under the property's name. It then calls ClearChanged.
 */
using sydetro;
using sydetro.Type;
using ProtoBuf;
using System;
using System.ComponentModel;

namespace LibrarySolution
{
    [Serializable]
    [ProtoContract]
    public class SystemLangInfo : HwCommStruct
    {
        SystemLangFontTypes _DeFaultFontType = SystemLangFontTypes.Vector;
        HwCommList<LanguageInfo> _VectorFontDatas = null;
        /// <summary>
        /// Nothing in this class checks the index against the vector list, so 0 with an empty list
        /// is accepted; code reading the entry must check bounds itself.
        /// </summary>
        int _VectorFontDefaultIndex = 0;
        HwCommList<LanguageInfo> _BitmapFontDatas = null;
        /// <summary>
        /// The bitmap index is likewise unchecked, and this class links neither index to
        /// DeFaultFontType.
        /// </summary>
        int _BitmapFontDefaultIndex = 0;
        HwCommList<string> _SystemTextDatasDelete = null;

        /// <summary>
        /// Sets the inherited metadata with Version 10; the lists are created in InitProperty, not
        /// here.
        /// </summary>
        public SystemLangInfo()
        {
            StructID = "43164".ToUShort();
            ProductID = "SmartDesigner";
            StructVariable = "SystemLangInfo";
            StructName = "ProjectData - 프로젝트 속성 - 시스템 언어 설정";
            StructDescription = "";
            Version = 10;
            UseDBAutomation = HwDBAutomation.Support_Use;
            TableName = "";
            UseHistory = false;
        }
        [Category(""),Description(""),Localizable(true),Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public SystemLangFontTypes DeFaultFontType { set { if (_DeFaultFontType != value) { if (ChangeObjectDetail(_DeFaultFontType, value)) SetChanged("DeFaultFontType", _DeFaultFontType, value); _DeFaultFontType = value; } } get { return _DeFaultFontType; } }
        
        /// <summary>
        /// Replacing the list through this setter records the new reference, whereas edits inside
        /// the current list are reported through the callback set in InitProperty.
        /// </summary>
        [Category(""),Description(""),Localizable(true),Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public HwCommList<LanguageInfo> VectorFontDatas { set { if (_VectorFontDatas != value) { if (ChangeObjectDetail(_VectorFontDatas, value)) SetChanged("VectorFontDatas", _VectorFontDatas, value); _VectorFontDatas = value; } } get { return _VectorFontDatas; } }
        
        [Category(""),Description(""),Localizable(true),Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public int VectorFontDefaultIndex { set { if (_VectorFontDefaultIndex != value) { if (ChangeObjectDetail(_VectorFontDefaultIndex, value)) SetChanged("VectorFontDefaultIndex", _VectorFontDefaultIndex, value); _VectorFontDefaultIndex = value; } } get { return _VectorFontDefaultIndex; } }
        
        [Category(""),Description(""),Localizable(true),Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public HwCommList<LanguageInfo> BitmapFontDatas { set { if (_BitmapFontDatas != value) { if (ChangeObjectDetail(_BitmapFontDatas, value)) SetChanged("BitmapFontDatas", _BitmapFontDatas, value); _BitmapFontDatas = value; } } get { return _BitmapFontDatas; } }
        
        [Category(""),Description(""),Localizable(true),Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public int BitmapFontDefaultIndex { set { if (_BitmapFontDefaultIndex != value) { if (ChangeObjectDetail(_BitmapFontDefaultIndex, value)) SetChanged("BitmapFontDefaultIndex", _BitmapFontDefaultIndex, value); _BitmapFontDefaultIndex = value; } } get { return _BitmapFontDefaultIndex; } }
        
        [Category(""),Description(""),Localizable(true),Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public HwCommList<string> SystemTextDatasDelete { set { if (_SystemTextDatasDelete != value) { if (ChangeObjectDetail(_SystemTextDatasDelete, value)) SetChanged("SystemTextDatasDelete", _SystemTextDatasDelete, value); _SystemTextDatasDelete = value; } } get { return _SystemTextDatasDelete; } }

        public override void InitProperty()
        {
            _DeFaultFontType = SystemLangFontTypes.Vector;
            // Each list is built with this object as its argument before its callback is assigned,
            // and each callback hands the same list to SetChanged as both old and new value.
            _VectorFontDatas = new HwCommList<LanguageInfo>(this);
            _VectorFontDatas.PropertiChange = (ex) => { SetChanged("VectorFontDatas", _VectorFontDatas, _VectorFontDatas); };
            _VectorFontDefaultIndex = 0;
            _BitmapFontDatas = new HwCommList<LanguageInfo>(this);
            _BitmapFontDatas.PropertiChange = (ex) => { SetChanged("BitmapFontDatas", _BitmapFontDatas, _BitmapFontDatas); };
            _BitmapFontDefaultIndex = 0;
            _SystemTextDatasDelete = new HwCommList<string>(this);
            _SystemTextDatasDelete.PropertiChange = (ex) => { SetChanged("SystemTextDatasDelete", _SystemTextDatasDelete, _SystemTextDatasDelete); };
            // Called after all three lists exist, so creating them is not left recorded as a
            // change.
            ClearChanged();

        }

        #region MakeProperty

        /// <summary>
        /// Builds AllProperty from this class's own type.
        /// </summary>
        protected override void MakeProperty() { AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(SystemLangInfo)); }

        #endregion
    }
}
