/*
 * Edits the group list of a panel item. The groups are shown in a three-column DataGrid with a
 * number, a title and a format button, and the user can add and delete groups, open a format
 * dialog for one group, and see a thumbnail when hovering over a row's button. The constructor
 * only sets the button captions, and LoadData must be called after it: LoadData stores DrawData
 * and drawEditor, builds the group name input and then calls InitHeader. DataInfos mirrors
 * DrawData.Groups row for row, and each row's Tag points at the BD_PannelGroupInfo it shows. For
 * this reason add and delete always change both lists, and then Refresh renumbers the rows.
 */
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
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

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// User_BD_Pannel.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class User_BD_Pannel : UserControl
    {

        #region "Field"
        /// <summary>
        /// 그룹명
        /// </summary>
        public TextBoxEx GroupTitle = new TextBoxEx();

        /// <summary>
        /// 속성 정보
        /// </summary>
        ObservableCollection<DatagridViewInfo> DataInfos = new ObservableCollection<DatagridViewInfo>();
        /// <summary>
        /// 속성과 연결되는 데이터
        /// </summary>
        BD_Pannel DrawData = null;
        /// <summary>
        /// 에디터 클래스
        /// </summary>
        DrawEditor drawEditor;

        #endregion

        /// <summary>
        /// 생성자
        /// </summary>
        public User_BD_Pannel()
        {
            this.InitializeComponent();
            btnadd.Text = iasm.Module.GetAppResource("", "추가", "", "", "");
            btndelete.Text = iasm.Module.GetAppResource("", "삭제", "", "", "");
        }

        /// <summary>
        /// 초기 데이터를 읽는다.
        /// </summary>
        public void LoadData(BD_Pannel m_DrawData, DrawEditor m_drawEditor)
        {
            // These references have to be set before InitHeader runs, because InitHeader reads
            // DrawData.Groups. The format button and the tooltip also depend on drawEditor.
            DrawData = m_DrawData;
            drawEditor = m_drawEditor;

            //--------------------------------------------------
            //그룹

            //헤더
            sp.Children.Add(
                DrawEditorStyle.GroupCreate(
                iasm.Module.GetAppResource("", "그룹", "", "", ""),
                DrawEditorStyle.Style_SettingTitleSize,
                DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
                DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                1,
                new Thickness(0, 0, 0, 5)
                ));

            //그룹명
            sp.Children.Add(
                DrawEditorStyle.GroupitemCreate(
                    true, true,     
                    DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                    1,
                    DrawEditorStyle.Style_SettingTextboxLeftMargin,
                    new Thickness(5, 0, 0, 5),
                    new FrameworkElement[] { 
                        GroupTitle}
            ));

            #region 항목 명칭
            DrawEditorStyle.TextBoxExStyle(
                GroupTitle,
                iasm.Module.GetAppResource("", "명칭", "", "", ""),
                DrawEditorStyle.Style_SettingTextboxHeadWidth,
                sydetro.Type.InputMode.STRING,
                DrawEditorStyle.Style_SettingTextboxWidth);
            // Group names are aligned to the left in the input box.
            GroupTitle.ControllTextAlignment = System.Windows.TextAlignment.Left;
  
            #endregion

            //group
            InitHeader(DataInfos, dg);
        }

        private void InitHeader(ObservableCollection<DatagridViewInfo> items, DataGrid dg)
        {
            // Existing rows are dropped so the grid shows only the groups of the current DrawData.
            if (items.Count != 0) items.Clear();
            dg.Height = 150;
            dg.BorderBrush = new SolidColorBrush(DrawEditorStyle.Style_SettingMainBorder);

            DataGridTemplateColumn clm1 = new DataGridTemplateColumn();
            clm1.HeaderTemplate = CreateHeader(iasm.Module.GetAppResource("", "순서", "", "", ""));
            // The Number and Title bindings point at the DatagridViewInfo properties of the same
            // names. Those properties raise PropertyChanged, so renumbering shows up in the grid
            // straight away.
            clm1.CellTemplate = CreateDefault("Number");
            clm1.Width = new DataGridLength(40, DataGridLengthUnitType.Pixel);
            dg.Columns.Add(clm1);

            DataGridTemplateColumn clm2 = new DataGridTemplateColumn();
            clm2.HeaderTemplate = CreateHeader(iasm.Module.GetAppResource("", "명칭", "", "", ""));
            clm2.CellTemplate = CreateDefault("Title");
            clm2.Width = new DataGridLength(150, DataGridLengthUnitType.Pixel);
            dg.Columns.Add(clm2);

            DataGridTemplateColumn clm4 = new DataGridTemplateColumn();
            clm4.HeaderTemplate = CreateHeader(iasm.Module.GetAppResource("", "서식", "", "", ""));
            clm4.CellTemplate = CreateButtonBox();
            clm4.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);
            dg.Columns.Add(clm4);

            // Each model group becomes one row, in list order, so row index and group index match
            // until the user edits the list.
            for (int i = 0; i < DrawData.Groups.Count; i++)
            {
                items.Add(ConvertDatagridViewInfo(DrawData.Groups[i]));
            }
            // Rows are numbered before the grid is bound. A group list with three entries shows 1,
            // 2 and 3.
            Refresh(items);

            dg.SelectionMode = DataGridSelectionMode.Single;
            dg.SelectionUnit = DataGridSelectionUnit.FullRow;
            dg.HeadersVisibility = DataGridHeadersVisibility.Column;
            // The grid binds to the ObservableCollection, so later Add and Remove calls on
            // DataInfos update it without rebinding.
            dg.ItemsSource = items;
            dg.SelectionChanged += new SelectionChangedEventHandler(Txtexaddresslist_SelectionChanged);
            dg.MouseDoubleClick += new MouseButtonEventHandler(Txtexaddresslist_MouseDoubleClick);
            dg.Focus();
            dg.Focusable = true;

            // With no groups, nothing can be selected, so delete starts disabled. From then on
            // SelectionChanged decides its state.
            if (items.Count == 0) btndelete.IsEnabled = false;
        }

        /// <summary>
        /// Only Title is copied across. Number stays empty until Refresh runs, and Tag keeps a
        /// reference to the group so that delete and the format button can reach the model object.
        /// </summary>
        private DatagridViewInfo ConvertDatagridViewInfo(BD_PannelGroupInfo ValueData)
        {
            DatagridViewInfo m_dataInfo = new DatagridViewInfo();
            m_dataInfo.Title = ValueData.Title;
            m_dataInfo.Tag =ValueData;
            return m_dataInfo;
        }

        private void RefreshDatagridViewInfo(DatagridViewInfo ValueData)
        {
            // Tag must hold a BD_PannelGroupInfo. Otherwise the as cast returns null and reading
            // Title throws.
            BD_PannelGroupInfo m_dataInfo = (ValueData.Tag as BD_PannelGroupInfo);
            ValueData.Title = m_dataInfo.Title;
        }

        private void Txtexaddresslist_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

            DependencyObject dep = e.OriginalSource as DependencyObject;
            // The walk up the tree stops here when the double click did not land inside a data
            // cell.
            if (CheckHeaderClick(e, ref dep)) return;

            if (dg.SelectedCells.Count == 0) return;

            DataGridCellInfo info = dg.CurrentCell;
        }

        /// <summary>
        /// 추가
        /// </summary>
        private void btnadd_Click(object sender, RoutedEventArgs e)
        {
            // An empty name is refused before anything is checked or added.
            if (ExtensionString.IsNullOrEmpty(GroupTitle.Text))
            {
                //명칭을 입력 하세요.
                MessageBoxEx.Show(iasm.Module.GetAppResource("", "명칭을 입력 하세요.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            //중복된 이름을 체크
            var data = DrawData.Groups.Find((Check) => Check.Title.ToTrimLower() == GroupTitle.Text.ToTrimLower());
            if (data != null)
            {
                //같은 명칭이 존재 합니다.
                MessageBoxEx.Show(iasm.Module.GetAppResource("", "같은 명칭이 존재 합니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            BD_PannelGroupInfo groupInfo = new BD_PannelGroupInfo();
            // The title is stored as typed. Only the duplicate check uses the normalised form.
            groupInfo.Title = GroupTitle.Text;

            // A new group gets a graphics layer and fill setting if its constructor left them
            // null. The fill mode is then set to Color, which gives the format dialog and the
            // thumbnail a fill to work with.
            if (groupInfo.Image == null) groupInfo.Image = new BD_GraphicsLayer();
            if (groupInfo.Image.FigureFill == null) groupInfo.Image.FigureFill = new BD_FillSetting();
            groupInfo.Image.FigureFill.FillMode = BD_FillMode.Color;

            // The model list is updated first and the grid row second. Both must change together
            // to keep each row's Tag in step with Groups.
            DrawData.Groups.Add(groupInfo);

            DataInfos.Add(ConvertDatagridViewInfo(groupInfo));
            Refresh(DataInfos);
        }

        /// <summary>
        /// 삭제
        /// </summary>
        private void btndelete_Click(object sender, RoutedEventArgs e)
        {
            DataGridCellInfo info = dg.CurrentCell;
            // Nothing happens unless a row is selected, and the confirmation is shown only for a
            // selected row.
            if (dg.SelectedItem == null) return;

            // MessageBoxEx.Show returns a System.Windows.Forms.DialogResult, so the answer is
            // compared against that type and not against the WPF MessageBoxResult.
            if (MessageBoxEx.Show(iasm.Module.GetAppResource("", "삭제 하시겠습니까?", "", "", ""),
                MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                DatagridViewInfo SelectNumber = dg.SelectedItem as DatagridViewInfo;
                // The group is removed by reference through the row's Tag, so groups with similar
                // titles do not affect which one is deleted.
                DrawData.Groups.Remove(SelectNumber.Tag as BD_PannelGroupInfo);

                DataInfos.Remove(SelectNumber);
                // The remaining rows are renumbered. Deleting row 2 of 3 leaves rows numbered 1
                // and 2.
                Refresh(DataInfos);
            }
        }

        /// <summary>
        /// 해더를 생성한다.
        /// </summary>
        private DataTemplate CreateHeader(string Name)
        {
            // Builds a header template whose centered TextBlock shows the given name as fixed
            // text, with no binding.
            DataTemplate dTemplate = new DataTemplate();
            FrameworkElementFactory tblstFactory = new FrameworkElementFactory(typeof(TextBlock));
            tblstFactory.SetValue(TextBlock.TextProperty, Name);
            tblstFactory.SetValue(TextBlock.TextAlignmentProperty, System.Windows.TextAlignment.Center);
            tblstFactory.SetValue(Control.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch);
            tblstFactory.SetValue(Control.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Stretch);
            dTemplate.VisualTree = tblstFactory;
            return dTemplate;
        }

        /// <summary>
        /// 기본 Data UI를 생성한다.
        /// </summary>
        private DataTemplate CreateDefault(string BindingName)
        {
            DataTemplate dTemplate = new DataTemplate();
            FrameworkElementFactory tblstFactory = new FrameworkElementFactory(typeof(TextBlock));
            // The path is resolved against each row's item, so BindingName has to be a property of
            // DatagridViewInfo.
            Binding bindButton = new Binding(BindingName);
            tblstFactory.SetBinding(TextBlock.TextProperty, bindButton);
            //RemoveFocus-
            tblstFactory.SetValue(TextBlock.FocusVisualStyleProperty, null);
            tblstFactory.SetValue(TextBlock.TextAlignmentProperty, System.Windows.TextAlignment.Left);
            tblstFactory.SetValue(Control.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Stretch);
            tblstFactory.SetValue(Control.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch);
            tblstFactory.SetValue(TextBlock.MarginProperty, new Thickness(2, 3, 2, 3));
            dTemplate.VisualTree = tblstFactory;
            return dTemplate;
        }

        /// <summary>
        /// 색상 박스를 생성한다.
        /// </summary>
        private DataTemplate CreateColorBox(string BindingName)
        {
            DataTemplate dTemplate = new DataTemplate();
            FrameworkElementFactory tblstFactory = new FrameworkElementFactory(typeof(TextBlock));
            Binding bindButton = new Binding(BindingName);
            // Here the bound value feeds Background instead of Text, so the cell shows a colour
            // and no text.
            tblstFactory.SetBinding(TextBlock.BackgroundProperty, bindButton);
            //RemoveFocus-
            tblstFactory.SetValue(TextBlock.FocusVisualStyleProperty, null);
            tblstFactory.SetValue(TextBlock.TextAlignmentProperty, System.Windows.TextAlignment.Center);
            tblstFactory.SetValue(Control.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Stretch);
            tblstFactory.SetValue(Control.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch);
            tblstFactory.SetValue(TextBlock.MarginProperty, new Thickness(2));
            dTemplate.VisualTree = tblstFactory;
            return dTemplate;
        }

        private bool CheckHeaderClick(MouseButtonEventArgs e, ref DependencyObject dep)
        {
            // A click on a TextBlock counts as a cell click and is not treated as a header click.
            if (dep is TextBlock) return false;

            // Walks up the visual tree until it reaches a DataGridCell or runs out of parents. The
            // caller gets the last element reached through dep.
            while (dep != null && !(dep is DataGridCell))
            {
                dep = VisualTreeHelper.GetParent(dep);
            }
            // A true result means no cell was found above the clicked element, for example a click
            // on a column header or on empty grid space.
            if (!(dep is DataGridCell)) return true;
            return false;
        }

        /// <summary>
        /// 서식 버튼 UI를 생성한다.
        /// </summary>
        private DataTemplate CreateButtonBox()
        {
            DataTemplate dTemplate = new DataTemplate();
            FrameworkElementFactory Factory = new FrameworkElementFactory(typeof(Button));
            // Every row gets the same button with ".." as its content and a width of 30, so it
            // fits in the 50-pixel format column.
            Factory.SetValue(Button.ContentProperty, "..");
            Factory.SetValue(Button.WidthProperty, 30D);
            Factory.SetValue(Button.FocusVisualStyleProperty, null);
            Factory.SetValue(Button.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Stretch);
            Factory.SetValue(Button.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch);
            Factory.SetValue(Button.MarginProperty, new Thickness(1, 1, 1, 1));

            ToolTip toolTip = new ToolTip();
            // The thumbnail is built when the tooltip opens, so each hover draws the group in its
            // current state.
            toolTip.Opened += new RoutedEventHandler(ToolTip_Opened);
            toolTip.Closed += new RoutedEventHandler(ToolTip_Closed);
            Factory.SetValue(Button.ToolTipProperty, toolTip);

            // Passing true for handledEventsToo means Click still runs when something else has
            // already marked the click as handled.
            Factory.AddHandler(Button.ClickEvent, new RoutedEventHandler(Click), true);
            dTemplate.VisualTree = Factory;
            return dTemplate;
        }
        /// <summary>
        /// 서식 버튼 클릭
        /// </summary>
        private void Click(object sender, RoutedEventArgs e)
        {
            // The button's DataContext is the row item, and its Tag gives the group to edit.
            DatagridViewInfo item = ((FrameworkElement)sender).DataContext as DatagridViewInfo;
            // The editor struct is built from the group and a new, empty BD_DrawImage. This
            // matches how ToolTip_Opened builds its own struct for drawing.
            EditorCommStruct eCommStruct = drawEditor.CreateEditorCommStruct(item.Tag as BD_PannelGroupInfo, new BD_DrawImage());

            FrmSet frmsub = new FrmSet(drawEditor, eCommStruct);
            frmsub.isScript = true;
            // Change tracking is cleared before the dialog opens, so the struct starts the dialog
            // with no recorded changes.
            eCommStruct.ClearChanged();
            // The dialog is modal, so this handler waits until the user closes it.
            if (frmsub.ShowDialog() == false)
            {
                
            }
        }

        /// <summary>
        /// 도형 표시
        /// </summary>
        void ToolTip_Closed(object sender, RoutedEventArgs e)
        {

        }
        /// <summary>
        /// 도형 표시
        /// </summary>
        void ToolTip_Opened(object sender, RoutedEventArgs e)
        {
            // The opened tooltip is taken from OriginalSource. The row item is read from the
            // sender's DataContext.
            ToolTip toolTip = e.OriginalSource as ToolTip;
            DatagridViewInfo sel_item = ((FrameworkElement)sender).DataContext as DatagridViewInfo;

            DrawingVisual drawingVisual = new DrawingVisual();
            //shadow
            double shadowpixel = 5;
            double thumbnailWidth = 100;
            double thumbnailHeight = 100;
            using (DrawingContext drawingContext = drawingVisual.RenderOpen())
            {
                // The panel's own line thickness is set to 1 before drawing, and the value stays
                // set after the thumbnail is drawn.
                DrawData.GraphicLayer.FigureLine.LineThickness = 1;
                ItemPaintArgs pArg = new ItemPaintArgs(
                                    new GraphicData(drawEditor.LastDrawPanel.ScreenSize,
                                    drawEditor.LastDrawPanel.GetDrawPannel, 1, 1),
                                    drawingContext, BDEditorViewTypes.Thumbnailview, null);
                // The shadow margin is split across both sides. With 5 and 100 the drawing area
                // starts at 2.5,2.5 and measures 95 by 95.
                Rect ScaleRect = new Rect(shadowpixel / 2, shadowpixel / 2, thumbnailWidth - shadowpixel, thumbnailHeight - shadowpixel);

                EditorCommStruct ThumbnailInfo = drawEditor.CreateEditorCommStruct(sel_item.Tag as BD_PannelGroupInfo, new BD_DrawImage());

                BDEditorData EditorData = new BDEditorData();
                // The project is read from the last draw panel's "project" tag and passed to the
                // drawing routine along with the group.
                EditorData.Project = drawEditor.LastDrawPanel.GetTag("project") as BD_Project;

                // Drawing happens inside the using block, so the DrawingContext is closed and the
                // drawing is complete before it is read below.
                sydetro.Type.System_Drawing.BDALLDraw(pArg, ScaleRect, ThumbnailInfo, EditorData, false);
            }

            DrawingImage drawingImageSource = new DrawingImage(drawingVisual.Drawing);
            Image img = new Image();
            // Uniform stretch fits the drawing into the image box without changing its aspect
            // ratio.
            img.Stretch = Stretch.Uniform;
            img.Width = thumbnailWidth;
            img.Height = thumbnailHeight;
            img.Source = drawingImageSource;
            img.Height = drawingImageSource.Height;
            toolTip.Content = img;
        }

        /// <summary>
        /// Row model for the grid. Number and Title raise PropertyChanged so that bound cells
        /// refresh. Tag does not raise it and holds the BD_PannelGroupInfo the row stands for.
        /// </summary>
        private class DatagridViewInfo : INotifyPropertyChanged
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

            public string Title
            {
                get
                {
                    return _Title;
                }
                set
                {
                    _Title = value;
                    OnPropertyChanged("Title");
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            void OnPropertyChanged(string prop)
            {
                // The event is raised only when at least one handler is attached.
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
            private string _Number = "";
            private string _Title = "";
            public object Tag = null;
        }

        private void Txtexaddresslist_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Delete is enabled only while a row is selected. With single selection, clearing the
            // selection adds no items, which disables the button.
            if (e.AddedItems.Count < 1) btndelete.IsEnabled = false;
            else btndelete.IsEnabled = true;
        }

        private void Txtexaddresslist_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {

        }

        private void Txtexaddresslist_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
        }

        private void Refresh(ObservableCollection<DatagridViewInfo> items)
        {
            // Rows are numbered from 1 in collection order, as strings, and each item's
            // PropertyChanged updates its cell.
            int index = 1;
            foreach (var item in items)
            {
                item.Number = index.ToString();
                index++;
            }
        }

    }
}
