/*
 * Shows a window that tells the user a server job is under way, using the title, start and end
 * times, description and URL held in a ServerWorkData. The constructor draws the first view, and
 * Shown starts a one-second timer. Each tick redraws the countdown through ShowData, and every
 * sixtieth tick fetches fresh data from TargetUrl. The window then either closes with Abort once
 * the server reports no job, or redraws the full page when the notice has changed. The fields
 * data, LastOver and autoRegCount are shared between the timer and ShowData.
 */
namespace sydetro.Base.Forms
{
    using sydetro;
    using sydetro.Type;
    using sydetro.Win.Tool.UI;
    using System;
    using System.IO;
    using System.Windows.Forms;

    public class FrmServerWork : Form
    {
        /// <summary>
        /// Timer ticks counted since the last server poll; it is reset to 0 when the window is
        /// shown and after each poll.
        /// </summary>
        private int autoRegCount = 0;
        private ServerWorkData data;
        /// <summary>
        /// Whether the previous ShowData call found the end time already past; a change in this
        /// value forces the browser page to be rebuilt.
        /// </summary>
        private bool LastOver = false;
        public Label lblTitle;
        private PictureBox picIcon;
        public Label lblTime;
        private ButtonEx btnClose;
        private PanelD PanHeader;
        public Label label2;
        private PanelD PanBottom;
        private WebBrowser HtmlDesc;
        private System.Windows.Forms.Timer TimerRefresh;
        private System.ComponentModel.IContainer components = null;

        public FrmServerWork(ServerWorkData _data)
        {
            this.InitializeComponent();
            // OK is the default result, so closing the window any other way than the Abort path
            // reports OK to the caller.
            base.DialogResult = DialogResult.OK;
            this.data = _data;
            // The page is drawn in full once here so the browser has content before the timer
            // starts.
            this.ShowData(true);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        private void FrmServerWork_Load(object sender, EventArgs e)
        {
            this.FrmServerWork_Resize(null, null);
        }

        /// <summary>
        /// Fills the space between the header panel and the bottom panel with the browser and keeps
        /// the close button 5 pixels from the right edge.
        /// </summary>
        private void FrmServerWork_Resize(object sender, EventArgs e)
        {
            int butt = this.ClientRectangle.Width;
            btnClose.Left = butt - btnClose.Width-5;
            HtmlDesc.Left = 0;
            HtmlDesc.Top = (int)PanHeader.Bottom;
            HtmlDesc.Width = (int)butt + 16;
            HtmlDesc.Height= (int)PanBottom.Top-HtmlDesc.Top;
        }

        private void FrmServerWork_Shown(object sender, EventArgs e)
        {
            // The count restarts when the window is shown, so the first poll comes after 60 ticks
            // of the 1000 ms timer, about one minute.
            this.autoRegCount = 0;
            this.TimerRefresh.Enabled = true;
        }

        /// <summary>
        /// Builds "MM.dd(weekday) time" and removes the literal "00초" and "00분" pieces from the
        /// short time text.
        /// </summary>
        public string MakeTimeString(DateTime source)
        {
            return source.Month.ToString("00") + "." + source.Day.ToString("00") + "(" + ExtensionDateTime.ToWeekHan(source.DayOfWeek, true) + ") " +ExtensionString.ReplaceEx(ExtensionString.ReplaceEx( source.ToShortTimeString(),"00초","",false),"00분","",false);

            
        }

        /// <summary>
        /// The time label is updated on every call, but the browser text is replaced only when
        /// refreshAll is true or the overdue state flips. This keeps the page from reloading every
        /// second.
        /// </summary>
        public void ShowData(bool refreshAll)
        {
            TimeSpan spantime = this.data.EndTime.Subtract(DateTime.Now);
            TimeSpan dospantime = this.data.EndTime.Subtract(this.data.StartTime);
            this.lblTitle.Text = this.data.Title;
            bool isOver = false;
            StringWriter timeDesc = new StringWriter();
            // A negative remaining span means the end time has passed, so the overdue wording is
            // used.
            if (spantime.TotalSeconds < 0.0)
            {
                this.lblTime.Text = "서버 작업이 현재 다소 지연되고 있습니다.";
                timeDesc.Write("작업 시간은 " + MakeTimeString(this.data.StartTime) + " 부터 " + MakeTimeString(this.data.EndTime) + " 까지로 예상되어 있었으나<br>현재 <span style=\"color:red;font-weight:bold;\"> 다소 지연</span>되고 있습니다.<br>");
                timeDesc.Write("<span style='text-align:right;color:gray;font-weight:bold;'>작업을 빨리 끝내기 위해 노력하고 있습니다. 잠시만 기다려 주시기 바랍니다.</span><br>");
                isOver = true;
            }
            else
            {
                this.lblTime.Text = "서버 작업 완료까지 대략 " + spantime.ToPeriodString(false, true) + " 남았습니다.";
                timeDesc.Write("작업 시간은" + MakeTimeString(this.data.StartTime) + " 부터 " + MakeTimeString(this.data.EndTime) + " 까지 예상되어 있습니다.<br>");
                timeDesc.Write("<span style='text-align:right;color:gray;font-weight:bold;'>완료 시간까지 잠시만 기다려 주시기 바랍니다.</span><br>");
            }

            if (LastOver != isOver)
            {
                refreshAll = true;
            }

            LastOver = isOver;
            string body=data.Desc;
            // Plain-text descriptions that contain no "<br" get each CRLF or LF turned into <br/>.
            // Text that already contains "<br" is treated as HTML and left alone.
            if (body.indexOfEx("<br") < 0) body= body.Replace("\r\n", "\n").Replace("\n", "<br/>");

            // The "{timedesc}" placeholder in the description takes the time sentence built above.
            body = body.ReplaceEx("{timedesc}", ExtensionObject.ToTrim(timeDesc, ""), false);

            string header = "<div style=\"font-size:13px;font-family: 'NanumGothic', '나눔고딕','NanumGothicWeb', '맑은 고딕', 'Malgun Gothic', Dotum;line-height:140%;\">";
            string footer = "</div>";
            if (refreshAll) this.HtmlDesc.DocumentText = header+ body+ footer;
        }

        /// <summary>
        /// The timer is turned off while the tick runs, so the blocking network call and message
        /// boxes cannot cause ticks to stack up. It is turned back on at the end.
        /// </summary>
        private void TimerRefresh_Tick(object sender, EventArgs e)
        {
            bool refreshAll = false;
            this.TimerRefresh.Enabled = false;
            this.autoRegCount++;
            if (this.autoRegCount == 60)
            {
                this.autoRegCount = 0;
                // The old start, end, title and description are saved before data is replaced, so
                // the fresh copy can be compared with them.
                DateTime dot1 = this.data.StartTime;
                DateTime dot2 = this.data.EndTime;
                string ss = this.data.Title;
                string ss2 = this.data.Desc;
                this.data = iasm.Net.GetServerWorkData(this.data.TargetUrl, 5);
                if (!this.data.HaveData)
                {
                    // When no job is returned and there is no error message, the work is taken as
                    // finished: a notice shows and the window closes with Abort. With an error
                    // message, nothing happens here.
                    if (this.data.DevErrorMessage == "")
                    {
                        MessageBoxEx.Show(iasm.Module.GetIasmResource("__IAS_0002", "서버 작업이 완료 되었습니다. 프로그램을 구동 합니다. 기다려 주셔서 감사합니다.", "", "", ""), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, 5000, "", "", "", "", "", "", "");
                        base.DialogResult = DialogResult.Abort;
                        base.Close();
                        return;
                    }
                }
                else {
                    // A new notice is announced and the page rebuilt when the start date, end date
                    // or title differs, or the description differs.
                    if ((!(iasm.Compair.isSameDate(dot1, this.data.StartTime) && iasm.Compair.isSameDate(dot2, this.data.EndTime) && (ss == this.data.Title)) || (ss2 != this.data.Desc)))
                    {
                        MessageBoxEx.Show(iasm.Module.GetIasmResource("__IAS_0003", "서버에서 작업사항에 대해 신규로 재공지 되었습니다. 내용을 다시 확인하시기 바랍니다.", "", "", ""), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, 5000, "", "", "", "", "", "", "");
                        refreshAll = true;
                    }

                }
            }
            this.ShowData(refreshAll);
            this.TimerRefresh.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources;
            resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmServerWork));
            HtmlDesc = new System.Windows.Forms.WebBrowser();
            TimerRefresh = new System.Windows.Forms.Timer(components);
            PanBottom = new sydetro.Win.Tool.UI.PanelD();
            btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            label2 = new System.Windows.Forms.Label();
            PanHeader = new sydetro.Win.Tool.UI.PanelD();
            picIcon = new System.Windows.Forms.PictureBox();
            lblTitle = new System.Windows.Forms.Label();
            lblTime = new System.Windows.Forms.Label();
            PanBottom.SuspendLayout();
            PanHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(picIcon)).BeginInit();
            SuspendLayout();
            // 
            // HtmlDesc
            // 
            resources.ApplyResources(HtmlDesc, "HtmlDesc");
            HtmlDesc.Name = "HtmlDesc";
            // 
            // TimerRefresh
            // 
            TimerRefresh.Interval = 1000;
            TimerRefresh.Tick += new System.EventHandler(TimerRefresh_Tick);
            // 
            // PanBottom
            // 
            resources.ApplyResources(PanBottom, "PanBottom");
            PanBottom.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            PanBottom.Controls.Add(btnClose);
            PanBottom.Controls.Add(label2);
            PanBottom.DoubleBuffering = true;
            PanBottom.FocusAble = false;
            PanBottom.Name = "PanBottom";
            // 
            // btnClose
            // 
            btnClose.BackgroundImage = sydetro.Properties.Resources.btn_backlong;
            btnClose.ButtonImage = sydetro.Properties.Resources.btn_closes;
            resources.ApplyResources(btnClose, "btnClose");
            btnClose.Name = "btnClose";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.ForeColor = System.Drawing.Color.CadetBlue;
            label2.Name = "label2";
            // 
            // PanHeader
            // 
            PanHeader.BackgroundImage = sydetro.Properties.Resources.defaultlibrary;
            resources.ApplyResources(PanHeader, "PanHeader");
            PanHeader.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            PanHeader.Controls.Add(picIcon);
            PanHeader.Controls.Add(lblTitle);
            PanHeader.Controls.Add(lblTime);
            PanHeader.DoubleBuffering = true;
            PanHeader.FocusAble = false;
            PanHeader.Name = "PanHeader";
            // 
            // picIcon
            // 
            picIcon.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(picIcon, "picIcon");
            picIcon.Name = "picIcon";
            picIcon.TabStop = false;
            // 
            // lblTitle
            // 
            resources.ApplyResources(lblTitle, "lblTitle");
            lblTitle.BackColor = System.Drawing.Color.Transparent;
            lblTitle.ForeColor = System.Drawing.Color.White;
            lblTitle.Name = "lblTitle";
            // 
            // lblTime
            // 
            resources.ApplyResources(lblTime, "lblTime");
            lblTime.BackColor = System.Drawing.Color.Transparent;
            lblTime.ForeColor = System.Drawing.Color.Yellow;
            lblTime.Name = "lblTime";
            // 
            // FrmServerWork
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(HtmlDesc);
            Controls.Add(PanBottom);
            Controls.Add(PanHeader);
            Name = "FrmServerWork";
            TopMost = true;
            Load += new System.EventHandler(FrmServerWork_Load);
            Shown += new System.EventHandler(FrmServerWork_Shown);
            Resize += new System.EventHandler(FrmServerWork_Resize);
            PanBottom.ResumeLayout(false);
            PanBottom.PerformLayout();
            PanHeader.ResumeLayout(false);
            PanHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(picIcon)).EndInit();
            ResumeLayout(false);

        }
    }
}
