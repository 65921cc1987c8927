/*
 * Edits one RuleEngineGroup: LoadData copies the group's nested Groups and Items into working
 * lists with CloneUseProtobuf, the two button strips add, delete, select and open entries in those
 * lists, and SaveData compares the display name and operator with the loaded object, records
 * differences in Changed and, when asked, writes them and fresh copies of the working lists back.
 * The click, delete and paint handlers share SelGroups and SelItems, where -1 means nothing is
 * selected. LoadData must run before SaveData or the add buttons, because they use data and the
 * working lists without a null check.
 */
using sydetro.Win.Tool.UI;
using sydetro.Type;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace sydetro.Base.BigData
{
    /// <summary>
    /// 논리연산 정보 수정화면
    /// </summary>
    public partial class ctlRuleEngineGroup : UserControl
    {
        /// <summary>
        /// 높이 고정 여부
        /// </summary>
        public bool HeightFixed { get { return _HeightFixed; } }
        /// <summary>
        /// Public backing field; nothing in this control assigns it, so HeightFixed stays false
        /// unless outside code sets it.
        /// </summary>
        public bool _HeightFixed = false;
        /// <summary>
        /// 높이
        /// </summary>
        public int CalculateHeight { get { return _CalculateHeight; } }
        /// <summary>
        /// Stays -1 unless outside code assigns it; no code here computes a height.
        /// </summary>
        public int _CalculateHeight = -1;
        /// <summary>
        /// 로드한 논리연산 정보
        /// </summary>
        public RuleEngineGroup data { get { return _data; } }
        public RuleEngineGroup _data = null;
        /// <summary>
        /// 변경된 데이타
        /// </summary>
        public SortedList<string, ChangedValue> Changed { get { return _Changed; } }
        /// <summary>
        /// Rebuilt by each SaveData call, keyed by the field names "DisplayName" and
        /// "ConditionAndOr".
        /// </summary>
        private SortedList<string, ChangedValue> _Changed = new SortedList<string, ChangedValue>();
        /// <summary>
        /// 컨트롤 모드
        /// </summary>
        public ModeText Mode { get { return _Mode; } }
        private ModeText _Mode = ModeText.ViewMode;
        public ToolTip ToolTipControl { get { return this.toolTip1; } }
        #region 컨트롤의 생성자 및 로드 이벤트

        /// <summary>
        /// 컨트롤 생성자
        /// </summary>
        public ctlRuleEngineGroup()
        {
            // Buffering and paint styles are set before InitializeComponent, and UpdateStyles
            // applies them to the window.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();

            InitializeComponent();
        }
        /// <summary>
        /// 컨트롤 로드 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctlRealDataSetting_Load(object sender, EventArgs e)
        { 
        }
        #endregion

        /// <summary>
        /// 컨트롤의 모드변경
        /// </summary>
        /// <param name="mode">변경할 모드</param>
        public void ChangeMode(ModeText mode)
        {
            // Passes false as the last argument, while LoadData forwards its own isinit flag.
            BDCtlControl.ChangeMode(this, mode, false);
        }

        /// <summary>
        /// 데이타의 다시 로드
        /// </summary>
        public void ReLoadData()
        {
            // Reloads the same object in the same mode with isinit false; before the first
            // LoadData this does nothing.
            if (this.data != null) LoadData(this.data, this.Mode, false);
        }
        /// <summary>
        /// Working copies of the group's children; add, delete and child edits go here, and reach
        /// data only through SaveData(true).
        /// </summary>
        List<RuleEngineGroup> WorkGroups = null;
        /// <summary>
        /// Index into WorkGroups of the selected button, -1 when none is selected.
        /// </summary>
        int SelGroups = -1;
        List<RuleEngineItem> WorkItems = null;
        int SelItems = -1;
        public void LoadData(RuleEngineGroup m_data, ModeText m_Mode, bool isinit)
        {
            // The incoming object's change state is cleared before it becomes data.
            m_data.ClearChanged();
            _data = m_data;
            _Mode = m_Mode;

            // The lists come from CloneUseProtobuf instead of pointing at data.Groups and
            // data.Items, so adding or deleting entries here leaves data alone until a save.
            WorkGroups=data.Groups.CloneUseProtobuf<List<RuleEngineGroup>>();
            WorkItems = data.Items.CloneUseProtobuf<List<RuleEngineItem>>();
            // Earlier indexes refer to the previous lists, so both selections are reset.
            SelGroups = -1;
            SelItems = -1;
            
            BDCtlControl.ChangeMode(this, m_Mode, isinit);

            // The operator is shown as its integer text, because the box is a combo selector
            // holding the numeric value; SaveData casts that integer back to ConditionOperation.
            ConditionAndOr.Text = data.ConditionAndOr.ToInteger().ToString();
            BDCtlControl.DataLoadComplete(this);
        }
       
        /// <summary>
        /// 변경된 논리연산 정보;
        /// </summary>
        /// <param name="ApplyData">true면 화면에 나오는 변경된 데이타를 적용</param>
        public SortedList<string, ChangedValue> SaveData(bool ApplyData)
        {
            // Cleared first because SortedList.Add throws on a key already present from an earlier
            // call.
            this.Changed.Clear();

            if (data.DisplayName != DisplayName.Text)
            {
                this.Changed.Add("DisplayName", new ChangedValue("DisplayName", data.DisplayName, DisplayName.Text));
                if (ApplyData) data.DisplayName = DisplayName.Text;
            }


            // Or is the value used when the operator box text is null.
            ConditionOperation t_ConditionAndOr = ConditionOperation.Or;
           
            if (ConditionAndOr.Text != null)
            {
                t_ConditionAndOr = (ConditionOperation)ConditionAndOr.Text.ToInteger();
                
            }

            // Only a differing value is recorded: if the loaded operator and the parsed text give
            // the same integer, Changed gets no entry.
            if (data.ConditionAndOr != t_ConditionAndOr)
            {
                this.Changed.Add("ConditionAndOr", new ChangedValue("ConditionAndOr", data.ConditionAndOr, t_ConditionAndOr));
                if (ApplyData) data.ConditionAndOr = t_ConditionAndOr;
            }
            
            // The child lists are replaced whenever ApplyData is true; they are not compared and
            // never appear in Changed.
            if (ApplyData)
            {
                data.Groups = WorkGroups.CloneUseProtobuf<List<RuleEngineGroup>>();
                data.Items = WorkItems.CloneUseProtobuf<List<RuleEngineItem>>();
            }

            BDCtlControl.SaveDataComplete(this, this.Changed, ApplyData);

            return this.Changed;
        }

        #region 그룹

        private void btnAddGroups_Click(object sender, EventArgs e)
        {
            // The new group is appended at the end, and Invalidate repaints the strip so the
            // drawing sees the new count; the selection stays as it was.
            WorkGroups.Add(new RuleEngineGroup());
            this.TableBtnGroups.Invalidate();
        }

        private void btnDeleteGroups_Click(object sender, EventArgs e)
        {
            if (SelGroups < 0) return;
            RuleEngineGroup grp = WorkGroups[SelGroups];
            WorkGroups.Remove(grp);
            // Indexes after the removed entry shift down by one, so the selection is dropped.
            SelGroups = -1;
            this.TableBtnGroups.Invalidate();
        }
        private void btnGroups_Click(object sender, EventArgs e)
        {
            if (SelGroups < 0) return;
            RuleEngineGroup grp = WorkGroups[SelGroups];

            // Opens another instance of this same control on the selected group, so nested groups
            // are edited the same way at any depth.
            ctlRuleEngineGroup ctl = new ctlRuleEngineGroup();

            //로드화면에 화면내용 채우기
            ctl.LoadData(grp, ModeText.ModfyMode, true);

            //설정하기
            if (BDCtlControl.ShowBDSettingWin(ctl) != DialogResult.OK) return;
            // SaveData(true) writes into grp, the object held in WorkGroups, so the edit reaches
            // data when this control is saved with ApplyData.
            var Changed = ctl.SaveData(true);

            
        }
        private void TableBtnGroups_MouseClick(object sender, MouseEventArgs e)
        {
            TableLayoutPanelEx tablel = sender as TableLayoutPanelEx;
            // Maps the mouse position to a button index; a negative index or the current index
            // leaves the selection unchanged.
            int index = BDCtlControl.SelectButtonindex(tablel, e, false);

            if (index >= 0 && SelGroups != index)
            {
                SelGroups = index;
                RuleEngineGroup grp= WorkGroups[SelGroups];

            }
           
            // Delete and edit are enabled only while a group is selected.
            this.btnDeleteGroups.Enabled = this.btnGroups.Enabled = SelGroups >= 0;
        }

        private void TableBtnGroups_MouseMove(object sender, MouseEventArgs e)
        {
            TableLayoutPanelEx tablel = sender as TableLayoutPanelEx;
            BDCtlControl.ShowButtonToolTip(tablel, e, toolTip1);
        }
        private void TableBtnGroups_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // WorkGroups is null until LoadData runs, so painting before that draws nothing.
            if (this.WorkGroups == null) return;

            List<String> names = new List<string>();

            for (int loop = 0; loop < WorkGroups.Count; loop++)
            {
                RuleEngineGroup item = WorkGroups[loop];
               
                
            }
            TableLayoutPanelEx tablel = sender as TableLayoutPanelEx;

            // The strip is drawn from the list count and the selected index.
            BDCtlControl.DrawSelectButton(tablel, e, true, WorkGroups.Count, SelGroups, names);


        }
        #endregion

        #region 조건
        private void btnAddItems_Click(object sender, EventArgs e)
        {
            // Appends a new condition and repaints the condition strip; the selection is kept.
            WorkItems.Add(new RuleEngineItem());
            this.TableBtnItems.Invalidate();
        }

        private void btnDeleteItems_Click(object sender, EventArgs e)
        {
            if (SelItems < 0) return;
            RuleEngineItem item = WorkItems[SelItems];
            WorkItems.Remove(item);
            // Indexes after the removed condition shift, so the selection is dropped.
            SelItems = -1;
            this.TableBtnItems.Invalidate();
        }
        private void btnItems_Click(object sender, EventArgs e)
        {
            if (SelItems < 0) return;
            RuleEngineItem item = WorkItems[SelItems];

            // Opens the selected condition in its own editor; on OK, SaveData(true) writes into
            // the object held in WorkItems.
            ctlRuleEngineItem ctl = new ctlRuleEngineItem();

            //로드화면에 화면내용 채우기
            ctl.LoadData(item, ModeText.ModfyMode, true);

            //설정하기
            if (BDCtlControl.ShowBDSettingWin(ctl) != DialogResult.OK) return;
            var Changed = ctl.SaveData(true);
        }
       
        private void TableBtnItems_MouseClick(object sender, MouseEventArgs e)
        {
            TableLayoutPanelEx tablel = sender as TableLayoutPanelEx;
            int index = BDCtlControl.SelectButtonindex(tablel, e, false);

            if (index >= 0 && SelItems != index)
            {
                SelItems = index;
                RuleEngineItem item = WorkItems[SelItems];

            }

            // Delete and edit are enabled only while a condition is selected.
            this.btnDeleteItems.Enabled = this.btnItems.Enabled = SelItems >= 0;
        }

        private void TableBtnItems_MouseMove(object sender, MouseEventArgs e)
        {
            TableLayoutPanelEx tablel = sender as TableLayoutPanelEx;
            BDCtlControl.ShowButtonToolTip(tablel, e, toolTip1);
        }
        private void TableBtnItems_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Skips painting until LoadData has created WorkItems.
            if (this.WorkItems == null) return;

            List<String> names = new List<string>();

            for (int loop = 0; loop < WorkItems.Count; loop++)
            {
                RuleEngineItem item = WorkItems[loop];
               
            }
            TableLayoutPanelEx tablel = sender as TableLayoutPanelEx;

            BDCtlControl.DrawSelectButton(tablel, e, true, WorkItems.Count, SelItems, names);


        }
        #endregion
    }
}
