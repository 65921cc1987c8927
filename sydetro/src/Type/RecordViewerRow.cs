/*
 * Carries a table name, the IbjectionWhere text and a DataRow, plus two lists, StringField and
 * FieldLength, that start empty. The parameterless constructor leaves the first three null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using sydetro.Win.Tool.UI;

namespace sydetro.Type
{
    public class RecordViewerRow
    {
        public string TbName;
        public string IbjectionWhere;
        public DataRow drow;
        public List<string> StringField = new List<string>();
        public List<int> FieldLength = new List<int>();

        public RecordViewerRow()
        {

        }
        public RecordViewerRow(string m_TbName, string m_IbjectionWhere, DataRow m_drow)
        {
            TbName = m_TbName;
            IbjectionWhere = m_IbjectionWhere;
            drow = m_drow;
        }
    }
}
