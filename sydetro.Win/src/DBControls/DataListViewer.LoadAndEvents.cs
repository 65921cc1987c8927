/*
 * Sets up and runs the list viewer control. The constructor configures the grid, its trailing
 * filler column, the page-size combo and the toolbar labels, and wires the combo handlers. The
 * Load handler then fills the localized message strings, lays out the top area, runs the resize
 * handler and marks the control as loaded before the font handler runs. Each public On method
 * raises its event only when a handler is attached; OnDbWorkComplete and OnNeedEditor also refresh
 * data or chain a cancellable BeforeShowEditor. CheckMoreComponent asks subscribers for extra edge
 * controls, and the many fields hold configuration, permission, paging and print state used across
 * the class.
 */
using sydetro.Base.Socket;
using sydetro.Events;
using sydetro.Type;
using sydetro.Win.Extension;
using sydetro.Win.Tool.UI;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace sydetro.Win.DBControls
{
    public partial class DataListViewer : UserControl
    {
        public DataListViewer()
        {
            // Construction is logged in stages around InitializeComponent, because the designer
            // child controls used below (GridView, LASTCOL's grid, the combos and labels) only
            // exist once that call has returned.
            iasm.Debug.AddProcess("DataListViewer", "InitializeComponent", "클래스 생성 시작.", ProcessTypeFlag.Init);
            InitializeComponent();
            iasm.Debug.AddProcess("DataListViewer", "InitializeComponent", "클래스 생성 완료 시작.", ProcessTypeFlag.Process);
            // The flag is raised as soon as the designer controls exist, ahead of the styling and
            // wiring that follow in this constructor.
            isInitalized = true;
            // The grid's visual styles are turned on only when the machine check reports a system
            // newer than the named version; otherwise the field keeps the value the check returns.
            UseGridViewVisualStyles = iasm.ComputerInfo.isOverVista();
            // The double-buffer flags together with AllPaintingInWmPaint and UserPaint make
            // WinForms paint the control in a single pass into an off-screen buffer, which avoids
            // flicker while the grid is redrawn.
            DoubleBuffered = true;
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            ((Control)GridView).Dock = DockStyle.Fill;
            // The alpha panel starts hidden.
            PanAlpha.Visible = false;
            // A style with NullValue set to a single space makes null cells in the filler column
            // render blank rather than showing an empty-value placeholder.
            var defaultCellStyle = new DataGridViewCellStyle();
            defaultCellStyle.NullValue = " ";
            LASTCOL.HeaderText = " ";
            LASTCOL.Name = "LASTCOL";
            LASTCOL.ValueType = typeof(string);
            LASTCOL.DefaultCellStyle = defaultCellStyle;
            // This changes the same style object that was just assigned to LASTCOL, so the grey
            // back colour and the blank NullValue apply together.
            LASTCOL.DefaultCellStyle.BackColor = Color.Gainsboro;
            // DropDownList makes the page-size combo read-only, so only the listed entries can be
            // chosen.
            cmbPageSize.ComboBoxControl.DropDownStyle = ComboBoxStyle.DropDownList;
            // Items are added in a fixed order: index 0 is the resource default entry, indices 1
            // to 10 hold "100" through "1000" in steps of 100, and index 11 is the resource
            // maximum entry, for 12 items in all.
            cmbPageSize.ComboBoxControl.Items.Add(iasm.Module.GetIasmResource("__IAS_0110", "기본"));
            for (int i = 100; i <= 1000; i += 100) cmbPageSize.ComboBoxControl.Items.Add(i.ToString());
            cmbPageSize.ComboBoxControl.Items.Add(iasm.Module.GetIasmResource("__IAS_0111", "최대"));
            // Index 0 is selected before the SelectedIndexChanged handler is attached further
            // down, so this initial selection does not run cmbPageSize_SelectedIndexChanged.
            cmbPageSize.ComboBoxControl.SelectedIndex = 0;
            var tempLabel = lblViewDesc;
            var tempLabel2 = lblPageDesc;
            var tempLabel3 = lblCurPage;
            // The chained assignment clears all four paging and description labels to an empty
            // string in one statement.
            lblTotalPage.Text = tempLabel3.Text = tempLabel2.Text = tempLabel.Text = "";
            tempLabel = lblViewDesc;
            tempLabel2 = lblPageDesc;
            tempLabel3 = lblCurPage;
            var tempLabel4 = lblTotalPage;
            var tempLabel5 = lblPageSize;
            var tempPadding = new Padding(2, 2, 2, 2);
            tempLabel5.Margin = tempPadding;
            // All five labels get a uniform 2-pixel margin; the combo differs only in its top
            // margin of 5.
            tempLabel4.Margin = tempLabel3.Margin = tempLabel2.Margin = tempLabel.Margin = tempPadding;
            ((ToolStripItem)cmbPageSize).Margin = new Padding(2, 5, 2, 2);
            // The handler is attached only after the default selection has been made, so it fires
            // on user or code changes from now on.
            cmbPageSize.ComboBoxControl.SelectedIndexChanged += cmbPageSize_SelectedIndexChanged;
            // Field initializers run before the constructor body, so these labels take
            // ItemTitleColor's initial Black unless it is reassigned before this line.
            lblToolFields.ForeColor = lblPageSize.ForeColor = ItemTitleColor;
            ToolFields.ComboBoxControl.SelectedIndexChanged += ToolFields_ComboBoxControl_SelectedIndexChanged;
            MakeButton(btnAlphaApply);
            MakeButton(btnAlphaCancel);
            MakeButton(tbt_cal);
            MakeButton(tbt_list);
            iasm.Debug.AddProcess("DataListViewer", "InitializeComponent", "클래스 생성 완료.", ProcessTypeFlag.InitEnd);
        }

        public event SearchCheckChangedEventHandler SearchCheckChanged;

        /// <summary>
        /// Raises SearchCheckChanged with this control as sender and does nothing when no handler
        /// is attached; every other On method in this class follows the same null check followed by
        /// invocation.
        /// </summary>
        public void OnSearchCheckChanged(SearchCheckChangedEventArgs e)
        {
            if (SearchCheckChanged != null) SearchCheckChanged(this, e);
        }

        public event ExcelUploadEventHandler ExcelUpload;

        public void OnExcelUpload(ExcelUploadEventArgs e)
        {
            if (ExcelUpload != null) ExcelUpload(this, e);
        }

        public event BeforeDeleteEventHandler BeforeDelete;

        public void OnBeforeDelete(BeforeDeleteEventArgs e)
        {
            if (BeforeDelete != null) BeforeDelete(this, e);
        }

        public event AfterDeleteEventHandler AfterDelete;

        public void OnAfterDelete(AfterDeleteEventArgs e)
        {
            if (AfterDelete != null) AfterDelete(this, e);
        }

        public event AfterDeleteCompleteEventHandler AfterDeleteComplete;

        public void OnAfterDeleteComplete(AfterDeleteCompleteEventArgs e)
        {
            if (AfterDeleteComplete != null) AfterDeleteComplete(this, e);
        }

        public event BeforeViewEventHandler BeforeView;

        public void OnBeforeView(BeforeViewEventArgs e)
        {
            if (BeforeView != null) BeforeView(this, e);
        }

        public event BeforeEditEventHandler BeforeEdit;

        public void OnBeforeEdit(BeforeEditEventArgs e)
        {
            if (BeforeEdit != null) BeforeEdit(this, e);
        }

        public event AfterSelectRowEventHandler AfterSelectRow;

        public void OnAfterSelectRow(AfterSelectRowEventArgs e)
        {
            if (AfterSelectRow != null) AfterSelectRow(this, e);
        }

        public event NeedCloseEventHandler NeedClose;

        /// <summary>
        /// This convenience overload raises NeedClose with fresh default arguments.
        /// </summary>
        public void OnNeedClose()
        {
            OnNeedClose(new NeedCloseEventArgs());
        }

        public void OnNeedClose(NeedCloseEventArgs e)
        {
            if (NeedClose != null) NeedClose(this, e);
        }

        public event NeedMoreComponentEventHandler NeedMoreComponent;

        public void OnNeedMoreComponent(NeedMoreComponentEventArgs e)
        {
            if (NeedMoreComponent != null) NeedMoreComponent(this, e);
        }

        public event DbWorkCompleteEventHandler DbWorkComplete;

        /// <summary>
        /// When the inline write panel exists, a completed database write is reflected in the list
        /// before subscribers are told. AddNew goes through RefreshData, Edit through
        /// RefreshCurPage, and any other mode refreshes nothing. The DbWorkComplete event is raised
        /// only after that refresh call returns.
        /// </summary>
        public void OnDbWorkComplete(DbWorkCompleteEventArgs e)
        {
            // If PanWrite is null, no refresh happens and only the event is raised.
            if (PanWrite != null)
            {
                if (e.Mode == DBWriteMode.AddNew)
                    RefreshData();
                else if (e.Mode == DBWriteMode.Edit)
                    RefreshCurPage();
            }

            if (DbWorkComplete != null) DbWorkComplete(this, e);
        }

        public event BeforeAddNewEventHandler BeforeAddNew;

        public void OnBeforeAddNew(BeforeAddNewEventArgs e)
        {
            if (BeforeAddNew != null) BeforeAddNew(this, e);
        }

        public event AfterAddNewEventHandler AfterAddNew;

        public void OnAfterAddNew(AfterAddNewEventArgs e)
        {
            if (AfterAddNew != null) AfterAddNew(this, e);
        }

        public event AfterEditEventHandler AfterEdit;

        public void OnAfterEdit(AfterEditEventArgs e)
        {
            if (AfterEdit != null) AfterEdit(this, e);
        }

        public event AfterPagingDataEventHandler AfterPagingData;

        /// <summary>
        /// The arguments are built only when someone is subscribed, from the current retFillPaging,
        /// CurPage, CurMonth and CurMonth_End values at the moment of the call.
        /// </summary>
        public void OnAfterPagingData()
        {
            if (AfterPagingData != null)
            {
                var e = new AfterPagingDataEventArgs(retFillPaging, CurPage, CurMonth, CurMonth_End);
                AfterPagingData(this, e);
            }
        }

        public event NeedEditorEventHandler NeedEditor;

        /// <summary>
        /// NeedEditor is raised first so a subscriber can place an editor in e.Editor. When
        /// CallBeforeEvent is true, BeforeShowEditor then receives the request mode, this viewer
        /// and that editor. A cancel there sets e.CancelForm to true, and nothing here ever resets
        /// it to false, so a cancel already set by a NeedEditor handler stays in place.
        /// </summary>
        public void OnNeedEditor(NeedEditorEventArgs e, bool CallBeforeEvent)
        {
            if (NeedEditor != null) NeedEditor(this, e);
            if (CallBeforeEvent)
            {
                var showArgs = new BeforeShowEditorEventArgs(e.RequestMode, this, e.Editor);
                OnBeforeShowEditor(showArgs);
                if (showArgs.Cancel) e.CancelForm = true;
            }
        }

        public event NeedShowEditorEventHandler NeedShowEditor;

        public void OnNeedShowEditor(NeedShowEditorEventArgs e)
        {
            if (NeedShowEditor != null) NeedShowEditor(this, e);
        }

        public event BeforeShowEditorEventHandler BeforeShowEditor;

        public void OnBeforeShowEditor(BeforeShowEditorEventArgs e)
        {
            if (BeforeShowEditor != null) BeforeShowEditor(this, e);
        }

        /// <summary>
        /// Colour of the toolbar item titles, applied to lblToolFields and lblPageSize in the
        /// constructor.
        /// </summary>
        public Color ItemTitleColor = Color.Black;
        public bool isInitalized = false;
        /// <summary>
        /// Set near the end of DataListViewer_Load, after the first resize pass but before the font
        /// handler runs.
        /// </summary>
        public bool isLoadComplete = false;
        public DataListViewerMode _ViewerMode = DataListViewerMode.List;
        public DataBaseType m_DBType = DataBaseType.MSSQL;
        public string _ProgramAppID = "Fenbemex Program";
        public string _MenuID = "";
        public string DataBaseName = "";
        public string TableName = "";
        public string ViewTableName = "";
        public string TableDisplayName = "";
        public string WorkDesc = "";
        public string AdminItemName = "";
        public string Where = "";
        public string ManagerID = "";
        public string ManagerName = "";
        /// <summary>
        /// Upper bound for page size, defaulting to 10000 rows.
        /// </summary>
        public int MaxPageSize = 10000;
        public int NewPageSIze = 0;
        public int PageSize = 0;
        /// <summary>
        /// The current page counter starts at 1.
        /// </summary>
        public int CurPage = 1;
        /// <summary>
        /// Built from today's year, month and day, so both range bounds start at midnight of the
        /// construction day with the time of day dropped.
        /// </summary>
        public DateTime CurMonth = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
        public DateTime CurMonth_End = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
        public int SQLTimeOut = 200;
        public CommHandler sock_hand;
        /// <summary>
        /// The last paging result, passed unchanged to AfterPagingData subscribers.
        /// </summary>
        public FillPagingResult retFillPaging;
        public DataView dvData;
        public bool LoadCompleted = false;
        public StringWriter DebugData = new StringWriter();
        public string SubDisplayName = "";
        public string SiteKey = "";
        public bool UseMenuUploader = true;
        public string NetSystemDomain = "";
        public string UploadGubunData = "";
        public bool HaveAttach = false;
        public string TitleField = "title";
        public List<string> ContentsField = new List<string>();
        public bool OnlyOneData = false;
        /// <summary>
        /// Permission defaults are all true except CanMultiDelete and CanEditorPrint, which start
        /// false.
        /// </summary>
        public bool CanAddNew = true;
        public bool CanEdit = true;
        public bool CanDelete = true;
        public bool CanMultiDelete = false;
        public bool CanView = true;
        public bool CanCopy = true;
        public bool CanSearch = true;
        public bool CanFilter = true;
        public bool CanOrder = true;
        public bool CanPaging = true;
        public bool CanPrint = true;
        public bool CanEditorPrint = false;
        public bool CanSaveImage = true;
        public bool CanExport = true;
        public bool ShowDeleteMessage = true;
        /// <summary>
        /// These change markers all start false.
        /// </summary>
        public bool AnyAdded = false;
        public bool AnyEdited = false;
        public bool AnyDeleted = false;
        public bool AnyManualData = false;
        public bool _useUpReadInfo = true;
        public List<FieldData> Fields = new List<FieldData>();
        public List<DefDataField> DefFields = new List<DefDataField>();
        public List<DefaultDataField> DefDataFields = new List<DefaultDataField>();
        public List<DefProgramField> DefPromFields = new List<DefProgramField>();
        private List<OrderData> Orders = new List<OrderData>();
        public List<SearchData> Searchs = new List<SearchData>();
        public List<Transer> Transers = new List<Transer>();
        public List<FilterData> Filters = new List<FilterData>();
        private List<DataUnit> DataUnits = new List<DataUnit>();
        private List<ListViewerButton> Buttons = new List<ListViewerButton>();
        public List<GridViewButtonColumnEx> Btns = new List<GridViewButtonColumnEx>();
        private NameValueCollection ExcelDefaultMap = new NameValueCollection();
        private NameValueCollection DateFieldDisplay = new NameValueCollection();
        private NameValueCollection AutoUpdateFields = new NameValueCollection();
        private string cmdOrderField = "";
        /// <summary>
        /// With no order field set, the default sort direction is descending.
        /// </summary>
        private OrderDirection cmdOrderDirection = OrderDirection.Desc;
        private string cmdSearchText = "";
        private ToolStripComboBox txtSearch;
        private ToolStripButton btnSearch;
        private ToolStripButton btnFilterCancelT;
        private Button btnFilterCancel;
        private ToolStripButton btnCancel;
        private bool UseGridViewVisualStyles = true;
        public bool ShowRowSizeOrderText = true;
        /// <summary>
        /// Edge controls supplied by NeedMoreComponent subscribers; each stays null until
        /// CheckMoreComponent receives one for that side.
        /// </summary>
        private Control ComponentTop;
        private Control ComponentLeft;
        private Control ComponentRight;
        private Control ComponentBottom;
        private int LoadCount = 0;
        private string _PageWhere = "";
        private StringWriter DataManageWhere = new StringWriter();
        private bool fileSaveFlag = false;
        public List<DataGridViewColumn> SavedColumns;
        public List<string> SelectedColumn;
        public DataManageSelectionInfo DataManageSel;
        private bool SkipDeleteConfirm = false;
        private bool PanWriteResizeEvent = false;
        private bool BlockingPageSIzeInit = false;
        private bool BlockingPageSIzeRefresh = false;
        private int CheckedCount = 0;
        private bool BlockingHeaderCheck = false;
        private bool AlphaRealTime = true;
        private bool ApplyAlpha = false;
        private string AlphaField = "";
        private string[] AlphaData;
        private bool BlockingALReal = false;
        private Font SmallFont;
        private NameValueCollection nvDataArea = new NameValueCollection();

        /// <summary>
        /// Loads the localized message texts, then does the first layout pass. The resize handler
        /// is called with null sender and arguments, so it must not rely on either. It runs while
        /// isLoadComplete is still false, and the font handler runs after that flag has been set.
        /// </summary>
        private void DataListViewer_Load(object sender, EventArgs e)
        {
            iasm.Debug.AddProcess("DataListViewer", "DataListViewer_Load", "클래스 로딩 시작.", ProcessTypeFlag.Init);
            // Each message is looked up by its resource key, with a literal default text passed
            // alongside the key.
            strMsgRegister = iasm.Module.GetIasmResource("__IAS_0112", "등록");
            strMsgSearch1 = iasm.Module.GetIasmResource("__IAS_0113", "검색");
            strMsgCancel = iasm.Module.GetIasmResource("__IAS_0114", "취소");
            strMsgFilter = iasm.Module.GetIasmResource("__IAS_0115", "필터");
            strMsgNoSelect = iasm.Module.GetIasmResource("__IAS_0116", "선택안함");
            strMsgSearchingData = iasm.Module.GetIasmResource("__IAS_0117", "데이터를 조회중입니다.");
            strMsgType = iasm.Module.GetIasmResource("__IAS_0118", "형식");
            strMsgInputImageName = iasm.Module.GetIasmResource("__IAS_0119",
                "를 저장될 이미지 형식을 선택하시고, 이미지 이름을 입력하십시요.");
            strMsgSavedImage = iasm.Module.GetIasmResource("__IAS_0120", "이미지 파일을 저장 하였습니다.");
            strMsgSaveFile = iasm.Module.GetIasmResource("__IAS_0121", "파일저장");
            strMsgCanotSaveImage = iasm.Module.GetIasmResource("__IAS_0122", "이미지 파일을 저장하지 못하였습니다.");
            strMsgErrSaveFile = iasm.Module.GetIasmResource("__IAS_0123", "파일저장 실패");
            strMsgCanotGetPrintImg = iasm.Module.GetIasmResource("__IAS_0124", "인쇄할 이미지를 획득하지 못하였습니다.");
            strMsgCanotSaveData = iasm.Module.GetIasmResource("__IAS_0125", "데이타가 없어 저장할수 없습니다.");
            strMsgNoData = iasm.Module.GetIasmResource("__IAS_0126", "데이타없음");
            strMsgInputCSVName = iasm.Module.GetIasmResource("__IAS_0127",
                "데이타를 저장할 엑셀(CSV) 이름을 입력하십시요.");
            strMsgSaveFile1 = iasm.Module.GetIasmResource("__IAS_0035", "파일을 저장 하였습니다.");
            strMsgCanotSaveFile = iasm.Module.GetIasmResource("__IAS_0036", "파일을 저장하지 못하였습니다.");
            strMsgQSSelectedData = iasm.Module.GetIasmResource("__IAS_0128",
                "정말 선택하신 자료를 삭제 하시겠습니까?");
            strMsgConfirmDelete = iasm.Module.GetIasmResource("__IAS_0129", "삭제확인");
            strMsgFailedDelete = iasm.Module.GetIasmResource("__IAS_0130", "삭제에 실패 하였습니다.");
            strMsgFailed = iasm.Module.GetIasmResource("__IAS_0131", "실패");
            strMsgDeletedData = iasm.Module.GetIasmResource("__IAS_0132", "자료를 삭제 하였습니다.");
            strMsgDelete = iasm.Module.GetIasmResource("__IAS_0133", "삭제");
            strMsgCanotGetData = iasm.Module.GetIasmResource("__IAS_0101", "데이타를 획득하지 못하였습니다.");
            strMsgDBError = iasm.Module.GetIasmResource("__IAS_0100", "DB 오류");
            strMsgNoDataSearchWord = iasm.Module.GetIasmResource("__IAS_0102", "검색어 해당하는 데이타가 없습니다.");
            strMsgSearchWord = iasm.Module.GetIasmResource("__IAS_0103", "검색어");
            strMsgSearchDataCount = iasm.Module.GetIasmResource("__IAS_0104", "검색된 data 개수");
            strMsgDisplayCount = iasm.Module.GetIasmResource("__IAS_0107", "페이지당표시");
            strMsgCount = iasm.Module.GetIasmResource("__IAS_0108", "개");
            strMsgAlign = iasm.Module.GetIasmResource("__IAS_0109", "정렬");
            strMsgData = iasm.Module.GetIasmResource("__IAS_0089", "데이터");
            ((Control)btnUpload).Visible = false;
            // The top group is fixed at 32 pixels high and the background label is pinned to the
            // origin before the first resize pass.
            grpTop.Height = 32;
            lblBack.Location = new Point(0, 0);
            DataListViewer_Resize(null, null);
            isLoadComplete = true;
            DataListViewer_FontChanged(null, null);
            iasm.Debug.AddProcess("DataListViewer", "DataListViewer_Load", "클래스 로딩 완료.", ProcessTypeFlag.InitEnd);
        }

        /// <summary>
        /// For each edge whose control is still null, a fresh NeedMoreComponentEventArgs naming
        /// that side is raised, and any MoreControl a subscriber returns is kept. Once an edge is
        /// filled it is never asked for again. For example, if only Left is supplied on the first
        /// call, later calls ask again for Top, Right and Bottom only. When nothing new arrives, no
        /// resize is done.
        /// </summary>
        private void CheckMoreComponent()
        {
            var forceResize = false;
            if (ComponentTop == null)
            {
                var e = new NeedMoreComponentEventArgs(MoreControlLocation.Top);
                OnNeedMoreComponent(e);
                if (e.MoreControl != null)
                {
                    ComponentTop = e.MoreControl;
                    forceResize = true;
                }
            }

            if (ComponentLeft == null)
            {
                var e = new NeedMoreComponentEventArgs(MoreControlLocation.Left);
                OnNeedMoreComponent(e);
                if (e.MoreControl != null)
                {
                    ComponentLeft = e.MoreControl;
                    forceResize = true;
                }
            }

            if (ComponentRight == null)
            {
                var e = new NeedMoreComponentEventArgs(MoreControlLocation.Right);
                OnNeedMoreComponent(e);
                if (e.MoreControl != null)
                {
                    ComponentRight = e.MoreControl;
                    forceResize = true;
                }
            }

            if (ComponentBottom == null)
            {
                var e = new NeedMoreComponentEventArgs(MoreControlLocation.Bottom);
                OnNeedMoreComponent(e);
                if (e.MoreControl != null)
                {
                    ComponentBottom = e.MoreControl;
                    forceResize = true;
                }
            }

            // Layout is redone once at the end rather than once per edge, and only if at least one
            // new control was received in this call.
            if (forceResize) DataListViewer_Resize(null, null);
        }

        public int ButtonSpace = 1;

        private Color ButtonColor = Color.White;
        /// <summary>
        /// Fixed bold and regular 8-point faces, kept as fields so the same Font objects are
        /// reused.
        /// </summary>
        private Font ButtonFnt = new Font("나눔고딕", 8f, FontStyle.Bold);
        private Font ButtonDisFnt = new Font("나눔고딕", 8f);

        public bool ShowShortcutKey = true;
        private Image _ButtonBackImage;
        public bool Buffered = true;
        public bool DoMoal = true;

        public bool UseCopyButton;

        public bool _UseFieldSetting = false;

        private NameValueCollection nvExistField = new NameValueCollection();
        private DataTable TableSch;

        private DataTable ViewSch;

        private System.Collections.Generic.List<DataGridRowStyle> RowStyles = new System.Collections.Generic.List<DataGridRowStyle>();

        public bool _ShowCheckBox = false;

        /// <summary>
        /// The checkbox column and its custom header cell used when _ShowCheckBox is on.
        /// </summary>
        private DataGridViewCheckBoxColumn colCB;
        private DatagridViewCheckBoxHeaderCell cbHeader;
        private bool islblFilter;
        private bool islblSearch;
        public bool USE_DEV_GRIDRES = false;
        public DataGridViewRow LastSelitem;
        public bool FullText_Use = false;

        public string FullText_SearchColumn = "";
        public bool FullText_UseCurrentOrder = false;

        public FullTextMode FullText_isContains = FullTextMode.Default;

        public bool FullText_isAndSearch = true;

        public string AutoResizeColumn = "";
        private DataGridViewColumn arcCOl;
        public DBAlphaMode _UseAlpha = DBAlphaMode.None;

        public string _TargetAlphaField = "";
        public string _CalDateField = "";
        public string _CalDateTitle = "";
        public string _CalDateEndField = "";
        public string _CalDateEndTitle = "";
        public DataManageConfig dmconfig = new DataManageConfig();
        public DataManageStatusInfo dmstatus = new DataManageStatusInfo();
        public bool ClosingAfterEditorLoad = false;

        public NameValueCollection TagNvData = new NameValueCollection();
        public string DSubTable = "";
        public string DSubLinkField = "";
        public System.Collections.Generic.List<NameDataRowSub> DataManageCodeGroup = new System.Collections.Generic.List<NameDataRowSub>();
        public NameValueCollection DataManageCodeGroupIndex = new NameValueCollection();
        public NameValueCollection DataManageCodeIndex = new NameValueCollection();
        public NameValueCollection nvDSubCodeData = new NameValueCollection();
        public NameValueCollection nvEditData;
        private DateTime TargetDateDM = DateTime.Now;
        private DataTable DSubDataTable;
        /// <summary>
        /// Row template height defaults to 25.
        /// </summary>
        private int _RowTemplate_Height = 25;
        private string _CachePath = "";
        private int lineNCount = 1;
        private NameValueCollection nvButton = new NameValueCollection();
        private DateTime LastSelDate = DateTime.Now;

        private Calendar Cal;
        private Font ViewDescFnt1 = new Font("나눔고딕", 9f);

        private Font ViewDescFnt2 = new Font("나눔고딕", 9f, FontStyle.Bold);
        public int DisplayedAddedCount = 0;
        private Graphics gg;
        public CalendarItemWorkEventArgs CalClickItem;

        public bool DataManageSettinged = false;

        /// <summary>
        /// The pTemp fields keep a previous page and month range, starting at page 1 and the
        /// construction time.
        /// </summary>
        private int pTemp_LastPage = 1;

        private DateTime pTemp_LastMonth = DateTime.Now;
        private DateTime pTemp_LastMonth_End = DateTime.Now;
        private bool pTemp_isAllPaging;
        public Color PrintTitleColor = Color.SteelBlue;

        /// <summary>
        /// Print fonts give their size explicitly in points through GraphicsUnit.Point.
        /// </summary>
        public Font PrintTitleFont = new Font("나눔고딕", 18f, FontStyle.Bold, GraphicsUnit.Point);

        public Font PrintTitleSmallFont = new Font("나눔고딕", 14f, FontStyle.Bold, GraphicsUnit.Point);

        public Font PrintPageStringFont = new Font("나눔고딕", 8f, FontStyle.Regular, GraphicsUnit.Point);

        public Font PrintPageSmallFont = new Font("Arial", 7f, FontStyle.Regular, GraphicsUnit.Point);
        public string PrinterCompanyName = "";

        public string PrinterUseCompanyName = "";

        /// <summary>
        /// Default print margin value of 50.
        /// </summary>
        public int PrinterDefaultMargin = 50;
        private DataGridViewPrinter GridViewPrinter;
        public bool PageSetupIsOK = false;

        public int PrintInnerMargin = 3;

        private DataListViewerPrintMode PrintMode = DataListViewerPrintMode.None;
        private string PrintImgFile = "";
        private bool pageSetuped;
        private string OrderLists = "";
        private Rectangle MarinLastValue;
        private bool isResized;
        private bool PreventFilterCMBSelectedChange = false;
        private bool isMakeListComponent = false;
        private bool _StyleButtonStyle = false;
        public bool EditorWidthLong = false;
        /// <summary>
        /// Inline write panel; while it is null, OnDbWorkComplete skips its refresh step.
        /// </summary>
        public Panel PanWrite;
        public DataListForm PanWriteForm;
        private DataListEditor PanWriteEditor;
        public Color EditHeaderColor = Color.SteelBlue;
        public Color ViewHeaderColor = Color.ForestGreen;
        public Color AddNewHeaderColor = Color.IndianRed;
        private bool _UseViewMode = true;
        private bool _ShowErrorUsingProvider = true;
        private bool _ShowInputLenStatus = false;
        private bool _CheckLostData = false;
        private Image _ItemTitleBackAllowDBNull;
        private Image _ItemTitleBack;
        private Image _ItemTitleBackNoneInput;
        private bool _WritePageTitleEffect;
        private bool _UseRealTimeValidate;
        private bool _ShowErrorToolTip = true;
        private bool _HaveEditor;
        /// <summary>
        /// Created as a field initializer so the constructor can set its header, name, type and
        /// style right after InitializeComponent.
        /// </summary>
        private DataGridViewTextBoxColumn LASTCOL = new DataGridViewTextBoxColumn();
        public Font HeaderFnt = new Font("나눔고딕", 9f, FontStyle.Bold);
        public Font CellFnt = new Font("나눔고딕", 8f, FontStyle.Regular);
        public Font HeaderBtnFnt = new Font("나눔고딕", 9f, FontStyle.Bold);
        public Image _iconcancel;
        public Image _iconclose;
        public Image _icondelete;
        public Image _iconedit;
        public Image _iconexport;
        public Image _iconnew;
        public Image _iconprint;
        public Image _iconrefresh;
        public Image _iconsave;
        public Image _iconscreen;
        public Image _iconupload;
        public Image _iconview;
        public Image _iconfilter;
        public Image _iconcopy;
        public Image _iconsearch;
        public Image _iconsetting;
        public Image _TopHeaderImage;
        /// <summary>
        /// Both label modes default to the full colour brush mode.
        /// </summary>
        public LabelMode _ItemTitleMode = LabelMode.FullColorBrush;
        public LabelMode _ItemTitleViewMode = LabelMode.FullColorBrush;
        public bool ShowCloseBtn = false;
        public bool _isDemoVersion = false;
        public bool _isFenbemexDeveloper = false;
        public bool _isSuperUser = false;
        public bool _ListDevMode = false;
        public bool _WriteDevMode = false;
    }
}
