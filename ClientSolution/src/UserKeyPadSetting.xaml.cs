/*
 * Binds a keypad settings panel to a KeypadSetting object. Load stores the project and settings,
 * then for each input control attaches an EventTextChanged handler that writes the parsed value
 * back into the settings and may toggle a dependent panel, and only afterwards fills the control
 * from the stored value. Turning the keypad on and using the screen search button both require a
 * keypad-type screen in the project, and show a message otherwise. The SET_KEYPAD_ methods apply a
 * ReferenceStruct layout to single controls and do not depend on Load.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using LibrarySolution;
using sydetro.Wpf.Tool.UI;
using sydetro;
using sydetro.Type;


namespace ClientSolution
{
	/// <summary>
	/// UserKeyPadSetting.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class UserKeyPadSetting 
	{
		/// <summary>
		/// Settings object edited in place by every handler set up in Load; the search button
		/// handler reads both this and Pdata, so it relies on Load having run.
		/// </summary>
		KeypadSetting Data = null;
		ProjectData Pdata = null;

		public UserKeyPadSetting()
		{
			InitializeComponent();
			
		}

		public void Load(ProjectData m_Pdata, KeypadSetting m_Data, ScreenData ScData)
		{
			this.Data = m_Data;
			this.Pdata = m_Pdata;

			// Flag captured by the handler below: when set, the next handler call clears it and
			// returns without touching the settings, so the forced reset to false written inside
			// the handler is not treated as a new user choice.
			bool isForcetxtexUseKeyPad = false;
			this.txtexUseKeyPad.EventTextChanged = (e) =>
			{
				// use로 변경된 boolean
				if (isForcetxtexUseKeyPad)
				{
					isForcetxtexUseKeyPad = false;
					return;
				}
				bool use = e.Text.ToBool();

				if (use)
				{
					// Turning the keypad on is refused when the project has no keypad-type screen:
					// the message is shown, UseKeyPad is forced to false and the title is
					// rewritten to match, and the early return leaves spmain's enabled state as it
					// was.
					if (ScreenFunc.ScreenExist(Pdata, ScreenType.Keypad) == false)
					{
						MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0596", "키화면이 존재하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
						isForcetxtexUseKeyPad = true;
						this.Data.UseKeyPad = false;
						txtexUseKeyPad.Title = this.Data.UseKeyPad.ToString();
						return;
					}
				}

				this.Data.UseKeyPad = use;

				// spmain is enabled exactly when UseKeyPad is true.
				if (this.Data.UseKeyPad)
				{
					this.spmain.IsEnabled = true;
				}
				else
				{
					this.spmain.IsEnabled = false;
				}
			};
			// Written after the handler is attached, so if setting Title raises EventTextChanged,
			// the loaded value also sets spmain's enabled state.
			txtexUseKeyPad.Title = this.Data.UseKeyPad.ToString();
			// Screen IDs are given the bounds 0 to 65535 through NumberArea.
			txtexScreenID.NumberArea = new double[] { 0, 65535 };
			txtexScreenID.EventTextChanged = (e) =>
			{
				this.Data.ScreenID = e.Text.ToInteger();
			};
			txtexScreenID.Text = this.Data.ScreenID.ToString();

			txtexFixWindowLocation.EventTextChanged = (e) =>
			{
				this.Data.FixWindowLocation = e.Text.ToBool();
				if (this.Data.FixWindowLocation)
				{
					this.sppos.IsEnabled = true;
				}
				else
				{
					this.sppos.IsEnabled = false;
				}
			};
			txtexFixWindowLocation.Text = this.Data.FixWindowLocation.ToString();

			// The X bound follows the screen size from ScData, e.g. a ScreenWidth of 1024 gives 0
			// to 1024; Y below uses ScreenHeight the same way.
			txtexXpos.NumberArea = new double[] { 0, ScData.ScreenWidth };
			txtexXpos.EventTextChanged = (e) =>
			{
				this.Data.Xpos = e.Text.ToInteger();
			};
			txtexXpos.Text = this.Data.Xpos.ToString();

			txtexYpos.NumberArea = new double[] { 0, ScData.ScreenHeight };
			txtexYpos.EventTextChanged = (e) =>
			{
				this.Data.Ypos = e.Text.ToInteger();
			};
			txtexYpos.Text = this.Data.Ypos.ToString();

			txtexUseAutoCursor.EventTextChanged = (e) =>
			{
				this.Data.UseAutoCursor = e.Text.ToBool();
				if (this.Data.UseAutoCursor)
				{
					this.spautocur.IsEnabled = true;
				}
				else
				{
					this.spautocur.IsEnabled = false;
				}
			};
			txtexUseAutoCursor.Title = this.Data.UseAutoCursor.ToString();

			txtexInputSequence.NumberArea = new double[] { 0, 65535 };
			txtexInputSequence.EventTextChanged = (e) =>
			{
				this.Data.InputSequence = e.Text.ToInteger();
			};
			txtexInputSequence.Text = this.Data.InputSequence.ToString();

			txtexUseGroup.EventTextChanged = (e) =>
			{
				this.Data.UseGroup = e.Text.ToBool();
				if (this.Data.UseGroup)
				{
					txtexGroupNo.IsEnabled = true;
				}
				else
				{
					txtexGroupNo.IsEnabled = false;
				}
			};
			txtexUseGroup.Text = this.Data.UseGroup.ToString();

			txtexGroupNo.EventTextChanged = (e) =>
			{
				this.Data.GroupNo = e.Text.ToInteger();
			};
			txtexGroupNo.Text = this.Data.GroupNo.ToString();
		}

		/// <summary>
		/// Opens a selection dialog limited to keypad screens with the current ScreenID
		/// preselected; a confirmed choice is written into txtexScreenID, whose handler stores it
		/// in Data if the text change raises it.
		/// </summary>
		private void btnScreenIdSearch_Click(object sender, MouseButtonEventArgs e)
		{
			if (ScreenFunc.ScreenExist(this.Pdata, ScreenType.Keypad) == false)
			{
				MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0596", "키화면이 존재하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
				return;
			}

			FrmWindowsSelect f = new FrmWindowsSelect();
			f.Owner = Window.GetWindow(this);
			f.Load(this.Pdata, this.Data.ScreenID, new List<ScreenType>(new[] { ScreenType.Keypad }), null);
			if (f.ShowDialog() == true)
			{
				this.txtexScreenID.Text = f.ScreenID.ToString();
			}
		}

		#region MakeReference
		/// <summary>
		/// Applies a layout entry to the keypad group box; a null entry leaves the control
		/// untouched, and any exception from LayoutControl is caught and dropped. Each SET_KEYPAD_
		/// method below follows this pattern for one control.
		/// </summary>
		public void SET_KEYPAD_GROUPBOX(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				ReferenceFileFunc.LayoutControl(grkeypad, data);
			}
			catch
			{
			}
		}

		public void SET_KEYPAD_USEKEYPAD(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				ReferenceFileFunc.LayoutControl(txtexUseKeyPad, data);
			}
			catch
			{
			}
		}

		public void SET_KEYPAD_SCREENID(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				ReferenceFileFunc.LayoutControl(txtexScreenID, data);
			}
			catch
			{
			}
		}

		public void SET_KEYPAD_SCREENIDBUTTON(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				ReferenceFileFunc.LayoutControl(btnScreenIdSearch, data);
			}
			catch
			{
			}
		}

		public void SET_KEYPAD_FIXWINDOWLOCATION_GROUPBOX(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				ReferenceFileFunc.LayoutControl(gr2, data);
			}
			catch
			{
			}
		}

		public void SET_KEYPAD_FIXWINDOWLOCATION(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				ReferenceFileFunc.LayoutControl(txtexFixWindowLocation, data);
			}
			catch
			{
			}
		}

		public void SET_KEYPAD_XPOS(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				ReferenceFileFunc.LayoutControl(txtexXpos, data);
			}
			catch
			{
			}
		}

		public void SET_KEYPAD_YPOS(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				ReferenceFileFunc.LayoutControl(txtexYpos, data);
			}
			catch
			{
			}
		}

		public void SET_KEYPAD_USEAUTOCURSOR_GROUPBOX(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				ReferenceFileFunc.LayoutControl(gr3, data);
			}
			catch
			{
			}
		}

		public void SET_KEYPAD_USEAUTOCURSOR(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				ReferenceFileFunc.LayoutControl(txtexUseAutoCursor, data);
			}
			catch
			{
			}
		}

		public void SET_KEYPAD_INPUTSEQUENCE(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				ReferenceFileFunc.LayoutControl(txtexInputSequence, data);
			}
			catch
			{
			}
		}

		public void SET_KEYPAD_USEGROUP(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				ReferenceFileFunc.LayoutControl(txtexUseGroup, data);
			}
			catch
			{
			}
		}

		public void SET_KEYPAD_GROUPNO(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				ReferenceFileFunc.LayoutControl(txtexGroupNo, data);
			}
			catch
			{
			}
		}
		#endregion
	}
}
