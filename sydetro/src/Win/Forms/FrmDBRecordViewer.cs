/*
 * Displays a DataTable in a grid with a close button; the table passed to the constructor is bound
 * directly as the grid's DataSource, so the grid shows its rows and columns.
 */
using sydetro;
using sydetro.Type;

using Microsoft.VisualBasic;
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace sydetro.Win.Forms
{
    public partial class FrmDBRecordViewer : System.Windows.Forms.Form
    {

        #region Methods

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion Methods
        public FrmDBRecordViewer(System.Data.DataTable dt)
        {
            InitializeComponent();


            this.dataGridView1.DataSource = dt;
        }

        private void FrmDBRecordViewer_Load(object sender, EventArgs e)
        {
            // Runs the resize handler once at load, with null sender and arguments.
            this.FrmDBRecordViewer_Resize(null, null);
        }

        private void FrmDBRecordViewer_Resize(object sender, EventArgs e)
        {
            Rectangle r = this.ClientRectangle;
              
        }
    }
}
