/*
 * Edits the list of reference lines on a graphic logging trend inside a WPF user control. Load
 * keeps the project data, the trend model and the reference settings, then builds one grid row
 * (MultiDeviceinfo) per model entry; each row keeps its model object in Tag. Adding, double-click
 * editing and deleting (by button or Delete key) either open FrmGraphicRealTrend_RefLine or ask
 * for confirmation, then update both the model list and the row collection. Refresh then renumbers
 * the rows and enables Add only while the model holds fewer than Maxcounter lines. Load must run
 * before any handler, because the handlers read Data, Pdata and DrawDataRefs.
 */
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using LibrarySolution;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml.Linq;
using sydetro;
using sydetro.Type;

using System.IO.Ports;
using System.Data.OleDb;
using sydetro.Wpf.Tool.UI;

namespace ClientSolution
{
    /// <summary>
    /// UserGraphicLoggingTrend_Ref.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserGraphicLoggingTrend_Ref : UserControl
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Trend model being edited: its RefLineinfos list, UseRefLine flag, LoggingIndex and
        /// AddressDataType drive every handler. Assigned only in Load.
        /// </summary>
        LibrarySolution.GraphicLoggingTrend Data;
        /// <summary>
        /// Project data, used to find the logging item for Data.LoggingIndex and to format device
        /// addresses for display.
        /// </summary>
        LibrarySolution.ProjectData Pdata;
        /// <summary>
        /// Reference settings keyed by name; passed to the dialog and to the PropertySetFunc
        /// initialisers that seed a new line.
        /// </summary>
        SortedList<String, ReferenceStruct> DrawDataRefs;
        /// <summary>
        /// Grid rows bound as ItemsSource in InitHeader. Add and delete change this collection and
        /// Data.RefLineinfos together, so the two stay in the same order.
        /// </summary>
        ObservableCollection<MultiDeviceinfo> MultiDeviceinfos = new ObservableCollection<MultiDeviceinfo>();

        /// <summary>
        /// Upper limit on reference lines, 8 unless SET_GRAPHICLOGGINGTREND_REFLINEMAXCOUNTER
        /// supplies a numeric default.
        /// </summary>
        int Maxcounter = 8;

        /// <summary>
        /// InitHeader runs after InitializeComponent because it adds columns to txtexaddresslist,
        /// which that call creates.
        /// </summary>
        public UserGraphicLoggingTrend_Ref()
        {
            InitializeComponent();
            InitHeader();
         }

        /// <summary>
        /// Load appends rows without clearing MultiDeviceinfos; DataRefresh is the method that
        /// clears and rebuilds.
        /// </summary>
        public void Load(LibrarySolution.ProjectData m_pdata, LibrarySolution.GraphicLoggingTrend _Data, SortedList<String, ReferenceStruct> m_DrawDataRefs)
        {
            Data = _Data;
            Pdata = m_pdata;
            DrawDataRefs = m_DrawDataRefs;

            // Parses the control text as a bool, stores it on the model, and enables the grid only
            // while reference lines are in use.
            txtexuseref.EventTextChanged = e =>
            {
                Data.UseRefLine = ExtensionString.ToBool(e.Text);
                if (Data.UseRefLine)
                    grdevice.IsEnabled = true;
                else
                    grdevice.IsEnabled = false;
            };
            // Shows the current flag as the text of bool.ToString, so the control starts in step
            // with the model.
            txtexuseref.Title = Data.UseRefLine.ToString();

            // When RefLineinfos is null, neither rows nor the Add button state are set here.
            if (Data.RefLineinfos != null)
            {
                if(Data.RefLineinfos.Count != 0)
                {
                    foreach (GraphicRealTrendRefLineInfo info in Data.RefLineinfos)
                        MultiDeviceinfos.Add(ConvertMultiDeviceinfo(info));
                    IndexNumberRefresh();
                }
                // Runs even for an empty list, so an empty trend still gets Add enabled (0 <
                // Maxcounter).
                MaxAdditemCheck();
            }
        }
        /// <summary>
        /// Rebuilds all rows from the model after it changed elsewhere. Add button state is left as
        /// it was, since MaxAdditemCheck is not called.
        /// </summary>
        public void DataRefresh()
        {
            if (MultiDeviceinfos.Count != 0)
                MultiDeviceinfos.Clear();
            if (Data.RefLineinfos != null)
            {
                if (Data.RefLineinfos.Count != 0)
                {
                    foreach (GraphicRealTrendRefLineInfo info in Data.RefLineinfos)
                        MultiDeviceinfos.Add(ConvertMultiDeviceinfo(info));
                    IndexNumberRefresh();
                }
            }
        }
        #region class: MultiDeviceinfo
        /// <summary>
        /// Display row for one reference line. Every setter raises PropertyChanged, so when
        /// RefreshMultiDeviceinfo rewrites a row in place the bound grid cells update without
        /// replacing the row.
        /// </summary>
        class MultiDeviceinfo : INotifyPropertyChanged
        {
            public string Number
            {
                get
                {
                    return _Number;
                }
                set
                {
                    _Number = value;
                    OnPropertyChanged("Number");
                }
            }
            public string DataType
            {
                get
                {
                    return _DataType;
                }
                set
                {
                    _DataType = value;
                    OnPropertyChanged("DataType");
                }
            }
            public string Address
            {
                get
                {
                    return _Address;
                }
                set
                {
                    _Address = value;
                    OnPropertyChanged("Address");
                }
            }
            public string StaticData
            {
                get
                {
                    return _StaticData;
                }
                set
                {
                    _StaticData = value;
                    OnPropertyChanged("StaticData");
                }
            }
            public Brush LineColor
            {
                get
                {
                    return _LineColor;
                }
                set
                {
                    _LineColor = value;
                    OnPropertyChanged("LineColor");
                }
            }
            public string LineDash
            {
                get
                {
                    return _LineDash;
                }
                set
                {
                    _LineDash = value;
                    OnPropertyChanged("LineDash");
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Raises the event only when something is subscribed, such as the grid bindings.
            /// </summary>
            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }

            /// <summary>
            /// Fields start empty, and the brush starts Transparent, so an unset row shows blank
            /// cells.
            /// </summary>
            private string _Number = "";
            private string _DataType = "";
            private string _Address = "";
            private string _StaticData = "";
            private Brush _LineColor = Brushes.Transparent;
            private string _LineDash = "";

            /// <summary>
            /// The model object this row shows. Delete removes the model entry by this reference,
            /// and edit finds the list slot by it.
            /// </summary>
            public GraphicRealTrendRefLineInfo Tag = null;
        }
        #endregion

        /// <summary>
        /// Adds a reference line. It needs the logging item whose LoggingIndex matches the trend;
        /// without one it shows an error and adds nothing.
        /// </summary>
        private void btnadd_Click(object sender, MouseButtonEventArgs e)
        {
            LoggingItem item = Pdata.Logging.LogItems.Find(delegate (LoggingItem Check)
            { return Check.LoggingIndex.Equals(Data.LoggingIndex); });
            if (item == null)
            {
                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1725"), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            GraphicRealTrendRefLineInfo RefInfo = new GraphicRealTrendRefLineInfo();
            // Fresh NumberData, filled by the value-type choice and Init_NumberData below.
            RefInfo.Address = new NumberData();

            #region 데이터 형식 맞춤
            if (item == null)
                return;
            if (item.DefaultSetting == null)
                return;

            // Width in bits of the logged data: per-address size times device count. For example,
            // a size of 16 with DeviceSize 2 gives 32 and takes the 32 branch.
            int DevCheck = AddressFunc.DevCodeAddressSize(item.DefaultSetting.Device.Device.DevCode)* item.DefaultSetting.DeviceSize;

            // Only 16 and 32 set StaticValueType; any other width, or an AddressDataType outside
            // the three cases, leaves NumberData's own default. _Short maps to the signed type;
            // _UShort and Float map to the unsigned type of the same width.
            switch (DevCheck)
            {
                case 16:
                    switch (Data.AddressDataType)
                    {
                        case NumberDataType._Short:
                            {
                                RefInfo.Address.StaticValueType = ByteDataType.Int16;
                            }
                            break;
                        case NumberDataType._UShort:
                            {
                                RefInfo.Address.StaticValueType = ByteDataType._UInt16;
                            }
                            break;
                        case NumberDataType.Float:
                            {
                                RefInfo.Address.StaticValueType = ByteDataType._UInt16;
                            }
                            break;
                    }
                    break;
                case 32:
                    switch (Data.AddressDataType)
                    {
                        case NumberDataType._Short:
                            {
                                RefInfo.Address.StaticValueType = ByteDataType.INT32;
                            }
                            break;
                        case NumberDataType._UShort:
                            {
                                RefInfo.Address.StaticValueType = ByteDataType._UInt32;
                            }
                            break;
                        case NumberDataType.Float:
                            {
                                RefInfo.Address.StaticValueType = ByteDataType._UInt32;
                            }
                            break;
                    }
                    break;
            }
            #endregion

            // Seeds the address value from the reference entries, using the value type chosen
            // above.
            LibrarySolution.PropertySetFunc.Init_NumberData(RefInfo.Address, RefInfo.Address.StaticValueType,
                 ReferenceFileFunc.GRAPHICLOGGINGTREND_REFLINE_DATADISPLAYCOUNT_VALUETYPE, ReferenceFileFunc.GRAPHICLOGGINGTREND_REFLINE_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE, DrawDataRefs);
            // The current dash, as an int, is the fallback; the checked result is cast back to the
            // line-type enum.
            RefInfo.LineDash = (GraphicRealTrendLineType)LibrarySolution.PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGTREND_REFLINE_LINEDASH, DrawDataRefs, ExtensionObject.ToInteger(RefInfo.LineDash));
            RefInfo.LineColor = LibrarySolution.PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_REFLINE_LINECOLOR, RefInfo.LineColor);

              // Owner ties the modal dialog to this control's window. The four reference entries
              // are handed over before Load and ShowDialog.
              FrmGraphicRealTrend_RefLine wn = new FrmGraphicRealTrend_RefLine();
            wn.Owner = Window.GetWindow(this);
            wn.SET_REFLINE_DATADISPLAYCOUNT_VALUETYPE(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_REFLINE_DATADISPLAYCOUNT_VALUETYPE));
            wn.SET_REFLINE_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_REFLINE_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE));
            wn.SET_REFLINE_LINEDASH(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs,ReferenceFileFunc.GRAPHICLOGGINGTREND_REFLINE_LINEDASH));
            wn.SET_REFLINE_LINECOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_REFLINE_LINECOLOR));

            // The (byte) cast keeps only the low 8 bits of DevCheck; 16 and 32 pass through
            // unchanged.
            wn.Load(Pdata, RefInfo, (byte)DevCheck, Data.AddressDataType);

            // On accept, the dialog's Data object is stored, not RefInfo; on cancel nothing is
            // added. Refresh can disable Add once the limit is reached.
            bool? result = wn.ShowDialog();
            if (result == true)
            {
                Data.RefLineinfos.Add(wn.Data);
                MultiDeviceinfos.Add(ConvertMultiDeviceinfo(wn.Data));
                Refresh();
            }
        }

        /// <summary>
        /// Needs a selected row and a Yes answer; the model entry is removed through Tag before the
        /// row, and Refresh renumbers the rest.
        /// </summary>
        private void btndelete_Click(object sender, MouseButtonEventArgs e)
        {
            if (txtexaddresslist.SelectedItem != null)
            {
                if (MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0559"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    MultiDeviceinfo item = (txtexaddresslist.SelectedItem as UserGraphicLoggingTrend_Ref.MultiDeviceinfo);
                    Data.RefLineinfos.Remove(item.Tag);
                    MultiDeviceinfos.Remove(item);
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Because this is the tunnelling preview event, a Delete key released anywhere inside the
        /// control reaches this check, not only on the grid. The base call always runs, so other
        /// key handling continues.
        /// </summary>
        protected override void OnPreviewKeyUp(KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                if (txtexaddresslist.SelectedItem != null)
                {
                    if (MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0559"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        MultiDeviceinfo item = (txtexaddresslist.SelectedItem as UserGraphicLoggingTrend_Ref.MultiDeviceinfo);
                        Data.RefLineinfos.Remove(item.Tag);
                        MultiDeviceinfos.Remove(item);
                        Refresh();
                    }
                }
            }

            base.OnPreviewKeyUp(e);
        }

        /// <summary>
        /// The logging-item lookup comes before the selection check, so a missing item shows the
        /// error even when no row is selected.
        /// </summary>
        private void txtexaddresslist_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            MultiDeviceinfo info = (txtexaddresslist.SelectedItem as UserGraphicLoggingTrend_Ref.MultiDeviceinfo);

            LoggingItem item = Pdata.Logging.LogItems.Find(delegate (LoggingItem Check)
            { return Check.LoggingIndex.Equals(Data.LoggingIndex); });
            if (item == null)
            {
                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1725"), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            if (info != null)
            {
                #region 데이터 형식 맞춤
                if (item == null)
                    return;
                if (item.DefaultSetting == null)
                    return;

                // Same width calculation as in btnadd_Click; e.g. 16 × 1 gives 16.
                int DevCheck = AddressFunc.DevCodeAddressSize(item.DefaultSetting.Device.Device.DevCode) * item.DefaultSetting.DeviceSize;

                // StaticValueType is written onto the stored model object before the dialog opens,
                // so it stays even if the dialog is cancelled.
                switch (DevCheck)
                {
                    case 16:
                        switch (Data.AddressDataType)
                        {
                            case NumberDataType._Short: info.Tag.Address.StaticValueType = ByteDataType.Int16; break;
                            case NumberDataType._UShort: info.Tag.Address.StaticValueType = ByteDataType._UInt16; break;
                            case NumberDataType.Float: info.Tag.Address.StaticValueType = ByteDataType._UInt16; break;
                        }
                        break;
                    case 32:
                        switch (Data.AddressDataType)
                        {
                            case NumberDataType._Short:
                                {
                                    info.Tag.Address.StaticValueType = ByteDataType.INT32;
                                }
                                break;
                            case NumberDataType._UShort:
                                {
                                    info.Tag.Address.StaticValueType = ByteDataType._UInt32;
                                }
                                break;
                            case NumberDataType.Float:
                                {
                                    info.Tag.Address.StaticValueType = ByteDataType._UInt32;
                                }
                                break;
                        }
                        break;
                }
                #endregion

                FrmGraphicRealTrend_RefLine wn = new FrmGraphicRealTrend_RefLine();
                wn.Owner = Window.GetWindow(this);
                wn.SET_REFLINE_DATADISPLAYCOUNT_VALUETYPE(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_REFLINE_DATADISPLAYCOUNT_VALUETYPE));
                wn.SET_REFLINE_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_REFLINE_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE));
                wn.SET_REFLINE_LINEDASH(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_REFLINE_LINEDASH));
                wn.SET_REFLINE_LINECOLOR(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_REFLINE_LINECOLOR));

                // The dialog receives the existing model object, not a copy made here.
                wn.Load(Pdata, info.Tag, (byte)DevCheck, Data.AddressDataType);
                bool? result = wn.ShowDialog();
                if (result == true)
                {
                    // Finds the list slot holding this row's model object. The row is rewritten in
                    // place (its Tag becomes wn.Data) and the slot is replaced, so later edits and
                    // deletes find the new object. If no slot matches, nothing changes.
                    for (int i = 0; i < Data.RefLineinfos.Count; i++)
                    {
                        if (info.Tag.Equals(Data.RefLineinfos[i]))
                        {
                            RefreshMultiDeviceinfo(wn.Data, ref info);
                            Data.RefLineinfos[i] = wn.Data;
                            break;
                        }
                    }
                }
            }

            // Leaves the event unhandled so it keeps routing to other handlers.
            e.Handled = false;
        }

        /// <summary>
        /// Builds the six grid columns in code. Headers come from app resources; the number column
        /// is fixed at 50 px, the colour column sizes to content, and the rest share the remaining
        /// width equally.
        /// </summary>
        private void InitHeader()
        {
            DataGridTemplateColumn DeviceNumberColumn = new DataGridTemplateColumn();
            DeviceNumberColumn.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0017"));
            DeviceNumberColumn.CellTemplate = CreateDefault("Number");
            DeviceNumberColumn.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);

            DataGridTemplateColumn DataType = new DataGridTemplateColumn();
            DataType.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1726"));
            DataType.CellTemplate = CreateDefault("DataType");
            DataType.Width = new DataGridLength(1, DataGridLengthUnitType.Star);

            DataGridTemplateColumn Address = new DataGridTemplateColumn();
            Address.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0328"));
            Address.CellTemplate = CreateDefault("Address");
            Address.Width = new DataGridLength(1, DataGridLengthUnitType.Star);

            DataGridTemplateColumn StaticData = new DataGridTemplateColumn();
            StaticData.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0299"));
            StaticData.CellTemplate = CreateDefault("StaticData");
            StaticData.Width = new DataGridLength(1, DataGridLengthUnitType.Star);

            DataGridTemplateColumn LineColor = new DataGridTemplateColumn();
            LineColor.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1704"));
            LineColor.CellTemplate = CreateColorBox("LineColor");
            LineColor.Width = new DataGridLength(1, DataGridLengthUnitType.Auto);

            DataGridTemplateColumn LineDash = new DataGridTemplateColumn();
            LineDash.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1705"));
            LineDash.CellTemplate = CreateDefault("LineDash");
            LineDash.Width = new DataGridLength(1, DataGridLengthUnitType.Star);

            txtexaddresslist.Columns.Add(DeviceNumberColumn);
            txtexaddresslist.Columns.Add(DataType);
            txtexaddresslist.Columns.Add(Address);
            txtexaddresslist.Columns.Add(StaticData);
            txtexaddresslist.Columns.Add(LineColor);
            txtexaddresslist.Columns.Add(LineDash);
            txtexaddresslist.ItemsSource = MultiDeviceinfos;

            // Double-click on the grid opens the edit dialog for the selected row.
            txtexaddresslist.MouseDoubleClick += new MouseButtonEventHandler(txtexaddresslist_MouseDoubleClick);
        }
        /// <summary>
        /// Header template: a centred TextBlock holding fixed text, with no binding.
        /// </summary>
        private DataTemplate CreateHeader(string Name)
        {
            DataTemplate Head = new DataTemplate();

            FrameworkElementFactory Title = new FrameworkElementFactory(typeof(TextBlock));
            Title.SetValue(TextBlock.TextProperty, Name);
            Title.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            Title.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            Title.SetValue(VerticalAlignmentProperty, VerticalAlignment.Stretch);

            Head.VisualTree = Title;
            return Head;
        }
        /// <summary>
        /// Cell template: a TextBlock whose Text binds by path to the named row property, so
        /// PropertyChanged on that property refreshes the cell.
        /// </summary>
        private DataTemplate CreateDefault(string BindingName)
        {
            DataTemplate mybox = new DataTemplate();
            FrameworkElementFactory txt = new FrameworkElementFactory(typeof(TextBlock));
            Binding binding = new Binding(BindingName);

            txt.SetBinding(TextBlock.TextProperty, binding);
            txt.SetValue(FocusVisualStyleProperty, null);
            txt.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            txt.SetValue(VerticalAlignmentProperty, VerticalAlignment.Stretch);
            txt.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            txt.SetValue(MarginProperty, new Thickness(2));

            mybox.VisualTree = txt;
            return mybox;
        }
        /// <summary>
        /// Binds Background instead of Text, so the cell shows the row's LineColor brush as a
        /// swatch with no text.
        /// </summary>
        private DataTemplate CreateColorBox(string BindingName)
        {
            DataTemplate mybox = new DataTemplate();
            FrameworkElementFactory txt = new FrameworkElementFactory(typeof(TextBlock));
            Binding binding = new Binding(BindingName);

            txt.SetBinding(TextBlock.BackgroundProperty, binding);
            txt.SetValue(FocusVisualStyleProperty, null);
            txt.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            txt.SetValue(VerticalAlignmentProperty, VerticalAlignment.Stretch);
            txt.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            txt.SetValue(MarginProperty, new Thickness(2));

            mybox.VisualTree = txt;
            return mybox;
        }

        /// <summary>
        /// Called after every add, edit-free delete and add: renumbering first, then the limit
        /// check on the model list.
        /// </summary>
        private void Refresh()
        {
            IndexNumberRefresh();
            MaxAdditemCheck();
        }
        /// <summary>
        /// Numbers rows from 1 in collection order; after deleting the second of three rows, the
        /// remaining two read "1" and "2".
        /// </summary>
        private void IndexNumberRefresh()
        {
            int i = 1;
            foreach (MultiDeviceinfo info in MultiDeviceinfos)
            {
                info.Number = i.ToString();
                i++;
            }
        }
        private void MaxAdditemCheck()
        {
            // The limit is checked against the model list, not the grid rows. The Add button state
            // is set only here, and this runs on load and after an add or a delete.
            if ((Data.RefLineinfos.Count < Maxcounter))
                EnableAdditem(true);
            else
                EnableAdditem(false);
        }
        private void EnableAdditem(bool IsEnabled)
        {
            btnadd.IsEnabled = IsEnabled;
        }

        /// <summary>
        /// Builds a new row from a model entry. A device-value address shows its formatted address
        /// and an empty static column; any other value type shows the static value text and an
        /// empty address. Line type Line gets one label, every other type the other.
        /// </summary>
        private MultiDeviceinfo ConvertMultiDeviceinfo(GraphicRealTrendRefLineInfo item)
        {
            MultiDeviceinfo mInfo = new MultiDeviceinfo();

            if(item.Address.ValueType == NumberValueType._DeviceValue)
            {
                mInfo.DataType = sydetro.iasm.Module.GetAppResource("__SYS_0201");
                mInfo.Address = AddressFunc.GetAddressDisplay(Pdata, item.Address.ValueAddress, true);
                mInfo.StaticData = "";
            }
            else
            {
                mInfo.DataType = sydetro.iasm.Module.GetAppResource("__SYS_0299"); ;
                mInfo.Address = "";
                mInfo.StaticData = DisplayFunc.BytesToStringNumberData(item.Address);
            }

            mInfo.LineColor = item.LineColor.ToSolidColorBrush();
            if (item.LineDash == GraphicRealTrendLineType.Line)
                mInfo.LineDash = sydetro.iasm.Module.GetAppResource("__SYS_0141");
            else
                mInfo.LineDash = sydetro.iasm.Module.GetAppResource("__SYS_0142");

            mInfo.Tag = item;

            return mInfo;
        }

        /// <summary>
        /// Same mapping as ConvertMultiDeviceinfo but written into an existing row, so the grid
        /// keeps the same row object; the two methods must change together.
        /// </summary>
        private void RefreshMultiDeviceinfo(GraphicRealTrendRefLineInfo item, ref MultiDeviceinfo inputitem)
        {
            if (item.Address.ValueType == NumberValueType._DeviceValue)
            {
                inputitem.DataType = sydetro.iasm.Module.GetAppResource("__SYS_0201");
                inputitem.Address = AddressFunc.GetAddressDisplay(Pdata, item.Address.ValueAddress, true);
                inputitem.StaticData = "";
            }
            else
            {
                inputitem.DataType = sydetro.iasm.Module.GetAppResource("__SYS_0299"); ;
                inputitem.Address = "";
                inputitem.StaticData = DisplayFunc.BytesToStringNumberData(item.Address);
            }

            inputitem.LineColor = item.LineColor.ToSolidColorBrush();
            if (item.LineDash == GraphicRealTrendLineType.Line)
                inputitem.LineDash = sydetro.iasm.Module.GetAppResource("__SYS_0141");
            else
                inputitem.LineDash = sydetro.iasm.Module.GetAppResource("__SYS_0142");

            inputitem.Tag = item;
        }

        #region [RefLine]
        /// <summary>
        /// Applies the reference layout to the use-reference control. A null entry is ignored, and
        /// any exception is swallowed.
        /// </summary>
        public void SET_GRAPHICLOGGINGTREND_USEREFLINE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(txtexuseref, data);
            }
            catch { }
        }
        /// <summary>
        /// Replaces Maxcounter only when Default is non-empty and numeric, e.g. "4" gives 4;
        /// otherwise 8 stays. Add is not rechecked here, so the new limit applies at the next Load
        /// or Refresh.
        /// </summary>
        public void SET_GRAPHICLOGGINGTREND_REFLINEMAXCOUNTER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                if (!data.Default.IsNullOrEmpty())
                {
                    if (data.Default.isNumber())
                    {
                        Maxcounter = data.Default.ToInteger();
                    }
                }
            }
            catch { }
        }
        #endregion
    }
}
