using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Win.Forms
{
    /// <summary>
    /// 한 줄 또는 여러 줄의 문자열 하나를 입력 받는 창
    /// </summary>
    public partial class FrmInput : Form
    {
        #region - 속성 -
        /// <summary>
        /// The text as typed; read it only when DialogResult is OK.
        /// </summary>
        public string SelectedValue = "";
        private bool AllowEmpty = false;
        #endregion

        #region | 이벤트 리스너 :
        /// <param name="isMultiLine">여러 줄 입력(엔터는 줄바꿈)</param>
        /// <param name="ReferenceData">null 이 아니면 목록에서 선택</param>
        /// <param name="AllowEmpty">빈 값으로 확인 가능</param>
        /// <param name="HeaderText">입력칸 머리글 (빈 값이면 머리글 없음)</param>
        /// <param name="HeaderVisible">머리글 표시</param>
        public FrmInput(string Title, string Desc, bool isMultiLine = false, string PrevData = "", List<Type.NameValue> ReferenceData = null,
            bool AllowEmpty = false, string HeaderText = "", bool HeaderVisible = false)
        {
            InitializeComponent();

            iasm.Project.NormalizeForm(PanHeader, picIcon, lblTitle, lblDesc, null, PanBottom, "", "",
                HorizontalAlignment.Left, 3, false, true, true);

            this.Text = lblTitle.Text = Title;
            lblDesc.Text = Desc;
            this.AllowEmpty = AllowEmpty;

            txtInput.HeaderText = HeaderText;
            txtInput.HeaderVisible = HeaderVisible && HeaderText != "";
            txtInput.MustInput = !AllowEmpty;
            if (ReferenceData != null)
            {
                txtInput.TextInputMode = Type.InputMode.ComboSelect;
                txtInput.ListData = ReferenceData;
            }
            else if (isMultiLine)
            {
                txtInput.Multiline = true;
                txtInput.Height = 200;
                this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height + 200 - 30);
            }
            txtInput.Text = PrevData;
        }

        private void FrmInput_Load(object sender, EventArgs e)
        {
            FrmInput_Resize(null, null);
        }

        private void FrmInput_Shown(object sender, EventArgs e)
        {
            txtInput.DoFocus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!AllowEmpty && txtInput.Text.ToTrim() == "")
            {
                txtInput.DoFocus();
                return;
            }

            SelectedValue = txtInput.Text;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmInput_Resize(object sender, EventArgs e)
        {
            Rectangle Area = ClientRectangle;
            txtInput.Width = Area.Width - (txtInput.Left * 2);
        }

        private void txtInput_EnterKeyUp(object sender, KeyEventArgs e)
        {
            // In a multi-line box Enter starts a new line, so only a single line closes on Enter.
            if (!txtInput.Multiline) btnOK_Click(btnOK, null);
        }
        #endregion
    }
}
