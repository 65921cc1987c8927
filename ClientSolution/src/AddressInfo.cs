/*
 * Holds one address entry (key, object name, type, device, description and a DeviceAddress) as a
 * bindable model for WPF views.
 */
using DevExpress.Mvvm;
using LibrarySolution;
using System;
using sydetro;
using System.Windows;
using sydetro.Security;

namespace ClientSolution
{
    public class AddressInfo : BindableBase
	{
		#region 멤버변수

		private string device;

		#endregion 멤버변수

		#region 생성자

		public AddressInfo()
		{
		}

		#endregion 생성자

		#region 프로퍼티

		public int Key { get; set; }
		public string ObjectName { get; set; }
		public string Type { get; set; }
		/// <summary>
		/// Only Device raises a change notification, so bound views refresh when Device changes but
		/// not when the other properties are set.
		/// </summary>
		public string Device
		{
			get
			{
				return this.device;
			}
			set
			{
				this.device = value;
				this.RaisePropertiesChanged(new string[]
				{
					"Device"
				});
			}
		}
		public string Desc { get; set; }
		public DeviceAddress DeviceAddress { get; set; }
		#endregion 프로퍼티
	}
}
