/*
 * Edits a LogSystemSetting object through four TextBoxEx fields and two TableNameSetting
 * sub-settings, the group table and the one table. LoadData keeps the object and the mode, puts
 * protobuf clones of both tables into work fields, and has BDCtlControl fill the controls. The
 * settings buttons open a ctlTableNameSetting dialog on those work copies. SaveData then compares
 * the controls and work copies with the loaded object, records each difference in Changed, and
 * writes values back only when ApplyData is true. LoadData must run first, because SaveData and
 * both button handlers dereference data and the work copies.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

using sydetro.Type;

namespace sydetro.Base.BigData
{
    /// <summary>
    /// 로그시스템 설정을 편집하는 컨트롤
    /// </summary>
    public partial class ctlLogSystemSetting : UserControl
    {
        /// <summary>
        /// Read-only views over the public fields below; nothing in this file assigns _HeightFixed
        /// or _CalculateHeight, so they keep false and -1 unless changed from outside.
        /// </summary>
        public bool HeightFixed { get { return _HeightFixed; } }
        public int CalculateHeight { get { return _CalculateHeight; } }
        public LogSystemSetting data { get { return _data; } }
        /// <summary>
        /// This is the same list instance that SaveData clears and refills on each call, so a
        /// caller holding an earlier result sees it replaced.
        /// </summary>
        public SortedList<string, ChangedValue> Changed { get { return _Changed; } }
        public ModeText Mode { get { return _Mode; } }
        public ToolTip ToolTipControl { get { return this.toolTip1; } }

        // 내부변수
        public bool _HeightFixed = false;
        public int _CalculateHeight = -1;
        public LogSystemSetting _data = null;
        SortedList<string, ChangedValue> _Changed = new SortedList<string, ChangedValue>();
        /// <summary>
        /// Stays ViewMode until LoadData stores the caller's mode, and ReLoadData reuses whatever
        /// mode was stored last.
        /// </summary>
        ModeText _Mode = ModeText.ViewMode;

        // 작업용 테이블 설정
        TableNameSetting WorkGroupTable = null;
        /// <summary>
        /// Work copies that the settings dialogs edit, kept apart from data.GroupTable and
        /// data.OneTable until SaveData compares and applies them.
        /// </summary>
        TableNameSetting WorkOneTable = null;

        /// <summary>
        /// 컨트롤의 DoubleBuffered 옵션 설정 용 생성자
        /// </summary>
        public ctlLogSystemSetting()
        {
            // Double Buffered
            this.DoubleBuffered = true;
            // The styles are set and UpdateStyles is called before InitializeComponent, so the
            // child controls are created on a control that already double-buffers its painting.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();

            // Builds the designer layout: a header row, a description row, and an eight-row table
            // of inputs with a description label for each.
            InitializeComponent();
        }

        /// <summary>
        /// 로딩시 작동됨
        /// </summary>
        private void ctlLogSystemSetting_Load(object sender, EventArgs e)
        {
            // 컨트롤 로드 완료시
            BDCtlControl.UILoadComplete(this);
        }

        /// <summary>
        /// 데이타를 다시 로드함
        /// </summary>
        public void ReLoadData()
        {
            // Passes isinit false so BDCtlControl.ChangeMode can tell a refresh from the first
            // load. It does nothing when LoadData has never run.
            if (data != null) LoadData(data, Mode, false);
        }

        /// <summary>
        /// 컨트롤에 데이타를 로드하는 메소드
        /// </summary>
        public void LoadData(LogSystemSetting m_data, ModeText m_Mode, bool isinit)
        {
            // 데이터 로드
            m_data.ClearChanged();
            // The object is kept by reference, but both tables are cloned with CloneUseProtobuf,
            // so dialog edits change only the work copies and SaveData can diff them against the
            // untouched originals.
            _data = m_data;
            _Mode = m_Mode;  

            // 그룹 테이블
            WorkGroupTable = data.GroupTable.CloneUseProtobuf<TableNameSetting>();

            // 원 테이블
            WorkOneTable = data.OneTable.CloneUseProtobuf<TableNameSetting>();

            // 컨트롤 맵핑
            BDCtlControl.ChangeMode(this, m_Mode, isinit);

            // 데이터 로드 완료
            BDCtlControl.DataLoadComplete(this);
        }

        /// <summary>
        /// 컨트롤의 데이타를 클래스로 저장하는 메소드
        /// </summary>
        public SortedList<string, ChangedValue> SaveData(bool ApplyData)
        {
            // Starts each call with an empty list, so the result holds only the differences found
            // by this call.
            Changed.Clear();

            // 데이터 컨트롤 값 데이터 환경에 대입
            if (RootKey.Text != "" && data.RootKey != RootKey.Text)
            {
                // An empty RootKey or StoreID box is never treated as a change, so clearing either
                // field keeps the stored value.
                Changed.Add("RootKey", new ChangedValue("Display", data.RootKey, RootKey.Text));
                if (ApplyData) data.RootKey = RootKey.Text;
            }
            // The check-box fields hold the strings "0" and "1" (CheckNoData and CheckYesData),
            // and ToBool turns them into the bools compared here. These two fields have no
            // empty-text guard.
            if (data.SeprateLogType != SeprateLogType.Text.ToBool())
            {
                Changed.Add("SeprateLogType", new ChangedValue("SeprateLogType", data.SeprateLogType, SeprateLogType.Text.ToBool()));
                if (ApplyData) data.SeprateLogType = SeprateLogType.Text.ToBool();
            }
            if (data.SaveLocalDisk != SaveLocalDisk.Text.ToBool())
            {
                Changed.Add("SaveLocalDisk", new ChangedValue("SaveLocalDisk", data.SaveLocalDisk, SaveLocalDisk.Text.ToBool()));
                if (ApplyData) data.SaveLocalDisk = SaveLocalDisk.Text.ToBool();
            }
            if (StoreID.Text != "" && data.StoreID != StoreID.Text)
            {
                Changed.Add("StoreID", new ChangedValue("StoreID", data.StoreID, StoreID.Text));
                if (ApplyData) data.StoreID = StoreID.Text;
            }
            // 저장 필요 여부 //
            // 그룹 테이블을 저장할 필요가 있는지 확인
            bool change_GroupTable = false;
            // current_GTable is the live object inside data, and new_GTable is the work copy the
            // dialog edited.
            TableNameSetting current_GTable = data.GroupTable;
            TableNameSetting new_GTable = WorkGroupTable;
            // These four field checks only set change_GroupTable. The whole table is replaced near
            // the end of the group pass when any of them differ.
            if (current_GTable.TableNameID != new_GTable.TableNameID)
            {
                Changed.Add("TableNameSetting(TableNameID)", new ChangedValue("TableNameSetting(TableNameID)", current_GTable.TableNameID, new_GTable.TableNameID));
                change_GroupTable = true;
            }
            if (current_GTable.NameType != new_GTable.NameType)
            {
                Changed.Add("TableNameSetting(NameType)", new ChangedValue("TableNameSetting(NameType)", current_GTable.NameType, new_GTable.NameType));
                change_GroupTable = true;
            }
            if (current_GTable.DBH != new_GTable.DBH)
            {
                Changed.Add("TableNameSetting(DBH)", new ChangedValue("TableNameSetting(DBH)", current_GTable.DBH, new_GTable.DBH));
                change_GroupTable = true;
            }
            if (current_GTable.Template != new_GTable.Template)
            {
                Changed.Add("TableNameSetting(Template)", new ChangedValue("TableNameSetting(Template)", current_GTable.Template, new_GTable.Template));
                change_GroupTable = true;
            }

            // 스크립트
            bool change_Script_GTable = false;
            // Script differences are tracked apart from the table fields, so the script can be
            // applied on its own when only it changed.
            ScriptSetting current_Script_GTable = current_GTable.Script;
            ScriptSetting new_Script_GTable = new_GTable.Script;
            if (current_Script_GTable.ScriptID != new_Script_GTable.ScriptID)
            {
                Changed.Add("ScriptSetting(ScriptID)", new ChangedValue("ScriptSetting(ScriptID)", current_Script_GTable.ScriptID, new_Script_GTable.ScriptID));
                change_Script_GTable = true;
            }
            // Target 변경 여부
            if (current_Script_GTable.Target != new_Script_GTable.Target)
            {
                Changed.Add("ScriptSetting(Target)", new ChangedValue("ScriptSetting(Target)", current_Script_GTable.Target, new_Script_GTable.Target));
                change_Script_GTable = true;
            }
            // Title 변경 여부
            if (current_Script_GTable.ScriptTitle != new_Script_GTable.ScriptTitle)
            {
                Changed.Add("ScriptSetting(ScriptTitle)", new ChangedValue("ScriptSetting(ScriptTitle)", current_Script_GTable.ScriptTitle, new_Script_GTable.ScriptTitle));
                change_Script_GTable = true;
            }
            // Script 변경 여부
            if (current_Script_GTable.Script != new_Script_GTable.Script)
            {
                Changed.Add("ScriptSetting(Script)", new ChangedValue("ScriptSetting(Script)", current_Script_GTable.Script, new_Script_GTable.Script));
                change_Script_GTable = true;
            }
            // 언어 변경 여부
            if (current_Script_GTable.Language != new_Script_GTable.Language)
            {
                Changed.Add("ScriptSetting(Language)", new ChangedValue("ScriptSetting(Language)", current_Script_GTable.Language, new_Script_GTable.Language));
                change_Script_GTable = true;
            }

            if (change_Script_GTable)
            {
                // This assigns the work copy's ScriptSetting object itself, not a clone, so
                // data.GroupTable.Script and WorkGroupTable.Script then refer to the same
                // instance.
                if (ApplyData) current_GTable.Script = new_Script_GTable;
            }

            // 쿼리 변환자 리스트
            bool change_Replace_GTable = false;
            // When the counts differ, one entry holding both whole lists is recorded and the
            // pairwise loop is skipped. Two empty lists have equal counts and produce no entry.
            if (current_GTable.Replacer.Count != new_GTable.Replacer.Count)
            {
                Changed.Add("NameValue()", new ChangedValue("NameValue()", current_GTable.Replacer, new_GTable.Replacer));
                change_Replace_GTable = true;
            }
            else
            {
                // Compares entries by index and stops at the first difference, checking Name
                // before Value. Example: current [a=1, b=2] and new [a=1, b=3] pass index 0, then
                // at index 1 the names match, so NameValue(Value) is recorded with index 1, 2 and
                // 3.
                for (int i = 0; i < current_GTable.Replacer.Count; i++)
                {
                    NameValue A = current_GTable.Replacer[i];
                    NameValue B = new_GTable.Replacer[i];
                    // 이름 변경 여부
                    if (A.Name != B.Name)
                    {
                        Changed.Add("NameValue(Name)", new ChangedValue("NameValue(Name)", i, A.Name, B.Name));
                        change_Replace_GTable = true;
                        break;
                    }
                    // 값 변경 여부
                    if (A.Value != B.Value)
                    {
                        Changed.Add("NameValue(Value)", new ChangedValue("NameValue(Value)", i, A.Value, B.Value));
                        change_Replace_GTable = true;
                        break;
                    }
                }
            }

            if (change_Replace_GTable)
            {
                // The list reference from the work copy is assigned as a whole, not copied.
                if (ApplyData) current_GTable.Replacer = new_GTable.Replacer;
            }

            if (change_GroupTable)
            {
                // Replacing data.GroupTable with a fresh clone also replaces any Script or
                // Replacer reference assigned above, so the stored table no longer shares objects
                // with WorkGroupTable.
                if (ApplyData) data.GroupTable = WorkGroupTable.CloneUseProtobuf<TableNameSetting>();
            }

            // 원 테이블을 저장할 필요가 있는지 확인
            bool change_OneTable = false;
            // The one-table pass repeats the group-table pass field by field.
            TableNameSetting current_OTable = data.OneTable;
            TableNameSetting new_OTable = WorkOneTable;
            if (current_OTable.TableNameID != new_OTable.TableNameID)
            {
                // It uses the indexer instead of Add, because the keys are the same as in the
                // group pass. Add would throw ArgumentException on a key that is already present,
                // while the indexer overwrites it, so when both tables differ in the same field
                // only the one-table entry stays in Changed.
                Changed["TableNameSetting(TableNameID)"] = new ChangedValue("TableNameSetting(TableNameID)", current_OTable.TableNameID, new_OTable.TableNameID);
                change_OneTable = true;
            }
            if (current_OTable.NameType != new_OTable.NameType)
            {
                Changed["TableNameSetting(NameType)"] = new ChangedValue("TableNameSetting(NameType)", current_OTable.NameType, new_OTable.NameType);
                change_OneTable = true;
            }
            if (current_OTable.DBH != new_OTable.DBH)
            {
                Changed["TableNameSetting(DBH)"] = new ChangedValue("TableNameSetting(DBH)", current_OTable.DBH, new_OTable.DBH);
                change_OneTable = true;
            }
            if (current_OTable.Template != new_OTable.Template)
            {
                Changed["TableNameSetting(Template)"] = new ChangedValue("TableNameSetting(Template)", current_OTable.Template, new_OTable.Template);
                change_OneTable = true;
            }
            // 스크립트
            bool change_Script_OTable = false;
            ScriptSetting current_Script_OTable = current_OTable.Script;
            ScriptSetting new_Script_OTable = new_OTable.Script;
            if (current_Script_OTable.ScriptID != new_Script_OTable.ScriptID)
            {
                Changed["ScriptSetting(ScriptID)"] = new ChangedValue("ScriptSetting(ScriptID)", current_Script_OTable.ScriptID, new_Script_OTable.ScriptID);
                change_Script_OTable = true;
            }
            // Target 변경 여부
            if (current_Script_OTable.Target != new_Script_OTable.Target)
            {
                Changed["ScriptSetting(Target)"] = new ChangedValue("ScriptSetting(Target)", current_Script_OTable.Target, new_Script_OTable.Target);
                change_Script_OTable = true;
            }
            // Title 변경 여부
            if (current_Script_OTable.ScriptTitle != new_Script_OTable.ScriptTitle)
            {
                Changed["ScriptSetting(ScriptTitle)"] = new ChangedValue("ScriptSetting(ScriptTitle)", current_Script_OTable.ScriptTitle, new_Script_OTable.ScriptTitle);
                change_Script_OTable = true;
            }
            // Script 변경 여부
            if (current_Script_OTable.Script != new_Script_OTable.Script)
            {
                Changed["ScriptSetting(Script)"] = new ChangedValue("ScriptSetting(Script)", current_Script_OTable.Script, new_Script_OTable.Script);
                change_Script_OTable = true;
            }
            // 언어 변경 여부
            if (current_Script_OTable.Language != new_Script_OTable.Language)
            {
                Changed["ScriptSetting(Language)"] = new ChangedValue("ScriptSetting(Language)", current_Script_OTable.Language, new_Script_OTable.Language);
                change_Script_OTable = true;
            }

            if (change_Script_OTable)
            {
                if (ApplyData) current_OTable.Script = new_Script_OTable;
            }

            // 쿼리 변환자 리스트
            bool change_Replace_OTable = false;
            if (current_OTable.Replacer.Count != new_OTable.Replacer.Count)
            {
                Changed["NameValue()"] = new ChangedValue("NameValue()", current_OTable.Replacer, new_OTable.Replacer);
                change_Replace_OTable = true;
            }
            else
            {
                for (int i = 0; i < current_OTable.Replacer.Count; i++)
                {
                    NameValue A = current_OTable.Replacer[i];
                    NameValue B = new_OTable.Replacer[i];
                    // 이름 변경 여부
                    if (A.Name != B.Name)
                    {
                        Changed["NameValue(Name)"] = new ChangedValue("NameValue(Name)", i, A.Name, B.Name);
                        change_Replace_OTable = true;
                        break;
                    }
                    // 값 변경 여부
                    if (A.Value != B.Value)
                    {
                        Changed["NameValue(Value)"] = new ChangedValue("NameValue(Value)", i, A.Value, B.Value);
                        change_Replace_OTable = true;
                        break;
                    }
                }
            }

            if (change_Replace_OTable)
            {
                if (ApplyData) current_OTable.Replacer = new_OTable.Replacer;
            }

            if (change_OneTable)
            {
                // data.OneTable receives a copy, so later dialog edits stay on WorkOneTable until
                // the next SaveData.
                if (ApplyData) data.OneTable = WorkOneTable.CloneUseProtobuf<TableNameSetting>();
            }

            // The Changed list and the ApplyData flag are handed to BDCtlControl after both tables
            // have been processed.
            BDCtlControl.SaveDataComplete(this, Changed, ApplyData);
            // With ApplyData false, data is left untouched and the list only reports what would
            // change.
            return Changed;
        }

        // 그룹 테이블을 수정하는 버튼에 이벤트
        private void btnGroupTable_Click(object sender, EventArgs e)
        {
            // 현재 설정값
            TableNameSetting current_Table = WorkGroupTable;

            // 설정 UI 생성
            ctlTableNameSetting ctl = new ctlTableNameSetting();
            // The dialog gets WorkGroupTable itself, not a copy, so its SaveData(true) writes
            // directly into the work copy. data.GroupTable changes only when this control's own
            // SaveData runs with ApplyData true.
            ctl.LoadData(current_Table, ModeText.ModfyMode, true);

            // 설정 폼 출력
            if (BDCtlControl.ShowBDSettingWin(ctl) != DialogResult.OK) return;

            // 바뀐 값을 작업용 설정에 반영
            SortedList<string, ChangedValue> Changed = ctl.SaveData(true);
        }

        // 원 테이블을 수정하는 버튼에 이벤트
        private void btnOneTable_Click(object sender, EventArgs e)
        {
            // 현재 설정값
            TableNameSetting current_Table = WorkOneTable;

            // 설정 UI 생성
            ctlTableNameSetting ctl = new ctlTableNameSetting();
            // Same flow as the group-table button, but with WorkOneTable. On any result other than
            // OK the handler returns before the dialog's SaveData is called.
            ctl.LoadData(current_Table, ModeText.ModfyMode, true);

            // 설정 폼 출력
            if (BDCtlControl.ShowBDSettingWin(ctl) != DialogResult.OK) return;

            // 바뀐 값을 작업용 설정에 반영
            SortedList<string, ChangedValue> Changed = ctl.SaveData(true);
        }
    }
}
