/*
 * Builds and manages the main window's menu controls. MakeMenu and MakeMenuCheckBox create or
 * reuse bar items, bind them to a MENUDATA record and register new ones with MainBarManager. The
 * AddRibbon*Link, AddBarButtonGroupLink and AddGroup methods then place links to those items into
 * named ribbon page groups, matching each item by a "bi" + key name. Every wired item sends
 * ViewModel.MenuLink itself as the command parameter, and GetMenuKey turns that control back into
 * its menu key. The enable and visibility helpers switch on the control's exact type, and the
 * toolbar handlers at the end turn zoom editor values into LastDrawPanel.ZoomPercent calls.
 */
using System;
using System.Collections.Generic;
using sydetro;
using sydetro.Wpf.Extension;
using System.IO.Ports;
using DevExpress.Mvvm;
using System.Windows;
using DevExpress.Xpf.Grid;
using Csv;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Controls;
using DevExpress.Xpf.NavBar;
using DevExpress.Xpf.Docking;
using System.Windows.Threading;
using ICSharpCode.AvalonEdit;
using sydetro.Wpf.MarkupExtensions;
using sydetro.Wpf;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Bars;
using System.Diagnostics.Eventing.Reader;
using DevExpress.Xpf.Ribbon;
using sydetro.Type;
using GraphicDrawingPannelLibrary;
using System.Net.Sockets;
using GarphicDrawingPannelLibrary;
using System.Windows.Forms;
using System.ComponentModel;

namespace ClientSolution
{
    public partial class MainWindow : DevExpress.Xpf.Ribbon.DXRibbonWindow, INotifyPropertyChanged
    {
        /// <summary>
        /// With a null item, a new BarButtonItem named "bi" + m_MenuID is created, given m_MenuDesc
        /// as its hint and added to MainBarManager.Items. A supplied item is not added again, and
        /// its hint is left alone. Content, glyphs and command are set in both cases. For example,
        /// m_MenuID "Open" gives "biOpen", the name the ribbon link methods later look up.
        /// </summary>
        public sydetro.Type.MENUDATA MakeMenu(string[] DeptData, string m_MenuID, string m_ImageID, bool m_SkipAuth, string m_MenuName, string m_MenuDesc = "", string m_DBTableName = "", string m_DBViewName = "", System.Object m_MenuItem = null, BarButtonItem item = null)
        {
            // The department list goes through EncodeTextArray, and the result is passed to
            // MakeMenuData as its auth check string.
            string CheckAuth = sydetro.iasm.Convert.EncodeTextArray(DeptData);

            sydetro.Type.MENUDATA md = MakeMenuData(CheckAuth, m_MenuID, m_ImageID, m_SkipAuth, m_MenuName, m_MenuDesc, m_DBTableName, m_DBViewName, m_MenuItem);
            // isAdd has to be captured before the null branch replaces item; after that branch
            // item is never null.
            bool isAdd = item==null?true:false;
            if (item == null)
            {
                item = new BarButtonItem();
                item.Name = "bi" + m_MenuID;
                item.Hint = m_MenuDesc;
            }
                item.Content = m_MenuName;
            // Both glyph sizes, 16 and 32 pixels, come from the same image id. An empty id keeps
            // whatever glyph the item already has.
            if (m_ImageID != "")
            {
                item.Glyph = sydetro.Wpf.MarkupExtensions.IMGME.GetTransformedBitmap(m_ImageID, 16);
                item.LargeGlyph = sydetro.Wpf.MarkupExtensions.IMGME.GetTransformedBitmap(m_ImageID, 32);

            }
            // The item passes itself as the command parameter, so the MenuLink handler gets the
            // control and can resolve its key through GetMenuKey.
            item.Command = ViewModel.MenuLink;
            item.CommandParameter = item;
            md.SourceItem = item;
            // md.MenuItem gathers every control tied to this record, and LinkNavBarItem adds
            // navigation items to the same list.
            md.MenuItem.Add(item);
            if (isAdd) MainBarManager.Items.Add(item);
            return md;
        }
       
        /// <summary>
        /// This is the check-item counterpart of MakeMenu, with the same reuse and registration
        /// rules. Two things differ: the caption comes from the record MakeMenuData returns, and
        /// m_MenuDesc has no default value.
        /// </summary>
        public sydetro.Type.MENUDATA MakeMenuCheckBox(string[] DeptData, string m_MenuID, string m_ImageID, bool m_SkipAuth, string m_MenuName, string m_MenuDesc, string m_DBTableName = "", string m_DBViewName = "", System.Object m_MenuItem = null, BarCheckItem item = null)
        {
            string CheckAuth = sydetro.iasm.Convert.EncodeTextArray(DeptData);



            sydetro.Type.MENUDATA md = MakeMenuData(CheckAuth, m_MenuID, m_ImageID, m_SkipAuth, m_MenuName, m_MenuDesc, m_DBTableName, m_DBViewName, m_MenuItem);
            bool isAdd = item == null ? true : false;
            if (item == null)
            {
                item = new BarCheckItem();
                item.Name = "bi" + m_MenuID;
                item.Hint = m_MenuDesc;
            }
            // The caption is md.MenuName from the built record, not the raw m_MenuName argument.
            item.Content = md.MenuName;
            if (m_ImageID != "")
            {
                item.Glyph = sydetro.Wpf.MarkupExtensions.IMGME.GetTransformedBitmap(m_ImageID, 16);
                item.LargeGlyph = sydetro.Wpf.MarkupExtensions.IMGME.GetTransformedBitmap(m_ImageID, 32);

            }
            item.Command = ViewModel.MenuLink;
            item.CommandParameter = item;
            md.SourceItem = item;
            md.MenuItem.Add(item); ;
            if (isAdd) MainBarManager.Items.Add(item);
            return md;
        }
        /// <summary>
        /// The type checks compare exact runtime types, so a subclass of a listed control matches
        /// no branch, and an unlisted type yields an empty key. A null parameter throws at GetType.
        /// A string parameter is taken as the key text itself.
        /// </summary>
        public string GetMenuKey(object parameter)
        {
            string mmKey = "";
            Type t = parameter.GetType();
            if (t == typeof(NavBarItem))
            {
                NavBarItem m = (NavBarItem)parameter;

                mmKey = m.Name;
            }
            else if (t == typeof(BarButtonItem))
            {
                BarButtonItem m = (BarButtonItem)parameter;
                mmKey = m.Name;

            }
            else if(t == typeof(string))
            {
                mmKey = parameter.ToString();
            }
            else if (t== typeof(BarCheckItem))
            {
                BarCheckItem m = (BarCheckItem)parameter;
                mmKey = m.Name;
            }
            else if (t == typeof(MenuItemEx))
            {
                MenuItemEx m = (MenuItemEx)parameter;
                mmKey = m.Name;

            }
            else if (t == typeof(System.Windows.Controls.MenuItem))
            {
                System.Windows.Controls.MenuItem m = (System.Windows.Controls.MenuItem)parameter;
                mmKey = m.Name;
            }
            // The prefixes are removed in a fixed order: "bi", then "tool_", then "context_". This
            // way ribbon names made as "bi" + id and toolbar or context menu names map back to the
            // same key; for example, "tool_Save" passes the "bi" step unchanged and becomes
            // "Save".
            mmKey = ExtensionString.RemoveLeft(ExtensionString.RemoveLeft(ExtensionString.RemoveLeft(mmKey, "bi"), "tool_"),"context_");
            return mmKey;
        }
        /// <summary>
        /// The same exact-type dispatch as GetMenuKey. Any other type, strings included, is
        /// silently ignored.
        /// </summary>
        public void MenuEnableExtension(System.Object parameter, bool menuEnabled)
        {
            Type t = parameter.GetType();
            if (t == typeof(NavBarItem))
            {
                NavBarItem m = (NavBarItem)parameter;

                m.IsEnabled = menuEnabled;
            }
            else if (t == typeof(BarButtonItem))
            {
                BarButtonItem m = (BarButtonItem)parameter;
                m.IsEnabled = menuEnabled;

            }
            else if (t == typeof(BarCheckItem))
            {
                BarCheckItem m = (BarCheckItem)parameter;
                m.IsEnabled = menuEnabled;
            }
            else if (t == typeof(MenuItemEx))
            {
                MenuItemEx m = (MenuItemEx)parameter;
                m.IsEnabled = menuEnabled;

            }
            else if (t == typeof(System.Windows.Controls.MenuItem))
            {
                System.Windows.Controls.MenuItem m = (System.Windows.Controls.MenuItem)parameter;
                m.IsEnabled = menuEnabled;
            }
        }
        /// <summary>
        /// Bar and navigation items are hidden through IsVisible. WPF menu items use
        /// Visibility.Collapsed, so hidden entries take no space in their menu. With isApplyEnable
        /// set to false, IsEnabled keeps its current value. This method is passed as the callback
        /// to SetMenuVisible in LinkNavBarItem.
        /// </summary>
        public void MenuVisibleExtension(System.Object parameter, bool menuVisible, bool menuEnable, bool isApplyEnable = true)
        {
            Type t = parameter.GetType();
            if (t == typeof(NavBarItem))
            {
                NavBarItem m = (NavBarItem)parameter;

                m.IsVisible = menuVisible;
                if (isApplyEnable) m.IsEnabled = menuEnable;
            }
            else if (t == typeof(BarButtonItem))
            {
                BarButtonItem m = (BarButtonItem)parameter;
                m.IsVisible = menuVisible;
                if (isApplyEnable) m.IsEnabled = menuEnable;

            }
            else if (t == typeof(BarCheckItem))
            {
                BarCheckItem m = (BarCheckItem)parameter;
                m.IsVisible = menuVisible;
                if (isApplyEnable) m.IsEnabled = menuEnable;
            }
            else if (t == typeof(MenuItemEx))
            {
                MenuItemEx m = (MenuItemEx)parameter;
                if (menuVisible)
                    m.Visibility = Visibility.Visible;
                else
                    m.Visibility = Visibility.Collapsed;

                if (isApplyEnable) m.IsEnabled = menuEnable;

            }
            else if (t == typeof(System.Windows.Controls.MenuItem))
            {
                System.Windows.Controls.MenuItem m = (System.Windows.Controls.MenuItem)parameter;
                if (menuVisible)
                    m.Visibility = Visibility.Visible;
                else
                    m.Visibility = Visibility.Collapsed;
                if (isApplyEnable) m.IsEnabled = menuEnable;
            }
        }
        /// <summary>
        /// Only the first group whose Name equals GroupKey is changed, and the loop returns there.
        /// If no group matches, the call does nothing.
        /// </summary>
        public void MenuGroupEnable(RibbonPage Control, string GroupKey, bool IsEnable)
        {
            for (int i = 0; i < Control.Groups.Count; i++)
            {
                if (Control.Groups[i].Name == GroupKey)
                {
                    Control.Groups[i].IsEnabled = IsEnable;
                    return;
                }
            }
        }
        /// <summary>
        /// Same lookup as MenuGroupEnable, applied to IsVisible instead of IsEnabled.
        /// </summary>
        public void MenuGroupVisible(RibbonPage Control, string GroupKey, bool isVible)
        {
            for (int i = 0; i < Control.Groups.Count; i++)
            {
                if (Control.Groups[i].Name == GroupKey)
                {
                    Control.Groups[i].IsVisible = isVible;
                    return;
                }
            }
        }
        /// <summary>
        /// Puts the shape selector back on its first entry and sets the object selector to -1,
        /// meaning no selection. It also switches MainArea to tabbed MDI.
        /// </summary>
        public void initFigureSelected()
        {
            ShapeMenuTool.SelectedItemIndex = 0;
            ObjectMenuTool.SelectedItemIndex =-1;
            MainArea.MDIStyle = MDIStyle.Tabbed;
        }

        /// <summary>
        /// Only "tool_" is stripped here, so navigation item names must be "tool_" + key.
        /// </summary>
        private void LinkNavBarItem(NavBarItem item, bool isVisible = true, bool isEnable = true)
        {
            string mmKey = ExtensionString.RemoveLeft(item.Name, "tool_");

            sydetro.Type.MENUDATA md = GetMenuData(mmKey);
            // If no record exists for the key, the item is still wired to the command but is not
            // added to any record's MenuItem list.
            if(md != null)md.MenuItem.Add(item);
            item.Command = ViewModel.MenuLink;
            item.CommandParameter = item;
            // The initial visible and enabled state is applied through SetMenuVisible, which is
            // handed MenuVisibleExtension as the per-control callback.
            this.SetMenuVisible(mmKey, isVisible, isEnable, MenuVisibleExtension);
        }
        /// <summary>
        /// Finds the page group named GroupKey, or appends a new one captioned GroupName, then adds
        /// a button link when isAdd is true. With isAdd set to false, the call only makes sure the
        /// group exists.
        /// </summary>
        private void AddRibbonButtonLink(RibbonPage Root, string GroupKey, string GroupName, string mmKey, bool isAdd = true, RibbonItemStyles categoryStyles = RibbonItemStyles.Default, string KeyGestureText ="")
        {

            bool isFind = false;
            RibbonPageGroup group = null;
            for (int i = 0; i < Root.Groups.Count; i++)
            {
                if (Root.Groups[i].Name == GroupKey)
                {
                    isFind = true;
                    group = Root.Groups[i];
                    break;
                }

            }
            if (!isFind)
            {
                group = new RibbonPageGroup();
                group.Name = GroupKey;
                group.Caption = GroupName;
                Root.Groups.Add(group);
            }
            if (isAdd)
            {
                BarButtonItemLink link = new BarButtonItemLink();

                // "bi" is removed before it is prepended, so passing "Open" or "biOpen" both link
                // to "biOpen". That name must match an item already registered with
                // MainBarManager.
                link.BarItemName = ("bi" + ExtensionString.RemoveLeft(mmKey, "bi"));
                link.RibbonStyle = categoryStyles;
                group.ItemLinks.Add(link);
            }
        }
        /// <summary>
        /// Same group lookup as AddRibbonButtonLink, but it adds a general BarItemLink, so it can
        /// point at any registered item type, such as a button group.
        /// </summary>
        private void AddRibbonItemLink(RibbonPage Root, string GroupKey, string GroupName, string mmKey, RibbonItemStyles btnstyle = RibbonItemStyles.Default, bool isAdd = true)
        {

            bool isFind = false;
            RibbonPageGroup group = null;
            for (int i = 0; i < Root.Groups.Count; i++)
            {
                if (Root.Groups[i].Name == GroupKey)
                {
                    isFind = true;
                    group = Root.Groups[i];
                    break;
                }

            }
            if (!isFind)
            {
                group = new RibbonPageGroup();
                group.Name = GroupKey;
                group.Caption = GroupName;
                Root.Groups.Add(group);
            }
            if (isAdd)
            {
                BarItemLink link = new BarItemLink();

                link.BarItemName = ("bi" + ExtensionString.RemoveLeft(mmKey, "bi"));
                link.RibbonStyle = btnstyle;
                group.ItemLinks.Add(link);
            }
        }
        /// <summary>
        /// This variant has no isAdd switch: it always adds a check link after finding or creating
        /// the group.
        /// </summary>
        private void AddRibbonCheckLink(RibbonPage Root, string GroupKey, string GroupName, string mmKey, RibbonItemStyles btnstyle = RibbonItemStyles.Default)
        {

            bool isFind = false;
            RibbonPageGroup group = null;
            for (int i = 0; i < Root.Groups.Count; i++)
            {
                if (Root.Groups[i].Name == GroupKey)
                {
                    isFind = true;
                    group = Root.Groups[i];
                    break;
                }

            }
            if (!isFind)
            {
                group = new RibbonPageGroup();
                group.Name = GroupKey;
                group.Caption = GroupName;
                Root.Groups.Add(group);
            }

            BarCheckItemLink link = new BarCheckItemLink();

            link.BarItemName = ("bi" + ExtensionString.RemoveLeft(mmKey, "bi"));
            link.RibbonStyle = btnstyle;
            group.ItemLinks.Add(link);

        }
        /// <summary>
        /// Builds a BarButtonGroup named "bi" + LinkKey that holds one large, top-aligned glyph
        /// link per key. The group is registered with MainBarManager so that AddGroup or
        /// AddRibbonItemLink can reference it by name.
        /// </summary>
        private void AddBarButtonGroupLink(string LinkKey, List<string> LinkKeys, RibbonItemStyles btnstyle = RibbonItemStyles.Default)
        {
            BarButtonGroup link = new BarButtonGroup();
            link.Name = "bi" + LinkKey;
            foreach (string key in LinkKeys)
            {
     
                BarItemLink ilink = new BarItemLink();
                // Unlike the ribbon link methods, this does not strip "bi" first, so LinkKeys must
                // hold bare ids.
                ilink.BarItemName = ("bi" + key);
                ilink.RibbonStyle = btnstyle;
                ilink.UserGlyphSize = DevExpress.Xpf.Bars.GlyphSize.Large;
                ilink.UserGlyphAlignment = System.Windows.Controls.Dock.Top;
                link.ItemLinks.Add(ilink);
            }

            MainBarManager.Items.Add(link);

        }
        /// <summary>
        /// Always creates a new button (MakeMenu gets no item and skip-auth false) and then links
        /// it into the group. Desc serves both as the item's hint and as the KeyGestureText
        /// argument.
        /// </summary>
        private void CreateRibbonButton(RibbonPage Root, string[] DeptData, string MenuImageName, string MenuName, string Key, string GroupKey, string GroupName, string Desc, RibbonItemStyles Type = RibbonItemStyles.Default, bool isAdd = true)
        {


            
           MakeMenu(DeptData, Key, MenuImageName, false, MenuName, Desc);
            AddRibbonButtonLink(Root, GroupKey, GroupName, Key, isAdd, Type, Desc);
        }
        #region 그래픽 개선 

        /// <summary>
        /// Unlike the other link methods, this one never creates a group: if GroupKey is not found
        /// on the page, nothing is added. LineData is the item key, with or without the "bi"
        /// prefix.
        /// </summary>
        private void AddGroup(RibbonPage Root,  string GroupKey, string LineData, RibbonItemStyles btnstyle = RibbonItemStyles.Default)
        {

            bool isFind = false;
            RibbonPageGroup group = null;
            for (int i = 0; i < Root.Groups.Count; i++)
            {
                if (Root.Groups[i].Name == GroupKey)
                {
                    isFind = true;
                    group = Root.Groups[i];
                    break;
                }

            }
            if (isFind)
            { 
                BarItemLink link = new BarItemLink();

                link.BarItemName = "bi" + ExtensionString.RemoveLeft(LineData, "bi");
                link.RibbonStyle = btnstyle;
                link.UserGlyphSize = DevExpress.Xpf.Bars.GlyphSize.Large;
                link.UserGlyphAlignment = System.Windows.Controls.Dock.Top;
                group.ItemLinks.Add(link);
            }
        }
        #endregion

        #region 툴바
       


        /// <summary>
        /// Input is ignored while ZoomChangedByDrawPanel is true. Otherwise the typed text loses
        /// its "%" sign before conversion, so "125%" becomes 125.
        /// </summary>
        private void biZoomPercentDirect_EditValueChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            if (ZoomChangedByDrawPanel) return;
           var m= sender as BarEditItem;

            // EditValue is read through ToString, so the editor must hold a value when this runs.
            var c =ExtensionString.ToDouble(m.EditValue.ToString().Replace("%", ""));
            if(LastDrawPanel != null)
             LastDrawPanel.ZoomPercent(c);
        }

        /// <summary>
        /// The track bar positions 0, 20, 40, 60, 80 and 100 map to zoom levels 50, 75, 100, 150,
        /// 200 and 400 percent. Any other value falls back to 100; for example, position 60 gives
        /// 150%.
        /// </summary>
        private void biTrackBarZoom_EditValueChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            var m = sender as BarEditItem;

            var c = ExtensionObject.ToDouble(m.EditValue);
            double c1 = 100;

            if (c == 0) c1 = 50;
            else if (c == 20) c1 = 75;
            else if(c == 40) c1 = 100;
            else if(c == 60) c1 = 150;
            else if(c == 80) c1 = 200;
            else if(c == 100) c1 = 400;
            else c1 = 100;

            // Without an active drawing panel, the computed zoom is discarded.
            if (LastDrawPanel != null)
                LastDrawPanel.ZoomPercent(c1);
        }
       
        #endregion

    }
}
