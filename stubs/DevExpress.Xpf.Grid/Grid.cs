// Stand-in for DevExpress.Xpf.Grid (GridControl, GridColumn, TableView): the rows are shown and
// edited in a WPF DataGrid, one DataGrid column per GridColumn. A column's CellTemplate gets an
// EditGridCellData (RowData.Row) as its data context, as the callers' templates expect.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using DevExpress.Xpf.Editors.Settings;

namespace DevExpress.Xpf.Grid
{
    public enum AutoGenerateColumnsMode { None }
    public enum MultiSelectMode { None, Row, Cell }

    public class RowData
    {
        public RowData(object row) { Row = row; }
        public object Row { get; private set; }
    }

    /// <summary>The data context of a cell template.</summary>
    public class EditGridCellData
    {
        public EditGridCellData(object row) { RowData = new RowData(row); }
        public RowData RowData { get; private set; }
    }

    public class CellValueChangedEventArgs : RoutedEventArgs
    {
        public CellValueChangedEventArgs(GridColumn column, object row, object value, object oldValue) { Column = column; Row = row; Value = value; OldValue = oldValue; }
        public GridColumn Column { get; private set; }
        public object OldValue { get; private set; }
        public object Row { get; private set; }
        public object Value { get; private set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    [RuntimeNameProperty("Name")]
    public class GridColumn : DependencyObject
    {
        public string Name { get; set; }
        public string FieldName { get; set; }
        public object Header { get; set; }
        public bool ReadOnly { get; set; }
        public double Width { get; set; } = double.NaN;
        public DataTemplate CellTemplate { get; set; }
        public BaseEditSettings EditSettings { get; set; }
        bool visible = true;
        public bool Visible { get => visible; set { visible = value; if (Column != null) Column.Visibility = value ? Visibility.Visible : Visibility.Collapsed; } }
        public int VisibleIndex { get => Column?.DisplayIndex ?? visibleIndex; set { visibleIndex = value; if (Column != null) Column.DisplayIndex = value; } }
        int visibleIndex = -1;
        internal DataGridColumn Column;
    }

    /// <summary>Hosts a column's CellTemplate over the cell's EditGridCellData.</summary>
    /// The cell's column comes through its Tag.
    class CellHost : ContentControl
    {
        public CellHost()
        {
            DataContextChanged += (s, e) => Show();
            Loaded += (s, e) => Show();
        }

        void Show()
        {
            var column = Tag as GridColumn;
            if (column == null) return;
            ContentTemplate = column.CellTemplate;
            if (!(Content is EditGridCellData d && d.RowData.Row == DataContext))
                Content = DataContext == null ? null : new EditGridCellData(DataContext);
        }
    }

    /// <summary>The view settings of a grid and its CellValueChanged event.</summary>
    public class TableView : DependencyObject
    {
        /// <summary>
        /// Both are only stored; in DevExpress they hide the group panel and the row indicator,
        /// which this grid always shows.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public event CellValueChangedEventHandler CellValueChanged;
        internal void RaiseCellValueChanged(CellValueChangedEventArgs e) => CellValueChanged?.Invoke(this, e);
    }

    /// <summary>A grid of rows and columns on WPF's DataGrid.</summary>
    public class GridControl : ContentControl
    {
        readonly DataGrid grid = new DataGrid { AutoGenerateColumns = false, CanUserAddRows = false, CanUserDeleteRows = false };
        TableView view;
        int updating;

        public GridControl()
        {
            Content = grid;
            View = new TableView();
            Columns.CollectionChanged += (s, e) => BuildColumns();
            object oldValue = null;
            grid.BeginningEdit += (s, e) =>
            {
                var column = FindColumn(e.Column);
                oldValue = column == null ? null : e.Row.Item?.GetType().GetProperty(column.FieldName)?.GetValue(e.Row.Item);
            };
            grid.CellEditEnding += (s, e) =>
            {
                var column = FindColumn(e.Column);
                if (column == null || e.EditAction != DataGridEditAction.Commit) return;
                var row = e.Row.Item;
                var old = oldValue;
                Dispatcher.BeginInvoke(new Action(() =>
                    View?.RaiseCellValueChanged(new CellValueChangedEventArgs(column, row, row?.GetType().GetProperty(column.FieldName)?.GetValue(row), old))));
            };
        }

        public ObservableCollection<GridColumn> Columns { get; } = new ObservableCollection<GridColumn>();
        public TableView View { get => view; set { view = value; grid.HeadersVisibility = DataGridHeadersVisibility.All; } }
        public AutoGenerateColumnsMode AutoGenerateColumns { get; set; }
        public IEnumerable ItemsSource { get => grid.ItemsSource; set => grid.ItemsSource = value; }
        public object SelectedItem { get => grid.SelectedItem; set => grid.SelectedItem = value; }
        public Type DesignTimeDataObjectType { get; set; }
        public bool ShowBorder { get => grid.BorderThickness.Left > 0; set => grid.BorderThickness = new Thickness(value ? 1 : 0); }
        /// <summary>
        /// A wait cursor stands in for the loading panel DevExpress shows over the grid.
        /// </summary>
        public bool ShowLoadingPanel { get => Cursor != null; set => Cursor = value ? System.Windows.Input.Cursors.Wait : null; }
        public MultiSelectMode SelectionMode
        {
            get => grid.SelectionUnit == DataGridSelectionUnit.Cell ? MultiSelectMode.Cell : grid.SelectionMode == DataGridSelectionMode.Extended ? MultiSelectMode.Row : MultiSelectMode.None;
            set
            {
                grid.SelectionMode = value == MultiSelectMode.None ? DataGridSelectionMode.Single : DataGridSelectionMode.Extended;
                grid.SelectionUnit = value == MultiSelectMode.Cell ? DataGridSelectionUnit.Cell : DataGridSelectionUnit.FullRow;
            }
        }

        /// <summary>Holds off redrawing until EndDataUpdate.</summary>
        public void BeginDataUpdate() => updating++;
        /// <summary>
        /// Only counts; the DataGrid keeps redrawing between the two calls, unlike DevExpress,
        /// which holds off updates.
        /// </summary>
        public void EndDataUpdate()
        {
            if (updating > 0) updating--;
            if (updating == 0) grid.Items.Refresh();
        }

        GridColumn FindColumn(DataGridColumn c)
        {
            foreach (var column in Columns) if (column.Column == c) return column;
            return null;
        }

        void BuildColumns()
        {
            grid.Columns.Clear();
            foreach (var c in Columns)
            {
                DataGridColumn column;
                if (c.CellTemplate != null)
                {
                    var factory = new FrameworkElementFactory(typeof(CellHost));
                    factory.SetValue(TagProperty, c);
                    column = new DataGridTemplateColumn { CellTemplate = new DataTemplate { VisualTree = factory } };
                }
                else if (c.EditSettings is ComboBoxEditSettings combo)
                {
                    column = new DataGridComboBoxColumn
                    {
                        ItemsSource = combo.ItemsSource ?? combo.Items,
                        DisplayMemberPath = combo.DisplayMember,
                        SelectedValuePath = combo.ValueMember,
                        SelectedValueBinding = new Binding(c.FieldName) { Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged },
                    };
                }
                else column = new DataGridTextColumn { Binding = new Binding(c.FieldName) { Mode = c.ReadOnly ? BindingMode.OneWay : BindingMode.TwoWay } };
                column.Header = c.Header ?? c.FieldName;
                column.IsReadOnly = c.ReadOnly;
                if (!double.IsNaN(c.Width)) column.Width = c.Width;
                column.Visibility = c.Visible ? Visibility.Visible : Visibility.Collapsed;
                c.Column = column;
                grid.Columns.Add(column);
            }
        }
    }
}
