/*
 * Binds the input and output script options of a CommonSetting to two sets of controls. Load
 * creates any missing ScriptDatainfo and runs the same ScriptInit wiring for each one. A change
 * made through the use check box or the ID box notifies EventPropertyChanged subscribers with the
 * whole CommonSetting. The SET_SCRIPT_ methods apply ReferenceStruct layouts to the group boxes
 * and check boxes.
 */
using sydetro;
using LibrarySolution;
using sydetro.Wpf.Tool.UI;
using System.Windows.Controls;
using System;
using System.Linq;
using System.Collections.Generic;
using sydetro.Type;

namespace ClientSolution
{
	/// <summary>
	/// UserScriptSetting.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class UserScriptSetting
	{	
		/// <summary>
		/// Raises EventPropertyChanged with the current settings object, and does nothing when no
		/// subscriber is set.
		/// </summary>
		void FireEventPropertyChanged()
		{
			if(this.EventPropertyChanged != null) this.EventPropertyChanged(this.Data);
		}

		MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
		public Action<CommonSetting> EventPropertyChanged = null;
		CommonSetting Data = null;
		ProjectData Pdata = null;
		public UserScriptSetting()
		{
			InitializeComponent();
		}

		public void Load(ProjectData m_Pdata, CommonSetting m_Data)
		{
			this.Data = m_Data;
			// Pdata must be set before ScriptInit runs, because ScriptInit reads its script list.
			this.Pdata = m_Pdata;

			if ( this.Data.CMInputScript == null) this.Data.CMInputScript = new ScriptDatainfo();
			ScriptInit(inputuse, inputid, inputtext, maininput, this.Data.CMInputScript);

			if ( this.Data.CMOutputScript == null) this.Data.CMOutputScript = new ScriptDatainfo();
			ScriptInit(outputuse, outputid, outputtext, mainoutput, this.Data.CMOutputScript);
		}

		/// <summary>
		/// Data here is the parameter, not the field, so each set of handlers writes into its own
		/// input or output ScriptDatainfo.
		/// </summary>
		private void ScriptInit(UserTitleSettingWithCheckbox UseScript, TextBoxEx ScriptID, TextBox ScriptText, StackPanel maingrid, ScriptDatainfo Data)
		{
			UseScript.EventTextChanged = (e) =>
			{
				Data.UseScriptID = e.Text.ToBool();
				if (Data.UseScriptID) maingrid.IsEnabled = true; else maingrid.IsEnabled = false;

				FireEventPropertyChanged();
			};
			UseScript.Title = Data.UseScriptID.ToString();

			List<ScriptData> ScData = Pdata.AllScript.Items;
			ScriptID.EventTextChanged = (e) =>
			{
				int key = e.Text.ToInteger();
				// An ID not found among the project's scripts leaves ScriptID unchanged but still
				// raises the change event; when several scripts share the ID, the text of the last
				// one is shown.
				var ScriptName = ScData.Where(info => info.ScriptID == key);
				if (ScriptName.Count() != 0)
				{
					Data.ScriptID = key;
					foreach (var item in ScriptName)
					{
						ScriptText.Text = item.ScriptText;
					}
				}

				FireEventPropertyChanged();
			};
			// With no project scripts, no list is built and the ID box keeps its current text;
			// otherwise a stored ID missing from the list falls back to the first entry, e.g.
			// stored 7 with scripts 3 and 5 shows 3.
			if (ScData.Count != 0)
			{
				var ComboItem = new List<NameValue>();

				foreach (var item in ScData)
					ComboItem.Add(new NameValue(item.ScriptName, item.ScriptID.ToString()));

				ScriptID.ListData = ComboItem;

				var SelectedItem = ComboItem.Where(data => data.Value.ToInteger() == Data.ScriptID);
				if (SelectedItem.Count() != 0)
				{
					foreach (var item in SelectedItem)
						ScriptID.Text = item.Value;
				}
				else
				{
					ScriptID.Text = ComboItem[0].Value;
				}
			}
		}

		#region MakeReference
		public void SET_SCRIPT_INPUT_GROUPBOX(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				ReferenceFileFunc.LayoutControl(grinput, data);
			}
			catch
			{
			}
		}
		
		public void SET_SCRIPT_INPUT_USE(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				ReferenceFileFunc.LayoutControl(inputuse, data);
			}
			catch
			{
			}
		}
		
		public void SET_SCRIPT_OUTPUT_GROUPBOX(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				ReferenceFileFunc.LayoutControl(grOutput, data);
				// When the output group is visible, it sits flush at the top if the input group is
				// collapsed, and 24 units lower otherwise.
				if(!(grOutput.Visibility == System.Windows.Visibility.Collapsed))
				{
					if(grinput.Visibility == System.Windows.Visibility.Collapsed)
						grOutput.Margin = new System.Windows.Thickness(0,0,0,0);
					else
						grOutput.Margin = new System.Windows.Thickness(0,24,0,0);
				}
			}
			catch
			{
			}
		}

		public void SET_SCRIPT_OUTPUT_USE(ReferenceStruct data)
		{
			try
			{
				if (data == null) return;
				ReferenceFileFunc.LayoutControl(outputuse, data);
			}
			catch
			{
			}
		}
		#endregion
	}
}
