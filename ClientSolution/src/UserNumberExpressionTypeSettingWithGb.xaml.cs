/*
 * Edits a NumberExpressionType: its display type, integer digit count, decimal digit count and the
 * flag stored as ToZeroString. Load keeps a reference to the object, attaches a change handler to
 * each field and then writes the stored values into the fields. Each handler writes back into that
 * object and raises EventPropertyChange, and the display-type handler also raises
 * EventDisplayTypeChange. The display type decides whether the decimal field is usable, and the
 * integer count caps the decimal count. The SET_DISPLAYTYPE_ methods apply reference layout data,
 * and ChangeDisplayTypeListDataFrom picks which display-type list the field offers.
 */
using sydetro;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace ClientSolution
{
    public partial class UserNumberExpressionTypeSettingWithGb : UserControl
    {
        public UserNumberExpressionTypeSettingWithGb()
        {
            InitializeComponent();
        }
        public Action<NumberExpressionType> EventPropertyChange;

        public Action<NumberExpressionType> EventDisplayTypeChange;

        NumberExpressionType Data;

        List<sydetro.Type.NameValue> DisplayTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDisplayType));

        /// <summary>
        /// Built from the same enum as DisplayTypeListData but kept as a separate list, so
        /// SET_DISPLAYTYPE_DISPLAYTYPE_32BIT can adjust it on its own.
        /// </summary>
        List<sydetro.Type.NameValue> DisplayTypeListData_32BIT = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDisplayType));

        /// <summary>
        /// Allowed range for the integer digit count, lower bound then upper, 0 to 64 unless
        /// SET_DISPLAYTYPE_INTEGERNUMBER replaces it.
        /// </summary>
        double[] IntegerNumberNumberArea = new double[] { 0, 64 };

        public void Load(NumberExpressionType _Data)
        {
            Data = _Data;

            txtexDisplayType.EventTextChanged = (e) =>
            {
                Data.DisplayType = (NumberDisplayType)(e.Text.ToInteger());
                switch (Data.DisplayType)
                {
                    case NumberDisplayType.일반: txtexDecimalPointNumber.IsEnabled = true; break;
                    case NumberDisplayType.BCD: txtexDecimalPointNumber.IsEnabled = true; break;
                    case NumberDisplayType.시간: txtexDecimalPointNumber.IsEnabled = true; break;
                    // The bit display types 이진비트, BCD비트 and 소숫점비트 force the decimal count text to
                    // 0 and lock the field; the other listed types unlock it.
                    case NumberDisplayType.이진비트: txtexDecimalPointNumber.Text = "0"; txtexDecimalPointNumber.IsEnabled = false; break;
                    case NumberDisplayType.BCD비트: txtexDecimalPointNumber.Text = "0"; txtexDecimalPointNumber.IsEnabled = false; break;
                    case NumberDisplayType.소숫점비트: txtexDecimalPointNumber.Text = "0"; txtexDecimalPointNumber.IsEnabled = false; break;
                    case NumberDisplayType.혼합숫자: txtexDecimalPointNumber.IsEnabled = true; break;
                }

                if (EventPropertyChange != null) EventPropertyChange(Data);
                if (EventDisplayTypeChange != null) EventDisplayTypeChange(Data);
            };
            txtexDisplayType.Text = ExtensionObject.ToInteger(Data.DisplayType).ToString();

            // The range array is handed over when Load runs, so a new array returned by
            // SET_DISPLAYTYPE_INTEGERNUMBER after Load does not reach this field.
            txtexIntegerNumber.NumberArea = IntegerNumberNumberArea;
            txtexIntegerNumber.EventTextChanged = (e) =>
            {
                Data.IntegerNumber = e.Text.ToUInteger();
                // For 혼합숫자, 시간, BCD and 일반 the integer count caps the decimal field; for example,
                // IntegerNumber 5 with DecimalPointNumber 7 sets the range to 0..4 and clamps the
                // decimal count to 4.
                if (Data.DisplayType == NumberDisplayType.혼합숫자 || Data.DisplayType == NumberDisplayType.시간 || Data.DisplayType == NumberDisplayType.BCD || Data.DisplayType == NumberDisplayType.일반)
                {
                    txtexDecimalPointNumber.NumberArea = new double[] { 0, Data.IntegerNumber - 1 };
                    // A zero integer count skips the clamp, and a decimal count already below the
                    // integer count is left unchanged.
                    if (Data.IntegerNumber > 0 && Data.IntegerNumber <= Data.DecimalPointNumber) 
                    { 
                        Data.DecimalPointNumber = Data.IntegerNumber - 1;
                        txtexDecimalPointNumber.Text = Data.DecimalPointNumber.ToString();
                    }
                }

                if (EventPropertyChange != null) EventPropertyChange(Data);
            };
            txtexIntegerNumber.Text = Data.IntegerNumber.ToString();

            txtexDecimalPointNumber.EventTextChanged = (e) =>
            {
                Data.DecimalPointNumber = e.Text.ToUInteger();
                if (EventPropertyChange != null) EventPropertyChange(Data);
            };
            txtexDecimalPointNumber.Text = Data.DecimalPointNumber.ToString();

            txtexToZeroString.EventTextChanged = (e) =>
            {
                Data.ToZeroString = e.Text.ToBool();
                if (EventPropertyChange != null) EventPropertyChange(Data);
            };
            txtexToZeroString.Text = Data.ToZeroString.ToString();
        }

        public void SET_DISPLAYTYPE_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(this.grdisplay, data);
            }
            catch (Exception) { }
        }

        public void SET_DISPLAYTYPE_DISPLAYTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.RefTrans_Enum(data, ref DisplayTypeListData);
                ReferenceFileFunc.LayoutControl(this.txtexDisplayType, data);
                // When reference data hides the display-type field, the etc element loses its
                // margin so that no gap is left.
                if (txtexDisplayType.Visibility == Visibility.Collapsed) { etc.Margin = new Thickness(0); }
            }
            catch (Exception) { }
        }

        public void SET_DISPLAYTYPE_DISPLAYTYPE_32BIT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.RefTrans_Enum(data, ref DisplayTypeListData_32BIT);
                // Lays out the same field as SET_DISPLAYTYPE_DISPLAYTYPE, so whichever of the two
                // runs last sets its layout.
                ReferenceFileFunc.LayoutControl(this.txtexDisplayType, data);
                if (txtexDisplayType.Visibility == Visibility.Collapsed) { etc.Margin = new Thickness(0); }
            }
            catch (Exception) { }
        }

        public void SET_DISPLAYTYPE_INTEGERNUMBER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                IntegerNumberNumberArea = ReferenceFileFunc.RefTarns_Range(data, IntegerNumberNumberArea);
                ReferenceFileFunc.LayoutControl(this.txtexIntegerNumber, data);
            }
            catch (Exception) { }
        }

        public void SET_DISPLAYTYPE_DECIMALPOINTNUMBER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(this.txtexDecimalPointNumber, data);
            }
            catch (Exception) { }
        }

        public void SET_DISPLAYTYPE_TOZEROSTRING(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(this.txtexToZeroString, data);
            }
            catch (Exception) { }
        }

        public void ChangeDisplayTypeListDataFrom(int DeviceIndex)
        {
            if (DeviceIndex == 2)
            {
                // DeviceIndex 2 selects the 32-bit list, and every other value selects the
                // standard list; Load itself never sets this field's list.
                txtexDisplayType.ListData = DisplayTypeListData_32BIT;
            }
            else
                txtexDisplayType.ListData = DisplayTypeListData;
        }
    }
}
