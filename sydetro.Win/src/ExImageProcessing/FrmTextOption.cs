/*
 * Lets the user edit a DrawingItem's text, font and colour in a dialog. The constructor takes the
 * item, or builds a default one from the form's own font, black colour and placeholder text, and
 * Load copies its values into the controls. The font button and a double-click on the colour label
 * write the picked values straight into the item, so they stay changed even if the dialog is
 * cancelled. The typed text is copied only when OK is pressed, which also sets DialogResult.OK;
 * the caller then reads the public item field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using sydetro;
using sydetro.Type;
using sydetro.Win.Tool.UI;
using sydetro.Win;

namespace ExImageProcessing
{
    public partial class FrmTextOption : Form
    {
        #region 필수개체
        private Panel PanHeader;
        public PictureBox picIcon;
        public Label lblTitle;
        public Label lblDesc;
        private GroupBox PanBottom;
        private ButtonEx btnOk;
        private ButtonEx btnCancel;
        private Panel TopLine1;

        #endregion

        /// <summary>
        /// The object being edited; it is never null after the constructor, and an item passed in
        /// by the caller is changed in place.
        /// </summary>
        public DrawingItem item = null;
        private LabelEx title_font;
        public TextBoxEx lblFont;
        private ButtonEx btnFont;
        private LabelEx labelEx3;
        private TextBox txtText;
        private ColorDialog colorDialog1;
        private LabelEx txtColor;

        public FrmTextOption(DrawingItem _item)
        {
            InitializeComponent();

            item = _item;
            // The defaults read this.Font, which InitializeComponent has already set from
            // resources, so this block must stay after that call.
            if (item == null)
            {
                item = new DrawingItem();
                item.FontName = this.Font.Name;
                item.FontStyleType = this.Font.Style;
                item.FontSize = this.Font.Size;
                item.Colors = System.Drawing.Color.Black;
                item.Text = "글자를 입력하세요";
            }

            lblTitle.Text = "폰트수정";
            lblDesc.Text = "폰트를 수정합니다.";


        }

        private void FrmTextOption_Load(object sender, EventArgs e)
        {
            txtColor.BackColor = item.Colors;
            txtColor.Text = item.Colors.ToColor();
            txtText.Text = item.Text;
            // Shows the font as name, size and style joined by spaces; btnFont_Click rebuilds the
            // same format.
            lblFont.Text = item.FontName + " " + item.FontSize.ToString() + " " + item.FontStyleType.ToString();
        }


        private void FrmTextOption_Resize(object sender, EventArgs e)
        {
        }

        private void FrmTextOption_Shown(object sender, EventArgs e)
        {
        }


        private void btnOk_Click(object sender, EventArgs e)
        {
            item.Text = txtText.Text;
            // Only this path sets OK; the cancel button's DialogResult leaves the result as
            // Cancel.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnFont_Click(object sender, EventArgs e)
        {
            FontDialog dlg = new FontDialog();
            // The font dialog starts from the item's current font, and a cancelled dialog leaves
            // the item untouched.
            dlg.Font = new Font(item.FontName, item.FontSize, item.FontStyleType);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                item.FontName = dlg.Font.Name;
                item.FontStyleType = dlg.Font.Style;
                item.FontSize = dlg.Font.Size;
                lblFont.Text = item.FontName + " " + item.FontSize.ToString() + " " + item.FontStyleType.ToString();
            }
        }

        private void txtColor_MouseDoubleClick_1(object sender, MouseEventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                item.Colors = colorDialog1.Color;
                // The label's background serves as the colour preview.
                txtColor.BackColor = item.Colors;
                txtColor.Text = item.Colors.ToColor();
            }
        }
    }
}
