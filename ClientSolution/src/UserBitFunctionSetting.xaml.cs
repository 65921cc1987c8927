/*
 * Edits one BitFunction record. Load binds the record's address, bit function type, lamp use, lamp
 * condition and lamp offset address to child editors, and user changes are written back into that
 * same object. BooConditionRefresh sets up the lamp condition editor each time lamp use is
 * switched on. Addresses can be copied both ways between the main address and the lamp bit
 * address. The SET_ methods apply ReferenceStruct layout data to parts of the panel;
 * SET_CONTROLTYPE may replace the bit function list, which the combo only takes up in a later
 * Load.
 */
using sydetro;
using sydetro.Type;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using static sydetro.iasm;


namespace ClientSolution
{
	public partial class UserBitFunctionSetting : UserControl
	{
		#region variable

		/// <summary>
		/// Filled from the BitFunctionType code list when the control is created. It is passed by
		/// ref to RefTrans_Enum in SET_CONTROLTYPE, so that call may replace it.
		/// </summary>
		private List<NameValue> BitFunctionsListData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(BitFunctionType));

		private BitFunction Data;
		private ProjectData Pdata;
		private List<DeviceCodeArea> Type;

		#endregion

		#region function

		public UserBitFunctionSetting()
		{
			InitializeComponent();
		}

		public void Load(ProjectData m_Pdata, BitFunction _Data, List<DeviceCodeArea> m_Type = null)
		{
			Data = _Data;
			Pdata = m_Pdata;
			Type = m_Type;

			// A missing address is replaced with an Ineffective one, so the address editor always
			// has an object to bind and write into.
			if (Data.Address == null)
			{
				Data.Address = new AddressData();
				Data.Address.AddressType = AddressTargetType.Ineffective;
			}

			txtexaddress.Load(Pdata, Data.Address, Type, false);

			txtexbitfunction.ListData = BitFunctionsListData;
			// The handler is attached before the initial Text is set, so any change event raised
			// by that assignment already updates Data and the dependent controls. The lamp and
			// offset toggles below keep the same order.
			txtexbitfunction.EventTextChanged = (e) => {
				Data.BitFunctions = (BitFunctionType)e.Text.ToInteger();
			};
			txtexbitfunction.Text = Data.BitFunctions.ToInteger().ToString();

			txtexuselamp.EventTextChanged = (e) => {
				Data.UseLamp = spLamp.IsEnabled = e.Text.ToBool();
				// Turning lamp use on creates a LampCondition if there is none, so the condition
				// editor and the copy button always find one.
				if (Data.UseLamp)
				{
					if (Data.LampCondition == null)
						Data.LampCondition = new BoolCondition();

					BooConditionRefresh();
				}
			};
			txtexuselamp.Title = Data.UseLamp.ToString();
			// This line only ever disables the button; it is enabled again only by the lamp
			// condition editor's property-changed handler.
			if (!Data.UseLamp) btnBaseLampCopy.IsEnabled = false;

			txtexUseLampOffset.EventTextChanged = (e) => {
				Data.UseLampOffset = e.Text.ToBool();
				if (Data.UseLampOffset)
				{
					txtexLampOffsetAddr.IsEnabled = true;
					if (Data.LampOffsetAddress == null)
					{
						Data.LampOffsetAddress = new AddressData();
						Data.LampOffsetAddress.AddressType = AddressTargetType.Ineffective;
					}

					// The offset address is limited to the Write, Read, Info and SYSTEM areas,
					// while the main address uses the Type list passed to Load.
					txtexLampOffsetAddr.Load(Pdata, Data.LampOffsetAddress, new List<DeviceCodeArea> { DeviceCodeArea.Write, DeviceCodeArea.Read, DeviceCodeArea.Info, DeviceCodeArea.SYSTEM }, false);
				}
				else
				{
					txtexLampOffsetAddr.IsEnabled = false;
				}
			};
			txtexUseLampOffset.Text = Data.UseLampOffset.ToString();


		}

		#endregion

		/// <summary>
		/// Handed to the lamp condition editor on every refresh, so it must be set before lamp use
		/// is turned on to take effect.
		/// </summary>
		private List<NumberValueType> _RemoveValueType;


		public List<NumberValueType> RemoveValueType
		{
			get { return _RemoveValueType; }
			set { _RemoveValueType = value; }
		}

		private void btnBaseLampCopy_Click(object sender, MouseButtonEventArgs e)
		{
			// Puts the main address into the lamp condition's bit address, then reloads the
			// condition editor so it shows it. LampCondition exists here once lamp use has been
			// switched on.
			Data.LampCondition.BitAddress = iasm.Convert.CopyHwCommStruct<AddressData>(Data.Address);
			BooConditionRefresh();
		}

		private void BooConditionRefresh()
		{

			txtexlampcondition.isBaseCopy = true;
			txtexlampcondition.RemoveValueType = RemoveValueType;
			// The copy button is enabled only while the lamp condition's translate type is True or
			// False; any other type disables it.
			txtexlampcondition.EventPropertyChanged = (ex) => {
				switch (Data.LampCondition.TransType)
				{
					case TranslateType.True:
					case TranslateType.False:
						btnBaseLampCopy.IsEnabled = true;
						break;
					default:
						btnBaseLampCopy.IsEnabled = false;
						break;

				}
			};

			txtexlampcondition.Load(Pdata, Data.LampCondition, new List<TranslateType> { TranslateType.True, TranslateType.SetOnReset });

			txtexlampcondition.BoolTypeNameChange(TranslateType.True, Module.GetAppResource("__SYS_0178", "비트"));
			// The reverse of btnBaseLampCopy_Click: an address copied out of the lamp condition
			// replaces Data.Address, and the main address editor is reloaded to show it.
			txtexlampcondition.EventAddressCopy = (LibrarySolution.AddressData addr) => {
				Data.Address = iasm.Convert.CopyHwCommStruct<LibrarySolution.AddressData>(addr);
				txtexaddress.Load(Pdata, Data.Address, Type, false);
			};
		}

		#region Reference Set

		//Base 컨트롤 
		public void SET_CONTROLTYPE(ReferenceStruct data)
		{
			try
			{
				if (data == null)
				{
					// Null reference data hides the whole base group instead of laying it out.
					grBase.Visibility = Visibility.Collapsed;
					return;
				}

				ReferenceFileFunc.RefTrans_Enum(data, ref BitFunctionsListData);

				ReferenceFileFunc.LayoutControl(grBase, data);
			}
			catch (Exception ex) { }
		}

		//Lamp Condition 사용 그룹박스 
		public void SET_BASE_LAMPCONDITION_GROUPBOX(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				ReferenceFileFunc.LayoutControl(grlamp, data);

			}
			catch (Exception ex) { }
		}

		//Lamp Condition 사용 체크
		public void SET_BASE_LAMPCONDITION_USED(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				ReferenceFileFunc.LayoutControl(txtexuselamp, data);
			}
			catch (Exception ex) { }
		}

		//Lamp condition
		public void SET_LAMPCONDITION_TRANSTYPE(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				txtexlampcondition.SET_LAMPCONDITION_TRANSTYPE(data);

			}
			catch (Exception ex) { }
		}



		//램프 오프셋 사용 체크
		public void SET_GRAPHICBITSWITCH_BASE_LAMPCONDITION_USEDOFFSET(ReferenceStruct data)
		{
			try
			{
				// The offset group becomes visible even when data is null. With data, the toggle
				// is laid out and then hidden, so the group shows but the use-offset toggle itself
				// does not.
				grlampoffset.Visibility = Visibility.Visible;
				if (data == null) return;
				ReferenceFileFunc.LayoutControl(txtexUseLampOffset, data);
				txtexUseLampOffset.Visibility = Visibility.Hidden;
			}
			catch (Exception ex) { }
		}
		#endregion


	}
}
