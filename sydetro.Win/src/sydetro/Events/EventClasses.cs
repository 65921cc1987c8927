/*
 * Defines the argument objects handed to handlers of editor, list-viewer, search-toolbar and
 * calendar events in a Windows Forms data UI, plus five handler delegate types that take them.
 * Most classes are plain carriers whose constructors copy parameters into public fields that
 * handlers read or overwrite. Flags such as Cancel and CancelDefault are writable fields a handler
 * can set during the event. EditorControlChangedEventArgs and SearchCheckChangedEventArgs also
 * carry helpers that reach back into the live editor or toolbar, finding controls by name or by
 * SearchData field, so a handler can change visibility, enablement or checked state while the
 * event runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace sydetro.Events
{
    #region Event Support Class
    public class EditorControlChangedEventArgs : EventArgs
    {
        public Control Control;
        public Form Frm;
        /// <summary>
        /// Resolves a control name in two steps: Editor.hashNames maps the name to a string, which
        /// ExtensionString.ToInteger turns into an index into Editor.Hash. A null or empty mapping
        /// leaves the result null, and any exception (for example a null Editor or an index outside
        /// Hash) is swallowed, so callers must treat null as "not found" rather than expect an
        /// error.
        /// </summary>
        public Control FindControl(string Name)
        {
            Control Ctrl = null;
            try
            {
                string hash = Editor.hashNames.Get(Name);
                if (hash != null && hash != "") Ctrl = Editor.Hash[ExtensionString.ToInteger(hash)];
            }
            catch { }
            return Ctrl;
        }
        public Form SenderForm = null;
        public Win.DBControls.DataListEditor Editor = null;
        public string Field = "";
        public string Value = "";
        public bool Cancel = false;
        public sydetro.Type.EditorDataInfo info = null;
        public bool isInit = false;
        /// <summary>
        /// Frm and info are not set here and stay null until a handler or the raising code assigns
        /// them.
        /// </summary>
        public EditorControlChangedEventArgs(Form _SenderForm, Win.DBControls.DataListEditor _Editor, string _Field, string _Value, Control _Control)
        {
            SenderForm = _SenderForm;
            Editor = _Editor;
            Field = _Field;
            Value = _Value;
            Control = _Control;

            // A null or empty field name marks the event as the editor's initial pass rather than
            // a change to a specific field, so handlers can test isInit to run setup logic once.
            if (Field == null || Field == "") isInit = true;
        }

        /// <summary>
        /// Applies visibility to the field's control and to its companion label named "title_" plus
        /// the field; for field "age" both "age" and "title_age" are looked up, and either one that
        /// FindControl cannot resolve is skipped silently.
        /// </summary>
        public void SetVisible(string Field, bool visible)
        {
            Control TargetObj = FindControl(Field);
            Control TitleObj = FindControl("title_" + Field);
            if (TargetObj != null) TargetObj.Visible = visible;
            if (TitleObj != null) TitleObj.Visible = visible;
        }
        /// <summary>
        /// Same pairing as SetVisible: the field control and its "title_" label are enabled or
        /// disabled together, with unresolved names ignored.
        /// </summary>
        public void SetEnable(string Field, bool enabled)
        {
            Control TargetObj = FindControl(Field);
            Control TitleObj = FindControl("title_" + Field);
            if (TargetObj != null) TargetObj.Enabled = enabled;
            if (TitleObj != null) TitleObj.Enabled = enabled;
        }
    }
    public class ButtonEventArgs : EventArgs
    {
        public CellButtonClickEventArgs ClickEvent;
        public Win.DBControls.DataListViewer dViewer;
        public DataRow LoadedRow;
        public Form SenderForm = null;
        public string Key = "";
        public string ServiceKey = "";
        public string RecordGroup = "";
        public ButtonEventArgs(Form _SenderForm, string _ServiceKey, string _RecordGroup, CellButtonClickEventArgs _ClickEvent, Win.DBControls.DataListViewer _dViewer, DataRow _LoadedRow)
        {
            SenderForm = _SenderForm;
            ClickEvent = _ClickEvent;
            ServiceKey = _ServiceKey;
            RecordGroup = _RecordGroup;
            dViewer = _dViewer;
            // Key is normalized with ToTrimLower only when a click event is supplied; with a null
            // ClickEvent it stays the empty string, so handlers comparing Key should use the
            // normalized form.
            if (ClickEvent != null) Key = ClickEvent.Key.ToTrimLower();
            LoadedRow = _LoadedRow;
        }
    }
    public class HeaderButtonEventArgs : EventArgs
    {
        public Win.DBControls.DataListViewer Viewer = null;
        public Form Frm = null;
        public Win.Tool.UI.ButtonEx Button = null;
        public string ButtonKey = "";
        public HeaderButtonEventArgs(Win.DBControls.DataListViewer _Viewer, Form _Frm, Win.Tool.UI.ButtonEx _Button, string _ButtonKey)
        {
            Viewer = _Viewer;
            Frm = _Frm;
            Button = _Button;
            ButtonKey = _ButtonKey;
        }
    }
    public class FieldButtonEventArgs : EventArgs
    {
        public Form Frm = null;
        public Win.DBControls.DataListViewer Viewer = null;
        public Win.DBControls.DataListEditor Editor = null;
        public Win.Tool.UI.ButtonEx Button = null;
        public string ButtonKey = "";
        public FieldButtonEventArgs(string Key)
        {
            // The button key is stored in normalized form at construction, so comparisons in
            // handlers should use normalized literals as well.
            ButtonKey = Key.ToTrimLower();
        }
    }
    public class BeforeSearchFilterEventArgs : EventArgs
    {
        public Form Frm;
        public Win.DBControls.DataListViewer Viewer = null;
        /// <summary>
        /// A handler can set this to true during the event to request that the default search
        /// filtering be skipped.
        /// </summary>
        public bool CancelDefault = false;
        public BeforeSearchFilterEventArgs(Form _Frm, Win.DBControls.DataListViewer _Viewer)
        {
            Frm = _Frm;
            Viewer = _Viewer;
        }
    }
    public class SearchCheckChangedEventArgs : EventArgs
    {
        public Form Frm;
        public Win.DBControls.DataListViewer Viewer = null;
        public ToolStripCheckBox Check = null;
        public Type.SearchData Data = null;
        public Win.Tool.UI.ToolStripEx ParentTool = null;
        public SearchCheckChangedEventArgs(Form _Frm, Win.DBControls.DataListViewer _Viewer, Win.Tool.UI.ToolStripEx _ParentTool, ToolStripCheckBox _chk, Type.SearchData _data)
        {
            Frm = _Frm;
            Viewer = _Viewer;
            ParentTool = _ParentTool;
            Check = _chk;
            Data = _data;
        }

        /// <summary>
        /// Scans ParentTool's items in order and returns the Checked state of the first checkbox
        /// whose SearchData field matches after ToTrimLower on both sides. Returns false both when
        /// the match is unchecked and when no checkbox matches, so the two cases cannot be told
        /// apart. ParentTool must be non-null.
        /// </summary>
        public bool GetChecked(string field)
        {
            bool res = false;
            field = field.ToTrimLower();
            for (int i = 0; i < ParentTool.Items.Count; i++)
            {
                ToolStripItem t = ParentTool.Items[i];
                // The exact-type comparison means items of classes derived from ToolStripCheckBox
                // are not considered.
                if (t.GetType() == typeof(ToolStripCheckBox))
                {
                    ToolStripCheckBox cbx = (ToolStripCheckBox)t;
                    // Each checkbox's Tag is expected to hold its SearchData; a Tag of another
                    // type makes the cast throw, and a null Tag fails on the Field access below.
                    Type.SearchData data = (Type.SearchData)cbx.Tag;
                    if (data.Field.ToTrimLower() == field)
                    {
                        res = cbx.Checked;
                        break;
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// Uses the same first-match search as GetChecked, but returns true when a matching
        /// checkbox was found and updated, and false when none matched.
        /// </summary>
        public bool SetChecked(string field, bool Checked)
        {
            bool res = false;
            field = field.ToTrimLower();
            for (int i = 0; i < ParentTool.Items.Count; i++)
            {
                ToolStripItem t = ParentTool.Items[i];
                if (t.GetType() == typeof(ToolStripCheckBox))
                {
                    ToolStripCheckBox cbx = (ToolStripCheckBox)t;
                    Type.SearchData data = (Type.SearchData)cbx.Tag;
                    if (data.Field.ToTrimLower() == field)
                    {
                        // Writes the new state to both the checkbox and its SearchData so the
                        // visible control and the data object stay in step.
                        data.Checked = cbx.Checked = Checked;
                        res = true;
                        break;
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// Collects the SearchData from every exact ToolStripCheckBox item, in toolbar order; other
        /// item types are skipped, and an empty list is returned when there are none.
        /// </summary>
        public List<Type.SearchData> GetAllSearch()
        {
            List<Type.SearchData> res = new List<Type.SearchData>();
            for (int i = 0; i < ParentTool.Items.Count; i++)
            {
                ToolStripItem t = ParentTool.Items[i];
                if (t.GetType() == typeof(ToolStripCheckBox))
                {
                    ToolStripCheckBox cbx = (ToolStripCheckBox)t;
                    Type.SearchData data = (Type.SearchData)cbx.Tag;
                    res.Add(data);
                }
            }
            return res;
        }
    }
    public class SettingCompleteEventArgs:EventArgs
    {
        public Form Frm;
        public Win.DBControls.DataListViewer Viewer = null;
        public SettingCompleteEventArgs(Form _Frm, Win.DBControls.DataListViewer _Viewer)
        {
            Frm = _Frm;
            Viewer = _Viewer;
        }
    }
    /// <summary>
    /// Reports which kinds of data change happened in a viewer, as four independent flags copied
    /// from the constructor arguments.
    /// </summary>
    public class AnyDataChangedCloseEventArgs:EventArgs
    {
        public bool AnyAdded;
        public bool AnyEdited;
        public bool AnyDeleted;
        public bool AnyManualData;
        public Win.DBControls.DataListViewer Viewer = null;
        public AnyDataChangedCloseEventArgs(Win.DBControls.DataListViewer _Viewer, bool _AnyAdded, bool _AnyEdited, bool _AnyDeleted, bool _AnyManualData)
        {
            Viewer = _Viewer;
            AnyAdded = _AnyAdded;
            AnyEdited = _AnyEdited;
            AnyDeleted = _AnyDeleted;
            AnyManualData = _AnyManualData;
        }
    }
    public class CalendarGridSettingEventArgs : EventArgs
    {
        public Form TargetForm = null;
        public Win.Tool.UI.CalendarGrid CalGrid = null;
        /// <summary>
        /// Defaults to true; handlers may set it to false during the setting event.
        /// </summary>
        public bool AfterDataClear = true;
        /// <summary>
        /// 날짜 정보가 나오고 단일 출력되는 방식 또는 여러개가 복수로 출력되는 방식. 기본값 : true
        /// </summary>
        public bool DayGridMode = true;
        /// <summary>
        /// 단일 방식에서 항목 단위. 기본값 : '일'
        /// </summary>
        public string DayUnit = "일";
        public CalendarGridSettingEventArgs(Form _TargetForm,Win.Tool.UI.CalendarGrid _CalGrid)
        {
            TargetForm = _TargetForm;
            CalGrid = _CalGrid;
        }
    }
    public class CalendarGridWorkEventArgs:EventArgs
    {
        public DateTime SelDate;
        public string SelField;
        /// <summary>
        /// 특정한 항목의 단위가 정의되어 있을 경우
        /// </summary>
        public Type.CalendarGridData ItemData = null;
        /// <summary>
        /// 날짜에 대한 정보.
        /// </summary>
        public Type.CalendarGridDay DayData = null;
        /// <summary>
        /// Defaults to View but is always replaced by the constructor argument.
        /// </summary>
        public Type.DBWriteMode Mode = Type.DBWriteMode.View;
        /// <summary>
        /// Date-based constructor: SelField is left null.
        /// </summary>
        public CalendarGridWorkEventArgs(DateTime _SelDate, Type.DBWriteMode _Mode, Type.CalendarGridData _ItemData, Type.CalendarGridDay _DayData)
        {
            SelDate = _SelDate;
            Mode = _Mode;
            ItemData = _ItemData;
            DayData = _DayData;
        }
        /// <summary>
        /// Field-based constructor: SelDate is left at DateTime.MinValue, so handlers should check
        /// which selector was supplied.
        /// </summary>
        public CalendarGridWorkEventArgs(string _SelField, Type.DBWriteMode _Mode, Type.CalendarGridData _ItemData, Type.CalendarGridDay _DayData)
        {
            SelField = _SelField;
            Mode = _Mode;
            ItemData = _ItemData;
            DayData = _DayData;
        }
    }
    /// <summary>
    /// Title 정보가 필요한 경우
    /// </summary>
    public class CalendarGridTitleEventArgs : EventArgs
    {
        /// <summary>
        /// 실제 edit 가능한 row
        /// mode가 memory일 경우 DataTable 타입만 참고하여 데이터 코드에 추가하여 남겨둠.
        /// </summary>
        public DataRow Data;
        /// <summary>
        /// 메모리 모드 또는 DB 연동 모드
        /// </summary>
        public Type.CalendarGridDataMode DataMode = Type.CalendarGridDataMode.DB;
        /// <summary>
        /// Captured at construction; the parameterless constructor keeps this current time unless a
        /// caller overwrites it.
        /// </summary>
        public DateTime Date = DateTime.Now;
        public Type.CalendarGridDay parent = null;
        /// <summary>
        /// SelField and RowKey are not set by either constructor and stay empty unless assigned
        /// afterwards.
        /// </summary>
        public string SelField = "";
        public int Day = 0;
        public string RowKey = "";
        public string Key = "";
        public string Title = "";
        public string Desc = "";
        public Image ImgIcon = null;
        /// <summary>
        /// Defaults to true; neither constructor changes it.
        /// </summary>
        public bool HaveData = true;
        public Form TargetForm = null;
        /// <summary>
        /// Starts as an empty list rather than null, so handlers can add rows without a null check.
        /// </summary>
        public List<DataRow> Attach = new List<DataRow>();
        /// <summary>
        /// true 일 경우 Attach.Count 값에 의해 자동으로 Attach 윈도우 보여줌
        /// false 일 경우에는 수동으로 CalTitle.LoadAttach() 메서드 명시하여 객체 리스트 보여줄수 있음.
        /// </summary>
        public bool AutoShowAttach = true;
        /// <summary>
        /// Leaves every field at its declared default so a caller can fill only the ones it needs.
        /// </summary>
        public CalendarGridTitleEventArgs() { }
        public CalendarGridTitleEventArgs(DateTime _Date, Type.CalendarGridDay _parent, string _Key, int _Day, string _Title, string _Desc, Image _ImgIcon, DataRow _Data, Type.CalendarGridDataMode _DataMode, Form _TargetForm)
        {
            Date = _Date;
            parent = _parent;
            Day = _Day;
            Key = _Key;
            Title = _Title;
            Desc = _Desc;
            ImgIcon = _ImgIcon;
            Data = _Data;
            DataMode = _DataMode;
            TargetForm = _TargetForm;
        }
    }
    /// <summary>
    /// 사용자 정의 폼에서 자동으로 mode 값을 추가하여 저장(수정) 시킬 필요가 있을 경우. 입력 값은 옵션
    /// </summary>
    public class NeedUploadFormEventArgs : EventArgs
    {
        /// <summary>
        /// TargetRecordNo, ModeNo and ItemTitle are all copied from the constructor; per the class
        /// summary the values are optional, so handlers should allow default or empty values.
        /// </summary>
        public int TargetRecordNo;
        public string ModeNo;
        public string ItemTitle;
        public NeedUploadFormEventArgs(string _ItemTitle, int _TargetRecordNo, string _ModeNo)
        {
            TargetRecordNo = _TargetRecordNo;
            ModeNo = _ModeNo;
            ItemTitle = _ItemTitle;
        }
    }
    public class CalendarManualItemEventArgs : EventArgs
    {
        /// <summary>
        /// ListViewerControl and Frm are not set by the constructor and stay null until assigned.
        /// </summary>
        public Control ListViewerControl;
        public DateTime CurMonth = DateTime.Now;
        public DateTime Date = DateTime.Now;
        /// <summary>
        /// Starts null; nothing in this class fills it.
        /// </summary>
        public CalendarItemTitleEventArgs Data = null;
        public Win.Tool.UI.Calendar Cal = null;
        public Form Frm = null;
        public CalendarManualItemEventArgs(DateTime _CurMonth, DateTime _Date, Win.Tool.UI.Calendar _Cal)
        {
            CurMonth = _CurMonth;
            Date = _Date;
            Cal = _Cal;
        }
    }
    /// <summary>
    /// Raised before the calendar editor is shown; carries the write mode and the calendar item
    /// involved.
    /// </summary>
    public class BeforeShowCalendarEditorEventArgs : EventArgs
    {
        public Control ListViewerControl;
        public Type.DBWriteMode Mode = Type.DBWriteMode.View;
        public DateTime CurMonth = DateTime.Now;
        public DateTime Date = DateTime.Now;
        public Type.CalendarItem Data = null;
        public Win.Tool.UI.Calendar Cal = null;
        public Form Frm = null;
        /// <summary>
        /// A handler can set this to true to ask that the editor not be shown.
        /// </summary>
        public bool Cancel = false;
        public BeforeShowCalendarEditorEventArgs(DateTime _CurMonth, DateTime _Date, Win.Tool.UI.Calendar _Cal, Type.DBWriteMode _Mode, Type.CalendarItem _Data)
        {
            CurMonth = _CurMonth;
            Date = _Date;
            Cal = _Cal;
            Mode = _Mode;
            Data = _Data;
        }
    }
    #endregion

    /// <summary>
    /// Each of these five delegates follows the standard sender-plus-arguments event pattern, one
    /// for each of the argument classes named in its signature.
    /// </summary>
    public delegate void SearchCheckChangedEventHandler(object sender, SearchCheckChangedEventArgs e);
    public delegate void CalendarGridWorkEventHandler(object sender, CalendarGridWorkEventArgs e);
    public delegate void NeedUploadFormEventHandler(object sender, NeedUploadFormEventArgs e);
    public delegate void CalendarManualItemEventHandler(object sender, CalendarManualItemEventArgs e);
    public delegate void BeforeShowCalendarEditorEventHandler(object sender, BeforeShowCalendarEditorEventArgs e);
}
