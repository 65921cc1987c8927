/*
 * Edits a NumberExpressionType. Load wires four controls so that each change is written into the
 * object held in Data and reported through EventPropertyChange; a display type change is also
 * reported through EventDisplayTypeChange. The chosen display type decides whether decimal places
 * can be entered, and the total digit count caps how many. The SET_DISPLAYTYPE_ methods apply
 * ReferenceStruct layout settings to single controls; each ignores null input and swallows any
 * exception, so a failing setting is dropped silently.
 */
using System;
using System.Collections.Generic;

using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool;
using LibrarySolution;

namespace ClientSolution
{
    public partial class UserNumberExpressionTypeSetting
    {
        /// <summary>
        /// Both callbacks are optional and receive the Data object held by this control.
        /// EventDisplayTypeChange is raised only from the display type handler.
        /// </summary>
        public Action<LibrarySolution.NumberExpressionType> EventPropertyChange;
        public Action<LibrarySolution.NumberExpressionType> EventDisplayTypeChange;

        LibrarySolution.NumberExpressionType Data;

        /// <summary>
        /// Built from the NumberDisplayType enum when the control is created;
        /// SET_DISPLAYTYPE_DISPLAYTYPE may replace it through its ref argument.
        /// </summary>
        List<NameValue> DisplayTypeListData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.NumberDisplayType));

        // 걸이형태의 정수형태 표현
        double[] IntegerNumberNumberArea = new double[2] { 0, 64 };

        public UserNumberExpressionTypeSetting()
        {
            InitializeComponent();
        }

        public void Load(LibrarySolution.NumberExpressionType _Data)
        {
            Data = _Data;

            #region 표현방법
            txtexDisplayType.EventTextChanged = (e) =>
            {
                Data.DisplayType = (LibrarySolution.NumberDisplayType)e.Text.ToInteger();

                // Binary, Octal, Decimal and Float allow decimal places. DecimalSigned,
                // Hexadecimal and Hexadecimal32Bit reset the decimal field to "0" and lock it.
                switch (Data.DisplayType)
                {
                    // 2진수
                    case LibrarySolution.NumberDisplayType.Binary:
                        txtexDecimalPointNumber.IsEnabled = true;
                        break;

                    // 8진수
                    case LibrarySolution.NumberDisplayType.Octal:
                        txtexDecimalPointNumber.IsEnabled = true;
                        break;

                    // 10진수
                    case LibrarySolution.NumberDisplayType.Decimal:
                        txtexDecimalPointNumber.IsEnabled = true;
                        break;

                    // 10진수 부호가있음
                    case LibrarySolution.NumberDisplayType.DecimalSigned:
                        txtexDecimalPointNumber.Text = "0";
                        txtexDecimalPointNumber.IsEnabled = false;
                        break;

                    // 16진수
                    case LibrarySolution.NumberDisplayType.Hexadecimal:
                        txtexDecimalPointNumber.Text = "0";
                        txtexDecimalPointNumber.IsEnabled = false;
                        break;

                    // 16진수 32비트
                    case LibrarySolution.NumberDisplayType.Hexadecimal32Bit:
                        txtexDecimalPointNumber.Text = "0";
                        txtexDecimalPointNumber.IsEnabled = false;
                        break;

                    // 실수
                    case LibrarySolution.NumberDisplayType.Float:
                        txtexDecimalPointNumber.IsEnabled = true;
                        break;
                }

                // Property listeners are notified before display type listeners.
                if (EventPropertyChange != null)
                    EventPropertyChange(Data);

                if (EventDisplayTypeChange != null)
                    EventDisplayTypeChange(Data);
            };
            txtexDisplayType.Text = Data.DisplayType.ToInteger().ToString();
            #endregion

            #region 전체 숫자 개수
            // Load gives the control the array this field refers to at this moment. A different
            // array assigned afterward by SET_DISPLAYTYPE_INTEGERNUMBER reaches the control only
            // if Load runs again.
            txtexIntegerNumber.NumberArea = IntegerNumberNumberArea;
            txtexIntegerNumber.EventTextChanged = (e) =>
            {
                Data.IntegerNumber = e.Text.ToUInteger();

                if (Data.DisplayType == LibrarySolution.NumberDisplayType.Float ||
                    Data.DisplayType == LibrarySolution.NumberDisplayType.Decimal ||
                    Data.DisplayType == LibrarySolution.NumberDisplayType.Octal ||
                    Data.DisplayType == LibrarySolution.NumberDisplayType.Binary)
                {
                    // For types that allow decimals, decimal places range from 0 to one less than
                    // the total digit count; for example, 5 digits allow 0 to 4.
                    txtexDecimalPointNumber.NumberArea = new double[2] { 0, Data.IntegerNumber - 1 };

                    // Clamps an existing decimal count that no longer fits; for example, 3 digits
                    // with 3 decimals becomes 2 decimals. A total of 0 skips the clamp.
                    if (Data.IntegerNumber > 0 && Data.IntegerNumber <= Data.DecimalPointNumber)
                    {
                        Data.DecimalPointNumber = Data.IntegerNumber - 1;
                        txtexDecimalPointNumber.Text = Data.DecimalPointNumber.ToString();
                    }
                } 

                if (EventPropertyChange != null)
                    EventPropertyChange(Data);
            };
            txtexIntegerNumber.Text = Data.IntegerNumber.ToString();
            #endregion

            #region 소수점 자리
            txtexDecimalPointNumber.EventTextChanged = (e) =>
            {
                // The upper limit for this value comes from the NumberArea set in the digit-count
                // handler.
                Data.DecimalPointNumber = e.Text.ToUInteger();
                if (EventPropertyChange != null)
                    EventPropertyChange(Data);
            };
            txtexDecimalPointNumber.Text = Data.DecimalPointNumber.ToString();
            #endregion

            #region 0문자열 사용유무
            txtexToZeroString.EventTextChanged = (e) =>
            {
                // Parsed from the switch text, which Load writes as True or False.
                Data.ToZeroString = e.Text.ToBool();

                if (EventPropertyChange != null)
                    EventPropertyChange(Data);
            };
            txtexToZeroString.Text = Data.ToZeroString.ToString();
            #endregion
        }

        public void SET_DISPLAYTYPE_GROUPBOX(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(grdisplay, data);
            }
            catch { }
        }

        public void SET_DISPLAYTYPE_DISPLAYTYPE(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // The enum list is adjusted by the reference data before the control layout is
                // applied.
                LibrarySolution.ReferenceFileFunc.RefTrans_Enum(data, ref DisplayTypeListData);
                LibrarySolution.ReferenceFileFunc.LayoutControl(txtexDisplayType, data);

                // When the display type control is collapsed, the margin of etc is also set to 0.
                if (txtexDisplayType.Visibility == System.Windows.Visibility.Collapsed) etc.Margin = new System.Windows.Thickness(0);
            }
            catch { }
        }

        public void SET_DISPLAYTYPE_INTEGERNUMBER(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // Replaces the default 0 to 64 digit range with the range returned for the
                // reference data.
                IntegerNumberNumberArea = LibrarySolution.ReferenceFileFunc.RefTarns_Range(data, IntegerNumberNumberArea);
                LibrarySolution.ReferenceFileFunc.LayoutControl(txtexIntegerNumber, data);
            }
            catch { }
        }

        public void SET_DISPLAYTYPE_DECIMALPOINTNUMBER(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(txtexDecimalPointNumber, data);
            }
            catch { }
        }
        public void SET_DISPLAYTYPE_TOZEROSTRING(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(txtexToZeroString, data);
            }
            catch { }
        }
    }
}
