/*
 * Holds the stored settings of a file-list graphic object as eleven serialized values: layer,
 * common and text settings, list count and order, line style, header height and fill, and a list
 * of integer keys. Every public setter follows one pattern: it skips equal values, asks the base
 * class ChangeObjectDetail whether to record the change, calls SetChanged with old and new values
 * if so, and then stores the value. InitProperty puts every field back to its default and builds
 * the key list. MakeProperty gives the base class the property metadata of this type.
 */
using sydetro.Type;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Controls;
using System.Windows;
using sydetro;
using ProtoBuf;

namespace LibrarySolution
{
    /// <summary>
    /// 파일 리스트
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class GraphicFileList : GraphicsCommStruct
    {
        private GraphicsLayer _GraphicLayer = null;
        private CommonSetting _Common = null;
        private CharDisplay _CharDisplay = null;
        /// <summary>
        /// These initial values match the ones InitProperty writes (10, Ascending, 0, 1, Black,
        /// 50); change both places together.
        /// </summary>
        private int _FileListCount = 10;
        private FileListOrderby _FileListOrderby = FileListOrderby.Ascending;
        private int _FileListContainsObjectKey = 0;
        private float _LineThickness = 1;
        private Color _LineColor = Color.Black;
        private float _HeaderHeightDelete = 50;
        /// <summary>
        /// This stays null until InitProperty runs or deserialization sets it, so code reading
        /// ReferenceKeys earlier must handle null.
        /// </summary>
        private HwCommList<int> _ReferenceKeys = null;
        private FillSetting _HeaderFill = null;
        public GraphicFileList()
        {
            // StructID 43313 and the name strings are the only differences from
            // GraphicFileManager, which has the same fields, defaults and tags.
            StructID = 43313;
            ProductID = "SmartDesigner";
            StructVariable = "GraphicFileList";
            StructName = "오브젝트 - 파일리스트";
            StructDescription = "";
            Version = 8;

            UseDBAutomation = HwDBAutomation.H_DBAutomation;
            TableName = "";
            UseHistory = false;

            Mode = GraphicsCommMode.Editing_WPFMode;
        }

        /// <summary>
        /// For reference types such as GraphicsLayer, != compares references unless the type
        /// overloads it, so assigning the same instance again does nothing. The value is stored
        /// even when ChangeObjectDetail returns false; only the SetChanged call depends on it.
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
        [Description("[문자]탭 설정 정보")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public CharDisplay CharDisplay { get { return _CharDisplay; } set { if (_CharDisplay != value) { if (ChangeObjectDetail(_CharDisplay, value)) SetChanged("CharDisplay", _CharDisplay, value); _CharDisplay = value; } } }

        /// <summary>
        /// Tag numbers 1 to 11 fix the stored layout. Renumbering or reusing a tag would load
        /// previously saved data into the wrong members.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public int FileListCount { get { return _FileListCount; } set { if (_FileListCount != value) { if (ChangeObjectDetail(_FileListCount, value)) SetChanged("FileListCount", _FileListCount, value); _FileListCount = value; } } }

        [Category("")]
        [Description("오름차순/내림차순")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public FileListOrderby FileListOrderby { get { return _FileListOrderby; } set { if (_FileListOrderby != value) { if (ChangeObjectDetail(_FileListOrderby, value)) SetChanged("FileListOrderby", _FileListOrderby, value); _FileListOrderby = value; } } }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public int FileListContainsObjectKey { get { return _FileListContainsObjectKey; } set { if (_FileListContainsObjectKey != value) { if (ChangeObjectDetail(_FileListContainsObjectKey, value)) SetChanged("FileListContainsObjectKey", _FileListContainsObjectKey, value); _FileListContainsObjectKey = value; } } }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public float LineThickness { get { return _LineThickness; } set { if (_LineThickness != value) { if (ChangeObjectDetail(_LineThickness, value)) SetChanged("LineThickness", _LineThickness, value); _LineThickness = value; } } }

        /// <summary>
        /// This property has no ProtoMember of its own; tag 8 below stores it as an ARGB int.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public Color LineColor { get { return _LineColor; } set { if (_LineColor != value) { if (ChangeObjectDetail(_LineColor, value)) SetChanged("LineColor", _LineColor, value); _LineColor = value; } } }

        /// <summary>
        /// The color is stored through ToArgb and FromArgb, so Black is written as -16777216
        /// (0xFF000000). The setter assigns through LineColor, so a loaded color takes the same
        /// change-check path as an edit.
        /// </summary>
        [ProtoMember(8, IsRequired = true)]
        private int LineColorSerialized { get { return LineColor.ToArgb(); } set { LineColor = Color.FromArgb(value); } }


        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(9, IsRequired = true)]
        public float HeaderHeightDelete { get { return _HeaderHeightDelete; } set { if (_HeaderHeightDelete != value) { if (ChangeObjectDetail(_HeaderHeightDelete, value)) SetChanged("HeaderHeightDelete", _HeaderHeightDelete, value); _HeaderHeightDelete = value; } } }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public HwCommList<int> ReferenceKeys { get { return _ReferenceKeys; } set { if (_ReferenceKeys != value) { if (ChangeObjectDetail(_ReferenceKeys, value)) SetChanged("ReferenceKeys", _ReferenceKeys, value); _ReferenceKeys = value; } } }


        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(11, IsRequired = true)]
        public FillSetting HeaderFill { get { return _HeaderFill; } set { if (_HeaderFill != value) { if (ChangeObjectDetail(_HeaderFill, value)) SetChanged("HeaderFill", _HeaderFill, value); _HeaderFill = value; } } }


        /// <summary>
        /// Fields are written directly, not through the setters, so none of these resets reaches
        /// ChangeObjectDetail or SetChanged.
        /// </summary>
        public override void InitProperty()
        {
            _GraphicLayer = null;
            _Common = null;
            _CharDisplay = null;
            _FileListCount = 10;
            _FileListOrderby = FileListOrderby.Ascending;
            _FileListContainsObjectKey = 0;
            _LineThickness = 1;
            _LineColor = Color.Black;
            _HeaderHeightDelete = 50;
            // A fresh list, constructed with this object, replaces any list held before, whether
            // it was deserialized or assigned.
            _ReferenceKeys = new HwCommList<int>(this);
            // Whenever the list invokes PropertiChange, the handler reports ReferenceKeys to
            // SetChanged with the same list as both old and new value, because the list object
            // itself is not replaced.
            _ReferenceKeys.PropertiChange = (ex) => SetChanged("ReferenceKeys", _ReferenceKeys, _ReferenceKeys);
            _HeaderFill = null;

            ClearChanged();
        }



        /// <summary>
        /// typeof names this class explicitly; a copy of this class that keeps this line unchanged
        /// would load another type's metadata.
        /// </summary>
        protected override void MakeProperty() { AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicFileList)); }
    }
}
