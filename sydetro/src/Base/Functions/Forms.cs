/*
 * Persists control values to and from a store keyed by an app id, through iasm.Registry. It also
 * indexes or finds controls inside nested containers, keeps windows on a visible screen, embeds
 * forms inside other controls, and shows controls in a FrmMaxWindow pop-up. The save, restore and
 * check paths all run through AutoFrmStatusWork. The public Auto*FormStatus wrappers only fix its
 * mode and build the key prefix from the control name plus an optional suffix. ShowFullWindow
 * hands its callbacks and the recorded layout to its private event handlers through an object
 * array stored in the pop-up's Tag.
 */
namespace sydetro.Base.Functions
{
  using System;
  using System.Drawing;
  using System.IO;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;
  using sydetro.Type;
  using sydetro.Win.Forms;
  using EV = sydetro.ExtensionObject;

  public class Forms : CBase
  {
    /// <summary>
    /// Result of the check mode of AutoFrmStatusWork. The walk only ever sets it to true, and only
    /// HaveSavedFormStatus resets it, so its value belongs to the most recent check.
    /// </summary>
    private bool HaveAnySaved = false;

    public Forms() {
    }

    public Forms(CRoot pClass) : base(pClass) {
    }


    /// <summary>
    /// True when any TextBox, CheckBox, RadioButton, ComboBox or TextBoxEx under the form has a
    /// non-empty stored value. The key is form name + moreKey + "_" + control name; for example,
    /// form "FrmMain", moreKey "A" and textbox "txtUser" give "FrmMainA_txtUser".
    /// </summary>
    public bool HaveSavedFormStatus(string AppID, Form frm, string moreKey = "")
    {
      this.HaveAnySaved = false;
      // The flag is cleared just before this call because mode 2 can only set it, never clear it.
      this.AutoFrmStatusWork(AppID, frm.Name + moreKey, frm, 2);
      return this.HaveAnySaved;
    }
    ///
    /// <param name="AppID"></param>
    /// <summary>
    /// 폼의 상태를 접속기록에서 읽어들여 환원 한다
    /// 단 폼안의 컨트롤 이스브젝트는 갯수가 항상 같아야 한다 
    /// </summary>
    /// <param name="frm"></param>
    public void AutoRestoreFormStatus(string AppID, Form frm, string moreKey = "")
    {
     
      // The prefix must be built from the same frm.Name + moreKey used when saving, otherwise no
      // stored key matches.
      this.AutoFrmStatusWork(AppID, frm.Name + moreKey, frm, 1);
    }
    /// <summary>
    /// Same as the Form overload, for a container such as a panel, whose own Name becomes the key
    /// prefix.
    /// </summary>
    public void AutoRestoreFormStatus(string AppID, Control frm, string moreKey = "")
    {
      this.AutoFrmStatusWork(AppID, frm.Name + moreKey, frm, 1);
    }
    /// <summary>
    /// Offset from the window's outer top-left corner to its client area's top-left, that is, the
    /// left border and the title bar plus the top border. Example: Location (100,100) with the
    /// client origin on screen at (108,131) gives (8,31). Any exception yields (0,0).
    /// </summary>
    public Point GetFormBorder (Form frm) {
        Point a, b, c;
        try
    {
      
      a = frm.PointToScreen(new Point(0, 0));
      b = frm.Location;
      c = new Point(a.X - b.X, a.Y - b.Y);
    }
        catch
    {
      c = new Point(0, 0);
    }
     
      return c;
    }
    /// <summary>
    /// Difference between the WPF window's full size and its client size as given by the
    /// ClientWidth/ClientHeight extensions. Example: 816x639 outer with an 800x600 client gives
    /// (16,39).
    /// </summary>
    public System.Windows.Point GetFormBorder(System.Windows.Window frm)
    {
      var ShowRect = new System.Windows.Point(frm.ActualWidth, frm.ActualHeight);
      System.Windows.Point WorkArea = new System.Windows.Point(frm.ClientWidth(), frm.ClientHeight());

      return new System.Windows.Point(ShowRect.X - WorkArea.X, ShowRect.Y - WorkArea.Y);
    }
    /// <param name="AppID"></param>
    /// <param name="frm"></param>
    public void AutoSaveFormStatus(string AppID, Form frm, string moreKey = "")
    {
      
      // Mode 0 copies the current control values into the store, using the same key scheme that
      // restore and check read.
      this.AutoFrmStatusWork(AppID, frm.Name + moreKey, frm, 0);
    }
    public void AutoSaveFormStatus(string AppID, Control frm, string moreKey = "")
    {
      this.AutoFrmStatusWork(AppID, frm.Name + moreKey, frm, 0);
    }
    /// <summary>
    /// 물체가 화면에 표시되고 있는지 
    /// </summary>
    /// <param name="rect"></param>
    /// <returns></returns>
    public Boolean IsVisibleOnAnyScreen(Rectangle rect)
    {
      // True if any part of rect overlaps the working area (screen minus taskbars) of any attached
      // monitor; a rectangle lying wholly off every monitor returns false.
      foreach (Screen screen in Screen.AllScreens)
      {
        if (screen.WorkingArea.IntersectsWith(rect))
        {
          return true;
        }
      }

      return false;
    }
  
    public Boolean IsVisibleOnAnyScreen(Form frm)
    {
      // Uses the form's outer bounds, so a window whose title bar alone still overlaps a screen
      // counts as visible.
      Rectangle rect = new Rectangle(frm.Location, frm.Size);
      
      foreach (Screen screen in Screen.AllScreens)
      {
        if (screen.WorkingArea.IntersectsWith(rect))
        {
          return true;
        }
      }

      return false;
    }
  
    
    /// <summary>
    /// 폼이 보이지 않으면 원점으로 이동 시킴
    /// </summary>
    /// <param name="frm"></param>
    /// <returns></returns>
    public bool CheckAnyScreenVisible(Form frm)
    {
      bool isok = false;

      bool isvisible = this.IsVisibleOnAnyScreen(frm);

      if (isvisible)
      {
        isok = true;
      }
      else
      {
        isok = false;
        // For a window on no screen, Screen.FromControl returns the nearest screen; the form moves
        // to that screen's working-area corner, and false tells the caller it was moved.
        Screen sc = Screen.FromControl(frm);
        frm.Location = sc.WorkingArea.Location;
      }

      return isok;
    }
 // Form의 상태를 Frame에 저장된 내용을 폼에 작업한다
    // WorkType -> 0 = 폼에 저장된 내용을 FrmReg에 저장
    // WorkType -> 1 = FrmReg에 저장된 내용을 폼에 환원
    // WorkType -> 2 = 변경한 History가 있는지 체크
    public void AutoFrmStatusWork(string AppID, string frmName, Control pCtl, int WorkType, StringWriter mes = null)
    {
      // Prefix used only for the optional mes log; any other WorkType leaves it empty.
      string wtxt = "";
      if (WorkType == 0)
      {
        wtxt = "[저장] ";
      }
      else if (WorkType == 1)
        wtxt = "[환원] ";
      else if (WorkType == 2)
        wtxt = "[체크] ";

      // Only direct children are scanned here; deeper ones are reached by the recursion at the end
      // of each iteration with the same frmName. Keys are therefore flat, and two same-named
      // controls at different depths share one key.
      for (int BufferI = 0; BufferI < pCtl.Controls.Count; BufferI++)
      {
        Control Ctl = pCtl.Controls[BufferI];
        // Type checks below compare exact runtime types, so a subclass of TextBox or ComboBox
        // takes the reflection branch instead.
        Type TP = Ctl.GetType();
        // Set only for TextBoxEx so that the control's own inner children are not walked by the
        // recursion below.
        bool skipLoop = false;
        // 이미 저장한 폼에 대한 정보가 있는지만 체크 하면 됨
        if (WorkType == 2)
        {
          // Control에 대한 History를 폼에 넣는 일은 별로 없지만 그래도 예외사항 체크 해야 함
          if (TP == typeof(TextBox) ||
              TP == typeof(CheckBox) ||
              TP == typeof(RadioButton) ||
              TP == typeof(ComboBox) ||
              TP == typeof(sydetro.Win.Tool.UI.TextBoxEx))
          {
            string BufferTxt = iasm.Registry.GetValue(AppID, frmName + "_" + Ctl.Name);
            // Needs both an existing key and a non-empty value; a key that holds "" does not count
            // as saved.
            if (iasm.Registry.isHaveValue(AppID, frmName + "_" + Ctl.Name) && BufferTxt != "")
            {
              this.HaveAnySaved = true;
              // Stops scanning siblings at this level and skips this control's children. Outer
              // levels keep looping, but the flag stays true.
              break;
            }
          }
        }
        else
        {
          // An exception in one control's branch is swallowed so that it does not stop the rest of
          // the walk.
          try
          {
            if (TP == typeof(TextBox))
            {
              if (WorkType == 0)
              {
                iasm.Registry.SetValue(AppID, frmName + "_" + Ctl.Name, Ctl.Text);
              }
              else if (WorkType == 1)
              {
                Ctl.Text = iasm.Registry.GetValue(AppID, frmName + "_" + Ctl.Name);
              }
              if (mes != null) mes.WriteLine(wtxt + Ctl.Name);
            }
            else if (TP == typeof(sydetro.Win.Tool.UI.TextBoxEx))
            {
              skipLoop = true;
              sydetro.Win.Tool.UI.TextBoxEx Me = Ctl as sydetro.Win.Tool.UI.TextBoxEx;
              // In color-selector mode the color is stored as its ARGB integer text, for example
              // opaque red as "-65536", and read back with iasm.Convert.ToColor. An empty stored
              // value shows "(no)" instead.
              if (Me.TextInputMode == sydetro.Type.InputMode.ColorSelector)
              {
                if (WorkType == 0)
                {
                  string s = Me.GetText();
                  s = Me.Colors.ToArgb().ToString();
                  iasm.Registry.SetValue(AppID, frmName + "_" + Ctl.Name, s);
                }
                else if (WorkType == 1)
                {
                  string s = iasm.Registry.GetValue(AppID, frmName + "_" + Ctl.Name);
                  if (s == "") Me.Text = "(no)";
                  else
                  {
                    Me.Colors = iasm.Convert.ToColor(s);
                  }
                    
                }
              }
              else
              {
                if (WorkType == 0)
                {
                  iasm.Registry.SetValue(AppID, frmName + "_" + Ctl.Name, Ctl.Text);
                }
                else if (WorkType == 1)
                {
                  Ctl.Text = iasm.Registry.GetValue(AppID, frmName + "_" + Ctl.Name);
                }
              }
              if (mes != null) mes.WriteLine(wtxt + Ctl.Name);
            }
            else if (TP == typeof(CheckBox))
            {
              CheckBox OB = (CheckBox)Ctl;
              if (WorkType == 0)
              {
                iasm.Registry.SetValue(AppID, frmName + "_" + OB.Name, OB.Checked.ToString());
              }
              else if (WorkType == 1)
              {
                // An empty stored value leaves the box unchanged; otherwise the "True"/"False"
                // text written by ToString is turned back by ToBool.
                string s = iasm.Registry.GetValue(AppID, frmName + "_" + OB.Name).ToTrim();
                if (s != "") OB.Checked = s.ToBool();
              }
              if (mes != null) mes.WriteLine(wtxt + Ctl.Name);
            }
            else if (TP == typeof(RadioButton))
            {
              RadioButton OB = (RadioButton)Ctl;
              if (WorkType == 0)
              {
                iasm.Registry.SetValue(AppID, frmName + "_" + OB.Name, OB.Checked.ToString());
              }
              else if (WorkType == 1)
              {
                string s = iasm.Registry.GetValue(AppID, frmName + "_" + OB.Name).ToTrim();
                // With AutoCheck on, setting one radio button to true unchecks its siblings in the
                // same container.
                if (s != "") OB.Checked = s.ToBool();
              }
              if (mes != null) mes.WriteLine(wtxt + Ctl.Name);
            }
            else if (TP == typeof(TrackBar))
            {
              TrackBar OB = (TrackBar)Ctl;
              if (WorkType == 0)
              {
                // The range is stored under name_min and name_max next to the value, so a bar
                // whose range was changed at run time can be rebuilt.
                iasm.Registry.SetValue(AppID, frmName + "_" + OB.Name + "_min", OB.Minimum.ToString());
                iasm.Registry.SetValue(AppID, frmName + "_" + OB.Name + "_max", OB.Maximum.ToString());
                iasm.Registry.SetValue(AppID, frmName + "_" + OB.Name, OB.Value.ToString());
              }
              else if (WorkType == 1)
              {
                try
                {
                  string s = iasm.Registry.GetValue(AppID, frmName + "_" + OB.Name).ToTrim(); ;
                  string maxs = iasm.Registry.GetValue(AppID, frmName + "_" + OB.Name + "_max").ToTrim();
                  string mins = iasm.Registry.GetValue(AppID, frmName + "_" + OB.Name + "_min").ToTrim();
                  // Maximum is set before Value so that a widened range is in place first.
                  // Example: saved 0..200 with value 150 on a 0..100 bar raises Maximum to 200,
                  // and then 150 is accepted. A Value still out of range throws and is caught
                  // below.
                  if (maxs != "") OB.Maximum = maxs.ToInteger();
                  if (mins != "") OB.Minimum = mins.ToInteger();
                  if (s != "") OB.Value = s.ToInteger();
                }
                catch { }
              }
              if (mes != null) mes.WriteLine(wtxt + Ctl.Name);
            }
            else if (TP == typeof(ComboBox))
            {
              ComboBox OB = (ComboBox)Ctl;
              if (WorkType == 0)
              {
                // SelectedIndex is -1 when nothing is selected; restoring -1 clears the selection,
                // since -1 is below Items.Count.
                iasm.Registry.SetValue(AppID, frmName + "_" + OB.Name, OB.SelectedIndex.ToString());
              }
              else if (WorkType == 1)
              {
                try
                {
                  int lbi = iasm.Registry.GetValue(AppID, frmName + "_" + OB.Name).ToInteger();
                  // Example: a stored "5" with only 3 items is skipped, leaving the current
                  // selection.
                  if (lbi < OB.Items.Count) OB.SelectedIndex = lbi;  // 그 동안 갯수가 변경되었을 경우 대비
                }
                catch { }
              }
              if (mes != null) mes.WriteLine(wtxt + Ctl.Name);
            }
            else if (TP == typeof(DateTimePicker))
            {
              DateTimePicker DT = (DateTimePicker)Ctl;
              if (WorkType == 0)
              {
                iasm.Registry.SetValue(AppID, frmName + "_" + DT.Name, DT.Value.ToStringDB());
              }
              else if (WorkType == 1)
              {
                try
                {
                  // The setter throws for dates outside MinDate..MaxDate; that exception and any
                  // conversion failure are dropped.
                  DT.Value = iasm.Registry.GetValue(AppID , frmName + "_" + DT.Name).ToDateTime();
                }
                catch { }
              }
              if (mes != null) mes.WriteLine(wtxt + Ctl.Name);
            }
            else
            {
              // Any other type is asked, by method name through EV.InvokeMethod, to save or
              // restore itself with the app id and its full key; any exception is swallowed. The
              // check mode never reaches this branch, so such controls never count as saved.
              try
              {
                if (WorkType == 0)
                {
                  EV.InvokeMethod(Ctl, "SaveValueToRegistry", new object[] {
                                AppID, frmName + "_" + Ctl.Name
                            });
                }
                else if (WorkType == 1)
                {
                  EV.InvokeMethod(Ctl, "ReadValueFromRegistry", new object[] {
                                AppID, frmName + "_" + Ctl.Name
                            });
                }
              }
              catch { }
            }
          }
          catch (Exception)
          {
            // 몇몇은 프리젠테이션 계열에서는 안되는 걸로 보임
          }
        }

        // Children are walked after their parent in every mode, including the check; failures
        // inside the nested walk are dropped.
        if (!skipLoop && Ctl.Controls.Count > 0)
        {
          try
          {
            this.AutoFrmStatusWork(AppID, frmName, Ctl, WorkType, mes); // 다른 컨트롤이 연결되어 있을 수 있기 때문에 재귀형식으로 호출
          }
          catch (Exception)
          {
          }
        }
      }
    }

    /// <summary>
    /// Form에 있는 모든 컨트롤에 대한 Hash를 만든다.
    /// </summary>
    /// <param name="ret"></param>
    /// <param name="WinForm"></param>
    /// <param name="pControl"></param>
    /// <param name="SKipContol"></param>
    public void MakeControlHash(
      ControlHashEx ret,
      Form WinForm,
      Control pControl ,
      bool searchAllDept , 
      ref int LoopCnt,
      Type[] targetTP,
      Func<Object, Type, bool> SKipContol = null)
    {
      // Passes each child that matches targetTP (null means any type) and is not rejected by
      // SKipContol to ret.Add, ignoring any exception Add throws. LoopCnt counts every child
      // visited, whether added or not.
      for (int BufferI = 0; BufferI < pControl.Controls.Count; BufferI++)
      {
        LoopCnt += 1;
        Control ctl = pControl.Controls[BufferI];
        Type TP = ctl.GetType();
        string cname = ctl.Name.ToTrimLower();
        // form , 이 자식 절차를 타고 가는 것에 대한 것이더라
        // contextMenu 같은 경우도 갯수가 한개씩 밖에 없으므로 상관이 없더라
        // 이 기능은 컨트럴에 대한 key를 생성 후 , 추후 변경시 이걸 돌며 key에 대한 before 값을 찾아
        // ContolChanged 이벤트를 통해 전달 가능 하기 때문  

        bool isIn = true;
        if (targetTP != null)
        {
          // The lookup uses the control's exact runtime type via isExistInArray.
          if (!targetTP.isExistInArray(TP)) isIn = false;
        }
        if(isIn)
        {
          if (SKipContol == null || !SKipContol(ctl, TP))
          {
            try
            {
              ret.Add(WinForm, ctl);
            }
            catch
            { }
          }
        }

        // Descent is limited to listed containers. Strip items go to the ToolStripItem overload,
        // panels, tabs, group boxes and two types matched by full name recurse into their
        // children, and SplitContainer enters both panels. Any other control with children, such
        // as a user control, is not entered even with searchAllDept.
        if (searchAllDept)
        {
          string cn = TP.FullName;
          if (TP == typeof(System.Windows.Forms.StatusStrip))
          {
            StatusStrip stat = (StatusStrip)ctl;
            for (int i = 0; i < stat.Items.Count; i++)
              this.MakeControlHash(ret, WinForm, stat.Items[i], ref LoopCnt, targetTP , SKipContol);
          }
          else if(TP == typeof(ToolStrip))
          {
            ToolStrip ts = (ToolStrip)ctl;
            for (int i = 0; i < ts.Items.Count; i++)
              this.MakeControlHash(ret, WinForm, ts.Items[i], ref LoopCnt, targetTP, SKipContol);
          }

          // 컨트롤에 대한 정보를 체크함
          else if (TP == typeof(System.Windows.Forms.Panel) ||
            TP == typeof(sydetro.Win.Tool.UI.PanelEx) ||
            TP == typeof(sydetro.Win.Tool.UI.PanelD) ||
            TP == typeof(TabPage) ||
            TP == typeof(System.Windows.Forms.TableLayoutPanel) ||
            TP == typeof(sydetro.Win.Tool.UI.TableLayoutPanelEx) ||
            TP == typeof(GroupBox) ||
            TP == typeof(TabControl) ||
            TP == typeof(TabPage) ||
            cn == "sydetro.Win.DBControls.DataListViewer" ||
            cn == "sydetro.Win.Tool.UI.DatePeriod"
            )
          {
            if (ctl.Controls.Count > 0)
              this.MakeControlHash(ret, WinForm, ctl, searchAllDept, ref LoopCnt, targetTP, SKipContol);
          }
          else if (TP == typeof(SplitContainer))
          {
            SplitContainer sp = (SplitContainer)ctl;
            this.MakeControlHash(ret, WinForm, (Control)sp.Panel1, searchAllDept, ref LoopCnt, targetTP, SKipContol);
            this.MakeControlHash(ret, WinForm, (Control)sp.Panel2, searchAllDept, ref LoopCnt, targetTP, SKipContol);
          }
        }
      }
    }
    /// <summary>
    /// 컨트롤에 대한 정보를 해시로 만들어줌
    /// </summary>
    /// <param name="ret"></param>
    /// <param name="WinForm"></param>
    /// <param name="?"></param>
    public void MakeControlHash(
      ControlHashEx ret,
      Form WinForm,
      ToolStripItem ctl,
       ref int LoopCnt,
      Type[] targetTP,
      Func<Object, Type, bool> SKipContol = null)
    {
      // A null item is ignored. Items are filtered like controls, and drop-down buttons, split
      // buttons and menu items (with their Ex types) are always descended through DropDownItems,
      // with no depth flag, so nested menus are indexed at any depth.
      if (ctl == null) return;

      LoopCnt += 1;
      Type TP = ctl.GetType();
      string cname = ctl.Name.ToTrimLower();
      // form , 이 자식 절차를 타고 가는 것에 대한 것이더라
      // contextMenu 같은 경우도 갯수가 한개씩 밖에 없으므로 상관이 없더라
      // 이 기능은 컨트럴에 대한 key를 생성 후 , 추후 변경시 이걸 돌며 key에 대한 before 값을 찾아
      // ContolChanged 이벤트를 통해 전달 가능 하기 때문  

      bool isIn = true;
      if (targetTP != null)
      {
        if (!targetTP.isExistInArray(TP)) isIn = false;
      }
      if (isIn)
      {
        if (SKipContol == null || !SKipContol(ctl, TP))
        {
          try
          {
            ret.Add(WinForm, ctl);
          }
          catch
          { }
        }
      }

      if (TP == typeof(ToolStripDropDownButton))
      {
        ToolStripDropDownButton dr = (ToolStripDropDownButton)ctl;
        for (int i = 0; i < dr.DropDownItems.Count; i++)
          this.MakeControlHash(ret, WinForm, dr.DropDownItems[i], ref LoopCnt, targetTP, SKipContol);
      }
      else if (TP == typeof(ToolStripSplitButton))
      {
        ToolStripSplitButton dr = (ToolStripSplitButton)ctl;
        for (int i = 0; i < dr.DropDownItems.Count; i++)
          this.MakeControlHash(ret, WinForm, dr.DropDownItems[i], ref LoopCnt, targetTP, SKipContol);
      }
      else if (TP == typeof(ToolStripSplitButtonEx))
      {
        ToolStripSplitButtonEx dr = (ToolStripSplitButtonEx)ctl;
        for (int i = 0; i < dr.DropDownItems.Count; i++)
          this.MakeControlHash(ret, WinForm, dr.DropDownItems[i], ref LoopCnt, targetTP, SKipContol);
      }
      else if (TP == typeof(ToolStripMenuItem))
      {
        ToolStripMenuItem ts = (ToolStripMenuItem)ctl;
        for (int i = 0; i < ts.DropDownItems.Count; i++)
          this.MakeControlHash(ret, WinForm, ts.DropDownItems[i], ref LoopCnt, targetTP, SKipContol);
      }

      else if (TP == typeof(ToolStripMenuItemEx))
      {
        ToolStripMenuItemEx ts = (ToolStripMenuItemEx)ctl;
        for (int i = 0; i < ts.DropDownItems.Count; i++)
          this.MakeControlHash(ret, WinForm, ts.DropDownItems[i], ref LoopCnt, targetTP, SKipContol);
      }
    }

    public Control FindControl(
      Control WinForm,
      string controlID,
      bool searchAllDept)
    {
      // Both sides are passed through ToTrimLower. The search is depth-first: a child's name is
      // compared before its subtree is searched, so a match deep under an earlier child wins over
      // a later direct child. Returns null when nothing matches.
      controlID = controlID.ToTrimLower();
      Control rt = null;
      for (int BufferI = 0; BufferI < WinForm.Controls.Count; BufferI++)
      {
        if (WinForm.Controls[BufferI].Name.ToTrimLower() == controlID.ToTrimLower())
        {
          return WinForm.Controls[BufferI];
        }
        if (searchAllDept && WinForm.Controls[BufferI].Controls.Count > 0)
        {
          Control tr = this.FindControl(WinForm.Controls[BufferI], controlID, searchAllDept);
          if (tr != null) return tr;
        }
      }
      return rt;
    }

    public T FindControl<T>(
      Control WinForm,
      string controlID,
      bool searchAllDept)
    {
      controlID = controlID.ToTrimLower();
      T rt;
      rt = default(T);
      for (int BufferI = 0; BufferI < WinForm.Controls.Count; BufferI++)
      {
        if (WinForm.Controls[BufferI].Name.ToTrimLower() == controlID.ToTrimLower())
        {
          object x = WinForm.Controls[BufferI];
          // The found control is cast to T and throws if it is not a T. Not
          // finding a name returns default(T).
          rt = (T)x;
          return rt;
        }
        if (searchAllDept && WinForm.Controls[BufferI].Controls.Count > 0)
        {
          T tr = this.FindControl<T>(WinForm.Controls[BufferI], controlID, searchAllDept);
          // A found control returns at once through every level of the recursion; a null result
          // moves on to the next sibling.
          if (tr != null)
            return tr;
        }
      }
      return rt;
    }
    /// <summary>
    /// 같은 레벨에서 컨트롤 하나만 보이기 , 혹은 보이기
    /// </summary>
    /// <param name="ctl"></param>
    public void SetMainVisible(Control ctl, bool doVisible = false)
    {
      // With no control or no parent nothing happens.
      if (ctl == null) return;
      if (ctl.Parent == null) return;

      if(doVisible)
      {
        // Hides every sibling and brings ctl to child index 0, the front of the z-order, so it is
        // the only one shown at this level.
        for (int i = 0; i < ctl.Parent.Controls.Count; i++)
        {
          if (ctl.Parent.Controls[i] != ctl)
            ctl.Parent.Controls[i].Visible = false;
        }
        ctl.Parent.Controls.SetChildIndex(ctl, 0);
        ctl.Visible = true;
      }
      else
      {
        // Without doVisible the siblings keep their visibility; ctl is only brought to the front
        // and made visible if VisibleREAL reports false.
        ctl.Parent.Controls.SetChildIndex(ctl, 0);
        if (ctl.VisibleREAL() == false) ctl.Visible = true;
        
      }
      
    }
    /// <summary>
    /// 하위의 모든 Arrow 버턴을 안보이게 만듬
    /// </summary>
    /// <param name="TopTool"></param>
    public void HideAllArrow(ToolStrip TopTool)
    {
      // Only top-level items whose exact type is ToolStripDropDownButtonEx are changed; nested
      // drop-down items are not.
      for (int i = 0; i < TopTool.Items.Count; i++)
      {
        if (TopTool.Items[i].GetType() == typeof(ToolStripDropDownButtonEx))
        {
          ((ToolStripDropDownButtonEx)TopTool.Items[i]).ShowDropDownArrow = false;
        }
      }
    }

    public void CenterScreen(Form child)
    {
      int left = Screen.PrimaryScreen.WorkingArea.Left;
      int top = Screen.PrimaryScreen.WorkingArea.Top;
      int width = Screen.PrimaryScreen.WorkingArea.Width;
      int height = Screen.PrimaryScreen.WorkingArea.Height;

      // The primary-screen values above are replaced by those of the screen holding the form.
      // Example: working area at (1920,0), 1920x1040, with an 800x600 form gives Left 2480 and Top
      // 220.
      Screen sc = Screen.FromControl(child);
      left = sc.WorkingArea.Left;
      top = sc.WorkingArea.Top;
      width = sc.WorkingArea.Width;
      height = sc.WorkingArea.Height;

      child.Left = left + (width - child.Width) / 2;
      child.Top = top + ((height - child.Height) / 2);
    }
   
    public void ShowFullWindow(string title, Control m_TargetControl, FormWindowState winstate,bool restoreincludeIndex = true)
    {
      if (m_TargetControl == null) return;

      // Modal; after ShowDialog returns, RestoreControl is called with restoreincludeIndex.
      FrmMaxWindow frm = new FrmMaxWindow(title, m_TargetControl, winstate);
      frm.ShowDialog();
      frm.RestoreControl(restoreincludeIndex , true); 
    }

    /// <summary>
    /// 풀창 화면에 주어진 컨트롤을 대치 한다
    /// 
    /// </summary>
    /// <param name="title"></param>
    /// <param name="m_TargetControl"></param>
    /// <param name="winstate"></param>
    /// <param name="restoreincludeIndex"></param>
    /// <param name="isBlockDialog"></param>
    /// <param name="isTopMost"></param>
    /// <param name="closingEvent"></param>
    /// <param name="ClickedButton"></param>
    /// <param name="TAGDATA"></param>
    public void ShowFullWindow(
      string title, 
      Control m_TargetControl, 
      FormWindowState winstate,
      bool restoreincludeIndex,
      bool isBlockDialog = true, 
      bool isTopMost = true,
      Action<Form> closingEvent = null,
      Action<Form> loadEvent = null , 
      Control ClickedButton = null , 
      Object TAGDATA = null)
    {

      // Wraps the single control in an array for the multi-control overload.
      ShowFullWindow(title, new Control[] { m_TargetControl }, winstate, restoreincludeIndex, isBlockDialog, isTopMost, closingEvent , loadEvent, ClickedButton, TAGDATA);
    }

    /// <summary>
    /// 풀창 화면에 주어진 컨트롤을 대치 한다
    /// </summary>
    /// <param name="title"></param>
    /// <param name="m_TargetControl"></param>
    /// <param name="winstate"></param>
    /// <param name="restoreincludeIndex"></param>
    /// <param name="isBlockDialog"></param>
    /// <param name="isTopMost"></param>
    /// <param name="closingEvent"></param>
    /// <param name="ClickedButton"></param>
    /// <param name="TAGDATA"></param>
    public void ShowFullWindow(
      string title, 
      Control[] m_TargetControl, 
      FormWindowState winstate,
      bool restoreincludeIndex = true ,
      bool isBlockDialog = true, 
      bool isTopMost = true , 
      Action<Form> closingEvent = null,
      Action<Form> loadEvent = null,
      Control ClickedButton = null , 
      Object TAGDATA = null)
    {

      FrmMaxWindow frm = new FrmMaxWindow(title, m_TargetControl, winstate);
      frm.TopMost = isTopMost;
      StringWriter sw = new StringWriter();
      bool IsDocked = true;
      // Records each control as "x,y,w,h" joined by "|", for example "0,0,200,100|10,110,200,50".
      // IsDocked stays true only if no control has DockStyle.None.
      for (int i = 0; i < m_TargetControl.Length; i++)
      {
        Control ct = m_TargetControl[i];
        if (ct.Dock == DockStyle.None) IsDocked = false;
        sw.Write(ct.Location.X.ToString() + "," +
                              ct.Location.Y.ToString() + "," +
                              ct.Size.Width.ToString() + "," +
                              ct.Size.Height.ToString());
        if (i != m_TargetControl.Length - 1) sw.Write("|");
      }

      // frm_Load and frm_FormClosing read this array by position: 0 is the load callback, 1 the
      // closing callback, 2 the button, 3 the docked flag and 4 the layout string. The order must
      // therefore be kept.
      frm.Tag = new Object[] { loadEvent , closingEvent, ClickedButton, IsDocked, sw.ToString() };
      frm.TAGDATA = TAGDATA;
      if (loadEvent != null) frm.Load += frm_Load;
      // With a closing callback, frm_FormClosing restores the controls and shows the button again.
      // Otherwise a non-modal window with restoreincludeIndex is restored by
      // frm_FormClosing_NonBlock, and the button is shown again by a lambda.
      if (closingEvent != null)
      {
        frm.FormClosing += frm_FormClosing;
      }
      else
      {
        if (isBlockDialog == false && restoreincludeIndex == true)
        {
          frm.FormClosing += frm_FormClosing_NonBlock;
        }
        if (ClickedButton != null) frm.FormClosing += (s, e) => ClickedButton.Visible = true;
      }
      if (isBlockDialog)
      {
        frm.ShowDialog();
        // RestoreControl runs after the dialog closes when restoreincludeIndex is set or no
        // closing callback was given.
        if(restoreincludeIndex || closingEvent == null) frm.RestoreControl(restoreincludeIndex, true);
      }
      else
      {
        // Returns at once; restoring the controls is then left to the FormClosing handlers
        // attached above.
        frm.Show();
      }
    }

    private void frm_Load(object sender, EventArgs e)
    {
      FrmMaxWindow frm = sender as FrmMaxWindow;
      // Hides the button stored at Tag[2] while the window is open, then runs the load callback
      // with the window.
      if (((Object[])frm.Tag)[2] != null) ((Control)((Object[])frm.Tag)[2]).Visible = false;
      Action<Form> OnEvent = ((Object[])frm.Tag)[0] as Action<Form>;
      if (OnEvent != null) OnEvent(frm);
    }

    private void frm_FormClosing(object sender, FormClosingEventArgs e)
    {
      FrmMaxWindow frm = sender as FrmMaxWindow;
      if (((Object[])frm.Tag)[2] != null)  ((Control)((Object[])frm.Tag)[2]).Visible = true;
      // The controls are restored before the closing callback runs, so the callback sees them back
      // in place.
      frm.RestoreControl(true, true);
      Action<Form> CloseEvent = ((Object[])frm.Tag)[1] as Action<Form>;
      if (CloseEvent != null) CloseEvent(frm);
    }
    private void frm_FormClosing_NonBlock(object sender, FormClosingEventArgs e)
    {
      try
      {
        FrmMaxWindow frm = sender as FrmMaxWindow;
        // Any exception from restoring is dropped so that closing is not blocked.
        frm.RestoreControl(true, true);
      }
      catch
      {

      }
    }
    /// <summary>
    /// 레지스트리에 보관된 리스트 항목을 환원
    /// </summary>
    public void AutoRestoreListView(string AppID, ListView list)
    {
      // Keys carry only the list name, not a form name, so same-named lists on different forms
      // share entries. Example: for list "lvHist", row 2, column 1 is read from "lvHist_2_1".
      string FrmReg = list.Name + "_";
      // 데이타 갯수 일단 가져옴
      int DataCount = iasm.Registry.GetValue(AppID, FrmReg + "count").ToInteger();
      for (int i = DataCount, j = 0; j < i; j++)
      {
        ListViewItem px = null;
        for (int k = 0; k < list.Columns.Count; k++)
        {
          string ky = j.ToString() + "_" + k.ToString();
          string ks = iasm.Registry.GetValue(AppID, FrmReg + ky);
          if (px == null)
          {
            // The first column becomes the item text and the rest become subitems. Items are added
            // to whatever the list already holds; nothing is cleared.
            px = new ListViewItem(ks);
          }
          else
          {
            px.SubItems.Add(ks);
          }
        }
        list.Items.Add(px);
      }
    }
    /// <summary>
    /// 리스트 항목을 레지스트리에 보관
    /// </summary>
    public void AutoSaveListView(string AppID, ListView list)
    {
      string FrmReg = list.Name + "_";
      // The count is written first. Rows left over from an earlier, longer save stay in the store,
      // but restore never reads past the count.
      iasm.Registry.SetValue(AppID, FrmReg + "count", list.Items.Count);
      for (int i = 0; i < list.Items.Count; i++)
      {
        ListViewItem py = list.Items[i];
        for (int k = 0; k < list.Columns.Count; k++)
        {
          string ky = i.ToString() + "_" + k.ToString();
          // Every item needs at least as many subitems as there are columns; otherwise indexing
          // SubItems throws.
          iasm.Registry.SetValue(AppID, FrmReg + ky, py.SubItems[k].Text);
        }
      }
    }
    public void AutoSaveFormScreen(string AppID, Form frm)
    {
    }

    public void AutoRestoreFormScreen(string AppID,Form frm)
    {
    }
    public ContextMenuStrip FindContextMenu(ToolStripMenuItem ts)
    {
      ContextMenuStrip cs = null;
      ToolStripItem x = (ToolStripItem)ts;
      ToolStrip ck = null;
      // Climbs OwnerItem links to the top-level item; the Owner seen last is the root strip. It is
      // returned only when its exact type is ContextMenuStrip, otherwise null.
      while (x != null)
      {
        ck = x.Owner;
        x = x.OwnerItem;
      }
      if (ck.GetType() == typeof(ContextMenuStrip)) cs = ck as ContextMenuStrip;
      return cs;
    }

    /// <summary>
    /// 현재 컨트롤의 자식에 Form을 임베딩,경계선 이뉴는 경우 
    /// </summary>
    /// <param name="Target"></param>
    /// <param name="TargetForm"></param>
    public void AddFormNone(
      Control Target,
      Form TargetForm)
    {
      TargetForm.Dock = DockStyle.None;
      TargetForm.TopMost = false;
      // TopLevel must be false before Parent is set, because WinForms rejects a top-level form as
      // a child. The form keeps its own size and location.
      TargetForm.TopLevel = false;
      TargetForm.FormBorderStyle = FormBorderStyle.None;
      TargetForm.Parent = Target;
      TargetForm.Show();
    }

    /// <summary>
    /// 현재 컨트롤의 자식에 Form을 임베딩,보여지지 않더라도 컨트롤 이벤트에게 정보를 제공 하기 위해 
    /// </summary>
    /// <param name="Target"></param>
    /// <param name="TargetForm"></param>
    public void AddFormFull(Control Target, Form TargetForm,bool includeEvents = true)
    {
      TargetForm.Dock = DockStyle.None;
      TargetForm.TopMost = false;
      TargetForm.TopLevel = false;
      TargetForm.FormBorderStyle = FormBorderStyle.None;
      TargetForm.Location = new Point(0, 0);
      // Sized to the target at its origin; the Resize handler keeps it matched afterwards.
      TargetForm.Size = Target.Size;
      TargetForm.Parent = Target;
      TargetForm.Show();
      if(includeEvents)
      {
        // Removing the handler before adding it keeps repeated calls from attaching it more than
        // once.
        Target.Resize -= Target_Resize;
        Target.Resize += Target_Resize;
      }
    }

    /// <summary>
    /// 창이 변경될때 마다 자식의 컨트롤 이 같이 변경 되는 것이 아니더라
    /// </summary>
    /// <param name="Target"></param>
    /// <param name="TargetForm"></param>
    /// <param name="dock"></param>
    public void AddForm(Control Target, Form TargetForm, DockStyle dock)
    {
      if (TargetForm == null) return;

      TargetForm.Dock = dock;
      TargetForm.TopMost = false;
      TargetForm.TopLevel = false;
      TargetForm.FormBorderStyle = FormBorderStyle.None;
      TargetForm.Location = new Point(0, 0);
      // Only Fill sets the size explicitly; other dock styles keep the form's own size along the
      // undocked side.
      if(dock == DockStyle.Fill)  TargetForm.Size = Target.Size;
      TargetForm.Parent = Target;
      TargetForm.Show();
    }

    public void AddForm(Form Target, Form TargetForm, DockStyle dock, bool doShow = true)
    {

      TargetForm.Dock = dock;
      TargetForm.TopMost = false;
      TargetForm.TopLevel = false;
      TargetForm.FormBorderStyle = FormBorderStyle.None;
      TargetForm.Location = new Point(0, 0);
      if (dock == DockStyle.Fill) TargetForm.Size = Target.Size;
      TargetForm.Parent = Target;
      // With doShow false the form is embedded but stays hidden until shown.
      if (doShow) TargetForm.Show();
    }
    
    public void AddForm(Form Target, Control ParentControl, DockStyle dock)
    {
      // Here Target is the form being embedded and ParentControl is the host; the form keeps its
      // current size.
      Target.Dock = dock;
      Target.TopMost = false;
      Target.TopLevel = false;
      Target.FormBorderStyle = FormBorderStyle.None;
      Target.Location = new Point(0, 0);
      Target.Size = Target.Size;
      Target.Parent = ParentControl;
      Target.Show(); 
    }
    private void Target_Resize(object sender, EventArgs e)
    {
      Control Target = (Control)sender;
      // Resizes every child of the host to the host's full size, not only embedded forms. Example:
      // a host grown to 900x500 sets each child to 900x500.
      for (int i = 0; i < Target.Controls.Count; i++)
      {
        if (Target.Controls[i].Size.Width != Target.Size.Width ||
           Target.Controls[i].Size.Height != Target.Size.Height)
        {
          Target.Controls[i].Size = Target.Size;
        }
      }
    }


  }
}
