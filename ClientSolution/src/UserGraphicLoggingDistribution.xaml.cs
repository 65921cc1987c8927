/*
 * Edits the rows of a GraphicLoggingDistribution in a WPF DataGrid. Load takes the model, the
 * project data and the reference entries, fills the observable Infos collection with one display
 * row per entry in Data.Infos, and restores the checkboxes that show or hide groups of columns.
 * Each Info row is built from its model entry by ConvertInfo or RefreshMultiDeviceinfo and keeps
 * that entry in its Tag. Every add and remove in this class is applied to Data.Infos and Infos
 * together, so both lists keep the same order. Rows are added through the
 * FrmGraphicLoggingDistribution_Info and FrmGraphicLoggingDistribution_MulitCopy dialogs up to
 * MaxCounter, and EventPropertyChanged hands Data to the owner after changes.
 */
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace ClientSolution
{
    /// <summary>
    /// UserGraphicLoggingDistribution.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserGraphicLoggingDistribution : UserControl
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// The model being edited, assigned only in Load. Any read of Data, Data.Infos or
        /// Data.GraphType elsewhere needs Load to have run first.
        /// </summary>
        private GraphicLoggingDistribution Data = null;
        /// <summary>
        /// Project data read for Logging.LogItems, which decides which logging indices a row may
        /// use. It is also handed to the AddressFunc and PropertySetFunc helpers that build display
        /// text and colours.
        /// </summary>
        private ProjectData Pdata = null;
        /// <summary>
        /// Callback for the hosting code. FireEventPropertyChanged passes it Data after rows are
        /// added, replaced or removed and after the graph type changes, and skips the call while it
        /// is null.
        /// </summary>
        public Action<GraphicLoggingDistribution> EventPropertyChanged = null;
        /// <summary>
        /// Reference entries kept from Load and passed to CreateData, which looks up each new row's
        /// defaults in them by ReferenceFileFunc keys.
        /// </summary>
        private SortedList<string, ReferenceStruct> DrawDataRefs = null;

        /// <summary>
        /// These column objects are fields rather than locals so the checkbox handlers can show or
        /// collapse them in groups through the HeaderVisibility_ methods. The Number, settings and
        /// decimal LoggingID columns are created as locals in HeaderInit, so no checkbox hides
        /// them.
        /// </summary>
        private DataGridTemplateColumn DataGridTemp_ControlDeviceAddress = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_DeviceSize = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_DeviceType = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_LoggingID = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_UseLine = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_LineColor = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_LineType = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_UsePoint = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_PointColor = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_PointType = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_XMIN = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_XMAX = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_YMIN = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_YMAX = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_UseWarning = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_WarningUpLineColor = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_WarningDownLineColor = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_WarningUpPointColor = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_WarningDownPointColor = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_WarningUP = new DataGridTemplateColumn();
        private DataGridTemplateColumn DataGridTemp_WarningDown = new DataGridTemplateColumn();

        // 최대 추가 가능 설정
        private int MaxCounter = 8;
        /// <summary>
        /// Name/value list of DistributeGraphType codes that Load gives to txtaddrtype.
        /// SET_GRAPHICLOGGINGDISTRIBUTION_GRAPHTYPE passes it by ref to RefTrans_Enum, which may
        /// swap in a different list.
        /// </summary>
        private List<NameValue> GraphTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(DistributeGraphType));
        /// <summary>
        /// Display row for one GraphicLoggingDistributionInfo. Values are held as ready-to-show
        /// strings or brushes instead of model types. Every setter raises PropertyChanged, so
        /// assigning a property on an existing row refreshes its bound cell without re-adding the
        /// row to Infos.
        /// </summary>
        class Info : System.ComponentModel.INotifyPropertyChanged
        {
            // Declare the event 
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

            // OnPropertyChanged 메서드 구현
            private void OnPropertyChanged(string prop)
            {
                // 만일 구독한 프로그램이 있으면, PropertyChanged에게 보낸다.
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(prop));
            }
            /// <summary>
            /// One-based position text written by IndexNumberRefresh. It is not stored in the model
            /// and changes whenever rows are added or removed.
            /// </summary>
            public string Number { get { return _Number; } set { _Number = value; OnPropertyChanged("Number"); } }

            /// <summary>
            /// Decimal text of the entry's LoggingIndex; for example, index 3 shows "3". It is the
            /// only property bound two-way, through the DataGriDecimalColumn, and CellEditEnding
            /// validates edits to it.
            /// </summary>
            public string LoggingID { get { return _LoggingID; } set { _LoggingID = value; OnPropertyChanged("LoggingID"); } }

            public string ControlDeviceAddress { get { return _ControlDeviceAddress; } set { _ControlDeviceAddress = value; OnPropertyChanged("ControlDeviceAddress"); } }

            public string DeviceAddress { get { return _DeviceAddress; } set { _DeviceAddress = value; OnPropertyChanged("DeviceAddress"); } }

            public string DeviceSize { get { return _DeviceSize; } set { _DeviceSize = value; OnPropertyChanged("DeviceSize"); } }

            public string DeviceType { get { return _DeviceType; } set { _DeviceType = value; OnPropertyChanged("DeviceType"); } }

            public string DeviceCount { get { return _DeviceCount; } set { _DeviceCount = value; OnPropertyChanged("DeviceCount"); } }

            public string Offset { get { return _Offset; } set { _Offset = value; OnPropertyChanged("Offset"); } }

            public string Offsetinfo { get { return _Offsetinfo; } set { _Offsetinfo = value; OnPropertyChanged("Offsetinfo"); } }

            public string XMIN { get { return _XMIN; } set { _XMIN = value; OnPropertyChanged("XMIN"); } }

            public string XMAX { get { return _XMAX; } set { _XMAX = value; OnPropertyChanged("XMAX"); } }

            public string YMIN { get { return _YMIN; } set { _YMIN = value; OnPropertyChanged("YMIN"); } }

            public string YMAX { get { return _YMAX; } set { _YMAX = value; OnPropertyChanged("YMAX"); } }

            public string UseLine { get { return _UseLine; } set { _UseLine = value; OnPropertyChanged("UseLine"); } }

            /// <summary>
            /// CreateColorBox binds the Brush properties to cell backgrounds. ConvertInfo and
            /// RefreshMultiDeviceinfo fill them with ToSolidColorBrush results from the model
            /// colours.
            /// </summary>
            public Brush LineColor { get { return _LineColor; } set { _LineColor = value; OnPropertyChanged("LineColor"); } }

            public string LineType { get { return _LineType; } set { _LineType = value; OnPropertyChanged("LineType"); } }

            public string UsePoint { get { return _UsePoint; } set { _UsePoint = value; OnPropertyChanged("UsePoint"); } }

            public Brush PointColor { get { return _PointColor; } set { _PointColor = value; OnPropertyChanged("PointColor"); } }

            public string PointType { get { return _PointType; } set { _PointType = value; OnPropertyChanged("PointType"); } }

            public string UseWarning { get { return _UseWarning; } set { _UseWarning = value; OnPropertyChanged("UseWarning"); } }

            public Brush WarningUpLineColor { get { return _WarningUpLineColor; } set { _WarningUpLineColor = value; OnPropertyChanged("WarningUpLineColor"); } }

            public Brush WarningDownLineColor { get { return _WarningDownLineColor; } set { _WarningDownLineColor = value; OnPropertyChanged("WarningDownLineColor"); } }

            public Brush WarningUpPointColor { get { return _WarningUpPointColor; } set { _WarningUpPointColor = value; OnPropertyChanged("WarningUpPointColor"); } }

            public Brush WarningDownPointColor { get { return _WarningDownPointColor; } set { _WarningDownPointColor = value; OnPropertyChanged("WarningDownPointColor"); } }

            public string WarningUP { get { return _WarningUP; } set { _WarningUP = value; OnPropertyChanged("WarningUP"); } }

            public string WarningDown { get { return _WarningDown; } set { _WarningDown = value; OnPropertyChanged("WarningDown"); } }

            /// <summary>
            /// Text fields start empty, so a cell stays blank when ConvertInfo finds no matching
            /// logging item or code list entry.
            /// </summary>
            private string _Number = "";
            private string _LoggingID = "";
            private string _ControlDeviceAddress = "";
            private string _DeviceAddress = "";
            private string _DeviceSize = "";
            private string _DeviceType = "";
            private string _DeviceCount = "";
            private string _Offset = "";
            private string _Offsetinfo = "";
            private string _XMIN = "";
            private string _XMAX = "";
            private string _YMIN = "";
            private string _YMAX = "";
            private string _UseLine = "";
            private Brush _LineColor = Brushes.Black;
            private string _LineType = "";
            private string _UsePoint = "";
            private Brush _PointColor = Brushes.Black;
            private string _PointType = "";
            /// <summary>
            /// The warning fields have no initializer and stay null until ConvertInfo assigns them.
            /// A null Background on the colour TextBlock paints nothing.
            /// </summary>
            private string _UseWarning;
            private Brush _WarningUpLineColor;
            private Brush _WarningDownLineColor;
            private Brush _WarningUpPointColor;
            private Brush _WarningDownPointColor;
            private string _WarningUP;
            private string _WarningDown;
            /// <summary>
            /// Model entry shown by this row. Deletion removes it from Data.Infos, AllSettingClick
            /// finds its slot there with Equals, and CellEditEnding changes its LoggingIndex in
            /// place.
            /// </summary>
            public GraphicLoggingDistributionInfo Tag = null;
        }

        /// <summary>
        /// Items source of txtexaddresslist. It holds one Info per entry of Data.Infos in the same
        /// order, because each add and remove in this class changes both lists together.
        /// </summary>
        ObservableCollection<Info> Infos = new ObservableCollection<Info>();

        public UserGraphicLoggingDistribution()
        {
            InitializeComponent();
            // Columns are built once in the constructor, so the DataGridTemp_ fields are already
            // in the grid when Load and the checkbox handlers set their Visibility.
            HeaderInit();
        }
        /// <summary>
        ///  화면에 로드
        /// </summary>
        public void Load(GraphicLoggingDistribution m_Data, ProjectData m_Pdata, SortedList<string, ReferenceStruct> m_DrawDataRefs)
        {
            // Data has to be set before the checkbox calls below, since HeaderVisibility_MINMAX
            // reads Data.GraphType.
            this.Data = m_Data;
            this.Pdata = m_Pdata;
            this.DrawDataRefs = m_DrawDataRefs;
            // The selectable graph types come from GraphTypeListData, which reference setup may
            // have replaced before Load.
            this.txtaddrtype.ListData = GraphTypeListData;
            // Handler for graph type changes: it stores the new type in Data, shows the warning
            // checkbox only for Chart, and notifies the owner. It is attached before Text is
            // assigned below, so if txtaddrtype raises it for that assignment, the warning
            // controls also match the loaded type.
            this.txtaddrtype.EventTextChanged = (e) => {
                // The text goes through ToInteger and is cast to the enum. A number outside the
                // defined members matches neither case below, so cbwarnning is left unchanged
                // while listeners are still notified.
                this.Data.GraphType = (DistributeGraphType)e.Text.ToInteger();
                switch (this.Data.GraphType)
                {
                    case DistributeGraphType.Graph:
                        // Graph offers no warning option here, so the checkbox is hidden and
                        // unchecked.
                        this.cbwarnning.Visibility = System.Windows.Visibility.Collapsed;
                        this.cbwarnning.IsChecked = false;
                        break;
                    case DistributeGraphType.Chart:
                        // Chart shows the checkbox and restores it from Data.UseWarnning. It then
                        // applies that state to the warning columns directly, since assigning an
                        // unchanged IsChecked raises no event.
                        this.cbwarnning.Visibility = System.Windows.Visibility.Visible;
                        this.cbwarnning.IsChecked = this.Data.UseWarnning;
                        cbwarnning_Visible(this.cbwarnning.IsChecked.Value);
                        break;
                }
                FireEventPropertyChanged();
            };
            // Writes the stored type as its integer code, the same form the handler above parses
            // back; for example, an enum value of 1 becomes "1".
            this.txtaddrtype.Text = (this.Data.GraphType.ToInteger().ToString());
            // Each checkbox is restored from the model, and its _Visible helper is then called
            // directly. Assigning IsChecked the value it already has raises no Checked event, so
            // without the direct call the columns would keep their initial visibility.
            this.cbdevice.IsChecked = (this.Data.UseDeviceInfo);
            cbdevice_Visible(this.cbdevice.IsChecked.Value);
            this.cbminmax.IsChecked = (this.Data.UseMinmax);
            cbminmax_Visible(this.cbminmax.IsChecked.Value);
            this.cbline.IsChecked = (this.Data.UseLine);
            cbline_Visible(this.cbline.IsChecked.Value);
            //행 할당
            if (this.Data.Infos.Count != 0)
            {
                foreach (GraphicLoggingDistributionInfo item in this.Data.Infos)
                    Infos.Add(ConvertInfo(item));
                // Rows built by ConvertInfo have an empty Number until this pass numbers them 1,
                // 2, 3 and so on.
                IndexNumberRefresh();
            }
            // Runs even with no rows, so btnadd is disabled when the loaded model already holds
            // MaxCounter entries, for example 8 of 8.
            MaxAdditemCheck();

        }
        /// <summary>
        /// The only place where EventPropertyChanged is raised. It always passes the whole Data
        /// object, not the changed row.
        /// </summary>
        private void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null)
                EventPropertyChanged(Data);
        }
        /// <summary>
        /// Shows or collapses the device column group together; called from cbdevice_Visible.
        /// </summary>
        private void HeaderVisibility_Device(System.Windows.Visibility vis)
        {
            DataGridTemp_ControlDeviceAddress.Visibility = vis;
            DataGridTemp_DeviceSize.Visibility = vis;
            DataGridTemp_DeviceType.Visibility = vis;
            DataGridTemp_LoggingID.Visibility = vis;
        }
        /// <summary>
        /// Shows or collapses the six line and point columns together; called from cbline_Visible.
        /// </summary>
        private void HeaderVisibility_LineorPoint(System.Windows.Visibility vis)
        {
            DataGridTemp_UseLine.Visibility = vis;
            DataGridTemp_LineColor.Visibility = vis;
            DataGridTemp_LineType.Visibility = vis;
            DataGridTemp_UsePoint.Visibility = vis;
            DataGridTemp_PointColor.Visibility = vis;
            DataGridTemp_PointType.Visibility = vis;
        }
        /// <summary>
        /// For Chart, the X range columns are always collapsed and only the Y pair follows vis; for
        /// any other type, all four follow vis. The graph type is read at call time, so the result
        /// depends on Data.GraphType when the min/max checkbox is applied.
        /// </summary>
        private void HeaderVisibility_MINMAX(System.Windows.Visibility vis)
        {
            if (Data.GraphType == DistributeGraphType.Chart)
            {
                DataGridTemp_XMIN.Visibility = System.Windows.Visibility.Collapsed;
                DataGridTemp_XMAX.Visibility = System.Windows.Visibility.Collapsed;
                DataGridTemp_YMIN.Visibility = vis;
                DataGridTemp_YMAX.Visibility = vis;
            }
            else
            {
                DataGridTemp_XMIN.Visibility = vis;
                DataGridTemp_XMAX.Visibility = vis;
                DataGridTemp_YMIN.Visibility = vis;
                DataGridTemp_YMAX.Visibility = vis;
            }
        }
        /// <summary>
        /// Shows or collapses all warning columns at once. It is reached through
        /// cbwarnning_Visible, both from the checkbox and from the Chart branch of the graph type
        /// handler.
        /// </summary>
        private void HeaderVisibility_Warning(System.Windows.Visibility vis)
        {
            DataGridTemp_UseWarning.Visibility = vis;
            DataGridTemp_WarningUpLineColor.Visibility = vis;
            DataGridTemp_WarningDownLineColor.Visibility = vis;
            DataGridTemp_WarningUpPointColor.Visibility = vis;
            DataGridTemp_WarningDownPointColor.Visibility = vis;
            DataGridTemp_WarningUP.Visibility = vis;
            DataGridTemp_WarningDown.Visibility = vis;
        }

        /// <summary>
        /// Builds the grid's columns in a fixed order, which gives them display index 0 for Number,
        /// 1 for the settings button and 2 for LoggingID. The edit handlers test DisplayIndex == 2
        /// to recognise the LoggingID column, so adding or moving a column before it changes which
        /// cell they treat as LoggingID.
        /// </summary>
        private void HeaderInit()
        {
            DataGridTemplateColumn 번호 = new DataGridTemplateColumn();
            번호.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0017", "번호"));
            번호.CellTemplate = CreateDefault("Number");
            번호.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(번호);

            //설정
            DataGridTemplateColumn 설정 = new DataGridTemplateColumn();
            설정.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0844", "설정"));
            // The + button in each row opens that row's detail dialog through AllSettingClick. The
            // row's Info reaches the handler as the button's DataContext.
            설정.CellTemplate = DataGridFunc.CreateButton("+", AllSettingClick, 0.5);
            설정.Width = new DataGridLength(60, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(설정);

            // LoggingID is the only editable cell: a text column that DataGriDecimalColumn
            // restricts to digits. Sorting is turned off for it.
            DataGriDecimalColumn LoggingID = new DataGriDecimalColumn();
            LoggingID.CanUserSort = false;
            LoggingID.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1701", "로깅 번호"));

            // Binds to Info.LoggingID. The grid writes the edited text into the row, while
            // CellEditEnding decides whether the model's LoggingIndex changes.
            Binding binding = new Binding("LoggingID");
            binding.Mode = BindingMode.TwoWay; //Binding mode can be OneWay, OneTime or TwoWay. If you don't choose one, the Default Binding mode will be chosen, either Default, WPF Default, OneWay or TwoWay, depending on what the target property is.
            binding.UpdateSourceTrigger = UpdateSourceTrigger.Default; //Here we tell the system when to update. You can set this to Default, LostFocus, PropertyChanged or Explicit.
            binding.ValidatesOnExceptions = true; //If an exception occurs while updating the value back to the source, it will be caught.
            binding.NotifyOnValidationError = true;
            LoggingID.Binding = binding;
            txtexaddresslist.Columns.Add(LoggingID);

            //제어기디바이스
            DataGridTemp_ControlDeviceAddress.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1702", "시작 디바이스"));
            // The display columns use CreateDefault or CreateColorBox templates with no editing
            // template, so their cells change only through the settings dialog.
            DataGridTemp_ControlDeviceAddress.CellTemplate = CreateDefault("ControlDeviceAddress");
            DataGridTemp_ControlDeviceAddress.Width = new DataGridLength(150, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_ControlDeviceAddress);

            DataGridTemp_DeviceSize.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0567", "크기"));
            DataGridTemp_DeviceSize.CellTemplate = CreateDefault("DeviceSize");
            DataGridTemp_DeviceSize.Width = new DataGridLength(60, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_DeviceSize);

            DataGridTemp_DeviceType.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0786", "형식"));
            DataGridTemp_DeviceType.CellTemplate = CreateDefault("DeviceType");
            DataGridTemp_DeviceType.Width = new DataGridLength(100, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_DeviceType);

            // The line and point columns form the group that cbline toggles.
            DataGridTemp_UseLine.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1703", "선사용"));
            DataGridTemp_UseLine.CellTemplate = CreateDefault("UseLine");
            DataGridTemp_UseLine.Width = new DataGridLength(60, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_UseLine);

            DataGridTemp_LineColor.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1704", "선색상"));
            DataGridTemp_LineColor.CellTemplate = CreateColorBox("LineColor");
            DataGridTemp_LineColor.Width = new DataGridLength(70, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_LineColor);

            DataGridTemp_LineType.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1705", "선모양"));
            DataGridTemp_LineType.CellTemplate = CreateDefault("LineType");
            DataGridTemp_LineType.Width = new DataGridLength(100, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_LineType);

            DataGridTemp_UsePoint.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1706", "점사용"));
            DataGridTemp_UsePoint.CellTemplate = CreateDefault("UsePoint");
            DataGridTemp_UsePoint.Width = new DataGridLength(60, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_UsePoint);

            DataGridTemp_PointColor.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1707", "점색상"));
            DataGridTemp_PointColor.CellTemplate = CreateColorBox("PointColor");
            DataGridTemp_PointColor.Width = new DataGridLength(70, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_PointColor);

            DataGridTemp_PointType.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1708", "점모양"));
            DataGridTemp_PointType.CellTemplate = CreateDefault("PointType");
            DataGridTemp_PointType.Width = new DataGridLength(100, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_PointType);

            // X and Y range columns; for Chart, HeaderVisibility_MINMAX keeps the X pair
            // collapsed.
            DataGridTemp_XMIN.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1709", "X최소값"));
            DataGridTemp_XMIN.CellTemplate = CreateDefault("XMIN");
            DataGridTemp_XMIN.Width = new DataGridLength(130, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_XMIN);

            DataGridTemp_XMAX.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1710", "X최대값"));
            DataGridTemp_XMAX.CellTemplate = CreateDefault("XMAX");
            DataGridTemp_XMAX.Width = new DataGridLength(130, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_XMAX);

            DataGridTemp_YMIN.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1711", "Y최소값"));
            DataGridTemp_YMIN.CellTemplate = CreateDefault("YMIN");
            DataGridTemp_YMIN.Width = new DataGridLength(130, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_YMIN);

            DataGridTemp_YMAX.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1712", "Y최대값"));
            DataGridTemp_YMAX.CellTemplate = CreateDefault("YMAX");
            DataGridTemp_YMAX.Width = new DataGridLength(130, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_YMAX);

            // Warning columns, toggled together by cbwarnning.
            DataGridTemp_UseWarning.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1713", "경고값"));
            DataGridTemp_UseWarning.CellTemplate = CreateDefault("UseWarning");
            DataGridTemp_UseWarning.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_UseWarning);

            DataGridTemp_WarningUpLineColor.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1714", "상한선색상"));
            DataGridTemp_WarningUpLineColor.CellTemplate = CreateColorBox("WarningUpLineColor");
            DataGridTemp_WarningUpLineColor.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_WarningUpLineColor);

            DataGridTemp_WarningDownLineColor.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1715", "하한선색상"));
            DataGridTemp_WarningDownLineColor.CellTemplate = CreateColorBox("WarningDownLineColor");
            DataGridTemp_WarningDownLineColor.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_WarningDownLineColor);

            DataGridTemp_WarningUpPointColor.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1716", "상한점색상"));
            DataGridTemp_WarningUpPointColor.CellTemplate = CreateColorBox("WarningUpPointColor");
            DataGridTemp_WarningUpPointColor.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_WarningUpPointColor);

            DataGridTemp_WarningDownPointColor.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1717", "하한점색상"));
            DataGridTemp_WarningDownPointColor.CellTemplate = CreateColorBox("WarningDownPointColor");
            DataGridTemp_WarningDownPointColor.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_WarningDownPointColor);

            // The lower limit column is added before the upper one, so it appears to its left.
            DataGridTemp_WarningDown.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0706", "하한값"));
            DataGridTemp_WarningDown.CellTemplate = CreateDefault("WarningDown");
            DataGridTemp_WarningDown.Width = new DataGridLength(150, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_WarningDown);

            DataGridTemp_WarningUP.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0705", "상한값"));
            DataGridTemp_WarningUP.CellTemplate = CreateDefault("WarningUP");
            DataGridTemp_WarningUP.Width = new DataGridLength(150, DataGridLengthUnitType.Pixel);
            txtexaddresslist.Columns.Add(DataGridTemp_WarningUP);

            // 그리드에 소스 연결
            txtexaddresslist.ItemsSource = Infos;

            // Selection drives the delete button, and the two edit events guard and validate
            // LoggingID edits.
            txtexaddresslist.SelectionChanged += txtexaddresslist_SelectionChanged;
            txtexaddresslist.BeginningEdit += txtexaddresslist_BeginningEdit;
            txtexaddresslist.CellEditEnding += txtexaddresslist_CellEditEnding;

            // 행 선택 모드 설정
            txtexaddresslist.SelectionMode = DataGridSelectionMode.Single;

            // Whole-row single selection makes SelectedItem the single Info that both delete paths
            // remove.
            txtexaddresslist.SelectionUnit = DataGridSelectionUnit.FullRow;
        }

        /// <summary>
        /// AddedItems holds the rows just selected. With single full-row selection it is empty when
        /// the selection is cleared, for example after the selected row is removed, and that
        /// disables btndelete.
        /// </summary>
        private void txtexaddresslist_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count >= 1)
                btndelete.IsEnabled = true;
            else
                btndelete.IsEnabled = false;
        }

        private void txtexaddresslist_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            Info info = e.Row.Item as Info;
            // Index 2 is the LoggingID column as long as the columns keep the order set in
            // HeaderInit.
            if (e.Column.DisplayIndex == 2)
            {
                // With no logging items there is no index to choose, so the edit is refused before
                // a text box opens.
                if (Pdata.Logging.LogItems.Count == 0)
                {
                    MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0579", "할당된 로깅 정보가 없습니다."));
                    e.Cancel = true;
                }
                else
                {
                    e.Cancel = false;
                }

            }
        }

        /// <summary>
        /// Validates a committed LoggingID edit against the project's logging items. The grid
        /// raises this event before it writes the editing text back through the binding, so
        /// changing tb.Text here changes what gets written.
        /// </summary>
        private void txtexaddresslist_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            // Cancelled edits, such as one ended with Escape, are ignored, and the grid restores
            // the old text itself.
            if (e.EditAction == DataGridEditAction.Commit)//완료했을때만
            {
                if (e.Column.DisplayIndex == 2)
                {
                    Info Addr = e.Row.Item as Info;
                    TextBox tb = e.EditingElement as TextBox;
                    // The text goes through ToInteger and is narrowed to byte, which keeps only
                    // the low eight bits; in an unchecked context, 300 becomes 44.
                    byte Loggingindex = (byte)Convert.ToString(tb.Text).ToInteger();

                    // Re-entering the current index does nothing, so the row is not rebuilt.
                    if (Loggingindex != Addr.Tag.LoggingIndex)
                        if (Pdata.Logging.LogItems.Exists(delegate (LoggingItem CheckData)
                        {
                            return CheckData.LoggingIndex == Loggingindex;
                        }))
                        {
                            // The model entry is changed in place, so Data.Infos needs no
                            // replacement. RefreshMultiDeviceinfo then rewrites the row's device
                            // address, size and other cells for the new logging item and notifies
                            // the owner.
                            Addr.Tag.LoggingIndex = Loggingindex;
                            RefreshMultiDeviceinfo(Addr.Tag, ref Addr);
                        }
                        else
                        {
                            // A rejected value is undone by putting the row's current LoggingID
                            // back into the editor, and the commit then writes that unchanged text
                            // back.
                            tb.Text = Addr.LoggingID;
                        }
                }
            }
        }


        #region 데이터템플릿 생성 및 바인딩
        //그리드 헤더 템플릿 생성
        private DataTemplate CreateHeader(string Name)
        {
            // Header templates are a centred TextBlock holding fixed text. Each call makes a new
            // DataTemplate, so every column gets its own.
            DataTemplate dt = new DataTemplate();
            FrameworkElementFactory stackpanel = new FrameworkElementFactory(typeof(TextBlock)); //화면에 표시할 요소를 지정하여 FrameworkElementFactory를 생성, 넘겨준 Type의 객체가 화면에 표시됨.
            stackpanel.SetValue(TextBlock.TextProperty, Name);
            stackpanel.SetValue(TextBlock.TextAlignmentProperty, System.Windows.TextAlignment.Center);
            stackpanel.SetValue(FrameworkElement.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch);
            stackpanel.SetValue(FrameworkElement.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Stretch);
            dt.VisualTree = stackpanel; //생성된 FrameworkElementFactory를 visualTree에 전달
            return dt;
        }

        //디폴트 템플릿 생성
        private DataTemplate CreateDefault(string BindingName)
        {
            DataTemplate dt = new DataTemplate();
            FrameworkElementFactory textbinding = new FrameworkElementFactory(typeof(TextBlock));
            // The binding path resolves against the cell's DataContext, which is the row's Info,
            // so BindingName must match an Info property name.
            textbinding.SetBinding(TextBlock.TextProperty, new Binding(BindingName));//바인딩할 DataContext를 선정
            textbinding.SetValue(TextBlock.FocusVisualStyleProperty, null);
            textbinding.SetValue(TextBlock.TextAlignmentProperty, System.Windows.TextAlignment.Center);
            textbinding.SetValue(TextBlock.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Stretch);
            textbinding.SetValue(TextBlock.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch);
            textbinding.SetValue(TextBlock.MarginProperty, new System.Windows.Thickness(2));
            dt.VisualTree = textbinding;
            return dt;
        }

        //색상 보여주는 템플릿
        private DataTemplate CreateColorBox(string BindingName)
        {
            DataTemplate dt = new DataTemplate();
            FrameworkElementFactory textbinding = new FrameworkElementFactory(typeof(TextBlock));
            System.Windows.Data.Binding b = new Binding(BindingName);
            // The brush property is bound to Background instead of Text, so the cell shows a
            // colour swatch and no text.
            textbinding.SetBinding(TextBlock.BackgroundProperty, b);
            textbinding.SetValue(TextBlock.FocusVisualStyleProperty, null);
            textbinding.SetValue(TextBlock.TextAlignmentProperty, System.Windows.TextAlignment.Center);
            textbinding.SetValue(TextBlock.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Stretch);
            textbinding.SetValue(TextBlock.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch);
            textbinding.SetValue(TextBlock.MarginProperty, new System.Windows.Thickness(2));
            dt.VisualTree = textbinding;
            return dt;
        }

        #endregion


        //All 설정 클릭
        private void AllSettingClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Opens the detail dialog for the clicked row. sender is the row's + button, whose
            // DataContext is the row's Info; any other DataContext makes info null, and nothing
            // happens.
            FrameworkElement item = sender as FrameworkElement;
            object tr = item.DataContext as object;
            Info info = tr as Info;
            if (info != null)
            {
                var win = new FrmGraphicLoggingDistribution_Info();
                win.Owner = System.Windows.Window.GetWindow(this);
                // The dialog receives the row's current model entry, the graph type and the
                // project data.
                win.Load(info.Tag, Data.GraphType, Pdata);
                if (win.ShowDialog() == true)
                {
                    // On OK, the entry is located in Data.Infos by calling Equals on the row's
                    // Tag, replaced by the dialog's result, and the same row object is refreshed
                    // from it. If no entry matches, neither the model nor the row changes.
                    for (int i = 0; i < Data.Infos.Count; i++)
                    {
                        if (info.Tag.Equals(Data.Infos[i]))
                        {
                            Data.Infos[i] = win.Data;
                            // Rewrites the row's cells and sets Tag to the new entry, so later
                            // edits and deletes act on the replacement. The row count is
                            // unchanged, so the numbering stays as it was.
                            RefreshMultiDeviceinfo(win.Data, ref info);
                            break;
                        }
                    }

                }
            }

        }
        /// <summary>
        /// Builds a new entry for the add dialogs. Each property starts from the value the new
        /// object already holds, and that value goes with a ReferenceFileFunc key and DrawDataRefs
        /// to a PropertySetFunc Init_ helper whose result replaces it. Pdata is read for the colour
        /// lookups, so Load has to have run.
        /// </summary>
        private GraphicLoggingDistributionInfo CreateData(SortedList<string, ReferenceStruct> DrawDataRefs)
        {
            GraphicLoggingDistributionInfo addData = new GraphicLoggingDistributionInfo();
            addData.LoggingNumberType = (NumberDataType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_DEVICETYPE_TYPE, DrawDataRefs, addData.LoggingNumberType.ToInteger());
            addData.UseLIne = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_LINEPOINT_LINE_USELINE, DrawDataRefs, addData.UseLIne);
            addData.LineType = (DistributeGraphLineType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_LINEPOINT_LINE_LINETYPE, DrawDataRefs, addData.LineType.ToInteger());
            addData.LineColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_LINEPOINT_LINE_LINECOLOR, addData.LineColor);
            addData.UsePoint = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_LINEPOINT_POINT_, DrawDataRefs, addData.UsePoint);
            addData.PointType = (DistributeGraphPointType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_LINEPOINT_POINT_POINTTYPE, DrawDataRefs, addData.PointType.ToInteger());
            addData.PointColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_LINEPOINT_POINT_POINTCOLOR, addData.PointColor);
            // Static type given to each NumberData created below. It is set in the object
            // initializer, before StaticValueType is passed to Init_NumberCheckBytes.
            ByteDataType BYTEDATATYPE = ByteDataType.INT32;
            addData.WarningUpLineColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_WARNING_COLOR_WARNINGUPLINECOLOR, addData.WarningUpLineColor);
            addData.WarningDownLineColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_WARNING_COLOR_WARNINGDOWNLINECOLOR, addData.WarningDownLineColor);
            addData.WarningUpPointColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_WARNING_COLOR_WARNINGUPPOINTCOLOR, addData.WarningUpPointColor);
            addData.WarningDownPointColor = PropertySetFunc.Init_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_WARNING_COLOR_WARNINGDOWNPOINTCOLOR, addData.WarningDownPointColor);
            addData.UseWarning = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_WARNING_USEWARNING, DrawDataRefs, addData.UseWarning);
            // Number settings are created only when the new object left them null. An object that
            // already supplies one keeps it without reference defaults.
            if (addData.WarningDown == null)
            {
                addData.WarningDown = new NumberData() { StaticValueType = BYTEDATATYPE };
                // WarningDown is initialised from the WARNINGDOWN reference keys and WarningUP from
                // the WARNINGUP keys.
                addData.WarningDown.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_WARNING_MAXMIN_WARNINGDOWN_VALUETYPE, DrawDataRefs, addData.WarningDown.ValueType.ToInteger());
                addData.WarningDown.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_WARNING_MAXMIN_WARNINGDOWN_VALUETYPE_STATICVALUE, DrawDataRefs, addData.WarningDown.StaticValue, addData.WarningDown.StaticValueType);
            }
            if (addData.WarningUP == null)
            {
                addData.WarningUP = new NumberData() { StaticValueType = BYTEDATATYPE };
                addData.WarningUP.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_WARNING_MAXMIN_WARNINGUP_VALUETYPE, DrawDataRefs, addData.WarningUP.ValueType.ToInteger());
                addData.WarningUP.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_WARNING_MAXMIN_WARNINGUP_VALUETYPE_STATICVALUE, DrawDataRefs, addData.WarningUP.StaticValue, addData.WarningUP.StaticValueType);
            }
            // The X and Y range limits follow the same pattern with their own MAXMIN keys: the
            // value type first, then the static value.
            if (addData.XMin == null)
            {
                addData.XMin = new NumberData() { StaticValueType = BYTEDATATYPE };
                addData.XMin.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_MAXMIN_X_MIN_VALUETYPE, DrawDataRefs, addData.XMin.ValueType.ToInteger());
                addData.XMin.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_MAXMIN_X_MIN_VALUETYPE_STATICVALUE, DrawDataRefs, addData.XMin.StaticValue, addData.XMin.StaticValueType);
            }
            if (addData.XMax == null)
            {
                addData.XMax = new NumberData() { StaticValueType = BYTEDATATYPE };
                addData.XMax.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_MAXMIN_X_MAX_VALUETYPE, DrawDataRefs, addData.XMax.ValueType.ToInteger());
                addData.XMax.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_MAXMIN_X_MAX_VALUETYPE_STATICVALUE, DrawDataRefs, addData.XMax.StaticValue, addData.XMax.StaticValueType);
            }
            if (addData.YMin == null)
            {
                addData.YMin = new NumberData() { StaticValueType = BYTEDATATYPE };
                addData.YMin.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_MAXMIN_Y_MIN_VALUETYPE, DrawDataRefs, addData.YMin.ValueType.ToInteger());
                addData.YMin.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_MAXMIN_Y_MIN_VALUETYPE_STATICVALUE, DrawDataRefs, addData.YMin.StaticValue, addData.YMin.StaticValueType);
            }
            if (addData.YMax == null)
            {
                addData.YMax = new NumberData() { StaticValueType = BYTEDATATYPE };
                addData.YMax.ValueType = (NumberValueType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_MAXMIN_Y_MAX_VALUETYPE, DrawDataRefs, addData.YMax.ValueType.ToInteger());
                addData.YMax.StaticValue = PropertySetFunc.Init_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_MAXMIN_Y_MAX_VALUETYPE_STATICVALUE, DrawDataRefs, addData.YMax.StaticValue, addData.YMax.StaticValueType);
            }

            // The entry is not yet in Data.Infos. Callers add it only after the single-add dialog
            // is confirmed, or once per chosen key in multi-add.
            return addData;
        }

        //단일 선택 추가 버튼 클릭 이벤트
        private void btnadd_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // With Pdata.Logging null, the click does nothing. There is no count check here;
            // MaxAdditemCheck disables btnadd once Data.Infos reaches MaxCounter.
            if (Pdata.Logging != null)
            {
                if (Pdata.Logging.LogItems.Count != 0)
                {
                    List<string> TypeList = new List<string>();
                    // Items are walked in LoggingIndex order, and one placeholder is added for
                    // each item whose device code isBitAreaOrWordArea rejects. TypeList serves
                    // only as a counter, so only its size matters.
                    foreach (LoggingItem item in Pdata.Logging.LogItems.OrderBy(data => (int)data.LoggingIndex))
                    {
                        if (!AddressFunc.isBitAreaOrWordArea(item.DefaultSetting.Device.Device.DevCode))
                            TypeList.Add("");
                    }
                    // If no item is counted, a message is shown and no dialog opens.
                    if (TypeList.Count == 0)
                    {
                        MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1718", "로깅 정보에서 워드주소가 존재 하지 않습니다."));
                    }
                    else
                    {
                        var win = new FrmGraphicLoggingDistribution_Info();
                        win.Owner = System.Windows.Window.GetWindow(this);
                        // The dialog starts from the reference defaults built by CreateData and
                        // from the current graph type.
                        win.Load(CreateData(DrawDataRefs), this.Data.GraphType, Pdata);
                        if (win.ShowDialog() == true)
                        {
                            // Only a confirmed dialog adds its entry to both lists. Refresh then
                            // numbers the new row, updates btnadd and notifies the owner.
                            this.Data.Infos.Add(win.Data);
                            Infos.Add(ConvertInfo(win.Data));
                            Refresh();
                        }
                    }
                }
                else
                {
                    MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0758", "로깅 정보가 존재 하지 않습니다."));
                }
            }
        }
        //멀티 선택 추가 버튼 클릭 이벤트
        private void btnAllAdd_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Multi-add checks the limit up front, because MaxAdditemCheck does not disable
            // btnAllAdd.
            if (MaxCheck())
            {
                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0756", "더이상 추가 할 수 없습니다."));
                return;
            }

            if (Pdata.Logging.LogItems.Count != 0)
            {
                var MultiCheck = new FrmGraphicLoggingDistribution_MulitCopy();
                MultiCheck.Owner = System.Windows.Window.GetWindow(this);
                // The dialog receives the project and the current entries, and afterwards
                // MultiCheck.Keys holds the chosen logging indices.
                MultiCheck.Load(Pdata, Data.Infos);
                if (MultiCheck.ShowDialog() == true)
                {
                    // Each chosen key becomes a new entry with reference defaults and that
                    // LoggingIndex, narrowed to byte. Refresh after every addition keeps the
                    // numbering and limit current, and the loop stops as soon as MaxCheck reports
                    // the limit. With MaxCounter 8, 6 existing entries and 5 keys chosen, only the
                    // first 2 keys are added.
                    foreach (int LogInfo in MultiCheck.Keys)
                    {
                        GraphicLoggingDistributionInfo Datas = CreateData(DrawDataRefs);
                        Datas.LoggingIndex = (byte)LogInfo;
                        Data.Infos.Add(Datas);
                        Infos.Add(ConvertInfo(Datas));
                        Refresh();
                        if (MaxCheck())
                            break;
                    }
                    // The final Refresh and MaxAdditemCheck leave btnadd matching the final count,
                    // even when no key was chosen.
                    Refresh();
                    MaxAdditemCheck();
                }
            }
            else
            {
                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0579", "할당된 로깅 정보가 없습니다."));
            }
        }
        //삭제 버튼 클릭 이벤트
        private void btndelete_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Delete acts only on a selected row, and only after a Yes answer.
            if (txtexaddresslist.SelectedItem != null)
            {
                if (MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?"), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    Info selectedRow = txtexaddresslist.SelectedItem as Info;
                    // The model entry is removed by its Tag and the row by reference, which keeps
                    // both lists aligned. Refresh renumbers, so deleting row 2 of 3 leaves rows
                    // numbered 1 and 2.
                    Data.Infos.Remove(selectedRow.Tag);
                    Infos.Remove(selectedRow);
                    Refresh();
                }
            }
        }
        /// <summary>
        /// Delete is handled on key-up at the control level, so pressing Delete anywhere inside
        /// this panel, except in a text box such as an editing cell, offers to delete the row.
        /// </summary>
        protected override void OnPreviewKeyUp(System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Delete && !(e.OriginalSource is TextBox))
            {
                if (txtexaddresslist.SelectedItem != null)
                {
                    if (MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?"), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Same removal as btndelete_Click.
                        Info selectedRow = txtexaddresslist.SelectedItem as Info;
                        Data.Infos.Remove(selectedRow.Tag);
                        Infos.Remove(selectedRow);
                        Refresh();
                    }
                }
            }
            // Base handling runs for every key, including Delete after the prompt.
            base.OnPreviewKeyUp(e);
        }


        /// <summary>
        /// Builds a new display row from a model entry. The logging item with the same LoggingIndex
        /// supplies the start device address and size name, code lists turn enum values into names,
        /// and flags become the localized use/unused texts. Colours become brushes, and NumberData
        /// values go through GetNumberDataDisplay. Any lookup that finds nothing leaves its cell
        /// empty.
        /// </summary>
        private Info ConvertInfo(GraphicLoggingDistributionInfo convertitem)
        {
            Info addItem = new Info();
            addItem.LoggingID = convertitem.LoggingIndex.ToString();

            // Only the first logging item with a matching index is used; if none matches,
            // ControlDeviceAddress and DeviceSize stay empty.
            foreach (LoggingItem logitem in Pdata.Logging.LogItems)
            {
                if (logitem.LoggingIndex == convertitem.LoggingIndex)
                {
                    addItem.ControlDeviceAddress = AddressFunc.GetAddressDisplay(Pdata, logitem.DefaultSetting.Device, true);
                    bool SetTrue = false;

                    // The size name comes from the supported size list for that device, matched on
                    // the numeric value narrowed to byte; for example, an item whose value is 2
                    // matches a DeviceSize of 2. No match sets an empty name, and a null list
                    // leaves DeviceSize at its initial empty string.
                    List<NameValue> DeviceSize = AddressFunc.DevCountGetSupportDatas(Pdata, logitem.DefaultSetting.Device);
                    if (DeviceSize != null)
                    {
                        foreach (NameValue item in DeviceSize)
                        {
                            if ((byte)Convert.ToString(item.Value).ToInteger() == logitem.DefaultSetting.DeviceSize)
                            {
                                addItem.DeviceSize = item.Name;
                                SetTrue = true;
                                break;
                            }
                        }
                        if (!SetTrue)
                        {
                            addItem.DeviceSize = "";
                        }
                    }
                    break;
                }
            }
            // Code list values are compared as integers with the enum's integer value, and the
            // first match supplies the display name.
            List<NameValue> NumberDataType = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDataType));
            foreach (NameValue item in NumberDataType)
            {
                if (convertitem.LoggingNumberType.ToInteger() == Convert.ToString(item.Value).ToInteger())
                {
                    addItem.DeviceType = item.Name;
                    break;
                }
            }
            // Flags are shown as the localized use or unused text rather than as a checkbox.
            if (convertitem.UseLIne)
                addItem.UseLine = sydetro.iasm.Module.GetAppResource("__SYS_0599", "사용");
            else
                addItem.UseLine = sydetro.iasm.Module.GetAppResource("__SYS_0129", "미사용");
            addItem.LineColor = convertitem.LineColor.ToSolidColorBrush();

            List<NameValue> DistributeGraphLineType = COMMCODEINFO.GetCommCodeListNameValue(typeof(DistributeGraphLineType));
            foreach (NameValue item in DistributeGraphLineType)
            {
                if (convertitem.LineType.ToInteger() == Convert.ToString(item.Value).ToInteger())
                {
                    addItem.LineType = item.Name;
                    break;
                }
            }
            if (convertitem.UsePoint)
                addItem.UsePoint = sydetro.iasm.Module.GetAppResource("__SYS_0599", "사용");
            else
                addItem.UsePoint = sydetro.iasm.Module.GetAppResource("__SYS_0129", "미사용");
            addItem.PointColor = convertitem.PointColor.ToSolidColorBrush();

            List<NameValue> DistributeGraphPointType = COMMCODEINFO.GetCommCodeListNameValue(typeof(DistributeGraphPointType));
            foreach (NameValue item in DistributeGraphPointType)
            {
                if (convertitem.PointType.ToInteger() == Convert.ToString(item.Value).ToInteger())
                {
                    addItem.PointType = item.Name;
                    break;
                }
            }
            // Range and limit values are shown as text formatted by GetNumberDataDisplay for the
            // project.
            addItem.XMIN = AddressFunc.GetNumberDataDisplay(Pdata, convertitem.XMin);
            addItem.XMAX = AddressFunc.GetNumberDataDisplay(Pdata, convertitem.XMax);
            addItem.YMIN = AddressFunc.GetNumberDataDisplay(Pdata, convertitem.YMin);
            addItem.YMAX = AddressFunc.GetNumberDataDisplay(Pdata, convertitem.YMax);
            if (convertitem.UseWarning)
                addItem.UseWarning = sydetro.iasm.Module.GetAppResource("__SYS_0599", "사용");
            else
                addItem.UseWarning = sydetro.iasm.Module.GetAppResource("__SYS_0129", "미사용");
            addItem.WarningUpLineColor = convertitem.WarningUpLineColor.ToSolidColorBrush();
            addItem.WarningDownLineColor = convertitem.WarningDownLineColor.ToSolidColorBrush();
            addItem.WarningUpPointColor = convertitem.WarningUpPointColor.ToSolidColorBrush();
            addItem.WarningDownPointColor = convertitem.WarningDownPointColor.ToSolidColorBrush();
            addItem.WarningDown = AddressFunc.GetNumberDataDisplay(Pdata, convertitem.WarningDown);
            addItem.WarningUP = AddressFunc.GetNumberDataDisplay(Pdata, convertitem.WarningUP);
            // Tag is set last and ties the row to this exact model object, the one stored in
            // Data.Infos.
            addItem.Tag = convertitem;

            return addItem;
        }

        /// <summary>
        /// Rewrites an existing row from a model entry with the same lookups as ConvertInfo, so the
        /// grid updates through PropertyChanged without replacing the row. Unlike ConvertInfo, a
        /// lookup that finds nothing keeps the row's previous text, because the row is not freshly
        /// created.
        /// </summary>
        private void RefreshMultiDeviceinfo(GraphicLoggingDistributionInfo convertitem, ref Info ret)
        {
            ret.LoggingID = convertitem.LoggingIndex.ToString();

            foreach (LoggingItem logitem in Pdata.Logging.LogItems)
            {
                if (logitem.LoggingIndex == convertitem.LoggingIndex)
                {
                    ret.ControlDeviceAddress = AddressFunc.GetAddressDisplay(Pdata, logitem.DefaultSetting.Device, true);
                    bool SetTrue = false;

                    List<NameValue> DeviceSize = AddressFunc.DevCountGetSupportDatas(Pdata, logitem.DefaultSetting.Device);
                    if (DeviceSize != null)
                    {
                        foreach (NameValue item in DeviceSize)
                        {
                            if ((byte)Convert.ToString(item.Value).ToInteger() == logitem.DefaultSetting.DeviceSize)
                            {
                                ret.DeviceSize = item.Name;
                                SetTrue = true;
                                break;
                            }
                        }
                        if (!SetTrue)
                        {
                            ret.DeviceSize = "";
                        }
                    }
                    break;
                }
            }
            List<NameValue> NumberDataType = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDataType));
            foreach (NameValue item in NumberDataType)
            {
                if (convertitem.LoggingNumberType.ToInteger() == Convert.ToString(item.Value).ToInteger())
                {
                    ret.DeviceType = item.Name;
                    break;
                }
            }
            if (convertitem.UseLIne)
                ret.UseLine = sydetro.iasm.Module.GetAppResource("__SYS_0599", "사용");
            else
                ret.UseLine = sydetro.iasm.Module.GetAppResource("__SYS_0129", "미사용");
            ret.LineColor = convertitem.LineColor.ToSolidColorBrush();

            List<NameValue> DistributeGraphLineType = COMMCODEINFO.GetCommCodeListNameValue(typeof(DistributeGraphLineType));
            foreach (NameValue item in DistributeGraphLineType)
            {
                if (convertitem.LineType.ToInteger() == Convert.ToString(item.Value).ToInteger())
                {
                    ret.LineType = item.Name;
                    break;
                }
            }
            if (convertitem.UsePoint)
                ret.UsePoint = sydetro.iasm.Module.GetAppResource("__SYS_0599", "사용");
            else
                ret.UsePoint = sydetro.iasm.Module.GetAppResource("__SYS_0129", "미사용");
            ret.PointColor = convertitem.PointColor.ToSolidColorBrush();

            List<NameValue> DistributeGraphPointType = COMMCODEINFO.GetCommCodeListNameValue(typeof(DistributeGraphPointType));
            foreach (NameValue item in DistributeGraphPointType)
            {
                if (convertitem.PointType.ToInteger() == Convert.ToString(item.Value).ToInteger())
                {
                    ret.PointType = item.Name;
                    break;
                }
            }
            ret.XMIN = AddressFunc.GetNumberDataDisplay(Pdata, convertitem.XMin);
            ret.XMAX = AddressFunc.GetNumberDataDisplay(Pdata, convertitem.XMax);
            ret.YMIN = AddressFunc.GetNumberDataDisplay(Pdata, convertitem.YMin);
            ret.YMAX = AddressFunc.GetNumberDataDisplay(Pdata, convertitem.YMax);
            if (convertitem.UseWarning)
                ret.UseWarning = sydetro.iasm.Module.GetAppResource("__SYS_0599", "사용");
            else
                ret.UseWarning = sydetro.iasm.Module.GetAppResource("__SYS_0129", "미사용");
            ret.WarningUpLineColor = convertitem.WarningUpLineColor.ToSolidColorBrush();
            ret.WarningDownLineColor = convertitem.WarningDownLineColor.ToSolidColorBrush();
            ret.WarningUpPointColor = convertitem.WarningUpPointColor.ToSolidColorBrush();
            ret.WarningDownPointColor = convertitem.WarningDownPointColor.ToSolidColorBrush();
            ret.WarningDown = AddressFunc.GetNumberDataDisplay(Pdata, convertitem.WarningDown);
            ret.WarningUP = AddressFunc.GetNumberDataDisplay(Pdata, convertitem.WarningUP);
            // Listeners are notified here, after the display fields are set and before Tag is
            // reassigned. In both callers, Data already holds the updated entry at this point.
            FireEventPropertyChanged();
            ret.Tag = convertitem;
        }


        //화면에서 추가 되거나 삭제될때 새로고침
        private void Refresh()
        {
            // Shared follow-up for adds and deletes: the limit check for btnadd, then renumbering,
            // then the owner callback.
            MaxAdditemCheck();
            IndexNumberRefresh();
            FireEventPropertyChanged();
        }
        //분산로깅 인덱스 재설정
        private void IndexNumberRefresh()
        {
            // Numbers rows by their position in Infos, starting at 1; three rows get "1", "2" and
            // "3", and after a removal the later rows move up by one.
            int count = 1;
            foreach (Info item in Infos)
            {
                item.Number = count.ToString();
                count++;
            }
        }
        //최대 추가 갯수 점검
        private void MaxAdditemCheck()
        {
            // Counts Data.Infos, not Infos. With MaxCounter 8, for example, seven entries keep
            // btnadd enabled, while eight or more disable it.
            if (this.Data.Infos.Count >= this.MaxCounter)
                EnableAdditem(false);
            else
                EnableAdditem(true);
        }
        //최대 추가 갯수 점검
        private bool MaxCheck()
        {
            // Same comparison as MaxAdditemCheck, returning the result for callers that must
            // refuse or stop an add.
            if (this.Data.Infos.Count >= this.MaxCounter)
                return true;
            else
                return false;
        }
        //아이템 추가 가능 유무 설정
        private void EnableAdditem(bool IsEnabled)
        {
            // Only btnadd is switched; btnAllAdd stays enabled and relies on MaxCheck in its
            // handler.
            this.btnadd.IsEnabled = IsEnabled;
        }

        /// <summary>
        /// Reads IsChecked instead of assuming true, then updates the device columns and stores the
        /// state in Data.UseDeviceInfo.
        /// </summary>
        private void cbdevice_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            cbdevice_Visible(this.cbdevice.IsChecked.Value);
            this.Data.UseDeviceInfo = this.cbdevice.IsChecked.Value;
        }

        /// <summary>
        /// Maps the checkbox state to Visible or Collapsed; Collapsed removes the columns from the
        /// layout.
        /// </summary>
        private void cbdevice_Visible(bool visible)
        {
            if (visible)
            {
                HeaderVisibility_Device(System.Windows.Visibility.Visible);
            }
            else
            {
                HeaderVisibility_Device(System.Windows.Visibility.Collapsed);
            }
        }

        /// <summary>
        /// Same pattern for the min/max columns and Data.UseMinmax; the X columns also depend on
        /// the current graph type.
        /// </summary>
        private void cbminmax_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            cbminmax_Visible(this.cbminmax.IsChecked.Value);
            this.Data.UseMinmax = this.cbminmax.IsChecked.Value;
        }

        private void cbminmax_Visible(bool visible)
        {
            if (visible)
            {
                HeaderVisibility_MINMAX(System.Windows.Visibility.Visible);
            }
            else
            {
                HeaderVisibility_MINMAX(System.Windows.Visibility.Collapsed);
            }
        }

        /// <summary>
        /// Same pattern for the line and point columns and Data.UseLine.
        /// </summary>
        private void cbline_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            cbline_Visible(this.cbline.IsChecked.Value);
            this.Data.UseLine = this.cbline.IsChecked.Value;
        }

        private void cbline_Visible(bool visible)
        {
            if (visible)
            {
                HeaderVisibility_LineorPoint(System.Windows.Visibility.Visible);
            }
            else
            {
                HeaderVisibility_LineorPoint(System.Windows.Visibility.Collapsed);
            }
        }

        /// <summary>
        /// Same pattern for the warning columns and Data.UseWarnning. The graph type handler also
        /// restores this checkbox from Data.UseWarnning when Chart is chosen.
        /// </summary>
        private void cbwarnning_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            cbwarnning_Visible(this.cbwarnning.IsChecked.Value);
            this.Data.UseWarnning = this.cbwarnning.IsChecked.Value;
        }

        private void cbwarnning_Visible(bool visible)
        {
            if (visible)
            {
                HeaderVisibility_Warning(System.Windows.Visibility.Visible);
            }
            else
            {
                HeaderVisibility_Warning(System.Windows.Visibility.Collapsed);
            }
        }
        /// <summary>
        /// 화면 참조 설정 기능
        /// 'ref' 설정시 : (GS 에서 설정한 Page 탭 항목 이름).(target 항목) 으로 설정 ref="GRAPHICLOGGINGDISTRIBUTION.GRAPHTYPE"
        /// </summary>
        /// <param name="data"></param>
        public void SET_GRAPHICLOGGINGDISTRIBUTION_GRAPHTYPE(ReferenceStruct data)
        {
            try
            {
                // A null entry means there is no reference setting, so the control keeps its
                // defaults.
                if (data == null)
                    return;
                // The enum list may be replaced through ref before LayoutControl applies the entry
                // to txtaddrtype.
                ReferenceFileFunc.RefTrans_Enum(data, ref GraphTypeListData);
                ReferenceFileFunc.LayoutControl(this.txtaddrtype, data);
            }
            catch (Exception)
            {
                // Conversion errors are swallowed, and a message appears only when
                // ShowReferenceDataConvertErrorMessage is set.
                if (sydetro.Config.ConfigValue.ShowReferenceDataConvertErrorMessage)
                    MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_2114", "GRAPHICLOGGINGDISTRIBUTION_GRAPHTYPE 설정 오류입니다."));
            }
        }
        /// <summary>
        /// Each checkbox setter applies a reference entry to its control through LayoutControl,
        /// returns on null and swallows any exception without a message.
        /// </summary>
        public void SET_GRAPHICLOGGINGDISTRIBUTION_CBDEVICE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.LayoutControl(this.cbdevice, data);
            }
            catch (Exception)
            {
            }
        }
        public void SET_GRAPHICLOGGINGDISTRIBUTION_CBMINMAX(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.LayoutControl(this.cbminmax, data);
            }
            catch (Exception)
            {
            }
        }
        public void SET_GRAPHICLOGGINGDISTRIBUTION_CBLINE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.LayoutControl(this.cbline, data);
            }
            catch (Exception)
            {
            }
        }
        public void SET_GRAPHICLOGGINGDISTRIBUTION_CBWARNNING(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.LayoutControl(this.cbwarnning, data);
            }
            catch (Exception)
            {
            }
        }
        public void SET_GRAPHICLOGGINGDISTRIBUTION_DEVICEMAXCOUNTER(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                // Only a non-empty Default that isNumber accepts replaces MaxCounter: Default "4"
                // allows four entries, while "abc" keeps the current limit. Button state is not
                // recomputed here, so the new limit takes effect at the next Load, Refresh or
                // MaxCheck.
                if (!String.IsNullOrEmpty(data.Default))
                {
                    if (data.Default.isNumber())
                    {
                        this.MaxCounter = data.Default.ToInteger();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Text column for LoggingID that centres its text both when shown and when edited, and
        /// lets only digit input through while editing.
        /// </summary>
        public class DataGriDecimalColumn : DataGridTextColumn
        {
            public DataGriDecimalColumn()
            {
                // 텍스트 표시 항목 스타일
                var readStyle = new Style(typeof(TextBlock));
                readStyle.Setters.Add(new Setter(FrameworkElement.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Center));
                // ElementStyle applies to the display TextBlock, and EditingElementStyle to the
                // TextBox created in edit mode.
                ElementStyle = readStyle;

                // 편집 항목 스타일
                var editStyle = new Style(typeof(TextBox));
                editStyle.Setters.Add(new Setter(TextBox.TextAlignmentProperty, System.Windows.TextAlignment.Center));
                EditingElementStyle = editStyle;
            }

            /// <summary>
            /// Runs each time a cell enters edit mode. It turns off the input method for the editor
            /// so typed characters arrive directly as text input, then attaches the digit filter
            /// before the base class prepares the cell.
            /// </summary>
            protected override object PrepareCellForEdit(System.Windows.FrameworkElement editingElement, System.Windows.RoutedEventArgs editingEventArgs)
            {
                var element = editingElement as TextBox;

                System.Windows.Input.InputMethod.SetIsInputMethodEnabled(element, false); // 언어변경 비활성화

                element.PreviewTextInput += OnPreviewTextInput;

                return base.PrepareCellForEdit(editingElement, editingEventArgs);
            }

            private void OnPreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
            {
                // Setting Handled stops the typed text from reaching the TextBox, so rejected
                // characters never appear.
                e.Handled = !AreAllValidNumericChars(e.Text);
            }

            /// <summary>
            /// Returns true when the text is exactly the culture's negative sign or consists only
            /// of digits. For example, "7" and "-" pass and "7a" fails, while an empty string
            /// passes because the loop never runs.
            /// </summary>
            private bool AreAllValidNumericChars(string str)
            {
                bool ret = true;

                int numChars = str.Length;
                if (System.Globalization.NumberFormatInfo.CurrentInfo.NegativeSign != str)
                {
                    for (int i = 0; i < numChars; i++)
                    {
                        System.Char c = str[i];
                        // The &= keeps the result false once any character fails, while the loop
                        // still checks the rest.
                        ret &= System.Char.IsDigit(c);
                    }
                }

                return ret;
            }
        }
    }
}
