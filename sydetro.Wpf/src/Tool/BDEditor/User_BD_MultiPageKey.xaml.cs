/*
 * Edits the list of multi-screen pages kept in a BD_ScreenData. LoadData stores the owner window,
 * the screen data and the DrawEditor, builds the usage option box, then calls InitHeader to set up
 * a two-column DataGrid over DataInfos. DataInfos mirrors ScData.MultiPageInfo.Keyinfos with one
 * row per page, and each row's Tag holds the page object itself, so the add, delete and
 * double-click handlers change both lists together and then renumber the rows with Refresh. Adding
 * and editing go through a modal FrmMultiPageKey, and only a true dialog result adds a new page or
 * refreshes an edited row. LoadData must run before any handler, because the handlers use ScData
 * and MultiPageInfo without null checks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using sydetro;
using sydetro.Type;
using sydetro.Wpf;
using sydetro.Wpf.Tool.UI;
using InputMode = sydetro.Type.InputMode;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// sydetro.Wpf.Tool.BDEditor.User_BD_MultiPageKey.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class User_BD_MultiPageKey : UserControl
    {
        /// <summary>
        /// Screen being edited; LoadData sets it, InitHeader reads it, and the add, delete and
        /// double-click handlers read its MultiPageInfo.Keyinfos.
        /// </summary>
        sydetro.Type.BD_ScreenData ScData;
        DrawEditor drawEditor;
        /// <summary>
        /// Used only as the Owner of the edit dialog opened on double-click.
        /// </summary>
        FrmSet FrmMain;
        /// <summary>
        /// 데이터 바인딩 리스트
        /// </summary>
        ObservableCollection<DatagridViewInfo> DataInfos = new ObservableCollection<DatagridViewInfo>();

        /// <summary>
        /// Button captions are filled in after InitializeComponent, because btnadd and btndelete
        /// exist only once it has run.
        /// </summary>
        public User_BD_MultiPageKey()
        {
            InitializeComponent();
            btnadd.Text = iasm.Module.GetAppResource("","추가");
            btndelete.Text = iasm.Module.GetAppResource("", "삭제");
        }
        /// <summary>
        /// The caller supplies the owning window, the screen whose pages are edited and the
        /// DrawEditor that is passed on to each FrmMultiPageKey; the grid is built last, once the
        /// fields are set.
        /// </summary>
        public void LoadData(FrmSet m_FrmMain, sydetro.Type.BD_ScreenData m_DrawData,DrawEditor m_drawEditor)
        {
            this.FrmMain = m_FrmMain;
            this.ScData = m_DrawData;
            this.drawEditor = m_drawEditor;

         

            TextBoxEx textBoxEx_Option = new TextBoxEx();
            TextBoxEx textBoxEx_Name = new TextBoxEx();
            TextBoxEx textBoxEx_Title = new TextBoxEx();

            // A group header and then a single row holding the option box are appended to sp, so
            // each call of LoadData adds another copy of them.
            this.sp.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "다중 화면"), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
           DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));

            this.sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 5),
                      textBoxEx_Option));
            DrawEditorStyle.TextBoxExStyle(textBoxEx_Option, iasm.Module.GetAppResource("", "사용 여부"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.ListCode, DrawEditorStyle.Style_SettingTextboxWidth);
            textBoxEx_Option.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_ScreenOptions));

            // Converts the selected code to BD_ScreenOptions, writes it to ScData, then dims or
            // restores datagridbtn: Non calls OpacityDisable, Used calls OpacityEnable, and any
            // other value leaves the button as it was while still being stored.
            textBoxEx_Option.EventTextChanged = (e) => {
                ScData.Option = (BD_ScreenOptions)(e.Text.ToInteger());
                switch(ScData.Option)
                {
                    case BD_ScreenOptions.Non:
                        {
                            ixsaFen.Visual.OpacityDisable(datagridbtn);
                        }
                        break;
                    case BD_ScreenOptions.Used:
                        {
                            ixsaFen.Visual.OpacityEnable(datagridbtn);
                        }
                        break;
                }
            };

            // Text is set only after EventTextChanged is assigned, so any change notification
            // raised by this assignment already reaches the handler above.
            textBoxEx_Option.Text = ScData.Option.ToInteger().ToString();

            // InitHeader reads ScData, so it has to follow the field assignments at the top of
            // this method.
            InitHeader(DataInfos, datagrid);
        }

        /// <summary>
        /// Clears the row list, adds Number and Title template columns of 40 and 150 pixels, makes
        /// sure ScData.MultiPageInfo exists, wraps each stored page in a row, numbers the rows and
        /// binds the grid to items with single full-row selection.
        /// </summary>
        void InitHeader(ObservableCollection<DatagridViewInfo> items, DataGrid dg)
        {
            if (items.Count != 0)
                items.Clear();
            dg.Height = 200;

            dg.BorderBrush = new SolidColorBrush(DrawEditorStyle.Style_SettingMainBorder);

            DataGridTemplateColumn DataGridColumn_Number = new DataGridTemplateColumn();
            DataGridColumn_Number.HeaderTemplate = CreateHeader(iasm.Module.GetAppResource("", "번호"));
            DataGridColumn_Number.CellTemplate = CreateDefault("Number");
            DataGridColumn_Number.Width = new DataGridLength(40, DataGridLengthUnitType.Pixel);
            dg.Columns.Add(DataGridColumn_Number);

            DataGridTemplateColumn DataGridColumn_Title = new DataGridTemplateColumn();
            DataGridColumn_Title.HeaderTemplate = CreateHeader(iasm.Module.GetAppResource("", "명칭"));
            DataGridColumn_Title.CellTemplate = CreateDefault("Title");
            DataGridColumn_Title.Width = new DataGridLength(150, DataGridLengthUnitType.Pixel);
            dg.Columns.Add(DataGridColumn_Title);

            // Created here so that btnadd_Click and btndelete_Click can use MultiPageInfo.Keyinfos
            // without their own null checks.
            if (ScData.MultiPageInfo == null)
                ScData.MultiPageInfo = new BD_MultiScreen();

            // Rows keep the Keyinfos order; for example, three stored pages become rows that
            // Refresh numbers 1, 2 and 3.
            for (int i = 0; i < ScData.MultiPageInfo.Keyinfos.Count; i++)
                items.Add(ConvertDatagridViewInfo(ScData.MultiPageInfo.Keyinfos[i]));
            Refresh(items);

            dg.SelectionMode = DataGridSelectionMode.Single;
            dg.SelectionUnit = DataGridSelectionUnit.FullRow;
            dg.HeadersVisibility = DataGridHeadersVisibility.Column;

            dg.ItemsSource = items;
            dg.SelectionChanged += Txtexaddresslist_SelectionChanged;
            dg.MouseDoubleClick += Txtexaddresslist_MouseDoubleClick;
            dg.Focus();
            dg.Focusable = true;
            // With no rows nothing can be selected, so delete starts disabled, and the
            // SelectionChanged handler enables it once a row is selected.
            if (items.Count == 0)
                btndelete.IsEnabled = false;

        }

        /// <summary>
        /// The row shows the page Name as its Title, and Tag keeps a reference to that same page
        /// object so edits and removals can reach the model from the selected row. Number stays
        /// empty until Refresh runs.
        /// </summary>
        private DatagridViewInfo ConvertDatagridViewInfo(sydetro.Type.BD_MultiScreenPage ValueData)
        {
            DatagridViewInfo datagridViewInfo = new DatagridViewInfo();
            datagridViewInfo.Title = ValueData.Name;
            datagridViewInfo.Tag = ValueData;

            return datagridViewInfo;
        }

        /// <summary>
        /// Copies Name again after the dialog has edited the page; the Title setter raises
        /// PropertyChanged, so the cell updates in place without rebuilding the row.
        /// </summary>
        private void RefreshDatagridViewInfo(DatagridViewInfo ValueData)
        {
            var convertData = ValueData.Tag as sydetro.Type.BD_MultiScreenPage;
            ValueData.Title = convertData.Name;
        }


        /// <summary>
        /// Returns early when CheckHeaderClick reports a click outside a cell or when no row is
        /// selected. Otherwise it opens FrmMultiPageKey on the page in the row's Tag. If ShowDialog
        /// returns true the row's Title is refreshed; otherwise SaveTempRestore is called on the
        /// page, so Title changes only for an accepted dialog.
        /// </summary>
        private void Txtexaddresslist_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            DataGrid dg = sender as DataGrid;
            DependencyObject dep = e.OriginalSource as DependencyObject;
            if (CheckHeaderClick(e, ref dep))
                return;

            if (dg.SelectedItem == null)
                return;

            DatagridViewInfo datagridViewInfo = dg.SelectedItem as DatagridViewInfo;
            var data = datagridViewInfo.Tag as sydetro.Type.BD_MultiScreenPage;
            FrmMultiPageKey frmAddress = new FrmMultiPageKey();
            frmAddress.LoadData(this.drawEditor, data, this.ScData);
            frmAddress.Owner = this.FrmMain;

            // Called after LoadData and before ShowDialog; it pairs with the SaveTempRestore call
            // on the path where the dialog is not accepted.
            data.SaveTempData();

            if (frmAddress.ShowDialog() == true)
            {
                RefreshDatagridViewInfo(datagridViewInfo);
            }
            else
            {
                data.SaveTempRestore();
            }
        }
        /// <summary>
        /// The new page gets a fresh Guid string as its UKey. It is added to Keyinfos and to
        /// DataInfos only when the dialog returns true, and is dropped otherwise. Refresh then
        /// numbers the new last row, for example 4 when three rows already existed.
        /// </summary>
        private void btnadd_Click(object sender, RoutedEventArgs e)
        {
            BD_MultiScreenPage data = new BD_MultiScreenPage();
            data.UKey = Guid.NewGuid().ToString();
            FrmMultiPageKey frmAddress = new FrmMultiPageKey();
            frmAddress.LoadData(this.drawEditor, data, this.ScData);
            if (frmAddress.ShowDialog() == true)
            {
                ScData.MultiPageInfo.Keyinfos.Add(data);
                DataInfos.Add(ConvertDatagridViewInfo(data));
                Refresh(DataInfos);
            }
        }

        /// <summary>
        /// After a Yes answer, removes the selected page from both Keyinfos and DataInfos, using
        /// the row's Tag to find the model object, then renumbers the rows: deleting row 2 of 3
        /// leaves rows 1 and 2.
        /// </summary>
        private void btndelete_Click(object sender, RoutedEventArgs e)
        {
            if (datagrid.SelectedItem != null)
            {
                if (MessageBoxEx.Show(iasm.Module.GetAppResource("", "삭제 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    DatagridViewInfo view = datagrid.SelectedItem as DatagridViewInfo;
                    ScData.MultiPageInfo.Keyinfos.Remove(view.Tag as sydetro.Type.BD_MultiScreenPage);
                    DataInfos.Remove(view);
                    Refresh(DataInfos);
                }
            }
        }

        /// <summary>
        /// The header template is a TextBlock with fixed text, centred and stretched across the
        /// header cell.
        /// </summary>
        private DataTemplate CreateHeader(string Name)
        {
            DataTemplate dataTemplate = new DataTemplate();
            FrameworkElementFactory p_stackPanel_fact = new FrameworkElementFactory(typeof(TextBlock));


            p_stackPanel_fact.SetValue(TextBlock.TextProperty, Name);
            p_stackPanel_fact.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);

            p_stackPanel_fact.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            p_stackPanel_fact.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            dataTemplate.VisualTree = p_stackPanel_fact;
            return dataTemplate;
        }
        /// <summary>
        /// The cell template is a TextBlock whose Text binds to the named property of the row item
        /// (Number or Title on DatagridViewInfo). It is left-aligned, has no focus visual and a
        /// margin of 2 pixels at the sides and 3 at top and bottom.
        /// </summary>
        private DataTemplate CreateDefault(string BindingName)
        {
            DataTemplate dataTemplate = new DataTemplate();
            FrameworkElementFactory p_stackPanel_fact = new FrameworkElementFactory(typeof(TextBlock));

            Binding binding = new Binding(BindingName);

            p_stackPanel_fact.SetBinding(TextBlock.TextProperty, binding);
            p_stackPanel_fact.SetValue(TextBlock.FocusVisualStyleProperty, null);
            p_stackPanel_fact.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Left);

            p_stackPanel_fact.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            p_stackPanel_fact.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            p_stackPanel_fact.SetValue(TextBlock.MarginProperty, new Thickness(2, 3, 2, 3));

            dataTemplate.VisualTree = p_stackPanel_fact;

            return dataTemplate;
        }

        /// <summary>
        /// Builds the same TextBlock template, but binds Background instead of Text and centres the
        /// content, so the bound property must supply a Brush.
        /// </summary>
        private DataTemplate CreateColorBox(string BindingName)
        {
            DataTemplate dataTemplate = new DataTemplate();
            FrameworkElementFactory p_stackPanel_fact = new FrameworkElementFactory(typeof(TextBlock));

            Binding binding = new Binding(BindingName);

            p_stackPanel_fact.SetBinding(TextBlock.BackgroundProperty, binding);
            p_stackPanel_fact.SetValue(TextBlock.FocusVisualStyleProperty, null);
            p_stackPanel_fact.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);

            p_stackPanel_fact.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            p_stackPanel_fact.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            p_stackPanel_fact.SetValue(TextBlock.MarginProperty, new Thickness(2));

            dataTemplate.VisualTree = p_stackPanel_fact;

            return dataTemplate;
        }

        /// <summary>
        /// Returns false at once when the source is a TextBlock. Otherwise it walks dep up the
        /// visual tree until it reaches a DataGridCell (false) or runs past the root to null
        /// (true). Because dep is passed by ref, the caller's variable ends on the found cell or on
        /// null.
        /// </summary>
        private bool CheckHeaderClick(MouseButtonEventArgs e, ref DependencyObject dep)
        {
            if (dep is TextBlock)
                return false;

            while ((dep != null) && !(dep is DataGridCell))
                dep = VisualTreeHelper.GetParent(dep);

            if (dep is DataGridCell)
                return false;

            else
                return true;
        }

        /// <summary>
        /// Enables delete whenever the change adds a selected row, and disables it when the change
        /// only removes the selection.
        /// </summary>
        private void Txtexaddresslist_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count >= 1)
                btndelete.IsEnabled = true;
            else
                btndelete.IsEnabled = false;
        }

        private void Txtexaddresslist_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
        }

        private void Txtexaddresslist_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
        }


        /// <summary>
        /// Writes 1-based positions into Number as strings in collection order, so the numbering
        /// stays contiguous after adds and deletes; each assignment raises PropertyChanged for the
        /// Number cell.
        /// </summary>
        void Refresh(ObservableCollection<DatagridViewInfo> items)
        {
            int index = 1;
            foreach (var it in items)
            { it.Number = index.ToString(); index++; }

        }


        /// <summary>
        /// Row model for the grid; PropertyChanged lets the Number and Title bindings made by
        /// CreateDefault follow later changes.
        /// </summary>
        class DatagridViewInfo : System.ComponentModel.INotifyPropertyChanged
        {
            private string _Number = "";
            public string Number { get { return _Number; } set { _Number = value; OnPropertyChanged("Number"); } }
            private string _Title = "";
            public string Title { get { return _Title; } set { _Title = value; OnPropertyChanged("Title"); } }

            /// <summary>
            /// Holds the BD_MultiScreenPage for this row; it is a plain field, and no column binds
            /// to it.
            /// </summary>
            public object Tag = null;
            
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(prop));
            }
        }

    }
}
