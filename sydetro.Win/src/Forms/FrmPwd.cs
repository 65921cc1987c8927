/*
 * A modal password dialog with three modes: a login check, a new password typed twice, and an
 * old/new/confirm change. The constructor sets the labels for the mode, hides the unused boxes and
 * sizes the window from the last visible item label. Load disables the form and Shown re-enables
 * it and records the show time. btnOK_Click validates the boxes for the mode, stores the result in
 * InputedPWD and isOK, and closes with DialogResult.OK. Enter in a box moves focus forward or, in
 * Login mode, runs the OK check directly, and focus events from the three boxes are forwarded to
 * the public GetFocusEvents/LostFocusEvents handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using sydetro.Type;
using sydetro.Win.Tool.UI;

namespace sydetro.Win.Forms
{
  public partial class FrmPwd : Form
  {
    /// <summary>
    /// Selects which boxes are shown and which checks btnOK_Click runs; only PWDChange, PWDChange3
    /// and Login have branches, so any other value keeps the designer labels, leaves xStart at 0
    /// and skips validation.
    /// </summary>
    PWDWinMode PWDMode = PWDWinMode.Login;
    /// <summary>
    /// The value the old-password box (PWDChange3) or the login box is compared with, through
    /// ToTrimLower on both sides.
    /// </summary>
    string prevPWD = "";
    /// <summary>
    /// Set on success via ToTrim from textBoxEx1 in PWDChange or from textBoxEx3 in PWDChange3;
    /// Login mode leaves it as "".
    /// </summary>
    public string InputedPWD = "";

    /// <summary>
    /// Set true only by a successful OK and false by the close button, so callers can read it after
    /// the dialog closes.
    /// </summary>
    public bool isOK = false;

    //--------------------------------------------------
    // 창 떠 있는 시간
    //--------------------------------------------------
    DateTime dtShown = DateTime.Now;

    //--------------------------------------------------
    // 생성
    //--------------------------------------------------
    public FrmPwd(Image MainTitleBg, PWDWinMode _PWDMode, string _prevPWD, string newTitle = "", string newText = "", int tWidth = -1) {
      // Must run first so the controls exist before their text, visibility and sizes are set
      // below.
      this.InitializeComponent();

      iasm.Project.NormalizeForm(this.PanHeader, this.picIcon, this.lblTitle, this.lblDesc, null, this.PanBottom, "", "", System.Windows.Forms.HorizontalAlignment.Left, 3, false, true, true);
      // The caller's image replaces the designer header background only when one is given.
      if(MainTitleBg != null)
        this.PanHeader.BackgroundImage = MainTitleBg;

      this.PWDMode = _PWDMode;
      this.prevPWD = _prevPWD;
      if(newText != "")
        this.Text = newText;

      // 각 ITEM 별로 시작위치를 화면 정렬한다 
      var xStart = 0;
      // xStart becomes the y just below the last visible item label plus 10 px, and it drives the
      // window height.
      var xWidth = 0;
      
      // 창 모드별로 각각 초기화 한다.
      if(this.PWDMode == PWDWinMode.PWDChange) {
        this.lblTitle.Text = iasm.Module.GetIasmResource("__IAS_0140", "신규 암호를 입력하세요.");
        this.lblDesc.Text = iasm.Module.GetIasmResource("__IAS_0141", "암호를 정확하게 2번 동일하게 입력하시기 바랍니다.");
        this.lblItem1.Text = iasm.Module.GetIasmResource("__IAS_0142", "신규암호");
        this.lblItem2.Text = iasm.Module.GetIasmResource("__IAS_0143", "암호확인");

        xStart = this.lblItem2.Top + this.lblItem2.Height + 10;
        this.textBoxEx3.Visible = this.lblItem3.Visible = false;
      }
      else if(this.PWDMode == PWDWinMode.PWDChange3) {
        this.lblTitle.Text = iasm.Module.GetIasmResource("__IAS_0144", "변경할 암호를 입력하세요.");
        this.lblDesc.Text = iasm.Module.GetIasmResource("__IAS_0141", "암호를 정확하게 2번 동일하게 입력하시기 바랍니다.");
        this.lblItem1.Text = iasm.Module.GetIasmResource("__IAS_0145", "기존암호");
        this.lblItem2.Text = iasm.Module.GetIasmResource("__IAS_0142", "신규암호");
        this.lblItem3.Text = iasm.Module.GetIasmResource("__IAS_0143", "암호확인");

        xStart = this.lblItem3.Top + this.lblItem3.Height + 10;
      }
      else if(this.PWDMode == PWDWinMode.Login) {
        this.lblTitle.Text = iasm.Module.GetIasmResource("__IAS_0146", "암호를 입력하세요.");
        this.lblDesc.Text = iasm.Module.GetIasmResource("__IAS_0147", "암호를 정확하게 입력하시기 바랍니다.");
        this.lblItem1.Text = iasm.Module.GetIasmResource("__IAS_0148", "암호입력");

        xStart = this.lblItem1.Top + this.lblItem1.Height + 10;
        this.textBoxEx2.Visible = this.lblItem2.Visible = false;
        this.textBoxEx3.Visible = this.lblItem3.Visible = false;
      }

      // Applied after the mode branch, so a caller's title wins over the mode's default title.
      if(newTitle != "")
        this.lblTitle.Text = newTitle;

      // 선택한 창 사이즈를 조정하자.
      xWidth = 50;
      // Width is 50 plus tWidth, or 450 when tWidth is not positive; e.g. tWidth 300 gives 350.
      // Height then adds PanBottom and 30, e.g. lblItem1 at Top 100 with Height 20 gives xStart
      // 130, so with PanBottom.Height 50 the Height is 210.
      if(tWidth > 0) {
        xWidth += tWidth;
      } else {
        xWidth += 400;
      }
      this.Width = xWidth;
      this.Height = xStart + this.PanBottom.Height + 30;

      // 버튼 오른쪽 정렬
      this.btnClose.Left = this.ClientRectangle.Width - this.btnClose.Width - 5;
    }

    //--------------------------------------------------
    // Load 할때
    //--------------------------------------------------
    private void FrmPwd_Load(object sender, EventArgs e) {
      // The form stays disabled until Shown re-enables it, and the resize logic runs once here for
      // the size set in the constructor.
      this.Enabled = false;
      this.FrmPwd_Resize(null, null);
    }

    //--------------------------------------------------
    // 창크기가 변경되었다.
    // ** 모든 component 가 같은 크기로 변경
    //--------------------------------------------------
    private void FrmPwd_Resize(object sender, EventArgs e) {
      // Each box's right edge ends 10 px inside the client area, e.g. client width 434 and Left 90
      // give width 334; hidden boxes are sized too.
      var s = this.ClientRectangle;

      this.textBoxEx1.Width = s.Width - this.textBoxEx1.Left - 10;
      this.textBoxEx2.Width = s.Width - this.textBoxEx2.Left - 10;
      this.textBoxEx3.Width = s.Width - this.textBoxEx3.Left - 10;
    }

    //--------------------------------------------------
    // 확인
    //--------------------------------------------------
    private void btnOK_Click(object sender, EventArgs e) {
      // Shown 이후 1초가 지나나?
      bool isMsgBox = true;
      // Failures within 1000 ms of Shown return without a MessageBox and only move focus.
      if(DateTime.Now.Subtract(this.dtShown).TotalMilliseconds <= 1000) isMsgBox = false;
      
      // 권한 유무 체크해 보자.
      if(this.PWDMode == PWDWinMode.PWDChange) {
        // 신규암호가 공백인가?
        if(this.textBoxEx1.Text.Trim() == "") {
          if(isMsgBox) {
            MessageBox.Show(iasm.Module.GetIasmResource("__IAS_0140", "신규 암호를 입력하세요."), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          // While textBoxEx1's Enter handler is running (blockKeyup true), a failed check leaves
          // focus where it is.
          if(!this.blockKeyup) this.textBoxEx1.DoFocus();
          return;
        }

        // 신규암호확인 이 공백인가?
        if(this.textBoxEx2.Text.Trim() == "") {
          if(isMsgBox) {
            MessageBox.Show(iasm.Module.GetIasmResource("__IAS_0149", "암호를 한번 더 입력하세요."), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          if(!this.blockKeyup) this.textBoxEx2.DoFocus();
          return;
        }

        // 두개가 같은지 확인 
        if(this.textBoxEx1.Text.Trim() != this.textBoxEx2.Text.Trim()) {
          if(isMsgBox) {
            MessageBox.Show(iasm.Module.GetIasmResource("__IAS_0150", "입력한 암호가 동일하지 않습니다."), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          if(!this.blockKeyup) this.textBoxEx2.DoFocus();
          return;
        }

        // 성공이다;
        InputedPWD = this.textBoxEx1.Text.ToTrim();
      }

      // 이전/신규/신규 입력창 체크
      else if(this.PWDMode == PWDWinMode.PWDChange3) {
        // 이전암호가 공백인가?
        if(this.textBoxEx1.Text.Trim() == "") {
          // Checks run in this order: empty old, empty new, empty confirm, old mismatch, confirm
          // mismatch, new equal to old; the first failure returns. The old-password match uses
          // ToTrimLower, but the new-equals-old test compares with plain Trim, so that test is
          // case-sensitive.
          if(isMsgBox) {
            MessageBox.Show(iasm.Module.GetIasmResource("__IAS_0151", "기존 암호를 입력하세요."), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          if(!this.blockKeyup) this.textBoxEx1.DoFocus();
          return;
        }

        // 신규암호가 공백인가?
        if(this.textBoxEx2.Text.Trim() == "") {
          if(isMsgBox) {
            MessageBox.Show(iasm.Module.GetIasmResource("__IAS_0144", "변경할 암호를 입력하세요."), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          if(!this.blockKeyup) this.textBoxEx2.DoFocus();
          return;
        }

        // 신규암호확인 이 공백인가?
        if(this.textBoxEx3.Text.Trim() == "") {
          if(isMsgBox) {
            MessageBox.Show(iasm.Module.GetIasmResource("__IAS_0149", "암호를 한번 더 입력하세요."), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          if(!this.blockKeyup) this.textBoxEx3.DoFocus();
          return;
        }

        // 이전 암호가 일치 하나 ?
        if(this.textBoxEx1.Text.ToTrimLower() != this.prevPWD.ToTrimLower()) {
          if(isMsgBox) {
            MessageBox.Show(iasm.Module.GetIasmResource("__IAS_0152", "기존 암호가 일치 하지 않습니다."), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          if(!this.blockKeyup) this.textBoxEx1.DoFocus();
          return;
        }

        // 두개가 같은지 확인 
        if(this.textBoxEx2.Text.Trim() != this.textBoxEx3.Text.Trim()) {
          if(isMsgBox) {
            MessageBox.Show(iasm.Module.GetIasmResource("__IAS_0150", "입력한 암호가 동일하지 않습니다."), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          if(!this.blockKeyup) this.textBoxEx3.DoFocus();
          return;
        }

        // 기존 암호와 신규 암호가 같은지 확인 
        if(this.textBoxEx1.Text.Trim() == this.textBoxEx2.Text.Trim()) {
          if(isMsgBox) {
            MessageBox.Show(iasm.Module.GetIasmResource("__IAS_0153", "기존 암호와 새로 입력한 암호가 동일합니다."), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          // When the new password equals the old one, focus goes to the confirm box.
          if(!this.blockKeyup) this.textBoxEx3.DoFocus();
          return;
        }

        // 성공이다;
        InputedPWD = this.textBoxEx3.Text.ToTrim();
      }

      // 로인 암호확인
      else if(this.PWDMode == PWDWinMode.Login) {
        // 암호가 공백인가?
        if(this.textBoxEx1.Text.Trim() == "") {
          // Login only requires a non-empty entry that matches prevPWD; InputedPWD is left
          // unchanged.
          if(isMsgBox) {
            MessageBox.Show(iasm.Module.GetIasmResource("__IAS_0146", "암호를 입력하세요."), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          if(!this.blockKeyup) this.textBoxEx1.DoFocus();
          return;
        }

        // 이전 암호가 일치 하나 ?
        if(this.textBoxEx1.Text.ToTrimLower() != this.prevPWD.ToTrimLower()) {
          if(isMsgBox) {
            MessageBox.Show(iasm.Module.GetIasmResource("__IAS_0154", "암호가 일치 하지 않습니다."), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          if(!this.blockKeyup) this.textBoxEx1.DoFocus();
          return;
        }
      }

      // 완료했니;
      isOK = true;
      // Setting DialogResult lets ShowDialog callers see OK; the close button gets Cancel from its
      // designer DialogResult.
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    //--------------------------------------------------
    // 취소
    //--------------------------------------------------
    private void btnClose_Click(object sender, EventArgs e) {
      // Close after a ShowDialog yields Cancel through the button's designer DialogResult.
      isOK = false;
      this.Close();
    }

    //--------------------------------------------------
    // 창 오픈
    //--------------------------------------------------
    private void FrmPwd_Shown(object sender, EventArgs e) {
      // Shown 한 시간을 기관
      this.dtShown = DateTime.Now;

      // 창을 무조건 띄우자.
      this.TopMost = true;
      // Setting TopMost true and then false raises the window once, then lets other windows cover
      // it again.
      this.TopMost = false;

      // 창 순위를 올려서 화면을 복잡하지 않게
      sydetro.iasm.Process.ForegroundWindow(this);

      // 화면 사용가능
      this.Enabled = true;
      // Input is enabled only now, and the caret goes to the first box.
      this.Focus();
      this.textBoxEx1.DoFocus();
    }

    /// <summary>
    /// True only while textBoxEx1's Enter handler runs, so btnOK_Click called from there does not
    /// pull focus back.
    /// </summary>
    private bool blockKeyup = false;
    private void textBoxEx1_KeyUp(object sender, KeyEventArgs e) {
      // Key value 13 is Enter.
      if(e.KeyValue == 13) {
        // 내가 처리하는 중이다. KeyUp 이벤트 예약
        this.blockKeyup = true;

        // 암호 하나만 입력하는 놈이라면 바로 OK 누름;
        if(this.PWDMode == PWDWinMode.Login) {
          // Login has a single box, so Enter submits directly instead of moving to the OK button.
          this.btnOK_Click(null, null);
          iasm.Process.Sleep(300, true);
        }
        // 다음 입력 항목이 남아있다. 
        else {
          // textBoxEx2 is hidden only in Login, which is handled above, so this moves to the
          // second box in the change modes.
          if(this.textBoxEx2.Visible) {
            this.textBoxEx2.DoFocus();
          } else {
            this.btnOK.Focus();
          }
        }

        // 내가 처리하는 중이다. KeyUp 이벤트 해제
        this.blockKeyup = false;
      }
    }

    private void textBoxEx2_KeyUp(object sender, KeyEventArgs e) {
      if(e.KeyValue == 13) {
        // In PWDChange textBoxEx3 is hidden, so Enter moves focus to OK without clicking it.
        if(this.textBoxEx3.Visible) {
          this.textBoxEx3.DoFocus();
        } else {
          this.btnOK.Focus();
        }
      }
    }

    private void textBoxEx3_KeyUp(object sender, KeyEventArgs e) {
      if(e.KeyValue == 13) {
        this.btnOK.Focus();
      }
    }

    /// <summary>
    /// All three boxes route their focus events through the two handlers below into these hooks;
    /// when a hook is null the event is dropped.
    /// </summary>
    public EventHandler<TextBoxEx.GetFocuedArgs> GetFocusEvents = null;
    public EventHandler<TextBoxEx.LostFocuedArgs> LostFocusEvents = null;



    private void textBoxEx1_GetFocued(object sender, TextBoxEx.GetFocuedArgs e) {
      if(GetFocusEvents != null) GetFocusEvents.Invoke(sender, e);
    }

    private void textBoxEx1_LostFocued(object sender, TextBoxEx.LostFocuedArgs e) {
      if(LostFocusEvents != null) LostFocusEvents.Invoke(sender, e);
    }
  }
}
