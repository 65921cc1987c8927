/*
 * Shows hierarchical rows in WPF, with grid-style columns. The first column holds the expander,
 * image, optional checkbox and name; the remaining columns hold plain text. SetData stores the
 * column definitions, the source TreeItem forest and callbacks, then DoInitalize builds every
 * column's cell template in code. It also converts each TreeItem recursively into a
 * TreeListViewItemInfo node and binds the roots to Tree. User selections and context-menu clicks
 * are forwarded to static callbacks, while the isForceSelect and isRightSelect flags keep
 * programmatic or right-click selections away from the left-click callback. Key-based methods walk
 * the node tree to check, select, expand, add or remove rows, and each node cascades its check
 * state down to its children and back up through its parents.
 */
using System;
using System.Collections.Generic;
using System.CodeDom;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using sydetro.Type;
using System.Reflection;

namespace sydetro.Wpf.Tool.UI
{
    /// <summary>
    /// Treelistview.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Treelistview : UserControl
    {
        /// <summary>
        /// These three delegates are static, so every Treelistview instance shares them and each
        /// SetData call replaces them for all instances; TreeListViewItemInfo.SetIsChecked invokes
        /// CheckBoxEvents directly.
        /// </summary>
        public static Action<TreeListViewItemInfo, bool?> CheckBoxEvents = null; //체크박스 체크시 부모 자식클래스 안을 보지 않고 해당 내 앞으로 있는 모든 쓰리즈 다오픈 시키기
        static Action<TreeListViewItemInfo> SelectItem;
        static Action<TreeListViewItemInfo> SelectItem_Right;

        /// <summary>
        /// Only wires the event handlers; nothing is shown until SetData is called, which builds
        /// the columns and rows.
        /// </summary>
        public Treelistview()
        {
            InitializeComponent();
            this.Loaded += Treelistview_Loaded;
            Tree.SelectedItemChanged += Tree_SelectedItemChanged;
            Tree.ContextMenuOpening += Tree_ContextMenuOpening;
        }
        /// <summary>
        /// Same wiring as the parameterless constructor, then SetData builds columns and rows
        /// immediately; the field initializers such as GridLineBrush have already run, so
        /// DoInitalize can use them here.
        /// </summary>
        public Treelistview(List<HeaderInfo> _HeaderInfos, List<TreeItem> _RealData, Action<TreeListViewItemInfo> _SelectItem, Action<TreeListViewItemInfo> _SelectItem_Right, bool _isCheckBox = true, Action<TreeListViewItemInfo, bool?> _CheckBoxEvent = null)
        {

            InitializeComponent();
            this.Loaded += Treelistview_Loaded;
            Tree.SelectedItemChanged += Tree_SelectedItemChanged;
            Tree.ContextMenuOpening += Tree_ContextMenuOpening;
            SetData(_HeaderInfos, _RealData, _SelectItem, _SelectItem_Right, _isCheckBox, _CheckBoxEvent);
        }

        bool isLoaded = false;
        /// <summary>
        /// WPF may raise Loaded more than once for the same control, so the flag lets only the
        /// first call through; the handler does nothing further.
        /// </summary>
        void Treelistview_Loaded(object sender, RoutedEventArgs e)
        {
            if (isLoaded) return;
            isLoaded = true;


        }
        #region Losd Data
        /// <summary>
        /// One entry per grid column, in display order; index 0 becomes the tree column with the
        /// expander, and DoInitalize pairs index i with BindingNames[i].
        /// </summary>
        private List<HeaderInfo> HeaderInfos = new List<HeaderInfo>(); //Grid의 컬럼 정보들
        /// <summary>
        /// Stores every argument, overwriting the shared static callbacks, and then rebuilds the
        /// templates, columns and rows through DoInitalize, so it must be called with all data at
        /// once.
        /// </summary>
        public void SetData(List<HeaderInfo> _HeaderInfos, List<TreeItem> _RealData, Action<TreeListViewItemInfo> _SelectItem, Action<TreeListViewItemInfo> _SelectItem_Right, bool _isCheckBox = true, Action<TreeListViewItemInfo, bool?> _CheckBoxEvent = null)
        {
            HeaderInfos = _HeaderInfos;

            RealData = _RealData;
            isCheckBox = _isCheckBox;
            CheckBoxEvents = _CheckBoxEvent;
            SelectItem = _SelectItem;
            SelectItem_Right = _SelectItem_Right;
            DoInitalize();
        }

        List<TreeItem> RealData = new List<TreeItem>();
        /// <summary>
        /// Decides whether the first column gets a CheckBox and what ConvertTreeListdata puts in
        /// isShowCheckBox; AllCheck and AllDisCheck do nothing while it is false.
        /// </summary>
        private bool isCheckBox = false;
        //내부 DataContext binding 문제로 dynamic하게 column 생성을 못해서 index별 미리 지정
        private string[] BindingNames = new string[] { "T1", "T2", "T3", "T4", "T5", "T6", "T7", "T8", "T9", "T10" };//데이터 바인딩에 쓰일 index 변수
        /// <summary>
        /// Builds the cell templates in code and then loads the rows. Column i binds its text to
        /// BindingNames[i], so HeaderInfos may hold at most ten entries, or the index runs past the
        /// array.
        /// </summary>
        public void DoInitalize()//DataGrid 헤더 텍스트 리스트 삽입
        {

            HierarchicalDataTemplate hierachicalMenuTemplate = new HierarchicalDataTemplate();  //데이터 할당


            // Nested rows come from each node's Children collection, which gives the tree its
            // depth.
            hierachicalMenuTemplate.ItemsSource = new Binding("Children");
            hierachicalMenuTemplate.DataType = typeof(TreeListViewItemInfo);
            Tree.ItemTemplate = hierachicalMenuTemplate;

            // The column collection is read from this control's resources; if "HeaderData" is
            // missing or has another type, the as-cast yields null and the first Add throws.
            GridViewColumnCollection dtCollection = this.Resources[@"HeaderData"] as GridViewColumnCollection;

            for (int i = 0; i < HeaderInfos.Count; i++) //데이터 할당
            {
                var HeaderInfo = HeaderInfos[i];
                // Only column 0 gets the expander, head image, checkbox and name; every other
                // column is a single bound TextBlock.
                if (i == 0)//Tree : 첫번쨰 컬럼만 확장버튼 할당
                {
                    GridViewColumn gridViewColumn = new GridViewColumn();

                    DataTemplate dataTemplate = new DataTemplate();
                    // The cell root's Visibility follows the node's VisibleOrder, so hiding a node
                    // hides its cells in this column.
                    var frm1 = new FrameworkElementFactory(typeof(RemoveParentMargin));
                    frm1.SetValue(VisibilityProperty, new Binding("VisibleOrder"));


                    var frm2 = new FrameworkElementFactory(typeof(Border));//선 보이게 
                    // Only the right and bottom edges are drawn, each GridLineThickness (0.5)
                    // wide, so neighbouring cells share single grid lines instead of doubled ones.
                    frm2.SetValue(Border.BorderBrushProperty, GridLineBrush);
                    frm2.SetValue(Border.BorderThicknessProperty, new Thickness(0, 0, GridLineThickness, GridLineThickness));
                    frm2.SetValue(Border.BackgroundProperty, Brushes.Transparent);
                    //Image 및 Name 설정위치
                    var frm3 = new FrameworkElementFactory(typeof(StackPanel));//두번째 컬럼 부터는 합쳐서
                    frm3.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
                    frm3.SetValue(FrameworkElement.MarginProperty, HeaderInfo.Margin);



                    // The toggle is named "Expander" so the DataTrigger below can target it;
                    // ClickMode.Press makes it react on mouse down.
                    var frm4 = new FrameworkElementFactory(typeof(ToggleButton));//1열에 확장버튼만 못가리는 현상 해결
                    frm4.Name = "Expander";
                    frm4.SetValue(FrameworkElement.StyleProperty, this.Resources["ExpandCollapseToggleStyle"]);
                    frm4.SetValue(ToggleButton.ClickModeProperty, ClickMode.Press); // checkbox가 time 안에 click이 안되어 추가//
                    // The left margin comes from the enclosing TreeListViewItem's Level through
                    // LevelToIndentConverter, so deeper rows start further right.
                    var binding = new Binding("Level");
                    binding.Converter = new LevelToIndentConverter();
                    binding.RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(TreeListViewItem), 1);
                    frm4.SetValue(FrameworkElement.MarginProperty, binding);

                    // IsChecked is bound to the enclosing TreeListViewItem's IsExpanded;
                    // ToggleButton.IsChecked binds two-way by default, so clicking the toggle
                    // expands or collapses the row and expanding from code updates the toggle.
                    var binding1 = new Binding();
                    binding1.Path = new PropertyPath(TreeViewItem.IsExpandedProperty.Name);
                    binding1.RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(TreeListViewItem), 1);
                    frm4.SetBinding(ToggleButton.IsCheckedProperty, binding1);


                    frm3.AppendChild(frm4);

                    // When AutoHideExpander is false, the toggle becomes Hidden rather than
                    // Collapsed, so it still takes up its space and the names of leaf rows line up
                    // with those of parent rows.
                    var HeadImageTrigger = new DataTrigger();
                    Binding HeadImagebindingData1 = new Binding("AutoHideExpander");
                    HeadImageTrigger.Binding = HeadImagebindingData1;
                    HeadImageTrigger.Value = false;
                    Setter HeadImagebindingData2 = new Setter();
                    HeadImagebindingData2.TargetName = "Expander";
                    HeadImagebindingData2.Value = Visibility.Hidden;
                    HeadImagebindingData2.Property = VisibilityProperty;
                    HeadImageTrigger.Setters.Add(HeadImagebindingData2);

                    dataTemplate.Triggers.Add(HeadImageTrigger);




                    // Fixed 18x18 image; its Visibility follows isVisHeadImage, which stays
                    // Collapsed until a HeadImage is assigned.
                    var frm5 = new FrameworkElementFactory(typeof(Image));
                    frm5.SetValue(WidthProperty, (double)18);
                    frm5.SetValue(HeightProperty, (double)18);
                    frm5.SetValue(Image.StretchProperty, Stretch.UniformToFill);
                    frm5.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
                    frm5.SetValue(MarginProperty, new Thickness(0, 0, 0, 0));
                    frm5.SetBinding(Image.SourceProperty, new Binding("HeadImage"));
                    frm5.SetBinding(Image.VisibilityProperty, new Binding("isVisHeadImage"));

                    // The checkbox is two-way bound to IsChecked, so clicking it runs SetIsChecked
                    // and its cascade; it is not focusable, so clicking it does not take keyboard
                    // focus.
                    var frm6 = new FrameworkElementFactory(typeof(CheckBox));

                    frm6.SetBinding(CheckBox.IsCheckedProperty, new Binding("IsChecked"));
                    frm6.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
                    frm6.SetValue(CheckBox.FocusableProperty, false);
                    frm6.SetValue(MarginProperty, new Thickness(2, 0, 0, 0));


                    // The first column shows T1, which ConvertTreeListdata fills with the item's
                    // TreeNameName.
                    var frm7 = new FrameworkElementFactory(typeof(TextBlock));
                    frm7.SetBinding(TextBlock.TextProperty, new Binding(BindingNames[i]));
                    frm7.SetValue(MarginProperty, new Thickness(2, 0, 0, 0));
                    frm7.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);



                    frm3.AppendChild(frm5);
                    // The order in the row is toggle, image, optional checkbox, then name.
                    if (isCheckBox)
                        frm3.AppendChild(frm6);
                    frm3.AppendChild(frm7);







                    frm2.AppendChild(frm3);
                    frm1.AppendChild(frm2);



                    dataTemplate.VisualTree = frm1;


                    gridViewColumn.CellTemplate = dataTemplate;
                    gridViewColumn.Header = HeaderInfo.Name;
                    // The first column is made 19 narrower than the requested WidthSize, while
                    // other columns use WidthSize as given.
                    gridViewColumn.Width = HeaderInfo.WidthSize - 19;
                    dtCollection.Add(gridViewColumn);


                }
                else
                {
                    GridViewColumn gridViewColumn = new GridViewColumn();

                    var frm1 = new FrameworkElementFactory(typeof(RemoveParentMargin));
                    frm1.SetValue(VisibilityProperty, new Binding("VisibleOrder"));



                    var frm2 = new FrameworkElementFactory(typeof(Border));//선 보이게
                    frm2.SetValue(Border.BorderBrushProperty, GridLineBrush);
                    frm2.SetValue(Border.BorderThicknessProperty, new Thickness(0, 0, GridLineThickness, GridLineThickness));


                    DataTemplate dataTemplate = new DataTemplate();


                    // For column i the text binds to T(i+1); for example, column 2 shows T3, which
                    // holds the item's Item[1].
                    var frm3 = new FrameworkElementFactory(typeof(TextBlock));
                    frm3.SetBinding(TextBlock.TextProperty, new Binding(BindingNames[i]));

                    frm3.SetValue(TextBlock.TextAlignmentProperty, HeaderInfo.Align);
                    frm3.SetValue(MarginProperty, HeaderInfo.Margin);
                    frm3.SetValue(VerticalAlignmentProperty, VerticalAlignment.Stretch);
                    frm3.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Stretch);



                    frm2.AppendChild(frm3);
                    frm1.AppendChild(frm2);

                    dataTemplate.VisualTree = frm1;
                    gridViewColumn.CellTemplate = dataTemplate;
                    gridViewColumn.Header = HeaderInfo.Name;
                    gridViewColumn.Width = HeaderInfo.WidthSize;
                    dtCollection.Add(gridViewColumn);
                }
            }


            // The old root nodes are dropped before rebuilding, so a second SetData does not leave
            // stale rows.
            if (Children.Count != 0)
                Children.Clear();
            // Each root TreeItem is converted together with its whole subtree; root nodes keep a
            // null Parent.
            foreach (var Data in RealData)//트리 형태의 데이터가 들어온다
            {
                TreeListViewItemInfo realdata = ConvertTreeListdata(Data);
                Children.Add(realdata);

            }
            // Children is an ObservableCollection, so later Add and Remove calls on it update the
            // visible roots without rebinding.
            Tree.ItemsSource = Children;





        }
        #endregion


        #region Mouse Action 
        /// <summary>
        /// Set before code selects a node, so the resulting SelectedItemChanged is swallowed
        /// instead of reaching the SelectItem callback; the handler resets it on the first event it
        /// consumes.
        /// </summary>
        bool isForceSelect = false;
        /// <summary>
        /// True only while Tree_ContextMenuOpening runs, so the selection that handler makes goes
        /// only to SelectItem_Right.
        /// </summary>
        bool isRightSelect = false;

        /// <summary>
        /// Forwards user selections to SelectItem. A pending isForceSelect consumes exactly one
        /// event, and events raised during a right-click are ignored.
        /// </summary>
        private void Tree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e) //Select Item Action
        {

            if (isForceSelect)
            {
                isForceSelect = false;
                return;
            }
            if (isRightSelect) return;

            {
                if (SelectItem != null)
                {
                    // NewValue is the bound node object; when the selection is cleared it is null,
                    // and that null is passed to the callback.
                    TreeListViewItemInfo data = (TreeListViewItemInfo)e.NewValue;
                    SelectItem(data);
                }


            }



        }
        /// <summary>
        /// Selects the row under the right-click and reports its node to SelectItem_Right; the
        /// selection it triggers is kept from SelectItem by isRightSelect.
        /// </summary>
        private void Tree_ContextMenuOpening(object sender, ContextMenuEventArgs e)//Right Select Mouse Action
        {
            isRightSelect = true;
            object data = e.OriginalSource;
            // The clicked element's DataContext is taken as the node; the as-cast gives null if it
            // is not a TreeListViewItemInfo.
            TreeListViewItemInfo getdatas = ExtensionObject.GetProperty(data, "DataContext") as TreeListViewItemInfo;
            var item = new TreeViewItem();
            var parent = VisualTreeHelper.GetParent(e.OriginalSource as UIElement) as UIElement;
            if (parent != null)
            {
                // Climbs the visual tree from the clicked element until the first TreeViewItem
                // container; if none is found, nothing is selected and no callback runs.
                while (parent != null && !(parent is TreeViewItem))
                {
                    parent = VisualTreeHelper.GetParent(parent) as UIElement;
                }
                if (parent != null)
                {
                    item = parent as TreeViewItem;
                    // Selecting here raises SelectedItemChanged synchronously while isRightSelect
                    // is still true, so the left-click callback is skipped.
                    item.IsSelected = true;
                    item.Focus();

                    if (SelectItem_Right != null)
                        SelectItem_Right(getdatas);

                }

            }
            // Cleared on every path through the handler, so later left-click selections are
            // reported again.
            isRightSelect = false;
        }
        #endregion


        #region DataConvert
        /// <summary>
        /// Recursively copies a TreeItem and its subtree into bindable nodes; the parent links are
        /// set when the child collection is assigned.
        /// </summary>
        private TreeListViewItemInfo ConvertTreeListdata(TreeItem Data)
        {
            TreeListViewItemInfo rtn = new TreeListViewItemInfo();
            rtn.Key = Data.Key;
            rtn.TreeNameName = Data.TreeNameName;
            if (isCheckBox)
                rtn.isShowCheckBox = Visibility.Visible;
            else
                rtn.isShowCheckBox = Visibility.Collapsed;

            // With no Imagepath, HeadImage stays null and isVisHeadImage stays Collapsed, so no
            // image slot is shown.
            if (Data.Imagepath != null)
                rtn.HeadImage = new BitmapImage(Data.Imagepath);
            // The name doubles as column 0's text.
            rtn.T1 = Data.TreeNameName;

            rtn.Tag = Data.Tag;
            rtn.TagData1 = Data.TagData1;
            rtn.TagData2 = Data.TagData2;
            rtn.TagData3 = Data.TagData3;
            rtn.TagData4 = Data.TagData4;
            rtn.TagData5 = Data.TagData5;
            rtn.VisibleOrder = Data.VisibleOrder;
            // Item[i] fills T(i+2), so Item ["a","b"] gives T2="a" and T3="b"; entries beyond
            // index 8 have no T slot and are dropped.
            for (int i = 0; i < Data.Item.Count; i++)
            {
                var _Item = Data.Item[i];



                if (i == 0)
                {
                    rtn.T2 = _Item;
                }
                else if (i == 1)
                {
                    rtn.T3 = _Item;
                }
                else if (i == 2)
                {
                    rtn.T4 = _Item;
                }
                else if (i == 3)
                {
                    rtn.T5 = _Item;
                }
                else if (i == 4)
                {
                    rtn.T6 = _Item;
                }
                else if (i == 5)
                {
                    rtn.T7 = _Item;
                }
                else if (i == 6)
                {
                    rtn.T8 = _Item;
                }
                else if (i == 7)
                {
                    rtn.T9 = _Item;
                }
                else if (i == 8)
                {
                    rtn.T10 = _Item;
                }


            }


            // When Children is null the node keeps its own empty collection, so the Children.Count
            // checks elsewhere do not meet a null.
            if (Data.Children != null)
            {
                ObservableCollection<TreeListViewItemInfo> _temp = new ObservableCollection<TreeListViewItemInfo>();

                foreach (TreeItem childitem in Data.Children)
                {
                    TreeListViewItemInfo activityCoinwith = ConvertTreeListdata(childitem);




                    _temp.Add(activityCoinwith);
                }
                // Assigning through the Children setter runs Initialize, which sets Parent on
                // every child; ParentExpander and the parent check updates rely on this link.
                rtn.Children = _temp;
            }

            return rtn;
        }

        /// <summary>
        /// Returns at most one string: the first non-null of T2 to T10. For example, with T2 null
        /// and T3 "x" the result is ["x"]; with all of them null it is empty.
        /// </summary>
        private static List<string> TreeListViewItemInfoStringConvert(TreeListViewItemInfo Data)
        {
            List<string> result = new List<string>();
            if (Data.T2 != null) result.Add(Data.T2);
            else if (Data.T3 != null) result.Add(Data.T3);
            else if (Data.T4 != null) result.Add(Data.T4);
            else if (Data.T5 != null) result.Add(Data.T5);
            else if (Data.T6 != null) result.Add(Data.T6);
            else if (Data.T7 != null) result.Add(Data.T7);
            else if (Data.T8 != null) result.Add(Data.T8);
            else if (Data.T9 != null) result.Add(Data.T9);
            else if (Data.T10 != null) result.Add(Data.T10);

            return result;
        }
        #endregion
        /// <summary>
        /// The root nodes bound to Tree.ItemsSource; every key search starts here.
        /// </summary>
        ObservableCollection<TreeListViewItemInfo> Children = new ObservableCollection<TreeListViewItemInfo>();

        #region initial data Action

        /// <summary>
        /// Collects nodes depth-first, parent before children; only IsChecked == true counts, so
        /// indeterminate (null) parents are left out while their checked children are included.
        /// </summary>
        public List<TreeListViewItemInfo> GetCheckedItem()
        {
            List<TreeListViewItemInfo> checked_Item = new List<TreeListViewItemInfo>();
            foreach (TreeListViewItemInfo data in Children)
            {
                GetSubCheckedItem(data, checked_Item);
            }
            return checked_Item;
        }
        private void GetSubCheckedItem(TreeListViewItemInfo Data, List<TreeListViewItemInfo> Keys)
        {
            if (Data.IsChecked == true)
                Keys.Add(Data);

            if (Data.Children != null)
            {
                foreach (TreeListViewItemInfo activityCoinwith in Data.Children)
                {

                    GetSubCheckedItem(activityCoinwith, Keys);
                }
            }
        }

        /// <summary>
        /// Same walk as GetCheckedItem, but returns the Key of each checked node instead of the
        /// node.
        /// </summary>
        public List<string> GetChecked()
        {
            List<string> checked_Item = new List<string>();
            foreach (TreeListViewItemInfo data in Children)
            {
                GetSubChecked(data, checked_Item);
            }
            return checked_Item;
        }
        private void GetSubChecked(TreeListViewItemInfo Data, List<string> Keys)
        {
            if (Data.IsChecked == true)
                Keys.Add(Data.Key);

            if (Data.Children != null)
            {
                foreach (TreeListViewItemInfo activityCoinwith in Data.Children)
                {

                    GetSubChecked(activityCoinwith, Keys);
                }
            }
        }

        /// <summary>
        /// Only the roots are set directly; each assignment goes through SetIsChecked, which
        /// carries the value down to every descendant.
        /// </summary>
        public void AllCheck()
        {
            if (!isCheckBox) return;
            foreach (TreeListViewItemInfo data in Children)
            {
                data.IsChecked = true;
            }

        }

        /// <summary>
        /// Clears every row by the same cascade as AllCheck, starting from the roots.
        /// </summary>
        public void AllDisCheck()
        {
            if (!isCheckBox) return;
            foreach (TreeListViewItemInfo data in Children)
            {
                data.IsChecked = false;
            }

        }
        #endregion


        #region Tree Control Action



        /// <summary>
        /// Finds the first node whose key matches, comparing both sides after ToTrimLower, then
        /// expands its ancestors, checks it together with its descendants and selects it.
        /// </summary>
        public void KeyCheck(string Key)
        {
            foreach (TreeListViewItemInfo data in Children)
            {
                if (data.Key.ToTrimLower() == Key.ToTrimLower())// 붙여씀 수정
                {
                    // Raised before IsSelect is set so the selection change that follows is not
                    // forwarded to SelectItem.
                    isForceSelect = true;
                    // Expanding the ancestors first makes sure the row is shown when it becomes
                    // selected.
                    ParentExpander(data);
                    data.IsChecked = true;
                    data.IsSelect = true;

                    break;
                }
                else
                {
                    // Descends only into roots with children; the search stops at the first root
                    // whose subtree reports a match.
                    if (data.Children.Count != 0)
                    {
                        if (FindKeyCheck(Key, data.Children))
                        {
                            break;
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Depth-first search below a root; the true it returns comes from a matching node at this
        /// level.
        /// </summary>
        private bool FindKeyCheck(string Key, ObservableCollection<TreeListViewItemInfo> items)
        {
            foreach (TreeListViewItemInfo data in items)
            {
                if (data.Key.ToTrimLower() == Key.ToTrimLower())
                {

                    isForceSelect = true;
                    ParentExpander(data);
                    data.IsChecked = true;
                    data.IsSelect = true;

                    return true;
                }
                else
                {
                    if (data.Children.Count != 0) FindKeyCheck(Key, data.Children);
                }
            }
            return false;
        }






        /// <summary>
        /// Like KeyCheck but only selects and reveals the matching node, leaving its check state as
        /// it is.
        /// </summary>
        public void FindKeyExpanded(string Key)
        {
            foreach (TreeListViewItemInfo data in Children)
            {

                if (data.Key.ToTrimLower() == Key.ToTrimLower())
                {

                    isForceSelect = true;

                    data.IsSelect = true;
                    ParentExpander(data);

                    break;
                }
                else
                {
                    if (data.Children.Count != 0)
                    {

                        if (FindKeydata(Key, data.Children))
                        {
                            break;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Recursive helper for FindKeyExpanded with the same match and return rule as
        /// FindKeyCheck.
        /// </summary>
        private bool FindKeydata(string Key, ObservableCollection<TreeListViewItemInfo> items)
        {

            foreach (TreeListViewItemInfo data in items)
            {
                if (data.Key.ToTrimLower() == Key.ToTrimLower())
                {
                    isForceSelect = true;
                    data.IsSelect = true;
                    ParentExpander(data);
                    return true;

                }
                else
                {
                    if (data.Children.Count != 0) FindKeydata(Key, data.Children);
                }
            }
            return false;
        }

        /// <summary>
        /// Walks up the Parent chain and sets IsExpanded on every ancestor; root nodes have no
        /// Parent, which ends the recursion.
        /// </summary>
        private void ParentExpander(TreeListViewItemInfo data)
        {
            if (data.Parent != null)
            {
                data.Parent.IsExpanded = true;
                ParentExpander(data.Parent);
            }


        }

        /// <summary>
        /// Converts the TreeItem once, then attaches it under the first node whose key matches and
        /// selects it; if no key matches, nothing is added.
        /// </summary>
        public void ItemAdd(string Key, TreeItem items)
        {

            // Only the inserted node receives Parent from Initialize; its own children get their
            // Parent when their collection is assigned during the conversion.
            TreeListViewItemInfo insertitem = ConvertTreeListdata(items);
            foreach (TreeListViewItemInfo data in Children)
            {
                if (data.Key.ToTrimLower() == Key.ToTrimLower())
                {

                    isForceSelect = true;
                    // Parent must be set by hand, because Children.Add does not run Initialize;
                    // without it, ParentExpander and the parent check updates would stop at this
                    // node.
                    insertitem.Parent = data;
                    data.Children.Add(insertitem);
                    ParentExpander(insertitem);
                    insertitem.IsSelect = true;
                    break;

                }
                else
                {
                    if (data.Children.Count != 0)
                    {

                        if (FindKeyItemAddSub(Key, insertitem, data.Children))
                        {
                            break;
                        }
                    }
                }
            }
        }

        private bool FindKeyItemAddSub(string Key, TreeListViewItemInfo insertitem, ObservableCollection<TreeListViewItemInfo> items)
        {
            foreach (TreeListViewItemInfo data in items)
            {
                if (data.Key.ToTrimLower() == Key.ToTrimLower())
                {
                    isForceSelect = true;
                    insertitem.Parent = data;
                    data.Children.Add(insertitem);
                    ParentExpander(insertitem);

                    insertitem.IsSelect = true;
                    return true;
                }
                else
                {
                    if (data.Children.Count != 0) FindKeyItemAddSub(Key, insertitem, data.Children);
                }
            }
            return false;
        }

        /// <summary>
        /// Removes the first node whose key matches. A node with a parent is removed from that
        /// parent, which is then expanded and selected; a root is removed from Children.
        /// </summary>
        public void ItemRemove(string Key)
        {
            foreach (TreeListViewItemInfo data in Children)
            {
                if (data.Key.ToTrimLower() == Key.ToTrimLower())
                {
                    if (data.Parent != null)
                    {
                        isForceSelect = true;
                        data.Parent.Children.Remove(data);
                        ParentExpander(data.Parent);
                        data.Parent.IsSelect = true;
                    }
                    else
                    {
                        // Only the selection change that removing a selected root row raises is
                        // skipped; the flag does not outlive the removal.
                        isForceSelect = true;
                        Children.Remove(data);
                        isForceSelect = false;
                    }
                    break;
                }
                else
                {
                    if (data.Children.Count != 0)
                    {
                        if (FindKeyItemRemove(Key, data.Children))
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recursive helper for ItemRemove; after removal the parent is expanded and selected, and
        /// true is returned only for a match at this level.
        /// </summary>
        private bool FindKeyItemRemove(string key, ObservableCollection<TreeListViewItemInfo> items)
        {

            foreach (TreeListViewItemInfo data in items)
            {
                if (data.Key.ToTrimLower() == key.ToTrimLower())
                {
                    isForceSelect = true;
                    // Nested nodes carry a Parent set by Initialize or ItemAdd, which is the
                    // collection the node is removed from.
                    if (data.Parent != null) data.Parent.Children.Remove(data);
                    ParentExpander(data.Parent);
                    data.Parent.IsSelect = true;
                    return true;


                }
                else
                {
                    if (data.Children.Count != 0) FindKeyItemRemove(key, data.Children);
                }


            }
            return false;
        }



        #endregion

        #region Style initial
        /// <summary>
        /// Used for the right and bottom border of every cell in DoInitalize.
        /// </summary>
        float GridLineThickness = 0.5f;
        SolidColorBrush GridLineBrush = Brushes.Gray;
        #endregion


    }

    /// <summary>
    /// Bindable row node: holds the column texts, image and visibility, a tri-state check value
    /// kept consistent with its children and parent, and selection and expansion state with change
    /// notification.
    /// </summary>
    public class TreeListViewItemInfo : INotifyPropertyChanged
    {
        #region Check Box


        TreeListViewItemInfo _parent = null;
        /// <summary>
        /// Points each child's parent link at this node and recurses, so a whole subtree is linked
        /// as soon as its collection is assigned.
        /// </summary>
        public void Initialize()
        {
            foreach (var data in _Sample)
            {
                data._parent = this;
                data.Initialize();
            }
        }
        public TreeListViewItemInfo Parent
        {
            get { return _parent; }
            set
            {
                _parent = value;
            }
        }


        #endregion


        /// <summary>
        /// Visibility derived from the control's checkbox setting when the node is converted.
        /// </summary>
        Visibility _isShowCheckBox = Visibility.Hidden;
        public Visibility isShowCheckBox
        {
            get { return _isShowCheckBox; }
            set { _isShowCheckBox = value; }
        }


        string _Key = "";
        public string Key
        {
            get { return _Key; }
            set
            {
                _Key = value;
            }
        }
        string _TreeNameName = "";
        public string TreeNameName
        {
            get { return _TreeNameName; }
            set
            {
                _TreeNameName = value;
            }
        }


        public object Tag;
        public object TagData1;
        public object TagData2;
        public object TagData3;
        public object TagData4;
        public object TagData5;



        /// <summary>
        /// Read-only: true when any descendant, at any depth, has VisibleOrder Visible. For
        /// example, a Collapsed child with a Visible grandchild still yields true. Nodes without
        /// children yield false, which hides the expander.
        /// </summary>
        bool _AutoHideExpander = false;
        public bool AutoHideExpander
        {
            get
            {

                if (Children.Count == 0)
                    _AutoHideExpander = false;
                else
                {
                    bool Result = false;
                    isVisble(Children, ref Result);
                    if (Result) _AutoHideExpander = true;
                    else _AutoHideExpander = false;
                }


                return _AutoHideExpander;
            }
        }

        /// <summary>
        /// Sets Result on the first Visible node found; it descends only into nodes that are not
        /// Visible, since a Visible node already settles the answer.
        /// </summary>
        private void isVisble(ObservableCollection<TreeListViewItemInfo> data, ref bool Result)
        {
            foreach (TreeListViewItemInfo datas in data)
            {
                if (datas.VisibleOrder == Visibility.Visible)
                {
                    Result = true;
                    break;
                }

                else
                {
                    if (datas.Children.Count != 0) isVisble(datas.Children, ref Result);
                }

            }

        }

        BitmapImage _headImage = null;
        /// <summary>
        /// Any assignment, even null, makes isVisHeadImage Visible; neither property raises change
        /// notification, so both must be set before the row is bound.
        /// </summary>
        public BitmapImage HeadImage
        {
            get { return _headImage; }
            set
            {
                _headImage = value;
                isVisHeadImage = Visibility.Visible;


            }
        }// Grid에 들어가는 대이터 바인딩

        Visibility _isVisHeadImage = Visibility.Collapsed;
        public Visibility isVisHeadImage
        {
            get { return _isVisHeadImage; }
            set { _isVisHeadImage = value; }
        }



        /// <summary>
        /// T1 to T10 are the cell texts matched by BindingNames; they raise no change notification,
        /// so values changed after binding are not shown until the row is rebuilt.
        /// </summary>
        string _t1 = null;
        public string T1
        {
            get { return _t1; }
            set
            {
                _t1 = value;
            }
        }// Grid에 들어가는 대이터 바인딩
        string _t2 = null;
        public string T2
        {
            get { return _t2; }
            set
            {
                _t2 = value;
            }
        }// Grid에 들어가는 대이터 바인딩

        string _t3 = null;
        public string T3
        {
            get { return _t3; }
            set
            {
                _t3 = value;
            }
        }// Grid에 들어가는 대이터 바인딩

        string _t4 = null;
        public string T4
        {
            get { return _t4; }
            set
            {
                _t4 = value;
            }
        }// Grid에 들어가는 대이터 바인딩

        string _t5 = null;
        public string T5
        {
            get { return _t5; }
            set
            {
                _t5 = value;
            }
        }// Grid에 들어가는 대이터 바인딩

        string _t6 = null;
        public string T6
        {
            get { return _t6; }
            set
            {
                _t6 = value;
            }
        }// Grid에 들어가는 대이터 바인딩

        string _t7 = null;
        public string T7
        {
            get { return _t7; }
            set
            {
                _t7 = value;
            }
        }// Grid에 들어가는 대이터 바인딩

        string _t8 = null;
        public string T8
        {
            get { return _t8; }
            set
            {
                _t8 = value;
            }
        }// Grid에 들어가는 대이터 바인딩

        string _t9 = null;
        public string T9
        {
            get { return _t9; }
            set
            {
                _t9 = value;
            }
        }// Grid에 들어가는 대이터 바인딩

        string _t10 = null;
        public string T10
        {
            get { return _t10; }
            set
            {
                _t10 = value;
            }
        }// Grid에 들어가는 대이터 바인딩

        bool? _IsChecked = false;
        /// <summary>
        /// Tri-state: true, false or null for a mixed set of children; assigning goes down to the
        /// children and up to the parent.
        /// </summary>
        public bool? IsChecked
        {
            get { return _IsChecked; }
            set { SetIsChecked(value, true, true); }
        }
        /// <summary>
        /// updateChildren pushes the value down and updateParent asks the parent to recompute, so
        /// the downward cascade passes false for updateParent and the upward pass passes false for
        /// updateChildren.
        /// </summary>
        private void SetIsChecked(bool? value, bool updateChildren, bool updateParent)
        {
            // Equal values return at once, which stops the recursion once no state changes.
            if (value == _IsChecked) return;

            _IsChecked = value;

            // A null value is never pushed down, because an indeterminate parent leaves each
            // child's own state untouched.
            if (updateChildren && _IsChecked.HasValue)
            {
                if (Children.Count != 0)
                {
                    foreach (var data in Children)
                    {
                        data.SetIsChecked(_IsChecked, true, false);
                        // Runs once per child and receives this node, not the child. With three
                        // leaf children, the callback fires for each child (from its own leaf
                        // branch) and three times for this node.
                        if (Treelistview.CheckBoxEvents != null) Treelistview.CheckBoxEvents(this, _IsChecked);
                    }
                }
                else
                {
                    // A node without children reports itself once.
                    if (Treelistview.CheckBoxEvents != null) Treelistview.CheckBoxEvents(this, _IsChecked);
                }

            }


            // The parent recomputes its state from all of its children after this one changes.
            if (updateParent && _parent != null) _parent.VerifyCheckState();


            OnPropertyChanged("IsChecked");
        }
        /// <summary>
        /// All children agreeing gives their common value, and any mismatch gives null. With no
        /// children the state is null. The result is applied without touching the children, and it
        /// continues upward.
        /// </summary>
        private void VerifyCheckState()
        {
            bool? state = null;
            for (int i = 0; i < _Sample.Count; ++i)
            {
                bool? current = _Sample[i].IsChecked;
                if (i == 0)
                    state = current;
                else if (state != current)
                {
                    state = null;
                    break;
                }
            }
            SetIsChecked(state, false, true);
        }



        bool _isSelected;

        /// <summary>
        /// Only a change raises notification; becoming true also stores this node in SelectedItem,
        /// and becoming false leaves SelectedItem as it is.
        /// </summary>
        public bool IsSelect
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    if (_isSelected) SelectedItem = this;
                    OnPropertyChanged("IsSelect");
                }
            }
        }
        /// <summary>
        /// Every assignment raises notification, even when the value is unchanged; ParentExpander
        /// sets it on ancestors.
        /// </summary>
        public bool IsExpanded
        {
            get { return _IsExpanded; }
            set
            {
                _IsExpanded = value;

                OnPropertyChanged("IsExpanded");
            }
        }
        bool _IsExpanded = false;
        object _selectedItem = null;
        /// <summary>
        /// Set only through IsSelect and holds at most this same node, never another one.
        /// </summary>
        public object SelectedItem
        {
            get { return _selectedItem; }
            private set
            {
                if (_selectedItem != value)
                {
                    _selectedItem = value;

                }
            }
        }







        public Visibility _VisibleOrder = Visibility.Visible;
        /// <summary>
        /// Bound to the Visibility of each cell's root and read by the parent's AutoHideExpander;
        /// notification is raised only on a real change.
        /// </summary>
        public Visibility VisibleOrder
        {
            get { return _VisibleOrder; }
            set
            {
                if (_VisibleOrder != value)
                {
                    _VisibleOrder = value;
                    OnPropertyChanged("VisibleOrder");
                }
            }
        }



        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Used by IsChecked, IsSelect, IsExpanded and VisibleOrder; the other properties do not
        /// notify.
        /// </summary>
        void OnPropertyChanged(string prop)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
        }







        ObservableCollection<TreeListViewItemInfo> _Sample = new ObservableCollection<TreeListViewItemInfo>();
        /// <summary>
        /// Assigning a new collection runs Initialize so that every node in it gets this node as
        /// Parent; items added to the collection later do not get a Parent this way.
        /// </summary>
        public ObservableCollection<TreeListViewItemInfo> Children
        {
            get { return _Sample; }
            set
            {
                _Sample = value;

                Initialize();
            }
        } //이건 계층구조 넣어줌
    }
}
