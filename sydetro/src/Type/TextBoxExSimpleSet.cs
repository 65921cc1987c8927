/*
 * TextBoxExSimple describes one input field: field name, a header text that may hold several
 * languages, unit, input mode, list choices, default text, sizes, NumberArea, and HwCommRW and
 * HwTransID settings. SetTextBoxEx copies this description onto a TextBoxEx control.
 * TextBoxExSimpleSet pairs such a control with the description that set it up. Only the long
 * constructor fills SourceType, which SetTextBoxEx reads; the shorter constructors leave it null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using sydetro;
using sydetro.Win.Tool.UI;
namespace sydetro.Type
{
    [Serializable]
    public class TextBoxExSimpleSet
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to rebuild these objects.
        /// </summary>
        public TextBoxExSimpleSet() { }
        public TextBoxExSimpleSet(TextBoxEx _TextBoxEx, TextBoxExSimple _TextBoxExSimple)
        {
            TextBoxEx = _TextBoxEx;
            TextBoxExSimple = _TextBoxExSimple;
        }

        public TextBoxEx TextBoxEx;

        public TextBoxExSimple TextBoxExSimple;
    }
    [Serializable]
    public class TextBoxExSimple
    {
        public TextBoxExSimple()
        {
        }
        public string GroupHeader;
        public string Field;
        public string Unit;
        public string DisplayTextLang;

        /// <summary>
        /// A value starting with ':' is read as colon-split language and text pairs. Entries at
        /// even indexes are compared with iasm.Language, and the entry after a match is returned;
        /// if none match, entry 1 is returned. Any other value is returned as it is.
        /// </summary>
        public string DisplayText
        {
            get
            {
                if ( ExtensionString.Left(DisplayTextLang, 1) == ":" )
                {
                    string lang = iasm.Language;
                    string[] val = ExtensionString.Split(DisplayTextLang, ":");

                    for (int i = 0; i < val.Length; i += 2)
                    {
                        if (val[i] == lang) return val[i + 1];
                    }

                    return val[1]; // 없으면 첫번째 랭귀지
                }
                else
                {
					return DisplayTextLang;
				}
            }
        } 

        public string DescText;

        public int HeaderWidth;
        public int FullSize;
        public InputMode TextInputMode;

        public bool MustInput;
        public string DefaultText;
        public List<NameValue> ListData;
        public InputVarType VarType;
        public int Version;
        public HwCommRW ReadRWMode = HwCommRW.HwReadWrite;
        public HwTransID HwTransMode = HwTransID.UNKNOWN;
        public bool CanInput = true;
        public string ToStringFormat = "";
        public Double[] NumberArea = null;
        public string HwTypeName = "";
        public int HwLength = 0;
        public int TypeArrayCount = 0;
        public int DBArrayisStringSize = 0;

        /// <summary>
        /// Serialized with the object, unlike TypeName, isDefaultInited and fInfo below, which
        /// XmlIgnore leaves at their defaults after deserialization.
        /// </summary>
        public SystemType SourceType = null;
        [System.Xml.Serialization.XmlIgnore]
        public string TypeName = "";
        [System.Xml.Serialization.XmlIgnore]
        public bool isDefaultInited = false;

        [XmlIgnore]
		public System.Reflection.PropertyInfo fInfo = null;

        /// <summary>
        /// Short form: sets text, input mode, unit, list data, default and sizes, with HeaderWidth
        /// 80 and FullSize 350 unless given. SourceType stays null.
        /// </summary>
        public TextBoxExSimple(string m_Field, string m_DisplayText, InputMode m_TextInputMode, string m_Unit = "",  bool m_MuseInput = true, string m_DefaultText = "", List<NameValue> m_ListData = null, int m_HeaderWidth = 80, int m_FullSize = 350, string m_GroupHeader = "")
        {
            Field = m_Field;

            DisplayTextLang = m_DisplayText;

            TextInputMode = m_TextInputMode;
            Unit = m_Unit;
            FullSize = m_FullSize;
            HeaderWidth = m_HeaderWidth;
            MustInput = m_MuseInput;
            DefaultText = m_DefaultText;
            ListData = m_ListData;
            GroupHeader = m_GroupHeader;
            CanInput = true;
        }
        /// <summary>
        /// Same fields as the previous constructor, but ListData is a required fourth argument,
        /// which shifts the order of the optional ones.
        /// </summary>
        public TextBoxExSimple(string m_Field, string m_DisplayText, InputMode m_TextInputMode, List<NameValue> m_ListData, string m_Unit = "", bool m_MuseInput = true, string m_DefaultText = "", int m_HeaderWidth = 80, int m_FullSize = 350, string m_GroupHeader = "")
        {
            Field = m_Field;

            DisplayTextLang = m_DisplayText;

            TextInputMode = m_TextInputMode;
            Unit = m_Unit;
            FullSize = m_FullSize;
            HeaderWidth = m_HeaderWidth;
            MustInput = m_MuseInput;
            DefaultText = m_DefaultText;
            ListData = m_ListData;
            GroupHeader = m_GroupHeader;
            CanInput = true;
        }


        public TextBoxExSimple(string m_GroupHeader, string m_Field, int m_Version, string m_DisplayText, string m_Desc, string m_Unit, InputVarType m_VarType,  System.Type m_SourceType, string m_HwTypeName, int m_HwLength, int m_TypeArrayCount, int m_DBArrayisStringSize, InputMode m_TextInputMode, HwCommRW  m_ReadRWMode, HwTransID  m_HwTransMode, string m_ToStringFormat, double[] m_NumberArea = null, bool m_CanInput = true, bool m_MuseInput = true, string m_DefaultText = "", List<NameValue> m_ListData = null, int m_HeaderWidth = 80, int m_FullSize = 350, System.Reflection.PropertyInfo m_fInfo = null)
        {
            // Built first because the array check below reads SourceType.Type.
            SourceType = new SystemType (m_SourceType);

            // The literal text "null" is treated as no default value.
            if ( m_DefaultText == "null") m_DefaultText = "";

            GroupHeader = m_GroupHeader;
            Field = m_Field;
            Version = m_Version;
            DisplayTextLang = m_DisplayText;
            DescText = m_Desc;

            TextInputMode = m_TextInputMode;
            ToStringFormat = m_ToStringFormat;
            
            // A failing ToString leaves TypeName empty instead of stopping construction.
            try
            {
                TypeName = m_SourceType.ToString();
            }
            catch { }

            HwTypeName = m_HwTypeName;
            HwLength = m_HwLength;

            // The array settings are kept only for array types; for any other type both are forced
            // to 0 whatever was passed. An int[] keeps m_TypeArrayCount, while an int gets 0.
            if (SourceType.Type.IsArray)
            {
                TypeArrayCount = m_TypeArrayCount;
                DBArrayisStringSize = m_DBArrayisStringSize;
            }
            else
            {
                TypeArrayCount = 0;
                DBArrayisStringSize = 0;
            }
            NumberArea = m_NumberArea;

            Unit = m_Unit;

            VarType = m_VarType;

            ReadRWMode = m_ReadRWMode;

            HwTransMode = m_HwTransMode;

            if (m_FullSize != 0) FullSize = m_FullSize;
            if (m_HeaderWidth != 0) HeaderWidth = m_HeaderWidth;

            CanInput = m_CanInput;

            MustInput = m_MuseInput;
            DefaultText = m_DefaultText;
            ListData = m_ListData;

            if (ExtensionString.ToTrimLower(m_DisplayText) == "") m_DisplayText = Field;


            fInfo = m_fInfo;
        }

        /// <summary>
        /// Shows the header only when DisplayText, resolved for the current language, is not blank.
        /// CanInput false makes the box ReadOnlyMode.ReadOnly. SourceType must be set, since its
        /// Type becomes DataType.
        /// </summary>
        public void SetTextBoxEx(TextBoxEx textBoxEx1)
        {
            textBoxEx1.Unit = Unit;


            if (ExtensionString.ToTrim(DisplayText) != "")
            {
                textBoxEx1.HeaderVisible = true;
                textBoxEx1.HeaderText = DisplayText;
            }
            else
            {
                textBoxEx1.HeaderVisible = false;
            }

            textBoxEx1.TextInputMode = TextInputMode;
            textBoxEx1.MustInput = MustInput;
            textBoxEx1.Default = DefaultText;
            textBoxEx1.ListData = ListData;
            textBoxEx1.DataType = SourceType.Type;
            textBoxEx1.FormatString = ToStringFormat;
            textBoxEx1.NumberArea = NumberArea;
            if (CanInput)
            {
                textBoxEx1.ReadOnly = ReadOnlyMode.None;
            }
            else
            {
                textBoxEx1.ReadOnly = ReadOnlyMode.ReadOnly;
            }
        }
    }
}
