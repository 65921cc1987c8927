/*
 * Shows a SQL text in a borderless rich text box that is resized to fill the form's client area;
 * the close button and Esc close it.
 */
using System;
using System.Windows.Forms;

namespace sydetro.Win.Forms
{
    /// <summary>
    /// SQL 상태
    /// </summary>
    public partial class FrmSqlState : Form
    {
        /// <summary>
        /// 생성자
        /// </summary>
        public FrmSqlState(string Sql)
        {
            InitializeComponent();

            rtb.Text = Sql;
        }


        /// <summary>
        /// Load
        /// </summary>
        private void FrmSqlState_Load(object sender, EventArgs e)
        {
            // Pinning the box to the origin lets the resize handler size it from the client
            // rectangle alone.
            rtb.Left = 0;
            rtb.Top = 0;

            FrmSqlState_Resize(null, null);
        }

        /// <summary>
        /// 리사이즈 퍼포먼스
        /// </summary>
        private void FrmSqlState_Resize(object sender, EventArgs e)
        {
            rtb.Width = ClientRectangle.Width;
            rtb.Height = ClientRectangle.Height;
        }


        /// <summary>
        /// 닫기
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
