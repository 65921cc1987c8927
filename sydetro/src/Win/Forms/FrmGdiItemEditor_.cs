/*
 * Shows one GdiItemData in a fixed dialog and writes edits back into that same object. The
 * constructor fills the text boxes, adding MinPts to the stored position; btnSave_Click subtracts
 * it again, rebuilds SourceRect and closes with DialogResult OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using sydetro.Win.Tool.UI;
using System.Windows;
using sydetro.Type;

namespace sydetro.Win.Forms
{
    public partial class FrmGdiItemEditor : Form
    {
        public FrmGdiItemEditor(Image HeaderImg, GDIEditor m_editor, GdiItemData _Item, String Unit, System.Windows.Point m_MinPts)
        {
          
                InitializeComponent();
                editor = m_editor;
                MinPts = m_MinPts;

                iasm.Project.NormalizeForm(PanHeader, picIcon, lblTitle, lblDesc, null, null, "", "", System.Windows.Forms.HorizontalAlignment.Left, 3, false, true, true);
                if (HeaderImg != null)
                {
                    PanHeader.BackgroundImage = HeaderImg;
                }
                Item = _Item;
                txKey.Text = Item.Key;
                txTitle.Text = Item.Name;
                // Shown position is stored position plus MinPts: X 10 with MinPts.X 100 shows 110,
                // and saving 110 restores 10.
                txX.Text = (Item.SourceRect.X + MinPts.X).ToString();
                txY.Text = (Item.SourceRect.Y + MinPts.Y).ToString();
                txWidth.Text = Item.SourceRect.Width.ToString();
                txHeight.Text = Item.SourceRect.Height.ToString();
                // Position boxes follow CanMove and size boxes follow CanSize, so a locked item
                // saves its shown values unchanged.
                txX.Enabled = txY.Enabled = Item.CanMove;
                txWidth.Enabled = txHeight.Enabled = Item.CanSize;
                lalUnit1.Text = lalUnit2.Text = Unit;
          
        }
        public bool AnyChanged = false;
        public GdiItemData Item = null;
        public GDIEditor editor = null;
        public System.Windows.Point MinPts = new System.Windows.Point();
      


    private void FrmGdiItemEditor_Load(object sender, EventArgs e)
    {

    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        Close();
    }

    

    private void btnSave_Click(object sender, EventArgs e)
    {
        Item.Name = txTitle.Text;
        // Only X and Y undo the MinPts shift; width and height are saved as typed.
        Item.SourceRect = new Rect(txX.Text.ToDouble() - MinPts.X, txY.Text.ToDouble() - MinPts.Y, txWidth.Text.ToDouble(), txHeight.Text.ToDouble());
        DialogResult = System.Windows.Forms.DialogResult.OK;
        this.Close();
    }
    }
}
