/*
 * Edits one DateTimeDisplayInfo. Load binds three enum combo boxes and two check boxes to its
 * fields; each change writes the field, redraws txtexpreview through DisplayFunc.DisplayDateTime,
 * and raises EventPropertyChanged with the edited object. The SET_ methods apply a ReferenceStruct
 * to a single control. For the combo boxes, they also pass the matching option-list field to
 * RefTrans_Enum, and Load assigns ListData from those same fields.
 */
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using sydetro;
using System.Windows.Controls;
using System.Windows.Forms;
using sydetro.Wpf.Tool.UI;
using sydetro.Type;

namespace ClientSolution
{
    /// <summary>
    /// UserDateTimeDisplayInfoWithGb.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserDateTimeDisplayInfoWithGb : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Passes the edited object itself, so listeners receive it with the latest field values
        /// already written.
        /// </summary>
        private void FireEventPropertyChanged() {
            if (EventPropertyChanged != null) {
                EventPropertyChanged(Data);
            }
        }
        

        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        #region 변수정의
        //날짜시간
        private DateTimeDisplayInfo Data;

        //날짜시간설정
        private List<NameValue> DateTimeTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(DisplayDateTimeType));
        //년월일설정
        private List<NameValue> DisplayDateTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(DisplayDateType));
        //시분초설정
        private List<NameValue> DisplayTimeTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(DisplayTimeType));

        
        public Action<DateTimeDisplayInfo> EventPropertyChanged = null;


        #endregion


        /// <summary>
        /// Initializes a new instance of the <see cref="UserDateTimeDisplayInfoWithGb" /> class.
        /// </summary>
        public UserDateTimeDisplayInfoWithGb() {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the specified m_ data.
        /// </summary>
        /// <param name="m_Data">The m_ data.</param>
        public void Load(DateTimeDisplayInfo m_Data) {
            Data = m_Data;

            // Captured once, so every preview redraw uses the same moment; the preview does not
            // advance until Load runs again.
            DateTime curdatetime = DateTime.Now;

            //날짜시간설정 Combobox
            txtexDateTimeType.ListData = DateTimeTypeListData;
            // Each handler is attached before its control's Text is set, so that when the control
            // raises EventTextChanged, the stored value also fills the preview.
            txtexDateTimeType.EventTextChanged = (e) => {
                Data.DateTimeType = (DisplayDateTimeType)e.Text.ToInteger();
                txtexpreview.Text= DisplayFunc.DisplayDateTime(curdatetime,Data);

                FireEventPropertyChanged();
            };

            // The enum is shown as its integer text to match the combo box's NameValue values. For
            // example, a member whose value is 2 becomes "2", and the handler casts 2 back to the
            // enum.
            txtexDateTimeType.Text = Data.DateTimeType.ToInteger().ToString();


            //년월일설정 Combobox
            txtexDisplayDateType.ListData = DisplayDateTypeListData;
            txtexDisplayDateType.EventTextChanged = (e) => {
                // Follows the same pattern as the date-time handler: write the field, redraw the
                // preview using the fixed curdatetime, then notify listeners.
                Data.DisplayDateType = (DisplayDateType)e.Text.ToInteger();
                txtexpreview.Text = DisplayFunc.DisplayDateTime(curdatetime, Data);
                FireEventPropertyChanged();
            };

            txtexDisplayDateType.Text = Data.DisplayDateType.ToInteger().ToString();


            //시분초설정 Combobox
            txtexDisplayTimeType.ListData = DisplayTimeTypeListData;
            txtexDisplayTimeType.EventTextChanged = (e) => {
                Data.DisplayTimeType = (DisplayTimeType)e.Text.ToInteger();
                txtexpreview.Text = DisplayFunc.DisplayDateTime(curdatetime, Data);
                FireEventPropertyChanged();
            };

            txtexDisplayTimeType.Text = Data.DisplayTimeType.ToInteger().ToString();

            // 년월일을 날자 형식으로 표시할 지 체크
            txtexisDay.EventTextChanged = (e) => {
                Data.isDay = e.Text.ToBool();
                txtexpreview.Text = DisplayFunc.DisplayDateTime(curdatetime, Data);
                FireEventPropertyChanged();
            };
            // Set after the handler is attached, in the same order as the combo boxes above.
            txtexisDay.Text = Data.isDay.ToString();


            txtexisZeroFill.EventTextChanged = (e) => {
                // ToBool turns the check box text into the zero-fill flag before the preview is
                // redrawn.
                Data.isZeroFill = e.Text.ToBool();
                txtexpreview.Text = DisplayFunc.DisplayDateTime(curdatetime, Data);
                FireEventPropertyChanged();
            };
            txtexisZeroFill.Text = Data.isZeroFill.ToString();
        }

        /// <summary>
        /// SETs the date time type.
        /// </summary>
        /// <param name="data">The data.</param>
        public void SET_DATETIMETYPE(ReferenceStruct data)
        {
            try
            {
                // A null reference leaves the combo box and its option list unchanged. Exceptions
                // are swallowed, so a failure in RefTrans_Enum also skips LayoutControl.
                if (data == null) return;

                // Takes the list field by ref, so it may rewrite or replace the option list that
                // Load assigns to the combo box.
                ReferenceFileFunc.RefTrans_Enum(data, ref DateTimeTypeListData);
                ReferenceFileFunc.LayoutControl(txtexDateTimeType, data);
            }
            catch { }
        }


        /// <summary>
        /// SETs the display date type.
        /// </summary>
        /// <param name="data">The data.</param>
        public void SET_DISPLAYDATETYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // Follows the same two steps as SET_DATETIMETYPE, applied to the year-month-day
                // option list and its combo box.
                ReferenceFileFunc.RefTrans_Enum(data, ref DisplayDateTypeListData);
                ReferenceFileFunc.LayoutControl(txtexDisplayDateType, data);
            }
            catch { }
        }

        /// <summary>
        /// SETs the display time type.
        /// </summary>
        /// <param name="data">The data.</param>
        public void SET_DISPLAYTIMETYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // Follows the same two steps again, applied to the hour-minute-second option list
                // and its combo box.
                ReferenceFileFunc.RefTrans_Enum(data, ref DisplayTimeTypeListData);
                ReferenceFileFunc.LayoutControl(txtexDisplayTimeType, data);
            }
            catch { }
        }

        /// <summary>
        /// SETs the is day.
        /// </summary>
        /// <param name="data">The data.</param>
        public void SET_ISDAY(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                
                // Check boxes have no option list, so only LayoutControl runs.
                ReferenceFileFunc.LayoutControl(txtexisDay, data);
            }
            catch { }
        }

        /// <summary>
        /// SETs the is zero fill.
        /// </summary>
        /// <param name="data">The data.</param>
        public void SET_ISZEROFILL(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // Follows the same pattern as SET_ISDAY: a null reference or a thrown exception
                // leaves the control as it was.
                ReferenceFileFunc.LayoutControl(txtexisZeroFill, data);
            }
            catch { }
        }
    }
}
