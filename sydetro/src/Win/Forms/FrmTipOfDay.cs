using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using sydetro.Type;

namespace sydetro.Win.Forms
{
    /// <summary>
    /// 팁오브데이 화면: 팁을 한 개씩 보여주며, 다음 실행 때는 이어지는 팁부터 보여줍니다.
    /// </summary>
    public partial class FrmTipOfDay : Form
    {
        /// <summary>
        /// 본체 프로그램 이름
        /// </summary>
        public string AppTitle = "";
        /// <summary>
        /// 팁 목록
        /// </summary>
        public List<TopDataStruct> Tips = null;
        /// <summary>
        /// 팁 버전
        /// </summary>
        public string TipsVersion = "";

        private string RegistryPath = "";
        private int TipIndex = 0;

        /// <summary>
        /// AppKey names the registry key (under HKCU\SOFTWARE) that keeps the index of the last tip shown.
        /// </summary>
        public FrmTipOfDay(Image TitleBg, string AppKey)
        {
            InitializeComponent();
            iasm.Project.NormalizeForm(PanHeader, picIcon, lblTitle, lblDesc, null, PanBottom);
            if (TitleBg != null) PanHeader.BackgroundImage = TitleBg;
            RegistryPath = "SOFTWARE\\" + AppKey;
        }

        private void FrmTipOfDay_Load(object sender, EventArgs e)
        {
            lblTitle.Text = AppTitle;
            lblDesc.Text = "Tip of the Day" + (TipsVersion != "" ? " (" + TipsVersion + ")" : "");
            if (Tips == null) Tips = new List<TopDataStruct>();
            // The tip after the one shown last time comes first.
            TipIndex = ExtensionString.ToInteger(iasm.Registry.GetRegistryValue(Microsoft.Win32.Registry.CurrentUser, RegistryPath, "TipIndex")) + 1;
            ShowTip();
        }

        private void ShowTip()
        {
            if (Tips.Count == 0)
            {
                lblTipTitle.Text = txtTipDesc.Text = "";
                btnPrev.Enabled = btnNext.Enabled = false;
                return;
            }
            TipIndex = ((TipIndex % Tips.Count) + Tips.Count) % Tips.Count;
            lblTipTitle.Text = Tips[TipIndex].Title;
            txtTipDesc.Text = Tips[TipIndex].Desc;
            lblCnt.Text = (TipIndex + 1).ToString() + " / " + Tips.Count.ToString();
            iasm.Registry.SetRegistryValue(Microsoft.Win32.Registry.CurrentUser, RegistryPath, "TipIndex", TipIndex.ToString());
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            TipIndex--;
            ShowTip();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            TipIndex++;
            ShowTip();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
