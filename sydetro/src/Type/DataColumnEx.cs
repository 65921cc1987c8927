/*
 * Extends the ADO.NET DataColumn with settings for showing it in a WinForms grid: header text and
 * width, frozen state, tri-state visibility, alignment, colours and font. It also adds three
 * untyped object slots, so one column object can describe both the table schema and its grid
 * display. The copy constructor clones schema properties and part of the display settings, and the
 * other constructor builds a named, typed column.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Type
{
    /// <summary>
    /// Extend DataColumn Definition
    /// </summary>
    public class DataColumnEx : DataColumn
    {
        // Fields
        public object Tag = null;
        public object Data1 = null;
        public object Data2 = null;
        public string HeaderText = "";
        public int HeaderWidth = -1;
        public bool Frozen = false;
        public DataGridViewTriState Visible = DataGridViewTriState.NotSet;
        public DataGridViewContentAlignment Alignment = DataGridViewContentAlignment.NotSet;
        public Color ForeColor = Color.Empty;
        public Color BackColor = Color.Empty;
        public Font Font = null;

        public DataColumnEx(DataColumnEx col)
        {
            this.Tag = col.Tag;
            this.Data1 = col.Data1;
            this.Data2 = col.Data2;
            this.HeaderText = col.HeaderText;
            this.HeaderWidth = col.HeaderWidth;
            this.Frozen = col.Frozen;
            this.Visible = col.Visible;

            this.AllowDBNull = col.AllowDBNull;
            this.AutoIncrement = col.AutoIncrement;
            this.AutoIncrementSeed = col.AutoIncrementSeed;
            this.AutoIncrementStep = col.AutoIncrementStep;
            this.Caption = col.Caption;
            this.ColumnMapping = col.ColumnMapping;
            this.ColumnName = col.ColumnName;
            // DataType is assigned before DefaultValue because DataColumn converts the default to
            // the column's type when it is set.
            this.DataType = col.DataType;
            this.DateTimeMode = col.DateTimeMode;
            this.DefaultValue = col.DefaultValue;
            this.MaxLength = col.MaxLength;
            this.ReadOnly = col.ReadOnly;
            this.Unique = col.Unique;
        }

        public DataColumnEx(string columnName, System.Type dataType, object m_tag = null)
        {
            // The caption starts out equal to the column name.
            this.Caption = this.ColumnName = columnName;
            this.DataType = dataType;
            this.Tag = m_tag;
        }
    }
}
