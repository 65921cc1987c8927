/*
 * Shows the rows returned by one SQL text in a grid and, when the caller allows it, deletes the
 * selected rows from a named table by their RecordNo column. The constructor stores its settings
 * and calls RefreshData, which reloads the grid before the form is shown and again after any
 * deletion. A second, optional query supplies description text for column captions. The Load and
 * Resize handlers lay the header panel and grid out by hand. AnyChanged lets the caller learn
 * afterwards whether any delete call went through.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using sydetro.Base.Socket;

using sydetro.Win.Tool.UI;

using Type=sydetro.Type;
namespace sydetro.Win.Forms
{
    public partial class FrmDebugDataView : Form
    {
        /// <summary>
        /// When m_ShowSQL is true, the text box fills the header panel and shows the query text
        /// that RefreshData writes into it.
        /// </summary>
        public FrmDebugDataView(string _TableName,string _SQL,string _SelSQL,bool _CanDelete,CommHandler _m_sock_hand,Type.DataBaseType _dbType,int _CommTimeOut,bool m_ShowSQL=false)
        {
            InitializeComponent();
            CanDelete = _CanDelete;
            m_sock_hand = _m_sock_hand;
            dbType = _dbType;
            CommTimeOut = _CommTimeOut;
            TableName = _TableName;
            SQL = _SQL;
            SelSQL = _SelSQL;
            ShowSQL = m_ShowSQL;
            if (ShowSQL) {
                txtSQL.Dock = DockStyle.Fill;
                txtSQL.Visible = true;
            }
            RefreshData();

        }
        bool CanDelete = false;
        CommHandler m_sock_hand = null;
        Type.DataBaseType dbType = Type.DataBaseType.ePostgreSql;
        int CommTimeOut = 10;
        string TableName = "";
        /// <summary>
        /// dv is not cleared between refreshes, so if SelSQL later returns null, the captions still
        /// come from the earlier lookup result.
        /// </summary>
        DataTable dt = null;
        DataView dv = null;
        string SQL = "";
        string SelSQL = "";
        bool ShowSQL = false;

        public bool AnyChanged = false;
        public void RefreshData()
        {
            // Blocks on Result until the query returns, so a slow server freezes the form for up
            // to the given timeout.
            dt = ixlaVel.Socket.Fill(m_sock_hand, dbType, SQL, false, CommTimeOut).Result;
            txtSQL.Text = SQL;
            if (SelSQL!="") {
                DataTable dt44 = ixlaVel.Socket.Fill(m_sock_hand, dbType, SelSQL, false, CommTimeOut).Result;
                if (dt44 != null)
                    dv = new DataView(dt44);
            }
            // Each column name is lowercased and matched against the DefTable column of the lookup
            // rows. For example, a column "UserId" with a matching DefDesc of "User" gets the
            // caption "User [UserId]". Columns with no match keep their default caption.
            if (dv != null && dt != null)
            {
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    string SS = dt.Columns[i].ColumnName.ToTrimLower();
                    dv.RowFilter = "DefTable='" + SS + "'";
                    if (dv.Count > 0)
                        dt.Columns[i].Caption = dv[0]["DefDesc"].ToTrim("") + " [" + dt.Columns[i].ColumnName + "]";
                }
            }
            dataGridView1.DataSource = dt;
        }
        private void FrmDebugDataView_Load(object sender, EventArgs e)
        {
            PanHeader.Left = 0;
            dataGridView1.Left = 0;
            PanHeader.Top = 0;
            // The grid starts right under the header panel; Resize then stretches it to the bottom
            // of the client area.
            dataGridView1.Top = PanHeader.Top + PanHeader.Height;
            // Runs the resize logic once so the first layout is complete before any real resize
            // happens.
            FrmDebugDataView_Resize(null,null);
        }

        private void FrmDebugDataView_Resize(object sender, EventArgs e)
        {
            Rectangle rr = this.ClientRectangle;
            PanHeader.Width = rr.Width;
            dataGridView1.Width = rr.Width;
            dataGridView1.Height = rr.Height - dataGridView1.Top;
        }

        /// <summary>
        /// Cancelling the event suppresses the menu when deleting is not allowed or no whole row is
        /// selected.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!CanDelete) {
                e.Cancel = true; return;
            }
            if (dataGridView1.SelectedRows==null || dataGridView1.SelectedRows.Count <= 0) {
                e.Cancel = true; return;
            }
        }

        private void toolDelete_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows == null || dataGridView1.SelectedRows.Count <= 0)
            {
                return;
            }
            int nn = 0;
            for (int i = 0; i < dataGridView1.SelectedRows.Count; i++) {
                object pobj = dataGridView1.SelectedRows[i].DataBoundItem;
                if (pobj == null) continue;
                DataRow dr = null;
                // The exact-type checks accept a bound DataRow or DataRowView; any other bound
                // item is skipped.
                if (pobj.GetType() == typeof(DataRow))
                {
                    dr = (DataRow)pobj;
                }
                else if (pobj.GetType() == typeof(DataRowView))
                {
                    dr = ((DataRowView)pobj).Row;
                }
                if (dr != null)
                {
                    try
                    {
                        // nn adds up the rows reported by each delete. AnyChanged is set after any
                        // call that does not throw, even one that affects zero rows.
                        nn += ixlaVel.Socket.ExecuteNoneQuery(m_sock_hand, dbType, "delete from " + TableName + " where RecordNo=" + dr["RecordNo"].ToInteger().ToString(), CommTimeOut).RowEffected;
                        AnyChanged = true;
                    }
                    catch {
                        MessageBox.Show("RecordNO키가 확인되지 않습니다.", "확인불가", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            // The data is only reloaded and the count reported when at least one row was deleted.
            if (nn > 0) {
                MessageBox.Show("총 " + nn.ToString() + "개의 데이타가 삭제되었습니다.", "삭제완료", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RefreshData();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
