/*
 * Collects state for editing a named DataRow that sits under a parent row. It holds sub-names,
 * sub-code rows, field descriptions, editor items, string collections and a target time. The class
 * only stores this state, and its callers fill and read it. EditorDataInfoSet groups a list of
 * EditorDataInfo items.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Drawing.Drawing2D;
using System.Data;

namespace sydetro.Type
{
    [Serializable]
    public class NameDataRowSub
    {
        /// <summary>
        /// The three backing lists start empty, so Sub, SubCodeRow and FieldsInfo can be appended
        /// to at once. Their setters accept any list, including null.
        /// </summary>
        private List<string> _Sub = new List<string>();
        private List<DataRow> _SubCodeRow = new List<DataRow>();
        private List<DataFieldInfo> _FieldsInfo = new List<DataFieldInfo>();
        public string CodeWhere = "";
        public int DataCount = 0;

        public NameValueCollection DataSet = new NameValueCollection();
        public NameValueCollection DataSetReal = new NameValueCollection();
        public System.DateTime TargetTime = new System.DateTime();

        /// <summary>
        /// Unlike FieldsInfo, this list starts null and must be assigned before it is used.
        /// </summary>
        public List<DataFieldInfo> fset = null;
        public List<EditorDataInfo> BoxEx = new List<EditorDataInfo>();
        public List<EditorDataInfoSet> Itemset = new List<EditorDataInfoSet>();

        public TabPage EditorTabs = null;

        public NameDataRowSub()
        {
        }

        /// <summary>
        /// Sets only the two names and rows; the lists, collections and editor fields keep their
        /// initial values.
        /// </summary>
        public NameDataRowSub(string m_Name, DataRow m_Value,string p_Name,DataRow p_Value)
        {
            Name = m_Name;
            Value = m_Value;
            ParentName = p_Name;
            ParentValue = p_Value;
        }

        public string Name { get; set; } = null;
        public DataRow Value { get; set; } = null;
        public string ParentName { get; set; } = null;
        public DataRow ParentValue { get; set; } = null;
        public List<string> Sub
        {
            get { return _Sub; }
            set { _Sub = value; }
        }
        public List<DataRow> SubCodeRow
        {
            get { return _SubCodeRow; }
            set { _SubCodeRow = value; }
        }
        public List<DataFieldInfo> FieldsInfo
        {
            get { return _FieldsInfo; }
            set { _FieldsInfo = value; }
        }
    }

    public class EditorDataInfoSet
    {
        public List<EditorDataInfo> Items = new List<EditorDataInfo>();
        public EditorDataInfoSet()
        {

        }
    }
}
