/*
 * A WPF control that edits a project's system-language font settings in two grids, one for
 * vector-font languages and one for bitmap-font languages. Each grid shows an ObservableCollection
 * of Datainfo rows kept in the same order as the matching list in Data. Each row's Tag points at
 * the entry it shows. Load must run before any button or grid handler, because those handlers read
 * Data and Pdata and only Load sets them. Add, edit and delete change Data's list and the rows
 * together, then rebuild the default-language combo list and re-apply the stored default index.
 * The SET_ methods apply reference settings: font choices, group layout, and the entry limits that
 * enable or disable the add buttons.
 */
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using sydetro;
using DataGrid = System.Windows.Controls.DataGrid;
using sydetro.Type;
using MessageBox = sydetro.Type.MessageBoxEx;

namespace ClientSolution
{
	public partial class UserProjectSystemLangSetting : UserControl
	{
		/// <summary>
		/// Row model for both grids. The setters raise property change, so editing an existing row
		/// updates the bound cell without re-adding it. Tag holds the entry from Data's list that
		/// the row shows, and delete and edit find that entry through it.
		/// </summary>
		public class Datainfo : ExtendBindingClass
		{
			public string LanguageDisplayName
			{
				get { return _LanguageDisplayName; }
				set 
				{
					_LanguageDisplayName = value;
					OnPropertyChanged("LanguageDisplayName");
				}
			}
			string _LanguageDisplayName = "";

			public string FontType
			{
				get { return _FontType; }
				set
				{
					_FontType = value;
					OnPropertyChanged("FontType");
				}
			}
			string _FontType = "";

			public LibrarySolution.LanguageInfo Tag = null;
		};
		/// <summary>
		/// Chooses which display-name lookup (vector or bitmap) a row or combo list uses, and which
		/// of Data's lists LangDisplayListNameValue reads.
		/// </summary>
		enum TableTypes
		{
			VectorTable,
			BitmapFontTable,
		};


		/// <summary>
		/// Used for the default-language refresh calls and for its FontMap when a vector font is
		/// added.
		/// </summary>
		MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;
		LibrarySolution.ProjectData Pdata;
		LibrarySolution.SystemLangInfo Data;
		/// <summary>
		/// Row i here shows Data.VectorFontDatas[i], and i is also the value that entry has in the
		/// default-language combo, so every change keeps both collections in the same order.
		/// </summary>
		ObservableCollection<Datainfo> VectorInfos = new ObservableCollection<Datainfo>();

		ObservableCollection<Datainfo> Data_BitmapFontTable = new ObservableCollection<Datainfo>();

		/// <summary>
		/// Set just before the code itself writes a default combo's Text. The change handler then
		/// clears the flag and skips storing the index and refreshing. The flag is cleared only
		/// there, so it absorbs the next event that reaches the handler.
		/// </summary>
		bool isForceDefaultRefresh = false;
		bool isForceDefaultRefresh_BitmapfontTable = false;

		/// <summary>
		/// Default-font choices built from the SystemLangFontTypes codes.
		/// SET_PROJECT_SYSTEMLANGS_DEFAULT passes this list by ref to the reference transform, and
		/// Load hands it to the font combo.
		/// </summary>
		List<sydetro.Type.NameValue> DefaultFont = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(SystemLangFontTypes));
		/// <summary>
		/// Entry limits for each table, overridden by the MAXCOUNTER setters. The check uses &gt;=,
		/// so with the limit of 10 the add button turns off once a list holds 10 entries.
		/// </summary>
		int VetorTableMaxCounter = 10;
		int BitmapTableMaxCounter = 10;

		/// <summary>
		/// Only the columns and collection bindings are set up here. The grids stay empty until
		/// Load supplies the data.
		/// </summary>
		public UserProjectSystemLangSetting()
		{
			InitializeComponent();

			LangTableInit();
			BitmapFontTableinit();
		}
		/// <summary>
		/// Rebuilds both row collections from the given lists, using list positions as indexes. It
		/// then wires the combo handlers. These are plain assignments, so calling Load again
		/// replaces the handlers instead of stacking them. Finally it sets the combos to the stored
		/// defaults and applies the add limits.
		/// </summary>
		public void Load(LibrarySolution.SystemLangInfo m_Data, LibrarySolution.ProjectData m_Pdata)
		{
			Data = m_Data;
			Pdata = m_Pdata;

			//언어 폰트 리스트
			if (VectorInfos.Count != 0)
				VectorInfos.Clear();
			if (Data_BitmapFontTable.Count != 0)
				Data_BitmapFontTable.Clear();

			for (int i = 0; i < Data.VectorFontDatas.Count; i++)
				VectorInfos.Add(TransDatainfo(i, Data.VectorFontDatas[i], TableTypes.VectorTable));

			for (int i = 0; i < Data.BitmapFontDatas.Count; i++)
				Data_BitmapFontTable.Add(TransDatainfo(i, Data.BitmapFontDatas[i], TableTypes.BitmapFontTable));

			//Default Font Setting
			txtexDeFaultFont.ListData = DefaultFont;
			txtexDeFaultFont.EventTextChanged = (e) =>
			{
				// The combo value is the enum's integer code, so the text converts straight back
				// to SystemLangFontTypes.
				Data.DeFaultFontType = (LibrarySolution.SystemLangFontTypes)e.Text.ToInteger();
			};
			txtexDeFaultFont.Text = Data.DeFaultFontType.ToInteger().ToString();

			//Langauge Select Default Setting
			DefaultLanguage.ListData = LangDisplayListNameValue(TableTypes.VectorTable);
			DefaultLanguage.EventTextChanged = (e) =>
			{
				// Ignores changes while the control is not loaded, so setting Text during Load
				// does not write the index back or trigger a refresh.
				if (!this.IsLoaded) return;
				if (this.isForceDefaultRefresh)
					this.isForceDefaultRefresh = false;
				else
				{
					// The combo value is a position in VectorFontDatas, as built by
					// LangDisplayListNameValue.
					Data.VectorFontDefaultIndex = e.Text.ToInteger();
					RefreshFunc.RefreshLanguageDefault(main);
				}
			};
			DefaultLanguage.Text = Data.VectorFontDefaultIndex.ToString();

			BitmapfontTableDefaultlanguge.ListData = LangDisplayListNameValue(TableTypes.BitmapFontTable);
			BitmapfontTableDefaultlanguge.EventTextChanged = (e) =>
			{
				if (!this.IsLoaded) return;
				if (this.isForceDefaultRefresh_BitmapfontTable)
					this.isForceDefaultRefresh_BitmapfontTable = false;
				else
				{
					Data.BitmapFontDefaultIndex = e.Text.ToInteger();
					RefreshFunc.RefreshBitmapLanguageDefault(main);
				}

			};

			BitmapfontTableDefaultlanguge.Text = Data.BitmapFontDefaultIndex.ToString();

			// The add buttons depend on list counts, which were only just loaded.
			MaxAdditemCheck_VectorTable();
			MaxAdditemCheck_BitmapfontTable();
		}
		private void LangTableInit()
		{
			//DataGrid Template
			DataGridTemplateColumn DisplayData = new DataGridTemplateColumn();
			// The resource lookups take a key and fallback text. The numbers are passed to
			// CreateHeader as given.
			DisplayData.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0580", "언어"), 150, 15);
			DisplayData.CellTemplate = CreateTextBlock("LanguageDisplayName");
			dglangtableselect.Columns.Add(DisplayData);

			DataGridTemplateColumn Unit = new DataGridTemplateColumn();
			Unit.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0581", "폰트명"), 160, 15);
			Unit.CellTemplate = CreateTextBlock("FontType");
			dglangtableselect.Columns.Add(Unit);

			dglangtableselect.RowHeaderWidth = 25;
			dglangtableselect.LoadingRow += dglangtableselect_LoadingRow;
			dglangtableselect.ItemsSource = VectorInfos;
			dglangtableselect.MouseDoubleClick += dglangtableselect_MouseDoubleClick;
			dglangtableselect.PreviewKeyUp += dglangtableselect_PreviewKeyUp;
		}

		/// <summary>
		/// Shows a 1-based row number in the row header: row index 0 shows "1".
		/// </summary>
		void dglangtableselect_LoadingRow(object sender, DataGridRowEventArgs e)
		{
			int rowNumber = e.Row.GetIndex() + 1;
			e.Row.Header = rowNumber.ToString();

		}
		/// <summary>
		/// Edits the double-clicked vector row in FrmLanguageSetting. On OK it builds a new
		/// LanguageInfo from the dialog, with the font name upper-cased, and updates the row. It
		/// then replaces the first list entry whose Lang equals the dialog's language and
		/// re-applies the default combo.
		/// </summary>
		private void dglangtableselect_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			// Returns early when isMouseClickCheck rejects the click's original source.
			if (!DataGridFunc.isMouseClickCheck(e.OriginalSource))
				return;

			var obj = (sender as DataGrid).SelectedItem as Datainfo;
			if (obj != null)
			{
				FrmLanguageSetting frmSetting = new FrmLanguageSetting();
				frmSetting.Owner = System.Windows.Window.GetWindow(this);
				// The dialog is given the reference languages parsed from the project settings and
				// the target machine's vector font names to choose from.
				frmSetting.reflangsinfos = VectorTableRefLangsCreate(ReferenceFileFunc.PROJECT_SYSTEMLANGS_VECTOR_TYPES);
				frmSetting.reffontnames = Pdata.TargetMachine.ReferenceComm.VectorFonts;
				frmSetting.Load(Data.VectorFontDatas, obj.Tag);

				if ((bool)frmSetting.ShowDialog() == true)
				{
					LibrarySolution.LanguageInfo data2 = new LibrarySolution.LanguageInfo();
					data2.FontName = frmSetting.GetDatainfo.FontType.ToUpper();
					data2.Lang = frmSetting.GetDatainfo.LanguageName;

					RefreshDatainfo(obj, data2);

					for (int i = 0; i < Data.VectorFontDatas.Count; i++)
					{
						LibrarySolution.LanguageInfo d = Data.VectorFontDatas[i];
						if (d.Lang == data2.Lang)
						{
							string oldfontname = Data.VectorFontDatas[i].FontName;
							obj.Tag = Data.VectorFontDatas[i] = data2;
							// The combo list is rebuilt because its names include the font name.
							// The flag stops the re-applied index from being stored and refreshed
							// as a user change.
							isForceDefaultRefresh = true;
							DefaultLanguage.ListData = LangDisplayListNameValue(TableTypes.VectorTable);
							DefaultLanguage.Text = Data.VectorFontDefaultIndex.ToString();
							break;
						}
					}
				}
			}
			// Leaves the event unhandled so it keeps routing.
			e.Handled = false;
		}

		private void RefreshDatainfo(Datainfo ret, LibrarySolution.LanguageInfo languageInfo)
		{
			ret.FontType = languageInfo.FontName;
			ret.LanguageDisplayName = LanguageFunc.FindLanguageVectorDisplayName(languageInfo.Lang);
			ret.Tag = languageInfo;
		}

		/// <summary>
		/// Builds the reference language list from the project's SYSTEMLANGINFO settings for the
		/// given key. Each ValueArray2 item is split on "@". An item like "12@FONTA" becomes
		/// LangCode 12 with FontName "FONTA". Items with other than two parts, an empty part, or a
		/// non-numeric code are skipped. The result is empty when there are no settings or the key
		/// is not found.
		/// </summary>
		private List<LibrarySolution.LanguageInfo> VectorTableRefLangsCreate(sydetro.Type.NameValue key)
		{
			List<LibrarySolution.LanguageInfo> retLangs = new List<LibrarySolution.LanguageInfo>();

			//프로젝트 참조 언어폰트 등록
			SortedList<string, LibrarySolution.ReferenceStruct> prefs = ReferenceFileFunc.Get_ProjectSetting_KeyList(Pdata.TargetMachine, RefProjectList.PROJECT_SYSTEMLANGINFO);
			if (prefs.Count != 0)
			{
				LibrarySolution.ReferenceStruct refinfo = LibrarySolution.ReferenceFileFunc.GetRefInfo(prefs, key);
				if (refinfo != null)
				{
					for (int i = 0; i < refinfo.ValueArray2.Count; i++)
					{
						string[] value = sydetro.ExtensionString.Split(refinfo.ValueArray2[i],"@");
						if (value.Length == 2)
						{
							if (!sydetro.ExtensionString.IsNullOrEmpty(value[0]) &&
								!sydetro.ExtensionString.IsNullOrEmpty(value[1]))
							{
								if (sydetro.ExtensionString.isNumber(value[0]))
									retLangs.Add(new LibrarySolution.LanguageInfo() { LangCode = sydetro.ExtensionString.ToInteger(value[0]), FontName = value[1] });
							}
						}
					}
				}
			}
			return retLangs;
		}
		/// <summary>
		/// Adds a vector entry chosen in the dialog. VectorFontNewAdd works from main.FontMap. If
		/// it returns null, only a message is shown and nothing changes.
		/// </summary>
		private void btnadd_Click(object sender, MouseButtonEventArgs e)
		{
			FrmLanguageSetting frmSetting = new FrmLanguageSetting();

			frmSetting.Owner = System.Windows.Window.GetWindow(this);
			frmSetting.reflangsinfos = VectorTableRefLangsCreate(ReferenceFileFunc.PROJECT_SYSTEMLANGS_VECTOR_TYPES);
			frmSetting.reffontnames = Pdata.TargetMachine.ReferenceComm.VectorFonts;
			frmSetting.Load(Data.VectorFontDatas, null);

			if ((bool)frmSetting.ShowDialog() == true)
			{
				LibrarySolution.LanguageInfo ret = LibrarySolution.FontFunc.VectorFontNewAdd(main.FontMap, frmSetting.GetDatainfo.FontType, frmSetting.GetDatainfo.LanguageName);
				if (ret != null)
				{
					Data.VectorFontDatas.Add(ret);
					// The new entry is appended, so its row and combo position is the last index.
					int Index = Data.VectorFontDatas.Count - 1;
					VectorInfos.Add(TransDatainfo(Index, Data.VectorFontDatas[Index], TableTypes.VectorTable));
					MaxAdditemCheck_VectorTable();
					this.isForceDefaultRefresh = true;
					DefaultLanguage.ListData = LangDisplayListNameValue(TableTypes.VectorTable);
					DefaultLanguage.Text = Data.VectorFontDefaultIndex.ToString();
				}
				else
					MessageBox.Show(sydetro.iasm.Module.GetAppResource("__SYS_0582", "선택한 폰트가 존재 하지 않습니니다."), MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand, -1);

			}
		}
		/// <summary>
		/// Builds a row for one entry. The table type picks the display-name lookup, and Tag keeps
		/// the entry so the row can find it later.
		/// </summary>
		Datainfo TransDatainfo(int p, LibrarySolution.LanguageInfo languageInfo, TableTypes Type)
		{
			Datainfo ret = new Datainfo();
			ret.FontType = languageInfo.FontName;
			switch (Type)
			{
				case TableTypes.VectorTable:
					ret.LanguageDisplayName = LanguageFunc.FindLanguageVectorDisplayName(languageInfo.Lang);
					break;
				case TableTypes.BitmapFontTable:
					ret.LanguageDisplayName = LanguageFunc.FindLanguageBitmapDisplayName(languageInfo.Lang);
					break;
			}
			ret.Tag = languageInfo;
			return ret;
		}

		/// <summary>
		/// The delete button acts only when a row is selected. The Delete key path relies on the
		/// check inside DatainfoDelete.
		/// </summary>
		private void btndelete_Click(object sender, MouseButtonEventArgs e)
		{
			if (dglangtableselect.SelectedItem != null)
				DatainfoDelete();
		}
		private void dglangtableselect_PreviewKeyUp(object sender, System.Windows.Input.KeyEventArgs e)
		{
			if (e.Key == Key.Delete)
			{
				DatainfoDelete();
			}

		}
		private void DatainfoDelete()
		{
			if (dglangtableselect.SelectedItem == null)
				return;

			if (MessageBox.Show(sydetro.iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question, -1) == System.Windows.Forms.DialogResult.Yes)
			{
				Datainfo info = dglangtableselect.SelectedItem as Datainfo;
				// The position is taken before removal, because Remove shifts every later entry.
				// For example, with entries [A,B,C] and default 2, deleting A gives ps 0, so the
				// default drops to 1 and still points at C.
				int ps = Data.VectorFontDatas.IndexOf(info.Tag);
				bool bDefaultDelFlag = Data.VectorFontDefaultIndex == ps;
				Data.VectorFontDatas.Remove(info.Tag);
				VectorInfos.Remove(info);
				MaxAdditemCheck_VectorTable();
				DefaultLanguage.ListData = LangDisplayListNameValue(TableTypes.VectorTable);
				// Only a deleted default is reset, to the first entry. The flag is not set here,
				// so once the control is loaded this write stores index 0 and refreshes. Positions
				// after the removed entry shift down, and the stored index moves down with them.
				if (bDefaultDelFlag) DefaultLanguage.Text = "0";
				else if (ps < Data.VectorFontDefaultIndex)
				{
					Data.VectorFontDefaultIndex--;
					DefaultLanguage.Text = Data.VectorFontDefaultIndex.ToString();
				}
			}
		}

		/// <summary>
		/// Builds the default-combo items for one table. Each item is named "display name-font
		/// name" and its value is the entry's list position, so the second entry yields value 1.
		/// This is why add and delete must keep the stored default index in step with positions.
		/// </summary>
		private List<sydetro.Type.NameValue> LangDisplayListNameValue(TableTypes Type)
		{
			List<LibrarySolution.LanguageInfo> languageinfos = new List<LibrarySolution.LanguageInfo>();

			if (Type == TableTypes.BitmapFontTable)
				languageinfos = Data.BitmapFontDatas;
			else if (Type == TableTypes.VectorTable)
				languageinfos = Data.VectorFontDatas;

			List<sydetro.Type.NameValue> ret = new List<sydetro.Type.NameValue>();
			for (int i = 0; i < languageinfos.Count; i++)
			{
				LibrarySolution.LanguageInfo languageInfo = languageinfos[i];

				string LangDisplayValue = "";

				switch (Type)
				{
					case TableTypes.VectorTable:
						LangDisplayValue = LanguageFunc.FindLanguageVectorDisplayName(languageInfo.Lang);
						break;
					case TableTypes.BitmapFontTable:
						LangDisplayValue = LanguageFunc.FindLanguageBitmapDisplayName(languageInfo.Lang);
						break;
				}

				ret.Add(new NameValue(LangDisplayValue + "-" + languageInfo.FontName, i));
			}

			return ret;

		}

		//비트맵 폰트 리스트
		private void BitmapFontTableinit()
		{
			//DataGrid Template
			DataGridTemplateColumn DisplayData = new DataGridTemplateColumn();
			DisplayData.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0580", "언어"), 150, 15);
			DisplayData.CellTemplate = CreateTextBlock("LanguageDisplayName");
			dgBitmapfontTable.Columns.Add(DisplayData);

			DataGridTemplateColumn Unit = new DataGridTemplateColumn();
			Unit.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0581", "폰트명"), 160, 15);
			Unit.CellTemplate = CreateTextBlock("FontType");
			dgBitmapfontTable.Columns.Add(Unit);

			// Set up like the vector grid, but bound to the bitmap rows and bitmap handlers.
			dgBitmapfontTable.LoadingRow += dgBitmapfontTable_LoadingRow;
			dgBitmapfontTable.RowHeaderWidth = 25;
			dgBitmapfontTable.ItemsSource = Data_BitmapFontTable;
			dgBitmapfontTable.MouseDoubleClick += dgBitmapfontTable_MouseDoubleClick;
			dgBitmapfontTable.PreviewKeyUp += dgBitmapfontTable_PreviewKeyUp;
		}

		void dgBitmapfontTable_LoadingRow(object sender, DataGridRowEventArgs e)
		{
			int rowNumber = e.Row.GetIndex() + 1;
			e.Row.Header = rowNumber.ToString();
		}


		/// <summary>
		/// Adds the bitmap entry chosen in FrmBitmapFontSelect. FontFileName is the upper-cased
		/// file name of the resource font path for that font and language. The new entry is
		/// appended, so it takes the last index.
		/// </summary>
		private void btnBitmapfontTableAdd_Click(object sender, MouseButtonEventArgs e)
		{
			FrmBitmapFontSelect frmSetting = new FrmBitmapFontSelect();
			frmSetting.Owner = System.Windows.Window.GetWindow(this);
			frmSetting.Load(Pdata, Data.BitmapFontDatas, null, false);

			if ((bool)frmSetting.ShowDialog() == true)
			{
				LibrarySolution.LanguageInfo data = new LibrarySolution.LanguageInfo();
				data.FontName = frmSetting.FontName;
				data.Lang = frmSetting.Lang;
				data.LangCode = frmSetting.LangCode;
				data.FontFileName = sydetro.iasm.File.GetFileName(LibrarySolution.FontFunc.GetResourceFontFilePath(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, data.FontName, data.Lang)).ToUpper();

				Data.BitmapFontDatas.Add(data);

				int Index = Data.BitmapFontDatas.Count - 1;
				Data_BitmapFontTable.Add(TransDatainfo(Index, Data.BitmapFontDatas[Index], TableTypes.BitmapFontTable));

				MaxAdditemCheck_BitmapfontTable();
				// The list is rebuilt and the stored index re-applied under the flag, so adding
				// never changes the chosen default.
				this.isForceDefaultRefresh_BitmapfontTable = true;
				BitmapfontTableDefaultlanguge.ListData = LangDisplayListNameValue(TableTypes.BitmapFontTable);
				BitmapfontTableDefaultlanguge.Text = Data.BitmapFontDefaultIndex.ToString();

			}
		}
		private void dgBitmapfontTable_PreviewKeyUp(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Delete) DatainfoDelete_BitmapFontTable();
		}

		private void btnBitmapfontTableDelete_Click(object sender, MouseButtonEventArgs e)
		{
			DatainfoDelete_BitmapFontTable();
		}
		/// <summary>
		/// Works like DatainfoDelete, but on the bitmap list, its rows, its default index and its
		/// combo.
		/// </summary>
		private void DatainfoDelete_BitmapFontTable()
		{
			if (dgBitmapfontTable.SelectedItem == null)
				return;

			if (MessageBox.Show(sydetro.iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question, -1) == System.Windows.Forms.DialogResult.Yes)
			{
				Datainfo info = dgBitmapfontTable.SelectedItem as Datainfo;
				int ps = Data.BitmapFontDatas.IndexOf(info.Tag);
				bool bDefaultDelFlag = Data.BitmapFontDefaultIndex == ps;
				Data.BitmapFontDatas.Remove(info.Tag);
				Data_BitmapFontTable.Remove(info);
				MaxAdditemCheck_BitmapfontTable();
				BitmapfontTableDefaultlanguge.ListData = LangDisplayListNameValue(TableTypes.BitmapFontTable);
				if (bDefaultDelFlag) BitmapfontTableDefaultlanguge.Text = "0";
				else if (ps < Data.BitmapFontDefaultIndex)
				{
					Data.BitmapFontDefaultIndex--;
					BitmapfontTableDefaultlanguge.Text = Data.BitmapFontDefaultIndex.ToString();
				}
			}
		}

		/// <summary>
		/// Edits the double-clicked bitmap row in FrmBitmapFontSelect, which is given the row's
		/// current entry. On OK it builds a new entry from the dialog, swaps it into the row and
		/// the list, and re-applies the bitmap default combo.
		/// </summary>
		private void dgBitmapfontTable_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			if (!DataGridFunc.isMouseClickCheck(e.OriginalSource))
				return;

			var obj = (sender as DataGrid).SelectedItem as Datainfo;
			if (obj != null)
			{
				FrmBitmapFontSelect frmSetting = new FrmBitmapFontSelect();
				frmSetting.Owner = System.Windows.Window.GetWindow(this);
				frmSetting.Load(Pdata, Data.BitmapFontDatas, obj.Tag, false);

				if ((bool)frmSetting.ShowDialog() == true)
				{
					LibrarySolution.LanguageInfo data2 = new LibrarySolution.LanguageInfo();
					data2.FontName = frmSetting.FontName;
					data2.Lang = frmSetting.Lang;
					data2.LangCode = frmSetting.LangCode;
					data2.FontFileName = sydetro.iasm.File.GetFileName(LibrarySolution.FontFunc.GetResourceFontFilePath(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, data2.FontName, data2.Lang));

					// Captured before RefreshDatainfo_BitmapFontTable overwrites obj.Tag. Without
					// it, the loop below would search for the new entry and replace nothing.
					LibrarySolution.LanguageInfo oldTag = obj.Tag;
					RefreshDatainfo_BitmapFontTable(obj, data2);

					// The dialog may return another language, so the entry the edited row refers
					// to is replaced in both the project list and the row's Tag.
					for (int i = 0; i < Data.BitmapFontDatas.Count; i++)
					{
						LibrarySolution.LanguageInfo d = Data.BitmapFontDatas[i];
						if (d == oldTag)
						{
							string oldfontname = d.FontName;
							Data.BitmapFontDatas[i] = obj.Tag = data2;
							isForceDefaultRefresh_BitmapfontTable = true;
							BitmapfontTableDefaultlanguge.ListData = LangDisplayListNameValue(TableTypes.BitmapFontTable);
							BitmapfontTableDefaultlanguge.Text = Data.BitmapFontDefaultIndex.ToString();
							break;
						}
					}
				}
			}
			e.Handled = false;
		}

		/// <summary>
		/// The bitmap counterpart of RefreshDatainfo; it uses the bitmap display-name lookup.
		/// </summary>
		private void RefreshDatainfo_BitmapFontTable(Datainfo ret, LibrarySolution.LanguageInfo languageInfo)
		{
			ret.FontType = languageInfo.FontName;
			ret.LanguageDisplayName = LanguageFunc.FindLanguageBitmapDisplayName(languageInfo.Lang);
			ret.Tag = languageInfo;

		}


		/// <summary>
		/// Makes a cell template holding a TextBlock bound to the named Datainfo property. Because
		/// that property raises change notification, the cell follows later edits.
		/// </summary>
		private DataTemplate CreateTextBlock(string BindingName)
		{
			DataTemplate ret = new DataTemplate();
			FrameworkElementFactory title = new FrameworkElementFactory(typeof(TextBlock));

			title.SetBinding(TextBlock.TextProperty, new Binding(BindingName));

			title.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Left);
			title.SetValue(TextBlock.PaddingProperty, new Thickness(5, 5, 5, 5));
			title.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
			title.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);

		    ret.VisualTree = title;
			return ret;
		}
		/// <summary>
		/// Counts Data's list, not the rows. Reaching the limit disables add, and dropping below it
		/// enables add again.
		/// </summary>
		private void MaxAdditemCheck_VectorTable()
		{
			if (Data.VectorFontDatas.Count >= VetorTableMaxCounter)
			{
				btnadd.IsEnabled = false;
			}
			else
				btnadd.IsEnabled = true;
		}
		private void MaxAdditemCheck_BitmapfontTable()
		{
			if (Data.BitmapFontDatas.Count >= BitmapTableMaxCounter)
			{
				btnBitmapfontTableAdd.IsEnabled = false;
			}
			else
				btnBitmapfontTableAdd.IsEnabled = true;
		}

		/// <summary>
		/// Like the other SET_ methods, this does nothing on null and swallows any exception thrown
		/// while applying the reference data. It transforms the default-font list by ref and lays
		/// out the font combo from the same data.
		/// </summary>
		public void SET_PROJECT_SYSTEMLANGS_DEFAULT(LibrarySolution.ReferenceStruct data)
		{
			try
			{
				if (data == null)
					return;

				LibrarySolution.ReferenceFileFunc.RefTrans_Enum(data, ref DefaultFont);
				LibrarySolution.ReferenceFileFunc.LayoutControl(txtexDeFaultFont, data);
			}
			catch
			{
			}
		}

		public void SET_PROJECT_SYSTEMLANGS_VECTOR_GROUP(LibrarySolution.ReferenceStruct data)
		{
			try
			{
				if (data == null)
					return;
				LibrarySolution.ReferenceFileFunc.LayoutControl(grvectortable, data);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Takes the limit only when Default is numeric. The new value is applied at the next
		/// MaxAdditemCheck, which runs on Load, add and delete.
		/// </summary>
		public void SET_PROJECT_SYSTEMLANGS_VECTOR_MAXCOUNTER(LibrarySolution.ReferenceStruct data)
		{
			try
			{
				if (data == null)
					return;
				if (data.Default.isNumber())
					VetorTableMaxCounter = data.Default.ToInteger();

			}
			catch
			{
			}
		}

		public void SET_PROJECT_SYSTEMLANGS_BITMAP_GROUP(LibrarySolution.ReferenceStruct data)
		{
			try
			{
				if (data == null)
					return;
				LibrarySolution.ReferenceFileFunc.LayoutControl(grbitmaptable, data);
			}
			catch
			{
			}
		}

		public void SET_PROJECT_SYSTEMLANGS_BITMAP_MAXCOUNTER(LibrarySolution.ReferenceStruct data)
		{
			try
			{
				if (data == null)
					return;
				if (data.Default.isNumber())
					BitmapTableMaxCounter = data.Default.ToInteger();
			}
			catch
			{
			}
		}
	}
}
