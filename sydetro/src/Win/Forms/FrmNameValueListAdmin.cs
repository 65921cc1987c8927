using System;
using System.Windows.Forms;

namespace sydetro.Win.Forms
{
    /// <summary>
    /// 이름/값 목록(NameValueListAdmin)을 편집하는 창
    /// </summary>
    public partial class FrmNameValueListAdmin : Form
    {
        #region - 속성 -
        /// <summary>
        /// Name/value pairs joined by Var.spField and Var.spRecord (NameValueListAdmin.GetResultString);
        /// read it only when DialogResult is OK.
        /// </summary>
        public string ResultString = "";
        #endregion

        #region | 이벤트 리스너 :
        public FrmNameValueListAdmin(string Title, string Desc, string NameHeaderText, string ValueHeaderText, string PrevData)
        {
            InitializeComponent();

            iasm.Project.NormalizeForm(PanHeader, picIcon, lblTitle, lblDesc, null, PanBottom, "", "",
                HorizontalAlignment.Left, 3, false, true, true);

            this.Text = lblTitle.Text = Title;
            lblDesc.Text = Desc;

            // An empty header text keeps the list control's own column caption. Only non-empty
            // text replaces it.
            if (NameHeaderText != "") nvAdmin.NameDisplay = NameHeaderText;
            if (ValueHeaderText != "") nvAdmin.ValueDisplay = ValueHeaderText;
            nvAdmin.SetData(PrevData);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ResultString = nvAdmin.GetResultString();

            // DialogResult is set before Close, so a modal caller sees OK and can then read
            // ResultString.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The designer gives this button DialogResult Cancel, so the caller sees Cancel and
            // ResultString stays empty.
            this.Close();
        }
        #endregion
    }
}
