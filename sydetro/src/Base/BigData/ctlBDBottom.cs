/*
 * A bottom button bar that passes clicks on to two public fields set by the host. OK and close set
 * a DialogResult on frm. The other buttons call methods on Target by name and read its properties
 * by name. The change check saves first, then lists each entry in Changed in one message box.
 */
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace sydetro.Base.BigData
{
  public partial class ctlBDBottom : UserControl
  {
    public ctlBDBottom()
    {
      InitializeComponent();
    }

    private void ctlBDBottom_Load(object sender, EventArgs e)
    {
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      // With no host form assigned the click does nothing.
      if (frm == null) return;
      frm.DialogResult = DialogResult.OK;
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
      if (frm == null) return;
      frm.DialogResult = DialogResult.Cancel;
    }

    private void btnReset_Click(object sender, EventArgs e)
    {
      Target.InvokeMethod("ReLoadData");

    }
    private void btnModeEdit_Click(object sender, EventArgs e)
    {
      Target.InvokeMethod("ChangeMode",new object[] {  ModeText.ModfyMode});
    }
    private void btnModeView_Click(object sender, EventArgs e)
    {
      Target.InvokeMethod("ChangeMode", new object[] { ModeText.ViewMode });
    }
    private void btnModePrint_Click(object sender, EventArgs e)
    {
      Target.InvokeMethod("ChangeMode", new object[] { ModeText.PrintMode });
    }
    private void btnCheckChange_Click(object sender, EventArgs e)
    {
      // SaveData is invoked with false before Changed is read; the apply-now button passes true
      // instead.
      Target.InvokeMethod("SaveData", false);
      SortedList<string, ChangedValue> changeds = Target.GetPropertyValue("Changed") as SortedList<string, ChangedValue>;
      // A missing property or a value of another type both arrive as null through `as`.
      if (changeds == null || changeds.Count <= 0)
      {
        MessageBox.Show("저장된 데이터가 없습니다.", "변경없음", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }
      HwCommStruct data = Target.GetPropertyValue("data") as HwCommStruct;
      StringWriter msg = new StringWriter();
      for(int inx = 0; inx < changeds.Count; inx++)
      {
        ChangedValue ch = changeds.Values[inx];
        TextBoxExSimple c = data.GetProperty(ch.Name, false);
        string chname = ch.Name;
        // A matching field shows as "DisplayText(Name)"; otherwise only the raw name is shown.
        if (c != null) chname = c.DisplayText + "(" + ch.Name + ")";

        // Each line is numbered from 1. A negative subIndex leaves out the index part, so subIndex
        // 2 adds "index 2번" and -1 adds nothing.
        msg.WriteLine((inx + 1).FormatNumber() + "번 변경사항] " + chname + (ch.subIndex >= 0? "index " + ch.subIndex.ToString() + "번" : "") + " 변경됨. " + ch.PrevData.ToTrim() + " => " + ch.newData.ToTrim());
      }
      MessageBox.Show(msg.ToTrim(), "변경사항", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      return;
    }

    private void btnApplyNow_Click(object sender, EventArgs e)
    {
      Target.InvokeMethod("SaveData", true);
    }
  }
}
