/*
 * Defines the event-argument objects that carry data from the code raising an event to its
 * handlers: SQL execution results, grid row delete/add/edit/select steps, paging, cell rendering,
 * image and design-surface changes, skin layout and list ranges. Most classes take their main
 * values through a constructor that assigns each parameter to a public field or property one for
 * one, with no checks or conversions. The main exceptions are BeforeDeleteEventArgs, which can
 * read RecordNo from its DataRow, ViewerEventEventArgs, which splits its data string, and
 * ListViewerButtonClickEventArgs, which copies Key from the button. Fields such as Cancel,
 * CancelNext, ProcessRest, ShowMessage and the colour and font fields start with preset defaults
 * and stay writable, so a handler can change them on the same instance it receives. Frm,
 * ListViewerControl and similar references are mostly not set by any constructor and stay null
 * until assigned after construction.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using sydetro.Type;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
namespace sydetro.Events
{
    /// <summary>
    /// Sql실행 완료후 발생 되는 이벤트 인자
    /// </summary> 
    public class SqlExecutedEventArgs : System.EventArgs
    {
        public DataBaseType DbType;                 //데이터베이스 종류
        public SqlExecuteType ExecuteType;          //실행 종류( Query : Select 문 과  AddEditDelete : Insert문 / Update문 / Delete문)
        public string Sql;                          //실행한 SQL
        public string Result;                       //처리 결과(Query : 1이상 => 성공, 그 이외 => 실패    AddEditDelete : 영향 받는 ROW 갯수) 
        public bool isSuccess;                          //성공여부( true : 성공 false : 실패(실패일 경우에는 ErrorMessage 변수에 Exception.Message 가 들어감)
        public string ErrorMessage;                     //에러 메세지
        public bool isSend;
        public bool isSocket;
        // 생성자 활용
        public SqlExecutedEventArgs(DataBaseType m_DbType, SqlExecuteType m_ExecuteType, string m_Sql, string m_Result, bool m_isSuccess, string m_ErrorMessage, bool _isSend = false, bool _isSocket = false)
        {
            // Each argument is stored as given; isSend and isSocket come from optional parameters,
            // so they are false whenever a caller passes only the first six values.
            DbType = m_DbType;
            ExecuteType = m_ExecuteType;
            Sql = m_Sql;
            Result = m_Result;
            isSuccess = m_isSuccess;
            ErrorMessage = m_ErrorMessage;
            isSend = _isSend;
            isSocket = _isSocket;
        }
    }

    /// <summary>
    /// Carries only the database kind, execution kind and SQL text, with no result, success or
    /// error fields.
    /// </summary>
    public class SqlConnectionCheckEventArgs : System.EventArgs
    {
        public DataBaseType DbType;                 //데이터베이스 종류
        public SqlExecuteType ExecuteType;          //실행 종류( Query : Select 문 과  AddEditDelete : Insert문 / Update문 / Delete문)
        public string Sql;                          //실행한 SQL
        public SqlConnectionCheckEventArgs(DataBaseType m_DbType, SqlExecuteType m_ExecuteType, string m_Sql)
        {
            DbType = m_DbType;
            ExecuteType = m_ExecuteType;
            Sql = m_Sql;
        }

    }

    /// <summary>
    /// Cancel (false) and ProcessRest (true) are not constructor parameters, so they keep these
    /// defaults unless set after construction, for example by a handler.
    /// </summary>
    public class BeforeDeleteEventArgs : System.EventArgs
    {
        public DataRow dRow;
        public DataGridViewRow gridViewItem;
        public Control DataControl;
        public bool Cancel = false;
        public Form Frm = null;
        public int RecordNo = 0;
        public bool ProcessRest = true;
        // 생성자 활용
        public BeforeDeleteEventArgs(DataGridViewRow m_gridViewItem, Control m_DataControl, DataRow m_dRow, int m_RecordNo = 0)
        {
            gridViewItem = m_gridViewItem;
            DataControl = m_DataControl;
            dRow = m_dRow;
            // RecordNo is read from the row only when the caller passes 0 and a row exists. A row
            // whose RecordNo column holds 42, passed with m_RecordNo 0, gives 42. Passing 7 gives
            // 7 whatever the row holds. Passing 0 with a null row leaves 0.
            if (m_RecordNo == 0 && dRow != null)
            {
                // The row must have a column named "RecordNo", because the DataRow string indexer
                // throws ArgumentException for an unknown column name.
                RecordNo = dRow["RecordNo"].ToInteger();
            }
            else
            {
                RecordNo = m_RecordNo;
            }

        }
    }
    /// <summary>
    /// TotalCount and CurrentCount are stored exactly as passed. ShowMessage starts true and is not
    /// a constructor parameter.
    /// </summary>
    public class AfterDeleteEventArgs : System.EventArgs
    {

        public DataRow dRow;
        public DataGridViewRow gridViewItem;
        public Control DataControl;
        public Form Frm = null;
        public bool ShowMessage = true;
        public int TotalCount = 0;
        public int CurrentCount = 0;    //1씩 증가해서  0은 항상

        // 생성자 활용
        public AfterDeleteEventArgs(DataGridViewRow m_gridViewItem, Control m_DataControl, DataRow m_dRow, int m_TotalCount, int m_CurrentCount)
        {
            gridViewItem = m_gridViewItem;
            DataControl = m_DataControl;
            dRow = m_dRow;
            TotalCount = m_TotalCount;
            CurrentCount = m_CurrentCount;

        }
    }

    public class AfterDeleteCompleteEventArgs : System.EventArgs
    {
        public List<DataGridViewRow> gridViewItem = null;
        public List<DataRow> dRow = null;
        public Form Frm = null;
        public bool ShowMessage = true;
        public int TotalCount = 0;

        public List<int> RecordNo = null;

        // 생성자 활용
        public AfterDeleteCompleteEventArgs(DataGridViewRow m_gridViewItem, DataRow m_dRow, int m_TotalCount, int m_RecordNo)
        {
            // The single-row constructor wraps each argument in a new one-element list.
            // gridViewItem, dRow and RecordNo therefore each have Count 1 here, even when a null
            // row is passed.
            gridViewItem = new List<DataGridViewRow>();
            gridViewItem.Add(m_gridViewItem);
            dRow = new List<DataRow>();
            dRow.Add(m_dRow);
            TotalCount = m_TotalCount;
            RecordNo = new List<int>();
            RecordNo.Add(m_RecordNo);
        }
        public AfterDeleteCompleteEventArgs(List<DataGridViewRow> m_gridViewItem, List<DataRow> m_dRow, int m_TotalCount, List<int> m_RecordNo)
        {
            // The list constructor keeps the caller's list objects rather than building new ones.
            // Later changes to those lists show through this instance, and a null list stays null.
            gridViewItem = m_gridViewItem;
            dRow = m_dRow;
            TotalCount = m_TotalCount;
            RecordNo = m_RecordNo;
        }
    }

    /// <summary>
    /// ListViewerControl is not set by the constructor and stays null until assigned.
    /// </summary>
    public class AfterSelectRowEventArgs : System.EventArgs
    {
        public DataRow dRow;
        public DataGridViewRow SelectedRow;
        public Control Editor;
        public Control ListViewerControl;
        public Form Frm = null;
        public bool isFromContextMenu = false;

        // 생성자 활용
        public AfterSelectRowEventArgs(Control m_Editor, DataGridViewRow m_SelectedRow, DataRow m_dRow, Form m_Frm, bool m_isFromContextMenu)
        {
            Editor = m_Editor;
            SelectedRow = m_SelectedRow;
            dRow = m_dRow;
            Frm = m_Frm;
            isFromContextMenu = m_isFromContextMenu;
        }
    }


    /// <summary>
    /// Only AutoUpdateFields and Where come from the constructor. CancelNext starts false, and Frm
    /// and ListViewerControl start null.
    /// </summary>
    public class BeforeAddNewEventArgs : System.EventArgs
    {
        public NameValueCollection AutoUpdateFields;
        public string Where;
        public bool CancelNext = false;
        public Form Frm = null;
        public Control ListViewerControl = null;
        // 생성자 활용
        public BeforeAddNewEventArgs(NameValueCollection m_AutoUpdateFields, string m_Where)
        {
            AutoUpdateFields = m_AutoUpdateFields;
            Where = m_Where;
        }
    }
    /// <summary>
    /// ShowMessage here is a required constructor parameter. It is assigned directly, so its
    /// initializer value of true is always replaced.
    /// </summary>
    public class AfterAddNewEventArgs : System.EventArgs
    {
        public NameValueCollection AddedData;
        public string AddSql;
        public int RecordNo = 0;
        public Form Frm = null;
        public bool ShowMessage = true;
        // 생성자 활용
        public AfterAddNewEventArgs(int m_RecordNo, NameValueCollection m_AddedData, string m_AddSql, bool m_ShowMessage)
        {
            RecordNo = m_RecordNo;
            AddedData = m_AddedData;
            AddSql = m_AddSql;
            ShowMessage = m_ShowMessage;
        }
    }
    /// <summary>
    /// ShowMessage defaults to false for edits, both in the field initializer and in the optional
    /// constructor parameter.
    /// </summary>
    public class AfterEditEventArgs : System.EventArgs
    {
        public DataRow dRow;
        public DataGridViewRow gridViewItem;
        public Control DataControl;
        /// <summary>
        /// BeforeData and AfterData are held as the caller's NameValueCollection objects, so a
        /// handler can compare the two sets of field values.
        /// </summary>
        public NameValueCollection BeforeData;
        public NameValueCollection AfterData;
        public int RecordNo = 0;
        public Form Frm = null;
        public bool ShowMessage = false;
        public string EditSql = "";
        // 생성자 활용
        public AfterEditEventArgs(int m_RecordNo, DataGridViewRow m_gridViewItem, Control m_DataControl, DataRow m_dRow, NameValueCollection m_BeforeData, NameValueCollection m_AfterData, string m_EditSql, bool m_ShowMessage = false)
        {
            // Every constructor argument is assigned to its field. EditSql's initializer of "" is
            // replaced by whatever string is passed, including null.
            RecordNo = m_RecordNo;
            gridViewItem = m_gridViewItem;
            DataControl = m_DataControl;
            dRow = m_dRow;
            BeforeData = m_BeforeData;
            AfterData = m_AfterData;
            ShowMessage = m_ShowMessage;
            EditSql = m_EditSql;
        }
    }
    /// <summary>
    /// ListViewerControl and Frm are not constructor parameters and stay null until assigned.
    /// </summary>
    public class AfterPagingDataEventArgs : System.EventArgs
    {
        public Control ListViewerControl;
        public FillPagingResult retFillPaging;
        public int CurPage;
        /// <summary>
        /// CurMonth and CurMonth_End are stored as passed; the constructor does not check that the
        /// end comes after the start.
        /// </summary>
        public DateTime CurMonth;
        public DateTime CurMonth_End;
        public Form Frm = null;
        // 생성자 활용
        public AfterPagingDataEventArgs(FillPagingResult m_retFillPaging, int m_CurPage, DateTime m_CurMonth, DateTime m_CurMonth_End)
        {
            retFillPaging = m_retFillPaging;
            CurPage = m_CurPage;
            CurMonth = m_CurMonth;
            CurMonth_End = m_CurMonth_End;
        }
    }
    /// <summary>
    /// FieldName and Field come in as separate arguments; the constructor does not check that they
    /// match each other.
    /// </summary>
    public class AfterAddFieldEventArgs : System.EventArgs
    {
        public Form TargetForm;
        public string FieldName = "";

        public FieldData Field = null;

        // 생성자 활용
        public AfterAddFieldEventArgs(string _FieldName, FieldData _Field, Form _TargetForm)
        {
            FieldName = _FieldName;
            Field = _Field;
            TargetForm = _TargetForm;
        }
    }


    /// <summary>
    /// ListViewerControl and Frm stay null until assigned. ExecuteSQL and DebugData replace their
    /// "" initializers with the passed values, which may be null.
    /// </summary>
    public class AfterLoadEventArgs : System.EventArgs
    {
        public Control ListViewerControl;
        public string DebugData = "";
        public string ExecuteSQL = "";
        public Form Frm = null;
        // 생성자 활용
        public AfterLoadEventArgs(string _ExecuteSQL, string _DebugData)
        {
            ExecuteSQL = _ExecuteSQL;
            DebugData = _DebugData;
        }
    }


    /// <summary>
    /// Holds the clicked button cell together with its row and the key, text and description
    /// strings passed by the raiser.
    /// </summary>
    public class CellButtonClickEventArgs : System.EventArgs
    {
        public string Key;
        public string Text;
        public string DescText;
        public DataRow Drow = null;
        public GridViewButtonCellEx Button = null;

        // 생성자 활용
        public CellButtonClickEventArgs(GridViewButtonCellEx _Button, DataRow drow, string key, string text, string _descText)
        {
            Button = _Button;
            Key = key;
            Drow = drow;
            Text = text;
            DescText = _descText;
        }

    }

    public class CellValueEventArgs : System.EventArgs
    {
        public string Value;
        public string Source;
        /// <summary>
        /// TargetForm is not set by the constructor and stays null until assigned.
        /// </summary>
        public Form TargetForm;
        public string Field;
        public DataGridViewColumn Column;
        public DataRow Drow = null;

        /// <summary>
        /// The cell and row colours start as Color.Empty and the fonts as null. None of them is set
        /// by the constructor, so a handler that leaves them alone leaves values that can be told
        /// apart from a chosen colour or font.
        /// </summary>
        public Color BackColor = Color.Empty, ForeColor = Color.Empty;
        public Font Font = null;

        public Color RowBackColor = Color.Empty, RowForeColor = Color.Empty;
        public Font RowFont = null;

        public bool isButton = false;
        /// <summary>
        /// DisableButton starts false and is not a constructor parameter; isButton comes from the
        /// constructor.
        /// </summary>
        public bool DisableButton = false;
        public string EventMode = "";
        // 생성자 활용
        public CellValueEventArgs(DataGridViewColumn m_Column, DataRow drow, string field, string value, string source, bool m_isButton, string m_EventMode)
        {
            Column = m_Column;
            Value = value;
            Field = field;
            Drow = drow;
            Source = source;
            isButton = m_isButton;
            EventMode = m_EventMode;
        }

    }
    

    /// <summary>
    /// Mode starts as DBWriteMode.None, but the constructor always overwrites it with the requested
    /// mode.
    /// </summary>
    public class DbWorkCompleteEventArgs : System.EventArgs
    {

        public int RecordNo;
        public DBWriteMode Mode = DBWriteMode.None;

        // 생성자 활용
        public DbWorkCompleteEventArgs(DBWriteMode _RequestMode, int _RecordNo)
        {

            Mode = _RequestMode;
            RecordNo = _RecordNo;
        }
    }

    /// <summary>
    /// Carries no data; raising the event is itself the signal.
    /// </summary>
    public class NeedCloseEventArgs : System.EventArgs
    {

        public NeedCloseEventArgs()
        {


        }
    }

    public class NeedMoreComponentEventArgs : System.EventArgs
    {

        /// <summary>
        /// Only Location comes from the constructor. MoreControl starts null, leaving a handler to
        /// supply a control.
        /// </summary>
        public MoreControlLocation Location;
        public Control MoreControl;

        // 생성자 활용
        public NeedMoreComponentEventArgs(MoreControlLocation m_Location)
        {
            Location = m_Location;

        }
    }

    /// <summary>
    /// All six values come from the constructor. The default(UploadResult) initializer is always
    /// replaced by the passed Result.
    /// </summary>
    public class NeedUploadWorkEventArgs : System.EventArgs
    {
        public string GroupGubun;
        public string TableGubun;
        public string RecordGubun;
        public string LocalPath;
        public string FileName;
        public UploadResult Result = default(UploadResult);


        public NeedUploadWorkEventArgs(string _GroupGubun, string _TableGubun, string _RecordGubun, string _LocalPath, string _FileName, UploadResult _Result)
        {
            GroupGubun = _GroupGubun;
            TableGubun = _TableGubun;
            RecordGubun = _RecordGubun;
            LocalPath = _LocalPath;
            FileName = _FileName;
            Result = _Result;


        }
    }

    public class ViewerEventEventArgs : System.EventArgs
    {
        public string Mode;
        public string[] Data;
        public object Tag;
        
        public ViewerEventEventArgs(string m_Mode, string m_Data, object m_Tag)
        {
            // Mode is the result of the ToTrimLower extension on the passed mode string.
            Mode = m_Mode.ToTrimLower();
            // m_Data must not be null, because Split is an instance call on it. Without
            // empty-entry removal, a string with two separators yields three elements, a string
            // with none yields a one-element array holding the whole string, and "" yields one
            // empty element.
            Data = m_Data.Split(Var.spField);
            Tag = m_Tag;
        }
    }

    /// <summary>
    /// Unlike most argument classes here, CancelNext is supplied by the raiser as its starting
    /// value. A handler can still change it on the shared instance.
    /// </summary>
    public class BeforeViewEventArgs : System.EventArgs
    {
        public DataRow dRow;
        public DataGridViewRow SelectedRow;
        public Control ListViewerControl;
        public DataManageSelectionInfo DataManageSel;
        public Form Frm = null;
        public bool CancelNext = false;
        public bool DoubleClickRow = false;
        public bool isPrint = false;
        public BeforeViewEventArgs(Control m_ListViewerControl,DataGridViewRow m_SelectedRow,DataRow m_dRow,Form m_Frm,bool m_CancelNext,bool m_DoubleClickRow ,DataManageSelectionInfo m_DataManageSel, bool m_isPrint)
        {
            ListViewerControl = m_ListViewerControl;
            SelectedRow = m_SelectedRow;
            dRow = m_dRow;
            Frm = m_Frm;
            CancelNext = m_CancelNext;
            DoubleClickRow = m_DoubleClickRow;
            DataManageSel = m_DataManageSel;
            isPrint = m_isPrint;
        }
    }

    public class BeforeEditEventArgs : System.EventArgs
    {
        public DataRow dRow;
        public DataGridViewRow SelectedRow;
        public Control ListViewerControl;
        public DataManageSelectionInfo DataManageSel;
        public Form Frm = null;
        public bool CancelNext = false;
        public bool DoubleClickRow = false;
        /// <summary>
        /// AllDisable is not a constructor parameter and starts false.
        /// </summary>
        public bool AllDisable = false;


        public BeforeEditEventArgs(Control m_ListViewerControl, DataGridViewRow m_SelectedRow, DataRow m_dRow, Form m_Frm, bool m_CancelNext, bool m_DoubleClickRow, DataManageSelectionInfo m_DataManageSel)
        {
            ListViewerControl = m_ListViewerControl;
            SelectedRow = m_SelectedRow;
            dRow = m_dRow;
            Frm = m_Frm;
            CancelNext = m_CancelNext;
            DoubleClickRow = m_DoubleClickRow;
            DataManageSel = m_DataManageSel;
        }
    }

    public class ListViewerButtonClickEventArgs : System.EventArgs
    {

        public string Key;
        public ListViewerButton item;
        public Control ListViewerControl;
        /// <summary>
        /// isChecked comes from the constructor. ListViewerControl and Frm stay null until
        /// assigned.
        /// </summary>
        public bool isChecked = false;
        public Form Frm = null;

        public ListViewerButtonClickEventArgs(ListViewerButton _item, bool m_isChecked)
        {
            item = _item;
            // Key is copied from the button once, at construction, so a later change to item.Key
            // does not change this Key. _item must not be null, because its Key is read here.
            Key = item.Key;
            isChecked = m_isChecked;
        }
    }
    /// <summary>
    /// Has no constructor logic. All values are assigned after construction.
    /// </summary>
    public class OnExcelUploadEventArgs : System.EventArgs
    {
        public string InsertSql;
        public string UpdateSql;
        public string CheckSql;
        public bool NeedUpdateCheck;
        public bool isSuccess = false;
        public string ErrorMessage = "";
        /// <summary>
        /// SqlItems starts as an empty list rather than null, so items can be added without
        /// creating the list first.
        /// </summary>
        public List<SqlItem> SqlItems = new List<SqlItem>();
        public OnExcelUploadEventArgs()
        {

        }

    }

    public class ExcelUploadEventArgs : System.EventArgs
    {

        public bool AutoExecute;
        /// <summary>
        /// Data starts null and AutoExecute starts false; the empty constructor sets neither.
        /// </summary>
        public OnExcelUploadEventArgs Data;

        public ExcelUploadEventArgs()
        {


        }
    }
    public class SelectedItemChangeEventArgs : System.EventArgs
    {
        /// <summary>
        /// SelectedType and SelectedItem are set only by assignment after construction.
        /// </summary>
        public SelectorFileType SelectedType;
        public string SelectedItem;

        public SelectedItemChangeEventArgs()
        {

        }
    }

    public class ItemDoubleClickEventArgs : System.EventArgs
    {
        /// <summary>
        /// Has the same two fields as SelectedItemChangeEventArgs, also set only by assignment.
        /// </summary>
        public SelectorFileType SelectedType;
        public string SelectedItem;

        public ItemDoubleClickEventArgs()
        {

        }
    }

    public class ActivatingFormEventArgs : System.EventArgs
    {
        /// <summary>
        /// Backing field for NeedSkinApply. It starts false and is read and written only through
        /// that property.
        /// </summary>
        private bool needManualSkinApply = false;
        public ActivatingFormEventArgs()
        {

        }
        public bool NeedSkinApply
        {
            get { return this.needManualSkinApply; }
            set { this.needManualSkinApply = value; }
        }


    }

    public class BeforeAddStepEventArgs : System.EventArgs
    {
        public WizardScreen Screen;
        public Panel PanData;
        public Image TargetImageStep;
        public string MenuName;
        /// <summary>
        /// Cancel starts false and is not a constructor parameter. The other four values come from
        /// the constructor.
        /// </summary>
        public bool Cancel = false;
        public BeforeAddStepEventArgs(WizardScreen m_Screen, Panel m_PanData, Image m_TargetImageStep, string m_MenuName)
        {
            Screen = m_Screen;
            PanData = m_PanData;
            TargetImageStep = m_TargetImageStep;
            MenuName = m_MenuName;

        }
    }


    /// <summary>
    /// Has no constructor. Each field starts at its type's default (Point.Empty, an empty
    /// RectangleF) until assigned.
    /// </summary>
    public class ImageDoubleClickArgs : System.EventArgs
    {
        public Point MouseLocation;
        public Point AutoScrollPosition;
        public RectangleF ImageScreenSize;
        public Point MouseInImage;
    }

    /// <summary>
    /// Image 컨트롤의 변경사항 발생시 보내지는 인자
    /// </summary>
    public class ImageInfoChangeEventArgs : System.EventArgs
    {
        public Point MouseLocation;                     //이벤트 발생시(ImageInfoChange) 마우스 
        public Point AutoScrollPosition;                //AutoScrollPosition 값
        public Size imageSize;                          //이미지 사이즈
        public string imageName;                        //이미지 경로 및 파일명
        public string imageOnlyName;                    //이미지의 파일이름만(확장명제외)
        public float Zoom;                              //확대/축소 비율
        public System.Drawing.Imaging.PixelFormat imageFixelFormat;     //이미지의 픽셀컬러속성
        public float HorizontalResolution;              //가로 해상도
        public float VerticalResolution;                //세로 해상도
        public bool isFitToScreen = false;              //FitToScreen 여부
        public bool isZoomMode = false;                 //ZoomMode 상태여부
        public long fileSize = 0;                       //파일의 용량
        /// <summary>
        /// These fields have no initializer except where shown. ColorCapture starts as an empty
        /// Color and FixMode as InterpolationMode.Default, the enum's zero value.
        /// </summary>
        public bool isMouseEvents = false;
        public bool isColorCaptured = false;
        public System.Drawing.Color ColorCapture;
        public bool Fiximage = false;
        public System.Drawing.Drawing2D.InterpolationMode FixMode;
        public RectangleF ImageScreenSize;
        public Point MouseInImage;
    }

    /// <summary>
    /// PreProcessMessage 발생시 발생하는 인자
    /// </summary>
    public class ProcessingKeyEventArgs : System.EventArgs
    {
        /// <summary>
        /// Holds a Windows message and its key data. blnProcess starts false.
        /// </summary>
        public Message m;
        public Keys keyData;
        public bool blnProcess = false;
    }

    public class imgLoadStatusChangeEventArgs : System.EventArgs
    {
        /// <summary>
        /// LoadStatus starts as ImageLoadStatus.UnloadImage until assigned.
        /// </summary>
        public ImageLoadStatus LoadStatus = ImageLoadStatus.UnloadImage;
    }

    public class DesignItemChangedEventArgs : System.EventArgs
    {

        /// <summary>
        /// Has no constructor; Data, ItemMoveMode and Zoom are assigned after construction.
        /// </summary>
        public DesignItemData Data;
        public ItemMoveModeFlag ItemMoveMode;
        public float Zoom;

    }


    public class DesignItemDoubleClickEventArgs : System.EventArgs
    {

        public DesignItemData Data;

    }

    public class DesignSelItemChangedEventArgs : System.EventArgs
    {

        /// <summary>
        /// PrevControl and NewControl hold the controls before and after the selection change, and
        /// either may be null.
        /// </summary>
        public Control PrevControl;
        public Control NewControl;
    }

    public class DesignLinkLineDoubleClickEventArgs : System.EventArgs
    {

        public DesignLinkLineData Data;

    }

    public class NeedCopyDesignItemEventArgs : System.EventArgs
    {
        /// <summary>
        /// Pairs the item data with a Point, both set by assignment after construction.
        /// </summary>
        public DesignItemData Data;
        public Point mPoint;
    }

    public class AfterImagePaintArgs : System.EventArgs
    {
        /// <summary>
        /// Holds the Graphics object passed by the raiser, kept as the same object rather than a
        /// copy.
        /// </summary>
        public Graphics Graphics;
        public float X;
        public float Y;
        public float Width;
        public float Height;
        /// <summary>
        /// RealWidth and RealHeight are stored next to Width, Height and Zoom as passed; the
        /// constructor computes none of them from the others.
        /// </summary>
        public float RealWidth;
        public float RealHeight;
        public float Zoom;
        public AfterImagePaintArgs(Graphics m_Graphics, float m_X, float m_Y, float m_Width, float m_Height, float m_RealWidth, float m_RealHeight, float m_Zoom)
        {
            Graphics = m_Graphics;
            X = m_X;
            Y = m_Y;
            Width = m_Width;
            Height = m_Height;
            RealWidth = m_RealWidth;
            RealHeight = m_RealHeight;
            Zoom = m_Zoom;
        }

    }

    public class MarkerDoubleClickEventArgs : System.EventArgs
    {
        /// <summary>
        /// Only the marker key string is carried.
        /// </summary>
        public string MarkerKey;

        public MarkerDoubleClickEventArgs(string m_MarkerKey)
        {
            MarkerKey = m_MarkerKey;
        }
    }

    /// <summary>
    /// 지도 마커 클릭 이벤트 인자
    /// </summary>
    public class MarkerClickedEventArgs : System.EventArgs
    {
        public string GroupID;
        public string Key;
        /// <summary>
        /// Button records which mouse button was used, with X and Y as integer coordinates, all
        /// passed in.
        /// </summary>
        public MapMouseClick Button;
        public int X;
        public int Y;

        public MarkerClickedEventArgs(string m_GroupID, string m_Key, MapMouseClick m_Button, int m_X, int m_Y)
        {
            GroupID = m_GroupID;
            Key = m_Key;
            Button = m_Button;
            X = m_X;
            Y = m_Y;
        }
    }



    #region Skin Class


    /// <summary>
    /// 스킨 자동 생성 완료 인자
    /// </summary>
    public class SkinMakeEventArgs : System.EventArgs
    {
        #region Private field
        /// <summary>
        /// Starts as an empty ArrayList, so reading SkinForms gives a usable list unless a setter
        /// replaces it, including with null.
        /// </summary>
        private ArrayList _SkinForms = new ArrayList();                 //스킨폼을 적용할 라이브러리 컨트롤 ( Apply 메서드의 인자인 isTree가 true일 때에만 유요한 변수이다)
        #endregion
        // 생성자 활용
        public SkinMakeEventArgs()
        {

        }
        #region Public Properties
        public ArrayList SkinForms
        {
            get { return _SkinForms; }
            set { _SkinForms = value; }
        }
        #endregion
    }

    /// <summary>
    /// 스킨 로드 후 발생 인자
    /// </summary>
    public class SkinLoadEventArgs : System.EventArgs
    {
        #region Private field
        /// <summary>
        /// Each instance creates its own new SkinInfo, so SkinInfo is not null unless the setter
        /// assigns null.
        /// </summary>
        private SkinInfo sInfo = new SkinInfo();

        #endregion

        #region Public Properties
        public SkinInfo SkinInfo
        {
            get { return sInfo; }
            set { sInfo = value; }
        }
        #endregion

        // 생성자 활용
        public SkinLoadEventArgs()
        {

        }
    }

    /// <summary>
    /// 스킨 변경 시 ( 크기 / 적용유무 ) 발생 인자
    /// </summary>
    public class SkinApplyEventArgs : System.EventArgs
    {
        #region Private field
        private int nWidth = 0;
        private int nHeight = 0;
        /// <summary>
        /// isApplyed starts true and is not a constructor parameter. It changes only through the
        /// IsApplyed setter.
        /// </summary>
        private bool isApplyed = true;        // SkinApply 메서드를 통하여 해당 스킨이 정상적으로 적용되었는지 여부(true : 적용완료 false : 적용불가)        
        #endregion

        // 생성자 활용
        public SkinApplyEventArgs(int newWidth, int newHeight)
        {
            nWidth = newWidth;
            nHeight = newHeight;
        }

        #region Public Properties
        /// <summary>
        /// 컨트롤의 Width
        /// </summary>
        public int Width
        {
            get { return nWidth; }
            set { nWidth = value; }
        }

        /// <summary>
        /// 컨트롤의 Height
        /// </summary>
        public int Height
        {
            get { return nHeight; }
            set { nHeight = value; }
        }

        /// <summary>
        /// SkinApply 메서드를 통하여 해당 스킨이 정상적으로 적용되었는지 여부(true : 적용완료 false : 적용불가)
        /// </summary>
        public bool IsApplyed
        {
            get { return isApplyed; }
            set { isApplyed = value; }
        }
        #endregion

    }


    public class SkinBoxClickEventArgs : System.EventArgs
    {
        /// <summary>
        /// 클릭한 영역( 기본베이스 이미지 클릭시 : None )
        /// </summary>
        public SkinBoxArea ClickArea;

        /// <summary>
        /// 클릭한 컨트롤 ( 기본 전체도화지 : basePic )
        /// </summary>
        public Control Control;

        /// <summary>
        /// ClickTp is set by the constructor together with ClickArea and Control.
        /// </summary>
        public ClickType ClickTp;

        // 생성자 활용
        public SkinBoxClickEventArgs(SkinBoxArea _ClickArea, Control _Control, ClickType _ClickTp)
        {
            Control = _Control;
            ClickArea = _ClickArea;
            ClickTp = _ClickTp;
        }

    }


    public class SkinBoxReSizedEventArgs : System.EventArgs
    {
        #region Private Fileds
        /// <summary>
        /// The eight border rectangles and reSizeBar are not set by the constructor. They stay
        /// empty rectangles until assigned through their properties.
        /// </summary>
        private System.Drawing.Rectangle topLeft;
        private System.Drawing.Rectangle topCenter;
        private System.Drawing.Rectangle topRight;
        private System.Drawing.Rectangle middleLeft;
        private System.Drawing.Rectangle middleRight;
        private System.Drawing.Rectangle bottomRight;
        private System.Drawing.Rectangle bottomCenter;
        private System.Drawing.Rectangle bottomLeft;
        private System.Drawing.Rectangle reSizeBar;
        /// <summary>
        /// al and cl start as empty rectangles, but the constructor always overwrites them with
        /// totalArea and clientArea.
        /// </summary>
        private System.Drawing.Rectangle al = new Rectangle();                     //totalArea
        private System.Drawing.Rectangle cl = new Rectangle();                     //clientArea
        private int changeX = 0;                                                   //X 변경차이 값
        private int changeY = 0;                                                   //Y 변경차이 값
        private bool resized = false;                                              //Resized 로직 실행후 실제 폼의 크기 변경 여부
        #endregion
        // 생성자 활용
        public SkinBoxReSizedEventArgs(bool alreadyResized, int xChange, int yChange, System.Drawing.Rectangle totalArea, System.Drawing.Rectangle clientArea)
        {
            al = totalArea;
            cl = clientArea;
            changeX = xChange;
            changeY = yChange;
            // resized takes the caller's alreadyResized value and can still be changed later
            // through the Resized setter.
            resized = alreadyResized;
        }
        #region Public Properties
        /// <summary>
        /// Resized 로직 실행후 실제 폼의 크기 변경 여부
        /// </summary>
        public bool Resized
        {
            get { return resized; }
            set { resized = value; }
        }

        public Rectangle ClientArea
        {
            get { return cl; }
            set { cl = value; }
        }
        public Rectangle TotalArea
        {
            get { return al; }
            set { al = value; }
        }
        public int ChangeX
        {
            get { return changeX; }
            set { changeX = value; }
        }
        public int ChangeY
        {
            get { return changeY; }
            set { changeY = value; }
        }
        public Rectangle TopLeft
        {
            get { return topLeft; }
            set { topLeft = value; }
        }
        public Rectangle TopCenter
        {
            get { return topCenter; }
            set { topCenter = value; }
        }
        public Rectangle TopRight
        {
            get { return topRight; }
            set { topRight = value; }
        }
        public Rectangle MiddleLeft
        {
            get { return middleLeft; }
            set { middleLeft = value; }
        }
        public Rectangle MiddleRight
        {
            get { return middleRight; }
            set { middleRight = value; }
        }
        public Rectangle BottomRight
        {
            get { return bottomRight; }
            set { bottomRight = value; }
        }
        public Rectangle BottomCenter
        {
            get { return bottomCenter; }
            set { bottomCenter = value; }
        }
        public Rectangle BottomLeft
        {
            get { return bottomLeft; }
            set { bottomLeft = value; }
        }
        public Rectangle ReSizeBar
        {
            get { return reSizeBar; }
            set { reSizeBar = value; }
        }
        #endregion
    }

    public class SkinTabChangedEventArgs : System.EventArgs
    {
        #region Private fields
        /// <summary>
        /// Has no constructor parameters. tabnumber starts at 0 and tabInfo at null until assigned.
        /// </summary>
        private int tabnumber;
        private SkinTabInfo tabInfo;
        #endregion

        #region Public Method

        /// <summary>
        /// 현재 Tab의 Index
        /// </summary>
        public int TabNumber
        {
            get { return tabnumber; }
            set { tabnumber = value; }
        }
        /// <summary>
        /// 현재 Tab instance가 가지고 있는 SkinTab Object의 정보
        /// </summary>
        public SkinTabInfo TabInfo
        {
            get { return tabInfo; }
            set { tabInfo = value; }
        }
        #endregion
        // 생성자 활용
        public SkinTabChangedEventArgs()
        {

        }
    }

    public class SplitterEventArgs : System.EventArgs
    {
        #region Private field
        /// <summary>
        /// Set by the constructor and changeable later through MovedPoint.
        /// </summary>
        private int movedPoint;
        #endregion

        #region Public Method
        /// <summary>
        /// 옮겨진 점 배열 ( 가운데 splitter의 경우 x, /가로 splitter의 경우 y )
        /// </summary>
        public int MovedPoint
        {
            get { return movedPoint; }
            set { movedPoint = value; }
        }
        #endregion

        // 생성자 활용
        public SplitterEventArgs(int movePoint)
        {
            movedPoint = movePoint;
        }

    }

    public class SplitterRBEventArgs : System.EventArgs
    {
        /// <summary>
        /// Both values start at 0 and are overwritten by the constructor with the passed width and
        /// height points.
        /// </summary>
        private int widthMovePoint = 0;
        private int heightMovePoint = 0;
        public SplitterRBEventArgs(int newWidthPoint, int newHeightPoint)
        {
            widthMovePoint = newWidthPoint;
            heightMovePoint = newHeightPoint;
        }

        /// <summary>
        /// X 좌표상의 이동 Point
        /// </summary>
        public int WidthMoved
        {
            get { return widthMovePoint; }
            set { widthMovePoint = value; }
        }

        /// <summary>
        /// Y 좌표상의 이동 Point
        /// </summary>
        public int HeightMoved
        {
            get { return heightMovePoint; }
            set { heightMovePoint = value; }
        }
    }

    /// <summary>
    /// ItemIndex has only a getter, so the index passed to the constructor cannot be changed
    /// afterwards.
    /// </summary>
    [Serializable()]
    public class ListItemEventArgs : EventArgs
    {
        private int itemIndex;
        public ListItemEventArgs(int itemIndex)
        {
            this.itemIndex = itemIndex;
        }

        public int ItemIndex
        {
            get
            {
                return itemIndex;
            }
        }
    }


    /// <summary>
    /// Adds a modification kind on top of the read-only start index and count stored by
    /// ListRangeEventArgs.
    /// </summary>
    [Serializable()]
    public class ListModificationEventArgs : ListRangeEventArgs
    {
        private Type.ListModification modification;

        /// <summary>
        /// The base constructor call stores startIndex and count before modification is assigned
        /// here.
        /// </summary>
        public ListModificationEventArgs(Type.ListModification modification, int startIndex, int count) : base(startIndex, count)
        {
            this.modification = modification;
        }

        public Type.ListModification Modification
        {
            get
            {
                return modification;
            }
        }
    }

    /// <summary>
    /// StartIndex and Count have only getters and are set once by the constructor. The constructor
    /// does not check ranges, so negative values are stored as given.
    /// </summary>
    [Serializable()]
    public class ListRangeEventArgs : EventArgs
    {
        private int startIndex;
        private int count;

        public ListRangeEventArgs(int startIndex, int count)
        {
            this.startIndex = startIndex;
            this.count = count;
        }
        public int StartIndex
        {
            get
            {
                return startIndex;
            }
        }

        public int Count
        {
            get
            {
                return count;
            }
        }
    }

    #endregion
}
