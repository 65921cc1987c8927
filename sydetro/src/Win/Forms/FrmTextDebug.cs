/*
 * Two WinForms dialogs. FrmTextDebug shows text in a rich text box, adds one PropertyGrid tab for
 * each object passed in, and can dock a control supplied by the caller into a bottom panel.
 * FrmUpload hosts either its own designer uploader or one handed in by the caller. It passes
 * file-work requests to a callback after setting the target record number, and previews selected
 * files in an image viewer. Both forms lay out controls through resources, and FrmUpload also
 * positions them by hand in a Resize handler that Load calls once. FrmUpload's AnyChanged tells
 * the caller afterwards whether a save took place.
 */
using sydetro.Type;
using sydetro.Events;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace sydetro.Win.Forms
{
    #region 글씨 보여주기 폼
    /// <summary>
    /// Debug viewer. Its close behaviour depends on which constructor built it, because only the
    /// parameterless one turns on isHideMode.
    /// </summary>
    public class FrmTextDebug : Form
    {
        /// <summary>
        /// 숨기기/보여주기용 인지 체크
        /// </summary>
        bool isHideMode = false;

        /// <summary>
        /// 생성함수
        /// </summary>
        public FrmTextDebug()
        {
            // Designer controls must exist before anything else touches them. Hide mode makes
            // closing hide the window instead of disposing it, so this instance can be shown again
            // and filled later through Init.
            InitializeComponent();

            //폼 초기화
            this.isHideMode = true;
        }

        /// <summary>
        /// 생성시에 바로 초기화
        /// </summary>
        /// <param name="Caption"></param>
        /// <param name="InText"></param>
        public FrmTextDebug(string Caption, string InText, object[] m_DebugObjects = null, string[] m_ObjectTitle = null, Control BottomControl = null, int BottomHeight = 0)
        {
            // isHideMode stays false here, so closing this instance disposes it normally.
            InitializeComponent();

            //폼 초기화
            Init(Caption, InText, m_DebugObjects, m_ObjectTitle, BottomControl, BottomHeight);
        }

        /// <summary>
        /// 폼초기화
        /// </summary>
        /// <param name="Caption"></param>
        /// <param name="InText"></param>
        public void Init(string Caption, string InText, object[] m_DebugObjects = null, string[] m_ObjectTitle = null, Control BottomControl = null, int BottomHeight = 0)
        {
            //창제목/폼내용
            this.Text = Caption;
            // The caption becomes the window title and InText replaces the whole text box content.
            this.richTextBox1.Text = InText;

            //넘어온 디버깅객체와 이름
            DebugObjects = m_DebugObjects;
            // Kept in fields so the tab pages and their Tags keep pointing at the same objects.
            ObjectTitle = m_ObjectTitle;

            //넘어온 객체가 있는 경우
            if (DebugObjects != null)
            {
                // Each object gets one tab. When ObjectTitle is given it is read by the same
                // index, so it must be at least as long as DebugObjects. Without titles the tab
                // text is the object's ToString, so each element must be non-null.
                for (int i = 0; i < DebugObjects.Length; i++)
                {
                    //조회할 탭페이지
                    var newTabPage = new TabPage(DebugObjects[i].ToString());
                    if (ObjectTitle != null) newTabPage.Text = ObjectTitle[i];
                    // Tag keeps the inspected object on its tab, and the grid edits that same
                    // instance live.
                    newTabPage.Tag = DebugObjects[i];

                    //옵션그리드
                    System.Windows.Forms.PropertyGrid teOption = new System.Windows.Forms.PropertyGrid();
                    teOption.Dock = System.Windows.Forms.DockStyle.Fill;
                    teOption.SelectedObject = DebugObjects[i];
                    newTabPage.Controls.Add(teOption);

                    //디버깅창 보여주기
                    tabControl1.TabPages.Add(newTabPage);
                }

                //첫번째 탭페이지 보여주기
                tabControl1.SelectedIndex = 0;
                tabControl1.Top = 0;
                tabControl1.Width = 400;
                tabControl1.Visible = true;
                // The window is widened to 900 only when there are objects to inspect.
                this.Width = 900;

            }

            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;

            //맨 아래 컨트롤(Bottom)이 넘어온 경우
            if (BottomControl != null)
            {
                //하단에 부착하고 보여주기
                BottomControl.Dock = DockStyle.Fill;
                // The bottom panel and its full-screen button become visible only when a bottom
                // control is supplied. The button's handler shows DebugBottom, so without content
                // it would open an empty panel.
                this.DebugBottom.Visible = true;
                this.DebugBottom.Controls.Add(BottomControl);
                this.btnDownFull.Visible = true;
            }

            //아래쪽 영역 강제 높이 변경
            if (BottomHeight != 0)
            {
                // BottomHeight is added to the current height. For example, a 400 px tall form
                // with BottomHeight 250 becomes 650 px; a negative value shrinks it, and 0 skips
                // this step.
                this.Size = new Size(this.Width, this.Height + BottomHeight);
            }
        }

        /// <summary>
        /// Load runs the Resize handler once, so any layout placed there also applies when the form
        /// first appears.
        /// </summary>
        private void FrmTextDebug_Load(object sender, EventArgs e)
        {
            //크기조정
            this.FrmTextDebug_Resize(null, null);
        }

        /// <summary>
        /// 화면의 크기변경
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmTextDebug_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 데이터테이블/목록 객체에 사용할 데이터
        /// </summary>
        object[] DebugObjects = null;

        /// <summary>
        /// 디버깅객체별 이름
        /// </summary>
        string[] ObjectTitle = null;

        /// <summary>
        /// 디버깅 폼 종료시 숨김처리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmTextDebug_FormClosing(object sender, FormClosingEventArgs e)
        {
            // In hide mode the close is cancelled and the window only hidden, so the instance, its
            // text and its tabs stay alive for reuse.
            if (this.isHideMode)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        /// <summary>
        /// 화면 닫기버튼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so in hide mode this button hides the form rather than
            // disposing it.
            this.Close();
        }

        /// <summary>
        /// 전체화면
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpFull_Click(object sender, EventArgs e)
        {
            // Passes the text box itself, not a copy of its text, with a maximized window state.
            sydetro.iasm.Forms.ShowFullWindow("전체화면조회", this.richTextBox1, FormWindowState.Maximized, true);
        }

        /// <summary>
        /// 전체화면
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDownFull_Click(object sender, EventArgs e)
        {
            sydetro.iasm.Forms.ShowFullWindow("전체화면조회", this.DebugBottom, FormWindowState.Maximized, true);
        }

        #region 디자이너 코드
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Panel PanBottom;
        private Tool.UI.ButtonEx btnClose;
        private Tool.UI.PanelEx DebugBottom;
        private Tool.UI.ButtonEx btnDownFull;
        private System.Windows.Forms.Label label1;
        private Tool.UI.ButtonEx btnUpFull;

        /// <summary>
        /// 디자이너 구성요소
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes, docking and texts come from the form's resource file through ApplyResources.
        /// CancelButton is btnClose, so Escape takes the same close path as the button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTextDebug));
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.PanBottom = new System.Windows.Forms.Panel();
            this.btnClose = new Tool.UI.ButtonEx();
            this.DebugBottom = new Tool.UI.PanelEx();
            this.btnUpFull = new Tool.UI.ButtonEx();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDownFull = new Tool.UI.ButtonEx();
            this.PanBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            resources.ApplyResources(this.richTextBox1, "richTextBox1");
            this.richTextBox1.Name = "richTextBox1";
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // PanBottom
            // 
            this.PanBottom.Controls.Add(this.btnDownFull);
            this.PanBottom.Controls.Add(this.label1);
            this.PanBottom.Controls.Add(this.btnUpFull);
            this.PanBottom.Controls.Add(this.btnClose);
            resources.ApplyResources(this.PanBottom, "PanBottom");
            this.PanBottom.Name = "PanBottom";
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = Properties.Resources.btn_backlong;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // DebugBottom
            // 
            resources.ApplyResources(this.DebugBottom, "DebugBottom");
            this.DebugBottom.BorderSetType = PanelBorderSetType.None;
            this.DebugBottom.DoubleBuffering = true;
            this.DebugBottom.Effect = ImageEffect.None;
            this.DebugBottom.FocusAble = false;
            this.DebugBottom.HueRotateStep = 5;
            this.DebugBottom.HueRotateTimer = 100;
            this.DebugBottom.IgnoreSetFocus = false;
            this.DebugBottom.ImageBottomPixel = 1;
            this.DebugBottom.ImageLeftMargin = 0;
            this.DebugBottom.ImageRightPixel = 1;
            this.DebugBottom.ImageSizeFixed = false;
            this.DebugBottom.ImageTopMargin = 0;
            this.DebugBottom.MouseScroll = false;
            this.DebugBottom.Name = "DebugBottom";
            this.DebugBottom.PrintBackColor = System.Drawing.Color.White;
            this.DebugBottom.PrintLike = false;
            this.DebugBottom.RightUnderText = "";
            this.DebugBottom.ScrollPosition = new System.Drawing.Point(0, 0);
            this.DebugBottom.UseAntialias = false;
            // 
            // btnUpFull
            // 
            this.btnUpFull.BackgroundImage = Properties.Resources.btn_backlong;
            resources.ApplyResources(this.btnUpFull, "btnUpFull");
            this.btnUpFull.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnUpFull.Name = "btnUpFull";
            this.btnUpFull.UseVisualStyleBackColor = true;
            this.btnUpFull.Click += new System.EventHandler(this.btnUpFull_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnDownFull
            // 
            this.btnDownFull.BackgroundImage = Properties.Resources.btn_backlong;
            resources.ApplyResources(this.btnDownFull, "btnDownFull");
            this.btnDownFull.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDownFull.Name = "btnDownFull";
            this.btnDownFull.UseVisualStyleBackColor = true;
            this.btnDownFull.Click += new System.EventHandler(this.btnDownFull_Click);
            // 
            // FrmTextDebug
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.DebugBottom);
            this.Controls.Add(this.PanBottom);
            this.Name = "FrmTextDebug";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmTextDebug_FormClosing);
            this.Load += new System.EventHandler(this.FrmTextDebug_Load);
            this.Resize += new System.EventHandler(this.FrmTextDebug_Resize);
            this.PanBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
    #endregion

    #region 파일업로드 화면
    /// <summary>
    /// Attachment dialog. It works either with its own uploader1 or with an external Uploader that
    /// is placed over it and takes its role.
    /// </summary>
    public class FrmUpload : Form
    {
        // 업로드시 필요한 사항------------------------------------------------
        /// <summary>
        /// 대상테이블명
        /// </summary>
        string TargetTable = "";

        /// <summary>
        /// 대상테이블명(한글명)
        /// </summary>
        string TargetTableDisplay = "";

        /// <summary>
        /// 대상테이블 레코드번호
        /// </summary>
        int TargetRecordNo = -1;

        /// <summary>
        /// 대상테이블 모드번호
        /// </summary>
        string ModeNo = "";

        /// <summary>
        /// 업로드 이넘타입
        /// </summary>
        string GubunData = "";

        /// <summary>
        /// 웹연계를 위한 기반폴더
        /// </summary>
        string NetSystemDomain = "";

        string NetSystemDomainPure = "";

        /// <summary>
        /// 업로드사이트 구분키
        /// </summary>
        string SiteKey = "";

        // 업로드시 필요한 사항------------------------------------------------

        /// <summary>
        /// 중간에 저장/삭제가 발생한 경우
        /// </summary>
        public bool AnyChanged = false;

        /// <summary>
        /// 캐쉬폴더
        /// </summary>
        private string CachePath;

        /// <summary>
        /// 각종 파일연동을 위한 콜백함수
        /// </summary>
        private Action<Form, NeedFileWorkEventArgs> callFunc = null;

        /// <summary>
        /// 외부에서 넘어온 업로더 객체
        /// </summary>
        private Tool.UI.Uploader m_pUploader = null;

        /// <summary>
        /// 생성자
        /// </summary>
        public FrmUpload(Image TitleBg, Action<Form, NeedFileWorkEventArgs> OnNeedFileWork, string _SiteKey, string _NetSystemDomain, string _AppCachePath, string _TargetTable, string _TargetTableDisplay, int _TargetRecordNo, string _ModeNo, string _GubunData, Tool.UI.Uploader pUploader = null)
        {
            // Designer controls are created first because the header setup and the uploader
            // settings below use them.
            InitializeComponent();

            //우측위 상단 타이들 공간 초기화
            sydetro.iasm.Project.NormalizeForm(this.PanHeader, this.picIcon, this.lblTitle, this.lblDesc, null, null, "", "", HorizontalAlignment.Left, 3, false, true, true);

            TargetTable = _TargetTable;
            TargetTableDisplay = _TargetTableDisplay;
            // TargetRecordNo is the value stamped onto every file-work request in
            // uploader1_NeedFileWork.
            TargetRecordNo = _TargetRecordNo;
            ModeNo = _ModeNo;
            GubunData = _GubunData;

            //응답함수 등록
            this.callFunc = OnNeedFileWork;

            // The cache path is also passed to uploader1 a few lines below.
            CachePath = _AppCachePath;
            SiteKey = _SiteKey;

            this.m_pUploader = pUploader;

            NetSystemDomain = _NetSystemDomain;
            NetSystemDomainPure = NetSystemDomain.RemoveLeft("http://").RemoveRight("/");

            //파일업로드
            uploader1.Gubun = GubunData;
            // The uploader gets its category and cache folder before LoadData runs, so loading
            // already sees them.
            uploader1.CachePath = CachePath;

            //상단 탑이미지
            if (TitleBg != null) this.PanHeader.BackgroundImage = TitleBg;
            // The built-in uploader is set to new-entry mode before its data is loaded.
            uploader1.Mode = DBWriteMode.NEW;

            //바로 해당파일 불러오기
            uploader1.LoadData(0, "");

            //이미지 보여주기
            imageViewer1.BackColor = Color.White;

            // With an external uploader, its preview requests go to this form's image viewer, and
            // it is added on top while uploader1 is hidden. Resize then copies uploader1's bounds
            // onto it, so it sits in the same place.
            if (this.m_pUploader != null)
            {
                this.m_pUploader.NeedImageViewer += new Events.NeedImageViewerEventHandler(this.uploader1_NeedImageViewer);

                this.Controls.Add(this.m_pUploader);
                this.uploader1.Visible = false;
            }
        }

        private void FrmUpload_Load(object sender, EventArgs e)
        {
            // Selects the first entry in whichever uploader is active, which fires its preview
            // into the image viewer.
            if (this.m_pUploader != null)
            {
                this.m_pUploader.SelectFirst();
            }
            else
            {
                uploader1.SelectFirst();
            }

            // Lays out the form once on Load, before any user resize.
            this.FrmUpload_Resize(null, null);
        }

        /// <summary>
        /// 폼을 보여주는 시점
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmUpload_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 화면이 종료되는 시점
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmUpload_FormClosing(object sender, FormClosingEventArgs e)
        {
            //폼닫기 전에 해제
            if (this.m_pUploader != null)
            {
                // Removing with a new delegate works because removal matches by target and method.
                // Taking the external uploader out of Controls keeps it from being disposed along
                // with this form and detaches it from this form's viewer.
                this.m_pUploader.NeedImageViewer -= new Events.NeedImageViewerEventHandler(this.uploader1_NeedImageViewer);

                this.Controls.Remove(this.m_pUploader);
            }
        }

        /// <summary>
        /// Lays out from the bottom up. For example, with an 800x600 client area and 30 px buttons,
        /// the buttons sit at Top 565, the separator at 550, the uploader stretches down to 543,
        /// and the image viewer is 460 px wide starting at x=326.
        /// </summary>
        private void FrmUpload_Resize(object sender, EventArgs e)
        {
            //리사이징
            var c = this.ClientRectangle;

            this.btnSave.Left = 5;
            this.btnClose.Left = c.Width - this.btnClose.Width - 5;
            // Save and Close share one row 5 px above the bottom edge, and the separator and
            // uploader height below are derived from it.
            this.btnSave.Top = this.btnClose.Top = c.Height - this.btnSave.Height - 5;
            this.grpLine2.Top = this.btnSave.Top - 15;
            this.uploader1.Height = this.grpLine2.Top - this.uploader1.Top - 7;
            this.uploader1.Width = 300;

            if (this.m_pUploader != null)
            {
                // The external uploader mirrors uploader1's bounds, so the hidden designer control
                // acts as its layout placeholder.
                this.m_pUploader.Location = this.uploader1.Location;
                this.m_pUploader.Size = this.uploader1.Size;
            }

            imageViewer1.Top = this.uploader1.Top;
            imageViewer1.Height = this.uploader1.Height;
            this.imageViewer1.Width = c.Width - uploader1.Width - 40;
            this.imageViewer1.Left = c.Width - imageViewer1.Width - 14;
            this.lblimageViewer1.Left = imageViewer1.Left + 3;
            this.lblTarget.Left = c.Width - this.lblTarget.Width - 4;

            this.lblCommMessage.Left = this.btnSave.Width + 10;
            this.lblCommMessage.Top = this.btnSave.Top;
            // The message label spans the gap between the buttons. With an 800 px client and 100
            // px buttons it starts at x=110 and is 570 px wide.
            this.lblCommMessage.Width = c.Width - this.btnSave.Width * 2 - 30;
            // The separator keeps equal margins on both sides, equal to its own Left.
            this.grpLine2.Width = c.Width - this.grpLine2.Left * 2;
        }

        /// <summary>
        /// 저장
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // With an external uploader no upload happens in this form. Save only sets AnyChanged
            // and closes.
            if (this.m_pUploader != null)
            {
                //중간에 변경됨
                AnyChanged = true;

                this.Close();
            }
            else
            {
                // UploadFiles returns a count. Only a positive count sets AnyChanged and shows the
                // confirmation; a count of zero closes silently and leaves AnyChanged false.
                if (uploader1.UploadFiles() > 0)
                {
                    AnyChanged = true;

                    //저장 성공함
                    MessageBox.Show("파일이 저장되었습니다.", "저장완료", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    this.Close();
                }
                else
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// 닫기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 파일작업 요청
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uploader1_NeedFileWork(object sender, sydetro.Events.NeedFileWorkEventArgs e)
        {
            // The record number from the constructor overwrites whatever the uploader set. The
            // callback then receives this form and the same event arguments.
            e.RecordNo = TargetRecordNo;

            // With no callback the request is dropped and the event arguments remain as set here.
            if (callFunc != null) callFunc.Invoke(this, e);
        }

        /// <summary>
        /// 미리보기 이미지
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uploader1_NeedImageViewer(object sender, sydetro.Events.NeedImageViewerEventArgs e)
        {
            // An empty file name means nothing is selected, so the viewer unloads its image and
            // repaints instead of loading.
            if (e.FileName == "")
            {
                this.imageViewer1.UnLoadImage(true);
                this.imageViewer1.Refresh();
            }
            else
            {
                this.imageViewer1.LoadImage(e.FileName);
            }
        }

        #region 디자이너 코드
        private System.Windows.Forms.Panel PanHeader;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblDesc;
        private Tool.UI.ButtonEx btnSave;
        private Tool.UI.Uploader uploader1;
        private Tool.UI.ButtonEx btnClose;
        private System.Windows.Forms.Label lblTarget;
        private System.Windows.Forms.Label lblCommMessage;
        private Tool.UI.imageViewer imageViewer1;
        private Tool.UI.LabelEx lblItem1;
        private Tool.UI.LabelEx lblimageViewer1;
        private System.Windows.Forms.GroupBox grpLine2;

        /// <summary>
        /// 디자이너 구성요소
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer uploader's NeedFileWork and NeedImageViewer events are wired here.
        /// CancelButton makes Escape close the form, and KeyPreview lets the form see keys before
        /// its child controls do.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpload));
            sydetro.Type.imgContolStruct imgContolStruct1 = new sydetro.Type.imgContolStruct();
            this.lblCommMessage = new System.Windows.Forms.Label();
            this.uploader1 = new Tool.UI.Uploader();
            this.imageViewer1 = new Tool.UI.imageViewer();
            this.btnClose = new Tool.UI.ButtonEx();
            this.btnSave = new Tool.UI.ButtonEx();
            this.PanHeader = new System.Windows.Forms.Panel();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblTarget = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.lblItem1 = new Tool.UI.LabelEx();
            this.lblimageViewer1 = new Tool.UI.LabelEx();
            this.grpLine2 = new System.Windows.Forms.GroupBox();
            this.PanHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCommMessage
            // 
            this.lblCommMessage.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.lblCommMessage, "lblCommMessage");
            this.lblCommMessage.Name = "lblCommMessage";
            // 
            // uploader1
            // 
            this.uploader1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.uploader1.CachePath = "";
            this.uploader1.FileUse = UploadFileUse.None;
            resources.ApplyResources(this.uploader1, "uploader1");
            this.uploader1.Gubun = "";
            this.uploader1.Mode = DBWriteMode.NEW;
            this.uploader1.ModeNo = "";
            this.uploader1.Name = "uploader1";
            this.uploader1.SiteKey = "";
            this.uploader1.TargetRecordNo = 0;
            this.uploader1.TargetTable = "";
            this.uploader1.NeedFileWork += new sydetro.Events.NeedFileWorkEventHandler(this.uploader1_NeedFileWork);
            this.uploader1.NeedImageViewer += new sydetro.Events.NeedImageViewerEventHandler(this.uploader1_NeedImageViewer);
            // 
            // imageViewer1
            // 
            this.imageViewer1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.imageViewer1.BorderColor = System.Drawing.Color.Silver;
            this.imageViewer1.BorderSize = 0;
            this.imageViewer1.Cursor = System.Windows.Forms.Cursors.Cross;
            resources.ApplyResources(this.imageViewer1, "imageViewer1");
            this.imageViewer1.imageControlSource = imgContolStruct1;
            this.imageViewer1.imgLoadStatus = ImageLoadStatus.None;
            this.imageViewer1.IsFitToScreenMode = false;
            this.imageViewer1.isFullWindow = false;
            this.imageViewer1.LoadImgThread = true;
            this.imageViewer1.Name = "imageViewer1";
            this.imageViewer1.PreventDraw = false;
            this.imageViewer1.RullerUnit = 1D;
            this.imageViewer1.ShowRuller = false;
            this.imageViewer1.SizeMode = ImageSizeMode.Normal;
            this.imageViewer1.ZoomFactor = 1F;
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = Properties.Resources.btn_backlong;
            this.btnClose.ButtonImage = Properties.Resources.btn_close;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImage = Properties.Resources.btn_backlong;
            this.btnSave.ButtonImage = Properties.Resources.btn_save;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // PanHeader
            // 
            this.PanHeader.BackgroundImage = Properties.Resources.defaultlibrary;
            this.PanHeader.Controls.Add(this.picIcon);
            this.PanHeader.Controls.Add(this.lblTarget);
            this.PanHeader.Controls.Add(this.lblTitle);
            this.PanHeader.Controls.Add(this.lblDesc);
            resources.ApplyResources(this.PanHeader, "PanHeader");
            this.PanHeader.Name = "PanHeader";
            // 
            // picIcon
            // 
            this.picIcon.BackColor = System.Drawing.Color.Transparent;
            this.picIcon.Image = Properties.Resources.btn_attach;
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
            // 
            // lblTarget
            // 
            resources.ApplyResources(this.lblTarget, "lblTarget");
            this.lblTarget.BackColor = System.Drawing.Color.Transparent;
            this.lblTarget.ForeColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.lblTarget.Name = "lblTarget";
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            // 
            // lblDesc
            // 
            resources.ApplyResources(this.lblDesc, "lblDesc");
            this.lblDesc.BackColor = System.Drawing.Color.Transparent;
            this.lblDesc.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDesc.Name = "lblDesc";
            // 
            // lblItem1
            // 
            this.lblItem1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblItem1, "lblItem1");
            this.lblItem1.ForeColor = System.Drawing.Color.White;
            this.lblItem1.ImageBottomPixel = 1;
            this.lblItem1.ImageBullet = Properties.Resources.btn_title;
            this.lblItem1.ImageRightPixel = 1;
            this.lblItem1.Mode = LabelMode.Bullet;
            this.lblItem1.Name = "lblItem1";
            // 
            // lblimageViewer1
            // 
            this.lblimageViewer1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblimageViewer1, "lblimageViewer1");
            this.lblimageViewer1.ForeColor = System.Drawing.Color.White;
            this.lblimageViewer1.ImageBottomPixel = 1;
            this.lblimageViewer1.ImageBullet = Properties.Resources.btn_title;
            this.lblimageViewer1.ImageRightPixel = 1;
            this.lblimageViewer1.Mode = LabelMode.Bullet;
            this.lblimageViewer1.Name = "lblimageViewer1";
            // 
            // grpLine2
            // 
            resources.ApplyResources(this.grpLine2, "grpLine2");
            this.grpLine2.Name = "grpLine2";
            this.grpLine2.TabStop = false;
            // 
            // FrmUpload
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.lblimageViewer1);
            this.Controls.Add(this.lblItem1);
            this.Controls.Add(this.imageViewer1);
            this.Controls.Add(this.lblCommMessage);
            this.Controls.Add(this.uploader1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpLine2);
            this.Controls.Add(this.PanHeader);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.Name = "FrmUpload";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmUpload_FormClosing);
            this.Load += new System.EventHandler(this.FrmUpload_Load);
            this.Shown += new System.EventHandler(this.FrmUpload_Shown);
            this.Resize += new System.EventHandler(this.FrmUpload_Resize);
            this.PanHeader.ResumeLayout(false);
            this.PanHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
    #endregion
}
