/*
 * Shows a dialog that lists the entries in Historys, newest first, and shows the details of
 * whichever row is selected. Load fills the list once and selects the first row. Selection changes
 * then fill the version, date, title and description controls. CheckListVersion enables Prev and
 * Next from the selected row's position, and it runs after every selection change, click and focus
 * loss. Prev and Next move the selection by one row. The Remaining Jobs button stays visible only
 * while HistoryRemain has non-blank text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using sydetro.Type;
using sydetro.Win.Tool.UI;
using System.IO;
using sydetro.Properties;


namespace sydetro.Win.Forms
{
    /// <summary>
    /// 버전 변경 이력을 보여주는 화면
    /// </summary>
    public partial class FrmVersionNotice : Form
    {
        /// <summary>
        /// 매뉴 식별 ID
        /// </summary>
        public string MENUID
        {
            get
            {
                return MenuID;
            }
        }
        /// <summary>
        /// 매뉴 타이틀
        /// </summary>
        public string MENUTITLE
        {
            get
            {
                return MenuTitle;
            }
        }
        /// <summary>
        /// 매뉴의 설명
        /// </summary>
        public string MENUDESC
        {
            get
            {
                return MenuDesc;
            }
        }

        /// <summary>
        /// Fixed values for MENUID, MENUTITLE and MENUDESC, which only expose them through getters,
        /// so they cannot be changed from outside the form.
        /// </summary>
        private string MenuID = "VersionNotice";
        private string MenuTitle = "버전 설명";
        private string MenuDesc = "해당 프로그램 버전에 대한 설명입니다.";

        /// <summary>
        /// 해당 버전에 추가할 작업(예정될) 작업의 설명
        /// </summary>
        public StringWriter HistoryRemain = null;
        /// <summary>
        /// 버전 설명들
        /// </summary>
        public List<VersionHistory> Historys = null;

        /// <summary>
        /// 본체 프로그램 이름
        /// </summary>
        public string AppTitle = "";
        
        /// <summary>
        /// 본체 버전
        /// </summary>
        public string VHVersion = "";

        public FrmVersionNotice(Image TitleBg)
        {
            InitializeComponent();
            iasm.Project.NormalizeForm(PanHeader, picIcon, lblTitle, lblDesc, lblDesc2, null);
            // A null TitleBg keeps the header background set in InitializeComponent.
            if (TitleBg != null) PanHeader.BackgroundImage = TitleBg;
        }

        /// <summary>
        /// 폼이 로드되면서 모든 값들을 복사합니다.
        /// </summary>
        private void FrmVersionNotice_Load(object sender, EventArgs e)
        {
            // With an empty VHVersion the window keeps the caption from the resources.
            if (VHVersion != "")
            {
                this.Text = "Version History (File Version " + VHVersion + ")";
            }

            // Only blankness matters here, so text made of whitespace alone hides the button the
            // same way null does.
            if (HistoryRemain == null || HistoryRemain.ToString().ToLower().Trim() == "")
            {
                btnRemainWork.Visible = false;
            }
            else
            {
                btnRemainWork.Visible = true;
            }
            lblDescText.Text = "";
            lblReleaseDate.Text = "";
            lblVersion.Text = "";
            // Historys must be assigned before the form loads, because its Count is read without a
            // null check.
            lblCnt.Text = Historys.Count.ToString() + " Historys";

            //리스트에 항목 추가
            ListVersion.Items.Clear();
            // The list is walked backwards, so the last entry becomes row 1. With three entries,
            // Historys[2] shows as "1" and Historys[0] shows as "3".
            for (int loop = Historys.Count-1; loop >= 0; loop--)
            {
                int cnt = ListVersion.Items.Count + 1;
                VersionHistory ver = Historys[loop];

                ListViewItem row = new ListViewItem(cnt.ToString());
                row.SubItems.Add(cnt.ToString()); //count
                // The ".*" wildcard is stripped for display, so "1.2.*" becomes "1.2".
                row.SubItems.Add(ver.Version.Replace(".*","")); //version
                row.SubItems.Add(ver.ReleaseDate);
                row.SubItems.Add(ver.Title);
                row.SubItems.Add(ver.Desc);
                ListVersion.Items.Add(row);
            }
            if (ListVersion.Items.Count > 0)
            {
                try
                {
                    // Selecting row 0 raises SelectedIndexChanged, which fills the detail controls
                    // cleared above. With no rows they stay empty.
                    ListVersion.Items[0].Selected = true;
                }
                catch { }
            }

            lblTitle.Text = AppTitle;
            lblDesc.Text = "Version History";

            // This runs again at the end, so both navigation buttons are disabled when the list is
            // empty.
            CheckListVersion();
        }

        /// <summary>
        /// 리스트중의 항목이 선택될때마다, 해당 항목을 읽어 각각의 콘트롤에 넣어줍니다.
        /// </summary>
        private void ListVersion_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckListVersion();
            // Prev and Next deselect the current row before selecting the new one, so this handler
            // also runs with nothing selected. Returning here keeps the previous entry's details
            // on screen until the new row is selected.
            if (ListVersion.SelectedItems == null || ListVersion.SelectedItems.Count <= 0) return;

            ListViewItem lvi = ListVersion.SelectedItems[0];
            lblVersion.Text = "Version " + lvi.SubItems[2].Text; 
            lblReleaseDate.Text = "Release Date : " + lvi.SubItems[3].Text;
            lblTitleTop.Text = lvi.SubItems[4].Text;
            // Every newline is doubled, so "a\nb" becomes "a\n\nb".
            lblDescText.Text = lvi.SubItems[5].Text.Replace("\n","\n\n");
        }

        /// <summary>
        /// 닫기 버튼을 누르면 창을 닫습니다.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnRemainWork_Click(object sender, EventArgs e)
        {
            string remainwork = HistoryRemain.ToString();
            // RemoveRight is applied for "\r\n" and then for "\n". If nothing is left, the button
            // hides itself instead of showing an empty message.
            remainwork = remainwork.RemoveRight("\r\n").RemoveRight("\n");
            if (remainwork != "")
            {
                MessageBox.Show(remainwork, "Remaining Jobs", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                btnRemainWork.Visible = false;
            }
        }

        private void ListVersion_Leave(object sender, EventArgs e)
        {
            CheckListVersion();
        }

        private void ListVersion_Click(object sender, EventArgs e)
        {
            CheckListVersion();
        }

        /// <summary>
        /// With three rows and row 2 selected, Prev is enabled and Next is disabled. With row 0
        /// selected, only Next is enabled. With no selection, both are disabled.
        /// </summary>
        public void CheckListVersion()
        {
            bool CanPrev = true;
            bool CanNext = true;

            if (ListVersion.SelectedItems == null || ListVersion.SelectedItems.Count <= 0)
            {
                CanPrev = false;
                CanNext = false;
            }
            else
            {
                if (ListVersion.SelectedItems[0].Index <= 0)
                {
                    CanPrev = false;
                }
                if (ListVersion.SelectedItems[0].Index >= ListVersion.Items.Count - 1)
                {
                    CanNext = false;
                }
            }

            btnPrev.Enabled = CanPrev;
            btnNext.Enabled = CanNext;
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (ListVersion.SelectedItems == null || ListVersion.SelectedItems.Count <= 0) return;
            
            ListViewItem lvi = ListVersion.SelectedItems[0];
            lvi.Selected = false;
            // Index - 1 stays in range only because CheckListVersion disables this button on row
            // 0.
            ListVersion.Items[lvi.Index - 1].Selected = true;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (ListVersion.SelectedItems == null || ListVersion.SelectedItems.Count <= 0) return;

            ListViewItem lvi = ListVersion.SelectedItems[0];
            lvi.Selected = false;
            // Index + 1 stays in range only because CheckListVersion disables this button on the
            // last row.
            ListVersion.Items[lvi.Index + 1].Selected = true;
        }
    }
}
