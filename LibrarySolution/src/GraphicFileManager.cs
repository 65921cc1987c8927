/*
 * Stores the settings of a file-manager graphic object. Its fields, defaults and protobuf tags 1
 * to 11 are the same as GraphicFileList's; only StructID and the name strings differ. Each public
 * setter ignores an equal value, calls ChangeObjectDetail, calls SetChanged when that returns
 * true, and always stores the new value. InitProperty restores defaults and builds a fresh key
 * list. MakeProperty supplies the metadata of this type to the base class.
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
    /// 파일 매니저
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class GraphicFileManager : GraphicsCommStruct
    {
        private GraphicsLayer _GraphicLayer = null;
        private CommonSetting _Common = null;
        private CharDisplay _CharDisplay = null;
        /// <summary>
        /// The defaults here (10, Ascending, 0, 1, Black, 50) are written again by InitProperty and
        /// must stay in step with it.
        /// </summary>
        private int _FileListCount = 10;
        private FileListOrderby _FileListOrderby = FileListOrderby.Ascending;
        private int _FileListContainsObjectKey = 0;
        private float _LineThickness = 1;
        private Color _LineColor = Color.Black;
        private float _HeaderHeightDelete = 50;
        /// <summary>
        /// This is null until InitProperty or deserialization assigns a list.
        /// </summary>
        private HwCommList<int> _ReferenceKeys = null;
        private FillSetting _HeaderFill = null;
        public GraphicFileManager()
        {
            // StructID 43314 is the value that differs from GraphicFileList's 43313. Version 8 and
            // ProductID are the same in both.
            StructID = 43314;
            ProductID = "SmartDesigner";
            StructVariable = "GraphicFileManager";
            StructName = "오브젝트 - 파일매니저";
            StructDescription = "";
            Version = 8;

            UseDBAutomation = HwDBAutomation.H_DBAutomation;
            TableName = "";
            UseHistory = false;

            Mode = GraphicsCommMode.Editing_WPFMode;
        }

        /// <summary>
        /// The setter compares with != before any other step; for class types this is a reference
        /// test unless the type overloads it. The field is assigned even when ChangeObjectDetail
        /// returns false.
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
        [Description("[문자]탭 설정정보")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public CharDisplay CharDisplay { get { return _CharDisplay; } set { if (_CharDisplay != value) { if (ChangeObjectDetail(_CharDisplay, value)) SetChanged("CharDisplay", _CharDisplay, value); _CharDisplay = value; } } }

        /// <summary>
        /// Protobuf tags 1 to 11 define what saved data maps to; changing a number breaks reading
        /// data that was already saved.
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
        /// There is no ProtoMember here; tag 8 on LineColorSerialized persists this color.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public Color LineColor { get { return _LineColor; } set { if (_LineColor != value) { if (ChangeObjectDetail(_LineColor, value)) SetChanged("LineColor", _LineColor, value); _LineColor = value; } } }

        /// <summary>
        /// The color is converted to a single ARGB int, for example opaque black is 0xFF000000, or
        /// -16777216. Loading goes through the LineColor setter and its change check.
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
        /// Resets bypass the setters, so no SetChanged call is made for these fields.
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
            // A new list replaces any previous list on every call; it is constructed with this
            // object as argument.
            _ReferenceKeys = new HwCommList<int>(this);
            // The hook reports ReferenceKeys to SetChanged with the unchanged list instance as
            // both old and new value.
            _ReferenceKeys.PropertiChange = (ex) => SetChanged("ReferenceKeys", _ReferenceKeys, _ReferenceKeys);
            _HeaderFill = null;

            ClearChanged();
        }



        /// <summary>
        /// The explicit typeof must name this class; a copy of this class that keeps this line
        /// would register the wrong type's metadata.
        /// </summary>
        protected override void MakeProperty() { AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicFileManager)); }
    }
}
