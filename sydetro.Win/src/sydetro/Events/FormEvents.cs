/*
 * Holds the event-argument classes and delegates passed between data list viewers, editors and
 * their forms when an editor is requested or shown, a record is loaded, validated or saved, a form
 * is shown, or an editor control is resized. Most classes only carry public fields that the raiser
 * fills and a handler reads or sets, including flags such as Cancel, CancelForm, ValidateResult
 * and BlockingNextWork. A few add helpers. FindControl turns a field name into a control through
 * the editor's hashNames and Hash. DoShow opens the target form unless isOpened is set. The resize
 * arguments record the control's starting bounds so later moves can be detected.
 */
using System;
using System.Drawing;
using System.Data;
using System.Collections.Specialized;
using System.Windows.Forms;

using sydetro;
using sydetro.Type;
using sydetro.Win;
using sydetro.Win.DBControls;

namespace sydetro.Events
{
    public class NeedEditorEventArgs : EventArgs
    {
        public DBWriteMode RequestMode = DBWriteMode.None;
        public DataListEditor Editor = null;
        public bool CancelForm = false;
        public bool NeedEditorCheck = false;
        public bool HaveEditor = true;
        public bool ManualPosition = false;
        public Rectangle ManualRect = new Rectangle();

        /// <summary>
        /// Sets only the mode and the check flag. Every other field keeps its initializer: no
        /// editor, CancelForm false, HaveEditor true, ManualPosition false and an empty ManualRect.
        /// </summary>
        public NeedEditorEventArgs(DBWriteMode _RequestMode, bool m_NeedEditorCheck = false)
        {
            RequestMode = _RequestMode;
            NeedEditorCheck = m_NeedEditorCheck;
        }
    }

    public class NeedShowEditorEventArgs : EventArgs
    {
        public DBWriteMode RequestMode = DBWriteMode.None;
        public DataListEditor Editor = null;

        public NeedShowEditorEventArgs(DBWriteMode _RequestMode, DataListEditor _Editor)
        {
            RequestMode = _RequestMode;
            Editor = _Editor;
        }
    }

    public class BeforeShowEditorEventArgs : EventArgs
    {
        public DBWriteMode RequestMode = DBWriteMode.None;
        public DataListEditor Editor = null;
        public DataListViewer Viewer = null;
        public Form TargetForm = null;
        public bool Cancel = false;
        public BeforeShowEditorEventArgs(DBWriteMode _RequestMode, DataListViewer dViewer, DataListEditor _Editor)
        {
            RequestMode = _RequestMode;
            Viewer = dViewer;
            Editor = _Editor;
            // If Viewer or its Parent is null, the exception is swallowed and TargetForm stays
            // null. FindForm also returns null when the parent is not on a form.
            try
            {
                TargetForm = Viewer.Parent.FindForm();
            }
            catch { /* empty*/ }
        }
    }

    /// <summary>
    /// 폼을 ShowDialog나 Show했을 때 넘어가는 값.
    /// </summary>
    public class ShowFormConfirmEventArgs : EventArgs
    {
        public Form TargetForm = null;
        public bool isShowDialog = false;
        public Form ParentForm = null;
        public bool isOpened = false;
        public ShowFormConfirmEventArgs(Form m_TargetForm, bool m_isShowDialog)
        {
            TargetForm = m_TargetForm;
            isShowDialog = m_isShowDialog;
        }

        /// <summary>
        /// A handler that has already opened the form itself can set isOpened to make this call do
        /// nothing.
        /// </summary>
        public void DoShow()
        {
            if (isOpened)
                return;

            if (isShowDialog)
            {
                // ShowDialog opens the form modally with ParentForm as owner and returns only
                // after it closes.
                TargetForm.ShowDialog(ParentForm);
            }
            else
            {
                // Show opens the form modelessly and returns at once, so ParentForm is not used on
                // this path.
                TargetForm.Show();
            }
        }
    }

    //------------------------------------- DataList

    public class BeforeSaveDataEventArgs : EventArgs
    {
        public SqlCommander cmd;
        public NameValueCollection nvRecord;
        public bool DebugMode;
        public DBWriteMode mode;
        public DataRow EditRow;
        public DataRow LoadedRow;
        public bool Cancel = false;
        public Form Frm = null;
        /// <summary>
        /// Because only the value of the ref argument is copied into DebugMode, a handler changing
        /// DebugMode does not change the caller's variable.
        /// </summary>
        public BeforeSaveDataEventArgs(SqlCommander _cmd, NameValueCollection _nvRecord, ref bool _DebugMode, DBWriteMode _mode, DataRow _EditRow, Form _Frm, DataRow _LoadedRow)
        {
            this.cmd = _cmd;
            this.nvRecord = _nvRecord;
            this.DebugMode = _DebugMode;
            this.mode = _mode;
            this.EditRow = _EditRow;
            this.Frm = _Frm;
            this.LoadedRow = _LoadedRow;
        }

    }

    public class AfterSaveDataEventArgs : EventArgs
    {
        public ExecuteResult exret;
        public SqlCommander cmd;
        public NameValueCollection nvRecord;
        public string SQL;
        public DBWriteMode DbMode;
        public DataRow LoadedRow;

        public DataListEditor Editor = null;
        public DataListViewer Viewer = null;
        public Form Frm = null;
        public AfterSaveDataEventArgs(ExecuteResult _exret, SqlCommander _cmd, NameValueCollection _nvRecord, string _SQL, DBWriteMode _DbMode, DataListEditor m_Editor, DataListViewer m_Viewer, Form m_TargetForm, DataRow _LoadedRow)
        {
            this.exret = _exret;
            this.cmd = _cmd;
            this.nvRecord = _nvRecord;
            this.SQL = _SQL;
            this.DbMode = _DbMode;
            this.Editor = m_Editor;
            this.Viewer = m_Viewer;
            this.Frm = m_TargetForm;
            this.LoadedRow = _LoadedRow;
        }
    }

    /// <summary>
    /// Has no constructor parameters, so the raiser must fill the fields after creation. Editor,
    /// Viewer, Frm and LoadedRow start as null and Cancel starts as false.
    /// </summary>
    public class AfterLoadDataArg : EventArgs
    {
        public DBWriteMode Mode;
        public bool BtnEnable;
        public string DebugData;
        public string SQL;
        public AutoLoadData AutoLoad;
        public DataRow LoadedRow = null;
        public DataListEditor Editor = null;
        public DataListViewer Viewer = null;
        public Form Frm = null;
        public bool Cancel = false;
        public AfterLoadDataArg()
        {
        }

        /// <summary>
        /// Looks up Name in the editor's hashNames, converts the stored string with ToInteger and
        /// uses it as a key into Editor.Hash. For example, if "Title" maps to "3", the result is
        /// Hash[3]. A missing or empty mapping returns null, and any exception, such as a null
        /// Editor, is swallowed and also gives null.
        /// </summary>
        public Control FindControl(string Name)
        {
            Control ctl = null;
            try
            {
                string str = Editor.hashNames.Get(Name);
                if (str != null && str != "")
                    ctl = Editor.Hash[str.ToInteger()];
            }
            catch { }
            return ctl;
        }
    }

    public class EditorControlResizeEventArgs : EventArgs
    {
        public Control Control;
        private Point pt;
        private Size size;
        public Point NewLocation;
        public Size NewSize;
        public string FieldName = "";
        public EditorDataInfo info = null;

        public EditorControlResizeEventArgs(string m_FieldName, EditorDataInfo m_info, Control m_Control, Point m_NewLocation, Size m_NewSize)
        {
            this.FieldName = m_FieldName;
            this.info = m_info;
            this.Control = m_Control;
            // The control's current location and size are captured here as the baseline that
            // AnyLocationChanged and AnySizeChanged compare against.
            this.pt = this.Control.Location;
            this.size = this.Control.Size;
            this.NewLocation = m_NewLocation;
            this.NewSize = m_NewSize;
        }

        /// <summary>
        /// Returns true only if the control itself has moved since construction, for example
        /// because a handler set Control.Location. Assigning NewLocation alone does not count.
        /// </summary>
        public bool AnyLocationChanged()
        {
            bool rc = false;
            if (this.pt != this.Control.Location)
            {
                rc = true;
            }
            return rc;
        }

        /// <summary>
        /// Returns true only when Control.Size differs from the size captured at construction.
        /// Changing NewSize has no effect on the result.
        /// </summary>
        public bool AnySizeChanged()
        {
            bool rc = false;
            if (this.size != this.Control.Size)
            {
                rc = true;
            }
            return rc;
        }
    }

    public class FormValidateEventArgs : EventArgs
    {
        public DataListEditor BaseEditor;
        public object Editor;
        public DBWriteMode mode;

        /// <summary>
        /// Works like AfterLoadDataArg.FindControl but looks names up through BaseEditor, because
        /// Editor here is an untyped object. Any failure returns null.
        /// </summary>
        public Control FindControl(string Name)
        {
            Control ctl = null;
            try
            {
                string str = BaseEditor.hashNames.Get(Name);
                if (str != null && str != "")
                    ctl = BaseEditor.Hash[str.ToInteger()];
            }
            catch { /* empty */ }
            return ctl;
        }

        public object ValidateObject = null;
        public string ValidateMessage = "";
        /// <summary>
        /// Starts true, so validation passes unless a handler sets it to false. ValidateMessage and
        /// ValidateObject can then describe the failing input.
        /// </summary>
        public bool ValidateResult = true;
        public Form Frm = null;
        public FormValidateEventArgs(DataListEditor _BaseEditor, object _Editor, DBWriteMode _mode, Form _Frm)
        {
            BaseEditor = _BaseEditor;
            Editor = _Editor;
            mode = _mode;
            Frm = _Frm;
        }

    }

    public class AfterCloseEditorEventArgs : EventArgs
    {
        /// <summary>
        /// Starts false. A handler can set it to true to signal that the work after closing the
        /// editor should not continue.
        /// </summary>
        public bool BlockingNextWork = false;
        public AfterCloseEditorEventArgs()
        {
        }
    }

    /// <summary>
    /// Each delegate takes the sender and the matching argument class above, so handlers can
    /// inspect and change the shared argument object.
    /// </summary>
    public delegate void NeedEditorEventHandler(object sender, NeedEditorEventArgs e);
    public delegate void NeedShowEditorEventHandler(object sender, NeedShowEditorEventArgs e);
    public delegate void BeforeShowEditorEventHandler(object sender, BeforeShowEditorEventArgs e);
    public delegate void ShowFormConfirmEventHandler(object sender, ShowFormConfirmEventArgs e);
    public delegate void AfterCloseEditorEventHandler(object sender, AfterCloseEditorEventArgs e);
}
