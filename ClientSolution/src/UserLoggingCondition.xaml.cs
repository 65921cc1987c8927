/*
 * Edits a LoggingCondition in a WPF user control, routing each field to an input control and
 * writing edits back through per-control callbacks. The constructor sets unit labels and numeric
 * ranges on the date, time and repeat fields. Load then binds every control to a member of the
 * given object: it assigns the choice list or range, attaches an EventTextChanged callback that
 * writes into Data, and finally writes the stored value into Text. The SET_COMMON_SCHEDULER_*
 * methods apply a ReferenceStruct to single controls, and some of them replace the list or range
 * fields that Load reads. Because Load reads those fields when it runs, a replacement made
 * afterwards reaches the controls only if Load runs again.
 */
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using sydetro;
using sydetro.Wpf;


namespace ClientSolution
{
    /// <summary>
    /// UserLoggingCondition.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserLoggingCondition : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// The condition being edited, stored by Load. Each EventTextChanged callback attached in
        /// Load writes into this object directly, so the control has no separate save step.
        /// </summary>
        private LoggingCondition Data;

        /// <summary>
        /// Cast during field initialization, so construction throws InvalidCastException if
        /// ClientMain holds a non-null object that is not a MainWindow.
        /// </summary>
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Sets only the fixed units and ranges of the fields; nothing is bound to data until Load
        /// is called.
        /// </summary>
        public UserLoggingCondition()
        {
            // Must run first, because the named controls used below are created here and are null
            // before it.
            InitializeComponent();

            // The unit label comes from the application resource lookup by key. NumberArea is a
            // two-element array holding the minimum and maximum, here 2000 to 3000 for the year.
            this.txtexYear.Unit = sydetro.iasm.Module.GetAppResource("__SYS_0543", "년", "", "", "");
            this.txtexYear.NumberArea = new double[] { 2000, 3000 };

            this.txtexMonth.Unit = sydetro.iasm.Module.GetAppResource("__SYS_0544", "월", "", "", "");
            this.txtexMonth.NumberArea = new double[] { 1, 12 };

            this.txtexDay.Unit = sydetro.iasm.Module.GetAppResource("__SYS_0545", "일", "", "", "");
            // Day accepts 0 to 31, while month starts at 1.
            this.txtexDay.NumberArea = new double[] { 0, 31 };

            this.txtexHour.Unit = sydetro.iasm.Module.GetAppResource("__SYS_0546", "시", "", "", "");
            this.txtexHour.NumberArea = new double[] { 0, 23 };

            this.txtexMinute.Unit = sydetro.iasm.Module.GetAppResource("__SYS_0547", "분", "", "", "");
            this.txtexMinute.NumberArea = new double[] { 0, 59 };

            this.txtexSec.Unit = sydetro.iasm.Module.GetAppResource("__SYS_0548", "초", "", "", "");
            this.txtexSec.NumberArea = new double[] { 0, 59 };

            // The chained assignments give the cyclic repeat field (suffix 1) and the device
            // repeat field the same unit. Each NumberArea pair receives one shared array instance,
            // and the same holds for the hour, minute and second pairs below.
            this.txtexDeviceDay1.Unit = this.txtexDeviceDay.Unit = sydetro.iasm.Module.GetAppResource("__SYS_0545", "일", "", "", "");
            this.txtexDeviceDay1.NumberArea = this.txtexDeviceDay.NumberArea = new double[] { 0, 31 };

            this.txtexDeviceHour1.Unit = this.txtexDeviceHour.Unit = sydetro.iasm.Module.GetAppResource("__SYS_0546", "시", "", "", "");
            this.txtexDeviceHour1.NumberArea = this.txtexDeviceHour.NumberArea = new double[] { 0, 23 };

            this.txtexDeviceMinute1.Unit = this.txtexDeviceMinute.Unit = sydetro.iasm.Module.GetAppResource("__SYS_0547", "분", "", "", "");
            this.txtexDeviceMinute1.NumberArea = this.txtexDeviceMinute.NumberArea = new double[] { 0, 59 };

            this.txtexDeviceSec1.Unit = this.txtexDeviceSec.Unit = sydetro.iasm.Module.GetAppResource("__SYS_0548", "초", "", "", "");
            this.txtexDeviceSec1.NumberArea = this.txtexDeviceSec.NumberArea = new double[] { 0, 59 };

            // The week-type choice list is filled here from the LoggingWeekType codes rather than
            // in Load.
            this.txtexWeekType.ListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(LoggingWeekType));
        }

        /// <summary>
        /// Binds every control to _Data. Each block follows the same order: list or range, then
        /// callback, then Text. If the control raises the callback when Text is assigned, that
        /// first call also sets the initial panel visibility from the stored value.
        /// </summary>
        public void Load(ProjectData Pdata, LoggingCondition _Data)
        {
            this.Data = _Data;

            #region 기본

            // Uses whatever list the field holds at this moment, including a replacement made by
            // SET_COMMON_SCHEDULER_LOGGINGTYPE before Load.
            this.txtexLoggingType.ListData = LoggingTypeListData;
            this.txtexLoggingType.EventTextChanged = (e) =>
            {
                // The selected text is parsed as an integer and cast to the enum, so list values
                // must be the enum's integer codes as text. For example, text "2" sets the member
                // whose value is 2.
                this.Data.LoggingType = (LoggingConditionType)(e.Text.ToInteger());
                // Shows exactly one group per known type: TimeTrigger shows grtime, DeviceTrigger
                // shows grdevice, and CyclicTrigger shows grcondition. Any other code updates
                // LoggingType but leaves visibility as it was.
                switch (this.Data.LoggingType)
                {
                    case LoggingConditionType.TimeTrigger:
                        this.grtime.Visibility = Visibility.Visible;
                        this.grcondition.Visibility = Visibility.Collapsed;
                        this.grdevice.Visibility = Visibility.Collapsed;
                        break;
                    case LoggingConditionType.DeviceTrigger:
                        this.grtime.Visibility = Visibility.Collapsed;
                        this.grcondition.Visibility = Visibility.Collapsed;
                        this.grdevice.Visibility = Visibility.Visible;
                        break;
                    case LoggingConditionType.CyclicTrigger:
                        this.grtime.Visibility = Visibility.Collapsed;
                        this.grcondition.Visibility = Visibility.Visible;
                        this.grdevice.Visibility = Visibility.Collapsed;
                        break;
                }
            };
            // Written as the integer code, the same form the callback parses back.
            this.txtexLoggingType.Text = Data.LoggingType.ToInteger().ToString();

            this.txtexTimeType.ListData = TimeTypeListData;
            this.txtexTimeType.EventTextChanged = (e) =>
            {
                this.Data.Time.TimeType = (LoggingTimeType)(e.Text.ToInteger());
                // Uses Hidden rather than Collapsed, so hidden fields keep their layout space and
                // the visible ones do not move. Each wider time type shows more fields: Second
                // shows only seconds, Minute adds minutes, and Hour adds hours. Codes not listed
                // leave visibility unchanged.
                switch (this.Data.Time.TimeType)
                {
                    case LoggingTimeType.Second:
                        this.txtexYear.Visibility = Visibility.Hidden;
                        this.txtexMonth.Visibility = Visibility.Hidden;
                        this.txtexDay.Visibility = Visibility.Hidden;
                        this.txtexHour.Visibility = Visibility.Hidden;
                        this.txtexMinute.Visibility = Visibility.Hidden;
                        this.txtexSec.Visibility = Visibility.Visible;
                        this.txtexWeekType.Visibility = Visibility.Hidden;
                        break;
                    case LoggingTimeType.Minute:
                        this.txtexYear.Visibility = Visibility.Hidden;
                        this.txtexMonth.Visibility = Visibility.Hidden;
                        this.txtexDay.Visibility = Visibility.Hidden;
                        this.txtexHour.Visibility = Visibility.Hidden;
                        this.txtexMinute.Visibility = Visibility.Visible;
                        this.txtexSec.Visibility = Visibility.Visible;
                        this.txtexWeekType.Visibility = Visibility.Hidden;
                        break;
                    case LoggingTimeType.Hour:
                        this.txtexYear.Visibility = Visibility.Hidden;
                        this.txtexMonth.Visibility = Visibility.Hidden;
                        this.txtexDay.Visibility = Visibility.Hidden;
                        this.txtexHour.Visibility = Visibility.Visible;
                        this.txtexMinute.Visibility = Visibility.Visible;
                        this.txtexSec.Visibility = Visibility.Visible;
                        this.txtexWeekType.Visibility = Visibility.Hidden;
                        break;
                    // Shows hour, minute and second plus the week-type selector; no other case
                    // makes the week type visible.
                    case LoggingTimeType.Day:
                        this.txtexYear.Visibility = Visibility.Hidden;
                        this.txtexMonth.Visibility = Visibility.Hidden;
                        this.txtexDay.Visibility = Visibility.Hidden;
                        this.txtexHour.Visibility = Visibility.Visible;
                        this.txtexMinute.Visibility = Visibility.Visible;
                        this.txtexSec.Visibility = Visibility.Visible;
                        this.txtexWeekType.Visibility = Visibility.Visible; //주
                        break;
                    // Shows day, hour, minute and second; the week type is hidden again.
                    case LoggingTimeType.Wek:
                        this.txtexYear.Visibility = Visibility.Hidden;
                        this.txtexMonth.Visibility = Visibility.Hidden;
                        this.txtexDay.Visibility = Visibility.Visible;
                        this.txtexHour.Visibility = Visibility.Visible;
                        this.txtexMinute.Visibility = Visibility.Visible;
                        this.txtexSec.Visibility = Visibility.Visible; //초
                        this.txtexWeekType.Visibility = Visibility.Hidden;
                        break;
                    // Adds the month field to the Wek set.
                    case LoggingTimeType.Monthly:
                        this.txtexYear.Visibility = Visibility.Hidden;
                        this.txtexMonth.Visibility = Visibility.Visible; //월
                        this.txtexDay.Visibility = Visibility.Visible;
                        this.txtexHour.Visibility = Visibility.Visible;
                        this.txtexMinute.Visibility = Visibility.Visible;
                        this.txtexSec.Visibility = Visibility.Visible;
                        this.txtexWeekType.Visibility = Visibility.Hidden;
                        break;
                    // Shows every date field, including the year.
                    case LoggingTimeType.Yearly:
                        this.txtexYear.Visibility = Visibility.Visible; //년
                        this.txtexMonth.Visibility = Visibility.Visible;
                        this.txtexDay.Visibility = Visibility.Visible;
                        this.txtexHour.Visibility = Visibility.Visible;
                        this.txtexMinute.Visibility = Visibility.Visible;
                        this.txtexSec.Visibility = Visibility.Visible;
                        this.txtexWeekType.Visibility = Visibility.Hidden;
                        break;
                }
            };
            this.txtexTimeType.Text = Data.Time.TimeType.ToInteger().ToString();

            // The range comes from the field that SET_COMMON_SCHEDULER_TIME_REPEATCOUNTER can
            // replace, 1 to 100 by default.
            this.txtexRepeatCounter1.NumberArea = RepeatCounter1NumberArea;
            this.txtexRepeatCounter1.EventTextChanged = (e) =>
            {
                // The byte cast is unchecked by default, so a value above 255 wraps; for example
                // 300 becomes 44. The 1 to 100 range keeps normal input inside a byte.
                this.Data.Time.RepeatCounter = (byte)e.Text.ToInteger();
            };
            this.txtexRepeatCounter1.Text = Data.Time.RepeatCounter.ToString();

            this.txtexYear.EventTextChanged = (e) =>
            {
                // Parsed as a short, which holds the 2000 to 3000 year range set in the
                // constructor.
                this.Data.Time.Year = e.Text.ToShort();
            };
            this.txtexYear.Text = Data.Time.Year.ToString();

            this.txtexMonth.EventTextChanged = (e) =>
            {
                // The month, day, hour, minute and second callbacks all cast to byte in the same
                // way as the repeat counter.
                this.Data.Time.Month = (byte)e.Text.ToInteger();
            };
            this.txtexMonth.Text = Data.Time.Month.ToString();

            this.txtexDay.EventTextChanged = (e) =>
            {
                this.Data.Time.Day = (byte)e.Text.ToInteger();
            };
            this.txtexDay.Text = Data.Time.Day.ToString();

            this.txtexHour.EventTextChanged = (e) =>
            {
                this.Data.Time.Hour = (byte)e.Text.ToInteger();
            };
            this.txtexHour.Text = Data.Time.Hour.ToString();

            this.txtexMinute.EventTextChanged = (e) =>
            {
                this.Data.Time.Minute = (byte)e.Text.ToInteger();
            };
            this.txtexMinute.Text = Data.Time.Minute.ToString();

            this.txtexSec.EventTextChanged = (e) =>
            {
                this.Data.Time.Sec = (byte)e.Text.ToInteger();
            };
            this.txtexSec.Text = Data.Time.Sec.ToString();

            this.txtexWeekType.EventTextChanged = (e) =>
            {
                // Stores the week-type code; it is only shown to the user for the Day time type.
                this.Data.Time.WeekType = (LoggingWeekType)e.Text.ToInteger();
            };
            this.txtexWeekType.Text = Data.Time.WeekType.ToInteger().ToString();
            #endregion

            #region 주기
            // These cyclic interval controls write to Data.Time.Repeat*, not to Data.Device, even
            // though their names contain Device.
            this.txtexDeviceDay1.EventTextChanged = (e) =>
            {
                this.Data.Time.RepeatDay = (byte)e.Text.ToInteger();
            };
            this.txtexDeviceDay1.Text = Data.Time.RepeatDay.ToString();

            this.txtexDeviceHour1.EventTextChanged = (e) =>
            {
                this.Data.Time.RepeatHour = (byte)e.Text.ToInteger();
            };
            this.txtexDeviceHour1.Text = Data.Time.RepeatHour.ToString();

            this.txtexDeviceMinute1.EventTextChanged = (e) =>
            {
                this.Data.Time.RepeatMinute = (byte)e.Text.ToInteger();
            };
            this.txtexDeviceMinute1.Text = Data.Time.RepeatMinute.ToString();

            this.txtexDeviceSec1.EventTextChanged = (e) =>
            {
                this.Data.Time.RepeatSec = (byte)e.Text.ToInteger();
            };
            this.txtexDeviceSec1.Text = Data.Time.RepeatSec.ToString();
            #endregion

            #region 장치

            // Gives the trigger address a default of a new bit-type AddressData when none exists,
            // so the address control below always receives an object. An existing address is kept
            // as it is.
            if (this.Data.Device.Device == null)
            {
                this.Data.Device.Device = new LibrarySolution.AddressData();
                this.Data.Device.Device.AddressType = LibrarySolution.AddressTargetType.Bit;
            }

            // The address editor is limited to bit device codes and edits Data.Device.Device
            // through the reference it is given.
            this.txtexDevice.Load(Pdata, this.Data.Device.Device, new List<DeviceCodeArea>() { DeviceCodeArea.Bit });

            // Uses its own list field, separate from the one for the cyclic condition edge, even
            // though both come from EdgeTrigger, so each can be translated on its own.
            this.txtexEdgeType.ListData = EdgeTypeListData;
            this.txtexEdgeType.EventTextChanged = (e) =>
            {
                this.Data.Device.EdgeType = (EdgeTrigger)(e.Text.ToInteger());
            };
            this.txtexEdgeType.Text = Data.Device.EdgeType.ToInteger().ToString();

            // Range from RepeatCounterNumberArea, which is separate from the time repeat counter's
            // range.
            this.txtexRepeatCounter.NumberArea = RepeatCounterNumberArea;
            this.txtexRepeatCounter.EventTextChanged = (e) =>
            {
                this.Data.Device.RepeatCounter = (byte)e.Text.ToInteger();
            };
            this.txtexRepeatCounter.Text = Data.Device.RepeatCounter.ToString();

            // These fields write to Data.Device.Repeat*. Their ranges are the array instances
            // shared with the suffix-1 controls in the constructor.
            this.txtexDeviceDay.EventTextChanged = (e) =>
            {
                this.Data.Device.RepeatDay = (byte)e.Text.ToInteger();
            };
            this.txtexDeviceDay.Text = Data.Device.RepeatDay.ToString();

            this.txtexDeviceHour.EventTextChanged = (e) =>
            {
                this.Data.Device.RepeatHour = (byte)e.Text.ToInteger();
            };
            this.txtexDeviceHour.Text = Data.Device.RepeatHour.ToString();

            this.txtexDeviceMinute.EventTextChanged = (e) =>
            {
                this.Data.Device.RepeatMinute = (byte)e.Text.ToInteger();
            };
            this.txtexDeviceMinute.Text = Data.Device.RepeatMinute.ToString();

            this.txtexDeviceSec.EventTextChanged = (e) =>
            {
                this.Data.Device.RepeatSec = (byte)e.Text.ToInteger();
            };
            this.txtexDeviceSec.Text = Data.Device.RepeatSec.ToString();
            #endregion

            #region 조건

            this.txtexConditionType.ListData = ConditionTypeListData;
            this.txtexConditionType.EventTextChanged = (e) =>
            {
                this.Data.Condition.ConditionType = (LoggingDeviceType)(e.Text.ToInteger());
                // BitDevice shows grbit and WordDevice shows grword; any other code leaves both as
                // they were.
                switch (this.Data.Condition.ConditionType)
                {
                    case LoggingDeviceType.BitDevice:
                        this.grbit.Visibility = Visibility.Visible;
                        this.grword.Visibility = Visibility.Collapsed;
                        break;
                    case LoggingDeviceType.WordDevice:
                        this.grbit.Visibility = Visibility.Collapsed;
                        this.grword.Visibility = Visibility.Visible;
                        break;
                }
            };
            this.txtexConditionType.Text = Data.Condition.ConditionType.ToInteger().ToString();

            this.txtexLoggingCyclicConditionEdgeType.ListData = LoggingCyclicConditionEdgeTypeListData;
            this.txtexLoggingCyclicConditionEdgeType.EventTextChanged = (e) =>
            {
                this.Data.Condition.EdgeType = (EdgeTrigger)(e.Text.ToInteger());
            };
            this.txtexLoggingCyclicConditionEdgeType.Text = Data.Condition.EdgeType.ToInteger().ToString();

            // Same default as the trigger address: the condition bit address is created as a
            // bit-type AddressData only when it is null.
            if (this.Data.Condition.BitDevice == null)
            {
                this.Data.Condition.BitDevice = new LibrarySolution.AddressData();
                this.Data.Condition.BitDevice.AddressType = LibrarySolution.AddressTargetType.Bit;
            }

            this.txtexLoggingCyclicConditionBitDevice.Load(Pdata, this.Data.Condition.BitDevice, new List<DeviceCodeArea>() { DeviceCodeArea.Bit });

            // Only a null word device is replaced, so an existing NumberTranser keeps its
            // settings.
            if (this.Data.Condition.WordDevice == null) this.Data.Condition.WordDevice = new NumberTranser(); //초기값 설정
            // The word editor accepts word, double-word, float and double device codes, but not
            // bit codes.
            this.txtexWordDevice.Load(Pdata, this.Data.Condition.WordDevice, new List<DeviceCodeArea>() { DeviceCodeArea.Word, DeviceCodeArea.DWord, DeviceCodeArea.Float, DeviceCodeArea.Double });
            #endregion

        }

        #region 기본
        /// <summary>
        /// Filled at construction from the LoggingConditionType codes and read by Load.
        /// SET_COMMON_SCHEDULER_LOGGINGTYPE may replace it through a ref argument.
        /// </summary>
        private List<sydetro.Type.NameValue> LoggingTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(LoggingConditionType));

        /// <summary>
        /// 언어번역정보초기화 - 번역기
        /// </summary>
        /// <param name="data"></param>
        public void SET_COMMON_SCHEDULER_LOGGINGTYPE(ReferenceStruct data)
        {
            // Any exception from the reference helpers is caught and ignored, so work done before
            // the throw remains. For example, if LayoutControl throws, the list change from
            // RefTrans_Enum still stands. The other SET_ methods handle errors the same way.
            try
            {
                // A null reference changes nothing; the same guard opens every SET_ method.
                if (data == null) return;
                // Passed by ref so the helper can put a translated list into the field. It must
                // run before Load for txtexLoggingType to receive the new list.
                ReferenceFileFunc.RefTrans_Enum(data, ref this.LoggingTypeListData);
                ReferenceFileFunc.LayoutControl(this.txtexLoggingType, data);
            }
            catch 
            {
            }
        }
        #endregion
        #region 시간

        /// <summary>
        /// Choice list for the time type, read by Load in the same way as LoggingTypeListData.
        /// </summary>
        private List<sydetro.Type.NameValue> TimeTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(LoggingTimeType));

        /// <summary>
        /// 언어번역정보초기화 - 번역기
        /// </summary>
        /// <param name="data"></param>
        public void SET_COMMON_SCHEDULER_TIME_TIMETYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref this.TimeTypeListData);
                ReferenceFileFunc.LayoutControl(this.txtexTimeType, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Default repeat range of 1 to 100 for the time trigger, assigned to txtexRepeatCounter1
        /// by Load.
        /// </summary>
        private double[] RepeatCounter1NumberArea = new double[] { 1, 100 };

        /// <summary>
        /// 언어번역정보초기화 - 번역기
        /// </summary>
        /// <param name="data"></param>
        public void SET_COMMON_SCHEDULER_TIME_REPEATCOUNTER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The returned range replaces the field. Controls already loaded keep the array
                // they were given unless the helper changes that same array in place.
                this.RepeatCounter1NumberArea = ReferenceFileFunc.RefTarns_Range(data, this.RepeatCounter1NumberArea);
                ReferenceFileFunc.LayoutControl(this.txtexRepeatCounter1, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 언어번역정보초기화 - 번역기
        /// </summary>
        /// <param name="data"></param>
        public void SET_COMMON_SCHEDULER_TIME_DAY(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // Targets txtexDeviceDay1, the cyclic repeat day field, not the date field
                // txtexDay.
                ReferenceFileFunc.LayoutControl(this.txtexDeviceDay1, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 언어번역정보초기화 - 번역기
        /// </summary>
        /// <param name="data"></param>
        public void SET_COMMON_SCHEDULER_TIME_HOUR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // Targets the cyclic repeat hour field txtexDeviceHour1.
                ReferenceFileFunc.LayoutControl(this.txtexDeviceHour1, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 언어번역정보초기화 - 번역기
        /// </summary>
        /// <param name="data"></param>
        public void SET_COMMON_SCHEDULER_TIME_MIN(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // Targets the cyclic repeat minute field txtexDeviceMinute1.
                ReferenceFileFunc.LayoutControl(this.txtexDeviceMinute1, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 언어번역정보초기화 - 번역기
        /// </summary>
        /// <param name="data"></param>
        public void SET_COMMON_SCHEDULER_TIME_SEC(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // Targets the cyclic repeat second field txtexDeviceSec1.
                ReferenceFileFunc.LayoutControl(this.txtexDeviceSec1, data);
            }
            catch
            {
            }
        }

        #endregion
        #region 장치

        /// <summary>
        /// Edge list for the device trigger, bound to txtexEdgeType in Load.
        /// </summary>
        private List<sydetro.Type.NameValue> EdgeTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(EdgeTrigger));

        /// <summary>
        /// 언어번역정보초기화 - 번역기
        /// </summary>
        /// <param name="data"></param>
        public void SET_COMMON_SCHEDULER_DEVICE_EDGETYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Replaced through ref, so a call after Load does not reach a control already
                // holding the previous list.
                ReferenceFileFunc.RefTrans_Enum(data, ref this.EdgeTypeListData);
                ReferenceFileFunc.LayoutControl(this.txtexEdgeType, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Repeat range for the device trigger, 1 to 100 by default and independent of
        /// RepeatCounter1NumberArea.
        /// </summary>
        private double[] RepeatCounterNumberArea = new double[] { 1, 100 };

        /// <summary>
        /// 언어번역정보초기화 - 번역기
        /// </summary>
        /// <param name="data"></param>
        public void SET_COMMON_SCHEDULER_DEVICE_REPEATCOUNTER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Same replace-then-layout order as the time repeat counter, applied to
                // txtexRepeatCounter.
                this.RepeatCounterNumberArea = ReferenceFileFunc.RefTarns_Range(data, this.RepeatCounterNumberArea);
                ReferenceFileFunc.LayoutControl(this.txtexRepeatCounter, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 언어번역정보초기화 - 번역기
        /// </summary>
        /// <param name="data"></param>
        public void SET_COMMON_SCHEDULER_DEVICE_REPEATDAY(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Targets the device repeat day field without the 1 suffix, whose values go to
                // Data.Device.RepeatDay.
                ReferenceFileFunc.LayoutControl(this.txtexDeviceDay, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 언어번역정보초기화 - 번역기
        /// </summary>
        /// <param name="data"></param>
        public void SET_COMMON_SCHEDULER_DEVICE_REPEATHOUR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Targets the device repeat hour field txtexDeviceHour.
                ReferenceFileFunc.LayoutControl(this.txtexDeviceHour, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 언어번역정보초기화 - 번역기
        /// </summary>
        /// <param name="data"></param>
        public void SET_COMMON_SCHEDULER_DEVICE_REPEATMINUTE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Targets the device repeat minute field txtexDeviceMinute.
                ReferenceFileFunc.LayoutControl(this.txtexDeviceMinute, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 언어번역정보초기화 - 번역기
        /// </summary>
        /// <param name="data"></param>
        public void SET_COMMON_SCHEDULER_DEVICE_REPEATSEC(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Targets the device repeat second field txtexDeviceSec.
                ReferenceFileFunc.LayoutControl(this.txtexDeviceSec, data);
            }
            catch
            {
            }
        }
        #endregion
        #region 조건

        /// <summary>
        /// Choice list for the condition device type. Its codes drive the grbit and grword switch
        /// in Load.
        /// </summary>
        private List<sydetro.Type.NameValue> ConditionTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(LoggingDeviceType));

        /// <summary>
        /// 언어번역정보초기화 - 번역기
        /// </summary>
        /// <param name="data"></param>
        public void SET_COMMON_SCHEDULER_CONDITION_CONDITIONTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Translates the list before applying layout to txtexConditionType; only a call
                // before Load changes what Load assigns.
                ReferenceFileFunc.RefTrans_Enum(data, ref this.ConditionTypeListData);
                ReferenceFileFunc.LayoutControl(this.txtexConditionType, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Edge list for the cyclic condition, kept apart from EdgeTypeListData.
        /// </summary>
        private List<sydetro.Type.NameValue> LoggingCyclicConditionEdgeTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(EdgeTrigger));

        /// <summary>
        /// 언어번역정보초기화 - 번역기
        /// </summary>
        /// <param name="data"></param>
        public void SET_COMMON_SCHEDULER_CONDITION_EDGETYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Updates only the condition edge list and control and leaves the device trigger's
                // edge list unchanged.
                ReferenceFileFunc.RefTrans_Enum(data, ref this.LoggingCyclicConditionEdgeTypeListData);
                ReferenceFileFunc.LayoutControl(this.txtexLoggingCyclicConditionEdgeType, data);
            }
            catch 
            {
            }
        }
        #endregion

        /// <summary>
        /// 시간 반복회수
        /// </summary>
        /// <param name="data"></param>
        public void SET_COMMON_SCHEDULER_TIME_REPEAT_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Applies layout to the group box around the time repeat counter instead of an
                // input field.
                ReferenceFileFunc.LayoutControl(this.grRepeatCounter, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 주기반복시간
        /// </summary>
        /// <param name="data"></param>
        public void SET_COMMON_SCHEDULER_TIME_REPEATTIME_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Applies layout to the group box holding the cyclic repeat interval fields.
                ReferenceFileFunc.LayoutControl(this.grRepeatTime, data);
            }
            catch 
            {
            }
        }
    }
}
