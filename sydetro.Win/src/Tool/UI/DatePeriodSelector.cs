/*
 * Lets the user pick a date period in one of several modes (one hour, day, week, month or year; an
 * hour, day, month or year range; the last N records; all; none) and turns that choice into dates,
 * a SQL WHERE fragment or a readable description. Each mode has its own panel of pickers, and
 * SetDateMode shows only the panel whose name matches the mode, while CheckNavi docks the
 * prev/next bar beside single-period panels. Every picker change calls RefreshDataValue, so the
 * public Data snapshot follows the controls; SetPeriodData, CopyValues and the registry methods
 * load values into the controls. GetData and GetDateDesc also refresh the Result* fields as a side
 * effect.
 */
using System;
using System.Data;
using System.Windows.Forms;
using sydetro.Type;

namespace sydetro.Win.Tool.UI
{
    public partial class DatePeriodSelector : sydetro.Win.Tool.UI.PanelD
    {
        /// <summary>
        /// Static, so one value is shared by every instance; DatePeriodSelector_Load overwrites
        /// these with localized resource text each time any instance loads, and the Korean literals
        /// here are only the values used before that.
        /// </summary>
        public static string strMsgDateErr = "일자오류";
        public static string strMsgDateRuleDay = "뒤에 일자가 앞 일자보다 커야 합니다.";
        public static string strMsgDateRuleMonth = "뒤의 월(Month)이 앞 월보다 커야 합니다.";
        public static string strMsgDateRuleYear = "뒤의 년도가 앞의 년도보다 커야 합니다.";
        public static string strMsgYear = "년";
        public static string strMsgMonth = "월";
        public static string strMsgDay = "일";
        public static string strMsgHour = "시";
        public static string strMsgStart = "부터";
        public static string strMsgEnd = "까지";

        /// <summary>
        /// The public mode switch; the backing field is assigned before SetDateMode runs, so
        /// SetDateMode's own write back to DateType finds the value unchanged and the re-entry
        /// stops after one level.
        /// </summary>
        public DatePeriodType DateType
        {
            get
            {
                return _DateType;
            }
            set
            {
                // Assigning the current mode again skips the panel switch but still runs the
                // navigation branch below, which is what ShowNavi relies on.
                if (_DateType != value)
                {
                    _DateType = value;
                    SetDateMode(_DateType);
                }

                // Hides the bar in every mode when navigation is off; otherwise CheckNavi moves
                // it, but only for the five single-period modes.
                if (ShowNavi == false)
                {
                    PanNavi.Visible = false;
                }
                else
                {
                    CheckNavi();
                }
            }
        }
        /// <summary>
        /// Starts as OneDay, the same mode the constructor passes to SetDateMode, so that first
        /// call leaves the field unchanged and does not re-enter the setter.
        /// </summary>
        private DatePeriodType _DateType = DatePeriodType.OneDay;
        /// <summary>
        /// Public fields for the two navigation buttons, created and wired to
        /// btnPrev_Click/btnNext_Click in InitializeComponent.
        /// </summary>
        public ButtonEx btnNext;
        public ButtonEx btnPrev;
        
        /// <summary>
        /// Backing field for ShowNavi; defaults to hidden navigation.
        /// </summary>
        private bool showNavi = false;

        /// <summary>
        /// 부가적인 설명을 추가로 표시합니다.
        /// </summary>
        public bool ShowDesc {
            // Reading only returns the flag; RefreshItem applies it when set.
            get
            {
                return _ShowDesc;
            }
            set
            {
                _ShowDesc = value;
                // Toggles the seven lblDesc labels together; label6 to label11 and the other plain
                // labels are not affected.
                this.RefreshItem();
            }
        }
        /// <summary>
        /// Public backing field; writing it directly changes no label until something calls
        /// RefreshItem.
        /// </summary>
        public bool _ShowDesc = false;
        /// <summary>
        /// Turning navigation on or off first updates visibility, then re-assigns the current
        /// DateType so the setter's navigation branch places or hides PanNavi for the current mode.
        /// </summary>
        public bool ShowNavi {
            get
            {
                return showNavi;
            }
            set
            {
                showNavi = value;
                RefreshItem();
                DateType = _DateType;
            }
        }
        // Results 
        private ResultMonthWeekSeq retWeek = new ResultMonthWeekSeq();
        /// <summary>
        /// Set only when GetData or GetDateDesc runs in OnYear mode; stays 0 until then.
        /// </summary>
        private int retOneYear = 0;
        /// <summary>
        /// Year numbers for MultiYear; like the other ret fields they are refreshed only by GetData
        /// or GetDateDesc, not by picker changes.
        /// </summary>
        private int retMultiYearStart = 0;
        private int retMultiYearEnd = 0;
        /// <summary>
        /// Hour and day range ends, filled by GetData or GetDateDesc in MultiHour/MultiDay mode;
        /// default(DateTime) before the first such call.
        /// </summary>
        private DateTime retMultiHourStart;
        private DateTime retMultiHourEnd;
        private DateTime retMultiDayStart;
        private DateTime retMultiDayEnd;
        /// <summary>
        /// Snapshot of the mode, every picker value and the last-N count; rewritten by
        /// RefreshDataValue, so it reflects the controls after any picker change, mode change or
        /// registry read.
        /// </summary>
        public PeriodSelectData Data = new PeriodSelectData();

        // Get method
        public ResultMonthWeekSeq ResultWeek
        {
            get
            {
                // retWeek is recomputed by GetWeekStart, GetWeekEnd, GetData, GetDateDesc and the
                // week picker's change handler, so this returns whichever of those ran last.
                return retWeek;
            }
        }
        public int ResultOneYear
        {
            get
            {
                return retOneYear;
            }
        }
        public int ResultMultiYearStart
        {
            get
            {
                return retMultiYearStart;
            }
        }
        public int ResultMultiYearEnd
        {
            get
            {
                return retMultiYearEnd;
            }
        }
        public DateTime ResultMultiHourStart
        {
            get
            {
                return retMultiHourStart;
            }
        }
        public DateTime ResultMultiHourEnd
        {
            get
            {
                return retMultiHourEnd;
            }
        }
        public DateTime ResultMultiDayStart
        {
            get
            {
                return retMultiDayStart;
            }
        }
        public DateTime ResultMultiDayEnd
        {
            get
            {
                return retMultiDayEnd;
            }
        }
        /// <summary>
        /// Count of recent records the user asked for; always 0 outside LastNData mode even when
        /// txtLast holds a number.
        /// </summary>
        public Int32 LastDataCount
        {
            get
            {
                int Cnt = 0;

                // Parsed with ExtensionString.ToInteger, so the result for blank or non-numeric
                // text depends on that helper.
                if (this.DateType == DatePeriodType.LastNData) Cnt = sydetro.ExtensionString.ToInteger(txtLast.Text);

                return Cnt;
            }
        }
        //--------------------------------------------------------------------------------------------
        #region 생성자
        public DatePeriodSelector()
        {
            // Designer setup must come first; the picker fields below are created there.
            InitializeComponent();

            // Default ranges end at the current time and start one unit earlier: the last hour,
            // the last day, last month to this month, last year to this year.
            dtMultiHourSelect1.Value = DateTime.Now.AddHours(-1);
            dtMultiHourSelect2.Value = DateTime.Now;

            dtMultiDaySelect1.Value = DateTime.Now.AddDays(-1);
            dtMultiDaySelect2.Value = DateTime.Now;

            // Month pickers are snapped with MakeDayOne so both ends sit on a consistent day of
            // the month.
            dtMultiMonthSelect1.Value = iasm.Convert.MakeDayOne(DateTime.Now.AddMonths(-1));
            dtMultiMonthSelect2.Value = iasm.Convert.MakeDayOne(DateTime.Now);

            dtMultiYearSelect1.Value = DateTime.Now.AddYears(-1);
            dtMultiYearSelect2.Value = DateTime.Now;

            // The last-N panel starts hidden and the control collapses to one row; txtLast falls
            // back to "10" only when the designer left it empty.
            PanLastDataCount.Visible = false; this.Height = 30;
            if (txtLast.Text == "") txtLast.Text = "10";

            // Shows the OneDay panel and hides the rest; RefreshItem then applies the current
            // ShowNavi and ShowDesc flags.
            SetDateMode(DatePeriodType.OneDay);
            RefreshItem();
        }
        #endregion
        #region CheckNavi : NavigationBar 조절
        /// <summary>
        /// Docks the prev/next bar just right of the visible single-period panel, top-aligned; with
        /// NaviPad 0 a panel at Left 0 and Width 200 puts the bar at Left 200.
        /// </summary>
        private void CheckNavi()
        {
            int NaviPad = 0;

            // Each branch returns after placing the bar; range, LastNData, All and None modes
            // match nothing and leave PanNavi where it was.
            if (_DateType == DatePeriodType.OneHour)
            {
                PanNavi.Top = PanOneHourSelect.Top;
                PanNavi.Left = PanOneHourSelect.Left + PanOneHourSelect.Width + NaviPad;
                return;
            }
            if (_DateType == DatePeriodType.OneDay)
            {
                PanNavi.Top = PanOneDaySelect.Top;
                PanNavi.Left = PanOneDaySelect.Left + PanOneDaySelect.Width + NaviPad;
                return;
            }
            if (_DateType == DatePeriodType.OneWeek)
            {
                PanNavi.Top = PanOneWeekSelect.Top;
                PanNavi.Left = PanOneWeekSelect.Left + PanOneWeekSelect.Width + NaviPad;
                return;
            }
            if (_DateType == DatePeriodType.OneMonth)
            {
                PanNavi.Top = PanOneMonthSelect.Top;
                PanNavi.Left = PanOneMonthSelect.Left + PanOneMonthSelect.Width + NaviPad;
                return;
            }
            if (_DateType == DatePeriodType.OnYear)
            {
                PanNavi.Top = PanOneYearSelect.Top;
                PanNavi.Left = PanOneYearSelect.Left + PanOneYearSelect.Width + NaviPad;
                return;
            }
        }
        #endregion
        #region DatePeriodSelector_Load
        /// <summary>
        /// Reloads the static message strings from the resource lookup; each call supplies a key
        /// and the Korean text used as the fallback.
        /// </summary>
        private void DatePeriodSelector_Load(object sender, EventArgs e)
        {
            // 다국어 처리 문구
            strMsgDateErr = iasm.Module.GetIasmResource("__IAS_0057", "일자오류");
            strMsgDateRuleDay = iasm.Module.GetIasmResource("__IAS_0058", "뒤에 일자가 앞 일자보다 커야 합니다.");
            strMsgDateRuleMonth = iasm.Module.GetIasmResource("__IAS_0059", "뒤의 월(Month)이 앞 월보다 커야 합니다.");
            strMsgDateRuleYear = iasm.Module.GetIasmResource("__IAS_0060", "뒤의 년도가 앞의 년도보다 커야 합니다.");
            strMsgYear = iasm.Module.GetIasmResource("__IAS_0061", "년");
            strMsgMonth = iasm.Module.GetIasmResource("__IAS_0062", "월");
            strMsgDay = iasm.Module.GetIasmResource("__IAS_0063", "일");
            strMsgStart = iasm.Module.GetIasmResource("__IAS_0064", "부터");
            strMsgEnd = iasm.Module.GetIasmResource("__IAS_0065", "까지");
            //-----------------------
            dtOneWeekSelect_ValueChanged(null, null);
        }
        #endregion
        #region Method
        /// <summary>
        /// Applies ShowNavi and ShowDesc to the controls; called from both property setters and the
        /// constructor.
        /// </summary>
        private void RefreshItem()
        {
            PanNavi.Visible = ShowNavi;
            lblDesc1.Visible = lblDesc2.Visible = lblDesc3.Visible
            = lblDesc4.Visible = lblDesc5.Visible
            = lblDesc6.Visible = lblDesc7.Visible
            = this.ShowDesc;
        }
        /// <summary>
        /// Copies picker values and the last-N text from another selector but not its DateType;
        /// each assignment fires that picker's ValueChanged handler, if it has one, and so
        /// refreshes Data.
        /// </summary>
        public void CopyValues(DatePeriodSelector from)
        {
            this.dtOneHourSelect.Value = from.dtOneHourSelect.Value;
            this.dtOneDaySelect.Value = from.dtOneDaySelect.Value;
            this.dtOneWeekSelect.Value = from.dtOneWeekSelect.Value;
            this.dtOneMonthSelect.Value = from.dtOneMonthSelect.Value;
            this.dtOneYearSelect.Value = from.dtOneYearSelect.Value;
            this.dtMultiHourSelect1.Value = from.dtMultiHourSelect1.Value;
            this.dtMultiHourSelect2.Value = from.dtMultiHourSelect2.Value;
            this.dtMultiDaySelect1.Value = from.dtMultiDaySelect1.Value;
            this.dtMultiDaySelect2.Value = from.dtMultiDaySelect2.Value;
            this.dtMultiMonthSelect1.Value = from.dtMultiMonthSelect1.Value;
            this.dtMultiMonthSelect2.Value = from.dtMultiMonthSelect2.Value;
            this.dtMultiYearSelect1.Value = from.dtMultiYearSelect1.Value;
            this.dtMultiYearSelect2.Value = from.dtMultiYearSelect2.Value;
            this.txtLast.Text = from.txtLast.Text;
        }
        /// <summary>
        /// Restores a saved PeriodSelectData: Data is first filled from newData, then the mode and
        /// every picker are set, and SetDateMode finally re-lays out the panels and takes Data from
        /// the controls again.
        /// </summary>
        public void SetPeriodData(PeriodSelectData newData)
        {
            iasm.Convert.CopyClass(newData, ref Data);
            // Setting the mode before the values means picker handlers during the assignments
            // below already store the new mode in Data.
            DateType = newData.DateType;
            this.dtOneHourSelect.Value = newData.dtOneHourSelect;
            this.dtOneDaySelect.Value = newData.dtOneDaySelect;
            this.dtOneWeekSelect.Value = newData.dtOneWeekSelect;
            this.dtOneMonthSelect.Value = newData.dtOneMonthSelect;
            this.dtOneYearSelect.Value = newData.dtOneYearSelect;
            this.dtMultiHourSelect1.Value = newData.dtMultiHourSelect1;
            this.dtMultiHourSelect2.Value = newData.dtMultiHourSelect2;
            this.dtMultiDaySelect1.Value = newData.dtMultiDaySelect1;
            this.dtMultiDaySelect2.Value = newData.dtMultiDaySelect2;
            this.dtMultiMonthSelect1.Value = newData.dtMultiMonthSelect1;
            this.dtMultiMonthSelect2.Value = newData.dtMultiMonthSelect2;
            this.dtMultiYearSelect1.Value = newData.dtMultiYearSelect1;
            this.dtMultiYearSelect2.Value = newData.dtMultiYearSelect2;
            // txtLast in PeriodSelectData is numeric, so it is turned back into text for the box.
            this.txtLast.Text = newData.txtLast.ToString();
            
            SetDateMode(this.DateType);
        }
        /// <summary>
        /// Persists the mode as its integer value and each picker as text from ToStringDB with the
        /// MSSQL format, under keys built as CtlName plus an underscore and the control name, so
        /// two selectors on one screen need distinct CtlName values.
        /// </summary>
        public void SaveValueToRegistry(string AppID, string CtlName)
        {
            iasm.Registry.SetValue(AppID, CtlName + "_DateType", ExtensionObject.ToInteger(this.DateType).ToString());
            iasm.Registry.SetValue(AppID, CtlName + "_dtOneHourSelect", ExtensionDateTime.ToStringDB(this.dtOneHourSelect.Value, false, DataBaseType.MSSQL));
            iasm.Registry.SetValue(AppID, CtlName + "_dtOneDaySelect", ExtensionDateTime.ToStringDB(this.dtOneDaySelect.Value, false, DataBaseType.MSSQL));
            iasm.Registry.SetValue(AppID, CtlName + "_dtOneWeekSelect", ExtensionDateTime.ToStringDB(this.dtOneWeekSelect.Value, false, DataBaseType.MSSQL));
            iasm.Registry.SetValue(AppID, CtlName + "_dtOneMonthSelect", ExtensionDateTime.ToStringDB(this.dtOneMonthSelect.Value, false, DataBaseType.MSSQL));
            iasm.Registry.SetValue(AppID, CtlName + "_dtOneYearSelect", ExtensionDateTime.ToStringDB(this.dtOneYearSelect.Value, false, DataBaseType.MSSQL));
            iasm.Registry.SetValue(AppID, CtlName + "_dtMultiHourSelect1", ExtensionDateTime.ToStringDB(this.dtMultiHourSelect1.Value, false, DataBaseType.MSSQL));
            iasm.Registry.SetValue(AppID, CtlName + "_dtMultiHourSelect2", ExtensionDateTime.ToStringDB(this.dtMultiHourSelect2.Value, false, DataBaseType.MSSQL));
            iasm.Registry.SetValue(AppID, CtlName + "_dtMultiDaySelect1", ExtensionDateTime.ToStringDB(this.dtMultiDaySelect1.Value, false, DataBaseType.MSSQL));
            iasm.Registry.SetValue(AppID, CtlName + "_dtMultiDaySelect2", ExtensionDateTime.ToStringDB(this.dtMultiDaySelect2.Value, false, DataBaseType.MSSQL));
            iasm.Registry.SetValue(AppID, CtlName + "_dtMultiMonthSelect1", ExtensionDateTime.ToStringDB(this.dtMultiMonthSelect1.Value, false, DataBaseType.MSSQL));
            iasm.Registry.SetValue(AppID, CtlName + "_dtMultiMonthSelect2", ExtensionDateTime.ToStringDB(this.dtMultiMonthSelect2.Value, false, DataBaseType.MSSQL));
            iasm.Registry.SetValue(AppID, CtlName + "_dtMultiYearSelect1", ExtensionDateTime.ToStringDB(this.dtMultiYearSelect1.Value, false, DataBaseType.MSSQL));
            iasm.Registry.SetValue(AppID, CtlName + "_dtMultiYearSelect2", ExtensionDateTime.ToStringDB(this.dtMultiYearSelect2.Value, false, DataBaseType.MSSQL));
            iasm.Registry.SetValue(AppID, CtlName + "_txtLast", this.txtLast.Text);
        }
        /// <summary>
        /// Reads back what SaveValueToRegistry wrote; the mode is read first and used as the marker
        /// for a saved state.
        /// </summary>
        public void ReadValueFromRegistry(string AppID, string CtlName)
        {
            var dt = iasm.Registry.GetValue(AppID, CtlName + "_DateType");
            // An empty mode entry means nothing was saved for this AppID/CtlName, and every
            // control keeps its current value.
            if (dt != "")
            {
                // Mode is set before the pickers so the correct panel is shown while values load.
                this.DateType = (DatePeriodType)ExtensionString.ToInteger(dt);
                this.dtOneHourSelect.Value = ExtensionString.ToDateTime(iasm.Registry.GetValue(AppID, CtlName + "_dtOneHourSelect"));
                this.dtOneDaySelect.Value = ExtensionString.ToDateTime(iasm.Registry.GetValue(AppID, CtlName + "_dtOneDaySelect"));
                this.dtOneWeekSelect.Value = ExtensionString.ToDateTime(iasm.Registry.GetValue(AppID, CtlName + "_dtOneWeekSelect"));
                this.dtOneMonthSelect.Value = ExtensionString.ToDateTime(iasm.Registry.GetValue(AppID, CtlName + "_dtOneMonthSelect"));
                this.dtOneYearSelect.Value = ExtensionString.ToDateTime(iasm.Registry.GetValue(AppID, CtlName + "_dtOneYearSelect"));
                this.dtMultiHourSelect1.Value = ExtensionString.ToDateTime(iasm.Registry.GetValue(AppID, CtlName + "_dtMultiHourSelect1"));
                this.dtMultiHourSelect2.Value = ExtensionString.ToDateTime(iasm.Registry.GetValue(AppID, CtlName + "_dtMultiHourSelect2"));
                this.dtMultiDaySelect1.Value = ExtensionString.ToDateTime(iasm.Registry.GetValue(AppID, CtlName + "_dtMultiDaySelect1"));
                this.dtMultiDaySelect2.Value = ExtensionString.ToDateTime(iasm.Registry.GetValue(AppID, CtlName + "_dtMultiDaySelect2"));
                this.dtMultiMonthSelect1.Value = ExtensionString.ToDateTime(iasm.Registry.GetValue(AppID, CtlName + "_dtMultiMonthSelect1"));
                this.dtMultiMonthSelect2.Value = ExtensionString.ToDateTime(iasm.Registry.GetValue(AppID, CtlName + "_dtMultiMonthSelect2"));
                this.dtMultiYearSelect1.Value = ExtensionString.ToDateTime(iasm.Registry.GetValue(AppID, CtlName + "_dtMultiYearSelect1"));
                this.dtMultiYearSelect2.Value = ExtensionString.ToDateTime(iasm.Registry.GetValue(AppID, CtlName + "_dtMultiYearSelect2"));
                // Passing the text through ToInteger stores digits only, matching what
                // LastDataCount parses later.
                this.txtLast.Text = ExtensionString.ToInteger(iasm.Registry.GetValue(AppID, CtlName + "_txtLast")).ToString();
                // Updates Data once more after all values are in place, since some pickers (e.g.
                // dtOneHourSelect) have no change handler wired.
                this.RefreshDataValue();
            }
        }
        /// <summary>
        /// Copies the current mode, all picker values and the parsed last-N count into Data; this
        /// is how Data stays in step with the UI.
        /// </summary>
        private void RefreshDataValue()
        {
            Data.DateType = this.DateType;
            Data.dtOneHourSelect = dtOneHourSelect.Value;
            Data.dtOneDaySelect = dtOneDaySelect.Value;
            Data.dtOneWeekSelect = dtOneWeekSelect.Value;
            Data.dtOneMonthSelect = dtOneMonthSelect.Value;
            Data.dtOneYearSelect = dtOneYearSelect.Value;
            Data.dtMultiHourSelect1 = dtMultiHourSelect1.Value;
            Data.dtMultiHourSelect2 = dtMultiHourSelect2.Value;
            Data.dtMultiDaySelect1 = dtMultiDaySelect1.Value;
            Data.dtMultiDaySelect2 = dtMultiDaySelect2.Value;
            Data.dtMultiMonthSelect1 = dtMultiMonthSelect1.Value;
            Data.dtMultiMonthSelect2 = dtMultiMonthSelect2.Value;
            Data.dtMultiYearSelect1 = dtMultiYearSelect1.Value;
            Data.dtMultiYearSelect2 = dtMultiYearSelect2.Value;
            Data.txtLast = ExtensionString.ToInteger(txtLast.Text);
        }
        /// <summary>
        /// DateType을 변경합니다.
        /// </summary>
        /// <param name="newDateType"></param>
        public void SetDateMode(DatePeriodType newDateType)
        {
            // Goes through the property so the backing field and navigation state update; when the
            // mode changes this re-enters SetDateMode once before the loop below runs.
            DateType = newDateType;

            // The panel to show is found by name: a child whose trimmed, lowercased name equals
            // "pan" plus the mode's trimmed, lowercased declared name.
            string strDateType = DateType.ToDeclaredName().ToTrimLower();
            for (int i = 0; i < this.Controls.Count; i++)
            {
                // Reset each pass; only a matching child is moved and shown, so if no name
                // matches, every mode panel ends up hidden.
                Control dat = PanNone;
                Control obj = this.Controls[i];
                if (obj.Name.ToTrimLower() == "pan" + strDateType)
                {
                    dat = obj;
                    // The chosen panel is moved to the top-left corner so whichever mode is active
                    // occupies the same spot.
                    dat.Left = 0;
                    dat.Visible = true;
                    dat.Top = 0;
                }
                else
                {
                    // Every non-matching child is hidden except PanNavi, whose visibility follows
                    // ShowNavi.
                    obj.Visible = obj == PanNavi ? ShowNavi : false;
                }
            }
            // Navigation is placed after the new panel has moved, because CheckNavi reads that
            // panel's Left and Width.
            CheckNavi();
            RefreshDataValue();
        }
        
        /// <summary>
        /// 주차 기간의 시작 날짜를 얻어옵니다.
        /// </summary>
        /// <returns></returns>
        public DateTime GetWeekStart()
        {
            // Outside OneWeek mode this returns the current time instead of a week boundary; in
            // OneWeek it also refreshes retWeek from the week picker.
            if (DateType == DatePeriodType.OneWeek)
            {
                DateTime dt = dtOneWeekSelect.Value;
                retWeek = iasm.Convert.GetMonthWeekSeq(dt);
                return retWeek.WeekStart;
            }
            else return DateTime.Now;
        }
        /// <summary>
        /// 주차 기간의 끝 날짜를 얻어옵니다.
        /// </summary>
        /// <returns></returns>
        public DateTime GetWeekEnd()
        {
            // Same rule as GetWeekStart: week end only in OneWeek mode, current time otherwise.
            if (DateType == DatePeriodType.OneWeek)
            {
                DateTime dt = dtOneWeekSelect.Value;
                retWeek = iasm.Convert.GetMonthWeekSeq(dt);
                return retWeek.WeekEnd;
            }
            else return DateTime.Now;
        }
        /// <summary>
        /// Returns a two-element array: single-period modes fill only index 0 and leave index 1 at
        /// default(DateTime); week and range modes fill both; LastNData, None and All leave both at
        /// default.
        /// </summary>
        public DateTime[] GetData()
        {
            DateTime[] retflt = new DateTime[2];
            System.Type retType = typeof(DateTime);
            DateTime tmp;

            switch (DateType)
            {
                case DatePeriodType.OneHour:
                    retflt[0] = dtOneHourSelect.Value;
                    break;
                case DatePeriodType.OneDay:
                    retflt[0] = dtOneDaySelect.Value;
                    break;
                case DatePeriodType.OneWeek:
                    tmp = dtOneWeekSelect.Value;
                    // A week is expanded from the picked day to its start and end dates through
                    // GetMonthWeekSeq, which also refreshes ResultWeek.
                    retWeek = iasm.Convert.GetMonthWeekSeq(tmp);
                    retflt[0] = retWeek.WeekStart;
                    retflt[1] = retWeek.WeekEnd;
                    break;
                case DatePeriodType.OneMonth:
                    retflt[0] = dtOneMonthSelect.Value;
                    break;
                case DatePeriodType.OnYear:
                    // Besides the array, OnYear, MultiHour, MultiDay and MultiYear update the
                    // matching Result* fields, so those properties are current only after a call
                    // like this.
                    retOneYear = dtOneYearSelect.Value.Year;
                    retflt[0] = dtOneYearSelect.Value;
                    break;
                case DatePeriodType.MultiHour:
                    retMultiHourStart = dtMultiHourSelect1.Value;
                    retMultiHourEnd = dtMultiHourSelect2.Value;
                    retflt[0] = dtMultiHourSelect1.Value;
                    retflt[1] = dtMultiHourSelect2.Value;
                    break;
                case DatePeriodType.MultiDay:
                    retMultiDayStart = dtMultiDaySelect1.Value;
                    retMultiDayEnd = dtMultiDaySelect2.Value;
                    retflt[0] = dtMultiDaySelect1.Value;
                    retflt[1] = dtMultiDaySelect2.Value;
                    break;
                case DatePeriodType.MultiMonth:
                    // The month range is widened to whole months: the start moves to its month's
                    // first date and the end to its month's last date, whatever days the pickers
                    // hold.
                    retflt[0] = dtMultiMonthSelect1.Value.GetMonthFirstDate();
                    retflt[1] = dtMultiMonthSelect2.Value.GetMonthLastDate();
                    break;
                case DatePeriodType.MultiYear:
                    retMultiYearStart = dtMultiYearSelect1.Value.Year;
                    retMultiYearEnd = dtMultiYearSelect2.Value.Year;
                    retflt[0] = dtMultiYearSelect1.Value;
                    retflt[1] = dtMultiYearSelect2.Value;
                    break;
                case DatePeriodType.None:
                    break;
                case DatePeriodType.All:
                    break;
            }
            return retflt;
        }
        /// <summary>
        /// Asks ixlaVel.Chart.SetDataByPrevData for the dates of the period Prev steps back in the
        /// current mode and loads them into the pickers; the array from that call is returned
        /// unchanged.
        /// </summary>
        public DateTime[] SetDataByPrevData(int Prev)
        {
            var rs = ixlaVel.Chart.SetDataByPrevData(DateType, Prev);
            System.Type retType = typeof(DateTime);

            switch (DateType)
            {
                case DatePeriodType.OneHour:
                    dtOneHourSelect.Value = rs[0];
                    break;
                case DatePeriodType.OneDay:
                    dtOneDaySelect.Value = rs[0];
                    break;
                case DatePeriodType.OneWeek:
                    dtOneWeekSelect.Value = rs[0];
                    break;
                case DatePeriodType.OneMonth:
                    dtOneMonthSelect.Value = rs[0];
                    break;
                case DatePeriodType.OnYear:
                    dtOneYearSelect.Value = rs[0];
                    break;
                case DatePeriodType.MultiHour:
                    // For range modes index 0 goes to the end picker and index 1 to the start
                    // picker, so the returned array lists the later date first.
                    dtMultiHourSelect2.Value = rs[0];
                    dtMultiHourSelect1.Value = rs[1];
                    break;
                case DatePeriodType.MultiDay:
                    dtMultiDaySelect2.Value = rs[0];
                    dtMultiDaySelect1.Value = rs[1];
                    break;
                case DatePeriodType.MultiMonth:
                    dtMultiMonthSelect2.Value = rs[0];
                    dtMultiMonthSelect1.Value = rs[1];
                    break;
                case DatePeriodType.MultiYear:
                    dtMultiYearSelect2.Value = rs[0];
                    dtMultiYearSelect1.Value = rs[1];
                    break;
                // None, All and LastNData change no picker, but the computed array is still
                // returned.
                case DatePeriodType.None:
                    break;
                case DatePeriodType.All:
                    break;
            }

            return rs;
        }

        /// <summary>
        /// 날짜형식 필드에 대한 Where Sql 생성
        /// </summary>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public string GetSql(string FieldName)
        {
            // Defaults the field type to DateTime and targets MSSQL.
            return GetSql(FieldName, typeof(DateTime));
        }

        public string GetSql(string FieldName, System.Type FieldType)
        {
            // The WHERE text is built from GetData's array, so the same empty and single-date
            // rules apply; GetData's Result* updates also happen here.
            var flt = GetData();
            return ixlaVel.Base.GetDateWhereSql(DataBaseType.MSSQL, FieldName, FieldType, DateType, flt);
        }
        public string GetMYSQLSql(string FieldName, System.Type FieldType)
        {
            var flt = GetData();
            // Identical to GetSql except the SQL dialect passed on is MySQL.
            return ixlaVel.Base.GetDateWhereSql(DataBaseType.MYSQL, FieldName, FieldType, DateType, flt);
        }
        
        /// <summary>
        /// 설명 문구만 가져옴
        /// </summary>
        /// <returns></returns>
        public string GetDateDesc()
        {
            // Description only; passes an empty field name with DateTime, the one type that yields
            // text.
            return GetDateDesc("", typeof(DateTime));
        }
        public string GetDateDesc(string FieldName, System.Type FieldType)
        {
            string e = "";

            // For any FieldType other than DateTime nothing is built and the result is an empty
            // string; None mode also yields an empty string.
            if (FieldType == typeof(DateTime))
            {
                switch (DateType)
                {
                    case DatePeriodType.OneHour:
                        // Each part is a number followed by its localized unit; with the default
                        // Korean units, month 3, day 5, hour 14 becomes "...3월 5일 14시" after the
                        // year part.
                        e = dtOneHourSelect.Value.Year.ToString() + strMsgYear + " "
                            + dtOneHourSelect.Value.Month.ToString() + strMsgMonth + " "
                            + dtOneHourSelect.Value.Day.ToString() + strMsgDay + " "
                            + dtOneHourSelect.Value.Hour.ToString() + strMsgHour;
                        break;
                    case DatePeriodType.OneDay:
                        e = dtOneDaySelect.Value.Year.ToString() + strMsgYear + " "
                            + dtOneDaySelect.Value.Month.ToString() + strMsgMonth + " "
                            + dtOneDaySelect.Value.Day.ToString() + strMsgDay;
                        break;
                    case DatePeriodType.OneWeek:
                        var dt = dtOneWeekSelect.Value;
                        retWeek = iasm.Convert.GetMonthWeekSeq(dt);
                        // Reads as month, week name, then the day span, e.g. "3월 <WeekSeqName>,
                        // 10일~16일"; the year is not included.
                        e = dt.Month.ToString() + strMsgMonth + " " + retWeek.WeekSeqName + ", " + retWeek.WeekStart.Day.ToString() + strMsgDay + "~" + retWeek.WeekEnd.Day.ToString() + strMsgDay;
                        break;
                    case DatePeriodType.OneMonth:
                        // Unlike the other single modes, year and month are joined with no space
                        // between them.
                        e = dtOneMonthSelect.Value.Year.ToString() + strMsgYear + dtOneMonthSelect.Value.Month.ToString() + strMsgMonth;
                        break;
                    case DatePeriodType.OnYear:
                        retOneYear = dtOneYearSelect.Value.Year;
                        e = retOneYear.ToString() + strMsgYear;
                        break;
                    case DatePeriodType.MultiHour:
                        {
                            var v1 = dtMultiHourSelect1.Value;
                            var v2 = dtMultiHourSelect2.Value;
                            retMultiHourStart = v1;
                            retMultiHourEnd = v2;
                            // Ranges read start, the "from" word, end, the "to" word, and the text
                            // ends with a trailing space after the "to" word.
                            e = v1.Year.ToString() + strMsgYear + v1.Month.ToString() + strMsgMonth + v1.Day.ToString() + strMsgDay + " " + v1.Hour.ToString() + strMsgHour;
                            e = e + " " + strMsgStart + " ";
                            e = e + v2.Year.ToString() + strMsgYear + v2.Month.ToString() + strMsgMonth + v2.Day.ToString() + strMsgDay + " " + v2.Hour.ToString() + strMsgHour;
                            e = e + " " + strMsgEnd + " ";
                        }
                        break;

                    case DatePeriodType.MultiDay:
                        {
                            var v1 = dtMultiDaySelect1.Value;
                            var v2 = dtMultiDaySelect2.Value;
                            retMultiDayStart = v1;
                            retMultiDayEnd = v2;
                            e = v1.Year.ToString() + strMsgYear + v1.Month.ToString() + strMsgMonth + v1.Day.ToString() + strMsgDay;
                            e = e + " " + strMsgStart + " ";
                            e = e + v2.Year.ToString() + strMsgYear + v2.Month.ToString() + strMsgMonth + v2.Day.ToString() + strMsgDay;
                            e = e + " " + strMsgEnd + " ";
                        }
                        break;
                    case DatePeriodType.MultiMonth:
                        {
                            // Uses the same whole-month widening as GetData, though only year and
                            // month appear in the text.
                            var v1 = dtMultiMonthSelect1.Value.GetMonthFirstDate();
                            var v2 = dtMultiMonthSelect2.Value.GetMonthLastDate();

                            e = v1.Year.ToString() + strMsgYear + v1.Month.ToString() + strMsgMonth;
                            e = e + " " + strMsgStart + " ";
                            e = e + v2.Year.ToString() + strMsgYear + v2.Month.ToString() + strMsgMonth;
                            e = e + " " + strMsgEnd + " ";
                        }
                        break;
                    case DatePeriodType.MultiYear:
                        retMultiYearStart = dtMultiYearSelect1.Value.Year;
                        retMultiYearEnd = dtMultiYearSelect2.Value.Year;
                        e = retMultiYearStart.ToString() + strMsgYear;
                        e = e + " " + strMsgStart + " ";
                        e = e + retMultiYearEnd.ToString() + strMsgYear;
                        e = e + " " + strMsgEnd + " ";
                        break;
                    case DatePeriodType.LastNData:
                        // LastNData and All use fixed Korean text rather than the localized static
                        // strings.
                        e = "최근 "+LastDataCount.FormatNumber()+"개의 데이터";
                        break;
                    case DatePeriodType.All:
                        e = "전체 데이터";
                        break;
                }
            }
            return e;
        }
        #endregion
        #region Event
        #region dtOneWeekSelect_ValueChanged
        /// <summary>
        /// Rebuilds the two week labels: the first shows month and week name, the second the start
        /// and end day numbers of that week; Data is then refreshed.
        /// </summary>
        private void dtOneWeekSelect_ValueChanged(object sender, EventArgs e)
        {
            DateTime dt = dtOneWeekSelect.Value;
            // Uses ExtensionDateTime.GetMonthWeekSeq for the labels, while GetData and GetDateDesc
            // call iasm.Convert.GetMonthWeekSeq.
            retWeek = ExtensionDateTime.GetMonthWeekSeq(dt);
            lblOneWeekSelect.Text = dt.Month.ToString() + strMsgMonth + " " + retWeek.WeekSeqName;
            lblOneWeekSelectSE.Text = retWeek.WeekStart.Day.ToString() + strMsgDay + "~" + retWeek.WeekEnd.Day.ToString() + strMsgDay;
            RefreshDataValue();
        }
        #endregion
        #region DatePeriodSelector_Resize
        private void DatePeriodSelector_Resize(object sender, EventArgs e)
        {
            // The bar is re-placed on every resize because it is positioned from the visible
            // panel's Left and Width.
            CheckNavi();
        }
        #endregion
        #region btnPrev_Click
        /// <summary>
        /// Lets callers step the period back without a click; the handler ignores its sender and
        /// args, so nulls are passed.
        /// </summary>
        public void DoPrev()
        {
            btnPrev_Click(null, null);
        }
        private void btnPrev_Click(object sender, EventArgs e)
        {
            // Steps the single-period picker back one unit of its mode; the setter fires that
            // picker's ValueChanged, which refreshes Data. Range, None and All modes do nothing.
            if (_DateType == DatePeriodType.OneHour)
            {
                dtOneHourSelect.Value = dtOneHourSelect.Value.AddHours(-1);
                return;
            }
            if (_DateType == DatePeriodType.OneDay)
            {
                dtOneDaySelect.Value = dtOneDaySelect.Value.AddDays(-1);
                return;
            }
            if (_DateType == DatePeriodType.OneWeek)
            {
                dtOneWeekSelect.Value = dtOneWeekSelect.Value.AddDays(-7);
                return;
            }
            if (_DateType == DatePeriodType.OneMonth)
            {
                // AddMonths and AddYears keep the day where possible; from day 31, one month back
                // lands on the last day of a shorter month.
                dtOneMonthSelect.Value = dtOneMonthSelect.Value.AddMonths(-1);
                return;
            }
            if (_DateType == DatePeriodType.OnYear)
            {
                dtOneYearSelect.Value = dtOneYearSelect.Value.AddYears(-1);
                return;
            }
            if (_DateType == DatePeriodType.LastNData)
            {
                // Decreases the record count by one but never below 1: "1" becomes 0 and is reset
                // to "1".
                txtLast.Text = ((txtLast.Text.ToInteger()) - 1).ToString();
                if( txtLast.Text.ToInteger()<=0 ) txtLast.Text = "1";
                return;
            }
        }
        #endregion
        #region btnNext_Click
        /// <summary>
        /// Programmatic counterpart of the next button, passing null sender and args.
        /// </summary>
        public void DoNext()
        {
            btnNext_Click(null, null);
        }
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Mirror of btnPrev_Click, stepping one unit forward in the same five single-period
            // modes.
            if (_DateType == DatePeriodType.OneHour)
            {
                dtOneHourSelect.Value = dtOneHourSelect.Value.AddHours(1);
                return;
            }
            if (_DateType == DatePeriodType.OneDay)
            {
                dtOneDaySelect.Value = dtOneDaySelect.Value.AddDays(1);
                return;
            }
            if (_DateType == DatePeriodType.OneWeek)
            {
                dtOneWeekSelect.Value = dtOneWeekSelect.Value.AddDays(7);
                return;
            }
            if (_DateType == DatePeriodType.OneMonth)
            {
                dtOneMonthSelect.Value = dtOneMonthSelect.Value.AddMonths(1);
                return;
            }
            if (_DateType == DatePeriodType.OnYear)
            {
                dtOneYearSelect.Value = dtOneYearSelect.Value.AddYears(1);
                return;
            }
            if (_DateType == DatePeriodType.LastNData)
            {
                // Increases the count by one; the clamp still runs, so non-positive text such as
                // "-5" gives -4 and is reset to "1".
                txtLast.Text = ((txtLast.Text.ToInteger()) + 1).ToString();
                if (txtLast.Text.ToInteger() <= 0) txtLast.Text = "1";
                return;
            }
        }
        #endregion
        //----------------------------------------------------------------------------------
        #region dtOneDaySelect_ValueChanged
        private void dtOneDaySelect_ValueChanged(object sender, EventArgs e)
        {
            // Each picker handler below only re-snapshots all controls into Data, whatever the
            // active mode.
            RefreshDataValue();
        }
        #endregion
        #region dtOneMonthSelect_ValueChanged
        private void dtOneMonthSelect_ValueChanged(object sender, EventArgs e)
        {
            RefreshDataValue();
        }
        #endregion
        #region dtOneYearSelect_ValueChanged
        private void dtOneYearSelect_ValueChanged(object sender, EventArgs e)
        {
            RefreshDataValue();
        }
        #endregion
        #region dtMultiDaySelect1_ValueChanged
        private void dtMultiDaySelect1_ValueChanged(object sender, EventArgs e)
        {
            // Also wired to dtMultiHourSelect1, so hour-range start changes reach Data through
            // this handler.
            RefreshDataValue();
        }
        #endregion
        #region dtMultiDaySelect2_ValueChanged
        private void dtMultiDaySelect2_ValueChanged(object sender, EventArgs e)
        {
            // Also handles dtMultiHourSelect2's changes, keeping the hour-range end in Data.
            RefreshDataValue();
        }
        #endregion
        #region dtMultiMonthSelect1_ValueChanged
        private void dtMultiMonthSelect1_ValueChanged(object sender, EventArgs e)
        {
            RefreshDataValue();
        }
        #endregion
        #region dtMultiMonthSelect2_ValueChanged
        private void dtMultiMonthSelect2_ValueChanged(object sender, EventArgs e)
        {
            RefreshDataValue();
        }
        #endregion
        #region dtMultiYearSelect1_ValueChanged
        private void dtMultiYearSelect1_ValueChanged(object sender, EventArgs e)
        {
            RefreshDataValue();
        }
        #endregion
        #region dtMultiYearSelect2_ValueChanged
        private void dtMultiYearSelect2_ValueChanged(object sender, EventArgs e)
        {
            RefreshDataValue();
        }
        #endregion
        #endregion
    }
}
