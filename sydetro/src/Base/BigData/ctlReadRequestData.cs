/*
 * Hosts an editor for one ReadRequestData, covering a job key, a simulation number, a data type
 * and four nested settings groups: keys, data limit, conditions and compressor. LoadData takes
 * protobuf clones of the nested groups into Work fields. The gear buttons open sub-editors on
 * those clones, and the add and delete buttons change the condition list. SaveData compares each
 * field and each Work clone against data, records every difference in Changed under a string key,
 * and, when ApplyData is true, writes the new values back into data. LoadData must run before
 * SaveData or any click handler, because they all read data and the Work fields without null
 * checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using sydetro.Type;
using sydetro.Win.Tool.UI;

namespace sydetro.Base.BigData
{
    /// <summary>
    /// 읽기 요청 데이터
    /// </summary>
    /// <remarks>
    /// File : ctlReadRequestData.cs<br />
    /// Desc : 읽기 요청 데이터<br />
    /// </remarks>
    public class ctlReadRequestData : UserControl
    {
        #region Define Variable
        
        /// <summary>
        ///  lazy control 유무
        /// </summary>
        public bool _HeightFixed = false;

        /// <summary>
        /// 계산된 높이
        /// </summary>
        public int _CalculateHeight = -1;

        /// <summary>
        /// 읽기 요청 데이터
        /// </summary>
        public ReadRequestData _data = default(ReadRequestData);

        /// <summary>
        /// 변경된 데이터
        /// </summary>
        SortedList<string, ChangedValue> _Changed = new SortedList<string, ChangedValue>();


        /// <summary>
        /// 현재 모드 상태
        /// </summary>
        ModeText _Mode = ModeText.ViewMode;

        /// <summary>
        /// Key 임시 저장
        /// </summary>
        KeySetInfo WorkKeys = null;

        /// <summary>
        /// 데이터 제한 설정 임시 저장
        /// </summary>
        DataLimitSetting WorkDataLimit = null;

        /// <summary>
        /// 조건 목록 임시 저장
        /// </summary>
        List<ConditionSetting> WorkConditions = null;

        /// <summary>
        /// 선택된 조건 Index
        /// </summary>
        int SelConditions = -1;

        /// <summary>
        /// 압축 설정 임시 저장
        /// </summary>
        DataCompressorSetting WorkCompressor = null;

        #endregion Define Variable

        #region Define Property


        /// <summary>
        /// lazy control 유무
        /// </summary>
        public bool HeightFixed
        {
            get { return _HeightFixed; }
        }

        /// <summary>
        /// 계산된 높이
        /// </summary>
        public int CalculateHeight
        {
            // Starts at -1 from the field initializer, and no code in this class assigns it.
            get { return _CalculateHeight; }
        }


        /// <summary>
        /// 읽기 요청 데이터
        /// </summary>
        public ReadRequestData data
        {
            get { return _data; }
        }

        /// <summary>
        /// 변경된 데이터
        /// </summary>
        public SortedList<string, ChangedValue> Changed
        {
            // The same list instance that SaveData clears and refills, so any reference a caller
            // keeps from an earlier save is emptied by the next SaveData call.
            get { return _Changed; }
        }

        /// <summary>
        /// 현재 모드 상태
        /// </summary>
        public ModeText Mode
        {
            // Only LoadData writes _Mode. ChangeMode passes the mode to BDCtlControl without
            // storing it, so this stays the mode given to the last LoadData, and ReLoadData reuses
            // that mode.
            get { return _Mode; }
        }
        #endregion Define Property

        /// <summary>
        /// 툴팁
        /// </summary>
        public ToolTip ToolTipControl
        {
            get
            {
                // The same ToolTip that TableBtnConditions_MouseMove passes to
                // BDCtlControl.ShowButtonToolTip, exposed so outside code can share it.
                return toolTip1;
            }
        }
        #region Constructor

        /// <summary>
        /// 생성자
        /// </summary>
        public ctlReadRequestData()
        {
            // Turns on double buffering and full repaint on resize before the child controls
            // exist, so the custom-drawn button strips do not flicker while painting.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            // Applies the style bits set above to the already-created window handle.
            this.UpdateStyles();

            // Must come before the next statement, because DataType is only created inside
            // InitializeComponent.
            InitializeComponent();

            // The data type box offers the DataTableType code list as its choices.
            DataType.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(DataTableType));
        }

        private void ctlReadRequestData_Load(object sender, EventArgs e)
        {
            // Tells the shared BDCtlControl helper that the control has finished loading, once its
            // window has loaded.
            BDCtlControl.UILoadComplete(this);
        }
        #endregion Constructor
        #region User Event

        /// <summary>
        /// 화면 모드
        /// </summary>
        /// <param name="mode"></param>
        public void ChangeMode(ModeText mode)
        {
            // Passes false as the init flag, unlike LoadData, which forwards its isinit argument.
            BDCtlControl.ChangeMode(this, mode, false);
        }

        /// <summary>
        /// 저장된 데이터를 다시 로딩한다.(강제이므로 주의)
        /// </summary>
        public void ReLoadData()
        {
            // Loads data again with the stored Mode. This rebuilds every Work clone from data, so
            // any edits not yet saved with SaveData(true) are dropped.
            if (data != null)
                LoadData(data, Mode, false);
        }

        /// <summary>
        /// 데이터 로딩
        /// </summary>
        /// <param name="m_data"></param>
        /// <param name="m_Mode"></param>
        /// <param name="isinit"></param>
        public void LoadData(ReadRequestData m_data, ModeText m_Mode, bool isinit)
        {
            // Clears the incoming object's own change state before it becomes data. A null m_data
            // throws here, before any field is overwritten.
            m_data.ClearChanged();
            _data = m_data;
            _Mode = m_Mode;

            // Each Work field is a protobuf deep copy. Sub-editors and the add and delete buttons
            // change only these copies, and data stays untouched until SaveData(true) copies the
            // differences back.
            WorkKeys = ExtensionObject.CloneUseProtobuf<KeySetInfo>(data.Keys);
            WorkDataLimit = ExtensionObject.CloneUseProtobuf<DataLimitSetting>(data.DataLimit);
            WorkConditions = ExtensionObject.CloneUseProtobuf<List<ConditionSetting>>(data.Conditions);
            // The old index pointed into the previous condition list, so the selection is reset to
            // none.
            SelConditions = -1;
            WorkCompressor = ExtensionObject.CloneUseProtobuf<DataCompressorSetting>(data.Compressor);

            // Sets the screen mode after the Work clones exist, so anything the helper triggers
            // sees the new data.
            BDCtlControl.ChangeMode(this, m_Mode, isinit);

            // Shows the enum's integer value as text. SaveData parses it back with ToInteger and
            // casts it to DataTableType.
            DataType.Text = data.DataType.ToInteger().ToString();

            // Signals BDCtlControl that the data has been loaded, as the last step.
            BDCtlControl.DataLoadComplete(this);
        }

        /// <summary>
        /// 데이터 저장
        /// </summary>
        /// <param name="ApplyData">데이터 적용</param>
        /// <returns></returns>
        public SortedList<string, ChangedValue> SaveData(bool ApplyData)
        {
            // Each call starts from an empty list. This also keeps SortedList.Add from throwing on
            // keys left over from an earlier call.
            Changed.Clear();

            // A blank job key box is never counted as a change. For example, with data.JobKey "A"
            // and an empty box, nothing is recorded and "A" is kept.
            if (JobKey.Text != "" && data.JobKey != JobKey.Text)
            {
                Changed.Add("JobKey", new ChangedValue("JobKey", data.JobKey, JobKey.Text));
                if (ApplyData)
                    data.JobKey = JobKey.Text;
            }
            // Compares numerically after ToUInteger, but stores the raw box text as the new value.
            // For example, "05" against a stored 5 is no change, while "6" is recorded as 5 → "6".
            if (data.SimNo != SimNo.Text.ToUInteger())
            {
                Changed.Add("SimNo", new ChangedValue("SimNo", data.SimNo, SimNo.Text));
                if (ApplyData)
                    data.SimNo = SimNo.Text.ToUInteger();
            }

            // OnePointData is used only when the box text is null. Otherwise the text is cast to
            // the enum, so "2" becomes (DataTableType)2.
            DataTableType DataType_NEW = DataTableType.OnePointData;
            if (this.DataType.Text != null)
                DataType_NEW = (DataTableType)this.DataType.Text.ToInteger();

            if (data.DataType != DataType_NEW)
            {
                Changed.Add("DataType", new ChangedValue("DataType", data.DataType, DataType_NEW));
                if (ApplyData)
                    data.DataType = DataType_NEW;
            }
            // Only SetType and SetNo set IsKeyChange. Paging and key list differences have their
            // own flags and are applied separately below.
            bool IsKeyChange = false;
            KeySetInfo Original_KeyInfo = data.Keys;
            KeySetInfo New_KeyInfo = WorkKeys;

            if (Original_KeyInfo.SetType != New_KeyInfo.SetType)
            {
                Changed.Add("Keys(SetType)", new ChangedValue("Keys(SetType)", Original_KeyInfo.SetType, New_KeyInfo.SetType));
                IsKeyChange = true;
            }
            if (Original_KeyInfo.SetNo != New_KeyInfo.SetNo)
            {
                Changed.Add("Keys(SetNo)", new ChangedValue("Keys(SetNo)", Original_KeyInfo.SetNo, New_KeyInfo.SetNo));
                IsKeyChange = true;
            }

            bool IsPagingChange = false;
            // Compares the four paging counters one by one. When any differ and ApplyData is set,
            // a clone of the whole new PagingInfo replaces the one inside data.Keys.
            PagingInfo Original_PagingInfo = Original_KeyInfo.PagingInfo;
            PagingInfo New_PagingInfo = New_KeyInfo.PagingInfo;
            if (Original_PagingInfo.TotalRecordCount != New_PagingInfo.TotalRecordCount)
            {
                Changed.Add("PagingInfo(TotalRecordCount)", new ChangedValue("PagingInfo(TotalRecordCount)", Original_PagingInfo.TotalRecordCount, New_PagingInfo.TotalRecordCount));
                IsPagingChange = true;
            }
            if (Original_PagingInfo.PageSize != New_PagingInfo.PageSize)
            {
                Changed.Add("PagingInfo(PageSize)", new ChangedValue("PagingInfo(PageSize)", Original_PagingInfo.PageSize, New_PagingInfo.PageSize));
                IsPagingChange = true;
            }
            if (Original_PagingInfo.PageCount != New_PagingInfo.PageCount)
            {
                Changed.Add("PagingInfo(PageCount)", new ChangedValue("PagingInfo(PageCount)", Original_PagingInfo.PageCount, New_PagingInfo.PageCount));
                IsPagingChange = true;
            }
            if (Original_PagingInfo.CurPage != New_PagingInfo.CurPage)
            {
                Changed.Add("PagingInfo(CurPage)", new ChangedValue("PagingInfo(CurPage)", Original_PagingInfo.CurPage, New_PagingInfo.CurPage));
                IsPagingChange = true;
            }
            if (IsPagingChange)
            {
                if (ApplyData)
                    Original_KeyInfo.PagingInfo = ExtensionObject.CloneUseProtobuf<PagingInfo>(New_PagingInfo);
            }


            bool IsKeyListChange = false;
            // When the counts differ, both whole lists are recorded as a single entry. Otherwise
            // the lists are compared pair by pair, by position.
            if (Original_KeyInfo.KeyList.Count != New_KeyInfo.KeyList.Count)
            {
                Changed.Add("LinkKeyInfo()", new ChangedValue("LinkKeyInfo()", Original_KeyInfo.KeyList, New_KeyInfo.KeyList));
                IsKeyListChange = true;
            }
            else
            {
                for (int i = 0; i < Original_KeyInfo.KeyList.Count; i++)
                {
                    LinkKeyInfo Original_Key = Original_KeyInfo.KeyList[i];
                    LinkKeyInfo New_Key = New_KeyInfo.KeyList[i];

                    if (Original_Key.UKey != New_Key.UKey)
                    {
                        Changed.Add("LinkKeyInfo(UKey)", new ChangedValue("LinkKeyInfo(UKey)", i, Original_Key.UKey, New_Key.UKey));
                        IsKeyListChange = true;
                        // Stops at the first differing key, so at most one UKey or Version entry
                        // is recorded. This also keeps SortedList.Add from meeting a duplicate key
                        // on a later index.
                        break;
                    }
                    if (Original_Key.Version != New_Key.Version)
                    {
                        Changed.Add("LinkKeyInfo(Version)", new ChangedValue("LinkKeyInfo(Version)", i, Original_Key.Version, New_Key.Version));
                        IsKeyListChange = true;
                        break;
                    }
                }
            }
            if (IsKeyListChange)
            {
                // Assigns New_KeyInfo.KeyList directly into data.Keys, without a protobuf clone.
                if (ApplyData)
                    Original_KeyInfo.KeyList = New_KeyInfo.KeyList;
            }

            // Runs after the paging and key-list steps. When SetType or SetNo changed, data.Keys
            // is replaced by a full clone of WorkKeys, which overrides those in-place updates.
            if (IsKeyChange)
            {
                if (ApplyData)
                    data.Keys = ExtensionObject.CloneUseProtobuf<KeySetInfo>(WorkKeys);
            }

            // Records every data-limit field that differs. Any single difference replaces the
            // whole DataLimit with a clone of WorkDataLimit.
            bool IsDataLimitChange = false;
            DataLimitSetting Original_DataLimit = data.DataLimit;
            DataLimitSetting New_DataLimit = WorkDataLimit;

            if (Original_DataLimit.LimitDataCount != New_DataLimit.LimitDataCount)
            {
                Changed.Add("DataLimitSetting(LimitDataCount)", new ChangedValue("DataLimitSetting(LimitDataCount)", Original_DataLimit.LimitDataCount, New_DataLimit.LimitDataCount));
                IsDataLimitChange = true;
            }
            if (Original_DataLimit.DateField != New_DataLimit.DateField)
            {
                Changed.Add("DataLimitSetting(DateField)", new ChangedValue("DataLimitSetting(DateField)", Original_DataLimit.DateField, New_DataLimit.DateField));
                IsDataLimitChange = true;
            }
            if (Original_DataLimit.DateStart != New_DataLimit.DateStart)
            {
                Changed.Add("DataLimitSetting(DateStart)", new ChangedValue("DataLimitSetting(DateStart)", Original_DataLimit.DateStart, New_DataLimit.DateStart));
                IsDataLimitChange = true;
            }
            if (Original_DataLimit.DateEnd != New_DataLimit.DateEnd)
            {
                Changed.Add("DataLimitSetting(DateEnd)", new ChangedValue("DataLimitSetting(DateEnd)", Original_DataLimit.DateEnd, New_DataLimit.DateEnd));
                IsDataLimitChange = true;
            }
            if (IsDataLimitChange)
            {
                if (ApplyData)
                    data.DataLimit = ExtensionObject.CloneUseProtobuf<DataLimitSetting>(WorkDataLimit);
            }

            // The count check comes first, so an added or deleted condition records only the two
            // counts. Equal counts fall through to a field-by-field check by position.
            bool IsConditionsChange = false;
            if (data.Conditions.Count != WorkConditions.Count)
            {
                Changed.Add("ConditionSetting==", new ChangedValue("ConditionSetting=", data.Conditions.Count, WorkConditions.Count));
                IsConditionsChange = true;
            }
            else
            {
                for (int i = 0; i < data.Conditions.Count; i++)
                {
                    ConditionSetting Original_Conditions = data.Conditions[i];
                    ConditionSetting New_Conditions = WorkConditions[i];

                    if (Original_Conditions.Target != New_Conditions.Target)
                    {
                        Changed.Add("ConditionSetting(Target)", new ChangedValue("ConditionSetting(Target)", i, Original_Conditions.Target, New_Conditions.Target));
                        IsConditionsChange = true;
                        // Same first-difference rule as the key list, so at most one
                        // ConditionSetting(...) entry is recorded per call.
                        break;
                    }
                    if (Original_Conditions.Calculator != New_Conditions.Calculator)
                    {
                        Changed.Add("ConditionSetting(Calculator)", new ChangedValue("ConditionSetting(Calculator)", i, Original_Conditions.Calculator, New_Conditions.Calculator));
                        IsConditionsChange = true;
                        break;
                    }
                    if (Original_Conditions.Value != New_Conditions.Value)
                    {
                        Changed.Add("ConditionSetting(Value)", new ChangedValue("ConditionSetting(Value)", i, Original_Conditions.Value, New_Conditions.Value));
                        IsConditionsChange = true;
                        break;
                    }
                    if (Original_Conditions.AfterOperator != New_Conditions.AfterOperator)
                    {
                        Changed.Add("ConditionSetting(AfterOperator)", new ChangedValue("ConditionSetting(AfterOperator)", i, Original_Conditions.AfterOperator, New_Conditions.AfterOperator));
                        IsConditionsChange = true;
                        break;
                    }
                }
            }
            if (IsConditionsChange)
            {
                // data.Conditions receives a copy, so later add and delete clicks act on
                // WorkConditions only.
                if (ApplyData)
                    data.Conditions = ExtensionObject.CloneUseProtobuf<List<ConditionSetting>>(WorkConditions);
            }

            // Compared and applied like the data limit: three fields, one shared flag, and a
            // cloned replacement.
            bool IsCompressorChange = false;
            DataCompressorSetting Original_Compressor = data.Compressor;
            DataCompressorSetting New_Compressor = WorkCompressor;

            if (Original_Compressor.OnlyDeadBand != New_Compressor.OnlyDeadBand)
            {
                Changed.Add("DataCompressorSetting(OnlyDeadBand)", new ChangedValue("DataCompressorSetting(OnlyDeadBand)", Original_Compressor.OnlyDeadBand, New_Compressor.OnlyDeadBand));
                IsCompressorChange = true;
            }
            if (Original_Compressor.UseCompressor != New_Compressor.UseCompressor)
            {
                Changed.Add("DataCompressorSetting(UseCompressor)", new ChangedValue("DataCompressorSetting(UseCompressor)", Original_Compressor.UseCompressor, New_Compressor.UseCompressor));
                IsCompressorChange = true;
            }
            if (Original_Compressor.PerSec != New_Compressor.PerSec)
            {
                Changed.Add("DataCompressorSetting(PerSec)", new ChangedValue("DataCompressorSetting(PerSec)", Original_Compressor.PerSec, New_Compressor.PerSec));
                IsCompressorChange = true;
            }
            if (IsCompressorChange)
            {
                if (ApplyData)
                    data.Compressor = ExtensionObject.CloneUseProtobuf<DataCompressorSetting>(WorkCompressor);
            }

            // The helper receives the full change list and the apply flag, even when the list is
            // empty.
            BDCtlControl.SaveDataComplete(this, Changed, ApplyData);
            // Returns the field itself, not a copy.
            return Changed;
        }


        #endregion User Event
        #region Event Process

        /// <summary>
        /// The sub-editor is loaded with WorkKeys itself, not a clone, so what it applies ends up
        /// in the working copy. SaveData later compares that copy with data.
        /// </summary>
        private void btnKeys_Click(object sender, EventArgs e)
        {
            KeySetInfo m_Data = WorkKeys;
            ctlKeySetInfo view = new ctlKeySetInfo();
            view.LoadData(m_Data, ModeText.ModfyMode, true);

            // Cancelling the dialog leaves WorkKeys as it was.
            if (BDCtlControl.ShowBDSettingWin(view) != System.Windows.Forms.DialogResult.OK)
                return;

            // Passes true, the same apply flag that this class's SaveData takes, so the dialog
            // writes into the object it was given.
            SortedList<string, ChangedValue> changed = view.SaveData(true);
            return;
        }

        /// <summary>
        /// Works the same way as the keys button, but on WorkDataLimit.
        /// </summary>
        private void btnDataLimit_Click(object sender, EventArgs e)
        {
            DataLimitSetting m_Data = WorkDataLimit;
            ctlDataLimitSetting view = new ctlDataLimitSetting();
            view.LoadData(m_Data, ModeText.ModfyMode, true);

            if (BDCtlControl.ShowBDSettingWin(view) != System.Windows.Forms.DialogResult.OK)
                return;

            SortedList<string, ChangedValue> changed = view.SaveData(true);
            return;
        }

        /// <summary>
        /// Adds a default ConditionSetting to the working list only. Invalidate repaints the strip
        /// so a button appears for the new item.
        /// </summary>
        private void btnAddConditions_Click(object sender, EventArgs e)
        {
            WorkConditions.Add(new ConditionSetting());
            TableBtnConditions.Invalidate();
        }

        private void btnDeleteConditions_Click(object sender, EventArgs e)
        {
            // With no selection, nothing is removed. The delete button also starts disabled and is
            // enabled only by a strip click that selects an item.
            if (SelConditions < 0)
                return;
            ConditionSetting sel_data = WorkConditions[SelConditions];
            // Removes the selected item from the working list. The selection is then cleared
            // because the old index may now point to a different condition or past the end.
            WorkConditions.Remove(sel_data);
            SelConditions = -1;
            TableBtnConditions.Invalidate();
        }

        /// <summary>
        /// Edits the selected condition in place inside WorkConditions. SaveData then spots the
        /// change by comparing fields at that position.
        /// </summary>
        private void btnConditions_Click(object sender, EventArgs e)
        {
            if (SelConditions < 0)
                return;
            ConditionSetting m_Data = WorkConditions[SelConditions];
            ctlConditionSetting view = new ctlConditionSetting();
            view.LoadData(m_Data, ModeText.ModfyMode, true);

            if (BDCtlControl.ShowBDSettingWin(view) != System.Windows.Forms.DialogResult.OK)
                return;

            SortedList<string, ChangedValue> changed = view.SaveData(true);
            return;
        }
        /// <summary>
        /// Turns a click on the strip into a condition index through
        /// BDCtlControl.SelectButtonindex. A negative result leaves the current selection as it is.
        /// </summary>
        private void TableBtnConditions_MouseClick(object sender, MouseEventArgs e)
        {
            TableLayoutPanelEx mysender = sender as TableLayoutPanelEx;
            int old_sel = BDCtlControl.SelectButtonindex(mysender, e, false, -1);

            if (old_sel >= 0)
            {
                if (SelConditions != old_sel)
                {
                    SelConditions = old_sel;
                    ConditionSetting SelectName = WorkConditions[SelConditions];
                }
            }
            // Both the delete and settings buttons follow the selection, so they are enabled only
            // while a condition is selected.
            btnDeleteConditions.Enabled = btnConditions.Enabled = SelConditions >= 0;
        }

        private void TableBtnConditions_MouseMove(object sender, MouseEventArgs e)
        {
            TableLayoutPanelEx mysender = sender as TableLayoutPanelEx;
            BDCtlControl.ShowButtonToolTip(mysender, e, toolTip1);
        }

        /// <summary>
        /// Painting can happen before LoadData, while WorkConditions is still null, so it returns
        /// early.
        /// </summary>
        private void TableBtnConditions_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (WorkConditions == null)
                return;
            List<string> m_desc = new List<string>();
            for (int i = 0; i < WorkConditions.Count; i++)
            {
                ConditionSetting Data = WorkConditions[i];
            }
            TableLayoutPanelEx mysender = sender as TableLayoutPanelEx;
            // Hands the button count and the selected index to the shared drawer, with the
            // description list built above.
            BDCtlControl.DrawSelectButton(mysender, e, true, WorkConditions.Count, SelConditions, m_desc, null);
        }

        /// <summary>
        /// Works the same way as the keys button, but on WorkCompressor.
        /// </summary>
        private void btnCompressor_Click(object sender, EventArgs e)
        {

            DataCompressorSetting m_Data = WorkCompressor;
            ctlDataCompressorSetting view = new ctlDataCompressorSetting();
            view.LoadData(m_Data, ModeText.ModfyMode, true);

            if (BDCtlControl.ShowBDSettingWin(view) != System.Windows.Forms.DialogResult.OK)
                return;

            SortedList<string, ChangedValue> changed = view.SaveData(true);
            return;
        }
        #endregion Event Process

        #region Components

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolTip toolTip1;
        private Win.Tool.UI.PanelEx PanConditions;
        private Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx9;
        private System.Windows.Forms.PictureBox btnDeleteConditions;
        private System.Windows.Forms.PictureBox btnAddConditions;
        private Win.Tool.UI.TableLayoutPanelEx TableBtnConditions;
        private System.Windows.Forms.PictureBox btnConditions;
        private System.Windows.Forms.Label label5;
        private Win.Tool.UI.PanelEx panCompressor;
        private Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx5;
        private System.Windows.Forms.PictureBox btnDeleteCompressor;
        private System.Windows.Forms.PictureBox btnAddCompressor;
        private Win.Tool.UI.TableLayoutPanelEx TableBtnCompressor;
        private System.Windows.Forms.PictureBox btnCompressor;
        private System.Windows.Forms.Label label3;
        private Win.Tool.UI.PanelEx PanDataLimit;
        private Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx1;
        private System.Windows.Forms.PictureBox btnDeleteDataLimit;
        private System.Windows.Forms.PictureBox ptnAddDataLimit;
        private Win.Tool.UI.TableLayoutPanelEx TableBtnDataLimit;
        private System.Windows.Forms.PictureBox btnDataLimit;
        private System.Windows.Forms.Label label1;
        private Win.Tool.UI.PanelEx PanKeys;
        private Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx3;
        private System.Windows.Forms.PictureBox btnDeleteKeys;
        private System.Windows.Forms.PictureBox btnAddKeys;
        private Win.Tool.UI.TableLayoutPanelEx TableBtnKeys;
        private System.Windows.Forms.PictureBox btnKeys;
        private System.Windows.Forms.Label label2;
        private Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx2;
        private Win.Tool.UI.TextBoxEx JobKey;
        private System.Windows.Forms.Label descJobKey;
        private Win.Tool.UI.TextBoxEx SimNo;
        private System.Windows.Forms.Label descSimNo;
        private Win.Tool.UI.PanelEx StructDescription;
        private Win.Tool.UI.PanelEx StructName;
        private Win.Tool.UI.TextBoxEx DataType;
        private System.Windows.Forms.Label descDataType;
        private System.Windows.Forms.Label descKeys;
        private System.Windows.Forms.Label descDataLimit;
        private System.Windows.Forms.Label descConditions;
        private System.Windows.Forms.Label descCompressor;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns toolTip1, only when called from Dispose
            // and not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a two-column table split 70/30 under a title panel and a description
        /// panel. Rows 1 to 3 hold the job key, simulation number and data type boxes, and rows 4
        /// to 7 hold the keys, data limit, conditions and compressor panels, each with a label
        /// beside it. Each panel has a caption, a gear button and a 19-column button strip. Only
        /// the conditions panel has its add and delete buttons visible and wired, along with the
        /// paint, click and mouse-move handlers of its strip.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlReadRequestData));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanelEx2 = new Win.Tool.UI.TableLayoutPanelEx();
            this.PanConditions = new Win.Tool.UI.PanelEx();
            this.tableLayoutPanelEx9 = new Win.Tool.UI.TableLayoutPanelEx();
            this.btnDeleteConditions = new System.Windows.Forms.PictureBox();
            this.btnAddConditions = new System.Windows.Forms.PictureBox();
            this.TableBtnConditions = new Win.Tool.UI.TableLayoutPanelEx();
            this.btnConditions = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panCompressor = new Win.Tool.UI.PanelEx();
            this.tableLayoutPanelEx5 = new Win.Tool.UI.TableLayoutPanelEx();
            this.btnDeleteCompressor = new System.Windows.Forms.PictureBox();
            this.btnAddCompressor = new System.Windows.Forms.PictureBox();
            this.TableBtnCompressor = new Win.Tool.UI.TableLayoutPanelEx();
            this.btnCompressor = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.JobKey = new Win.Tool.UI.TextBoxEx();
            this.descJobKey = new System.Windows.Forms.Label();
            this.SimNo = new Win.Tool.UI.TextBoxEx();
            this.PanDataLimit = new Win.Tool.UI.PanelEx();
            this.tableLayoutPanelEx1 = new Win.Tool.UI.TableLayoutPanelEx();
            this.btnDeleteDataLimit = new System.Windows.Forms.PictureBox();
            this.ptnAddDataLimit = new System.Windows.Forms.PictureBox();
            this.TableBtnDataLimit = new Win.Tool.UI.TableLayoutPanelEx();
            this.btnDataLimit = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.descSimNo = new System.Windows.Forms.Label();
            this.PanKeys = new Win.Tool.UI.PanelEx();
            this.tableLayoutPanelEx3 = new Win.Tool.UI.TableLayoutPanelEx();
            this.btnDeleteKeys = new System.Windows.Forms.PictureBox();
            this.btnAddKeys = new System.Windows.Forms.PictureBox();
            this.TableBtnKeys = new Win.Tool.UI.TableLayoutPanelEx();
            this.btnKeys = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.DataType = new Win.Tool.UI.TextBoxEx();
            this.descDataType = new System.Windows.Forms.Label();
            this.descKeys = new System.Windows.Forms.Label();
            this.descDataLimit = new System.Windows.Forms.Label();
            this.descConditions = new System.Windows.Forms.Label();
            this.descCompressor = new System.Windows.Forms.Label();
            this.StructDescription = new Win.Tool.UI.PanelEx();
            this.StructName = new Win.Tool.UI.PanelEx();
            this.tableLayoutPanelEx2.SuspendLayout();
            this.PanConditions.SuspendLayout();
            this.tableLayoutPanelEx9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteConditions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddConditions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnConditions)).BeginInit();
            this.panCompressor.SuspendLayout();
            this.tableLayoutPanelEx5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteCompressor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddCompressor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCompressor)).BeginInit();
            this.PanDataLimit.SuspendLayout();
            this.tableLayoutPanelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteDataLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptnAddDataLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDataLimit)).BeginInit();
            this.PanKeys.SuspendLayout();
            this.tableLayoutPanelEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteKeys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddKeys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeys)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelEx2
            // 
            this.tableLayoutPanelEx2.ColumnCount = 2;
            this.tableLayoutPanelEx2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanelEx2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelEx2.Controls.Add(this.PanConditions, 0, 6);
            this.tableLayoutPanelEx2.Controls.Add(this.panCompressor, 0, 7);
            this.tableLayoutPanelEx2.Controls.Add(this.JobKey, 0, 1);
            this.tableLayoutPanelEx2.Controls.Add(this.descJobKey, 1, 1);
            this.tableLayoutPanelEx2.Controls.Add(this.SimNo, 0, 2);
            this.tableLayoutPanelEx2.Controls.Add(this.PanDataLimit, 0, 5);
            this.tableLayoutPanelEx2.Controls.Add(this.descSimNo, 1, 2);
            this.tableLayoutPanelEx2.Controls.Add(this.PanKeys, 0, 4);
            this.tableLayoutPanelEx2.Controls.Add(this.DataType, 0, 3);
            this.tableLayoutPanelEx2.Controls.Add(this.descDataType, 1, 3);
            this.tableLayoutPanelEx2.Controls.Add(this.descKeys, 1, 4);
            this.tableLayoutPanelEx2.Controls.Add(this.descDataLimit, 1, 5);
            this.tableLayoutPanelEx2.Controls.Add(this.descConditions, 1, 6);
            this.tableLayoutPanelEx2.Controls.Add(this.descCompressor, 1, 7);
            this.tableLayoutPanelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelEx2.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableLayoutPanelEx2.Location = new System.Drawing.Point(0, 71);
            this.tableLayoutPanelEx2.Name = "tableLayoutPanelEx2";
            this.tableLayoutPanelEx2.RowCount = 9;
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEx2.Size = new System.Drawing.Size(772, 274);
            this.tableLayoutPanelEx2.TabIndex = 40;
            // 
            // PanConditions
            // 
            this.PanConditions.BorderColorBottom = System.Drawing.Color.Empty;
            this.PanConditions.BorderColorLeft = System.Drawing.Color.Empty;
            this.PanConditions.BorderColorRight = System.Drawing.Color.Empty;
            this.PanConditions.BorderColorTop = System.Drawing.Color.Empty;
            this.PanConditions.BorderSetType = PanelBorderSetType.None;
            this.PanConditions.BorderSize = new System.Windows.Forms.Padding(0);
            this.PanConditions.Controls.Add(this.tableLayoutPanelEx9);
            this.PanConditions.Controls.Add(this.TableBtnConditions);
            this.PanConditions.Controls.Add(this.btnConditions);
            this.PanConditions.Controls.Add(this.label5);
            this.PanConditions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanConditions.DoubleBuffering = true;
            this.PanConditions.Effect = ImageEffect.None;
            this.PanConditions.FocusAble = false;
            this.PanConditions.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            this.PanConditions.HueRotateStep = 5;
            this.PanConditions.HueRotateTimer = 100;
            this.PanConditions.IgnoreSetFocus = false;
            this.PanConditions.ImageBack = ((System.Drawing.Image)(resources.GetObject("PanConditions.ImageBack")));
            this.PanConditions.ImageBottomPixel = 1;
            this.PanConditions.ImageFore = null;
            this.PanConditions.ImageLeftMargin = 0;
            this.PanConditions.ImageRightPixel = 1;
            this.PanConditions.ImageSizeFixed = false;
            this.PanConditions.ImageTopMargin = 0;
            this.PanConditions.Location = new System.Drawing.Point(3, 195);
            this.PanConditions.MouseScroll = false;
            this.PanConditions.Name = "PanConditions";
            this.PanConditions.Padding = new System.Windows.Forms.Padding(1);
            this.PanConditions.PrintBackColor = System.Drawing.Color.White;
            this.PanConditions.PrintLike = false;
            this.PanConditions.RightUnderText = "";
            this.PanConditions.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanConditions.Size = new System.Drawing.Size(534, 32);
            this.PanConditions.TabIndex = 43;
            this.PanConditions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanConditions.UseAntialias = false;
            // 
            // tableLayoutPanelEx9
            // 
            this.tableLayoutPanelEx9.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelEx9.ColumnCount = 2;
            this.tableLayoutPanelEx9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanelEx9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanelEx9.Controls.Add(this.btnDeleteConditions, 1, 0);
            this.tableLayoutPanelEx9.Controls.Add(this.btnAddConditions, 0, 0);
            this.tableLayoutPanelEx9.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanelEx9.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableLayoutPanelEx9.Location = new System.Drawing.Point(471, 1);
            this.tableLayoutPanelEx9.Name = "tableLayoutPanelEx9";
            this.tableLayoutPanelEx9.RowCount = 1;
            this.tableLayoutPanelEx9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelEx9.Size = new System.Drawing.Size(62, 30);
            this.tableLayoutPanelEx9.TabIndex = 5;
            // 
            // btnDeleteConditions
            // 
            this.btnDeleteConditions.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteConditions.BackgroundImage = global::sydetro.Properties.Resources.minus;
            this.btnDeleteConditions.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDeleteConditions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteConditions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDeleteConditions.Enabled = false;
            this.btnDeleteConditions.Location = new System.Drawing.Point(34, 3);
            this.btnDeleteConditions.Margin = new System.Windows.Forms.Padding(3, 3, 7, 3);
            this.btnDeleteConditions.Name = "btnDeleteConditions";
            this.btnDeleteConditions.Size = new System.Drawing.Size(25, 24);
            this.btnDeleteConditions.TabIndex = 6;
            this.btnDeleteConditions.TabStop = false;
            this.btnDeleteConditions.Click += new System.EventHandler(this.btnDeleteConditions_Click);
            // 
            // btnAddConditions
            // 
            this.btnAddConditions.BackColor = System.Drawing.Color.Transparent;
            this.btnAddConditions.BackgroundImage = global::sydetro.Properties.Resources.plus;
            this.btnAddConditions.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAddConditions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddConditions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddConditions.Location = new System.Drawing.Point(3, 3);
            this.btnAddConditions.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.btnAddConditions.Name = "btnAddConditions";
            this.btnAddConditions.Size = new System.Drawing.Size(28, 24);
            this.btnAddConditions.TabIndex = 5;
            this.btnAddConditions.TabStop = false;
            this.btnAddConditions.Click += new System.EventHandler(this.btnAddConditions_Click);
            // 
            // TableBtnConditions
            // 
            this.TableBtnConditions.BackColor = System.Drawing.Color.Transparent;
            this.TableBtnConditions.ColumnCount = 19;
            this.TableBtnConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.TableBtnConditions.Dock = System.Windows.Forms.DockStyle.Left;
            this.TableBtnConditions.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TableBtnConditions.Location = new System.Drawing.Point(165, 1);
            this.TableBtnConditions.Name = "TableBtnConditions";
            this.TableBtnConditions.RowCount = 1;
            this.TableBtnConditions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableBtnConditions.Size = new System.Drawing.Size(433, 30);
            this.TableBtnConditions.TabIndex = 3;
            this.TableBtnConditions.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.TableBtnConditions_CellPaint);
            this.TableBtnConditions.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TableBtnConditions_MouseClick);
            this.TableBtnConditions.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TableBtnConditions_MouseMove);
            // 
            // btnConditions
            // 
            this.btnConditions.BackColor = System.Drawing.Color.Transparent;
            this.btnConditions.BackgroundImage = global::sydetro.Properties.Resources.icon_setting;
            this.btnConditions.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnConditions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConditions.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnConditions.Location = new System.Drawing.Point(130, 1);
            this.btnConditions.Name = "btnConditions";
            this.btnConditions.Padding = new System.Windows.Forms.Padding(5);
            this.btnConditions.Size = new System.Drawing.Size(35, 30);
            this.btnConditions.TabIndex = 0;
            this.btnConditions.TabStop = false;
            this.btnConditions.Click += new System.EventHandler(this.btnConditions_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Dock = System.Windows.Forms.DockStyle.Left;
            this.label5.Location = new System.Drawing.Point(1, 1);
            this.label5.Name = "label5";
            this.label5.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label5.Size = new System.Drawing.Size(129, 30);
            this.label5.TabIndex = 4;
            this.label5.Text = "기타 조건";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panCompressor
            // 
            this.panCompressor.BorderColorBottom = System.Drawing.Color.Empty;
            this.panCompressor.BorderColorLeft = System.Drawing.Color.Empty;
            this.panCompressor.BorderColorRight = System.Drawing.Color.Empty;
            this.panCompressor.BorderColorTop = System.Drawing.Color.Empty;
            this.panCompressor.BorderSetType = PanelBorderSetType.None;
            this.panCompressor.BorderSize = new System.Windows.Forms.Padding(0);
            this.panCompressor.Controls.Add(this.tableLayoutPanelEx5);
            this.panCompressor.Controls.Add(this.TableBtnCompressor);
            this.panCompressor.Controls.Add(this.btnCompressor);
            this.panCompressor.Controls.Add(this.label3);
            this.panCompressor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panCompressor.DoubleBuffering = true;
            this.panCompressor.Effect = ImageEffect.None;
            this.panCompressor.FocusAble = false;
            this.panCompressor.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            this.panCompressor.HueRotateStep = 5;
            this.panCompressor.HueRotateTimer = 100;
            this.panCompressor.IgnoreSetFocus = false;
            this.panCompressor.ImageBack = ((System.Drawing.Image)(resources.GetObject("panCompressor.ImageBack")));
            this.panCompressor.ImageBottomPixel = 1;
            this.panCompressor.ImageFore = null;
            this.panCompressor.ImageLeftMargin = 0;
            this.panCompressor.ImageRightPixel = 1;
            this.panCompressor.ImageSizeFixed = false;
            this.panCompressor.ImageTopMargin = 0;
            this.panCompressor.Location = new System.Drawing.Point(3, 233);
            this.panCompressor.MouseScroll = false;
            this.panCompressor.Name = "panCompressor";
            this.panCompressor.Padding = new System.Windows.Forms.Padding(1);
            this.panCompressor.PrintBackColor = System.Drawing.Color.White;
            this.panCompressor.PrintLike = false;
            this.panCompressor.RightUnderText = "";
            this.panCompressor.ScrollPosition = new System.Drawing.Point(0, 0);
            this.panCompressor.Size = new System.Drawing.Size(534, 32);
            this.panCompressor.TabIndex = 45;
            this.panCompressor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panCompressor.UseAntialias = false;
            // 
            // tableLayoutPanelEx5
            // 
            this.tableLayoutPanelEx5.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelEx5.ColumnCount = 2;
            this.tableLayoutPanelEx5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanelEx5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanelEx5.Controls.Add(this.btnDeleteCompressor, 1, 0);
            this.tableLayoutPanelEx5.Controls.Add(this.btnAddCompressor, 0, 0);
            this.tableLayoutPanelEx5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelEx5.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableLayoutPanelEx5.Location = new System.Drawing.Point(598, 1);
            this.tableLayoutPanelEx5.Name = "tableLayoutPanelEx5";
            this.tableLayoutPanelEx5.RowCount = 1;
            this.tableLayoutPanelEx5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelEx5.Size = new System.Drawing.Size(0, 30);
            this.tableLayoutPanelEx5.TabIndex = 5;
            // 
            // btnDeleteCompressor
            // 
            this.btnDeleteCompressor.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteCompressor.BackgroundImage = global::sydetro.Properties.Resources.minus;
            this.btnDeleteCompressor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDeleteCompressor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteCompressor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDeleteCompressor.Enabled = false;
            this.btnDeleteCompressor.Location = new System.Drawing.Point(34, 3);
            this.btnDeleteCompressor.Margin = new System.Windows.Forms.Padding(3, 3, 7, 3);
            this.btnDeleteCompressor.Name = "btnDeleteCompressor";
            this.btnDeleteCompressor.Size = new System.Drawing.Size(25, 24);
            this.btnDeleteCompressor.TabIndex = 6;
            this.btnDeleteCompressor.TabStop = false;
            this.btnDeleteCompressor.Visible = false;
            // 
            // btnAddCompressor
            // 
            this.btnAddCompressor.BackColor = System.Drawing.Color.Transparent;
            this.btnAddCompressor.BackgroundImage = global::sydetro.Properties.Resources.plus;
            this.btnAddCompressor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAddCompressor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddCompressor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddCompressor.Location = new System.Drawing.Point(3, 3);
            this.btnAddCompressor.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.btnAddCompressor.Name = "btnAddCompressor";
            this.btnAddCompressor.Size = new System.Drawing.Size(28, 24);
            this.btnAddCompressor.TabIndex = 5;
            this.btnAddCompressor.TabStop = false;
            this.btnAddCompressor.Visible = false;
            // 
            // TableBtnCompressor
            // 
            this.TableBtnCompressor.BackColor = System.Drawing.Color.Transparent;
            this.TableBtnCompressor.ColumnCount = 19;
            this.TableBtnCompressor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnCompressor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnCompressor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnCompressor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnCompressor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnCompressor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnCompressor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnCompressor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnCompressor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnCompressor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnCompressor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnCompressor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnCompressor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnCompressor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnCompressor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnCompressor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnCompressor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnCompressor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnCompressor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.TableBtnCompressor.Dock = System.Windows.Forms.DockStyle.Left;
            this.TableBtnCompressor.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TableBtnCompressor.Location = new System.Drawing.Point(165, 1);
            this.TableBtnCompressor.Name = "TableBtnCompressor";
            this.TableBtnCompressor.RowCount = 1;
            this.TableBtnCompressor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableBtnCompressor.Size = new System.Drawing.Size(433, 30);
            this.TableBtnCompressor.TabIndex = 3;
            // 
            // btnCompressor
            // 
            this.btnCompressor.BackColor = System.Drawing.Color.Transparent;
            this.btnCompressor.BackgroundImage = global::sydetro.Properties.Resources.icon_setting;
            this.btnCompressor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCompressor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCompressor.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCompressor.Location = new System.Drawing.Point(130, 1);
            this.btnCompressor.Name = "btnCompressor";
            this.btnCompressor.Padding = new System.Windows.Forms.Padding(5);
            this.btnCompressor.Size = new System.Drawing.Size(35, 30);
            this.btnCompressor.TabIndex = 0;
            this.btnCompressor.TabStop = false;
            this.btnCompressor.Click += new System.EventHandler(this.btnCompressor_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Dock = System.Windows.Forms.DockStyle.Left;
            this.label3.Location = new System.Drawing.Point(1, 1);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label3.Size = new System.Drawing.Size(129, 30);
            this.label3.TabIndex = 4;
            this.label3.Text = "압축 여부";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // JobKey
            // 
            this.JobKey.AutoFocus = false;
            this.JobKey.AutoSelectAll = true;
            this.JobKey.AutoTextAlign = true;
            this.JobKey.BackColor = System.Drawing.SystemColors.Control;
            this.JobKey.BorderColorBottom = System.Drawing.Color.Empty;
            this.JobKey.BorderColorLeft = System.Drawing.Color.Empty;
            this.JobKey.BorderColorRight = System.Drawing.Color.Empty;
            this.JobKey.BorderColorTop = System.Drawing.Color.Empty;
            this.JobKey.BorderSetType = PanelBorderSetType.None;
            this.JobKey.BorderSize = new System.Windows.Forms.Padding(0);
            this.JobKey.CalendarChecked = false;
            this.JobKey.CalendarShowCheck = false;
            this.JobKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.JobKey.CheckNoData = "0";
            this.JobKey.CheckNoDisplay = "아니오";
            this.JobKey.CheckYesData = "1";
            this.JobKey.CheckYesDisplay = "예";
            this.JobKey.Colors = System.Drawing.SystemColors.Desktop;
            this.JobKey.ComboBoxSelected = -1;
            this.JobKey.DataBackColor = System.Drawing.Color.White;
            this.JobKey.DataType = typeof(string);
            this.JobKey.Default = "";
            this.JobKey.DescText = "";
            this.JobKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.JobKey.DoubleBuffering = false;
            this.JobKey.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.JobKey.Error = false;
            this.JobKey.FileFilter = "All File|*.*";
            this.JobKey.FocusAble = false;
            this.JobKey.FocusShowToolTip = true;
            this.JobKey.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.JobKey.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.JobKey.ForeColor = System.Drawing.Color.Black;
            this.JobKey.FormatString = "";
            this.JobKey.HeaderBack = ((System.Drawing.Image)(resources.GetObject("JobKey.HeaderBack")));
            this.JobKey.HeaderBack_Disable = null;
            this.JobKey.HeaderBack_Enter = null;
            this.JobKey.HeaderBack_Error = null;
            this.JobKey.HeaderBack_NotMust = null;
            this.JobKey.HeaderBack_ReadOnly = null;
            this.JobKey.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.JobKey.HeaderColor = System.Drawing.Color.Black;
            this.JobKey.HeaderColor_Disable = System.Drawing.Color.White;
            this.JobKey.HeaderColor_Enter = System.Drawing.Color.White;
            this.JobKey.HeaderColor_Error = System.Drawing.Color.White;
            this.JobKey.HeaderColor_NotMust = System.Drawing.Color.White;
            this.JobKey.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.JobKey.HeaderFont = null;
            this.JobKey.HeaderSpace = 5;
            this.JobKey.HeaderText = "@조회 요청 키";
            this.JobKey.HeaderVisible = true;
            this.JobKey.HeaderWidth = 130;
            this.JobKey.isNumberKeyDownDisable = false;
            this.JobKey.ListData = null;
            this.JobKey.Location = new System.Drawing.Point(3, 5);
            this.JobKey.Mask = "";
            this.JobKey.MaxLength = 32767;
            this.JobKey.MouseScroll = false;
            this.JobKey.Multiline = false;
            this.JobKey.MustInput = false;
            this.JobKey.Name = "JobKey";
            this.JobKey.NumberArea = null;
            this.JobKey.NumberMask = "";
            this.JobKey.PrintBackColor = System.Drawing.SystemColors.Control;
            this.JobKey.PrintLike = false;
            this.JobKey.ReadOnly = ReadOnlyMode.None;
            this.JobKey.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.JobKey.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.JobKey.ReadOnlyColor = System.Drawing.Color.White;
            this.JobKey.SelectorFontNameShow = true;
            this.JobKey.Size = new System.Drawing.Size(534, 32);
            this.JobKey.TabIndex = 1;
            this.JobKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.JobKey.TextBoxLeftAdj = 0;
            this.JobKey.TextBoxTopAdj = 0;
            this.JobKey.TextInputMode = InputMode.Normal;
            this.JobKey.TextMargin = 5;
            this.JobKey.Unit = "";
            this.JobKey.UseCalendar = true;
            this.JobKey.UseManualPadding = false;
            // 
            // descJobKey
            // 
            this.descJobKey.AutoSize = true;
            this.descJobKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descJobKey.Location = new System.Drawing.Point(543, 2);
            this.descJobKey.Name = "descJobKey";
            this.descJobKey.Size = new System.Drawing.Size(226, 38);
            this.descJobKey.TabIndex = 32;
            this.descJobKey.Text = "@설명";
            // 
            // SimNo
            // 
            this.SimNo.AutoFocus = false;
            this.SimNo.AutoSelectAll = true;
            this.SimNo.AutoTextAlign = true;
            this.SimNo.BackColor = System.Drawing.SystemColors.Control;
            this.SimNo.BorderColorBottom = System.Drawing.Color.Empty;
            this.SimNo.BorderColorLeft = System.Drawing.Color.Empty;
            this.SimNo.BorderColorRight = System.Drawing.Color.Empty;
            this.SimNo.BorderColorTop = System.Drawing.Color.Empty;
            this.SimNo.BorderSetType = PanelBorderSetType.None;
            this.SimNo.BorderSize = new System.Windows.Forms.Padding(0);
            this.SimNo.CalendarChecked = false;
            this.SimNo.CalendarShowCheck = false;
            this.SimNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.SimNo.CheckNoData = "0";
            this.SimNo.CheckNoDisplay = "아니오";
            this.SimNo.CheckYesData = "1";
            this.SimNo.CheckYesDisplay = "예";
            this.SimNo.Colors = System.Drawing.SystemColors.Desktop;
            this.SimNo.ComboBoxSelected = -1;
            this.SimNo.DataBackColor = System.Drawing.Color.White;
            this.SimNo.DataType = typeof(string);
            this.SimNo.Default = "";
            this.SimNo.DescText = "";
            this.SimNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SimNo.DoubleBuffering = false;
            this.SimNo.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.SimNo.Error = false;
            this.SimNo.FileFilter = "All File|*.*";
            this.SimNo.FocusAble = false;
            this.SimNo.FocusShowToolTip = true;
            this.SimNo.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.SimNo.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.SimNo.ForeColor = System.Drawing.Color.Black;
            this.SimNo.FormatString = "";
            this.SimNo.HeaderBack = ((System.Drawing.Image)(resources.GetObject("SimNo.HeaderBack")));
            this.SimNo.HeaderBack_Disable = null;
            this.SimNo.HeaderBack_Enter = null;
            this.SimNo.HeaderBack_Error = null;
            this.SimNo.HeaderBack_NotMust = null;
            this.SimNo.HeaderBack_ReadOnly = null;
            this.SimNo.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.SimNo.HeaderColor = System.Drawing.Color.Black;
            this.SimNo.HeaderColor_Disable = System.Drawing.Color.White;
            this.SimNo.HeaderColor_Enter = System.Drawing.Color.White;
            this.SimNo.HeaderColor_Error = System.Drawing.Color.White;
            this.SimNo.HeaderColor_NotMust = System.Drawing.Color.White;
            this.SimNo.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.SimNo.HeaderFont = null;
            this.SimNo.HeaderSpace = 5;
            this.SimNo.HeaderText = "@시물레이션 구분";
            this.SimNo.HeaderVisible = true;
            this.SimNo.HeaderWidth = 130;
            this.SimNo.isNumberKeyDownDisable = false;
            this.SimNo.ListData = null;
            this.SimNo.Location = new System.Drawing.Point(3, 43);
            this.SimNo.Mask = "";
            this.SimNo.MaxLength = 32767;
            this.SimNo.MouseScroll = false;
            this.SimNo.Multiline = false;
            this.SimNo.MustInput = false;
            this.SimNo.Name = "SimNo";
            this.SimNo.NumberArea = null;
            this.SimNo.NumberMask = "";
            this.SimNo.PrintBackColor = System.Drawing.SystemColors.Control;
            this.SimNo.PrintLike = false;
            this.SimNo.ReadOnly = ReadOnlyMode.None;
            this.SimNo.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.SimNo.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.SimNo.ReadOnlyColor = System.Drawing.Color.White;
            this.SimNo.SelectorFontNameShow = true;
            this.SimNo.Size = new System.Drawing.Size(534, 32);
            this.SimNo.TabIndex = 3;
            this.SimNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.SimNo.TextBoxLeftAdj = 0;
            this.SimNo.TextBoxTopAdj = 0;
            this.SimNo.TextInputMode = InputMode.NumberInputMode;
            this.SimNo.TextMargin = 5;
            this.SimNo.Unit = "";
            this.SimNo.UseCalendar = true;
            this.SimNo.UseManualPadding = false;
            // 
            // PanDataLimit
            // 
            this.PanDataLimit.BorderColorBottom = System.Drawing.Color.Empty;
            this.PanDataLimit.BorderColorLeft = System.Drawing.Color.Empty;
            this.PanDataLimit.BorderColorRight = System.Drawing.Color.Empty;
            this.PanDataLimit.BorderColorTop = System.Drawing.Color.Empty;
            this.PanDataLimit.BorderSetType = PanelBorderSetType.None;
            this.PanDataLimit.BorderSize = new System.Windows.Forms.Padding(0);
            this.PanDataLimit.Controls.Add(this.tableLayoutPanelEx1);
            this.PanDataLimit.Controls.Add(this.TableBtnDataLimit);
            this.PanDataLimit.Controls.Add(this.btnDataLimit);
            this.PanDataLimit.Controls.Add(this.label1);
            this.PanDataLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanDataLimit.DoubleBuffering = true;
            this.PanDataLimit.Effect = ImageEffect.None;
            this.PanDataLimit.FocusAble = false;
            this.PanDataLimit.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            this.PanDataLimit.HueRotateStep = 5;
            this.PanDataLimit.HueRotateTimer = 100;
            this.PanDataLimit.IgnoreSetFocus = false;
            this.PanDataLimit.ImageBack = ((System.Drawing.Image)(resources.GetObject("PanDataLimit.ImageBack")));
            this.PanDataLimit.ImageBottomPixel = 1;
            this.PanDataLimit.ImageFore = null;
            this.PanDataLimit.ImageLeftMargin = 0;
            this.PanDataLimit.ImageRightPixel = 1;
            this.PanDataLimit.ImageSizeFixed = false;
            this.PanDataLimit.ImageTopMargin = 0;
            this.PanDataLimit.Location = new System.Drawing.Point(3, 157);
            this.PanDataLimit.MouseScroll = false;
            this.PanDataLimit.Name = "PanDataLimit";
            this.PanDataLimit.Padding = new System.Windows.Forms.Padding(1);
            this.PanDataLimit.PrintBackColor = System.Drawing.Color.White;
            this.PanDataLimit.PrintLike = false;
            this.PanDataLimit.RightUnderText = "";
            this.PanDataLimit.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanDataLimit.Size = new System.Drawing.Size(534, 32);
            this.PanDataLimit.TabIndex = 42;
            this.PanDataLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanDataLimit.UseAntialias = false;
            // 
            // tableLayoutPanelEx1
            // 
            this.tableLayoutPanelEx1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelEx1.ColumnCount = 2;
            this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanelEx1.Controls.Add(this.btnDeleteDataLimit, 1, 0);
            this.tableLayoutPanelEx1.Controls.Add(this.ptnAddDataLimit, 0, 0);
            this.tableLayoutPanelEx1.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanelEx1.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableLayoutPanelEx1.Location = new System.Drawing.Point(471, 1);
            this.tableLayoutPanelEx1.Name = "tableLayoutPanelEx1";
            this.tableLayoutPanelEx1.RowCount = 1;
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelEx1.Size = new System.Drawing.Size(62, 30);
            this.tableLayoutPanelEx1.TabIndex = 5;
            // 
            // btnDeleteDataLimit
            // 
            this.btnDeleteDataLimit.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteDataLimit.BackgroundImage = global::sydetro.Properties.Resources.minus;
            this.btnDeleteDataLimit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDeleteDataLimit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteDataLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDeleteDataLimit.Enabled = false;
            this.btnDeleteDataLimit.Location = new System.Drawing.Point(34, 3);
            this.btnDeleteDataLimit.Margin = new System.Windows.Forms.Padding(3, 3, 7, 3);
            this.btnDeleteDataLimit.Name = "btnDeleteDataLimit";
            this.btnDeleteDataLimit.Size = new System.Drawing.Size(25, 24);
            this.btnDeleteDataLimit.TabIndex = 6;
            this.btnDeleteDataLimit.TabStop = false;
            this.btnDeleteDataLimit.Visible = false;
            // 
            // ptnAddDataLimit
            // 
            this.ptnAddDataLimit.BackColor = System.Drawing.Color.Transparent;
            this.ptnAddDataLimit.BackgroundImage = global::sydetro.Properties.Resources.plus;
            this.ptnAddDataLimit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ptnAddDataLimit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptnAddDataLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ptnAddDataLimit.Location = new System.Drawing.Point(3, 3);
            this.ptnAddDataLimit.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.ptnAddDataLimit.Name = "ptnAddDataLimit";
            this.ptnAddDataLimit.Size = new System.Drawing.Size(28, 24);
            this.ptnAddDataLimit.TabIndex = 5;
            this.ptnAddDataLimit.TabStop = false;
            this.ptnAddDataLimit.Visible = false;
            // 
            // TableBtnDataLimit
            // 
            this.TableBtnDataLimit.BackColor = System.Drawing.Color.Transparent;
            this.TableBtnDataLimit.ColumnCount = 19;
            this.TableBtnDataLimit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDataLimit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDataLimit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDataLimit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDataLimit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDataLimit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDataLimit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDataLimit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDataLimit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDataLimit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDataLimit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDataLimit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDataLimit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDataLimit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDataLimit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDataLimit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDataLimit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDataLimit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDataLimit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.TableBtnDataLimit.Dock = System.Windows.Forms.DockStyle.Left;
            this.TableBtnDataLimit.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TableBtnDataLimit.Location = new System.Drawing.Point(165, 1);
            this.TableBtnDataLimit.Name = "TableBtnDataLimit";
            this.TableBtnDataLimit.RowCount = 1;
            this.TableBtnDataLimit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableBtnDataLimit.Size = new System.Drawing.Size(433, 30);
            this.TableBtnDataLimit.TabIndex = 3;
            // 
            // btnDataLimit
            // 
            this.btnDataLimit.BackColor = System.Drawing.Color.Transparent;
            this.btnDataLimit.BackgroundImage = global::sydetro.Properties.Resources.icon_setting;
            this.btnDataLimit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDataLimit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDataLimit.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnDataLimit.Location = new System.Drawing.Point(130, 1);
            this.btnDataLimit.Name = "btnDataLimit";
            this.btnDataLimit.Padding = new System.Windows.Forms.Padding(5);
            this.btnDataLimit.Size = new System.Drawing.Size(35, 30);
            this.btnDataLimit.TabIndex = 0;
            this.btnDataLimit.TabStop = false;
            this.btnDataLimit.Click += new System.EventHandler(this.btnDataLimit_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(1, 1);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(129, 30);
            this.label1.TabIndex = 4;
            this.label1.Text = "기본 제한기";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // descSimNo
            // 
            this.descSimNo.AutoSize = true;
            this.descSimNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descSimNo.Location = new System.Drawing.Point(543, 40);
            this.descSimNo.Name = "descSimNo";
            this.descSimNo.Size = new System.Drawing.Size(226, 38);
            this.descSimNo.TabIndex = 33;
            this.descSimNo.Text = "@설명";
            // 
            // PanKeys
            // 
            this.PanKeys.BorderColorBottom = System.Drawing.Color.Empty;
            this.PanKeys.BorderColorLeft = System.Drawing.Color.Empty;
            this.PanKeys.BorderColorRight = System.Drawing.Color.Empty;
            this.PanKeys.BorderColorTop = System.Drawing.Color.Empty;
            this.PanKeys.BorderSetType = PanelBorderSetType.None;
            this.PanKeys.BorderSize = new System.Windows.Forms.Padding(0);
            this.PanKeys.Controls.Add(this.tableLayoutPanelEx3);
            this.PanKeys.Controls.Add(this.TableBtnKeys);
            this.PanKeys.Controls.Add(this.btnKeys);
            this.PanKeys.Controls.Add(this.label2);
            this.PanKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanKeys.DoubleBuffering = true;
            this.PanKeys.Effect = ImageEffect.None;
            this.PanKeys.FocusAble = false;
            this.PanKeys.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            this.PanKeys.HueRotateStep = 5;
            this.PanKeys.HueRotateTimer = 100;
            this.PanKeys.IgnoreSetFocus = false;
            this.PanKeys.ImageBack = ((System.Drawing.Image)(resources.GetObject("PanKeys.ImageBack")));
            this.PanKeys.ImageBottomPixel = 1;
            this.PanKeys.ImageFore = null;
            this.PanKeys.ImageLeftMargin = 0;
            this.PanKeys.ImageRightPixel = 1;
            this.PanKeys.ImageSizeFixed = false;
            this.PanKeys.ImageTopMargin = 0;
            this.PanKeys.Location = new System.Drawing.Point(3, 119);
            this.PanKeys.MouseScroll = false;
            this.PanKeys.Name = "PanKeys";
            this.PanKeys.Padding = new System.Windows.Forms.Padding(1);
            this.PanKeys.PrintBackColor = System.Drawing.Color.White;
            this.PanKeys.PrintLike = false;
            this.PanKeys.RightUnderText = "";
            this.PanKeys.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanKeys.Size = new System.Drawing.Size(534, 32);
            this.PanKeys.TabIndex = 41;
            this.PanKeys.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanKeys.UseAntialias = false;
            // 
            // tableLayoutPanelEx3
            // 
            this.tableLayoutPanelEx3.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelEx3.ColumnCount = 2;
            this.tableLayoutPanelEx3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanelEx3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanelEx3.Controls.Add(this.btnDeleteKeys, 1, 0);
            this.tableLayoutPanelEx3.Controls.Add(this.btnAddKeys, 0, 0);
            this.tableLayoutPanelEx3.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanelEx3.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableLayoutPanelEx3.Location = new System.Drawing.Point(471, 1);
            this.tableLayoutPanelEx3.Name = "tableLayoutPanelEx3";
            this.tableLayoutPanelEx3.RowCount = 1;
            this.tableLayoutPanelEx3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelEx3.Size = new System.Drawing.Size(62, 30);
            this.tableLayoutPanelEx3.TabIndex = 5;
            // 
            // btnDeleteKeys
            // 
            this.btnDeleteKeys.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteKeys.BackgroundImage = global::sydetro.Properties.Resources.minus;
            this.btnDeleteKeys.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDeleteKeys.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDeleteKeys.Enabled = false;
            this.btnDeleteKeys.Location = new System.Drawing.Point(34, 3);
            this.btnDeleteKeys.Margin = new System.Windows.Forms.Padding(3, 3, 7, 3);
            this.btnDeleteKeys.Name = "btnDeleteKeys";
            this.btnDeleteKeys.Size = new System.Drawing.Size(25, 24);
            this.btnDeleteKeys.TabIndex = 6;
            this.btnDeleteKeys.TabStop = false;
            this.btnDeleteKeys.Visible = false;
            // 
            // btnAddKeys
            // 
            this.btnAddKeys.BackColor = System.Drawing.Color.Transparent;
            this.btnAddKeys.BackgroundImage = global::sydetro.Properties.Resources.plus;
            this.btnAddKeys.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAddKeys.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddKeys.Location = new System.Drawing.Point(3, 3);
            this.btnAddKeys.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.btnAddKeys.Name = "btnAddKeys";
            this.btnAddKeys.Size = new System.Drawing.Size(28, 24);
            this.btnAddKeys.TabIndex = 5;
            this.btnAddKeys.TabStop = false;
            this.btnAddKeys.Visible = false;
            // 
            // TableBtnKeys
            // 
            this.TableBtnKeys.BackColor = System.Drawing.Color.Transparent;
            this.TableBtnKeys.ColumnCount = 19;
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.TableBtnKeys.Dock = System.Windows.Forms.DockStyle.Left;
            this.TableBtnKeys.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TableBtnKeys.Location = new System.Drawing.Point(165, 1);
            this.TableBtnKeys.Name = "TableBtnKeys";
            this.TableBtnKeys.RowCount = 1;
            this.TableBtnKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableBtnKeys.Size = new System.Drawing.Size(433, 30);
            this.TableBtnKeys.TabIndex = 3;
            // 
            // btnKeys
            // 
            this.btnKeys.BackColor = System.Drawing.Color.Transparent;
            this.btnKeys.BackgroundImage = global::sydetro.Properties.Resources.icon_setting;
            this.btnKeys.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnKeys.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnKeys.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnKeys.Location = new System.Drawing.Point(130, 1);
            this.btnKeys.Name = "btnKeys";
            this.btnKeys.Padding = new System.Windows.Forms.Padding(5);
            this.btnKeys.Size = new System.Drawing.Size(35, 30);
            this.btnKeys.TabIndex = 0;
            this.btnKeys.TabStop = false;
            this.btnKeys.Click += new System.EventHandler(this.btnKeys_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Location = new System.Drawing.Point(1, 1);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label2.Size = new System.Drawing.Size(129, 30);
            this.label2.TabIndex = 4;
            this.label2.Text = "Key 목록";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DataType
            // 
            this.DataType.AutoFocus = false;
            this.DataType.AutoSelectAll = true;
            this.DataType.AutoTextAlign = true;
            this.DataType.BackColor = System.Drawing.SystemColors.Control;
            this.DataType.BorderColorBottom = System.Drawing.Color.Empty;
            this.DataType.BorderColorLeft = System.Drawing.Color.Empty;
            this.DataType.BorderColorRight = System.Drawing.Color.Empty;
            this.DataType.BorderColorTop = System.Drawing.Color.Empty;
            this.DataType.BorderSetType = PanelBorderSetType.None;
            this.DataType.BorderSize = new System.Windows.Forms.Padding(0);
            this.DataType.CalendarChecked = false;
            this.DataType.CalendarShowCheck = false;
            this.DataType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.DataType.CheckNoData = "0";
            this.DataType.CheckNoDisplay = "아니오";
            this.DataType.CheckYesData = "1";
            this.DataType.CheckYesDisplay = "예";
            this.DataType.Colors = System.Drawing.SystemColors.Desktop;
            this.DataType.ComboBoxSelected = -1;
            this.DataType.DataBackColor = System.Drawing.Color.White;
            this.DataType.DataType = typeof(string);
            this.DataType.Default = "";
            this.DataType.DescText = "";
            this.DataType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataType.DoubleBuffering = false;
            this.DataType.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.DataType.Error = false;
            this.DataType.FileFilter = "All File|*.*";
            this.DataType.FocusAble = false;
            this.DataType.FocusShowToolTip = true;
            this.DataType.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.DataType.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.DataType.ForeColor = System.Drawing.Color.Black;
            this.DataType.FormatString = "";
            this.DataType.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            this.DataType.HeaderBack_Disable = null;
            this.DataType.HeaderBack_Enter = null;
            this.DataType.HeaderBack_Error = null;
            this.DataType.HeaderBack_NotMust = null;
            this.DataType.HeaderBack_ReadOnly = null;
            this.DataType.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.DataType.HeaderColor = System.Drawing.Color.Black;
            this.DataType.HeaderColor_Disable = System.Drawing.Color.White;
            this.DataType.HeaderColor_Enter = System.Drawing.Color.White;
            this.DataType.HeaderColor_Error = System.Drawing.Color.White;
            this.DataType.HeaderColor_NotMust = System.Drawing.Color.White;
            this.DataType.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.DataType.HeaderFont = null;
            this.DataType.HeaderSpace = 5;
            this.DataType.HeaderText = "@데이터 종류";
            this.DataType.HeaderVisible = true;
            this.DataType.HeaderWidth = 130;
            this.DataType.isNumberKeyDownDisable = false;
            this.DataType.ListData = null;
            this.DataType.Location = new System.Drawing.Point(3, 81);
            this.DataType.Mask = "";
            this.DataType.MaxLength = 32767;
            this.DataType.MouseScroll = false;
            this.DataType.Multiline = false;
            this.DataType.MustInput = false;
            this.DataType.Name = "DataType";
            this.DataType.NumberArea = null;
            this.DataType.NumberMask = "";
            this.DataType.PrintBackColor = System.Drawing.SystemColors.Control;
            this.DataType.PrintLike = false;
            this.DataType.ReadOnly = ReadOnlyMode.None;
            this.DataType.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.DataType.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.DataType.ReadOnlyColor = System.Drawing.Color.White;
            this.DataType.SelectorFontNameShow = true;
            this.DataType.Size = new System.Drawing.Size(534, 32);
            this.DataType.TabIndex = 34;
            this.DataType.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.DataType.TextBoxLeftAdj = 0;
            this.DataType.TextBoxTopAdj = 0;
            this.DataType.TextInputMode = InputMode.ComboSelect;
            this.DataType.TextMargin = 5;
            this.DataType.Unit = "";
            this.DataType.UseCalendar = true;
            this.DataType.UseManualPadding = false;
            // 
            // descDataType
            // 
            this.descDataType.AutoSize = true;
            this.descDataType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descDataType.Location = new System.Drawing.Point(543, 78);
            this.descDataType.Name = "descDataType";
            this.descDataType.Size = new System.Drawing.Size(226, 38);
            this.descDataType.TabIndex = 35;
            this.descDataType.Text = "@설명";
            // 
            // descKeys
            // 
            this.descKeys.AutoSize = true;
            this.descKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descKeys.Location = new System.Drawing.Point(543, 116);
            this.descKeys.Name = "descKeys";
            this.descKeys.Size = new System.Drawing.Size(226, 38);
            this.descKeys.TabIndex = 46;
            this.descKeys.Text = "@설명";
            // 
            // descDataLimit
            // 
            this.descDataLimit.AutoSize = true;
            this.descDataLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descDataLimit.Location = new System.Drawing.Point(543, 154);
            this.descDataLimit.Name = "descDataLimit";
            this.descDataLimit.Size = new System.Drawing.Size(226, 38);
            this.descDataLimit.TabIndex = 47;
            this.descDataLimit.Text = "@설명";
            // 
            // descConditions
            // 
            this.descConditions.AutoSize = true;
            this.descConditions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descConditions.Location = new System.Drawing.Point(543, 192);
            this.descConditions.Name = "descConditions";
            this.descConditions.Size = new System.Drawing.Size(226, 38);
            this.descConditions.TabIndex = 48;
            this.descConditions.Text = "@설명";
            // 
            // descCompressor
            // 
            this.descCompressor.AutoSize = true;
            this.descCompressor.Location = new System.Drawing.Point(543, 230);
            this.descCompressor.Name = "descCompressor";
            this.descCompressor.Size = new System.Drawing.Size(39, 14);
            this.descCompressor.TabIndex = 49;
            this.descCompressor.Text = "@설명";
            // 
            // StructDescription
            // 
            this.StructDescription.BackColor = System.Drawing.Color.Ivory;
            this.StructDescription.BorderColorBottom = System.Drawing.Color.Silver;
            this.StructDescription.BorderColorLeft = System.Drawing.Color.Silver;
            this.StructDescription.BorderColorRight = System.Drawing.Color.Gainsboro;
            this.StructDescription.BorderColorTop = System.Drawing.Color.Silver;
            this.StructDescription.BorderSetType = PanelBorderSetType.None;
            this.StructDescription.BorderSize = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.StructDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.StructDescription.DoubleBuffering = true;
            this.StructDescription.Effect = ImageEffect.None;
            this.StructDescription.FocusAble = false;
            this.StructDescription.Font = new System.Drawing.Font("나눔고딕", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.StructDescription.HueRotateStep = 5;
            this.StructDescription.HueRotateTimer = 100;
            this.StructDescription.IgnoreSetFocus = false;
            this.StructDescription.ImageBack = null;
            this.StructDescription.ImageBottomPixel = 1;
            this.StructDescription.ImageFore = null;
            this.StructDescription.ImageLeftMargin = 0;
            this.StructDescription.ImageRightPixel = 1;
            this.StructDescription.ImageSizeFixed = false;
            this.StructDescription.ImageTopMargin = 0;
            this.StructDescription.Location = new System.Drawing.Point(0, 37);
            this.StructDescription.MouseScroll = false;
            this.StructDescription.Name = "StructDescription";
            this.StructDescription.Padding = new System.Windows.Forms.Padding(1);
            this.StructDescription.PrintBackColor = System.Drawing.Color.White;
            this.StructDescription.PrintLike = false;
            this.StructDescription.RightUnderText = "";
            this.StructDescription.ScrollPosition = new System.Drawing.Point(0, 0);
            this.StructDescription.Size = new System.Drawing.Size(772, 34);
            this.StructDescription.TabIndex = 39;
            this.StructDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StructDescription.UseAntialias = false;
            // 
            // StructName
            // 
            this.StructName.BorderColorBottom = System.Drawing.Color.Empty;
            this.StructName.BorderColorLeft = System.Drawing.Color.Empty;
            this.StructName.BorderColorRight = System.Drawing.Color.Empty;
            this.StructName.BorderColorTop = System.Drawing.Color.Empty;
            this.StructName.BorderSetType = PanelBorderSetType.None;
            this.StructName.BorderSize = new System.Windows.Forms.Padding(0);
            this.StructName.Dock = System.Windows.Forms.DockStyle.Top;
            this.StructName.DoubleBuffering = true;
            this.StructName.Effect = ImageEffect.None;
            this.StructName.FocusAble = false;
            this.StructName.Font = new System.Drawing.Font("나눔고딕", 11F, System.Drawing.FontStyle.Bold);
            this.StructName.HueRotateStep = 5;
            this.StructName.HueRotateTimer = 100;
            this.StructName.IgnoreSetFocus = false;
            this.StructName.ImageBack = ((System.Drawing.Image)(resources.GetObject("StructName.ImageBack")));
            this.StructName.ImageBottomPixel = 1;
            this.StructName.ImageFore = null;
            this.StructName.ImageLeftMargin = 0;
            this.StructName.ImageRightPixel = 1;
            this.StructName.ImageSizeFixed = false;
            this.StructName.ImageTopMargin = 0;
            this.StructName.Location = new System.Drawing.Point(0, 0);
            this.StructName.MouseScroll = false;
            this.StructName.Name = "StructName";
            this.StructName.Padding = new System.Windows.Forms.Padding(1);
            this.StructName.PrintBackColor = System.Drawing.Color.White;
            this.StructName.PrintLike = false;
            this.StructName.RightUnderText = "";
            this.StructName.ScrollPosition = new System.Drawing.Point(0, 0);
            this.StructName.Size = new System.Drawing.Size(772, 37);
            this.StructName.TabIndex = 38;
            this.StructName.Text = "@Read 요청 데이터";
            this.StructName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StructName.UseAntialias = false;
            // 
            // ctlReadRequestData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelEx2);
            this.Controls.Add(this.StructDescription);
            this.Controls.Add(this.StructName);
            this.Name = "ctlReadRequestData";
            this.Size = new System.Drawing.Size(772, 442);
            this.tableLayoutPanelEx2.ResumeLayout(false);
            this.tableLayoutPanelEx2.PerformLayout();
            this.PanConditions.ResumeLayout(false);
            this.tableLayoutPanelEx9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteConditions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddConditions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnConditions)).EndInit();
            this.panCompressor.ResumeLayout(false);
            this.tableLayoutPanelEx5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteCompressor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddCompressor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCompressor)).EndInit();
            this.PanDataLimit.ResumeLayout(false);
            this.tableLayoutPanelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteDataLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptnAddDataLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDataLimit)).EndInit();
            this.PanKeys.ResumeLayout(false);
            this.tableLayoutPanelEx3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteKeys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddKeys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeys)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Components


    }
}
