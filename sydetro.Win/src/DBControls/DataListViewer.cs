/*
 * Declares the viewer's child controls (panels, tool strips, buttons, grids, print and file
 * dialogs) and a large set of designer-visible properties, most of which simply read and write a
 * backing field. The derived properties all start from ViewerMode: isListMode, isDataManageMode,
 * isDataManageNewRow, isDataManageModeList, isDataManageModeGrid and ViewerSimpleMode recompute
 * their answer from it on every read and cache nothing. Assigning a non-empty calendar field or
 * title pushes ViewerMode to DLV_CAL_ITEM, so those setters can change every mode flag at once.
 * DataManageTable, isDataManageSUB and ClearDSubData pick and reset the sub-table state, and
 * StyleButtonStyle reapplies styling and layout when it changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using sydetro;
using sydetro.DB;
using sydetro.Win.Tool.UI;
using sydetro.Type;
using sydetro.Win.Tool;

namespace sydetro.Win.DBControls
{
    public partial class DataListViewer : UserControl
    {
        /// <summary>
        /// Print page size and margins are held as whole ints, so any fractional page measurement
        /// must be rounded before it is stored.
        /// </summary>
        private int PrintPageWidth;
        private int PrintPageHeight;
        private int PrintLeftMargin;
        private int PrintTopMargin;
        private int PrintRightMargin;
        private int PrintBottomMargin;

        private Label lblBack;

        private Panel PanBottom;

        private Panel grpTop;

        private Label lblRecCount;

        private Panel PanBtns;

        private Panel PanBottom2;

        private PrintPreviewDialog printPreviewDialog;

        private SaveFileDialog saveFileDialog1;

        /// <summary>
        /// Public, so a host form can set up pages or hook print events on the same document that
        /// the preview and print dialogs use.
        /// </summary>
        public PrintDocumentEx printDocument;

        private PrintDialog printDialog;

        private PageSetupDialog pageSetupDialog;

        private ToolTip toolTip1;

        /// <summary>
        /// Two untyped slots the host can use to attach its own data; a reader must cast back to
        /// whatever type was stored.
        /// </summary>
        public object TagData1;

        public object TagData2;

        private Panel PanBottom3;

        private ImageList imgBtns;

        private ContextMenuStrip contextMenuAdmin;

        private ToolStripSeparator toolAddNewLine;

        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripSeparator lbltoolAttach;

        /// <summary>
        /// The action buttons, and the context menu items further down, are public so the owning
        /// form can show, hide, enable or handle them directly.
        /// </summary>
        public ButtonEx btnDoSaveImg;

        public ButtonEx btnExport;

        public ButtonEx btnRefresh;

        public ButtonEx btnmDelete;

        public ButtonEx btnEdit;

        public ButtonEx btnView;

        public ButtonEx btnUpload;

        public ButtonEx btnDoPrintPreview;

        public ButtonEx btnCopy;

        public ButtonEx btnSetting;

        public ToolStripMenuItem toolAddNew;

        public ToolStripMenuItem toolEdit;

        public ToolStripMenuItem toolRefrsh;

        public ToolStripMenuItem toolView;

        public ToolStripMenuItem toolMDelete;

        public ToolStripMenuItem toolAttach;

        public ToolStripMenuItem toolCopy;

        private Panel PanMoreButton;

        private ToolStripEx ToolTopRight;

        private ToolStripLabel lblPageSize;

        private ToolStripComboBoxEx cmbPageSize;

        private ToolStripLabel lblViewDesc;

        private ToolStripLabel lblPageDesc;

        private ToolStripLabel lblCurPage;

        private ToolStripLabel lblTotalPage;

        private ToolStripButton tbt_cal;

        private ToolStripButton tbt_list;

        private ToolStripEx ToolFilter;

        private ToolStripEx PanSearch;

        public ButtonEx btnAdd;

        public ButtonEx btnClose;

        private DataGridViewTextBoxColumn Column1;

        private Panel PanBtnRest;

        private Label lblError;

        private Label bt_list;

        private Label bt_cal;

        private Label bt_back_on;

        private Label bt_back_off;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

        private Panel PanPagingCal;

        private ToolStripEx ToolAlpha;

        private ToolStripComboBoxEx ToolFields;

        private ToolStripLabel lblToolFields;

        private ToolStripSeparator ToolAlphaLine;

        private Panel PanAlpha;

        private ToolStripEx ToolAlphaRight;

        private ToolStripButton btnAlphaApply;

        private ToolStripButton btnAlphaCancel;

        private ToolStripSeparator toolStripSeparator2;

        public ButtonEx btnPrint;
        private ToolStripLabel labelToolFields;

        private ToolStripEx PanDataManage;

        /// <summary>
        /// GridView is the grid that AutoMergeRow and MergeRowFields forward to, so it must exist
        /// before those properties are set.
        /// </summary>
        public DataGridViewEx GridViewDebug;

        public DataGridViewEx GridView;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

        private Label lblBottomLine;

        private ToolStripEx PanPaging;

        private ToolStripSeparator toolStripCustom;

        private Panel PanEditBtns;

        private Label lblCloseSpace;

        public ToolStripMenuItem toolPrint;

        /// <summary>
        /// Public, so the owning form can configure the upload component directly.
        /// </summary>
        public Uploader uploader1;
        /// <summary>
        /// Chooses which table data-management operations target: the view table itself in any
        /// DataManage mode, and the sub table otherwise. For example, with ViewerMode
        /// DLV_LIST_NEW_NORMAL and ViewTableName "T", it returns "T"; with DLV_LIST_NORMAL it
        /// returns DSubTable.
        /// </summary>
        public string DataManageTable
        {
            get
            {
                if (isDataManageMode)
                {
                    return ViewTableName;
                }
                return DSubTable;
            }
        }

        /// <summary>
        /// A sub-table link is in effect only when both the sub table name and its link field are
        /// non-empty. If either is "", this returns false.
        /// </summary>
        public bool isDataManageSUB
        {
            get
            {
                return DSubTable != "" && DSubLinkField != "";
            }
        }

        /// <summary>
        /// Resets all cached sub-table state so the next load starts empty. The three
        /// DataManageCode collections, nvDSubCodeData and dmstatus are used without null checks, so
        /// they must already exist when this is called.
        /// </summary>
        public void ClearDSubData()
        {
            DataManageCodeGroup.Clear();
            DataManageCodeGroupIndex.Clear();
            DataManageCodeIndex.Clear();
            nvDSubCodeData.Clear();
            // nvEditData is the only collection here that may be null, so it alone is guarded.
            if (nvEditData != null) nvEditData.Clear();

            // The table reference is dropped instead of cleared, so code that holds the old table
            // keeps its rows.
            DSubDataTable = null;

            // The board tables and their views on dmstatus are set to null together, so no view is
            // left pointing at a discarded table.
            dmstatus.dtBoard = null;
            dmstatus.dtBoardInfo = null;
            dmstatus.dvData = null;
            dmstatus.dvDataInfo = null;
        }

        /// <summary>
        /// The setter only stores the value in _RowTemplate_Height and touches no grid, so the
        /// height applies wherever that field is read later.
        /// </summary>
        [System.ComponentModel.Description("한줄 높이 입니다")]
		[System.ComponentModel.Category("VELRANIA")]
		[System.ComponentModel.Browsable(true)]
		public int RowHeight
        {
			get
			{
				return this._RowTemplate_Height;
			}
			set
			{
				this._RowTemplate_Height = value;
			}
		}

        /// <summary>
        /// Plain pass-through to Cal; assigning null is stored as is.
        /// </summary>
        [System.ComponentModel.Description("달력객체 입니다")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public Calendar Calendar
        {
            get
            {
                return Cal;
            }
            set
            {
                Cal = value;
            }
        }

        /// <summary>
        /// The field is stored first, and then any non-empty value switches ViewerMode to
        /// DLV_CAL_ITEM, which makes isListMode false. Assigning "" leaves the current mode alone
        /// and does not switch back to a list mode. For example, setting "StartDate" while in
        /// DLV_LIST_NORMAL changes ViewerSimpleMode from DVS_BASIC to DVS_CAL.
        /// </summary>
        [System.ComponentModel.Description("달력 시작 필드를 입력합니다")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public string CalDateField
        {
            get
            {
                return _CalDateField;
            }
            set
            {
                _CalDateField = value;
                if (value != "") ViewerMode = DataListViewerMode.DLV_CAL_ITEM;
            }
        }

        /// <summary>
        /// Same rule as CalDateField: a non-empty title also forces DLV_CAL_ITEM, so setting just a
        /// title is enough to enter calendar-item mode.
        /// </summary>
        [System.ComponentModel.Description("달력 시작 표시명을 입력합니다")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public string CalDateTitle
        {
            get
            {
                return _CalDateTitle;
            }
            set
            {
                _CalDateTitle = value;
                if (value != "") ViewerMode = DataListViewerMode.DLV_CAL_ITEM;
            }
        }

        /// <summary>
        /// The end field follows the same rule, switching to DLV_CAL_ITEM on any non-empty value.
        /// </summary>
        [System.ComponentModel.Description("달력 완료 필드를 입력합니다")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public string CalDateEndField
        {
            get
            {
                return _CalDateEndField;
            }
            set
            {
                _CalDateEndField = value;
                if (value != "") ViewerMode = DataListViewerMode.DLV_CAL_ITEM;
            }
        }

        /// <summary>
        /// The end title likewise forces DLV_CAL_ITEM on any non-empty value; "" changes nothing
        /// but the stored text.
        /// </summary>
        [System.ComponentModel.Description("달력 완료 표시명을 입력합니다")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public string CalDateEndTitle
        {
            get
            {
                return _CalDateEndTitle;
            }
            set
            {
                _CalDateEndTitle = value;
                if (value != "") ViewerMode = DataListViewerMode.DLV_CAL_ITEM;
            }
        }

        /// <summary>
        /// Plain store of the field used for alphabetic filtering. An empty value is the case the
        /// property description pairs with a field-selection combo box.
        /// </summary>
        [System.ComponentModel.Description("Alpha List(한글,영문)의 필드를 설정합니다. 비어 있으면 선택할수 있는 ComboBox가 제공됩니다.")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public string TargetAlphaField
        {
            get
            {
                return _TargetAlphaField;
            }
            set
            {
                _TargetAlphaField = value;
            }
        }

        /// <summary>
        /// Plain store; the setter applies no layout change by itself.
        /// </summary>
        [System.ComponentModel.Description("Alpha List(한글,영문)를 표시합니다.")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public DBAlphaMode UseAlpha
        {
            get
            {
                return _UseAlpha;
            }
            set
            {
                _UseAlpha = value;
            }
        }

        /// <summary>
        /// Plain store of the leading check-box flag; the setter does not add or remove a grid
        /// column.
        /// </summary>
        [System.ComponentModel.Description("맨 앞에 체크박스를 표시합니다.")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public bool ShowCheckBox
        {
            get
            {
                return _ShowCheckBox;
            }
            set
            {
                _ShowCheckBox = value;
            }
        }

        /// <summary>
        /// No local copy is kept; reads and writes go straight to GridView.AutoMergeRow, so the
        /// grid must already exist whenever this is used.
        /// </summary>
        [System.ComponentModel.Description("Row를 자동으로 Merge 합니다.")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public bool AutoMergeRow
        {
            get
            {
                return GridView.AutoMergeRow;
            }
            set
            {
                GridView.AutoMergeRow = value;
            }
        }

        /// <summary>
        /// Forwards the array reference to GridView, so later edits to the caller's array are seen
        /// through the grid's property as well.
        /// </summary>
        [System.ComponentModel.Description("Merge할 필드를 선택합니다.")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public string[] MergeRowFields
        {
            get
            {
                return GridView.MergeRowFields;
            }
            set
            {
                GridView.MergeRowFields = value;
            }
        }

        /// <summary>
        /// Builds the caption shown for the data. When SubDisplayName is "", only TableDisplayName
        /// is used; otherwise the two are joined with one space. For example, "Branch" and "Orders"
        /// give "Branch Orders".
        /// </summary>
        public string DisplayNameF
        {
            get
            {
                if (SubDisplayName == "")
                {
                    return TableDisplayName;
                }
                return SubDisplayName + " " + TableDisplayName;
            }
        }

        /// <summary>
        /// Effective page size: NewPageSIze overrides PageSize unless it is 0, which means no
        /// override. For example, PageSize 20 with NewPageSIze 0 gives 20, and with NewPageSIze 50
        /// gives 50; any other value, negative included, is returned unchanged.
        /// </summary>
        [System.ComponentModel.Description("현재 상태의 PageSize입니다.")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public int PageSizeF
        {
            get
            {
                int result;
                if (NewPageSIze == 0)
                {
                    result = PageSize;
                }
                else
                {
                    result = NewPageSIze;
                }
                return result;
            }
        }

        /// <summary>
        /// Plain store of the menu identifier.
        /// </summary>
        [System.ComponentModel.Description("구분 메뉴 ID입니다")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public string MenuID
        {
            get
            {
                return _MenuID;
            }
            set
            {
                _MenuID = value;
            }
        }

        /// <summary>
        /// Plain store of the program identifier.
        /// </summary>
        [System.ComponentModel.Description("프로그램 구분 ID입니다")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public string ProgramAppID
        {
            get
            {
                return _ProgramAppID;
            }
            set
            {
                _ProgramAppID = value;
            }
        }

        /// <summary>
        /// Only DLV_CAL_ITEM yields false; every other mode, DLV_CALENDAR included, reports list
        /// mode.
        /// </summary>
        [System.ComponentModel.Description("목록(DataGrid) 모드인지 여부입니다")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public bool isListMode
        {
            get
            {
                if (ViewerMode == DataListViewerMode.DLV_CAL_ITEM)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// True exactly for the seven DLV_LIST_NEW_* modes; all other modes, such as
        /// DLV_LIST_NORMAL or either calendar mode, return false.
        /// </summary>
        [System.ComponentModel.Description("DataManage(DataGrid) 모드인지 여부입니다")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public bool isDataManageMode
        {
            get
            {
                // The negated chain of inequalities is true when ViewerMode equals any one of the
                // six listed modes, and the OR adds DLV_LIST_NEW_RIGHT_NORMAL as the seventh.
                if (!(ViewerMode != DataListViewerMode.DLV_LIST_NEW_MERGE && ViewerMode != DataListViewerMode.DLV_LIST_NEW_CPlus_JUSO_ADDR && ViewerMode != DataListViewerMode.DLV_LIST_NEW_CPlus && ViewerMode != DataListViewerMode.DLV_LIST_NEW_NORMAL && ViewerMode != DataListViewerMode.DLV_LIST_NEW_RIGHT_MERGE && ViewerMode != DataListViewerMode.DLV_LIST_NEW_RIGHT_CPLUS) || ViewerMode == DataListViewerMode.DLV_LIST_NEW_RIGHT_NORMAL)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True only for the three CPlus variants (the grid CPlus, its JUSO_ADDR form and the
        /// right-side CPlus), which are a subset of the DataManage modes.
        /// </summary>
        [System.ComponentModel.Description("DataManage(DataGrid) New Row 모드인지 여부입니다")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public bool isDataManageNewRow
        {
            get
            {
                // Never changed; every other mode falls through and returns false.
                bool result = false;
                if (ViewerMode == DataListViewerMode.DLV_LIST_NEW_CPlus_JUSO_ADDR || ViewerMode == DataListViewerMode.DLV_LIST_NEW_CPlus || ViewerMode == DataListViewerMode.DLV_LIST_NEW_RIGHT_CPLUS)
                {
                    return true;
                }
                return result;
            }
        }

        /// <summary>
        /// The three RIGHT variants count as list-style DataManage. Together with
        /// isDataManageModeGrid's four modes, this splits the seven DataManage modes with no
        /// overlap.
        /// </summary>
        [System.ComponentModel.Description("DataManage(DataGrid) List형식 모드인지 여부입니다")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public bool isDataManageModeList
        {
            get
            {
                bool result = false;
                switch (ViewerMode)
                {
                    case DataListViewerMode.DLV_LIST_NEW_RIGHT_NORMAL:
                    case DataListViewerMode.DLV_LIST_NEW_RIGHT_MERGE:
                    case DataListViewerMode.DLV_LIST_NEW_RIGHT_CPLUS:
                        result = true;
                        break;
                }

                return result;
            }
        }

        /// <summary>
        /// The four non-RIGHT DLV_LIST_NEW_* modes count as grid-style DataManage; the three RIGHT
        /// modes belong to isDataManageModeList instead.
        /// </summary>
        [System.ComponentModel.Description("DataManage(DataGrid) Grid형식 모드인지 여부입니다")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public bool isDataManageModeGrid
        {
            get
            {
                bool result = false;
                switch (ViewerMode)
                {
                    case DataListViewerMode.DLV_LIST_NEW_NORMAL:
                    case DataListViewerMode.DLV_LIST_NEW_MERGE:
                    case DataListViewerMode.DLV_LIST_NEW_CPlus:
                    case DataListViewerMode.DLV_LIST_NEW_CPlus_JUSO_ADDR:
                        result = true;
                        break;
                }

                return result;
            }
        }

        /// <summary>
        /// Collapses the detailed mode into three groups: plain list, calendar (both calendar
        /// modes) and DB list (all seven DLV_LIST_NEW_* modes).
        /// </summary>
        [System.ComponentModel.Description("DatalistViewer의 단순 모드입니다.")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public DataListViewerSimple ViewerSimpleMode
        {
            get
            {
                // Any mode not named in the switch also comes out as DVS_BASIC.
                DataListViewerSimple result = DataListViewerSimple.DVS_BASIC;
                switch (ViewerMode)
                {
                    case DataListViewerMode.DLV_LIST_NORMAL:
                        result = DataListViewerSimple.DVS_BASIC;
                        break;
                    case DataListViewerMode.DLV_CAL_ITEM:
                    case DataListViewerMode.DLV_CALENDAR:
                        result = DataListViewerSimple.DVS_CAL;
                        break;
                    case DataListViewerMode.DLV_LIST_NEW_NORMAL:
                    case DataListViewerMode.DLV_LIST_NEW_MERGE:
                    case DataListViewerMode.DLV_LIST_NEW_CPlus:
                    case DataListViewerMode.DLV_LIST_NEW_CPlus_JUSO_ADDR:
                    case DataListViewerMode.DLV_LIST_NEW_RIGHT_NORMAL:
                    case DataListViewerMode.DLV_LIST_NEW_RIGHT_MERGE:
                    case DataListViewerMode.DLV_LIST_NEW_RIGHT_CPLUS:
                        result = DataListViewerSimple.DVS_DBLIST;
                        break;
                }
                return result;
            }
        }

        /// <summary>
        /// The setter only stores the value and triggers no UI refresh; every derived mode flag
        /// reads it again on each access.
        /// </summary>
        [System.ComponentModel.Description("DatalistViewer의 모드입니다.")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public DataListViewerMode ViewerMode
        {
            get
            {
                return _ViewerMode;
            }
            set
            {
                _ViewerMode = value;
            }
        }

        /// <summary>
        /// The development, demo and user-role flags below are plain stores with no side effects in
        /// their setters.
        /// </summary>
        public bool WriteDevMode
        {
            get
            {
                return _WriteDevMode;
            }
            set
            {
                _WriteDevMode = value;
            }
        }

        public bool ListDevMode
        {
            get
            {
                return _ListDevMode;
            }
            set
            {
                _ListDevMode = value;
            }
        }

        public bool isDemoVersion
        {
            get
            {
                return _isDemoVersion;
            }
            set
            {
                _isDemoVersion = value;
            }
        }

        public bool isFenbemexDeveloper
        {
            get
            {
                return _isFenbemexDeveloper;
            }
            set
            {
                _isFenbemexDeveloper = value;
            }
        }

        public bool isSuperUser
        {
            get
            {
                return _isSuperUser;
            }
            set
            {
                _isSuperUser = value;
            }
        }

        public bool UseFieldSetting
        {
            get
            {
                return _UseFieldSetting;
            }
            set
            {
                _UseFieldSetting = value;
            }
        }

        /// <summary>
        /// Each icon property stores the given image reference as is; assigning one does not update
        /// any button by itself.
        /// </summary>
        public Image iconcancel
        {
            get
            {
                return _iconcancel;
            }
            set
            {
                _iconcancel = value;
            }
        }

        public Image iconclose
        {
            get
            {
                return _iconclose;
            }
            set
            {
                _iconclose = value;
            }
        }

        public Image icondelete
        {
            get
            {
                return _icondelete;
            }
            set
            {
                _icondelete = value;
            }
        }

        public Image iconedit
        {
            get
            {
                return _iconedit;
            }
            set
            {
                _iconedit = value;
            }
        }

        public Image iconexport
        {
            get
            {
                return _iconexport;
            }
            set
            {
                _iconexport = value;
            }
        }

        public Image iconnew
        {
            get
            {
                return _iconnew;
            }
            set
            {
                _iconnew = value;
            }
        }

        public Image iconprint
        {
            get
            {
                return _iconprint;
            }
            set
            {
                _iconprint = value;
            }
        }

        public Image iconrefresh
        {
            get
            {
                return _iconrefresh;
            }
            set
            {
                _iconrefresh = value;
            }
        }

        public Image iconsave
        {
            get
            {
                return _iconsave;
            }
            set
            {
                _iconsave = value;
            }
        }

        public Image iconscreen
        {
            get
            {
                return _iconscreen;
            }
            set
            {
                _iconscreen = value;
            }
        }

        public Image iconupload
        {
            get
            {
                return _iconupload;
            }
            set
            {
                _iconupload = value;
            }
        }

        public Image iconview
        {
            get
            {
                return _iconview;
            }
            set
            {
                _iconview = value;
            }
        }

        public Image iconsearch
        {
            get
            {
                return _iconsearch;
            }
            set
            {
                _iconsearch = value;
            }
        }

        public Image iconfilter
        {
            get
            {
                return _iconfilter;
            }
            set
            {
                _iconfilter = value;
            }
        }

        public Image iconcopy
        {
            get
            {
                return _iconcopy;
            }
            set
            {
                _iconcopy = value;
            }
        }

        public Image iconsetting
        {
            get
            {
                return _iconsetting;
            }
            set
            {
                _iconsetting = value;
            }
        }

        /// <summary>
        /// Plain store of the header image reference.
        /// </summary>
        public Image TopHeaderImage
        {
            get
            {
                return _TopHeaderImage;
            }
            set
            {
                _TopHeaderImage = value;
            }
        }

        /// <summary>
        /// ItemTitleMode and ItemTitleViewMode keep separate label modes, so the edit and view
        /// layouts can be set independently.
        /// </summary>
        public LabelMode ItemTitleMode
        {
            get
            {
                return _ItemTitleMode;
            }
            set
            {
                _ItemTitleMode = value;
            }
        }

        public LabelMode ItemTitleViewMode
        {
            get
            {
                return _ItemTitleViewMode;
            }
            set
            {
                _ItemTitleViewMode = value;
            }
        }

        /// <summary>
        /// Read-only and hidden from the designer. It returns the table behind dvData, or null when
        /// either the view or its table is missing, so callers must handle null before any data is
        /// loaded.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public DataTable DataSource
        {
            get
            {
                if (dvData != null && dvData.Table != null)
                {
                    return this.dvData.Table;
                }
                return null;
            }
        }

        /// <summary>
        /// Plain store of the flag; no other state changes when it is set.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public bool UseUpReadInfo
        {
            get
            {
                return this._useUpReadInfo;
            }
            set
            {
                this._useUpReadInfo = value;
            }
        }

        /// <summary>
        /// Has no setter and is derived only from PanWrite: true whenever a write panel object
        /// exists, false when PanWrite is null.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public bool WriteInSamePage
        {
            get
            {
                bool result;
                if (PanWrite == null)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
                return result;
            }
        }

        /// <summary>
        /// The validation and display flags below are stored without side effects and take effect
        /// only where they are read.
        /// </summary>
        [System.ComponentModel.Description("뷰 모드 사용할지 여부")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public bool UseViewMode
        {
            get
            {
                return _UseViewMode;
            }
            set
            {
                _UseViewMode = value;
            }
        }

        [System.ComponentModel.Description("Validate 오류를 ToolTip으로 표시할지 여부입니다")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public bool ShowErrorToolTip
        {
            get
            {
                return _ShowErrorToolTip;
            }
            set
            {
                _ShowErrorToolTip = value;
            }
        }

        /// <summary>
        /// Plain store of the lost-data check flag.
        /// </summary>
        [System.ComponentModel.Description("데이타 변경으로 유실되는 데이타가 있는지 검사합니다.")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public bool CheckLostData
        {
            get
            {
                return _CheckLostData;
            }
            set
            {
                _CheckLostData = value;
            }
        }

        [System.ComponentModel.Description("Input Len을 보여줍니다.")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public bool ShowInputLenStatus
        {
            get
            {
                return _ShowInputLenStatus;
            }
            set
            {
                _ShowInputLenStatus = value;
            }
        }

        /// <summary>
        /// Plain store; the blocking behaviour described for this flag happens wherever the flag is
        /// read, not in the setter.
        /// </summary>
        [System.ComponentModel.Description("실시간 Validate할지 여부(True면 Not Validate때 이동이 않됩니다)")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public bool UseRealTimeValidate
        {
            get
            {
                return _UseRealTimeValidate;
            }
            set
            {
                _UseRealTimeValidate = value;
            }
        }

        [System.ComponentModel.Description("ErrorProvider를 사용하여 표시할지 여부")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public bool ShowErrorUsingProvider
        {
            get
            {
                return _ShowErrorUsingProvider;
            }
            set
            {
                _ShowErrorUsingProvider = value;
            }
        }

        /// <summary>
        /// Plain store of the title-effect flag.
        /// </summary>
        [System.ComponentModel.Description("DB를 자동으로 검사하여 필수 입력 필드 Title을 변경합니다.")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public bool WritePageTitleEffect
        {
            get
            {
                return _WritePageTitleEffect;
            }
            set
            {
                _WritePageTitleEffect = value;
            }
        }

        /// <summary>
        /// Plain store of the button background image; it is not pushed to any button here.
        /// </summary>
        [System.ComponentModel.Description("버튼 배경 이미지 입니다.")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public Image ButtonBackImage
        {
            get
            {
                return _ButtonBackImage;
            }
            set
            {
                _ButtonBackImage = value;
            }
        }

        /// <summary>
        /// Changing the flag restyles the buttons and re-runs the control's resize handler so that
        /// button layout is recomputed.
        /// </summary>
        [System.ComponentModel.Description("버튼에 스타일을 사용할지 여부입니다.")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public bool StyleButtonStyle
        {
            get
            {
                return _StyleButtonStyle;
            }
            set
            {
                // Assigning the current value does nothing, which avoids a redundant restyle and
                // relayout when the same value is set again.
                if (!(_StyleButtonStyle == value))
                {
                    _StyleButtonStyle = value;
                    // Styling runs before the resize handler, so the layout pass works with
                    // buttons that already have the new style.
                    RefreshStyle();
                    // The handler is called directly with null sender and null event args, so it
                    // must not rely on either argument.
                    DataListViewer_Resize(null, null);
                }
            }
        }

        /// <summary>
        /// Plain store of the database type value.
        /// </summary>
        [System.ComponentModel.Description("현재와 연결된 DB Type 입니다.")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public DataBaseType DBType
        {
            get
            {
                return m_DBType;
            }
            set
            {
                m_DBType = value;
            }
        }

        /// <summary>
        /// Background for required field titles in the write page. It, ItemTitleBackAllowDBNull and
        /// ItemTitleBackNoneInput give three separate images for required, nullable and
        /// display-only fields.
        /// </summary>
        [System.ComponentModel.Description("쓰기페이지의 타이틀 배경입니다 (필수입력필드)")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public Image ItemTitleBack
        {
            get
            {
                return _ItemTitleBack;
            }
            set
            {
                _ItemTitleBack = value;
            }
        }

        /// <summary>
        /// Background used for titles of fields that allow DB nulls.
        /// </summary>
        [System.ComponentModel.Description("쓰기페이지의 타이틀 배경입니다 (선택필드)")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public Image ItemTitleBackAllowDBNull
        {
            get
            {
                return _ItemTitleBackAllowDBNull;
            }
            set
            {
                _ItemTitleBackAllowDBNull = value;
            }
        }

        /// <summary>
        /// Background used for titles of display-only fields.
        /// </summary>
        [System.ComponentModel.Description("쓰기페이지의 타이틀 배경입니다 (조회필드)")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public Image ItemTitleBackNoneInput
        {
            get
            {
                return _ItemTitleBackNoneInput;
            }
            set
            {
                _ItemTitleBackNoneInput = value;
            }
        }

        /// <summary>
        /// Holds the cache folder path as the setter's AddRight call formats it.
        /// </summary>
        [System.ComponentModel.Description("CachePath 입니다.")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public string CachePath
        {
            get
            {
                return _CachePath;
            }
            set
            {
                // The comparison is made against the raw incoming value before AddRight adds the
                // backslash, and the result of AddRight is what gets stored.
                if (_CachePath != value)  _CachePath = value.AddRight(@"\");
            }
        }
    }
}
