/*
 * Three-level model for a month grid. CalendarGridData is one keyed row holding 32 CalendarGridDay
 * slots. Each slot holds a list of CalendarGridItem entries and its own attached DataRows. Items
 * point back to their day through parent, and days are meant to point to their row, but nothing
 * here assigns CalendarGridDay.parent.
 */
using sydetro.Win.Tool.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Type
{
    public class CalendarGridData
    {
        public CalendarGridData()
        {
            // Fills every slot, so no index of Days is null. Slot i carries Day i + 1, so index 0
            // is day 1 and index 31 is day 32.
            for (int i = 0; i < Days.Length; i++)
            {
                Days[i] = new CalendarGridDay();
                Days[i].Day = i + 1;
            }
        }

        public object Data;
        public string Key = "";
        public string Title = "";
        public bool isFixed = true;
        public string[] Group = null;
        public bool DayUniqueData = true;
        public CalendarGridDay[] Days = new CalendarGridDay[32];
        public string[] DefFieldValue = null;
        public List<DataRow> Attach = new List<DataRow>();
    }
    public class CalendarGridDay
    {
        public CalendarGridDay()
        {
        }

        public CalendarGridData parent = null;
        public int Day;
        public List<CalendarGridItem> Items = new List<CalendarGridItem>();
        public List<DataRow> Attach = new List<DataRow>();
    }
    public class CalendarGridItem
    {
        /// <summary>
        /// Leaves BgColor and ForeColor at their empty default; the overload below sets them too.
        /// </summary>
        public CalendarGridItem(CalendarGridDay _parent, int _Day, string _Key, string _Title, string _Desc, object _Data, Image _ImgIcon, List<DataRow> _Attach)
        {
            parent = _parent;
            Day = _Day;
            Key = _Key;
            Title = _Title;
            Desc = _Desc;
            Data = _Data;
            ImgIcon = _ImgIcon;
            Attach = _Attach;
        }
        public CalendarGridItem(CalendarGridDay _parent, int _Day, string _Key, string _Title, string _Desc, object _Data, Image _ImgIcon, List<DataRow> _Attach, Color _BgColor, Color _ForeColor)
        {
            parent = _parent;
            Day = _Day;
            Key = _Key;
            Title = _Title;
            Desc = _Desc;
            Data = _Data;
            ImgIcon = _ImgIcon;
            Attach = _Attach;
            BgColor = _BgColor;
            ForeColor = _ForeColor;
        }

        public CalendarGridDay parent = null;
        public int Day = 0;
        public string Key = "";
        public string Title = "";
        public string Desc = "";
        public object Data;
        public Image ImgIcon = null;
        /// <summary>
        /// Null unless a constructor passes a list. The constructor stores the caller's list
        /// itself, so later changes to that list show through here.
        /// </summary>
        public List<DataRow> Attach = null;
        /// <summary>
        /// new Color() is the empty color with A, R, G and B all zero.
        /// </summary>
        public Color BgColor = new Color();
        public Color ForeColor = new Color();
    }
}
