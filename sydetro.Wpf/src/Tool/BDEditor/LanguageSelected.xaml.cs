/*
 * Shows a modal WPF picker for one row of a multi-language vector font resource table. The owner
 * calls Load with the project and an optional table key and row index. Load fills two dropdown
 * text boxes, one for languages and one for tables, then sets isload and calls Refresh. After
 * that, each selection change updates CurrentLang, CurrentKey or CurrentResouceTable and rebuilds
 * the grid. Choosing a row records CurrentRowIndex, and OK or a double-click closes the window
 * with DialogResult true, so the caller reads CurrentKey and CurrentRowIndex as the result.
 */
#region
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Reflection;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Interop;
using sydetro.Win;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using InputMode = sydetro.Type.InputMode;
#endregion

namespace sydetro.Wpf.Tool.BDEditor {
	/// <summary>
	/// LanguageSelected.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class LanguageSelected : Window {
		#region
		/// <summary>
		/// Project 정보
		/// </summary>
		private BD_Project Project;
		/// <summary>
		/// DrawEditor 정보
		/// </summary>
		private DrawEditor drawEditor;
		/// <summary>
		/// Selected 정보
		/// </summary>
		public int CurrentKey = -1;
		/// <summary>
		/// Selected 정보
		/// </summary>
		public int CurrentRowIndex = -1;
		/// <summary>
		/// 선택된 ResouceTable
		/// </summary>
		private BD_ResouceTable CurrentResouceTable = null;
		/// <summary>
		/// 선택된 언어
		/// </summary>
		private String CurrentLang = "";
		/// <summary>
		/// Loading 화면 제어
		/// </summary>
		private Boolean isload = false;
		/// <summary>
		/// 행은 고정값으로 1000까지
		/// </summary>
		private int ResourceTableRowMaxCounter = 1000;
		/// <summary>
		/// RowString에 대한 정보를 가지고 있다.
		/// </summary>
		private ObservableCollection<Datainfo> Datainfos = new ObservableCollection<Datainfo>();
		#endregion
		public LanguageSelected() {
			InitializeComponent();
			WindowStartupLocation = WindowStartupLocation.CenterOwner;
			WindowStyle = WindowStyle.SingleBorderWindow;
			ResizeMode = System.Windows.ResizeMode.NoResize;
			this.Title = iasm.Module.GetAppResource("다국어 테이블", "다국어 테이블", "다국어 테이블", "多言語テーブル", "다국어 테이블"); btnokay.Text = iasm.Module.GetAppResource("확인", "확인", "확인", "確認", "확인"); btncancel.Text = iasm.Module.GetAppResource("취소", "취소", "취소", "取り消し", "취소");

			// Setting runs before the column is added so that AutoGenerateColumns is already off
			// when ItemsSource is bound below.
			Setting(dg);

			DataGridTemplateColumn t1 = new DataGridTemplateColumn();
			t1.HeaderTemplate = CreateHeader(iasm.Module.GetAppResource("문자열", "문자열", "文字列", "文字列", "문자열"));
			t1.CellTemplate = CreateDefault("T1");
			t1.CanUserReorder = false;
			t1.CanUserResize = false;
			t1.CanUserSort = false;
			// Star width makes the single string column take all space left after the 40-pixel row
			// header.
			t1.Width = new DataGridLength(1.0, DataGridLengthUnitType.Star);
			dg.Columns.Add(t1);

			dg.ItemsSource = Datainfos;
			dg.LoadingRow += new EventHandler<DataGridRowEventArgs>(dg_LoadingRow);
			dg.SelectionChanged += new SelectionChangedEventHandler(dg_SelectionChanged);
			dg.MouseDoubleClick += dg_MouseDoubleClick;
		}
		/// <summary>
		/// Runs once the window's native handle exists, which a call that works on the window
		/// handle needs.
		/// </summary>
		protected override void OnSourceInitialized(EventArgs e) {
			IconHelper.RemoveIcon(this);
		}
		#region Event
		private void dg_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
			// A double-click on empty space does nothing; with a row selected it behaves exactly
			// like OK.
			if (dg.SelectedItem == null) return;
			btnokay_Click(null, null);
		}
		/// <summary>
		/// Load 정보 - 언어 테이블로 다국어 처리가 된 데이터를 검색할수 있도록 제공
		/// </summary>
		/// <param name="m_drawEditor"></param>
		/// <param name="m_Project"></param>
		/// <param name="key"></param>
		/// <param name="rowindex"></param>
		public void Load(DrawEditor m_drawEditor, BD_Project m_Project, int key = -1, int rowindex = -1) {
			// These fields must be assigned before the text boxes are filled, because their change
			// handlers read Project and overwrite CurrentKey.
			Project = m_Project;
			CurrentKey = key;
			CurrentRowIndex = rowindex;
			drawEditor = m_drawEditor;

			#region TextBox Style
			List<BD_LanguageInfo> langinfos = Project.ResoruceSetting.VectorFontTableLangInfos;
			List<NameValue> listlang = new List<NameValue>();
			for (int i = 0; i < langinfos.Count; i++) {
				BD_LanguageInfo info = langinfos[i];
				listlang.Add(new NameValue() {
					Name = System_Drawing.FindLanguageVectorDisplayName(info.Lang),
					Value = info.Lang.ToString()
				});
			}
			DrawEditorStyle.TextBoxExStyle(txtexlangs, iasm.Module.GetAppResource("언어 종류", "언어 종류", "言語の種類", "言語の種類", "언어 종류"), 80, InputMode.None, double.NaN);
			txtexlangs.EventTextChangedExtend += new TextBoxEx.EventTextChangedHandler(txtexlangs_EventTextChangedExtend);
			txtexlangs.ListData = listlang;
			txtexlangs.Height = 30;
			// Falls back to the first language when the default index is past the end; for
			// example, 3 languages and DefaultLanguageIndex 5 selects langinfos[0]. At least one
			// language is expected here.
			if (langinfos.Count > Project.ResoruceSetting.DefaultLanguageIndex)
				txtexlangs.Text = langinfos[Project.ResoruceSetting.DefaultLanguageIndex].Lang;
			else
				txtexlangs.Text = langinfos[0].Lang;


			List<NameValue> list = new List<NameValue>();
			for (int i = 0; i < Project.AllResource.VectorFontTables.Count; i++) {
				BD_ResouceTable resometa = Project.AllResource.VectorFontTables[i];
				list.Add(new NameValue() {
					Name = resometa.DisplayName,
					Value = resometa.Key.ToString()
				});
			}

			DrawEditorStyle.TextBoxExStyle(txtextables, iasm.Module.GetAppResource("다국어 테이블", "다국어 테이블", "多言語テーブル", "多言語テーブル", "다국어 테이블"), 80, InputMode.None, double.NaN);
			txtextables.Height = 30;
			txtextables.EventTextChangedExtend += new TextBoxEx.EventTextChangedHandler(txtextables_EventTextChangedExtend);
			txtextables.ListData = list;

			// A requested key that no table has, such as the default -1, makes the dropdown start
			// on the first table instead, so at least one table is expected.
			Boolean isexistkey = false;
			foreach (NameValue nm in list) {
				if (nm.Value.ToInteger() == CurrentKey) {
					isexistkey = true;
					break;
				}
			}
			if (isexistkey)
				txtextables.Text = CurrentKey.ToString();
			else {
				txtextables.Text = list[0].Value;
			}
			#endregion

			// isload is set only now, so handler calls made while the boxes were being filled
			// update state without rebuilding the grid, and the grid is built once here.
			isload = true;
			Refresh();
		}

		/// <summary>
		/// TextBoxEx 다국어 테이블 변경시 이벤트 처리
		/// </summary>
		void txtextables_EventTextChangedExtend(TextBoxEx e) {
			// CurrentKey follows the dropdown even when no table matches it; CurrentResouceTable
			// then keeps its previous value.
			CurrentKey = e.Text.ToInteger();
			List<sydetro.Type.BD_ResouceTable> resources = new List<sydetro.Type.BD_ResouceTable>();
			resources = Project.AllResource.VectorFontTables;
			int index = resources.FindIndex(data => data.Key == CurrentKey);
			if (index != -1)
				CurrentResouceTable = resources[index];
			if (!isload)
				return;
			Refresh();
		}
		/// <summary>
		/// TextBoxEx 언어종류 변경시 이벤트 처리
		/// </summary>
		void txtexlangs_EventTextChangedExtend(TextBoxEx e) {
			CurrentLang = e.Text;
			if (!isload)
				return;
			Refresh();
		}
		/// <summary>
		/// Refresh
		/// </summary>
		void Refresh() {
			// CurrentResouceTable is assigned only in the table handler, so until that handler has
			// run with a matching key, Refresh leaves the grid unchanged.
			if (CurrentResouceTable != null) {
				// The grid is cleared before the language is looked up, so a table with no item
				// for CurrentLang ends up with an empty grid.
				if (Datainfos.Count != 0)
					Datainfos.Clear();
				foreach (BD_ResourceItem resourceitem in CurrentResouceTable.Items) {
					if (resourceitem.Lang == CurrentLang) {
						SortedList<Int32, String> list = new SortedList<Int32, String>();
						// Sorts this language's strings by row; a duplicate RowIndex in one item
						// would make SortedList.Add throw.
						foreach (BD_ResourceItemSub sub in resourceitem.Items) list.Add(sub.RowIndex, sub.VectorValue);
						// Pads rows that have no string with empty text; for example, strings at
						// rows 2 and 5 give 1000 rows, with text only at indexes 2 and 5.
						for (int i = 0; i < ResourceTableRowMaxCounter; i++) {
							if (list.ContainsKey(i))
								Datainfos.Add(new Datainfo() {
									Index = i,
									T1 = list[i]
								});
							else
								Datainfos.Add(new Datainfo() {
									Index = i,
									T1 = ""
								});
						}
						// Items are added in index order, so the grid position equals the row
						// index and the earlier selection is restored directly.
						if (CurrentRowIndex != -1) dg.SelectedIndex = CurrentRowIndex;
						// Only the first item whose Lang matches is used.
						break;
					}
				}
			}
		}
		#endregion
		#region Util
		public class Datainfo : INotifyPropertyChanged {
			public Int32 Index { get { return _Index; } set { _Index = value; } }
			/// <summary>
			/// Only T1 raises PropertyChanged because only T1 is bound to a cell; Index is read in
			/// code.
			/// </summary>
			public String T1 { get { return _T1; } set { _T1 = value; OnPropertyChanged("T1"); } }

			public event PropertyChangedEventHandler PropertyChanged;
			void OnPropertyChanged(String prop) {
				if (this.PropertyChanged != null)
					this.PropertyChanged(this, new PropertyChangedEventArgs(prop));
			}
			private Int32 _Index = -1;
			private String _T1 = "";
		}
		#endregion
		#region Grid
		private void Setting(DataGrid m_Datagrid) {//모든 DataGrid는 동일하게
			m_Datagrid.AutoGenerateColumns = false;
			m_Datagrid.SelectionUnit = DataGridSelectionUnit.CellOrRowHeader;
			m_Datagrid.RowHeaderWidth = 40;
			m_Datagrid.CanUserAddRows = false;
			m_Datagrid.CanUserDeleteRows = false;
			m_Datagrid.CanUserResizeRows = false;
			m_Datagrid.RowDetailsVisibilityMode = DataGridRowDetailsVisibilityMode.Collapsed;
			m_Datagrid.SelectionMode = DataGridSelectionMode.Single;
			// Overrides the CellOrRowHeader value set above, so whole rows are selected.
			m_Datagrid.SelectionUnit = DataGridSelectionUnit.FullRow;
			m_Datagrid.IsReadOnly = true;
			m_Datagrid.EnableRowVirtualization = true;
			m_Datagrid.EnableColumnVirtualization = true;
			m_Datagrid.IsSynchronizedWithCurrentItem = true;
			VirtualizingPanel.SetIsVirtualizing(m_Datagrid, true);
		}
		private DataTemplate CreateHeader(String Name) {
			DataTemplate data = new DataTemplate();
			FrameworkElementFactory factory = new FrameworkElementFactory(typeof(TextBlock));
			factory.SetValue(TextBlock.TextProperty, Name);
			factory.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
			factory.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
			factory.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
			data.VisualTree = factory;
			return data;
		}
		private DataTemplate CreateDefault(String BindingName) {
			DataTemplate data = new DataTemplate();
			FrameworkElementFactory factory = new FrameworkElementFactory(typeof(TextBlock));
			// Binds by property name against each Datainfo, so BindingName must match a Datainfo
			// property such as "T1".
			factory.SetBinding(TextBlock.TextProperty, new Binding(BindingName));
			factory.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
			factory.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
			factory.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
			data.VisualTree = factory;
			return data;
		}

		void dg_LoadingRow(object sender, DataGridRowEventArgs e) {
			Int32 index = e.Row.GetIndex();
			e.Row.Header = index.ToString();
			// Row 0 is always hidden, so index 0 can never be picked from the grid; the header
			// shows the row's grid position.
			if (index == 0)
				e.Row.Visibility = System.Windows.Visibility.Collapsed;
			else
				e.Row.Visibility = System.Windows.Visibility.Visible;
		}
		void dg_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			// Clearing Datainfos during Refresh leaves no selection, so the last chosen
			// CurrentRowIndex survives a rebuild and is reapplied there.
			if (dg.SelectedItem == null) return;
			CurrentRowIndex = (dg.SelectedItem as Datainfo).Index;
		}
		#endregion

		private void btnokay_Click(object sender, RoutedEventArgs e) {
			// Setting DialogResult closes a window shown with ShowDialog; the caller then reads
			// CurrentKey and CurrentRowIndex.
			this.DialogResult = true;
			this.Close();
		}

		private void btncancel_Click(object sender, RoutedEventArgs e) {
			// Cancel leaves CurrentKey and CurrentRowIndex as they were last changed, so the
			// caller should check DialogResult before using them.
			this.DialogResult = false;
			this.Close();
		}
	}
}
