/*
 * Shows a project's bitmaps as rows in a grid-style list, with a thumbnail, key, name, type,
 * width, height and file size for each. The window opens in one of two tool types. In ViewMode it
 * lists every image, fills five count-and-size labels, and lets the user copy checked images or
 * convert them to a chosen format. In SelectMode it lists only the images of one fill mode, hides
 * the check boxes and the upper and lower grid rows, and needs a selected row before OK closes it
 * with a true dialog result. The constructor builds the column templates and the shared Children
 * collection; the export and check-all handlers later read and change that collection.
 */
using DevExpress.Xpf.Core;

using LibrarySolution;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool;
using sydetro.Wpf.Tool.UI;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmProjectImageTool.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmProjectImageTool : DXWindow
    {
        /// <summary>
        /// Project whose AllBitmap list feeds every row and every total, and whose paths give each
        /// image file's location; set once in the constructor.
        /// </summary>
        private ProjectData PData;

        /// <summary>
        /// Direct cast of the shared client main window: a null value stays null and chooses the
        /// extract-directory paths in the constructor, while an object of another type would throw
        /// when the form is created.
        /// </summary>
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        public enum ToolTypes
        {
            ViewMode = 0,
            SelectMode = 1,
        }

        /// <summary>
        /// Chosen once in the constructor; it decides which rows are listed, which buttons show and
        /// whether OK checks for a selection.
        /// </summary>
        ToolTypes ToolType = ToolTypes.ViewMode;

        private float GridLineThickness = 0.5f;//라인 두께
        private SolidColorBrush GridLineBrush = Brushes.Gray;//라인 색깔

        /// <summary>
        /// Row source bound to lst; the export, transform, check-all and SelectData code all walk
        /// this same collection.
        /// </summary>
        private ObservableCollection<ProjectImageInfo> Children = new ObservableCollection<ProjectImageInfo>();


        /// <summary>
        /// Row model for one bitmap: String1 to String6 hold the display text of the columns, Tag
        /// keeps the source BitmapData, and FilePath is the file that export and conversion read.
        /// </summary>
        public class ProjectImageInfo : INotifyPropertyChanged
        {
            private string _String1 = "";
            private string _String2 = "";
            private string _String3 = "";
            private string _String4 = "";
            private string _String5 = "";
            private string _String6 = "";
            public BitmapData Tag;

            private bool _isSelected;

            private ImageSource _headImage = null;
            public Visibility _VisIsChecked = Visibility.Visible;


            /// <summary>
            /// None of the String properties, HeadImage or VisIsChecked raise PropertyChanged, so a
            /// cell bound to them shows the value present when the row is built; only IsChecked and
            /// IsSelect notify later changes.
            /// </summary>
            public string String1
            {
                get { return _String1; }
                set { _String1 = value; }
            }

            public string String2
            {
                get { return _String2; }
                set { _String2 = value; }
            }

            public string String3
            {
                get { return _String3; }
                set { _String3 = value; }
            }

            public string String4
            {
                get { return _String4; }
                set { _String4 = value; }
            }

            public string String5
            {
                get { return _String5; }
                set { _String5 = value; }
            }

            public string String6
            {
                get { return _String6; }
                set { _String6 = value; }
            }

            public ImageSource HeadImage
            {
                get { return _headImage; }
                set { _headImage = value; }
            }

            public Visibility VisIsChecked
            {
                get { return _VisIsChecked; }
                set { _VisIsChecked = value; }
            }

            /// <summary>
            /// Nullable to match the CheckBox IsChecked binding; the export handlers count a row
            /// only when this is exactly true, so null and false are treated alike.
            /// </summary>
            public bool? IsChecked
            {
                get { return _IsChecked; }
                set { _IsChecked = value; OnPropertyChanged("IsChecked"); }
            }

            public bool IsSelect
            {
                get { return _isSelected; }
                set { _isSelected = value; OnPropertyChanged(nameof(IsSelect)); }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            void OnPropertyChanged(string prop)
            { if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(prop)); }

            private bool? _IsChecked = false;
            public string FilePath = "";
        }

        /// <summary>
        /// SelectedFillMode matters only in SelectMode; left at its default FillMode.None there,
        /// only bitmaps whose ImageType is None are listed.
        /// </summary>
        public FrmProjectImageTool(ProjectData m_PData, ToolTypes m_ToolType, FillMode SelectedFillMode = FillMode.None)
        {
            InitializeComponent();

            PData = m_PData;
            ToolType = m_ToolType;

            // Format choices for conversion: each entry's number equals the matching
            // TransImageFormat value, and the default text "0" selects jpg, which
            // btnTransExport_Click later casts back to the enum.
            if (ToolType == ToolTypes.ViewMode)
            {
                List<NameValue> TransImageFormats = new List<NameValue>();
                TransImageFormats.Add(new NameValue("JPG", (int)TransImageFormat.jpg));
                TransImageFormats.Add(new NameValue("GIF", (int)TransImageFormat.gif));
                TransImageFormats.Add(new NameValue("BMP", (int)TransImageFormat.bmp));
                TransImageFormats.Add(new NameValue("EMF", (int)TransImageFormat.emf));
                TransImageFormats.Add(new NameValue("ICO", (int)TransImageFormat.ico));
                TransImageFormats.Add(new NameValue("TIFF", (int)TransImageFormat.tiff));
                TransImageFormats.Add(new NameValue("WMF", (int)TransImageFormat.wmf));

                txtexTransType.ListData = TransImageFormats;
                txtexTransType.Text = ((int)TransImageFormat.jpg).ToString();
                Title = Module.GetAppResource("__SYS_1528", "프로젝트 이미지툴", "", "", "");
            }

            var template = new HierarchicalDataTemplate();
            template.ItemsSource = new Binding("Children");
            template.DataType = typeof(ProjectImageInfo);
            lst.ItemTemplate = template;

            // Binding the live ObservableCollection means each Children.Add below appears in the
            // list without resetting ItemsSource.
            lst.ItemsSource = Children;

            // Columns are appended in display order: the check-box and thumbnail column first,
            // then six text columns bound to String1 to String6.
            GridViewColumnCollection data = Resources["HeaderData"] as GridViewColumnCollection;
            data.Add(CreateCheckBox(new HeaderInfo(Module.GetAppResource("__SYS_1209", "선택", "", "", ""), 96, TextAlignment.Left,
                new Thickness(12, 5, 9, 4))));
            data.Add(CreateDefault(new HeaderInfo(Module.GetAppResource("__SYS_0017", "번호", "", "", ""), 79, TextAlignment.Center, new Thickness(5)), "String1"));
            data.Add(CreateDefault(new HeaderInfo(Module.GetAppResource("__SYS_0949", "파일명", "", "", ""), 181, TextAlignment.Center, new Thickness(5)), "String2"));
            data.Add(CreateDefault(new HeaderInfo(Module.GetAppResource("__SYS_0849", "종류", "", "", ""), 95, TextAlignment.Center, new Thickness(5)), "String3"));
            data.Add(CreateDefault(new HeaderInfo(Module.GetAppResource("__SYS_0402", "가로", "", "", ""), 95, TextAlignment.Center, new Thickness(5)), "String4"));
            data.Add(CreateDefault(new HeaderInfo(Module.GetAppResource("__SYS_0403", "세로", "", "", ""), 95, TextAlignment.Center, new Thickness(5)), "String5"));
            data.Add(CreateDefault(new HeaderInfo(Module.GetAppResource("__SYS_0567", "크기", "", "", ""), 95, TextAlignment.Center, new Thickness(5)), "String6"));

            string path = "";
            string partstemppath = "";
            // With a main window, image folders come from the project's own paths; without one,
            // they are built from the extract directory plus the IMAGE and PARTSTEMP subfolders.
            if (main != null)
            {
                path = PData.GetProjectPath().Path_Image;
                partstemppath = PData.GetProjectPath().Path_PartsTemp;
            }
            else
            {
                path = $"{PData.CommonSetting.Information.ProjectExtractDir}IMAGE\\";
                partstemppath = $"{PData.CommonSetting.Information.ProjectExtractDir}PARTSTEMP\\";
            }
            foreach (BitmapData data2 in PData.AllBitmap)
            {
                // In SelectMode a bitmap whose ImageType differs from SelectedFillMode is skipped,
                // so no row exists for it at all.
                if (ToolType == ToolTypes.SelectMode)
                {
                    if (data2.ImageType != SelectedFillMode)
                        continue;
                }
                ProjectImageInfo _info = new ProjectImageInfo();
                _info.Tag = data2;
                _info.String1 = data2.ImageKey.ToString();
                _info.String2 = sydetro.iasm.File.GetFileRealName(data2.RealImageFileName);
                // Thumbnails are loaded only when the file exists; a missing file, or a fill mode
                // with no case here, still gives a row, but with no image and, for an unmatched
                // mode, an empty FilePath.
                switch (data2.ImageType)
                {
                    case FillMode.PNG:
                    case FillMode.PNGCO:
                        _info.FilePath = path + ProjectDataFuncEx.ProjectIMGName(PData.AllBitmap, data2.ImageKey, data2.ImageType);
                        // The cache options passed ask for a fresh read that ignores any cached
                        // copy of this path and loads the pixels fully at creation time.
                        if (sydetro.iasm.File.FileExist(_info.FilePath, true))
                            _info.HeadImage = sydetro.ixsaFen.Picture.ImageBrushToPath(_info.FilePath, BitmapCreateOptions.IgnoreImageCache, BitmapCacheOption.OnLoad).ImageSource;
                        break;
                    case FillMode.VECTOR:
                        _info.FilePath = path + ProjectDataFuncEx.ProjectIMGName(PData.AllBitmap, data2.ImageKey, data2.ImageType);
                        if (sydetro.iasm.File.FileExist(_info.FilePath, true))
                        {
                            ImageBrush brush = new ImageBrush(sydetro.ixsaFen.Picture.EMFToBitmapSource(_info.FilePath));
                            _info.HeadImage = brush.ImageSource;
                        }
                        break;
                    case FillMode.GIF:
                        _info.FilePath = path + ProjectDataFuncEx.ProjectIMGName(PData.AllBitmap, data2.ImageKey, data2.ImageType);
                        if (sydetro.iasm.File.FileExist(_info.FilePath, true))
                            _info.HeadImage = sydetro.ixsaFen.Picture.ImageBrushToPath(_info.FilePath, BitmapCreateOptions.IgnoreImageCache, BitmapCacheOption.OnLoad).ImageSource;
                        break;
                    case FillMode.PART2:
                        // Part images get no visible check box and are skipped by the check-all
                        // handlers, so they can be exported only by being checked some other way.
                        _info.VisIsChecked = Visibility.Hidden;
                        _info.FilePath = partstemppath + ProjectDataFuncEx.ProjectIMGName(PData.AllBitmap, data2.ImageKey, data2.ImageType);
                        if (sydetro.iasm.File.FileExist(_info.FilePath, true))
                            _info.HeadImage = sydetro.ixsaFen.Picture.ImageBrushToPath(_info.FilePath, BitmapCreateOptions.IgnoreImageCache, BitmapCacheOption.OnLoad).ImageSource;
                        break;
                }
                // Keeps the text from index 9 on, dropping the first nine characters; a name
                // shorter than nine characters makes Substring throw ArgumentOutOfRangeException
                // and stops the constructor.
                _info.String3 = data2.ImageFileName.ToString().Substring(9);
                _info.String4 = data2.ImageWidth.ToString();
                _info.String5 = data2.ImageHeight.ToString();
                // The byte count is passed to FormatByte to build the text of the size column.
                _info.String6 = sydetro.iasm.Convert.FormatByte(data2.ImageFileSize);
                Children.Add(_info);
            }

            // The totals are computed over PData.AllBitmap, not Children, so they stay the same
            // whatever the list filter is.
            if (ToolType == ToolTypes.ViewMode)
            {
                ToTalCalCul();
                PNGCalcul();
                GifCalCul();
                VectorCalCul();
                PartCalCul();
                btnokay.Visibility = Visibility.Hidden;
                btncancel.Text = Module.GetAppResource("__SYS_1238", "닫기");
            }
            else
            {
                // SelectMode collapses the first and third grid rows to zero height and hides
                // every check box, leaving only single-row selection.
                maingrid.RowDefinitions[0].Height = new GridLength(0);
                maingrid.RowDefinitions[2].Height = new GridLength(0);
                foreach (ProjectImageInfo image in Children)
                    image.VisIsChecked = Visibility.Hidden;
                btncancel.Text = Module.GetAppResource("__SYS_0098", "취소", "", "", "");
            }
        }

        /// <summary>
        /// Walks Children in order and marks the first row whose ImageType and ImageKey both match,
        /// then stops; with no match nothing is changed and focus is not moved.
        /// </summary>
        public void SelectData(uint Key, FillMode ModeData)
        {
            foreach (ProjectImageInfo data in Children)
            {
                if (data.Tag.ImageType == ModeData)
                {
                    if (data.Tag.ImageKey == Key)
                    {
                        data.IsSelect = true;
                        lst.Focus();
                        lst.Focusable = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Sums ImageFileSize as ulong across all bitmaps; for example two files of 1,000 and 2,500
        /// bytes give a count of 2 and a size of 3,500 passed to FormatByte.
        /// </summary>
        void ToTalCalCul()
        {
            ulong size = 0;
            foreach (var data in PData.AllBitmap)
                size += data.ImageFileSize;
            lbl1.Content = Module.GetAppResource("__SYS_2264", "총 이미지 개수 및 크기 : ") + PData.AllBitmap.Count.ToString() + " / " + sydetro.iasm.Convert.FormatByte(size);
        }
        /// <summary>
        /// PNG and PNGCO are counted together; with no match the list is empty and the label shows
        /// 0 with a size of 0.
        /// </summary>
        void PNGCalcul()
        {
            List<BitmapData> targetData = PData.AllBitmap.FindAll(data => data.ImageType == FillMode.PNGCO || data.ImageType == FillMode.PNG);
            ulong size = 0;
            if (targetData.Count != 0)
            {
                foreach (var data in targetData)
                    size += data.ImageFileSize;
            }
            lbl2.Content = Module.GetAppResource("__SYS_2265", "PNG 이미지 개수 및 크기 : ") + targetData.Count.ToString() + " / " + sydetro.iasm.Convert.FormatByte(size);
        }
        /// <summary>
        /// Same sum as the PNG total, limited to VECTOR bitmaps and written to lbl3.
        /// </summary>
        void VectorCalCul()
        {
            List<BitmapData> targetData = PData.AllBitmap.FindAll(data => data.ImageType == FillMode.VECTOR);
            ulong size = 0;
            if (targetData.Count != 0)
            {
                foreach (var data in targetData)
                    size += data.ImageFileSize;
            }
            lbl3.Content = Module.GetAppResource("__SYS_2266", "벡터 이미지 개수 및 크기 : ") + targetData.Count.ToString() + " / " + sydetro.iasm.Convert.FormatByte(size);
        }
        /// <summary>
        /// Same sum limited to GIF bitmaps and written to lbl4.
        /// </summary>
        void GifCalCul()
        {
            List<BitmapData> targetData = PData.AllBitmap.FindAll(data => data.ImageType == FillMode.GIF);
            ulong size = 0;
            if (targetData.Count != 0)
            {
                foreach (var data in targetData)
                    size += data.ImageFileSize;
            }
            lbl4.Content = Module.GetAppResource("__SYS_2267", "GIF 이미지 개수 및 크기 : ") + targetData.Count.ToString() + " / " + sydetro.iasm.Convert.FormatByte(size);
        }
        /// <summary>
        /// Same sum limited to PART2 bitmaps and written to lbl5.
        /// </summary>
        void PartCalCul()
        {
            List<BitmapData> targetData = PData.AllBitmap.FindAll(data => data.ImageType == FillMode.PART2);
            ulong size = 0;
            if (targetData.Count != 0)
            {
                foreach (var data in targetData)
                    size += data.ImageFileSize;
            }
            lbl5.Content = Module.GetAppResource("__SYS_2268", "파츠 이미지 개수 및 크기 : ") + targetData.Count.ToString() + " / " + sydetro.iasm.Convert.FormatByte(size);
        }

        /// <summary>
        /// The cell is a RemoveParentMargin holding a Border, which holds a horizontal StackPanel
        /// with the check box first and then the 49 by 49 thumbnail; the header is a StackPanel of
        /// an optional select-all box and the column title.
        /// </summary>
        private GridViewColumn CreateCheckBox(HeaderInfo Headinfo)
        {
            GridViewColumn column = new GridViewColumn();
            DataTemplate dataTemplate = new DataTemplate();
            FrameworkElementFactory elementFactory = new FrameworkElementFactory(typeof(RemoveParentMargin));
            //원래 부모가 트리뷰가 가지고 있는 MArgin을 가지고 있어 없애줘야 한다.
            elementFactory.SetValue(VisibilityProperty, new Binding("VisibleOrder"));

            FrameworkElementFactory borderFactory = new FrameworkElementFactory(typeof(Border));
            //설정시 셀 라인이 보이
            borderFactory.SetValue(Border.BorderBrushProperty, GridLineBrush);
            // The lines are drawn only on the right and bottom edges, so neighbouring cells
            // together make one grid line of GridLineThickness instead of doubled lines.
            borderFactory.SetValue(Border.BorderThicknessProperty, new Thickness(0, 0, GridLineThickness, GridLineThickness));
            //호버 시 상속 반응
            borderFactory.SetValue(Border.BackgroundProperty, Brushes.Transparent);

            FrameworkElementFactory stackeyFactory = new FrameworkElementFactory(typeof(StackPanel));
            stackeyFactory.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            stackeyFactory.SetValue(MarginProperty, Headinfo.Margin);


            FrameworkElementFactory imageeyFactory = new FrameworkElementFactory(typeof(System.Windows.Controls.Image));
            // Fill stretch forces every thumbnail into the same 49 by 49 square, whatever the
            // image's own width and height.
            imageeyFactory.SetValue(WidthProperty, 49.0);
            imageeyFactory.SetValue(HeightProperty, 49.0);
            imageeyFactory.SetValue(System.Windows.Controls.Image.StretchProperty, System.Windows.Media.Stretch.Fill);
            imageeyFactory.SetValue(System.Windows.Controls.Image.VerticalAlignmentProperty, VerticalAlignment.Center);
            imageeyFactory.SetValue(System.Windows.Controls.Image.MarginProperty, new Thickness(0, 0, 0, 0));
            imageeyFactory.SetBinding(System.Windows.Controls.Image.SourceProperty, new Binding("HeadImage"));

            FrameworkElementFactory myTextBoxFactory = new FrameworkElementFactory(typeof(CheckBox));
            myTextBoxFactory.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsChecked"));
            myTextBoxFactory.SetValue(CheckBox.VerticalAlignmentProperty, VerticalAlignment.Center);
            // With focus disabled, clicking the box changes IsChecked without taking keyboard
            // focus from the list.
            myTextBoxFactory.SetValue(CheckBox.FocusableProperty, false);
            myTextBoxFactory.SetValue(CheckBox.MarginProperty, new Thickness(0, 0, 12, 0));
            myTextBoxFactory.SetValue(CheckBox.VisibilityProperty, new Binding("VisIsChecked"));
            stackeyFactory.AppendChild(myTextBoxFactory);

            stackeyFactory.AppendChild(imageeyFactory);
            StackPanel header = new StackPanel();
            header.Orientation = Orientation.Horizontal;
            // The select-all check box is added only when the header text is "Select" or
            // "선택". With the default resource text "선택", this column gets a select-all box.
            if (Headinfo.Name == "Select" || Headinfo.Name == "선택")
            {
                CheckBox cboximg = new CheckBox();
                cboximg.Name = "cbAllSelected";
                // The header box drives every non-part row through the Checked and Unchecked
                // handlers, which set IsChecked on each row.
                cboximg.Checked += cbAllSelected_Checked;
                cboximg.Unchecked += cbAllSelected_Unchecked;
                cboximg.Margin = new Thickness(6, 0, 12, 0);
                header.Children.Add(cboximg);
            }

            

            TextBlock t = new TextBlock();
            t.Text = Headinfo.Name;
            // The title width matches the thumbnail width, so the text sits above the image
            // column.
            t.Width = 49;
            t.TextAlignment = TextAlignment.Center;
            header.Children.Add(t);

            borderFactory.AppendChild(stackeyFactory);
            elementFactory.AppendChild(borderFactory);
            dataTemplate.VisualTree = elementFactory;
            column.CellTemplate = dataTemplate;
            column.Header = header;
            column.Width = Headinfo.WidthSize;
            return column;
        }



        /// <summary>
        /// Builds a text column whose cell TextBlock is bound to the named property, for example
        /// "String2" for the file-name column, with the same right and bottom cell lines as the
        /// check-box column.
        /// </summary>
        private GridViewColumn CreateDefault(HeaderInfo Headinfo, string BindingName)
        {
            GridViewColumn column = new GridViewColumn();
            FrameworkElementFactory factory = new FrameworkElementFactory(typeof(RemoveParentMargin));
            FrameworkElementFactory border = new FrameworkElementFactory(typeof(Border));
            border.SetValue(Border.BorderBrushProperty, GridLineBrush);
            border.SetValue(Border.BorderThicknessProperty, new Thickness(0, 0, GridLineThickness, GridLineThickness));
            DataTemplate dataTemplate = new DataTemplate();
            FrameworkElementFactory textF = new FrameworkElementFactory(typeof(TextBlock));
            textF.SetBinding(TextBlock.TextProperty, new Binding(BindingName));
            textF.SetValue(TextBlock.TextAlignmentProperty, Headinfo.Align);
            textF.SetValue(TextBlock.MarginProperty, Headinfo.Margin);
            textF.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Center);
            textF.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            border.AppendChild(textF);
            factory.AppendChild(border);
            dataTemplate.VisualTree = factory;

            column.CellTemplate = dataTemplate;
            // A plain string header, unlike the check-box column's StackPanel header.
            column.Header = Headinfo.Name;
            column.Width = Headinfo.WidthSize;
            return column;
        }

        /// <summary>
        /// Only SelectMode needs a highlighted row; in ViewMode this button is hidden, and if it
        /// were clicked it would close with a true result.
        /// </summary>
        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            if (ToolType == ToolTypes.SelectMode)
            {
                if (lst.SelectedItem == null)
                {
                    MessageBoxEx.Show(Module.GetAppResource("__SYS_2269", "선택한 이미지가 없습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
            }

            DialogResult = true;
            Close();
        }

        /// <summary>
        /// Closes with a false dialog result in both tool types.
        /// </summary>
        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private void cbAllSelected_Checked(object sender, RoutedEventArgs e)
        {
            foreach (ProjectImageInfo data in Children)
            {
                // PART2 rows are left as they are, matching their hidden check boxes.
                if (data.Tag.ImageType != FillMode.PART2)
                    data.IsChecked = true;
            }
        }

        private void cbAllSelected_Unchecked(object sender, RoutedEventArgs e)
        {
            foreach (ProjectImageInfo data in Children)
            {
                if (data.Tag.ImageType != FillMode.PART2)
                    data.IsChecked = false;
            }
        }

        private void btnExport_Click(object sender, MouseButtonEventArgs e)
        {
            // Nothing happens without at least one checked row; the folder dialog opens only after
            // this check.
            if (!Children.Any(data => data.IsChecked == true))
            {
                MessageBoxEx.Show(Module.GetAppResource("__SYS_2269", "선택한 이미지가 없습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            else
            {
                System.Windows.Forms.FolderBrowserDialog fd = new System.Windows.Forms.FolderBrowserDialog();
                fd.RootFolder = Environment.SpecialFolder.DesktopDirectory;
                fd.Description = "";
                if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Copies each checked row's file unchanged into the chosen folder under the
                    // file name taken from RealImageFileName.
                    foreach (var item in Children.Where(data => data.IsChecked == true))
                    {
                        string path = fd.SelectedPath + "\\" + sydetro.iasm.File.GetFileName(item.Tag.RealImageFileName);
                        sydetro.iasm.File.CopyFile(item.FilePath, path, true);
                    }
                }
            }
        }

        private void btnTransExport_Click(object sender, MouseButtonEventArgs e)
        {
            if (!Children.Any(data => data.IsChecked == true))
            {
                MessageBoxEx.Show(Module.GetAppResource("__SYS_2269", "선택한 이미지가 없습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            else if(Children.Any(data => data.Tag.ImageType == FillMode.VECTOR && data.IsChecked == true))
            {
                MessageBoxEx.Show(Module.GetAppResource("__SYS_2270", "벡터 이미지는 변환 할 수 없습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            else
            {
                System.Windows.Forms.FolderBrowserDialog fd = new System.Windows.Forms.FolderBrowserDialog();
                fd.RootFolder = Environment.SpecialFolder.DesktopDirectory;
                fd.Description = "";
                if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Converts the selected list value back to the enum, for example text "5"
                    // gives tiff, and its lower-case name becomes the new extension.
                    TransImageFormat Format = (TransImageFormat)sydetro.ExtensionString.ToInteger(txtexTransType.Text);
                    foreach (var item in Children.Where(data => data.IsChecked == true))
                    {
                        // The target name is the real file name plus the format extension, so a
                        // row named logo converted with jpg is written as logo.jpg in the chosen
                        // folder.
                        string path = fd.SelectedPath + "\\" + sydetro.iasm.File.GetFileRealName(item.Tag.RealImageFileName) + "." + Format.ToString().ToLower();
                        // An existing file with the target name is left untouched and that row is
                        // skipped without notice.
                        if (!sydetro.iasm.File.FileExist(path, true))
                        {
                            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(item.FilePath);
                            sydetro.iasm.Picture.SaveImage(path, bitmap);
                            // Disposing releases the GDI+ bitmap, which otherwise holds the source
                            // image file open until it is finalized.
                            bitmap.Dispose();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Each value matches the number stored for its entry in the format list built in the
        /// constructor, and each name in lower case is used as the file extension.
        /// </summary>
        private enum TransImageFormat
        {
            jpg = 0,
            gif = 1,
            bmp = 2,
            emf = 3,
            ico = 4,
            tiff = 5,
            wmf = 6
        }
    }
}
