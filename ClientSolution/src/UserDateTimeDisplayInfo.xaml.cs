/*
 * Edits a date/time display format object. Load points five editors at fields of the given object.
 * Each edit writes its field, redraws a sample with the time Load ran, and passes the same object
 * to EventPropertyChanged. The SET_ methods reshape editors from reference data. The three
 * list-backed SET_ methods also hand their option-list field by ref to a helper, and Load gives
 * each combo whatever list that field holds when Load runs.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using sydetro;
using sydetro.Type;
using sydetro.Wpf;
using LibrarySolution;

namespace ClientSolution
{
    public partial class UserDateTimeDisplayInfo : UserControl
    {
        /// <summary>
        /// Listeners receive the edited object itself, already updated, not a copy. While this is
        /// null, FireEventPropertyChanged does nothing.
        /// </summary>
        public System.Action<DateTimeDisplayInfo> EventPropertyChanged = null;
        private void FireEventPropertyChanged() { if (EventPropertyChanged != null) EventPropertyChanged(Data); }
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Set by Load, and every handler writes straight into it, so Load must run before any
        /// editor reports a change.
        /// </summary>
        private DateTimeDisplayInfo Data = null;
        #region 데이터
        /// <summary>
        /// Option lists built from the enum types. The SET_ methods pass them by ref, so a helper
        /// may change which list a field holds.
        /// </summary>
        List<NameValue> DateTimeTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(DisplayDateTimeType));
        List<NameValue> DisplayDateTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(DisplayDateType));
        List<NameValue> DisplayTimeTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(DisplayTimeType));
        #endregion

        #region 초기화
        public UserDateTimeDisplayInfo()
        {
            InitializeComponent();
        }

        public void Load(DateTimeDisplayInfo m_Data)
        {
            Data = m_Data;
            // Taken once, so every preview redraw formats the same moment and only the format
            // settings differ between samples.
            DateTime curdatetime = DateTime.Now;

            // DateTimeInfoCode 년월일시분초
            txtexDateTimeType.ListData = DateTimeTypeListData;
            // The handler is attached before the initial Text write below, so a change
            // notification from that write already reaches Data and the preview. The combo text is
            // the enum's integer value, turned back into the enum with ToInteger and a cast.
            txtexDateTimeType.EventTextChanged = (e) =>
            {
                Data.DateTimeType = (DisplayDateTimeType)e.Text.ToInteger();
                txtexpreview.Text = DisplayFunc.DisplayDateTime(curdatetime, Data);
                FireEventPropertyChanged();
            };
            // Seeds the combo with the stored value as integer text; an enum member with value 3
            // is written as "3".
            txtexDateTimeType.Text = Data.DateTimeType.ToInteger().ToString();

            // DisplayDateInfo 날짜표시
            txtexDisplayDateType.ListData = DisplayDateTypeListData;
            txtexDisplayDateType.EventTextChanged = (e) =>
            {
                Data.DisplayDateType = (DisplayDateType)e.Text.ToInteger();
                txtexpreview.Text = DisplayFunc.DisplayDateTime(curdatetime, Data);
                FireEventPropertyChanged();
            };
            txtexDisplayDateType.Text = Data.DisplayDateType.ToInteger().ToString();

            // DisplayTimeInfo 시간표시
            txtexDisplayTimeType.ListData = DisplayTimeTypeListData;
            txtexDisplayTimeType.EventTextChanged = (e) =>
            {
                Data.DisplayTimeType = (DisplayTimeType)e.Text.ToInteger();
                txtexpreview.Text = DisplayFunc.DisplayDateTime(curdatetime, Data);
                FireEventPropertyChanged();
            };
            txtexDisplayTimeType.Text = Data.DisplayTimeType.ToInteger().ToString();

            // DisplayDay 월,일 표시
            txtexisDay.EventTextChanged = (e) =>
            {
                // Flag editors carry text. ToBool turns it back into the field, and Load seeds
                // them with bool.ToString(), which gives "True" or "False".
                Data.isDay = e.Text.ToBool();
                txtexpreview.Text = DisplayFunc.DisplayDateTime(curdatetime, Data);
                FireEventPropertyChanged();
            };
            txtexisDay.Text = Data.isDay.ToString();

            // DisplayZeroFillMode 0채움 사용
            txtexisZeroFill.EventTextChanged = (e) =>
            {
                Data.isZeroFill = e.Text.ToBool();
                txtexpreview.Text = DisplayFunc.DisplayDateTime(curdatetime, Data);
                FireEventPropertyChanged();
            };
            txtexisZeroFill.Text = Data.isZeroFill.ToString();

        }
        #endregion

        #region 함수
        /// <summary>
        /// A null reference is ignored and any exception is swallowed, so a failure in
        /// LayoutControl leaves a list already changed by RefTrans_Enum in place.
        /// </summary>
        public void SET_DATETIMETYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref DateTimeTypeListData);	// 시간표기 (년월일시분초) 참조 열거형
                ReferenceFileFunc.LayoutControl(txtexDateTimeType, data);
            } catch { }
        }

        public void SET_DISPLAYDATETYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref DisplayDateTypeListData);	// 날짜 표시 참조 열거형
                ReferenceFileFunc.LayoutControl(txtexDisplayDateType, data);
            } catch { }
        }

        public void SET_DISPLAYTIMETYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref DisplayTimeTypeListData);	// 시간 표시 참조 열거형
                ReferenceFileFunc.LayoutControl(txtexDisplayTimeType, data);
            } catch { }
        }

        /// <summary>
        /// The flag editors have no option list, so only the layout helper is applied.
        /// </summary>
        public void SET_ISDAY(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexisDay, data);			// 월,일 표시 참조 열거형
            } catch { }
        }

        public void SET_ISZEROFILL(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexisZeroFill, data);		// 0 채움 사용 참조 열거형
            } catch { }
        }
        #endregion
    }

}
