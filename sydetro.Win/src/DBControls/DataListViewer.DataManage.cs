/*
 * Adds data-manage controls to the viewer: option check boxes on the paging strip and view-mode
 * buttons on the filter strip. Each check box stores its option key in its Name after a
 * "dmoption_" prefix, and a shared handler maps that key to a flag on dmconfig before refreshing
 * the current page. Mode buttons keep their mode in Tag, and a click sets ViewerMode and
 * refreshes. Upload requests from the calendar grid open an upload form and refresh the page when
 * the form reports changes.
 */
namespace sydetro.Win.DBControls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using sydetro.Type;
    using sydetro.Events;
    using sydetro.Win.Forms;
    using sydetro.Win.Tool;
    using sydetro.Win.Tool.UI;

    public partial class DataListViewer : UserControl
    {
        /// <summary>
        /// Returns the new check box so the caller can keep it. Option must equal one of the keys
        /// handled in dmchk_CheckedChanged, or toggling it changes nothing.
        /// </summary>
        public ToolStripCheckBox MakeDataManageOption(string Option, string optText, bool initValue)
        {
            ToolStripCheckBox chk = new ToolStripCheckBox();
            chk.Text = optText;
            chk.Name = "dmoption_" + Option;
            chk.BackColor = Color.Transparent;
            chk.Margin = new Padding(2, 4, 5, 2);
            chk.Checked = initValue;

            chk.AutoSize = true;
            chk.Dock = DockStyle.Left;
            chk.Font = new System.Drawing.Font(this.Font.Name, 8f,FontStyle.Regular);
            // The handler is attached after Checked is assigned, so the initial value neither
            // writes to dmconfig nor refreshes the page.
            chk.CheckedChanged += dmchk_CheckedChanged;
            PanPaging.Items.Add(chk);
            return chk;
        }

        private void dmchk_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripCheckBox chk = (ToolStripCheckBox)sender;
            // The part of the name after the prefix is the key, e.g. "dmoption_AutoWidth" is
            // matched as "AutoWidth".
            string opt = chk.Name.RemoveLeft("dmoption_");
            switch (opt)
            {
                case "ShowClassify":
                    dmconfig.ShowClassify = chk.Checked;
                    break;
                case "OnlyHaveX":
                    dmconfig.OnlyHaveX = chk.Checked;
                    break;
                case "OnlyHaveY":
                    dmconfig.OnlyHaveY = chk.Checked;
                    break;
                case "AutoWidth":
                    dmconfig.AutoWidth = chk.Checked;
                    break;
                case "ShowUser":
                    dmconfig.ShowUser = chk.Checked;
                    break;
                case "ShowTime":
                    dmconfig.ShowTime = chk.Checked;
                    break;
                case "AutoMergeRow":
                    dmconfig.AutoMergeRow = chk.Checked;
                    break;
                case "isMonthMode":
                    dmconfig.isMonthMode = chk.Checked;
                    break;

                // Unknown keys leave dmconfig untouched and skip the refresh.
                default: return;
            }
            RefreshCurPage();
        }

        public void MakeDataManageButton(DataListViewerMode dmode)
        {
            // A mode with no case below keeps this empty label, so its button width comes only
            // from the 10-pixel padding.
            string btnttl = "";
            switch (dmode)
            {
                case DataListViewerMode.calander:  
                    btnttl = "달력모드"; break;
                case DataListViewerMode.calander_multiline: 
                    btnttl = "달력(멀티라인)"; break;
                case DataListViewerMode.calander_grp:
                    btnttl = "달력(새줄그룹)"; break;
                case DataListViewerMode.calander_cd:
                    btnttl = "달력(새줄코드)"; break;

                case DataListViewerMode.List_OneDataMode:
                    btnttl = "목록모드"; break;
                case DataListViewerMode.List_multiline:
                    btnttl = "목록(멀티라인)"; break;
                case DataListViewerMode.List_newline:
                    btnttl = "목록(새줄)"; break;

            }


            ToolStripButton bt1 = new ToolStripButton();
            bt1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            bt1.ImageTransparentColor = System.Drawing.Color.Magenta;
            // List_OneDataMode gets a left margin of 8 instead of 3.
            if (dmode == DataListViewerMode.List_OneDataMode) bt1.Margin = new Padding(8, 3, 2, 2);
            else bt1.Margin = new Padding(3, 3, 2, 2);
            bt1.Name = "DM_" + dmode.ToString();
            bt1.Text = btnttl;
             bt1.Click += new System.EventHandler(btn_Click_DM);
             // btn_Click_DM casts this Tag back to DataListViewerMode.
             bt1.Tag = dmode;
            bt1.EnabledChanged += bt1_EnabledChanged;
            ToolFilter.Items.Add(bt1);
            SizeF mf = gg.MeasureString(btnttl, bt1.Font);

            // The width is the measured text width plus 10, truncated to an int: a measured 52.6
            // gives 62. The height is fixed at 29.
            bt1.Size = new Size((int)(mf.Width + 10), 29);
            MakeButton(bt1);

            // Calling the handler directly applies its enabled-state handling to the new button
            // without waiting for a change.
            bt1_EnabledChanged(bt1, null);
        }

        private void btn_Click_DM(object sender, EventArgs e)
        {
            ToolStripButton bt = (ToolStripButton)sender;
            DataListViewerMode dmode = (DataListViewerMode)bt.Tag;
            ViewerMode = dmode;
            RefreshCurPage();
        }

        private void CalGrid_NeedUploadForm(object sender, NeedUploadFormEventArgs e)
        {
            // The form title joins the table display name and the item title with a space.
            FrmUpload frm = new FrmUpload(_TopHeaderImage,OnNeedFileWork, SiteKey, NetSystemDomain, CachePath, TableName, TableDisplayName + " " + e.ItemTitle, e.TargetRecordNo, e.ModeNo, UploadGubunData, null);
            ShowFormConfirmEventArgs evfrm = new ShowFormConfirmEventArgs(frm, DoMoal);
            // Listeners see the form through OnShowFormConfirm before DoShow is called.
            OnShowFormConfirm(evfrm);
            evfrm.DoShow();
            // With DoMoal set, AnyChanged is read as soon as DoShow returns. Otherwise the check
            // waits for the FormClosed handler.
            if (DoMoal)
            {
                if (frm.AnyChanged) RefreshCurPage();
            }
            else
            {
                frm.FormClosed += frm_FormClosed_CalUpload;
            }
        }
        private void frm_FormClosed_CalUpload(object sender, FormClosedEventArgs e)
        {
            FrmUpload frm = (FrmUpload)sender;
            // The page reloads only when the upload form reports a change.
            if (frm.AnyChanged) RefreshCurPage();
        }

        /// <summary> 헤더 높이를 0이 아니므로 자연스럽게 바꾸는 기능입니다. </summary>
        public static void SetRowHeight(DataGridView dvt)
        {
            // Column header height is 30 when iasm.Language equals "" and 35 otherwise. Row header
            // width is set to 10 in both cases.
            if (iasm.Language == "")
            {
                dvt.ColumnHeadersHeight = 30;  
            }
            else
            {
                dvt.ColumnHeadersHeight = 35;
            }            
            dvt.RowHeadersWidth = 10;
        }
    }
}
