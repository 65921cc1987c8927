/*
 * A WPF user control that lists graph key entries in a DataGrid and lets the user add, edit and
 * delete them through a modal BD_LineGraphKeySelected dialog. Load stores the caller's
 * BD_GraphKeys list, the classification list and the display mode, then InitHeader rebuilds the
 * columns for that mode and fills an observable collection of row objects, each holding its source
 * entry in Tag. Adding and deleting change both the caller's list and the row collection, and
 * Refresh then renumbers the rows and invokes the EventPropertyChanged callback. A double-click
 * edit re-reads the row from its tagged entry after the dialog returns true, but does not call
 * Refresh. Load must run before the buttons are used, since the handlers rely on the stored list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using sydetro.Type;
using System.Windows.Forms;
using DialogResult = System.Windows.Forms.DialogResult;
using MouseButtons = System.Windows.Forms.MouseButtons;

namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class User_BD_GraphKeys : System.Windows.Controls.UserControl
    {
        #region Classes
        /// <summary>
        /// One grid row. Each setter raises PropertyChanged, so bound cells update when
        /// ConvertDatagridViewInfo, RefreshDatagridViewInfo or Refresh assigns a value. Fields
        /// start as empty strings and a transparent brush, so properties the current mode never
        /// sets show as blank.
        /// </summary>
        private class DatagridViewInfo : INotifyPropertyChanged
        {
            public string Number { set { _Number = value; OnPropertyChanged("Number"); } get { return _Number; } }
            public string KeyName { set { _KeyName = value; OnPropertyChanged("KeyName"); } get { return _KeyName; } }
            public string KeyNameDisplay { set { _KeyNameDisplay = value; OnPropertyChanged("KeyNameDisplay"); } get { return _KeyNameDisplay; } }
            public Brush LineColor { set { _LineColor = value; OnPropertyChanged("LineColor"); } get { return _LineColor; } }
            public string LineWidth { set { _LineWidth = value; OnPropertyChanged("LineWidth"); } get { return _LineWidth; } }
            public string LineDash { set { _LineDash = value; OnPropertyChanged("LineDash"); } get { return _LineDash; } }

            public event PropertyChangedEventHandler PropertyChanged;

            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(prop)); }
            }

            private string _Number = "";
            private string _KeyName = "";
            private string _KeyNameDisplay = "";
            private Brush _LineColor = System.Windows.Media.Brushes.Transparent;
            private string _LineWidth = "";
            private string _LineDash = "";

            /// <summary>
            /// Holds the BD_GraphKeys object the row was built from. Editing, deleting and
            /// refreshing all reach the underlying entry through this reference.
            /// </summary>
            public object Tag = null;
        }

        /// <summary>
        /// Selects the column set. Normal adds colour, width and dash columns. Title adds a single
        /// display-name column.
        /// </summary>
        public enum keyTypes
        {
            Normal,
            Title
        }
        #endregion Classes

        private keyTypes keyType = keyTypes.Normal;

        /// <summary>
        /// ItemsSource of the grid. Rows are appended in the same order as the caller's list, and
        /// row numbers follow this collection's order.
        /// </summary>
        private ObservableCollection<DatagridViewInfo> ALLDataInfos = new ObservableCollection<DatagridViewInfo>();

        private FrmSet FrmMain;
        private DrawEditor drawEditor;
        private BD_Project Pdata;
        /// <summary>
        /// The caller's list. Add and delete modify it directly, so the changes are visible to
        /// whoever passed it in.
        /// </summary>
        private HwCommList<BD_GraphKeys> items;
        private List<PointDataClassify> DataType;

        /// <summary>
        /// Called with 0 after every Refresh, that is after loading, adding and deleting, but not
        /// after a double-click edit.
        /// </summary>
        public System.Action<int> EventPropertyChanged = null;

        /// <summary>
        /// Stores the editor context that is later passed to the dialog, and sets localized labels
        /// on the add and delete buttons.
        /// </summary>
        public User_BD_GraphKeys(FrmSet m_FrmMain, DrawEditor m_drawEditor, BD_Project m_Pdata)
        {
            InitializeComponent();

            FrmMain = m_FrmMain;
            drawEditor = m_drawEditor;
            Pdata = m_Pdata;

            btnadd.Text = iasm.Module.GetAppResource("", "추가", "", "", "");
            btndelete.Text = iasm.Module.GetAppResource("", "삭제", "", "", "");
        }

        /// <summary>
        /// Can be called again to reload. The previous rows and columns are cleared in InitHeader,
        /// and event handlers are re-attached only once.
        /// </summary>
        public void Load(HwCommList<BD_GraphKeys> m_DrawData, double DatagridHeight, List<PointDataClassify> m_DataType, keyTypes m_keyType = keyTypes.Normal)
        {
            items = m_DrawData;
            DataType = m_DataType;
            keyType = m_keyType;

            // The fields are assigned before this check. With a null list the stored reference
            // becomes null, while the grid keeps whatever it showed before.
            if (items == null) return;

            txtexaddresslist.Height = DatagridHeight;
            txtexaddresslist.BorderBrush = new SolidColorBrush(DrawEditorStyle.Style_SettingMainBorder);

            InitHeader();
        }

        private void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null) { EventPropertyChanged(0); }
        }

        /// <summary>
        /// Builds the number and key columns first, then the mode-specific columns. It then
        /// converts each entry into a row, numbers the rows, binds them and hooks the grid events.
        /// </summary>
        private void InitHeader()
        {
            // Clears old rows and columns so a repeated Load does not duplicate them.
            if (ALLDataInfos.Count > 0) { ALLDataInfos.Clear(); }
            txtexaddresslist.Columns.Clear();

            var column1 = new DataGridTemplateColumn();
            column1.HeaderTemplate = CreateHeader(iasm.Module.GetAppResource("", "번호", "", "", ""));
            column1.CellTemplate = CreateDefault("Number");
            column1.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);

            var column2 = new DataGridTemplateColumn();
            column2.HeaderTemplate = CreateHeader(iasm.Module.GetAppResource("", "키", "", "", ""));
            column2.CellTemplate = CreateDefault("KeyName");
            column2.Width = new DataGridLength(400, DataGridLengthUnitType.Pixel);

            txtexaddresslist.Columns.Add(column1);
            txtexaddresslist.Columns.Add(column2);

            // Normal gets colour, width and dash columns (50, 50 and 100 px). Title gets one 400
            // px name column.
            switch (keyType)
            {
                #region Normal
                case keyTypes.Normal:
                    {
                        var column3 = new DataGridTemplateColumn();
                        column3.HeaderTemplate = CreateHeader(iasm.Module.GetAppResource("", "색상", "", "", ""));
                        column3.CellTemplate = CreateColorBox("LineColor");
                        column3.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);

                        var column4 = new DataGridTemplateColumn();
                        column4.HeaderTemplate = CreateHeader(iasm.Module.GetAppResource("", "두께", "", "", ""));
                        column4.CellTemplate = CreateDefault("LineWidth");
                        column4.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);

                        var column5 = new DataGridTemplateColumn();
                        column5.HeaderTemplate = CreateHeader(iasm.Module.GetAppResource("", "모양", "", "", ""));
                        column5.CellTemplate = CreateDefault("LineDash");
                        column5.Width = new DataGridLength(100, DataGridLengthUnitType.Pixel);

                        txtexaddresslist.Columns.Add(column3);
                        txtexaddresslist.Columns.Add(column4);
                        txtexaddresslist.Columns.Add(column5);

                        break;
                    }
                #endregion Normal

                #region Title
                case keyTypes.Title:
                    {
                        var column3 = new DataGridTemplateColumn();
                        column3.HeaderTemplate = CreateHeader(iasm.Module.GetAppResource("", "명칭", "", "", ""));
                        column3.CellTemplate = CreateDefault("KeyNameDisplay");
                        column3.Width = new DataGridLength(400, DataGridLengthUnitType.Pixel);

                        txtexaddresslist.Columns.Add(column3);
                    }
                    break;
                #endregion Title
            }

            // Rows are created in list order, so row i corresponds to items[i] when loading
            // finishes.
            for (int i = 0; i < items.Count; i++)
            {
                var item = items[i];
                ALLDataInfos.Add(ConvertDatagridViewInfo(item));
            }

            // Numbers the rows before binding, so they appear already numbered from 1.
            Refresh();
            txtexaddresslist.SelectionMode = DataGridSelectionMode.Single;
            txtexaddresslist.SelectionUnit = DataGridSelectionUnit.FullRow;
            txtexaddresslist.HeadersVisibility = DataGridHeadersVisibility.Column;
            txtexaddresslist.ItemsSource = ALLDataInfos;
            // Removing each handler before adding it keeps exactly one subscription when Load runs
            // several times.
            txtexaddresslist.SelectionChanged -= Txtexaddresslist_SelectionChanged;
            txtexaddresslist.MouseDoubleClick -= Txtexaddresslist_MouseDoubleClick;
            txtexaddresslist.SelectionChanged += Txtexaddresslist_SelectionChanged;
            txtexaddresslist.MouseDoubleClick += Txtexaddresslist_MouseDoubleClick;
            txtexaddresslist.Focus();
            txtexaddresslist.Focusable = true;
            // With no rows there is nothing to delete. A later selection change re-enables the
            // button.
            if (ALLDataInfos.Count == 0) { btndelete.IsEnabled = false; }
        }

        /// <summary>
        /// Opens the edit dialog for the selected row's entry. When the dialog returns true, the
        /// row's displayed values are re-read from that same entry.
        /// </summary>
        private void Txtexaddresslist_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            System.Windows.DependencyObject dep = e.OriginalSource as System.Windows.DependencyObject;
            // Ignores double-clicks that do not land inside a data cell, such as clicks on the
            // header or on empty grid space.
            if (CheckHeaderClick(e, ref dep)) return;

            DatagridViewInfo item = txtexaddresslist.SelectedItem as DatagridViewInfo;
            if (item == null) return;

            BD_LineGraphKeySelected wnd = new BD_LineGraphKeySelected();
            wnd.LoadData(FrmMain, drawEditor, Pdata, (item.Tag as BD_GraphKeys), DataType, keyType);
            var dr = wnd.ShowDialog();
            // ShowDialog returns a nullable bool; only an explicit true counts as confirmed.
            if (dr == true)
            {
                RefreshDatagridViewInfo(item);
            }
        }

        /// <summary>
        /// Starts the dialog on a fresh entry with an empty KeyInfo. Only if the dialog returns
        /// true is its DrawData appended to both the caller's list and the row collection, followed
        /// by renumbering.
        /// </summary>
        private void btnadd_Click(object sender, RoutedEventArgs e)
        {
            BD_LineGraphKeySelected wnd = new BD_LineGraphKeySelected();
            wnd.Owner = FrmMain;
            wnd.LoadData(FrmMain, drawEditor, Pdata, new BD_GraphKeys() { KeyInfo = new BD_Keyinfo() }, DataType, keyType);
            var dr = wnd.ShowDialog();
            if (dr == true)
            {
                items.Add(wnd.DrawData);
                ALLDataInfos.Add(ConvertDatagridViewInfo(wnd.DrawData));
                Refresh();
            }
        }

        /// <summary>
        /// After a Yes confirmation, removes the entry from the caller's list and the row from the
        /// grid. It then renumbers the rows, so rows 1, 2, 3 with row 2 deleted become 1 and 2.
        /// </summary>
        private void btndelete_Click(object sender, RoutedEventArgs e)
        {
            if (txtexaddresslist.SelectedItem != null)
            {
                if (MessageBoxEx.Show(iasm.Module.GetAppResource("", "삭제 하시겠습니까?", "", "", ""), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    DatagridViewInfo item = txtexaddresslist.SelectedItem as DatagridViewInfo;
                    items.Remove(item.Tag as BD_GraphKeys);
                    ALLDataInfos.Remove(item);
                    Refresh();
                }
            }
        }


        /// <summary>
        /// Builds a new row from an entry and sets the key text first from the formatted key
        /// setting. For FreeInput that text is replaced with key and sub-name, so Key "A1" with
        /// GroupSubName "Temp" gives "A1 - Temp". Key types other than InputBit, Word and FreeInput
        /// keep the first text.
        /// </summary>
        private DatagridViewInfo ConvertDatagridViewInfo(object ValueData)
        {
            DatagridViewInfo result = new DatagridViewInfo();
            result.Tag = ValueData;

            var graphInfo = ValueData as BD_GraphKeys;
            if (graphInfo != null)
            {
                result.KeyName = BD_DEFINE.ToText(BD_DEFINE.GetKeySetting(graphInfo.KeyInfo), false);
            }

            switch (graphInfo.KeyInfo.KeyType)
            {
                case BD_KeyTypes.InputBit:
                case BD_KeyTypes.Word:
                    result.KeyName = BD_DEFINE.ToText(BD_DEFINE.GetKeySetting(graphInfo.KeyInfo), false);
                    break;
                case BD_KeyTypes.FreeInput:
                    result.KeyName = graphInfo.KeyInfo.Key + " - " + graphInfo.KeyInfo.GroupSubName;
                    break;
            }

            // Fills only the properties whose columns exist in the current mode.
            switch (keyType)
            {
                #region Normal
                case keyTypes.Normal:
                    {
                        result.LineColor = graphInfo.LineColor.ToSolidColorBrush();
                        result.LineWidth = graphInfo.LineWidth.ToString();

                        // Maps the dash enum to its display name by scanning the code list for the
                        // first entry whose Value, read as an integer, equals the enum's integer
                        // value. If nothing matches, LineDash stays empty.
                        var LineDash = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_LineDashTypes));
                        for (int i = 0; i < LineDash.Count; i++)
                        {
                            if (LineDash[i].Value.ToInteger() == (int)graphInfo.LineDash)
                            {
                                result.LineDash = LineDash[i].Name;
                                break;
                            }
                        }

                        break;
                    }
                #endregion Normal

                #region Title
                case keyTypes.Title:
                    {
                        result.KeyNameDisplay = graphInfo.KeyDisplay;
                        break;
                    }
                #endregion Title
            }

            return result;
        }

        /// <summary>
        /// Applies the same mapping as ConvertDatagridViewInfo, but writes into an existing row so
        /// the grid updates through PropertyChanged without rebuilding the collection. Unlike
        /// ConvertDatagridViewInfo, it has no initial key-text assignment, so for key types outside
        /// the switch the previous text stays.
        /// </summary>
        private void RefreshDatagridViewInfo(DatagridViewInfo ValueData)
        {
            var graphInfo = ValueData.Tag as BD_GraphKeys;

            // InputBit and Word use the formatted key setting; FreeInput uses "Key -
            // GroupSubName".
            switch (graphInfo.KeyInfo.KeyType)
            {
                case BD_KeyTypes.InputBit:
                case BD_KeyTypes.Word:
                    ValueData.KeyName = BD_DEFINE.ToText(BD_DEFINE.GetKeySetting(graphInfo.KeyInfo), false);
                    break;
                case BD_KeyTypes.FreeInput:
                    ValueData.KeyName = graphInfo.KeyInfo.Key + " - " + graphInfo.KeyInfo.GroupSubName;
                    break;
            }

            switch (keyType)
            {
                #region Normal
                case keyTypes.Normal:
                    {
                        ValueData.LineColor = graphInfo.LineColor.ToSolidColorBrush();
                        ValueData.LineWidth = graphInfo.LineWidth.ToString();

                        var LineDash = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_LineDashTypes));
                        for (int i = 0; i < LineDash.Count; i++)
                        {
                            if (LineDash[i].Value.ToInteger() == (int)graphInfo.LineDash)
                            {
                                ValueData.LineDash = LineDash[i].Name;
                                break;
                            }
                        }

                        break;
                    }
                #endregion Normal

                #region Title
                case keyTypes.Title:
                    {
                        ValueData.KeyNameDisplay = graphInfo.KeyDisplay;
                        break;
                    }
                #endregion Title
            }
        }

        /// <summary>
        /// Header cell showing fixed text, centred both ways.
        /// </summary>
        private DataTemplate CreateHeader(string Name)
        {
            var template = new DataTemplate();
            FrameworkElementFactory DisplayMiscel = new FrameworkElementFactory(typeof(System.Windows.Controls.TextBlock));

            DisplayMiscel.SetValue(System.Windows.Controls.TextBlock.TextProperty, Name);
            DisplayMiscel.SetValue(System.Windows.Controls.TextBlock.TextAlignmentProperty, System.Windows.TextAlignment.Center);
            DisplayMiscel.SetValue(System.Windows.Controls.TextBlock.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Center);
            DisplayMiscel.SetValue(System.Windows.Controls.TextBlock.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Center);

            template.VisualTree = DisplayMiscel;

            return template;
        }
        /// <summary>
        /// Cell showing the named row property as left-aligned text with a 2 px margin.
        /// </summary>
        private DataTemplate CreateDefault(string BindingName)
        {
            var template = new DataTemplate();
            FrameworkElementFactory DisplayMiscel = new FrameworkElementFactory(typeof(System.Windows.Controls.TextBlock));

            System.Windows.Data.Binding dataBind = new System.Windows.Data.Binding(BindingName);

            DisplayMiscel.SetBinding(System.Windows.Controls.TextBlock.TextProperty, dataBind);
            DisplayMiscel.SetValue(System.Windows.Controls.TextBlock.FocusVisualStyleProperty, null);
            DisplayMiscel.SetValue(System.Windows.Controls.TextBlock.TextAlignmentProperty, System.Windows.TextAlignment.Left);
            DisplayMiscel.SetValue(System.Windows.Controls.TextBlock.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Stretch);
            DisplayMiscel.SetValue(System.Windows.Controls.TextBlock.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch);
            DisplayMiscel.SetValue(System.Windows.Controls.TextBlock.MarginProperty, new Thickness(2));

            template.VisualTree = DisplayMiscel;

            return template;
        }
        /// <summary>
        /// Binds the named property to Background instead of Text, so the cell is a plain block
        /// filled with the row's LineColor brush.
        /// </summary>
        private DataTemplate CreateColorBox(string BindingName)
        {
            var template = new DataTemplate();
            FrameworkElementFactory DisplayMiscel = new FrameworkElementFactory(typeof(System.Windows.Controls.TextBlock));

            System.Windows.Data.Binding dataBind = new System.Windows.Data.Binding(BindingName);

            DisplayMiscel.SetBinding(System.Windows.Controls.TextBlock.BackgroundProperty, dataBind);
            DisplayMiscel.SetValue(System.Windows.Controls.TextBlock.FocusVisualStyleProperty, null);
            DisplayMiscel.SetValue(System.Windows.Controls.TextBlock.TextAlignmentProperty, System.Windows.TextAlignment.Center);
            DisplayMiscel.SetValue(System.Windows.Controls.TextBlock.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Stretch);
            DisplayMiscel.SetValue(System.Windows.Controls.TextBlock.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch);
            DisplayMiscel.SetValue(System.Windows.Controls.TextBlock.MarginProperty, new Thickness(2));

            template.VisualTree = DisplayMiscel;

            return template;
        }
        /// <summary>
        /// Returns true when the click is not inside a DataGridCell. A TextBlock source returns
        /// false at once, since cell templates are TextBlocks. Otherwise it walks up the visual
        /// parents until it finds a cell or runs out of parents; running out returns true. Through
        /// the ref parameter, dep is left at the cell found, or null.
        /// </summary>
        private bool CheckHeaderClick(MouseButtonEventArgs e, ref System.Windows.DependencyObject dep)
        {
            if (dep is TextBlock) { return false; }
            else
            {
                while ((dep != null) && !(dep is System.Windows.Controls.DataGridCell))
                {
                    dep = System.Windows.Media.VisualTreeHelper.GetParent(dep);
                }

                if (!(dep is System.Windows.Controls.DataGridCell)) { return true; }
                else { return false; }
            }
        }
        #region Events
        /// <summary>
        /// Enables delete only when this change added at least one selected item. With single-row
        /// selection, clearing the selection disables it.
        /// </summary>
        private void Txtexaddresslist_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count >= 1) { btndelete.IsEnabled = true; }
            else { btndelete.IsEnabled = false; }
        }
        private void Txtexaddresslist_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {

        }
        private void Txtexaddresslist_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {

        }
        #endregion Events
        /// <summary>
        /// Renumbers the rows from 1 in collection order, so the numbers stay consecutive after any
        /// add or delete. It then notifies the owner through the callback.
        /// </summary>
        private void Refresh()
        {
            int No = 1;
            foreach (var item in ALLDataInfos)
            {
                item.Number = No.ToString();
                No++;
            }

            FireEventPropertyChanged();
        }

    }


}
