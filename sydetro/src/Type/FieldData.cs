/*
 * Keeps per-column grid settings that can be stored as XML. FieldData captures a
 * DataGridViewColumn's name, caption, visibility, header alignment and width. It adds display
 * order, text color, font, program type and style strings. Color and Font cannot be XML-serialized
 * directly, so each is hidden behind an XmlIgnore property and paired with a companion property
 * that converts through XmlSerializableColor or XmlSerializableFont. FieldSaveData captures only
 * the column values, and CopyFieldData pairs a field with a title.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;

namespace sydetro.Type
{
    [Serializable()]
    public class FieldData
    {
        public string Field;
        public string DisplayName;
        public bool Display;
        public HorizontalAlignment TextAlign;

        /// <summary>
        /// Starts at -1 until a display order is assigned.
        /// </summary>
        public int DisplayNo = -1;
        private Color m_TextColor = Color.Black;
        /// <summary>
        /// Every instance allocates its own Font when constructed, including through the
        /// parameterless constructor the XML serializer uses.
        /// </summary>
        private Font m_TextFont = new Font("나눔고딕", 9f, FontStyle.Regular);

        public FieldPgmType PgmType = FieldPgmType.DbField;
        public String MoreData = "";

        public FieldData()
        {
        }

        /// <summary>
        /// Copies the column's name, header text, visibility and width, and maps the header's
        /// alignment to a horizontal one.
        /// </summary>
        public FieldData(DataGridViewColumn col)
        {
            Field = col.Name;
            DisplayName = col.HeaderText;
            Display = col.Visible;

            // Only the header cell's alignment is read. Any row position (top, middle or bottom)
            // maps by its column side. NotSet or any other value leaves TextAlign at its default,
            // Left.
            if (col.HeaderCell.Style.Alignment == DataGridViewContentAlignment.TopLeft
              || col.HeaderCell.Style.Alignment == DataGridViewContentAlignment.MiddleLeft
              || col.HeaderCell.Style.Alignment == DataGridViewContentAlignment.BottomLeft)
            {
                TextAlign = HorizontalAlignment.Left;
            }
            else if (col.HeaderCell.Style.Alignment == DataGridViewContentAlignment.TopCenter
              || col.HeaderCell.Style.Alignment == DataGridViewContentAlignment.MiddleCenter
              || col.HeaderCell.Style.Alignment == DataGridViewContentAlignment.BottomCenter)
            {
                TextAlign = HorizontalAlignment.Center;
            }
            else if (col.HeaderCell.Style.Alignment == DataGridViewContentAlignment.TopRight
              || col.HeaderCell.Style.Alignment == DataGridViewContentAlignment.MiddleRight
              || col.HeaderCell.Style.Alignment == DataGridViewContentAlignment.BottomRight)
            {
                TextAlign = HorizontalAlignment.Right;
            }
            ColumnWidth = col.Width;
        }


        public int ColumnWidth;

        #region 사용자추가데이터
        // DML에서 그리드를 로드할때 컨트롤 표시 형식을 읽어오기 위한 값
        public DataFieldInfo SettingSource = null;

        public string HeaderStyle;
        public string ItemStyle;

        [XmlIgnore()]
        public Color TextColor
        {
            get
            {
                return m_TextColor;
            }
            set
            {
                m_TextColor = value;
            }
        }
        /// <summary>
        /// On save the serializer reads this getter, and on load it calls the setter, so TextColor
        /// makes the round trip through XmlSerializableColor.
        /// </summary>
        [XmlElement("TextColor")]
        public XmlSerializableColor XmlTextColor
        {
            get
            {
                return XmlSerializableColor.FromColor(TextColor);
            }
            set
            {
                TextColor = value.ToColor();
            }
        }
        [XmlIgnore()]
        public Font TextFont
        {
            get
            {
                return m_TextFont;
            }
            set
            {
                m_TextFont = value;
            }
        }
        /// <summary>
        /// Does the same for TextFont. On load a new Font is built with ToFont and replaces the
        /// current one.
        /// </summary>
        [XmlElement("TextFont")]
        public XmlSerializableFont XmlTextFont
        {
            get
            {
                return XmlSerializableFont.FromFont(TextFont);
            }
            set
            {
                TextFont = value.ToFont();
            }
        }
        #endregion
        //End of 사용자추가데이터
    }


    /// <summary>
    /// Pairs a field name with a title.
    /// </summary>
    [Serializable()]
    public class CopyFieldData
    {
        public String Field;
        public String Title;
    }

    /// <summary>
    /// A lighter record than FieldData: only the column's name, caption, visibility, header
    /// alignment and width.
    /// </summary>
    [Serializable()]
    public class FieldSaveData
    {
        public string Field;
        public string DisplayName;
        public bool Display;
        public HorizontalAlignment TextAlign;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public FieldSaveData()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="col">Grid column data</param>
        public FieldSaveData(DataGridViewColumn col)
        {
            Field = col.Name;
            DisplayName = col.HeaderText;
            Display = col.Visible;

            // Uses the same mapping as FieldData. Alignments outside the nine listed leave
            // TextAlign at Left.
            if (col.HeaderCell.Style.Alignment == DataGridViewContentAlignment.TopLeft
              || col.HeaderCell.Style.Alignment == DataGridViewContentAlignment.MiddleLeft
              || col.HeaderCell.Style.Alignment == DataGridViewContentAlignment.BottomLeft)
            {
                TextAlign = HorizontalAlignment.Left;
            }
            else if (col.HeaderCell.Style.Alignment == DataGridViewContentAlignment.TopCenter
              || col.HeaderCell.Style.Alignment == DataGridViewContentAlignment.MiddleCenter
              || col.HeaderCell.Style.Alignment == DataGridViewContentAlignment.BottomCenter)
            {
                TextAlign = HorizontalAlignment.Center;
            }
            else if (col.HeaderCell.Style.Alignment == DataGridViewContentAlignment.TopRight
              || col.HeaderCell.Style.Alignment == DataGridViewContentAlignment.MiddleRight
              || col.HeaderCell.Style.Alignment == DataGridViewContentAlignment.BottomRight)
            {
                TextAlign = HorizontalAlignment.Right;
            }
            ColumnWidth = col.Width;
        }

        public int ColumnWidth;
    }
}
