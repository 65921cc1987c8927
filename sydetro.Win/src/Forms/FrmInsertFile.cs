/*
 * A dialog that collects a file path and a title for an attachment. The browse button fills the
 * read-only path box from a file picker. Any change to either field calls CheckChanged, which
 * turns on Apply once the path is non-empty, passes FileExist and the title is non-empty. Apply
 * closes with DialogResult.OK, and the caller then reads the public lblFile and txtTitle controls.
 */
using sydetro.Win.Tool.UI;
using System;
using System.Windows.Forms;

namespace sydetro.Win.Forms
{
    public partial class FrmInsertFile : Form
    {
        public FrmInsertFile()
        {
            InitializeComponent();
        }

        private void FrmInsertFile_Load(object sender, EventArgs e)
        {
            // Seeds a default title so the user only has to pick a file.
            txtTitle.Text = "Attached File";
        }

        private void btnFile_Click(object sender, EventArgs e)
        {
            string filter = "*.*";
            OpenFileDialog f = new OpenFileDialog();
            f.FileName = "";
            f.Title = "Select File";
            // Commas in the pattern become semicolons, giving the list form a filter needs; with
            // "*.*" the filter reads "All File (*.*)|*.*".
            f.Filter = "All File (" + filter + ")|" + (filter).Replace(",", ";");
            f.Multiselect = false;
            f.ShowDialog(this);

            // The picker's result is not checked; FileName was cleared before showing it, so a
            // cancelled picker leaves it empty and the path box is not touched.
            if (f.FileName != "")
            {
                lblFile.Text = f.FileName;
                this.CheckChanged();
            }
        }

        private void txtTitle_TextChange(object sender, EventArgs e)
        {
            this.CheckChanged();
        }

        private void lblFile_TextChange(object sender, EventArgs e)
        {
            this.CheckChanged();
        }

        /// <summary>
        /// Public so a caller that fills the fields itself can re-evaluate the Apply button.
        /// </summary>
        public void CheckChanged()
        {
            if (lblFile.Text != "" && lblFile.Text.FileExist(true))
            {
                if(txtTitle.Text != "")
                    btnApply.Enabled = true;
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
