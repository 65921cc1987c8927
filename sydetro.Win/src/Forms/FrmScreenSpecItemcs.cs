/*
 * Edits one ScreenSpecItem in a dialog. The constructor stores the item, the Load event copies its
 * fields into the controls, and the Save button writes them back into the same object, sets isSave
 * and closes. A caller checks isSave after the form closes to tell a save from a cancel. Five
 * colour labels share one picker handler, and three radio buttons choose how the background is
 * filled.
 */
using sydetro.Type;
using sydetro.Win.Tool.UI;
using sydetro.Win.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;
using sydetro.Win.Properties;

namespace sydetro.Win.Forms
{
    // ==================================================================
    // 화면정의 각 아이템정의 FORM
    // ==================================================================
    public partial class FrmScreenSpecItemcs : Form
    {
        /// <summary>
        /// The object being edited. It is changed in place, so the caller sees the edits through
        /// its own reference.
        /// </summary>
        public ScreenSpecItem Item = null;
        /// <summary>
        /// True only after SaveData has run. The close button resets it to false.
        /// </summary>
        public bool isSave = false;

        public FrmScreenSpecItemcs(System.Drawing.Image TitleBg, ScreenSpecItem _Item)
        {
            InitializeComponent();
            // With a null TitleBg the header keeps the default image set in InitializeComponent.
            if (TitleBg != null) PanHeader.BackgroundImage = TitleBg;
            // LoadData runs on Load and reads this object, so it must be set before the form is
            // shown.
            Item = _Item;
        }

        private void FrmScreenSpecItemcs_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            isSave = false;
            Close();
        }


        public void LoadData()
        {
            iItemType.Items.Clear();
            Array arr = Enum.GetValues(typeof(ScreenSpecItemType));
            int findinx = -1;
            // Items are added in enum-value order, so the array index i is also the combo index.
            // If no value matches, findinx stays -1 and nothing is selected.
            for (int i=0;i< arr.Length;i++)
            {
                ScreenSpecItemType type = (ScreenSpecItemType)arr.GetValue(i);
                if (Item.ItemType == type) findinx = i;
                iItemType.Items.Add(new CCBoxStringItem(Item.GetItemTypeName(type),ExtensionObject.ToInteger(type)));
            }
            if (findinx >= 0) iItemType.SelectedIndex = findinx;

            // The key is shown in a Label, and SaveData never writes it back.
            iItemKey.Text = Item.ItemKey;
            iItemName.Text = Item.ItemName;
            iItemDesc.Text = Item.ItemDesc;

            iX.Text = Item.X.ToString();
            iY.Text = Item.Y.ToString();
            iWidth.Text = Item.Width.ToString();
            iHeight.Text = Item.Height.ToString();

            iFontModeSize.Text = Item.FontModeSize.ToString();
            iModeColor.BackColor = Item.ModeColor.ToColor();

            iFontSizeSize.Text = Item.FontSizeSize.ToString();
            iSizeColor.BackColor = Item.SizeColor.ToColor();

            iFontSize.Text = Item.FontSize.ToString();
            iForerColor.BackColor = Item.ForerColor.ToColor();

            iBorderSize.Text = Item.BorderSize.ToString();
            iBorderColor.BackColor = Item.BorderColor.ToColor();

            // isBgTrans takes precedence over any stored image. Otherwise, having no BgImage means
            // the item uses a plain colour.
            if (Item.isBgTrans)
            {
                rdo1.Checked = true;
            }
            else
            {
                if (Item.BgImage == null)
                {
                    rdo2.Checked = true;
                    iBgColor.BackColor = Item.BgColor.ToColor();
                }
                else
                {
                    rdo3.Checked = true;
                    iBgImage.BackgroundImage = Item.BgImage;
                }
            }
        }

        public void SaveData()
        {
            CCBoxStringItem it = (CCBoxStringItem)iItemType.SelectedItem;
            // The combo item's Value holds the enum's integer, which is cast back to the enum
            // type.
            int intVal = ExtensionString.ToInteger(it.Value);
            Item.ItemType = (ScreenSpecItemType)intVal;

            Item.ItemName = iItemName.Text;
            Item.ItemDesc = iItemDesc.Text;

            Item.X = ExtensionString.ToInteger(iX.Text);
            Item.Y = ExtensionString.ToInteger(iY.Text);
            Item.Width = ExtensionString.ToInteger(iWidth.Text);
            Item.Height = ExtensionString.ToInteger(iHeight.Text);

            Item.FontModeSize = ExtensionString.ToInteger(iFontModeSize.Text);
            // The colour is assigned into the existing colour object rather than replacing it.
            Item.ModeColor.Color = iModeColor.BackColor;

            Item.FontSizeSize = ExtensionString.ToInteger(iFontSizeSize.Text);
            Item.SizeColor.Color = iSizeColor.BackColor;

            Item.FontSize = ExtensionString.ToInteger(iFontSize.Text);
            Item.ForerColor.Color = iForerColor.BackColor;

            Item.BorderSize = ExtensionString.ToInteger(iBorderSize.Text);
            Item.BorderColor.Color = iBorderColor.BackColor;

            // Transparent and colour modes clear any stored image so that a later LoadData picks
            // the same radio button again.
            if (rdo1.Checked)
            {
                Item.isBgTrans = true;
                Item.BgImage = null;
            }
            else if (rdo2.Checked)
            {
                Item.isBgTrans = false;
                Item.BgImage = null;
                Item.BgColor.Color = iBgColor.BackColor;
            }
            else if (rdo3.Checked)
            {
                Item.isBgTrans = false;
                // If no image was chosen, the item's previous BgImage is kept. The new Bitmap
                // gives the item its own copy, separate from the picture box.
                if (iBgImage.BackgroundImage != null)
                    Item.BgImage = new Bitmap(iBgImage.BackgroundImage);
            }

            isSave = true;
            Close();
        }

        private void rdo1_CheckedChanged(object sender, EventArgs e)
        {
            rdoCheckChange();
        }

        private void rdo2_CheckedChanged(object sender, EventArgs e)
        {
            rdoCheckChange();
        }

        private void rdo3_CheckedChanged(object sender, EventArgs e)
        {
            rdoCheckChange();
        }

        /// <summary>
        /// CheckedChanged fires for both the radio being cleared and the one being set. The enabled
        /// state is recomputed from whichever radio is now checked, so the order of the two events
        /// makes no difference.
        /// </summary>
        private void rdoCheckChange()
        {
            if (rdo1.Checked)
            {
                iBgColor.Enabled = false;
                iBgImage.Enabled = false;
            }
            else if (rdo2.Checked)
            {
                iBgColor.Enabled = true;
                iBgImage.Enabled = false;
            }
            else if (rdo3.Checked)
            {
                iBgColor.Enabled = false;
                iBgImage.Enabled = true;
            }
        }

        private void iBorderColor_MouseClick(object sender, MouseEventArgs e)
        {
            // Shared by the background, border, mode, size and fore colour labels, so the edited
            // label is taken from sender. The dialog starts at that label's current colour, and
            // Cancel leaves it unchanged.
            Label b = (Label)sender;
            colorDialog1.Color = b.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                b.BackColor = colorDialog1.Color;
            }
        }

        private void iBgImage_Click(object sender, EventArgs e)
        {
            string picExt = "*.gif,*.jpg,*.png,*.bmp";
            openFileDialog1.FileName = "";
            // The text before the bar is what the user sees, and the part after it is the match
            // pattern, which needs semicolons. For example, "*.gif,*.jpg" becomes the pattern
            // "*.gif;*.jpg".
            openFileDialog1.Filter = "All Images (" + picExt + ")|" + picExt.Replace(",", ";");
            openFileDialog1.Multiselect = false; //반드시 false로
            openFileDialog1.Title = "배경 이미지 파일을 선택하십시요.";
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (openFileDialog1.FileName != "")
                {
                    iBgImage.BackgroundImage = System.Drawing.Image.FromFile(openFileDialog1.FileName);
                }
            }
        }
    }
}
