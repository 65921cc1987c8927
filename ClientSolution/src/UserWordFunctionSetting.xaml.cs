/*
 * Edits one WordFunction record. Load fills in missing parts, binds the word address, number
 * value, function type, script choice and split settings to child editors, and writes user changes
 * back into that object. Each time the address editor reports a change, the value's data type and
 * device count are taken from the address and the bit width is recomputed. A matching hexadecimal
 * static value type is then chosen, the value editor is reloaded and the split length range is
 * reset. The function type decides which of the value, script and split editors is shown, and the
 * SET_ methods pass ReferenceStruct layout data on to the child editors.
 */
using sydetro;
using sydetro.Type;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace ClientSolution
{
	public partial class UserWordFunctionSetting : UserControl
	{
		#region variable
		/// <summary>
		/// Both lists come from the code tables of their enum types and may be replaced by
		/// RefTrans_Enum in the SET_ methods. The combos take whichever list the field holds when
		/// Load runs.
		/// </summary>
		private List<NameValue> FuntionTypeListData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(WordFunctionType));
		private List<NameValue> SPTypeListData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(WordFunctionSP));

		private WordFunction Data;
		private ProjectData Pdata;
		#endregion

		#region function

		public UserWordFunctionSetting()
		{
			InitializeComponent();
		}

		public void Load(ProjectData m_Pdata, WordFunction m_Data, List<DeviceCodeArea> Type = null)
		{
			Data = m_Data;
			Pdata = m_Pdata;

			// Missing parts are created first because the handlers below read NumberAddress and
			// NumberValue without null checks.
			if (Data.NumberAddress == null)
				Data.NumberAddress = new AddressExtend();

			if (Data.NumberValue == null)
				Data.NumberValue = new NumberData();

			// UseValue is forced on for every loaded record, whatever value it was saved with.
			if (Data.NumberValue.UseValue == false)
				Data.NumberValue.UseValue = true;

			// This handler is in place only while txtexNumberAddress.Load runs below and is then
			// replaced. It resets the split length to 1 with an upper bound of a quarter of the
			// device size by integer division, so a size of 16 gives 1..4.
			txtexNumberAddress.EventPropertyChanged = (AddressExtend e) => {
				byte o = AddressFunc.DevCounttoDeivceSize(Pdata, e.Address, e.DeviceCount);
				txtexSPLength.Text = "1";
				txtexSPLength.NumberArea = new double[] { 1, o / 4 };
			};
			txtexNumberAddress.Load(Pdata, Data.NumberAddress, Type, null, false);

			// This replacement handler serves every later address change and keeps the value
			// editor in step with the address width.
			txtexNumberAddress.EventPropertyChanged = (LibrarySolution.AddressExtend eData) => {
				Data.NumberValue.NumberDataType = Data.NumberAddress.NumberDataType;
				Data.NumberValue.DeviceCount = Data.NumberAddress.DeviceCount;
				// The total width in bits is the per-device bit size times the device count, so
				// two 16-bit devices give 32.
				int bit = Data.NumberAddress.Address.DevCodeAddressBitSize() * Data.NumberValue.DeviceCount;
				// The current value is formatted before StaticValueType changes, so
				// StaticValueCheck below receives it as it read under the old type.
				string bf = DisplayFunc.BytesToStringNumberData(Data.NumberValue);

				// For UnsignedLong and Long, widths of 8, 16, 32 and 64 bits map to the unsigned
				// or signed hex type of that width, with 64-bit unsigned using HexInt63. Any other
				// width falls back to HexNormal or HexInt32. Data types other than UnsignedLong,
				// Long and String leave StaticValueType unchanged.
				switch (Data.NumberValue.NumberDataType)
				{
					case NumberDataType.UnsignedLong:
					case NumberDataType.Long:
						{

                            switch (bit)
                            {
                                case 8:
                                    switch (Data.NumberValue.NumberDataType)
                                    {
                                        case NumberDataType.UnsignedLong:
                                            Data.NumberValue.StaticValueType = ByteDataType.HexUint;
                                            break;
                                        case NumberDataType.Long:
                                            Data.NumberValue.StaticValueType = ByteDataType.HexInt;

                                            break;
                                    }

                                    break;
                                case 16:
                                    switch (Data.NumberValue.NumberDataType)
                                    {
                                        case NumberDataType.UnsignedLong:
                                        case NumberDataType.String:
                                            Data.NumberValue.StaticValueType = ByteDataType.HexUShort;
                                            break;
                                        case NumberDataType.Long:
                                            Data.NumberValue.StaticValueType = ByteDataType.HexShort;

                                            break;
                                    }
                                    break;
                                case 32:
                                    switch (Data.NumberValue.NumberDataType)
                                    {
                                        case NumberDataType.UnsignedLong:
                                        case NumberDataType.String:
                                            Data.NumberValue.StaticValueType = ByteDataType.HexNormal;
                                            break;
                                        case NumberDataType.Long:
                                            Data.NumberValue.StaticValueType = ByteDataType.HexInt32;

                                            break;
                                    }
                                    break;
                                case 64:
                                    switch (Data.NumberValue.NumberDataType)
                                    {
                                        case NumberDataType.UnsignedLong:
                                        case NumberDataType.String:
                                            Data.NumberValue.StaticValueType = ByteDataType.HexInt63;
                                            break;
                                        case NumberDataType.Long:
                                            Data.NumberValue.StaticValueType = ByteDataType.HexInt64;

                                            break;
                                    }
                                    break;
                                default:
                                    switch (Data.NumberValue.NumberDataType)
                                    {
                                        case NumberDataType.UnsignedLong:
                                        case NumberDataType.String:
                                            Data.NumberValue.StaticValueType = ByteDataType.HexNormal;
                                            break;
                                        case NumberDataType.Long:
                                            Data.NumberValue.StaticValueType = ByteDataType.HexInt32;

                                            break;
                                    }
                                    break;
                            }
						}
						break;
					case NumberDataType.String:
						{
							// String values use the signed hex types. Widths 1 and 8 share HexInt,
							// and widths not listed use HexInt32.
							switch (bit)
							{
								case 1:
								case 8:
									Data.NumberValue.StaticValueType = ByteDataType.HexInt;
									break;
								case 16:
									Data.NumberValue.StaticValueType = ByteDataType.HexShort;
									break;
								case 32:
									Data.NumberValue.StaticValueType = ByteDataType.HexInt32;

									break;
								case 64:
									Data.NumberValue.StaticValueType = ByteDataType.HexInt64;

									break;
								default:
									Data.NumberValue.StaticValueType = ByteDataType.HexInt32;

									break;
							}
						}
						break;
				}

				txtexNumberValue.StaticValueCheck(Data.NumberValue.StaticValueType, bf);
				// A value address that no longer fits the new width is replaced by an Ineffective
				// address with a new DeviceAddress instead of keeping a device that is too small.
				if (Data.NumberValue.ValueAddress != null)
				{
					if (AddressFunc.DeviceSizeContainCheck(Pdata, Data.NumberValue.ValueAddress, (byte)bit) == false)
					{
						Data.NumberValue.ValueAddress = new AddressData();
						Data.NumberValue.ValueAddress.AddressType = AddressTargetType.Ineffective;
						Data.NumberValue.ValueAddress.Device = new DeviceAddress();
					}
				}
				txtexNumberValue.Load(Pdata, Data.NumberValue, new List<NumberValueType> { NumberValueType.InspectionValue }, (byte)bit);
				txtexSPLength.Text = "1";
				// The split length goes back to 1 on every address change, with upper bound bit /
				// 4, so a 32-bit value allows 1..8.
				txtexSPLength.NumberArea = new double[] { 1, bit / 4 };
			};
			// The first load of the value editor uses the same width formula as the handler above.
			txtexNumberValue.Load(Pdata, Data.NumberValue, new List<NumberValueType> { NumberValueType.InspectionValue }, (byte)(Data.NumberAddress.Address.DevCodeAddressBitSize() * Data.NumberValue.DeviceCount));
			txtexFuntionType.ListData = FuntionTypeListData;
			txtexFuntionType.EventTextChanged = (e) => {
				WordFunctionType m_Type = (WordFunctionType)e.Text.ToInteger();
				Data.FuntionType = m_Type;
				// Script shows only the script picker and locks the address. SPAdd
				// and SPMinus show the split settings. Every other type edits a number value.
				if (Data.FuntionType == WordFunctionType.Script)
				{
					txtexNumberValue.Visibility = Visibility.Collapsed;
					txtexScriptID.Visibility = Visibility.Visible;
					txtexsptotal.Visibility = Visibility.Collapsed;
					txtexNumberAddress.IsEnabled = false;
				}
				else if (Data.FuntionType == WordFunctionType.SPAdd || Data.FuntionType == WordFunctionType.SPMinus)
				{
					txtexNumberValue.Visibility = Visibility.Collapsed;
					txtexScriptID.Visibility = Visibility.Collapsed;
					txtexsptotal.Visibility = Visibility.Visible;
					txtexNumberAddress.IsEnabled = true;
				}
				else
				{
					txtexNumberValue.Visibility = Visibility.Visible;
					txtexScriptID.Visibility = Visibility.Collapsed;
					txtexsptotal.Visibility = Visibility.Collapsed;
					txtexNumberAddress.IsEnabled = true;
				}
			};
			txtexFuntionType.Text = Data.FuntionType.ToInteger().ToString();

			List<ScriptData> pData = Pdata.AllScript.Items;
			txtexScriptID.EventTextChanged = (e) => {
				Data.ScriptID = e.Text.ToInteger();
			};
			// The script combo is filled only when the project has scripts. With none, ListData
			// stays unset and Data.ScriptID keeps its stored value.
			if (pData.Count != 0)
			{
				List<NameValue> m_ComboBoxSource = new List<NameValue>();

				foreach (ScriptData i in pData)
					m_ComboBoxSource.Add(new NameValue(i.ScriptName, i.ScriptID.ToString()));

				txtexScriptID.ListData = m_ComboBoxSource;
				// If the stored ScriptID matches an entry, that entry is selected, and the last
				// match wins if several share it. Otherwise the first script is selected; the
				// handler above then also rewrites Data.ScriptID if the control raises its change
				// event.
				var v = m_ComboBoxSource.Where(data => data.Value.ToInteger() == Data.ScriptID);

				if (v.Count() != 0)
				{
					foreach (NameValue i in v)
						txtexScriptID.Text = i.Value;
				}
				else
				{
					txtexScriptID.Text = m_ComboBoxSource[0].Value;
				}
			}
			txtexSPType.ListData = SPTypeListData;
			txtexSPType.EventTextChanged = (e) => {
				Data.SPType = (WordFunctionSP)e.Text.ToInteger();
			};
			txtexSPType.Text = Data.SPType.ToInteger().ToString();
			txtexSPLength.EventTextChanged = (e) => {
				Data.SPLength = e.Text.ToInteger();
			};
			// NumberArea holds whatever the address handlers last set. A stored SPLength that
			// Value_Contain reports outside it is replaced by the lower bound, which is 1 whenever
			// either handler has run.
			if (iasm.MathEx.Value_Contain(Data.SPLength, (txtexSPLength.NumberArea[0]), (txtexSPLength.NumberArea[1])) == false)
			{
				Data.SPLength = ((double)txtexSPLength.NumberArea[0]).ToInteger();
				txtexSPLength.Text = Data.SPLength.ToString();
			}
			else
				txtexSPLength.Text = Data.SPLength.ToString();
		}

		#endregion

		#region Reference Set


		//사용 번지 타입 
		public void SET_AddressNumberDataType(ReferenceStruct data)
		{
			// Forwarded without the null check and exception catch the other SET_ methods use.
			txtexNumberAddress.SET_AddressNumberDataType(data);
		}
		//사용 기능 타입 비교값 동일할때 타입 변경
		public void SET_FuntionType(LibrarySolution.ReferenceStruct data)
		{
			// Any exception from applying the reference data is caught and ignored, here and in
			// the other try blocks below.
			try
			{
				if (data == null) return;

				// The list is passed by ref and may be replaced. txtexFuntionType only receives
				// the new list if Load runs after this call.
				ReferenceFileFunc.RefTrans_Enum(data, ref FuntionTypeListData);

				ReferenceFileFunc.LayoutControl(txtexFuntionType, data);
			}
			catch (Exception ex) { }
		}

		//워드값 숫자 값 타입
		public void SET_DATA_KINDS(ReferenceStruct data)
		{
			txtexNumberValue.SET_VALUETYPE(data);
		}

		//워드값 숫자 값 고정값 타입
		public void SET_DATA_STATIC(ReferenceStruct data)
		{
			txtexNumberValue.SET_VALUETYPE_STATICVALUE(data); ;
		}

		//워드 분할 기능 UP/DOWN FLAG
		public void SET_NUMERUP_DATATYPE(LibrarySolution.ReferenceStruct data)
		{
			try
			{
				if (data == null) return;

				ReferenceFileFunc.RefTrans_Enum(data, ref SPTypeListData);

				ReferenceFileFunc.LayoutControl(txtexSPType, data);
			}
			catch (Exception ex) { }
		}
		//워드 분할 영역설정값
		public void SET_NUMERUP_LENPOS(LibrarySolution.ReferenceStruct data)
		{
			try
			{
				if (data == null) return;

				// Only the layout is applied here; the allowed split length range still comes from
				// the address width set during Load and by the address handler.
				ReferenceFileFunc.LayoutControl(txtexSPLength, data);
			}
			catch (Exception ex) { }
		}

		#endregion
	}
}
