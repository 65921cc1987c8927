/*
 * Lets the user choose which columns of a `DataGridView` to export and returns the choice through
 * public fields. The constructor lists each visible, titled, non-button column except "LASTCOL" as
 * a checked-list item, with its starting check set by `isDefultVisible`. Apply in "all" mode
 * returns every listed column. In "select" mode it requires at least one check and saves the
 * grid's column state. It then sets each listed column's `Visible` to its check state and returns
 * the checked names. `CheckComponent` enables the list and its buttons only while `rdoSelect` is
 * checked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using sydetro;
using sydetro.Type;
using sydetro.Win;


namespace sydetro.Win.Forms
{
    public partial class FrmDataGridExportField : Form
    {
        /// <summary>
        /// Result code: 0 after Cancel, 1 for all listed columns, 2 for the checked columns only.
        /// </summary>
        public int Selected = 0;
        private DataGridView dView = null;
        /// <summary>
        /// Filled only on the select path, before any column visibility is changed.
        /// </summary>
        public List<DataGridViewColumn> SavedColumns = null;
        public List<DefDataField> DefData = null;

        
        /// <summary>
        /// Holds the column `Name` values (the item `Value`) chosen on Apply; it is cleared at the
        /// start of each Apply.
        /// </summary>
        public List<string> SelectedColumn = new List<string>();

        public FrmDataGridExportField(DataGridView m_dView , List<DefDataField> m_DefData = null)
        {
             
            dView = m_dView;
            DefData = m_DefData;
            InitializeComponent();
            // Indexed by grid column position; a skipped column leaves a null entry.
            string[] arCol = new string[dView.Columns.Count];
            for (int i = 0; i < dView.Columns.Count; i++)
            {
                DataGridViewColumn Col = dView.Columns[i];
                System.Type Type = Col.GetType();
                if (!(Col.Visible && Col.Name != "LASTCOL" && Col.HeaderText != "" && Type != typeof(DataGridViewButtonColumn) && Type != typeof(GridViewButtonColumnEx)))
                {
                    continue;
                }
                // The trimmed lower-case name is used for the default check and for matching
                // `DefData` fields.
                string normalColName = Col.Name.ToTrimLower();
                CCBoxStringItem Itm = new CCBoxStringItem(Col.HeaderText, Col.Name);
                // The item shows `HeaderText` and carries `Name` as its value; the default check
                // uses the total column count, hidden columns included.
                chkList.Items.Add(Itm, isDefultVisible(normalColName, dView.Columns.Count));

                arCol[i] = normalColName;
            }

            for (int i = 0; DefData != null && i < DefData.Count; i++)
            {
                // Editable fields and fields that already match a grid column are skipped.
                if (DefData[i].CanEdit)continue;
                string colName = DefData[i].Field;
                if (arCol.isExistInArray(colName))continue;
                CCBoxStringItem Itm = new CCBoxStringItem(DefData[i].DisplayName, "#"+colName);
            }
        }


        /// <summary>
        /// With 1 to 15 columns every item starts checked. With 20 columns, "regdate" starts
        /// unchecked and any name not in the list starts checked. A count of 0 falls through to the
        /// name checks.
        /// </summary>
        public bool isDefultVisible(string colName , int colCount)
        {
            bool _isDefultVisible = true;
            if (colCount > 0 && colCount <= 15) return _isDefultVisible;
            if (colName == "regdate") _isDefultVisible = false;
            else if (colName == "reguserid") _isDefultVisible = false;
            else if (colName == "sitekey") _isDefultVisible = false;
            else if (colName == "servicekey") _isDefultVisible = false;
            else if (colName == "regusername") _isDefultVisible = false;
            else if (colName == "password") _isDefultVisible = false;
            else if (colName == "updatedate") _isDefultVisible = false;
            else if (colName == "updateuserid") _isDefultVisible = false;
            else if (colName == "updateusername") _isDefultVisible = false;
            else if (colName == "deleted") _isDefultVisible = false;
            else if (colName == "readinfo") _isDefultVisible = false;
            else if (colName == "cntattach") _isDefultVisible = false;
            else if (colName == "regmembername") _isDefultVisible = false;
            return _isDefultVisible;
        }

        private void FrmDataGridExportField_Load(object sender, EventArgs e)
        {
            // Syncs the enabled state with the designer default, where `rdoSelect` starts checked.
            CheckComponent();

        }

        

        private void btnSelAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chkList.Items.Count; i++)
            {
                chkList.SetItemChecked(i, true);
            }
        }

        private void btnDeSelAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chkList.Items.Count; i++)
            {
                chkList.SetItemChecked(i, false);
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            SelectedColumn.Clear();
            // "All" mode ignores the check marks and leaves the grid's column visibility
            // untouched.
            if (rdoAll.Checked)
            {
                Selected = 1;
                for (int i = 0; i < chkList.Items.Count; i++)
                {
                    CCBoxStringItem Itm = (CCBoxStringItem)chkList.Items[i];
                    SelectedColumn.Add(Itm.Value);
                }

            }
            else
            {
                int cnt = 0;
                for (int i = 0; i < chkList.Items.Count; i++)
                {
                    if (chkList.GetItemChecked(i))cnt++;
                }

                // With nothing checked the dialog stays open and `Selected` keeps its previous
                // value.
                if (!(cnt > 0))
                {
                    MessageBox.Show("항목을 체크 해주시기 바랍니다.","선택필요",MessageBoxButtons.OK , MessageBoxIcon.Hand);
                    return;
                }
                // Saved before the loop below changes visibility.
                SavedColumns = talroRo.GridView.SaveGridColumnState(dView);



                for (int i = 0; i < chkList.Items.Count; i++)
                {
                    bool Checked =  chkList.GetItemChecked(i);
                    CCBoxStringItem Itm = (CCBoxStringItem)chkList.Items[i];
                    
                    string colName = Itm.Value.ToTrimLower();

                    if (Checked) SelectedColumn.Add(Itm.Value);

                    for (int j = 0; j < dView.Columns.Count; j++)
                    {
                        // Matches by trimmed lower-case name and changes only the first matching
                        // column.
                        if (dView.Columns[j].Name.ToTrimLower() == colName)
                        {
                            dView.Columns[j].Visible = Checked;
                            break;
                        }
                    }
                   
                }

                Selected = 2;
            }
                  
            Close();    
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Selected = 0;
            Close();
        }

        private void rdoAll_CheckedChanged(object sender, EventArgs e)
        {
            CheckComponent();
        }

        private void rdoSelect_CheckedChanged(object sender, EventArgs e)
        {
            CheckComponent();
        }


        private void CheckComponent()
        {
           // One chained assignment enables the list and both select buttons exactly while
           // "select" mode is on.
           btnSelAll.Enabled = btnDeSelAll.Enabled = chkList.Enabled = rdoSelect.Checked;
           
        }

       

    }
}
