/*
 * A WinForms control that edits one RecentDataSetting. LoadData copies the setting's dead-band
 * list into WorkBands and builds one table row per band from a template panel. It also fills the
 * compressor radios and text fields. Row text-box handlers write each edit straight into the band
 * object kept in that row's Tag, so only WorkBands changes while the user types. SaveData compares
 * every field and the band list with data, records differences in Changed, and writes them back
 * only when ApplyData is true. LoadData must run first, because adding rows and saving both use
 * WorkBands and data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using sydetro.Type;
using sydetro.Properties;
using sydetro.Win.Tool.UI;

namespace sydetro.Base.BigData
{
  public partial class ctlRecentDataSetting : UserControl
  {


    public bool _HeightFixed = false;
    public bool HeightFixed { get { return _HeightFixed; } }

    public int _CalculateHeight = -1;
    public int CalculateHeight { get { return _CalculateHeight; } }

    public RecentDataSetting _data = null;
    public RecentDataSetting data { get { return _data; } }

    /// <summary>
    /// Cleared and refilled by each SaveData call; keys are field names, and each key is added at
    /// most once per save, which SortedList.Add requires.
    /// </summary>
    SortedList<string, ChangedValue> _Changed = new SortedList<string, ChangedValue>(); // 백 생성을 하지 않기 위해 필드로 만듦
    public SortedList<string, ChangedValue> Changed { get { return _Changed; } }

    /// <summary>
    /// Stays ViewMode until LoadData stores the mode it is given.
    /// </summary>
    ModeText _Mode = ModeText.ViewMode;
    public ModeText Mode { get { return _Mode; } }

    public ctlRecentDataSetting()
    {
      // Double buffering and full repaint on resize are set before InitializeComponent, so every
      // child is created on an already-buffered control.
      DoubleBuffered = true;
      SetStyle(ControlStyles.DoubleBuffer, true);
      SetStyle(ControlStyles.AllPaintingInWmPaint, true);
      SetStyle(ControlStyles.UserPaint, true);
      SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
      SetStyle(ControlStyles.ResizeRedraw, true);
      UpdateStyles();

      InitializeComponent();

      // 콤보용 콤보변수 할당 -------------------------------------
      AllBands_UseDeadBand.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(DeadBandType));
      AllBands_AfterOperator.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(ConditionOperation));

      PanMain.Dock = DockStyle.Fill;
    }
    public ToolTip ToolTipControl { get { return toolTip1; } }

    private void ctlRecentDataSetting_Load(object sender, EventArgs e)
    {
      BDCtlControl.UILoadComplete(this);
    }

    public void ChangeMode(ModeText mode)
    {
      BDCtlControl.ChangeMode(this, mode, false);
    }

    public void ReLoadData()
    {
      // Reloads with the current mode and isinit false; before the first LoadData, data is null
      // and nothing happens.
      if (data != null) LoadData(data, Mode, false);
    }

    /// <summary>
    /// Pixel height of one band row; CheckDeadBandTable sizes the table as count times this, so 3
    /// bands give 96.
    /// </summary>
    int OneDeadBandHeight = 32;
    /// <summary>
    /// Null until LoadData runs; after that it holds the copies that the rows edit.
    /// </summary>
    List<DeadBandSetting> WorkBands = null;
    public void LoadData(RecentDataSetting m_data, ModeText m_Mode, bool isinit)
    {
      m_data.ClearChanged();

      _data = m_data;
      _Mode = m_Mode;

      // Old rows go first, so the new rows land at rows 0..n-1 in the same order as WorkBands.
      tableDeadBand.Controls.Clear();
      // A protobuf clone means row edits change WorkBands only, never data.AllBands, until
      // SaveData applies them.
      WorkBands = data.AllBands.CloneUseProtobuf();
      for (int a = 0; a < WorkBands.Count; a++)   AddBandRow(WorkBands[a]);
      CheckDeadBandTable();

      // A compressor value outside these three cases leaves the radio buttons as they were.
      switch (data.Compress.UseCompressor)
      {
        case DataCompressor.NoCompress:
          UseCompressor0.Checked = true;
          break;
        case DataCompressor.CompressCount:
          UseCompressor1.Checked = true;
          break;
        case DataCompressor.CompressSec:
          UseCompressor2.Checked = true;
          break;
      }
      if (data.Compress.OnlyDeadBand)
      {
        OnlyDeadBand_True.Checked = true;
      }
      else
      {
        OnlyDeadBand_False.Checked = true;
      }
      PerSec.Text = data.Compress.PerSec.ToString();
      // The handler is called directly so the enabled state matches the loaded data without
      // waiting for a CheckedChanged event.
      UseRecent_CheckedChanged(UseRecent, null);

      // Mode is applied after the rows exist, so newly built rows get it too.
      BDCtlControl.ChangeMode(this, m_Mode, isinit);
      BDCtlControl.DataLoadComplete(this);
    }

    private void btnAddDeadBand_Click(object sender, EventArgs e)
    {
      // A default band makes WorkBands longer than data.AllBands, so the next SaveData reports an
      // AllBands count change.
      DeadBandSetting band = new DeadBandSetting();
      WorkBands.Add(band);

      AddBandRow(band);
      CheckDeadBandTable();
    }

    /// <summary>
    /// Starts at -1 so the first compressor check always runs past the early return.
    /// </summary>
    int lastUseCompressor = -1;
    /// <summary>
    /// Font for the row numbers that tableDeadBand_CellPaint draws in column 1.
    /// </summary>
    Font tableNoFont = new Font("나눔고딕", 11, FontStyle.Bold);

    private void AddBandRow(DeadBandSetting band)
    {
      // The row's child order is fixed: 0 value, 1 operator, 2 relate key, 3 type, 4 delete
      // button. Every handler below depends on these indexes.
      PanelEx oneRow = AllBands.CloneControl( 2) as PanelEx;
      oneRow.Visible = true;
      oneRow.Dock = DockStyle.Fill;
      for(int a=0;a<oneRow.Controls.Count;a++)  oneRow.Controls[a].Visible = true;
      oneRow.Margin = new Padding(0, 1, 1, 0);

      TextBoxEx DeadBandValue = oneRow.Controls[0] as TextBoxEx;
      TextBoxEx AfterOperator = oneRow.Controls[1] as TextBoxEx;
      TextBoxEx RelateKey = oneRow.Controls[2] as TextBoxEx;
      TextBoxEx UseDeadBand = oneRow.Controls[3] as TextBoxEx;
      ButtonEx btnDelete = oneRow.Controls[4] as ButtonEx;


      UseDeadBand.TextChange +=new EventHandler(UseDeadBand_TextChange);
      DeadBandValue.TextChange += new EventHandler(DeadBandValue_TextChange);
      RelateKey.TextChange += new EventHandler(RelateKey_TextChange);
      AfterOperator.TextChange += new EventHandler(AfterOperator_TextChange);
      btnDelete.Click += new EventHandler(btnDelete_Click);

      // The Tag holds the same object that sits in WorkBands, so the handlers change the working
      // list in place and btnDelete_Click can remove it by reference.
      oneRow.Tag = new object[] { band };

      UseDeadBand.Text = ((int)band.UseDeadBand).ToString();
      RelateKey.Text = band.RelateKey;
      DeadBandValue.Text = band.DeadBandValue.ToString();
      AfterOperator.Text = ((int)band.AfterOperator).ToString();

      // Called explicitly so field visibility and the value unit match the band's type as soon as
      // the row is built.
      UseDeadBand_TextChange(UseDeadBand, null);

      tableDeadBand.Controls.Add(oneRow);
      // Rows go in column 2 at the last index; column 1 is left for the painted row number.
      tableDeadBand.SetColumn(oneRow, 2);
      tableDeadBand.SetRow(oneRow, tableDeadBand.Controls.Count - 1);
    }

    private void AfterOperator_TextChange(object sender, EventArgs e)
    {
      TextBoxEx textBox = sender as TextBoxEx;
      // The stored integer is cast to the enum with no range check.
      ConditionOperation nval = (ConditionOperation)(textBox.Text.ToInteger());
      PanelEx parentPanel = (PanelEx)textBox.Parent;
      object[] paramObj = parentPanel.Tag as object[];
      DeadBandSetting band = paramObj[0] as DeadBandSetting;
      band.AfterOperator = nval;
    }

    private void UseDeadBand_TextChange(object sender, EventArgs e)
    {
      TextBoxEx textBox = sender as TextBoxEx;
      DeadBandType nval = (DeadBandType)(textBox.Text.ToInteger());

      PanelEx parentPanel = (PanelEx)textBox.Parent;
      TextBoxEx RelateKey = parentPanel.Controls[2] as TextBoxEx;
      // The relate key shows only for NumberKeyValue, and the value field hides only for None,
      // e.g. None hides both fields.
      RelateKey.Visible = nval == DeadBandType.NumberKeyValue;
      TextBoxEx DeadBandValue = parentPanel.Controls[0] as TextBoxEx;
      DeadBandValue.Visible = nval != DeadBandType.None;
      DeadBandValue.Unit = BD_DEFINE.ToUnit(nval, false);

      object[] paramObj = parentPanel.Tag as object[];
      DeadBandSetting band = paramObj[0] as DeadBandSetting;
      band.UseDeadBand = nval;
    }
    private void RelateKey_TextChange(object sender, EventArgs e)
    {
      TextBoxEx textBox = sender as TextBoxEx;
      PanelEx parentPanel = (PanelEx)textBox.Parent;
      object[] paramObj = parentPanel.Tag as object[];
      DeadBandSetting band = paramObj[0] as DeadBandSetting;
      band.RelateKey = textBox.Text;
    }
    private void DeadBandValue_TextChange(object sender, EventArgs e)
    {
      TextBoxEx textBox = sender as TextBoxEx;
      PanelEx parentPanel = (PanelEx)textBox.Parent;
      object[] paramObj = parentPanel.Tag as object[];
      DeadBandSetting band = paramObj[0] as DeadBandSetting;
      band.DeadBandValue = textBox.Text.ToDouble();
    }

    private void btnDelete_Click(object sender, EventArgs e)
    {
      ButtonEx btn = sender as ButtonEx;
      PanelEx parentPanel = (PanelEx)btn.Parent;

      object[] paramObj = parentPanel.Tag as object[];
      DeadBandSetting band = paramObj[0] as DeadBandSetting;



      // Row i of the table matches WorkBands[i] because rows are added, removed and renumbered
      // together.
      int nowIndexRow = tableDeadBand.Controls.GetChildIndex(parentPanel);
      tableDeadBand.Controls.Remove(parentPanel);
      WorkBands.Remove(band);


      // Renumbering closes the gap: deleting row 1 of rows 0,1,2 leaves the others at rows 0 and
      // 1.
      for (int a = 0; a < tableDeadBand.Controls.Count; a++)
      {
        PanelEx oneRow = tableDeadBand.Controls[a] as PanelEx;
        tableDeadBand.SetRow(oneRow, a);
      }

      CheckDeadBandTable();
    }
    private void tableDeadBand_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
    {
      if (e.Column == 1)
      {
        // Row numbers are 1-based, so table row 0 shows 1.
        e.Graphics.DrawString((e.Row + 1).FormatNumber(), tableNoFont, Brushes.SteelBlue, e.CellBounds, iasm.AllCenterFormat);
      }
      // Every cell gets a top separator line, giving one line between rows.
      if(e.Row >= 0) e.Graphics.DrawLine(Pens.Gainsboro, e.CellBounds.ToLeftTopPoint(), e.CellBounds.ToRightTopPoint());
    }

    /// <summary>
    /// Builds the change list by comparing control values with data; when ApplyData is false, data
    /// is left untouched and the list serves as a preview.
    /// </summary>
    public SortedList<string, ChangedValue>  SaveData(bool ApplyData)
    {
      Changed.Clear();

      // Empty Display text is ignored, so clearing the field never counts as a change.
      if (Display.Text != "" && data.Display != Display.Text)
      {
        Changed.Add("Display", new ChangedValue("Display", data.Display, Display.Text));
        if (ApplyData) data.Display = Display.Text;
      }
      if (data.UseRecent !=  UseRecent.Checked)
      {
        Changed.Add("UseRecent", new ChangedValue("UseRecent", data.UseRecent, UseRecent.Checked));
        if (ApplyData) data.UseRecent = UseRecent.Checked;
      }

      // Numeric fields are parsed with ToInteger and compared with the stored ints.
      int maxMinute = MaxMinute.Text.ToInteger();
      if (data.MaxMinute != maxMinute)
      {
        Changed.Add("MaxMinute", new ChangedValue("MaxMinute", data.MaxMinute, maxMinute));
        if (ApplyData) data.MaxMinute = maxMinute;
      }
      int maxCount = MaxCount.Text.ToInteger();
      if (data.MaxCount != maxCount)
      {
        Changed.Add("MaxCount", new ChangedValue("MaxCount", data.MaxCount, maxCount));
        if (ApplyData) data.MaxCount = maxCount;
      }
      int maxUseCompressor = MaxMinuteCompress.Text.ToInteger();
      if (data.MaxMinuteCompress != maxUseCompressor)
      {
        Changed.Add("MaxMinuteCompress", new ChangedValue("MaxMinuteCompress", data.MaxMinuteCompress, maxUseCompressor));
        if (ApplyData) data.MaxMinuteCompress = maxUseCompressor;
      }
      int maxCountCompress = MaxCountCompress.Text.ToInteger();
      if (data.MaxCountCompress != maxCountCompress)
      {
        Changed.Add("MaxCountCompress", new ChangedValue("MaxCountCompress", data.MaxCountCompress, maxCountCompress));
        if (ApplyData) data.MaxCountCompress = maxCountCompress;
      }

      int iDelManageCheck = DelManageCheck.Text.ToInteger();
      if (data.DelManageCheck != iDelManageCheck)
      {
        Changed.Add("DelManageCheck", new ChangedValue("DelManageCheck", data.DelManageCheck, iDelManageCheck));
        if (ApplyData) data.DelManageCheck = iDelManageCheck;
      }
      int iDelManageCheckCompress = DelManageCheckCompress.Text.ToInteger();
      if (data.DelManageCheckCompress != iDelManageCheckCompress)
      {
        Changed.Add("DelManageCheckCompress", new ChangedValue("DelManageCheckCompress", data.DelManageCheckCompress, iDelManageCheckCompress));
        if (ApplyData) data.DelManageCheckCompress = iDelManageCheckCompress;
      }
      bool UseDeadBand = UseDeadBand_True.Checked;
      if (data.UseDeadBand != UseDeadBand)
      {
        Changed.Add("UseDeadBand", new ChangedValue("UseDeadBand", data.UseDeadBand, UseDeadBand));
        if (ApplyData) data.UseDeadBand = UseDeadBand;
      }

      // The band list yields at most one AllBands entry: a count difference when the lengths
      // differ, otherwise the first differing field of the first differing band, followed by
      // break.
      bool isdiffent = false;
      if (data.AllBands.Count != WorkBands.Count)
      {
        Changed.Add("AllBands", new ChangedValue("AllBands", data.AllBands.Count, WorkBands.Count));
        isdiffent = true;
      }
      else
      {
        for (int a = 0; a < data.AllBands.Count; a++)
        {
          DeadBandSetting theData = data.AllBands[a];
          DeadBandSetting theNewData = WorkBands[a];

          if (theData.UseDeadBand != theNewData.UseDeadBand)
          {
            Changed.Add("AllBands", new ChangedValue("AllBands", a, theData.UseDeadBand, theNewData.UseDeadBand));
            isdiffent = true;
            break;
          }
          if (AllBands_RelateKey.Text != null && theData.RelateKey != theNewData.RelateKey)
          {
            Changed.Add("AllBands", new ChangedValue("AllBands", a, theData.RelateKey, theNewData.RelateKey));
            isdiffent = true;
            break;
          }
          if (AllBands_DeadBandValue.Text != null && theData.DeadBandValue != theNewData.DeadBandValue)
          {
            Changed.Add("AllBands", new ChangedValue("AllBands", a, theData.DeadBandValue, theNewData.DeadBandValue));
            isdiffent = true;
            break;
          }
          if (theData.AfterOperator != theNewData.AfterOperator)
          {
            Changed.Add("AllBands", new ChangedValue("AllBands", a, theData.AfterOperator, theNewData.AfterOperator));
            isdiffent = true;
            break;
          }
        }
      }
      if (isdiffent)
      {
        // A copy of the working list is assigned, so later row edits stay in WorkBands until the
        // next SaveData.
        if (ApplyData) data.AllBands = WorkBands.CloneUseProtobuf();
      }

      // Radio buttons map to 0, 1 and 2 in the same order LoadData's switch uses, then cast to
      // DataCompressor.
      int iUseCompressor = 0;
      if (UseCompressor1.Checked)
      {
        iUseCompressor = 1;
      }
      else if (UseCompressor2.Checked)
      {
        iUseCompressor = 2;
      }
      if ((int)data.Compress.UseCompressor != iUseCompressor)
      {
        Changed.Add("Compress.UseCompressor", new ChangedValue("Compress.UseCompressor", data.Compress.UseCompressor, (DataCompressor)iUseCompressor));
        if (ApplyData) data.Compress.UseCompressor = (DataCompressor)iUseCompressor;
      }

      bool OnlyDeadBand = OnlyDeadBand_True.Checked;
      if (data.Compress.OnlyDeadBand != OnlyDeadBand)
      {
        Changed.Add("Compress.OnlyDeadBand", new ChangedValue("Compress.OnlyDeadBand", data.Compress.OnlyDeadBand, OnlyDeadBand));
        if (ApplyData) data.Compress.OnlyDeadBand = OnlyDeadBand;
      }

      int PerSec1 = PerSec.Text.ToInteger();
      if (data.Compress.PerSec != PerSec1)
      {
        Changed.Add("Compress.PerSec", new ChangedValue("Compress.PerSec", data.Compress.PerSec, PerSec1));
        if (ApplyData) data.Compress.PerSec = PerSec1;
      }

      // The returned list is the Changed field itself, so the next SaveData call clears it.
      BDCtlControl.SaveDataComplete(this, Changed, ApplyData);
      return Changed;
    }

    private void UseRecent_CheckedChanged(object sender, EventArgs e)
    {
      // Each direct child except StructName follows the UseRecent check state.
      for (int a = 0; a < this.Controls.Count; a++)
      {
        Control ctl = this.Controls[a];
        if (ctl != StructName)
        {
          ctl.Enabled = UseRecent.Checked;
        }
      }
    }

    private void UseDeadBand_True_CheckedChanged(object sender, EventArgs e)
    {
      CheckDeadBandTable();
    }

    private void CheckDeadBandTable()
    {
      // The add button shows only while dead bands are enabled; existing rows stay as they are.
      btnAddDeadBand.Visible = UseDeadBand_True.Checked;
      if (WorkBands == null)
      {
        // With no loaded data, the table collapses to zero height.
        tableDeadBand.Height = 0;
      }
      else
      {
        int tableH = WorkBands.Count * OneDeadBandHeight;
        if (tableDeadBand.Height != tableH)
        {
          tableDeadBand.Height = tableH;
        }
        // RowCount is changed only when the band count differs. Existing row styles are reset to
        // the fixed height and missing ones are added, so every used row is absolute-sized.
        if (tableDeadBand.RowCount != WorkBands.Count)
        {
          tableDeadBand.RowCount = WorkBands.Count;
          for (int a = 0; a < tableDeadBand.RowCount; a++)
          {
            if (tableDeadBand.RowStyles.Count >= a + 1)
            {
              tableDeadBand.RowStyles[a].Height = OneDeadBandHeight;
            }
            else
            {
              tableDeadBand.RowStyles.Add(new RowStyle(SizeType.Absolute, OneDeadBandHeight));
            }
          }
        }
      }
    }
    /// <summary>
    /// Works out the selected compressor from the radios and returns early when it matches the last
    /// one handled.
    /// </summary>
    private void UseCompressor0_CheckedChanged(object sender, EventArgs e)
    {
      int compressor = 0;
      if (UseCompressor1.Checked)
      {
        compressor = 1;
      }
      else if (UseCompressor2.Checked)
      {
        compressor = 2;
      }
      if (lastUseCompressor == compressor) return;
      lastUseCompressor = compressor;

      // With no compressor, the compressor panel is disabled; otherwise the PerSec unit shows a
      // count for CompressCount (1) or seconds for CompressSec (2).
      if (compressor == 0)
      {
        PanCompressor.Enabled = false;
      }
      else
      {
        PanCompressor.Enabled = true;
        if (compressor == 1)
        {
          PerSec.Unit = "개";
        }
        else if (compressor == 2)
        {
          PerSec.Unit = "초";
        }
      }
    }
  }
}
