/*
 * A dialog that asks the user for a name and a value and returns them as one pair. The constructor
 * sets the title and description, fills each box with its previous data, and turns a box into a
 * combo selection when a reference list is given. When the dialog is shown, focus goes to the name
 * box if it is empty, otherwise to the value box. OK, or Enter in the name box, requires both
 * fields to be filled in, stores the pair in SelectedValue and closes with DialogResult.OK. Resize
 * keeps both boxes at the same width.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Win.Forms
{
    public partial class FrmNameValueInput : Form
    {
        #region - 속성 -
        /// <summary>
        /// Stays an empty NameValue unless OK succeeds, so callers should check DialogResult before
        /// reading it.
        /// </summary>
        public Type.NameValue SelectedValue = new Type.NameValue();
        #endregion

        #region | 이벤트 리스너 :
        public FrmNameValueInput(string Title, string Desc, string NameHeaderText,  string NamePrevData, List<Type.NameValue> DisplayReference,   string ValueHeaderText,   string ValuePrevData, List<Type.NameValue> ValueReference)
        {
            InitializeComponent();

            iasm.Project.NormalizeForm(PanHeader, picIcon, lblTitle, lblDesc, null, PanBottom, "", "",
                HorizontalAlignment.Left, 3, false, true, true);

            this.Text = lblTitle.Text = Title;
            lblDesc.Text = Desc;

            // An empty string keeps the header text loaded from the form resources.
            if (NameHeaderText != "") txtInputName.HeaderText = NameHeaderText;
            txtInputName.MustInput = true;
            // A null list leaves free text input.
            if (DisplayReference != null)
            {
                txtInputName.TextInputMode = Type.InputMode.ComboSelect;
                txtInputName.ListData = DisplayReference;
            }
            txtInputName.Text = NamePrevData;

            if (ValueHeaderText != "") txtInputValue.HeaderText = ValueHeaderText;
            txtInputValue.MustInput = true;
            if (ValueReference != null)
            {
                txtInputValue.TextInputMode = Type.InputMode.ComboSelect;
                txtInputValue.ListData = ValueReference;
            }
            txtInputValue.Text = ValuePrevData;
        }

        private void FrmNameValueInput_Load(object sender, EventArgs e)
        {
            // Sets the box widths once before the first display.
            FrmNameValueInput_Resize(null,null);
        }

        private void FrmNameValueInput_Shown(object sender, EventArgs e)
        {
            if (txtInputName.Text == "")
            {
                txtInputName.DoFocus();
            }
            else
            {
                txtInputValue.DoFocus();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Focus moves to the first empty field and the dialog stays open.
            if (txtInputName.Text.ToTrim() == "")
            {
                txtInputName.DoFocus();
                return;
            }

            if (txtInputValue.Text.ToTrim() == "")
            {
                txtInputValue.DoFocus();
                return;
            }

            // Stores the texts as entered, not trimmed.
            SelectedValue = new Type.NameValue(txtInputName.Text,txtInputValue.Text);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmNameValueInput_Resize(object sender, EventArgs e)
        {
            Rectangle Area = ClientRectangle;
         
            // With a client width of 400 and a name box Left of 10, both boxes become 380 wide,
            // leaving equal margins.
            txtInputValue.Width = txtInputName.Width = Area.Width - (txtInputName.Left * 2);
        }

        private void txtInput_TextChange(object sender, EventArgs e)
        {
            
        }

        private void txtInput_EnterKeyUp(object sender, KeyEventArgs e)
        {
            // Only the name box is wired to this handler, so Enter there submits.
            btnOK_Click(btnOK,null);
        }
        #endregion
    }
}
