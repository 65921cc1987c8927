/*
 * A user control that edits a script setting record's ID, target, title and script text and
 * reports which of those fields the user changed. LoadData stores the record and mode and clears
 * the record's change marks, then hands the control to BDCtlControl to switch mode and finish
 * loading. SaveData compares each box with the stored record, fills the shared Changed list and,
 * when asked, writes the new values back. SaveData reads the record that LoadData stored, so
 * LoadData must run first.
 */
using System;
using System.Windows.Forms;

using sydetro.Win.Tool.UI;
using System.Collections.Generic;

namespace sydetro.Base.BigData
{
	public partial class ctlScriptSetting : UserControl
	{
    #region MemberVariable

    public bool _HeightFixed = false;
    public Int32 _CalculateHeight = (-1);
    public Type.ScriptSetting _data = null;
    /// <summary>
    /// Keyed by field name; SortedList.Add throws on a duplicate key, so each SaveData call starts
    /// by clearing it.
    /// </summary>
    private SortedList<string, Type.ChangedValue> _Changed = new SortedList<string, Type.ChangedValue>();
    private Type.ModeText _Mode = Type.ModeText.ViewMode;

    #endregion

    #region 생성자

    public ctlScriptSetting()
    {
      // 더블 버퍼
      DoubleBuffered = true;

      SetStyle(ControlStyles.DoubleBuffer, true);
      SetStyle(ControlStyles.AllPaintingInWmPaint, true);
      SetStyle(ControlStyles.UserPaint, true);
      SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
      SetStyle(ControlStyles.ResizeRedraw, true);

      UpdateStyles();

      InitializeComponent();

      // Must run after InitializeComponent creates Target; the list comes from the code list for
      // ScriptTargetType, which SaveData later casts the box's text back to.
      Target.ListData = Type.SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(Type.ScriptTargetType));
    }

    #endregion

    #region Property

    public bool HeightFixed
    {
      get { return _HeightFixed; }
    }

    public int CalculateHeight
    {
      get { return _CalculateHeight; }
    }

    public Type.ScriptSetting data
    {
      get { return _data; }
    }

    public SortedList<string, Type.ChangedValue> Changed
    {
      get { return _Changed; }
    }

    public Type.ModeText Mode
    {
      get { return _Mode; }
    }

    public ToolTip ToolTipControl
    {
      get { return this.toolTip1; }
    }

    #endregion

    #region EventHandler

    private void ctlScriptSetting_Load(object sender, EventArgs e)
    {
      BDCtlControl.UILoadComplete(this);
    }

    #endregion

    #region Public Method

    public void ChangeMode(Type.ModeText mode)
    {
      BDCtlControl.ChangeMode(this, mode);
    }

    /// <summary>
    /// 데이터를 화면에 재적재
    /// </summary>
    public void ReLoadData()
    {
      // Does nothing until LoadData has stored a record.
      if (data != null)
        LoadData(data, Mode);
    }

    /// <summary>
    /// 데이터에 맞게 데이터 로딩
    /// </summary>
    public void LoadData(Type.ScriptSetting m_data, Type.ModeText m_Mode, bool isinit = false)
    {
      // 변경사항 초기화
      m_data.ClearChanged();

      _data = m_data;
      _Mode = m_Mode;

      // 모드 변경
      BDCtlControl.ChangeMode(this, m_Mode, isinit);

      BDCtlControl.DataLoadComplete(this);
    }

    public SortedList<string, Type.ChangedValue> SaveData(Boolean ApplyData)
    {
      // Drops the previous call's results, which would otherwise be reported again and make Add
      // throw on a repeated key.
      Changed.Clear();

      // -----------------------------------------------
      // 변경 체크
      // -----------------------------------------------
      if (ScriptID.Text != "" && data.ScriptID != ScriptID.Text)
      {
        Changed.Add("ScriptID", new Type.ChangedValue("ScriptID", data.ScriptID, ScriptID.Text));

        if (ApplyData) data.ScriptID = ScriptID.Text;
      }

      // Unlike the text fields, Target has no empty-text check; its text is converted to an
      // integer and cast, and any mismatch is recorded.
      Type.ScriptTargetType m_Target = (Type.ScriptTargetType)Target.Text.ToInteger();
      if (data.Target != m_Target)
      {
        Changed.Add("Target", new Type.ChangedValue("Target", data.Target, m_Target));

        if (ApplyData) data.Target = m_Target;
      }

      if (ScriptTitle.Text != "" && data.ScriptTitle != ScriptTitle.Text)
      {
        Changed.Add("ScriptTitle", new Type.ChangedValue("ScriptTitle", data.ScriptTitle, ScriptTitle.Text));

        if (ApplyData) data.ScriptTitle = ScriptTitle.Text;
      }

      if (Script.Text != "" && data.Script != Script.Text)
      {
        Changed.Add("Script", new Type.ChangedValue("Script", data.Script, Script.Text));

        if (ApplyData) data.Script = Script.Text;
      }

      BDCtlControl.SaveDataComplete(this, Changed, ApplyData);

      return Changed;
    }


    #endregion
  }
}
