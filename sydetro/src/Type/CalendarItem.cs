/*
 * Describes one calendar entry: its start and end dates, key, texts, attached data and icon, and
 * the Button and Label that show it. Flags control editing, date changes, the context menu and
 * text display. The two colors stay at their default until set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Type
{
    public class CalendarItem
    {
        public DateTime Date;
        public DateTime EndDate;
        public string Key = "";
        public string Title = "";
        public string Desc = "";
        public object Data;
        public Image ImgIcon = null;
        public Button Btn = null;
        public Label Pcx = null;
        public bool isManual = false;
        public bool CanChangeDate = false;
        public bool CanEdit = true;
        public bool ShowContextMenu = true;
        public bool ShowText;
        public object TagData = null;
        public Color btnBackColor;
        public Color btnForeColor;
    }
}
