using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using sydetro.Type;

namespace sydetro.Events
{
    /// <summary>
    /// 캘린더 아이템 작업(추가/수정/삭제/보기) 요청 이벤트 인자
    /// </summary>
    public class CalendarItemWorkEventArgs : System.EventArgs
    {
        public DateTime SelDate;
        public Control ControlData;
        public DBWriteMode Mode;
        public CalendarItem item;
        public CalendarItemMoreMode CmdMode;

        /// <summary>
        /// Every argument is stored as given, with no null check, so handlers get exactly what the
        /// caller passed for ControlData and item.
        /// </summary>
        public CalendarItemWorkEventArgs(DateTime m_SelDate, Control m_ControlData, DBWriteMode m_Mode, CalendarItem m_item, CalendarItemMoreMode m_CmdMode)
        {
            SelDate = m_SelDate;
            ControlData = m_ControlData;
            Mode = m_Mode;
            item = m_item;
            CmdMode = m_CmdMode;
        }
    }

    /// <summary>
    /// 캘린더 날짜 더블클릭 이벤트 인자 (처리기가 DoAddNew 를 켜면 새 항목 추가)
    /// </summary>
    public class CalendarItemDayClickEventArgs : System.EventArgs
    {
        public DateTime SelDate;
        public Control ControlData;
        /// <summary>
        /// DoAddNew starts false, so a double click adds nothing unless a handler turns it on.
        /// </summary>
        public bool DoAddNew = false;

        public CalendarItemDayClickEventArgs(DateTime m_SelDate, Control m_ControlData)
        {
            SelDate = m_SelDate;
            ControlData = m_ControlData;
        }
    }

    /// <summary>
    /// 캘린더에 표시할 아이템(레코드 한 건) 정보 이벤트 인자
    /// </summary>
    public class CalendarItemTitleEventArgs : System.EventArgs
    {
        /// <summary>
        /// Date and EndDate are not initialised here, so they stay at DateTime.MinValue unless set.
        /// </summary>
        public DateTime Date;
        public DateTime EndDate;
        public string Key = "";
        public string Title = "";
        public string Desc = "";
        public DataRow Data = null;
        public Form TargetForm = null;
        public Image ImgIcon = null;
        public bool ShowText = true;
        /// <summary>
        /// default(Color) equals Color.Empty, so an unset button colour can be detected with
        /// IsEmpty.
        /// </summary>
        public Color btnBackColor = default(Color);
        public Color btnForeColor = default(Color);
        public object TagData = null;
    }

    /// <summary>
    /// TableEx 셀 그리기 전 이벤트 인자 (PreventPaint 를 켜면 셀 테두리를 그리지 않음)
    /// </summary>
    public class CellPaintEventArgs : System.EventArgs
    {
        public Graphics Graphics;
        public Rectangle ClipRectangle;
        public Rectangle CellBounds;
        public RectangleF CellBoundsF;
        public int Row;
        public int Column;
        public bool PreventPaint = false;

        public CellPaintEventArgs(Graphics m_Graphics, Rectangle m_ClipRectangle, Rectangle m_CellBounds, RectangleF m_CellBoundsF, int m_Row, int m_Column)
        {
            Graphics = m_Graphics;
            ClipRectangle = m_ClipRectangle;
            CellBounds = m_CellBounds;
            CellBoundsF = m_CellBoundsF;
            Row = m_Row;
            Column = m_Column;
        }
    }
}
