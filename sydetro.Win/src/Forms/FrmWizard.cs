/*
 * Runs a series of step forms inside one dialog, each embedded in its own panel on top of the
 * wizard. AddStep wraps a form in a hidden panel and records it in WizData, with a matching entry
 * in LoadFlag, so both lists grow together. MakeStep shows the panel at index Step-1, and
 * CheckStep asks that form's CheckNext before raising FinishStep and then either advancing or
 * closing on the last step. FrmWizard_Resize works out the work area from the header, left
 * picture, step strip and bottom bar, and applies it to every step panel. Step is 1-based, and
 * step forms must derive from FrmWizardControl because both MakeStep and CheckStep cast to it.
 */
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Win.Forms
{

    public partial class FrmWizard : Form
    {
        /// <summary>
        /// 작업종료여부
        /// </summary>
        public bool isCompleted = false;
        /// <summary>
        /// 헤더표시여부
        /// </summary>
        bool ShowHeader = false;
        /// <summary>
        /// 스탭표시여부
        /// </summary>
        bool ShowStep = false;
        /// <summary>
        /// 좌측 그림표시여부
        /// </summary>
        bool ShowLeftPicture = false;
        /// <summary>
        /// 현재 스탭
        /// </summary>
        public int Step = 1;
        /// <summary>
        /// 작업영역사이즈
        /// </summary>
        public Size m_MainAreaSize = new System.Drawing.Size(0, 0);
        /// <summary>
        /// Read-only view of m_MainAreaSize, which FrmWizard_Resize recomputes on each layout pass;
        /// it is the width and height given to every step panel.
        /// </summary>
        public Size MainAreaSize { get { return m_MainAreaSize; } }
        /// <summary>
        /// 스탭정보 리스트
        /// </summary>
        public List<WizardCustom> WizData = new List<WizardCustom>();
        /// <summary>
        /// 마지막작업화면에 마지막 로드한 값을 넘기기 위한 값
        /// </summary>
        public System.Collections.Specialized.StringCollection LoadFlag = new System.Collections.Specialized.StringCollection();
        /// <summary>
        /// 폼배경색
        /// </summary>
        public System.Drawing.Color BgColor = new System.Drawing.Color();
        /// <summary>
        /// 완료시 메세지출력
        /// </summary>
        public string EndMessage = "";
        /// <summary>
        /// 수정모드여부
        /// </summary>
        public bool isModifyMode = false;

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="m_ShowHeader">상단 헤더 표시 여부</param>
        /// <param name="m_ShowStep">스탭표시 여부</param>
        /// <param name="Title">프로그램 타이틀</param>
        /// <param name="HeaderTitle">헤더 타이틀</param>
        /// <param name="DescText1">헤더 내용1</param>
        /// <param name="DescText2">헤더 내용2</param>
        /// <param name="m_EndMessage">종료시 출력될 메세지</param>
        /// <param name="m_isModifyMode">수정모드 여부</param>
        /// <param name="icon">프로그램 작업표시줄 아이콘 이미지</param>
        /// <param name="HeaderBackImage">헤더영역 배경이미지</param>
        /// <param name="HeaderImage">헤더영역 그림</param>
        /// <param name="m_BgColor">배경색</param>
        public FrmWizard(bool m_ShowHeader, bool m_ShowStep, bool m_ShowLeftPicture, string Title, string HeaderTitle, string DescText1, string DescText2,
            string m_EndMessage, bool m_isModifyMode, Icon icon, Bitmap HeaderBackImage, Bitmap HeaderImage, System.Drawing.Color m_BgColor = new System.Drawing.Color(), Bitmap CompanyLogo = null, int InitWidth = 647, int initHeight=661)
        {
            InitializeComponent();
            iasm.Project.NormalizeForm(PanHeader, this.picIcon, this.lblTitle, this.lblDesc, this.lblDesc2, this.PanBottom, "", "", HorizontalAlignment.Left, 3, false, true, true);
            ShowHeader = m_ShowHeader;
            EndMessage = m_EndMessage;
            this.isModifyMode = m_isModifyMode;
            // A null argument keeps the image or icon set by InitializeComponent.
            if (icon != null) this.Icon = icon;
            if (HeaderBackImage != null) PanHeader.BackgroundImage = HeaderBackImage;
            if (HeaderImage != null) picIcon.Image = HeaderImage;
            this.Text = Title;
            lblTitle.Text = HeaderTitle;
            lblDesc.Text = DescText1;
            lblDesc2.Text = DescText2;
            if (CompanyLogo != null)
            {
                picCLogo.Image = CompanyLogo;
                picCLogo.Visible = true;
            }
            Width = InitWidth;
            ShowLeftPicture = m_ShowLeftPicture;
            PanLeft.Visible = ShowLeftPicture;


            BgColor = m_BgColor;
            // The parameter defaults to an empty Color, so leaving it out gives the system Control
            // color instead of an empty one.
            if (BgColor.IsEmpty) BgColor = System.Drawing.Color.FromKnownColor(KnownColor.Control);
            ShowStep = m_ShowStep;
            grpStep.Visible = ShowStep;
            int ExSpace = 0;
            if (!ShowHeader) ExSpace = -this.PanHeader.Height - 2;
            if (ShowStep)
            {
                this.Height = initHeight - ExSpace;
            }
            else
            {
                // Without the step strip the form is 110 pixels shorter; with the header shown,
                // ExSpace is 0, so 661 becomes 551.
                this.Height = initHeight - 110 - ExSpace;
            }
            BackColor = BgColor;
            // The step strip and bottom bar keep the Control color even when BgColor is different.
            grpStep.BackColor = PanBottom.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Control);
            // Lays out the fixed controls once; WizData is still empty here, so no step panel is
            // moved yet.
            FrmWizard_Resize(null, null);
        }
        /// <summary>
        /// 폼 로드
        /// </summary>
        private void FrmWizard_Load(object sender, EventArgs e)
        {
            // Steps are added between construction and Load, so this shows step 1 (Step starts at
            // 1) once all panels exist, then repeats the layout.
            MakeStep();
            FrmWizard_Resize(null, null);
        }
        /// <summary>
        /// 폼 로드 이후
        /// </summary>
        private void FrmWizard_Shown(object sender, EventArgs e)
        {
            /* NONE */
        }
        /// <summary>
        /// 폼 사이즈 변경
        /// </summary>
        private void FrmWizard_Resize(object sender, EventArgs e)
        {
            Rectangle r1 = this.ClientRectangle;
            // Puts the step strip directly above the bottom bar, so PanBottom must already be
            // placed.
            grpStep.Top = PanBottom.Top - grpStep.Height;
            picCLogo.Left = r1.Width - picCLogo.Width - 5;

            // Both divider lines span the client width minus the left margin taken on each side.
            grpLine2.Width = grpLine1.Width = r1.Width - (grpLine1.Left * 2);
            int ExtendSpcae = 6;
            // Buttons are right-aligned with 6-pixel gaps: Close is rightmost, then Next, then
            // Prev.
            btnClose.Left = r1.Width - btnClose.Width - ExtendSpcae;
            btnNext.Left = btnClose.Left - btnNext.Width - ExtendSpcae;
            btnPrev.Left = btnNext.Left - btnPrev.Width - ExtendSpcae;
            grpStep.Width = r1.Width - grpStep.Left * 2;
            stepControl1.Width = grpStep.Width;
            // The 6-pixel margin around the work area is kept only when both the header and the
            // left picture are shown; otherwise it is 0.
            if (!ShowHeader || !ShowLeftPicture) ExtendSpcae = 0;
            int Between_Left = ExtendSpcae;
            int useTop = 0;
            // Step panels start just below the header, for example header bottom 80 gives 80 + 1 +
            // 6 = 87.
            int usePanTop = PanHeader.Bottom + 1 + ExtendSpcae;
            int usePanHegiht =  90; ;
            if (!ShowHeader) usePanTop = ExtendSpcae;
            PanLeft.Top = usePanTop;
            if (ShowLeftPicture)
            {
                // Shifts the work area past the left picture, for example margin 6, PanLeft.Left 0
                // and width 150 give 6 + 150 + 0 + 3 = 159.
                Between_Left += PanLeft.Width + PanLeft.Left + 3;
            }

            // Despite its name this is the work-area width: client width 631 gives 631 - 159 - 6 =
            // 466.
            useTop = r1.Width - Between_Left - ExtendSpcae;
            if (ShowStep)
            {
                // The work area extends down to whichever bar sits below it: the step strip when
                // shown, otherwise the bottom bar.
                usePanHegiht = grpStep.Top - usePanTop;
            }
            else
            {
                usePanHegiht = PanBottom.Top - usePanTop;
            }
            m_MainAreaSize = new Size(useTop, usePanHegiht);
            // Hidden panels are sized too, so switching steps needs no fresh layout.
            for (int I = 0; I < WizData.Count; I++)
            {
                WizData[I].PanData.Left = Between_Left;
                WizData[I].PanData.Width = useTop;
                WizData[I].PanData.Top = usePanTop;
                WizData[I].PanData.Height = usePanHegiht;
            }
        }
        /// <summary>
        /// 폼 닫기
        /// </summary>
        private void FrmWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            /* NONE */
        }
        /// <summary>
        /// 폼 닫기
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // btnClose has DialogResult Cancel, and isCompleted stays false unless CheckStep
            // reached the last step.
            Close();
        }
        /// <summary>
        /// 이전버튼 클릭
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            // At step 1 this does nothing. The panel being left is not hidden; MakeStep brings the
            // earlier panel to the front instead.
            if (Step > 1)
            {
                Step--;
                MakeStep();
            }
        }
        /// <summary>
        /// 다음버튼 강제 서밋
        /// </summary>
        public void DoNext()
        {
            // Lets a step form advance itself, going through the same CheckNext validation as a
            // click.
            btnNext_Click(null, null);
        }
        /// <summary>
        /// 다음버튼 클릭
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            CheckStep();
        }
        /// <summary>
        /// 이벤트 정의
        /// </summary>
        public class FinishStepEventArgs : System.EventArgs
        {
            /// <summary>
            /// 결과
            /// </summary>
            public WizardResult WizRet;
            /// <summary>
            /// 폼
            /// </summary>
            public FrmWizardControl Frm;
            /// <summary>
            /// 스탭 리스트
            /// </summary>
            public WizardCustom Data;
            /// <summary>
            /// Carries the successful result, the step form and its WizData entry to FinishStep
            /// handlers.
            /// </summary>
            public FinishStepEventArgs(WizardResult m_WizRet, FrmWizardControl m_Frm, WizardCustom m_Data)
            {
                WizRet = m_WizRet;
                Frm = m_Frm;
                Data = m_Data;
            }
        }
        public delegate void FinishStepEventHandler(object sender, FinishStepEventArgs e);
        /// <summary>
        /// Raised only after the current step's CheckNext succeeds, before the wizard advances or
        /// closes.
        /// </summary>
        public event FinishStepEventHandler FinishStep;
        /// <summary>
        /// 이벤트 발생
        /// </summary>
        public void FireOnFinishStep(WizardResult WizRet, FrmWizardControl m_Frm, WizardCustom m_Data)
        {
            // With no subscribers nothing is raised.
            if (FinishStep != null)
            {
                FinishStep(this, new FinishStepEventArgs(WizRet, m_Frm, m_Data));
            }
        }
        /// <summary>
        /// 폼 추가
        /// </summary>
        /// <param name="KeyName">폼 식별자</param>
        /// <param name="StepTitle">왼쪽 스탭영역 제목</param>
        /// <param name="TargetForm">폼</param>
        /// <param name="TargetImageStep">스탭영역 아이콘 이미지</param>
        public void AddStep(string KeyName, string StepTitle, System.Windows.Forms.Form TargetForm, Image TargetImageStep)
        {
            WizardCustom wd = new WizardCustom();
            Panel TargetPanel = new Panel();
            TargetPanel.Name = "Pan_" + KeyName;
            TargetPanel.BackColor = this.BgColor;
            // Stays hidden until MakeStep shows it for its step.
            TargetPanel.Visible = false;

            // A Form must stop being top-level before it can be placed inside another control; it
            // then fills the panel without a border.
            TargetForm.TopLevel = false;
            TargetForm.FormBorderStyle = FormBorderStyle.None;
            TargetForm.Dock = DockStyle.Fill;
            TargetForm.BackColor = this.BgColor;
            TargetPanel.Controls.Add(TargetForm);
            // The embedded form is shown here, when it is added, not when its step is first
            // reached.
            TargetForm.Show();

            this.Controls.Add(TargetPanel);
            wd.PanData = TargetPanel;
            wd.KeyName = KeyName;
            wd.StepTitle = StepTitle;
            wd.TargetForm = TargetForm;
            wd.TargetImageStep = TargetImageStep;
            // WizData and LoadFlag share an index; an empty string means the step has not been
            // shown yet.
            WizData.Add(wd);
            LoadFlag.Add("");
            // Steps added without an image get no entry in stepControl1.
            if (TargetImageStep != null)
            {
                // The step strip receives a 55x55 scaled copy, while the left picture uses the
                // original image.
                Bitmap bmp = new Bitmap(TargetImageStep, new Size(55, 55));
                stepControl1.AddStep(bmp, KeyName);
            }
        }
        /// <summary>
        /// 폼 체크
        /// </summary>
        public bool HaveWizard(System.Windows.Forms.Form TargetForm)
        {
            // True only when the form is registered and its step has been shown at least once; the
            // search stops at the first match.
            bool ret = false;
            for (int I = 0; I < WizData.Count; I++)
            {
                if (WizData[I].TargetForm == TargetForm)
                {
                    if (LoadFlag[I] != "")
                        ret = true;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// 폼 가져오기
        /// </summary>
        /// <param name="KeyName">폼 식별자</param>
        /// <returns></returns>
        public Form GetWizardForm(string KeyName)
        {
            // Both the key and each stored KeyName pass through ToTrimLower before comparison. The
            // result is null for an unknown key or a step not yet shown.
            KeyName = KeyName.ToTrimLower();
            Form ret = null;
            for (int I = 0; I < WizData.Count; I++)
            {
                if (WizData[I].KeyName.ToTrimLower() == KeyName)
                {
                    if (LoadFlag[I] != "")
                        ret = WizData[I].TargetForm;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// 스탭을 생성
        /// </summary>
        private void MakeStep()
        {
            // With no steps registered, nothing is shown.
            if (WizData.Count <= 0) return;
            FrmWizard_Resize(null, null);
            // Step must lie in 1..WizData.Count, because it is used as a 1-based index.
            WizardCustom wd = WizData[Step - 1];
            // Moving the panel to child index 0 puts it in front of previously shown step panels,
            // which stay visible.
            this.Controls.SetChildIndex(wd.PanData, 0);
            wd.PanData.Visible = true;
            ImgLeft.Image = wd.TargetImageStep;
            lblLeft.Text = wd.StepTitle;
            bool Reload = false;
            // Reload is true when the step was shown before, for example when returning with Prev.
            if (LoadFlag[Step - 1] != "") Reload = true;
            ((FrmWizardControl)wd.TargetForm).MakeStep(Reload, isModifyMode);
            // The step strip follows Step only when it is shown.
            if (ShowStep) stepControl1.Step = Step;
            if (Step == 1)
            {
                btnPrev.Enabled = false;
            }
            else btnPrev.Enabled = true;
            // On the last step the Next button is drawn in SteelBlue to mark that it finishes the
            // wizard.
            if (Step == WizData.Count)
            {
                btnNext.ForeColor = System.Drawing.Color.SteelBlue;
            }
            else
            {
                btnNext.ForeColor = System.Drawing.Color.Black;
            }
            // Clears this step's result text, so a step that is revisited shows no result until it
            // passes CheckNext again.
            stepControl1.SetStepResult(Step, "");
            // Marked only after the form's MakeStep ran, so the first visit saw Reload false.
            LoadFlag[Step - 1] = "Loaded";

        }
        /// <summary>
        /// 다음영역으로 이동
        /// </summary>
        private void CheckStep()
        {
            if (WizData.Count <= 0) return;
            WizardCustom wd = WizData[Step - 1];
            // The bottom bar is disabled while the step validates, blocking further clicks; it is
            // re-enabled on both the failure and success paths.
            PanBottom.Enabled = false;
            // The default CheckNext returns success, so a step form that does not override it
            // always passes.
            WizardResult result = ((FrmWizardControl)wd.TargetForm).CheckNext();
            if (result.Success)
            {
                stepControl1.SetStepResult(Step, result.StepResultText);
            }
            else
            {
                PanBottom.Enabled = true;
                return;
            }
            // FinishStep handlers run while the bottom bar is still disabled.
            FireOnFinishStep(result, (FrmWizardControl)wd.TargetForm, wd);
            PanBottom.Enabled = true;
            // On the last step the end message is shown only if one was set; isCompleted is then
            // set and the form closes.
            if (Step == WizData.Count)
            {
                stepControl1.Invalidate();
                if (EndMessage != "")
                {
                    MessageBox.Show(EndMessage, "완료", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                isCompleted = true;
                Close();
            }
            else
            {
                // Moves to the next step, which is shown with its Reload flag taken from LoadFlag.
                Step++;
                MakeStep();
            }
        }
        /// <summary>
        /// 체크 상태에 따라 글꼴과 색상 설정
        /// </summary>
        public void SetCheckStatus(System.Windows.Forms.CheckBox chk)
        {
            // A checked box gets 10pt bold SteelBlue text and an unchecked one 9pt Silver text;
            // each call creates a new Font.
            if (chk.Checked)
            {
                chk.Font = new Font("나눔고딕", 10F, FontStyle.Bold);
                chk.ForeColor = System.Drawing.Color.SteelBlue;
            }
            else
            {
                chk.Font = new Font("나눔고딕", 9F);
                chk.ForeColor = System.Drawing.Color.Silver;
            }
        }
        /// <summary>
        /// 선택 상태에 따라 글꼴과 색상 설정
        /// </summary>
        public void SetCheckStatus(System.Windows.Forms.RadioButton rdo)
        {
            // Same styling as the CheckBox overload, except that unselected buttons use Gray
            // instead of Silver.
            if (rdo.Checked)
            {
                rdo.Font = new Font("나눔고딕", 10F, FontStyle.Bold);
                rdo.ForeColor = System.Drawing.Color.SteelBlue;
            }
            else
            {
                rdo.Font = new Font("나눔고딕", 9F);
                rdo.ForeColor = System.Drawing.Color.Gray;
            }
        }
    }
}
