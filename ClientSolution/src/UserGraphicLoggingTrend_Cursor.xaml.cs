/*
 * Binds the cursor settings of a logging trend object to three editor controls: an on/off toggle,
 * a colour picker and a dash-style list. Load keeps the trend object, wires each control's change
 * handler to write back into it, then sets the control from the current value. Turning the cursor
 * on creates a main-thread save device address if none exists, loads the device editor at a 32-bit
 * size and enables the panel; turning it off disables the panel. The SET_ methods apply reference
 * layout data to one control each, returning on null data and swallowing any exception.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using LibrarySolution;
using sydetro;
using ClientSolution;
using sydetro.Type;

namespace ClientSolution
{
	/// <summary>
	/// UserGraphicLoggingTrend_Cursor.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class UserGraphicLoggingTrend_Cursor : UserControl
	{
		#region " 맴버 변수 "
		private MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;
		private LibrarySolution.GraphicLoggingTrend Data;
		/// <summary>
		/// Dash choices come from the GraphicRealTrendLineType codes; the dash control shows this
		/// list, and SET_GRAPHICLOGGINGTREND_CURSOR_CURSORDASH can replace it by reference.
		/// </summary>
		List<NameValue> CursorDashListData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.GraphicRealTrendLineType));
		#endregion

		#region " 생성자"
		public UserGraphicLoggingTrend_Cursor()
		{
			this.InitializeComponent();
		}

		#endregion

		#region " 함 수 : Load "
		public void Load(LibrarySolution.ProjectData Pdata, LibrarySolution.GraphicLoggingTrend m_Data)
		{
			this.Data = m_Data;
			
			#region " 커서 표시 "
			txtexUseCursor.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((e) =>
			{
				this.Data.UseCursor = e.Text.ToBool();
				if (this.Data.UseCursor == true)
				{
					if (this.Data.CursorSaveDevice == null)
					{
						this.Data.CursorSaveDevice = new LibrarySolution.AddressData();
						this.Data.CursorSaveDevice.AddressType = LibrarySolution.AddressTargetType.MainThread;
					}
					
					// Assigned anew every time the cursor is switched on, replacing the previous
					// handler.
					txtexCursorSaveDevice.EventPropertyChanged = new Action<AddressData>((ex) =>
					{
						List<NameValue> ret = AddressFunc.DevCountGetSupportDatas(Pdata, this.Data.CursorSaveDevice);
						// The entry name is "32" plus the bit-size name, matching the 32 passed to
						// Load below; with no match the device count keeps its old value.
						NameValue Find = ret.Find((Check) => Check.Name == 32.ToString() + AddressFunc.SizeBitName);
						if (Find != null) this.Data.CursorSaveDeviceDevCount = (byte)Find.Value.ToInteger();
					});
					txtexCursorSaveDevice.Load(Pdata, this.Data.CursorSaveDevice, 32);

					this.gr.IsEnabled = true;
				}
				else this.gr.IsEnabled = false;
			});
			this.txtexUseCursor.Title = this.Data.UseCursor.ToString();

			UIControlFunc.SETColorSelectedMode(this.txtexCursorColor, Pdata);
			this.txtexCursorColor.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((e) =>
			{
				this.Data.CursorColor = e.Text.ToStringARGBToColor();
			});
			this.txtexCursorColor.Text = this.Data.CursorColor.ToSystemColorTransMediaColor();

			this.txtexCursorDash.ListData = this.CursorDashListData;
			this.txtexCursorDash.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((e) =>
			{
				// The list text is the enum's integer code, the same form written back below.
				this.Data.CursorDash = (LibrarySolution.GraphicRealTrendLineType)e.Text.ToInteger();
			});
			this.txtexCursorDash.Text = this.Data.CursorDash.ToInteger().ToString();
			#endregion
		}
		#endregion

		#region " 기본화면 디자인 설정 "
		public void SET_GRAPHICLOGGINGTREND_CURSOR_USECURSOR(LibrarySolution.ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				LibrarySolution.ReferenceFileFunc.LayoutControl(this.txtexUseCursor, data);
			}
			catch
			{
			}
		}
		public void SET_GRAPHICLOGGINGTREND_CURSOR_CURSORCOLOR(LibrarySolution.ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				LibrarySolution.ReferenceFileFunc.LayoutControl(this.txtexCursorColor, data);
			}
			catch
			{
			}
		}
		public void SET_GRAPHICLOGGINGTREND_CURSOR_CURSORDASH(LibrarySolution.ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				LibrarySolution.ReferenceFileFunc.RefTrans_Enum(data, ref CursorDashListData);
				LibrarySolution.ReferenceFileFunc.LayoutControl(this.txtexCursorDash, data);
			}
			catch
			{
			}
		}
		#endregion

	}
}
