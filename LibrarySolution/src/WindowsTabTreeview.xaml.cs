/*
 * Builds a two-group DevExpress NavBar from TabTreeItem data and reports the chosen item's Key
 * through TabItemSelectEvent; it also hosts a preview pane, a paging counter and position/size
 * fields. Load must run first, because SETControl and SETSelect only search the items it created.
 * A click and SETSelect both end in tritem_Click. That method clears the other group's selection,
 * shows IMG2 on the chosen item and IMG on all others, then raises the callback. The paging
 * buttons keep CurrentCount within 0..TotalCounter and report each change through
 * PreviewPosChangeEvent.
 */
using sydetro;
using sydetro.Wpf.Tool.UI;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace LibrarySolution
{
    /// <summary>
    /// WindowsTabTreeview.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class WindowsTabTreeview : UserControl
    {
        /// <summary>
        /// Flat list of every item Load created, from both groups, which SETControl scans. Load
        /// appends and never clears it, so a second Load keeps the earlier items here and in the
        /// groups.
        /// </summary>
        List<DevExpress.Xpf.NavBar.NavBarItem> TotalItem = new List<DevExpress.Xpf.NavBar.NavBarItem>();
        /// <summary>
        /// Receives the Key of the selected item, whether it came from a click, from Load's default
        /// selection or from SETSelect.
        /// </summary>
        public Action<int> TabItemSelectEvent = null;
        /// <summary>
        /// Receives the page index after it is clamped, or 0 when RefreshPos resets it.
        /// </summary>
        public Action<int> PreviewPosChangeEvent = null;

        public WindowsTabTreeview()
        {
            // The theme is set on the control before its XAML content is built. objPosSize is then
            // given the theme name "None", so it does not follow that theme.
            DevExpress.Xpf.Core.ThemeManager.SetTheme(this, DevExpress.Xpf.Core.Theme.FindTheme(Auto_Theme.ThemeName));

            InitializeComponent();
            DevExpress.Xpf.Core.ThemeManager.SetThemeName(objPosSize, "None");
        }

        public void Load(List<TabTreeItem> TabItems, int DefaultSelectedKey = 0)
        {
            // The animation option is read from configuration on each Load and applied to both
            // NavBars the same way.
            if (PROJECTDEFINE.ObjectCONFIG.VIewOption.UseAnimationTreeview)
            {
                NvDefault.View.AnimateGroupExpansion = true;
                NvExpander.View.AnimateGroupExpansion = true;
            }
            else
            {
                NvDefault.View.AnimateGroupExpansion = false;
                NvExpander.View.AnimateGroupExpansion = false;
            }

            foreach (TabTreeItem tr in TabItems)
            {
                DevExpress.Xpf.NavBar.NavBarItem item = new DevExpress.Xpf.NavBar.NavBarItem();

                // With large icons, a 24x24 image is docked above the text. Otherwise an 18x18
                // image is docked to the left of it.
                if (PROJECTDEFINE.ObjectCONFIG.VIewOption.isLargeIcon)
                {
                    item.ImageSettings = new DevExpress.Xpf.NavBar.ImageSettings();
                    item.ImageSettings.Width = 24;
                    item.ImageSettings.Height = 24;
                    item.ImageSettings.Stretch = Stretch.Fill;
                    item.ImageSettings.StretchDirection = StretchDirection.Both;
                    item.LayoutSettings = new DevExpress.Xpf.NavBar.LayoutSettings();
                    item.LayoutSettings.ImageDocking = Dock.Top;
                    item.LayoutSettings.ImageHorizontalAlignment = HorizontalAlignment.Center;
                    item.LayoutSettings.ImageVerticalAlignment = VerticalAlignment.Center;
                    item.LayoutSettings.TextHorizontalAlignment = HorizontalAlignment.Left;
                    item.LayoutSettings.TextVerticalAlignment = VerticalAlignment.Center;
                }
                else
                {
                    item.ImageSettings = new DevExpress.Xpf.NavBar.ImageSettings();
                    item.ImageSettings.Width = 18;
                    item.ImageSettings.Height = 18;
                    item.ImageSettings.Stretch = Stretch.Fill;
                    item.ImageSettings.StretchDirection = StretchDirection.Both;
                    item.LayoutSettings = new DevExpress.Xpf.NavBar.LayoutSettings();
                    item.LayoutSettings.ImageDocking = Dock.Left;
                    item.LayoutSettings.ImageHorizontalAlignment = HorizontalAlignment.Center;
                    item.LayoutSettings.ImageVerticalAlignment = VerticalAlignment.Center;
                    item.LayoutSettings.TextHorizontalAlignment = HorizontalAlignment.Left;
                    item.LayoutSettings.TextVerticalAlignment = VerticalAlignment.Center;
                }
                // The source TabTreeItem is kept in Tag. Every later lookup, key match and image
                // swap reads it back from there.
                item.ImageSource = tr.IMG;
                item.Content = tr.Text;
                item.Tag = tr;
                item.Click += tritem_Click;

                // The same isDefault flag later decides, in tritem_Click, which group counts as
                // active.
                if (tr.isDefault) gr_default.Items.Add(item);
                else gr_expander.Items.Add(item);

                TotalItem.Add(item);
            }

            // The default key is searched only in gr_default, so a key that lives in the expander
            // group is never found here.
            bool isSetDefault = false;
            for (int i = 0; i < gr_default.Items.Count; i++)
            {
                DevExpress.Xpf.NavBar.NavBarItem tr = gr_default.Items[i] as DevExpress.Xpf.NavBar.NavBarItem;
                if (tr == null) continue;
                TabTreeItem TI = tr.Tag as TabTreeItem;
                if (TI == null) continue;
                if (TI.Key.ToInteger() == DefaultSelectedKey)
                {
                    gr_default.SelectedItemIndex = i;
                    isSetDefault = true;
                    // Calling the click handler directly applies the selected image and raises
                    // TabItemSelectEvent, as a real click would.
                    tritem_Click(tr, null);
                    break;
                }
            }

            // The fallback only highlights index 0. It does not call tritem_Click, so no event
            // fires and images stay IMG. Example: DefaultSelectedKey 0 with keys 1, 2 and 3
            // highlights the first item silently.
            if (isSetDefault == false) gr_default.SelectedItemIndex = 0;
            gr_expander.SelectedItemIndex = -1;
            // A group left with no items is hidden.
            if (gr_default.Items.Count == 0) gr_default.IsVisible = false;
            if (gr_expander.Items.Count == 0) gr_expander.IsVisible = false;
        }

        /// <summary>
        /// Applies to every item whose Key matches, so duplicate keys all change together; a null
        /// Data is ignored. An item is visible only if IsVisble is true and UserAuth contains
        /// CurrentUserAuth. Example: IsVisble true but the current auth is not listed, so the item
        /// is hidden.
        /// </summary>
        public void SETControl(ReferenceStruct Data, int Key)
        {
            if (Data == null) return;
            foreach (DevExpress.Xpf.NavBar.NavBarItem item in TotalItem)
            {
                TabTreeItem TI = item.Tag as TabTreeItem;
                if (TI == null) continue;
                if (TI.Key == Key)
                {
                    if (Data.IsVisble) item.IsVisible = true;
                    else item.IsVisible = false;
                    if (Data.IsVisble)
                    {
                        if (Data.UserAuth.Contains(PROJECTDEFINE.ObjectCONFIG.CurrentUserAuth)) item.IsVisible = true;
                        else item.IsVisible = false;
                    }

                    if (Data.IsEnable) item.IsEnabled = true;
                    else item.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Searches gr_default first and falls back to gr_expander, and the first match wins. If no
        /// key matches, the selection, images and events all stay unchanged.
        /// </summary>
        public void SETSelect(int Key)
        {
            bool isSelected = false;
            for (int i = 0; i < gr_default.Items.Count; i++)
            {
                DevExpress.Xpf.NavBar.NavBarItem tr = gr_default.Items[i] as DevExpress.Xpf.NavBar.NavBarItem;
                if (tr == null) continue;
                TabTreeItem TI = tr.Tag as TabTreeItem;
                if (TI == null) continue;
                if (TI.Key.ToInteger() == Key)
                {
                    gr_default.SelectedItemIndex = i;
                    isSelected = true;
                    tritem_Click(tr, null);
                    break;
                }
            }

            if (isSelected == false)
            {
                for (int i = 0; i < gr_expander.Items.Count; i++)
                {
                    DevExpress.Xpf.NavBar.NavBarItem tr = gr_expander.Items[i] as DevExpress.Xpf.NavBar.NavBarItem;
                    if (tr == null) continue;
                    TabTreeItem TI = tr.Tag as TabTreeItem;
                    if (TI == null) continue;
                    if (TI.Key.ToInteger() == Key)
                    {
                        gr_expander.SelectedItemIndex = i;
                        isSelected = true;
                        tritem_Click(tr, null);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the selected item with IMG2 and every other item in the group with IMG. Every
        /// item's Tag is read as a TabTreeItem without a null check.
        /// </summary>
        void UpdateItemsImage(DevExpress.Xpf.NavBar.NavBarGroup group, DevExpress.Xpf.NavBar.NavBarItem selectedItem)
        {
            foreach (DevExpress.Xpf.NavBar.NavBarItem item in group.Items)
            {
                TabTreeItem TI = item.Tag as TabTreeItem;
                if (item == selectedItem)
                    item.ImageSource = TI.IMG2;
                else
                    item.ImageSource = TI.IMG;
            }
        }

        /// <summary>
        /// Puts the group that does not hold the selection back to the IMG image on every item.
        /// </summary>
        void InitItemsImage(DevExpress.Xpf.NavBar.NavBarGroup group)
        {
            foreach (DevExpress.Xpf.NavBar.NavBarItem item in group.Items)
            {
                TabTreeItem TI = item.Tag as TabTreeItem;
                item.ImageSource = TI.IMG;
            }
        }

        /// <summary>
        /// Clearing the other group's SelectedItemIndex keeps at most one item highlighted across
        /// both groups. The sender must be a NavBarItem whose Tag is a TabTreeItem.
        /// </summary>
        private void tritem_Click(object sender, EventArgs e)
        {
            DevExpress.Xpf.NavBar.NavBarItem tr = sender as DevExpress.Xpf.NavBar.NavBarItem;
            TabTreeItem TI = tr.Tag as TabTreeItem;
            if (TI.isDefault)
            {
                gr_expander.SelectedItemIndex = -1;
                UpdateItemsImage(gr_default, tr);
                InitItemsImage(gr_expander);
            }
            else
            {
                gr_default.SelectedItemIndex = -1;
                UpdateItemsImage(gr_expander, tr);
                InitItemsImage(gr_default);
            }

            if (TabItemSelectEvent != null) TabItemSelectEvent(TI.Key);
        }

        /// <summary>
        /// Write-only, and sets the header text of gr_default.
        /// </summary>
        public string DefaultName
        {
            set
            {
                gr_default.Header = value;
            }
        }

        /// <summary>
        /// Write-only, and sets the header text of gr_expander.
        /// </summary>
        public string Expandername
        {
            set
            {
                gr_expander.Header = value;
            }
        }

        /// <summary>
        /// Visibility and enabled state are copied to the whole default group. Data.Default is
        /// parsed with ToBool only when it is non-empty, so an empty value leaves the expanded
        /// state as it was.
        /// </summary>
        public void SETDefaultControl(ReferenceStruct Data)
        {
            if (Data == null) return;
            if (Data.IsVisble) gr_default.IsVisible = true;
            else gr_default.IsVisible = false;
            if (Data.IsEnable) gr_default.IsEnabled = true;
            else gr_default.IsEnabled = false;

            if (String.IsNullOrEmpty(Data.Default) == false)
            {
                if (Data.Default.ToBool())
                {
                    gr_default.IsExpanded = true;
                }
                else
                {
                    gr_default.IsExpanded = false;
                }
            }
        }

        /// <summary>
        /// Same rules as SETDefaultControl, applied to gr_expander.
        /// </summary>
        public void SETExpanderControl(ReferenceStruct Data)
        {
            if (Data == null) return;
            if (Data.IsVisble) gr_expander.IsVisible = true;
            else gr_expander.IsVisible = false;
            if (Data.IsEnable) gr_expander.IsEnabled = true;
            else gr_expander.IsEnabled = false;

            if (String.IsNullOrEmpty(Data.Default) == false)
            {
                if (Data.Default.ToBool()) gr_expander.IsExpanded = true;
                else gr_expander.IsExpanded = false;
            }
        }

        /// <summary>
        /// Collapses the whole position/size panel.
        /// </summary>
        public void HideObjectPositionAndSize()
        {
            objPosSize.Visibility = Visibility.Collapsed;
        }
        
        
        /// <summary>
        /// Hit-tests the group header at the pointer and toggles expansion by hand, depending on
        /// the visual that was hit. A Path hit returns without toggling. A Border with a child
        /// toggles. A childless Border toggles only when both top corner radii are 2. A Grid hit
        /// only writes a debug line. Any other visual toggles.
        /// </summary>
        private void NavBarGroup_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            var header = (DevExpress.Xpf.NavBar.NavBarGroupHeader)sender;
            var hitVisual = VisualTreeHelper.HitTest(header, e.GetPosition(header));

            if (hitVisual.VisualHit != null)
            {
                if (hitVisual.VisualHit.GetType() == typeof(System.Windows.Shapes.Path))
                {
                    return;
                }
                else if (hitVisual.VisualHit.GetType() == typeof(System.Windows.Controls.Border))
                {
                    System.Windows.Controls.Border tempBorder = (hitVisual.VisualHit as System.Windows.Controls.Border);
                    if (tempBorder.Child == null)
                    {
                        if (tempBorder.CornerRadius.TopLeft == 2 && tempBorder.CornerRadius.TopRight == 2)
                        {
                            var navBarGroup = header.DataContext as DevExpress.Xpf.NavBar.NavBarGroup;
                            navBarGroup.IsExpanded = !navBarGroup.IsExpanded;
                        }
                    }
                    else
                    {
                        var navBarGroup = header.DataContext as DevExpress.Xpf.NavBar.NavBarGroup;
                        navBarGroup.IsExpanded = !navBarGroup.IsExpanded;
                    }
                }
                else if (hitVisual.VisualHit.GetType() == typeof(System.Windows.Controls.Grid))
                {
                    System.Diagnostics.Debug.WriteLine(hitVisual.VisualHit.GetType());
                }
                else
                {
                    var navBarGroup = header.DataContext as DevExpress.Xpf.NavBar.NavBarGroup;
                    navBarGroup.IsExpanded = !navBarGroup.IsExpanded;
                }
            }
        }

        /// <summary>
        /// Only Single, Double and Multi hold distinct values; every other name is an alias of one
        /// of them. Preview therefore routes an alias by its value, e.g. LAMP equals Double and
        /// shows the two-canvas layout, while Mask equals Multi.
        /// </summary>
        public enum PreviewMode
        {
            Single,
            Double,
            Multi,
            Absolute = Single,
            All_Only_Image = Single,
            BMPRAWData = Single,
            Background = Single,
            Border = Single,
            DisplayItem = Single,
            DualChangeValue = Double,
            HalfRuler = Single,
            Image = Single,
            LAMP = Double,
            LowQuality = Single,
            MODE_SET = Single,
            Mask = Multi,
            MultiState = Multi,
            None = Single,
            Normal = Single,
            NormalPreview = Single,
            ONLYDRAG = Single,
            Object = Single,
            OnOff = Double,
            OnlyImage = Single,
            OnlyPreview = Single,
            ParentPreview = Multi,
            PotVisible = Single,
            Preview = Single,
            PreviewMode_DXPreview = Multi,
            PreviewOnly = Single,
            Preview_Control = Single,
            SIMULATION = Single,
            STAGE = Single,
            ShowAll = Multi,
            Swich = Multi,
            Switch = Double,
            Title = Single,
            Top = Multi,
            TwoView = Double,
            Type1 = Single,
            UC = Single,
            View = Single,
            XYPosition = Single,
            일반 = Single,
            Template = Single
        }

        /// <summary>
        /// Makes the matching panel visible and places the canvases into its borders.
        /// InvalidateVisual is then scheduled through BeginInvokeEx at Background dispatcher
        /// priority. Double mode calls InvalidateVisual on OFFData, so it needs a non-null second
        /// canvas. Panels shown by earlier calls are not hidden here.
        /// </summary>
        public void Preview(PreviewMode Type, Canvas ONData, Canvas OFFData = null)
        {
            switch (Type)
            {
                case PreviewMode.Single:
                    Single.Visibility = Visibility.Visible;
                    brSingle.Child = ONData;
                    
                    this.BeginInvokeEx(() => {
                        ONData.InvalidateVisual();
                    },System.Windows.Threading.DispatcherPriority.Background);
                    break;
                case PreviewMode.Double:
                    Double.Visibility = Visibility.Visible;
                    brDoubleON.Child = ONData;
                    brDoubleOFF.Child = OFFData;

                    this.BeginInvokeEx(() => {
                        ONData.InvalidateVisual();
                        OFFData.InvalidateVisual();
                    }, System.Windows.Threading.DispatcherPriority.Background);
                    break;
                case PreviewMode.Multi:
                    Multi.Visibility = Visibility.Visible;
                    brMulti.Child = ONData;

                    this.BeginInvokeEx(() => {
                        ONData.InvalidateVisual();
                    }, System.Windows.Threading.DispatcherPriority.Background);
                    break;
            }
        }

        /// <summary>
        /// The decrement may go below zero for a moment. RefreshPosUIUpdate clamps it before the
        /// event fires, so listeners only see a clamped index.
        /// </summary>
        private void Multi_Before_Click(object sender, RoutedEventArgs e)
        {
            CurrentCount--;
            RefreshPosUIUpdate();
            if (PreviewPosChangeEvent != null) PreviewPosChangeEvent(CurrentCount);
        }

        private void Multi_After_Click(object sender, RoutedEventArgs e)
        {
            CurrentCount++;
            RefreshPosUIUpdate();
            if (PreviewPosChangeEvent != null) PreviewPosChangeEvent(CurrentCount);
        }


        /// <summary>
        /// TotalCounter is an inclusive upper bound, so the index runs from 0 through TotalCounter.
        /// Example: a total of 3 allows indexes 0 to 3.
        /// </summary>
        int TotalCounter = 0;
        int CurrentCount = 0;

        /// <summary>
        /// An index past the new total is reset to 0 rather than clamped to the total, and the
        /// reset is reported. Example: CurrentCount 5 with Counter 3 becomes 0,
        /// PreviewPosChangeEvent(0) fires, and the label reads "0 / 3".
        /// </summary>
        public void RefreshPos(int Counter)
        {
            TotalCounter = Counter;
            if (CurrentCount > TotalCounter)
            {
                CurrentCount = 0;
                if (PreviewPosChangeEvent != null) PreviewPosChangeEvent(CurrentCount);
            }
            RefreshPosUIUpdate();
        }

        /// <summary>
        /// Clamps CurrentCount into range, disables the button at each end and writes the label.
        /// Example: TotalCounter 0 disables both buttons and shows "0 / 0".
        /// </summary>
        void RefreshPosUIUpdate()
        {
            if (CurrentCount <= 0)
            {
                CurrentCount = 0;
                Multi_Before.IsEnabled = false;
            }
            else Multi_Before.IsEnabled = true;

            if (CurrentCount >= TotalCounter)
            {
                CurrentCount = TotalCounter;
                Multi_After.IsEnabled = false;
            }
            else
            {
                Multi_After.IsEnabled = true;
            }

            Multi_Pos.Content = CurrentCount.ToString() + " / " + TotalCounter.ToString();
        }

        /// <summary>
        /// The upper bound comes from the display width and is set before the text is assigned.
        /// </summary>
        public void SetPointX(string str,int displayW)
        {
            xCoordinate.NumerUpDownMAX = displayW;
            xCoordinate.Text = str;
        }

        public double GetPointX()
        {
            return xCoordinate.Text.ToDouble();
        }

        /// <summary>
        /// The upper bound comes from the display height and is set before the text is assigned.
        /// </summary>
        public void SetPointY(string str, int displayH)
        {
            yCoordinate.NumerUpDownMAX = displayH;
            yCoordinate.Text = str;
        }

        public double GetPointY()
        {
            return yCoordinate.Text.ToDouble();
        }

        public void SetWidth(string str)
        {
            objWidth.Text = str;
        }
        public double GetWidth()
        {
            return objWidth.Text.ToDouble();
        }

        public void SetHeight(string str)
        {
            objHight.Text = str;
        }

        public double GetHeight()
        {
            return objHight.Text.ToDouble();
        }

        /// <summary>
        /// Collapsing the field hides it; GetWidth still reads its text.
        /// </summary>
        public void SetWidthInvisible()
        {
            objWidth.Visibility = Visibility.Collapsed;
        }

        public void SetHeightInvisible()
        {
            objHight.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The field stays visible, and GetPointX still returns its value.
        /// </summary>
        public void SetPointXdisable()
        {
            xCoordinate.IsEnabled = false;
        }

        public void SetPointYdisable()
        {
            yCoordinate.IsEnabled = false;
        }

        public void SetWidthdisable()
        {
            objWidth.IsEnabled = false;
        }

        public void SeHeightdisable()
        {
            objHight.IsEnabled = false;
        }
    }
}
