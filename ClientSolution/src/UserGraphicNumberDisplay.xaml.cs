/*
 * Edits one GraphicNumberDisplay in a project. Load binds the object and the ProjectData to the
 * child controls, and gives each control a change handler that writes edits straight back into
 * that same object. Some of those handlers also raise EventPropertyChanged with it. Changes to the
 * address, the address size or the display type all lead to DeviceNumberArea. It derives a byte
 * type from the bit width and display type, then uses ChangeNumberArea to reset the ranges of the
 * four scale-limit controls and zero any out-of-range text before re-encoding it. The public SET_
 * methods apply ReferenceStruct layout data to single controls. The discard-count range only
 * reaches its control through Load, which hands over whatever array the field holds at that
 * moment.
 */
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace ClientSolution
{
	/// <summary>
	/// UserGraphicNumberDisplay.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class UserGraphicNumberDisplay : UserControl
	{
		/// <summary>
		/// Field initializers run at construction, so an InvalidCastException is thrown then if
		/// PROJECTDEFINE.ClientMain holds a non-null object that is not a MainWindow.
		/// </summary>
		private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
		private ProjectData Pdata;
		/// <summary>
		/// The object being edited; each handler installed by Load writes into it directly, so
		/// there is no separate save step in this class.
		/// </summary>
		private GraphicNumberDisplay Data;
		/// <summary>
		/// Raised only after value-type, swap-type and number-display changes; min/max text,
		/// address size, text type and discard-count edits update Data without raising it.
		/// </summary>
		public Action<GraphicNumberDisplay> EventPropertyChanged = null;
		private void FireEventPropertyChanged()
		{
			EventPropertyChanged?.Invoke(Data);
		}
		/// <summary>
		/// Defaults to 0..255, matching the byte cast applied to DiscardCount;
		/// SET_GRAPHICNUMBERDISPLAY_DISCARDCOUNT may replace it.
		/// </summary>
		private double[] DiscardCountNumberArea = new double[] {0,255};
		public UserGraphicNumberDisplay()
		{
			InitializeComponent();
		}
		public void Load(ProjectData m_Pdata, GraphicNumberDisplay _Data )
		{
			Data = _Data;
			Pdata = m_Pdata;
			txtexUseMinMaxScale.EventTextChanged = delegate (TextBoxEx e) {
				Data.UseMinMaxScale = e.Text.ToBool();
				if (Data.UseMinMaxScale) grscale.IsEnabled = true;
				else grscale.IsEnabled = false;
			};
			txtexUseMinMaxScale.Title = Data.UseMinMaxScale.ToString();


			// SdAddress is filtered out of the offered value types. After RemoveAt the loop steps
			// k back so the item shifted into slot k is also checked: removing index 2 of 4 moves
			// the old index 3 to 2, and k is 2 again on the next pass.
			List<NumberValueType> noArea = new List<NumberValueType>();
			noArea.Add(NumberValueType.SdAddress);
			var numbericvaluetype = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberValueType));
            if (noArea != null)
            {
				for (int k = 0; k < numbericvaluetype.Count; k++)
                {
					int cmpKy = numbericvaluetype[k].Value.ToInteger();
					if (noArea.Contains((NumberValueType)cmpKy))
					{
						numbericvaluetype.RemoveAt(k);
						k--;
					}
				}
            }
			// The same filtered list instance is handed to both value-type selectors.
			txtexValueType1.ListData = numbericvaluetype;
			// Start and end of the device area are set to the same value type. StaticValue shows
			// the numeric min/max boxes and SingleDeviceValue shows the address pickers; any other
			// value leaves visibility as it was.
			txtexValueType1.EventTextChanged =  (e) => {
				var value = (NumberValueType)e.Text.ToInteger();
				Data.DeviceArea.StartValue.ValueType = value;
				Data.DeviceArea.EndValue.ValueType = value;
				switch (value)
                {
					case NumberValueType.StaticValue:
						txtexdeviceMin.Visibility = Visibility.Visible;
						txtexdeviceMax.Visibility = Visibility.Visible;
						txtexdeviceMinAddress.Visibility = Visibility.Collapsed;
						txtexdeviceMaxAddress.Visibility = Visibility.Collapsed;
						break;
					case NumberValueType.SingleDeviceValue:
						txtexdeviceMin.Visibility = Visibility.Collapsed;
						txtexdeviceMax.Visibility = Visibility.Collapsed;
						txtexdeviceMinAddress.Visibility = Visibility.Visible;
						txtexdeviceMaxAddress.Visibility = Visibility.Visible;
						break;
				}
				FireEventPropertyChanged();
			};
			// The handler is assigned before the initial text, so if setting Text raises
			// EventTextChanged, the stored type's visibility is applied at load.
			txtexValueType1.Text = ((int)Data.DeviceArea.StartValue.ValueType).ToString();
			txtexValueType2.ListData= numbericvaluetype;
			// Same rule as the device area, applied to OutputArea and the input min/max boxes.
			txtexValueType2.EventTextChanged = (e) => {
				var value = (NumberValueType)e.Text.ToInteger();
				Data.OutputArea.StartValue.ValueType = value;
				Data.OutputArea.EndValue.ValueType = value;
				switch (value)
				{
					case NumberValueType.StaticValue:
						txtexinputMin.Visibility = Visibility.Visible;
						txtexinputMax.Visibility = Visibility.Visible;
						txtexinputMinAddress.Visibility = Visibility.Collapsed;
						txtexinputMaxAddress.Visibility = Visibility.Collapsed;
						break;
					case NumberValueType.SingleDeviceValue:
						txtexinputMin.Visibility = Visibility.Collapsed;
						txtexinputMax.Visibility = Visibility.Collapsed;
						txtexinputMinAddress.Visibility = Visibility.Visible;
						txtexinputMaxAddress.Visibility = Visibility.Visible;
						break;
				}
				FireEventPropertyChanged();
			};
			txtexValueType2.Text = ((int)Data.OutputArea.StartValue.ValueType).ToString();




			// Each limit's address picker is bound to that limit's own ValueAddress object,
			// restricted to the same four DeviceCodeArea values used for txtexaddress.
			txtexdeviceMinAddress.Load(Pdata, Data.DeviceArea.StartValue.ValueAddress, new List<DeviceCodeArea>() { DeviceCodeArea.입력_설정, DeviceCodeArea.입력_비트, DeviceCodeArea.입력_워드, DeviceCodeArea.입력_더블워드 }, false);
			txtexdeviceMaxAddress.Load(Pdata, Data.DeviceArea.EndValue.ValueAddress, new List<DeviceCodeArea>() { DeviceCodeArea.입력_설정, DeviceCodeArea.입력_비트, DeviceCodeArea.입력_워드, DeviceCodeArea.입력_더블워드 }, false);
			txtexinputMinAddress.Load(Pdata, Data.OutputArea.StartValue.ValueAddress, new List<DeviceCodeArea>() { DeviceCodeArea.입력_설정, DeviceCodeArea.입력_비트, DeviceCodeArea.입력_워드, DeviceCodeArea.입력_더블워드 }, false);
			txtexinputMaxAddress.Load(Pdata, Data.OutputArea.EndValue.ValueAddress, new List<DeviceCodeArea>() { DeviceCodeArea.입력_설정, DeviceCodeArea.입력_비트, DeviceCodeArea.입력_워드, DeviceCodeArea.입력_더블워드 }, false);


			// Typed text is encoded using the limit's current StaticValueType, so that type must
			// already be correct whenever this text changes.
			txtexdeviceMin.EventTextChanged = (e) => {
				Data.DeviceArea.StartValue.StaticValue = DisplayFunc.StringNumberDataToBytes(Data.DeviceArea.StartValue.StaticValueType, e.Text);
			};
			// Load expects StaticValue to hold a List<byte>; the cast throws InvalidCastException
			// otherwise.
			txtexdeviceMin.Text = DisplayFunc.BytesToStringNumberData(Data.DeviceArea.StartValue.StaticValueType, (List<byte>)Data.DeviceArea.StartValue.StaticValue);
			txtexdeviceMax.EventTextChanged =  (e) => {
				Data.DeviceArea.EndValue.StaticValue = DisplayFunc.StringNumberDataToBytes(Data.DeviceArea.EndValue.StaticValueType, e.Text);
			};
			txtexdeviceMax.Text = DisplayFunc.BytesToStringNumberData(Data.DeviceArea.EndValue.StaticValueType, (List<byte>)Data.DeviceArea.EndValue.StaticValue);


			txtexinputMin.EventTextChanged =  (e) => {
				Data.OutputArea.StartValue.StaticValue  = DisplayFunc.StringNumberDataToBytes(Data.OutputArea.StartValue.StaticValueType, e.Text);
			};
			txtexinputMin.Text = DisplayFunc.BytesToStringNumberData(Data.OutputArea.StartValue.StaticValueType, (List<byte>)Data.OutputArea.StartValue.StaticValue);
			txtexinputMax.EventTextChanged =  (e) => {
				Data.OutputArea.EndValue.StaticValue = DisplayFunc.StringNumberDataToBytes(Data.OutputArea.EndValue.StaticValueType, e.Text);
			};
			txtexinputMax.Text = DisplayFunc.BytesToStringNumberData(Data.OutputArea.EndValue.StaticValueType, (List<byte>)Data.OutputArea.EndValue.StaticValue);





			// On an address change, the size list is rebuilt from what AddressFunc reports for the
			// new address. The current AddressSize is kept if it is offered; otherwise the first
			// offered size replaces it, e.g. offered sizes {1,2} with AddressSize 4 give 1. A null
			// or empty list leaves AddressSize unchanged.
			txtexaddress.EventPropertyChanged = (e) => {
				txtexaddressSize.ListData = AddressFunc.DevCountGetSupportDatas(Pdata, e);
				if (txtexaddressSize.ListData != null)
				{
					var isTarget = false;
					foreach(var item in txtexaddressSize.ListData)
                    {
						if( (byte)item.Value.ToInteger() == Data.AddressSize)
                        {
							isTarget = true;
							break;
						}
                    }
					if (isTarget)
						txtexaddressSize.Text = Data.AddressSize.ToString();
					else
					{
						if(txtexaddressSize.ListData.Count != 0)
                        {
							Data.AddressSize = (byte)txtexaddressSize.ListData[0].Value.ToInteger();
							txtexaddressSize.Text = Data.AddressSize.ToString();
						}
					}
				}
			};
			txtexaddress.Load(Pdata, Data.Address, new List<DeviceCodeArea>() { DeviceCodeArea.입력_설정, DeviceCodeArea.입력_비트, DeviceCodeArea.입력_워드, DeviceCodeArea.입력_더블워드 }, false);
			// The initial size list is built directly from Data.Address, and the same
			// keep-or-fall-back rule as the address handler is applied to it further down.
			var supData = AddressFunc.DevCountGetSupportDatas(Pdata, Data.Address);
			txtexaddressSize.ListData = supData;
			txtexaddressSize.EventTextChanged = (e) => {
				Data.AddressSize=(byte)e.Text.ToInteger();
				// The bit width comes from the selected item's Name with "Bit" stripped, e.g.
				// "16Bit" gives 16. Float is offered only at 32 bits or more; below that it is
				// removed from the list. In both cases the stored display type is reselected
				// afterwards.
				int mBitSize = (e.Control_ComboBox.SelectedItem as NameValue).Name.ReplaceEx("Bit", "").ToInteger();
				if (mBitSize >= 32)
				{
					txtexNumberDisplay.txtexDisplayType.ListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDisplayType));
					txtexNumberDisplay.txtexDisplayType.Text = Data.NumberDisplay.DisplayType.ToInteger().ToString();

				}
				else
				{
					var dataLists = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDisplayType));
					for(int k=0; k < dataLists.Count; k++)
                    {
						NameValue cmpItem = dataLists[k];
						if (cmpItem.Value.ToInteger() == NumberDisplayType.Float.ToInteger())
                        {
							dataLists.Remove(cmpItem);
							break;
						}
                    }
					txtexNumberDisplay.txtexDisplayType.ListData = dataLists;
					txtexNumberDisplay.txtexDisplayType.Text = Data.NumberDisplay.DisplayType.ToInteger().ToString();
				}
				// Byte swapping is offered only when endian change is on and AddressSize is 2.
				// Otherwise the selector is hidden and its selection reset to ByteSwapType.None.
				if (Data.isEndianChange && Data.AddressSize==2)
				{
					txtexSwapType.Visibility = Visibility.Visible;
				}
				else
				{
					txtexSwapType.Visibility = Visibility.Hidden;
					txtexSwapType.Text = ((int)ByteSwapType.None).ToString();
				}
				// A new size changes bitCount, so the limit types and values are recomputed.
				DeviceNumberArea();
			};
			// If the stored AddressSize is not among the supported sizes, it is replaced by the
			// first one; with no supported sizes it is kept as is.
			var blnflag = false;
			foreach (var item in supData)
			{
				if ((byte)item.Value.ToInteger()== Data.AddressSize)
				{
					blnflag = true;
					break;
				}
			}
			if (blnflag)
				txtexaddressSize.Text = Data.AddressSize.ToString();
			else
			{
				if (supData.Count != 0)
				{
					Data.AddressSize = (byte)supData[0].Value.ToInteger();
					txtexaddressSize.Text = Data.AddressSize.ToString();
				}
			}

			// Uses the same swap-visibility rule as the size handler, because either setting can
			// change the outcome.
			txtexisEndianChange.EventTextChanged =  (e) => {
				Data.isEndianChange = e.Text.ToBool();
				if (Data.isEndianChange && Data.AddressSize == 2)
				{
					txtexSwapType.Visibility = Visibility.Visible;
				}
				else
				{
					txtexSwapType.Visibility = Visibility.Hidden;
					txtexSwapType.Text = ((int)ByteSwapType.None).ToString();
				}
			};
			txtexisEndianChange.Text = Data.isEndianChange.ToString();


			var swapLists = COMMCODEINFO.GetCommCodeListNameValue(typeof(ByteSwapType));
			txtexSwapType.ListData = swapLists;
			txtexSwapType.EventTextChanged = (e) => {
				Data.SwapType = (ByteSwapType)e.Text.ToInteger();
				FireEventPropertyChanged();
			};
			txtexSwapType.Text = ((int)Data.SwapType).ToString();




			txtexNumberDisplay.Load(Data.NumberDisplay);
			txtexNumberDisplay.EventPropertyChange = (e) => {
				// Choosing Float resets the text-type option to false, clears the text type and
				// sets the discard count to "0".
				if(e.DisplayType== NumberDisplayType.Float)
				{
					txtexUseTextType.IsEnabled = false;
					txtexUseTextType.Text = false.ToString();
					txtexTextType.Text = "";
					txtexDiscardCount.IsEnabled = false;
					txtexDiscardCount.Text = "0";

				}
				else
				{
					txtexUseTextType.IsEnabled = true;
					txtexDiscardCount.IsEnabled = true;

				}

				txtexUseTextType.IsEnabled = true;
				txtexDiscardCount.IsEnabled = true;
				FireEventPropertyChanged();
			};
			// With AddressSize 1 the Float option is dropped from the initial display-type list,
			// and the stored type is reselected.
			if (Data.AddressSize == 1)
			{
				var nums = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDisplayType));
				for (int i = 0; i < nums.Count; i++)
				{
					NameValue nv = nums[i];
					if (nv.Value.ToInteger() == NumberDisplayType.Float.ToInteger())
					{
						nums.Remove(nv);
						break;
					}
				}
				txtexNumberDisplay.txtexDisplayType.ListData = nums;
				txtexNumberDisplay.txtexDisplayType.Text = Data.NumberDisplay.DisplayType.ToInteger().ToString();
			}
			// A display-type change can switch between signed, unsigned and BCD storage, so the
			// limits are recomputed.
			txtexNumberDisplay.EventDisplayTypeChange = (e) => {
				DeviceNumberArea();
			};

			// Text-type mode forces zero decimal places and narrows the discard count to
			// 0..IntegerNumber-1, e.g. IntegerNumber 5 gives 0..4. An IntegerNumber of 0 skips the
			// narrowing, which avoids a {0,-1} range. Turning the mode off does not restore the
			// earlier range.
			txtexUseTextType.EventTextChanged = (e) => {
				Data.UseTextType = e.Text.ToBool();
				if (Data.UseTextType)
				{
					txtexTextType.IsEnabled = true;
					txtexNumberDisplay.txtexDecimalPointNumber.IsEnabled = false;
					txtexNumberDisplay.txtexDecimalPointNumber.Text = "0";
					if (Data.NumberDisplay.IntegerNumber != 0)
						txtexDiscardCount.NumberArea = new double[] { 0, Data.NumberDisplay.IntegerNumber-1 };
				}
				else
				{
					txtexTextType.IsEnabled = false;
					txtexNumberDisplay.txtexDecimalPointNumber.IsEnabled = true;
				}
			};
			txtexUseTextType.Text = Data.UseTextType.ToString();
			txtexTextType.EventTextChanged = (e) => {
				Data.TextType = e.Text;
			};
			txtexTextType.Text = Data.TextType;
			// The control receives the field's current array reference at this point.
			txtexDiscardCount.NumberArea = DiscardCountNumberArea;
			txtexDiscardCount.EventTextChanged = (e) => {
				// The value is cast to byte, so the control's range keeps it within 0..255 by
				// default.
				Data.DiscardCount = (byte)e.Text.ToInteger();
			};
			txtexDiscardCount.Text = Data.DiscardCount.ToString();
		}
		/// <summary>
		/// bitCount is the bit size AddressFunc reports for the address, multiplied by AddressSize;
		/// e.g. 16 × 2 = 32, which with Hexadecimal selects Unsigned32bits. Unsigned decimal,
		/// hexadecimal, octal and binary pick unsigned types; signed decimal and Float pick signed
		/// types. BCD uses unsigned storage with NumberDataType.BCD, mapping 1 to Unsigned8bits and
		/// any unlisted count to Unsigned32bits. For other display types, an unlisted bitCount
		/// keeps the Signed32bits default.
		/// </summary>
		private void DeviceNumberArea()
        {
			int bitCount = AddressFunc.DevCodeAddressBitSize(Data.Address) * Data.AddressSize;

			var byteType = ByteDataType.Signed32bits;
            var numberType = NumberDataType.Signed;
			switch (Data.NumberDisplay.DisplayType)
			{
                case NumberDisplayType.UnsignedDecimal:
                case NumberDisplayType.Hexadecimal:
				case NumberDisplayType.Octal:
				case NumberDisplayType.Binary:
					switch (bitCount)
					{
						case 8: byteType = ByteDataType.Unsigned8bits; break;
						case 16: byteType = ByteDataType.Unsigned16bits; break;
						case 32: byteType = ByteDataType.Unsigned32bits; break;
						case 64: byteType = ByteDataType.Unsigned64bits; break;
					}
					numberType = NumberDataType.Unsigned;
					break;
				case NumberDisplayType.SignedDecimal:
				case NumberDisplayType.Float:
					switch (bitCount)
					{
						case 8: byteType = ByteDataType.Signed8bits; break;
						case 16: byteType = ByteDataType.Signed16bits; break;
						case 32: byteType = ByteDataType.Signed32bits; break;
						case 64: byteType = ByteDataType.Signed64bits; break;
					}
					numberType = NumberDataType.Signed;
					break;
				case NumberDisplayType.BCD:
					switch (bitCount)
					{
						case 1: byteType = ByteDataType.Unsigned8bits; break;
						case 8: byteType = ByteDataType.Unsigned8bits; break;
						case 16: byteType = ByteDataType.Unsigned16bits; break;
						case 32: byteType = ByteDataType.Unsigned32bits; break;
						case 64: byteType = ByteDataType.Unsigned64bits; break;
						default: byteType = ByteDataType.Unsigned32bits; break;
					}
					numberType = NumberDataType.BCD;
					break;
			}

			// Each limit goes through the same steps: check the text against the new type, encode
			// it, store the type, number type and device count, and only then write the text back.
			// That order means any text-change handler fired by the write encodes with the updated
			// StaticValueType.
			var temp = ChangeNumberArea(Data.NumberDisplay.DisplayType, byteType, txtexdeviceMin.Text, txtexdeviceMin);
			Data.DeviceArea.StartValue.StaticValue = DisplayFunc.StringNumberDataToBytes(byteType, temp);
			Data.DeviceArea.StartValue.StaticValueType= byteType;
			Data.DeviceArea.StartValue.NumberDataType = numberType;
			Data.DeviceArea.StartValue.DeviceCount = Data.AddressSize;
			txtexdeviceMin.Text = temp;

			temp = ChangeNumberArea(Data.NumberDisplay.DisplayType, byteType, txtexdeviceMax.Text, txtexdeviceMax);
			Data.DeviceArea.EndValue.StaticValue = DisplayFunc.StringNumberDataToBytes(byteType, temp);
			Data.DeviceArea.EndValue.StaticValueType = byteType;
			Data.DeviceArea.EndValue.NumberDataType = numberType;
			Data.DeviceArea.EndValue.DeviceCount = Data.AddressSize;
			txtexdeviceMax.Text = temp;

			temp = ChangeNumberArea(Data.NumberDisplay.DisplayType, byteType, txtexinputMin.Text, txtexinputMin);
			Data.OutputArea.StartValue.StaticValue = DisplayFunc.StringNumberDataToBytes(byteType, temp);
			Data.OutputArea.StartValue.StaticValueType = byteType;
			Data.OutputArea.StartValue.NumberDataType = numberType;
			Data.OutputArea.StartValue.DeviceCount = Data.AddressSize;
			txtexinputMin.Text = temp;

			temp = ChangeNumberArea(Data.NumberDisplay.DisplayType, byteType, txtexinputMax.Text, txtexinputMax);
			Data.OutputArea.EndValue.StaticValue = DisplayFunc.StringNumberDataToBytes(byteType, temp);
			Data.OutputArea.EndValue.StaticValueType = byteType;
			Data.OutputArea.EndValue.NumberDataType = numberType;
			Data.OutputArea.EndValue.DeviceCount = Data.AddressSize;
			txtexinputMax.Text = temp;

		}
		/// <summary>
		/// Sets Control.NumberArea to the range of the given type and returns Text unchanged if it
		/// fits, or "0" if it does not.
		/// </summary>
		private string ChangeNumberArea(NumberDisplayType DisplayType, ByteDataType Check, string Text, TextBoxEx Control)
        {
			string getText = Text;
			if (DisplayType == NumberDisplayType.BCD)
			{
				switch (Check)
				{
					case ByteDataType.None: break;
					// BCD stores two decimal digits per byte, so 8 bits allow 0..99, 16 bits
					// 0..9999, 32 bits eight nines and 64 bits sixteen nines.
					case ByteDataType.Unsigned8bits: Control.NumberArea = new double[] { 0, 99 }; break;
					case ByteDataType.Unsigned16bits: Control.NumberArea = new double[] { 0, 9999 }; break;
					case ByteDataType.Unsigned32bits: Control.NumberArea = new double[] { 0, 99999999 }; break;
					case ByteDataType.Unsigned64bits: Control.NumberArea = new double[] { 0, 9999999999999999 }; break;
				}
				// A value outside the new BCD range becomes "0", e.g. 150 with Unsigned8bits.
				var numData = Text.ToDouble();
				if (!(Control.NumberArea[0] <= numData && Control.NumberArea[1] >= numData))
				{
					getText = "0";
				}
			}
			else
			{
				// Non-BCD text is parsed with NumberStyles.Number in the current culture. Any
				// parse failure, including overflow, yields "0", e.g. "300" for Unsigned8bits or
				// "-1" for an unsigned type. ByteDataType.None leaves both the range and the text
				// unchanged.
				switch (Check)
				{
					case ByteDataType.None: break;
					case ByteDataType.Signed8bits: Control.NumberArea = new double[] { sbyte.MinValue, sbyte.MaxValue }; sbyte s; if (!sbyte.TryParse(Control.Text, NumberStyles.Number, null, out s)) getText = "0"; break;
					case ByteDataType.Unsigned8bits: Control.NumberArea = new double[] { byte.MinValue, byte.MaxValue }; byte b; if (!byte.TryParse(Control.Text, NumberStyles.Number, null, out b)) getText = "0"; break;
					case ByteDataType.Signed16bits: Control.NumberArea = new double[] { short.MinValue, short.MaxValue }; short sh; if (!short.TryParse(Control.Text, NumberStyles.Number, null, out sh)) getText = "0"; break;
					case ByteDataType.Unsigned16bits: Control.NumberArea = new double[] { ushort.MinValue, ushort.MaxValue }; ushort us; if (!ushort.TryParse(Control.Text, NumberStyles.Number, null, out us)) getText = "0"; break;
					case ByteDataType.Signed32bits: Control.NumberArea = new double[] { int.MinValue, int.MaxValue }; int n; if (!int.TryParse(Control.Text, NumberStyles.Number, null, out n)) getText = "0"; break;
					case ByteDataType.Unsigned32bits: Control.NumberArea = new double[] { uint.MinValue, uint.MaxValue }; uint ui; if (!uint.TryParse(Control.Text, NumberStyles.Number, null, out ui)) getText = "0"; break;
					case ByteDataType.Signed64bits: Control.NumberArea = new double[] { long.MinValue, long.MaxValue }; long l; if (!long.TryParse(Control.Text, NumberStyles.Number, null, out l)) getText = "0"; break;
					case ByteDataType.Unsigned64bits: Control.NumberArea = new double[] { ulong.MinValue, ulong.MaxValue }; ulong ul; if (!ulong.TryParse(Control.Text, NumberStyles.Number, null, out ul)) getText = "0"; break;
				}
			}
			return getText;
        }
        /// <summary>
        /// Each SET_ method applies a ReferenceStruct to one control; a null argument is ignored,
        /// and any exception is swallowed so a failing entry does not reach the caller.
        /// </summary>
        public void SET_GRAPHICNUMBERDISPLAY_ISENDIANCHANGE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexisEndianChange, data);
            }
            catch { }
        }
        public void SET_GRAPHICNUMBERDISPLAY_USETEXTTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexUseTextType, data);
            }
            catch { }
        }
        public void SET_GRAPHICNUMBERDISPLAY_TEXTTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexTextType, data);
            }
            catch { }
        }
        public void SET_GRAPHICNUMBERDISPLAY_DISCARDCOUNT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The range is updated before the layout call; it reaches txtexDiscardCount only
                // through the assignment made in Load.
                DiscardCountNumberArea = ReferenceFileFunc.RefTarns_Range(data, DiscardCountNumberArea);
                ReferenceFileFunc.LayoutControl(txtexDiscardCount, data);
            }
            catch { }
        }
        /// <summary>
        /// The display-type settings belong to the nested txtexNumberDisplay, so these calls are
        /// forwarded to its own SET_ methods.
        /// </summary>
        public void SET_GRAPHICNUMBERDISPLAY_DISPLAYTYPE_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                txtexNumberDisplay.SET_DISPLAYTYPE_GROUPBOX(data);
            }
            catch { }
        }
        public void SET_GRAPHICNUMBERDISPLAY_DISPLAYTYPE_DISPLAYTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                txtexNumberDisplay.SET_DISPLAYTYPE_DISPLAYTYPE(data);
            }
            catch { }
        }
        public void SET_GRAPHICNUMBERDISPLAY_DISPLAYTYPE_INTEGERNUMBER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                txtexNumberDisplay.SET_DISPLAYTYPE_INTEGERNUMBER(data);
            }
            catch { }
        }
        public void SET_GRAPHICNUMBERDISPLAY_DISPLAYTYPE_DECIMALPOINTNUMBER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                txtexNumberDisplay.SET_DISPLAYTYPE_DECIMALPOINTNUMBER(data);
            }
            catch { }
        }
        public void SET_GRAPHICNUMBERDISPLAY_DISPLAYTYPE_TOZEROSTRING(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                txtexNumberDisplay.SET_DISPLAYTYPE_TOZEROSTRING(data);
            }
            catch { }
        }
        /// <summary>
        /// Targets grboxscale, which is a different control from the grscale that UseMinMaxScale
        /// enables and disables.
        /// </summary>
        public void SET_GRAPHICNUMBERDISPLAY_SCALE_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(grboxscale, data);
            }
            catch { }
        }
        public void SET_GRAPHICNUMBERDISPLAY_SCALE_UseMinMaxScale(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexUseMinMaxScale, data);
            }
            catch { }
        }
        public void SET_GRAPHICNUMBERDISPLAY_SCALE_DEVICEMIN(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexdeviceMin, data);
            }
            catch { }
        }
        public void SET_GRAPHICNUMBERDISPLAY_SCALE_DEVICEMAX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexdeviceMax, data);
            }
            catch { }
        }
        /// <summary>
        /// Targets the OutputArea end-value box, whose NumberArea DeviceNumberArea overwrites
        /// whenever the limits are recomputed.
        /// </summary>
        public void SET_GRAPHICNUMBERDISPLAY_SCALE_INPUTMAX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexinputMax, data);
            }
            catch { }
        }
        /// <summary>
        /// Targets the OutputArea start-value box; its range is likewise reset by DeviceNumberArea.
        /// </summary>
        public void SET_GRAPHICNUMBERDISPLAY_SCALE_INPUTMIN(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexinputMin, data);
            }
            catch { }
        }
    }
}
