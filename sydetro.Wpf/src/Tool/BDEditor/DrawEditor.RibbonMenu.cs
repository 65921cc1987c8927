/*
 * Builds and manages the editor's ribbon commands. The CreateMenu methods make a ribbon control,
 * wire it to the shared Rbtn_Click, Rbtn_Checked or Itemrg_SelectionChanged handlers, record it by
 * key in Menuitems, and put it in a RibbonGroup that is created once per group key and cached in
 * MenuGroups. FireMenuButton and the ChangeMenu methods later find controls by that same key, in
 * Menuitems for ribbon controls and in Menuitems_item for tree items. They act on each control
 * according to its exact runtime type. The Icon location helpers build the image paths that
 * callers pass to these methods.
 */
using HelixToolkit.Wpf;
using sydetro.Wpf.Extension;
using System.Windows.Controls.Ribbon;
using System;
using System.Collections.Generic;
using System.IO;
using System.Printing;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;
using Xceed.Wpf.Toolkit;
using Orientation = System.Windows.Controls.Orientation;
using Path = System.IO.Path;

namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class DrawEditor : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Creates a ribbon button and adds it to the group for GroupInfo.GroupKey. The group is
        /// created and appended to Target only on the first call with that key. Later calls with
        /// the same key reuse the cached group whatever Target they pass, so a group's tab is fixed
        /// by the first control added to it.
        /// </summary>
        public void CreateMenuButton(RibbonTab Target, Menu_GroupInfo GroupInfo, string key, string Title, string LargeImageSource, string SmallImageSource = "", string ToolTipTitle = "", string ToolTipDescription = "")
        {
            RibbonButton newcmd = new RibbonButton();
            newcmd.FontFamily = new FontFamily("나눔고딕");
            newcmd.FontSize = 11;

            if(!Title.IsNullOrEmpty())
                newcmd.Label = Title;

            if (!LargeImageSource.IsNullOrEmpty())
            {
                // Each image is loaded only when iasm.File.FileExist returns true for its path, so
                // a missing icon leaves the button without that image. The other CreateMenu
                // methods below load images without this check.
                if (iasm.File.FileExist(LargeImageSource,true))
                    newcmd.LargeImageSource = new BitmapImage(new System.Uri(LargeImageSource, UriKind.RelativeOrAbsolute));
            }                

            if (!SmallImageSource.IsNullOrEmpty())
            {
                if (iasm.File.FileExist(SmallImageSource, true))
                    newcmd.SmallImageSource = new BitmapImage(new System.Uri(SmallImageSource, UriKind.RelativeOrAbsolute));
            }

            newcmd.ToolTipTitle = ToolTipTitle;
            newcmd.ToolTipDescription = ToolTipDescription;
            // All buttons made here and in CreateMenuCustomButton share the Rbtn_Click handler.
            newcmd.Click += Rbtn_Click;
            newcmd.Name = key;

            // When key is already registered, Menuitems keeps the first control and this one is
            // not recorded. FireMenuButton and the ChangeMenu methods will not reach it, although
            // it is still placed in its group below.
            if (Menuitems.ContainsKey(newcmd.Name))
            {
            }
            else
            {
                Menuitems.Add(newcmd.Name, newcmd);
            }

            if (MenuGroups.ContainsKey(GroupInfo.GroupKey))
            {
                var mg = MenuGroups[GroupInfo.GroupKey];
                mg.Items.Add(newcmd);
            }
            else
            {
                var mgnew = new RibbonGroup();
                mgnew.Name = GroupInfo.GroupKey;
                mgnew.Header = GroupInfo.GroupHeader;
                mgnew.Items.Add(newcmd);

                Target.Items.Add(mgnew);
                MenuGroups.Add(GroupInfo.GroupKey, mgnew);
            }
        }

        /// <summary>
        /// Builds and registers a button as CreateMenuButton does but places it in no group. The
        /// caller gets the button back and decides where it goes. Images are loaded without the
        /// existence check used there.
        /// </summary>
        public RibbonButton CreateMenuCustomButton(string key, string Title, string LargeImageSource, string SmallImageSource = "", string ToolTipTitle = "", string ToolTipDescription = "")
        {
            RibbonButton newcmd = new RibbonButton();
            newcmd.FontFamily = new FontFamily("나눔고딕");
            newcmd.FontSize = 11;

            if (!Title.IsNullOrEmpty())
                newcmd.Label = Title;

            if (!LargeImageSource.IsNullOrEmpty())
                newcmd.LargeImageSource = new BitmapImage(new System.Uri(LargeImageSource, UriKind.RelativeOrAbsolute));

            if (!SmallImageSource.IsNullOrEmpty())
                newcmd.SmallImageSource = new BitmapImage(new System.Uri(SmallImageSource, UriKind.RelativeOrAbsolute));

            newcmd.ToolTipTitle = ToolTipTitle;
            newcmd.ToolTipDescription = ToolTipDescription;
            newcmd.Click += Rbtn_Click;
            newcmd.Name = key;

            if (Menuitems.ContainsKey(newcmd.Name))
            {
            }
            else
            {
                Menuitems.Add(newcmd.Name, newcmd);
            }

            return newcmd;
        }

        /// <summary>
        /// Toggle version of CreateMenuButton. Checked and Unchecked both go to Rbtn_Checked, so
        /// the same handler sees both directions of every state change. Grouping and duplicate-key
        /// handling match CreateMenuButton.
        /// </summary>
        public void CreateMenuToggleButton(RibbonTab Target, Menu_GroupInfo GroupInfo, string key, string Title, string LargeImageSource, string SmallImageSource = "", string ToolTipTitle = "", string ToolTipDescription = "")
        {
            RibbonToggleButton newcmd = new RibbonToggleButton();
            newcmd.FontFamily = new FontFamily("나눔고딕");
            newcmd.FontSize = 11;

            if (!Title.IsNullOrEmpty())
                newcmd.Label = Title;

            if (!LargeImageSource.IsNullOrEmpty())
                newcmd.LargeImageSource = new BitmapImage(new System.Uri(LargeImageSource, UriKind.RelativeOrAbsolute));

            if (!SmallImageSource.IsNullOrEmpty())
                newcmd.SmallImageSource = new BitmapImage(new System.Uri(SmallImageSource, UriKind.RelativeOrAbsolute));

            newcmd.ToolTipTitle = ToolTipTitle;
            newcmd.ToolTipDescription = ToolTipDescription;
            newcmd.Checked += Rbtn_Checked;
            newcmd.Unchecked += Rbtn_Checked;
            newcmd.Name = key;

            if (Menuitems.ContainsKey(newcmd.Name))
            {
            }
            else
            {
                Menuitems.Add(newcmd.Name, newcmd);
            }

            if (MenuGroups.ContainsKey(GroupInfo.GroupKey))
            {
                var mg = MenuGroups[GroupInfo.GroupKey];
                mg.Items.Add(newcmd);
            }
            else
            {
                var mgnew = new RibbonGroup();
                mgnew.Name = GroupInfo.GroupKey;
                mgnew.Header = GroupInfo.GroupHeader;
                mgnew.Items.Add(newcmd);

                Target.Items.Add(mgnew);
                MenuGroups.Add(GroupInfo.GroupKey, mgnew);
            }
        }

        /// <summary>
        /// Same as CreateMenuToggleButton but with a RibbonCheckBox, which shares Rbtn_Checked with
        /// the toggle buttons.
        /// </summary>
        public void CreateMenuCheckBox(RibbonTab Target, Menu_GroupInfo GroupInfo, string key, string Title, string LargeImageSource, string SmallImageSource = "", string ToolTipTitle = "", string ToolTipDescription = "")
        {
            RibbonCheckBox newcmd = new RibbonCheckBox();
            newcmd.FontFamily = new FontFamily("나눔고딕");
            newcmd.FontSize = 11;

            if (!Title.IsNullOrEmpty())
                newcmd.Label = Title;

            if (!LargeImageSource.IsNullOrEmpty())
                newcmd.LargeImageSource = new BitmapImage(new System.Uri(LargeImageSource, UriKind.RelativeOrAbsolute));

            if (!SmallImageSource.IsNullOrEmpty())
                newcmd.SmallImageSource = new BitmapImage(new System.Uri(SmallImageSource, UriKind.RelativeOrAbsolute));

            newcmd.ToolTipTitle = ToolTipTitle;
            newcmd.ToolTipDescription = ToolTipDescription;
            newcmd.Checked += Rbtn_Checked;
            newcmd.Unchecked += Rbtn_Checked;
            newcmd.Name = key;

            if (Menuitems.ContainsKey(newcmd.Name))
            {
            }
            else
            {
                Menuitems.Add(newcmd.Name, newcmd);
            }

            if (MenuGroups.ContainsKey(GroupInfo.GroupKey))
            {
                var mg = MenuGroups[GroupInfo.GroupKey];
                mg.Items.Add(newcmd);
            }
            else
            {
                var mgnew = new RibbonGroup();
                mgnew.Name = GroupInfo.GroupKey;
                mgnew.Header = GroupInfo.GroupHeader;
                mgnew.Items.Add(newcmd);

                Target.Items.Add(mgnew);
                MenuGroups.Add(GroupInfo.GroupKey, mgnew);
            }
        }

        /// <summary>
        /// Builds a combo box whose drop-down holds one RibbonGallery with one category of Label
        /// items, one per string in items. SelectedIndex indexes the category's items directly, so
        /// it must be a valid index into items. An empty list or an out-of-range index throws
        /// there.
        /// </summary>
        public void CreateMenuComboBox(List<string> items, int SelectedIndex, RibbonTab Target, Menu_GroupInfo GroupInfo, string key, string Title, string LargeImageSource, string SmallImageSource = "", string ToolTipTitle = "", string ToolTipDescription = "")
        {
            RibbonComboBox newcmd = new RibbonComboBox();
            newcmd.FontFamily = new FontFamily("나눔고딕");
            newcmd.FontSize = 11;

            if (!Title.IsNullOrEmpty())
                newcmd.Label = Title;

            if (!LargeImageSource.IsNullOrEmpty())
                newcmd.LargeImageSource = new BitmapImage(new System.Uri(LargeImageSource, UriKind.RelativeOrAbsolute));

            if (!SmallImageSource.IsNullOrEmpty())
                newcmd.SmallImageSource = new BitmapImage(new System.Uri(SmallImageSource, UriKind.RelativeOrAbsolute));

            newcmd.ToolTipTitle = ToolTipTitle;
            newcmd.ToolTipDescription = ToolTipDescription;
            newcmd.Name = key;

            // The gallery gets the same Name as the combo box and carries the selection handler.
            // The combo box itself has no handler, and only the combo box is registered in
            // Menuitems.
            RibbonGallery itemrg = new RibbonGallery();
            itemrg.SelectionChanged += Itemrg_SelectionChanged;
            itemrg.Name = key;

            RibbonGalleryCategory rgc = new RibbonGalleryCategory();

            for (int i = 0; i < items.Count; i++)
            {
                System.Windows.Controls.Label menuItem = new System.Windows.Controls.Label();
                menuItem.Content = items[i];
                menuItem.Width = newcmd.Width;
                rgc.Items.Add(menuItem);
            }

            itemrg.Items.Add(rgc);

            // For example, items {"A","B","C"} with SelectedIndex 1 selects the Label showing "B".
            itemrg.SelectedItem = rgc.Items[SelectedIndex];
            newcmd.Items.Add(itemrg);

            if (Menuitems.ContainsKey(newcmd.Name))
            {
            }
            else
            {
                Menuitems.Add(newcmd.Name, newcmd);
            }

            if (MenuGroups.ContainsKey(GroupInfo.GroupKey))
            {
                var mg = MenuGroups[GroupInfo.GroupKey];
                mg.Items.Add(newcmd);
            }
            else
            {
                var mgnew = new RibbonGroup();
                mgnew.Name = GroupInfo.GroupKey;
                mgnew.Header = GroupInfo.GroupHeader;
                mgnew.Items.Add(newcmd);

                Target.Items.Add(mgnew);
                MenuGroups.Add(GroupInfo.GroupKey, mgnew);
            }
        }

        /// <summary>
        /// Simulates use of a registered control by key, and unknown keys are ignored. Types are
        /// compared with GetType() ==, so only these exact classes are matched, not subclasses of
        /// them.
        /// </summary>
        public void FireMenuButton(string key)
        {
            if (Menuitems.ContainsKey(key))
            {
                object obj = Menuitems[key];
                if (obj.GetType() == typeof(RibbonButton))
                {
                    RibbonButton newcmd = (RibbonButton)obj;
                    // Raising ClickEvent on the button reaches Rbtn_Click the same way a user
                    // click does.
                    newcmd.RaiseEvent(new RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));

                }
                else if (obj.GetType() == typeof(RibbonCheckBox))
                {
                    RibbonCheckBox newcmd = (RibbonCheckBox)obj;
                    // Only the Checked routed event is raised, which reaches Rbtn_Checked.
                    // IsChecked itself is left unchanged.
                    newcmd.RaiseEvent(new RoutedEventArgs(System.Windows.Controls.Primitives.ToggleButton.CheckedEvent));

                }
                else if (obj.GetType() == typeof(RibbonComboBox))
                {
                    RibbonComboBox newcmd = (RibbonComboBox)obj;
                }
                else if (obj.GetType() == typeof(RibbonToggleButton))
                {
                    RibbonToggleButton newcmd = (RibbonToggleButton)obj;
                    // Flipping IsChecked raises Checked or Unchecked through the handlers wired
                    // at creation, so no event is raised here.
                    newcmd.IsChecked = !newcmd.IsChecked;
                }
                else if (obj.GetType() == typeof(MenuItemEx))
                {
                    MenuItemEx newcmd = (MenuItemEx)obj;
                }
            }
        }

        /// <summary>
        /// Swaps the images of a registered RibbonButton and the icon of a tree item with the same
        /// key. A key present in both dictionaries updates both. An empty path leaves that image as
        /// it was, and other ribbon control types are not changed.
        /// </summary>
        public void ChangeMenuImage(string key, string LargeImageSource, string SmallImageSource)
        {
            if (Menuitems.ContainsKey(key))
            {
                object obj = Menuitems[key];
                if (obj.GetType() == typeof(RibbonButton))
                {
                    RibbonButton newcmd = (RibbonButton)obj;
                    if (!LargeImageSource.IsNullOrEmpty())
                        newcmd.LargeImageSource = new BitmapImage(new System.Uri(LargeImageSource, UriKind.RelativeOrAbsolute));

                    if (!SmallImageSource.IsNullOrEmpty())
                        newcmd.SmallImageSource = new BitmapImage(new System.Uri(SmallImageSource, UriKind.RelativeOrAbsolute));

                }
            }
            if (Menuitems_item.ContainsKey(key))
            {
                object obj = Menuitems_item[key];
                if (obj.GetType() == typeof(TreeViewWithIcons))
                {
                    TreeViewWithIcons newcmd = (TreeViewWithIcons)obj;
                    // Tree items have a single icon, taken from LargeImageSource. SmallImageSource
                    // is not used for them.
                    if (!LargeImageSource.IsNullOrEmpty())
                        newcmd.Icon = new BitmapImage(new System.Uri(LargeImageSource, UriKind.RelativeOrAbsolute));

                }
            }
        }

        /// <summary>
        /// Sets IsEnabled on the control under key in Menuitems and on the tree item under the same
        /// key in Menuitems_item, if either exists. Keys or types that do not match are ignored.
        /// </summary>
        public void ChangeMenuEnable(string key, bool isEnable)
        {
            if (Menuitems.ContainsKey(key))
            {
                object obj = Menuitems[key];
                if (obj.GetType() == typeof(RibbonButton))
                {
                    RibbonButton cmd = (RibbonButton)obj;
                    cmd.IsEnabled = isEnable;
                }
                else if (obj.GetType() == typeof(RibbonCheckBox))
                {
                    RibbonCheckBox cmd = (RibbonCheckBox)obj;
                    cmd.IsEnabled = isEnable;
                }
                else if (obj.GetType() == typeof(RibbonComboBox))
                {
                    RibbonComboBox cmd = (RibbonComboBox)obj;
                    cmd.IsEnabled = isEnable;
                }
                else if (obj.GetType() == typeof(RibbonToggleButton))
                {
                    RibbonToggleButton cmd = (RibbonToggleButton)obj;
                    cmd.IsEnabled = isEnable;
                }
                else if (obj.GetType() == typeof(MenuItemEx))
                {
                    MenuItemEx cmd = (MenuItemEx)obj;
                    cmd.IsEnabled = isEnable;
                }
            }

            if (Menuitems_item.ContainsKey(key))
            {
                object obj = Menuitems_item[key];
                if (obj.GetType() == typeof(TreeViewWithIcons))
                {
                    TreeViewWithIcons newcmd = (TreeViewWithIcons)obj;
                    newcmd.IsEnabled = isEnable;
                }
            }
        }

        /// <summary>
        /// Uses the same lookup as ChangeMenuEnable, applied to Visibility. The value is passed
        /// through as given, so Hidden and Collapsed both work.
        /// </summary>
        public void ChangeMenuVisble(string key, Visibility isVisibility)
        {
            if (Menuitems.ContainsKey(key))
            {
                object obj = Menuitems[key];
                if (obj.GetType() == typeof(RibbonButton))
                {
                    RibbonButton cmd = (RibbonButton)obj;
                    cmd.Visibility = isVisibility;
                }
                else if (obj.GetType() == typeof(RibbonCheckBox))
                {
                    RibbonCheckBox cmd = (RibbonCheckBox)obj;
                    cmd.Visibility = isVisibility;
                }
                else if (obj.GetType() == typeof(RibbonComboBox))
                {
                    RibbonComboBox cmd = (RibbonComboBox)obj;
                    cmd.Visibility = isVisibility;
                }
                else if (obj.GetType() == typeof(RibbonToggleButton))
                {
                    RibbonToggleButton cmd = (RibbonToggleButton)obj;
                    cmd.Visibility = isVisibility;
                }
                else if (obj.GetType() == typeof(MenuItemEx))
                {
                    MenuItemEx cmd = (MenuItemEx)obj;
                    cmd.Visibility = isVisibility;
                }
            }

            if (Menuitems_item.ContainsKey(key))
            {
                object obj = Menuitems_item[key];
                if (obj.GetType() == typeof(TreeViewWithIcons))
                {
                    TreeViewWithIcons newcmd = (TreeViewWithIcons)obj;
                    newcmd.Visibility = isVisibility;
                }
            }
        }

        /// <summary>
        /// Sets the checked state of check boxes, toggle buttons and MenuItemEx entries. Buttons,
        /// combo boxes and tree items are not affected. When the value actually changes, WPF raises
        /// Checked or Unchecked, so for the check boxes and toggle buttons created above this also
        /// runs Rbtn_Checked.
        /// </summary>
        public void ChangeMenuCheck(string key, bool isCheck)
        {
            if (Menuitems.ContainsKey(key))
            {
                object obj = Menuitems[key];
                if (obj.GetType() == typeof(RibbonCheckBox))
                {
                    RibbonCheckBox cmd = (RibbonCheckBox)obj;
                    cmd.IsChecked = isCheck;
                }
                else if (obj.GetType() == typeof(RibbonToggleButton))
                {
                    RibbonToggleButton cmd = (RibbonToggleButton)obj;
                    cmd.IsChecked = isCheck;
                }
                else if (obj.GetType() == typeof(MenuItemEx))
                {
                    MenuItemEx cmd = (MenuItemEx)obj;
                    cmd.IsChecked = isCheck;
                }
            }
        }

        /// <summary>
        /// Returns a relative path without checking that the file exists. For example, key "Save"
        /// gives Images\Menuicons\Save.png, which CreateMenuButton then loads only if the file is
        /// found.
        /// </summary>
        public string IconLocation(string Key)
        {
            return @"Images\Menuicons\" + Key + ".png";
        }

        /// <summary>
        /// Same pattern for the external menu icon folder: key "Open" gives
        /// Images\MenuExternalicons\Open.png.
        /// </summary>
        public string IconExternalLocation(string Key)
        {
            return @"Images\MenuExternalicons\" + Key + ".png";
        }

        /// <summary>
        /// Unlike the menu icon helpers, this prefixes iasm.Module.AppPath() and checks that the
        /// .ico file exists. It returns an empty string when the check fails, and ChangeMenuImage
        /// treats an empty path as no image to set.
        /// </summary>
        public string IconTreeLocation(string Key)
        {
            string rtv = iasm.Module.AppPath()+ @"Images\Treeviewicons\" + Key + ".ico";
            if (iasm.File.FileExist(rtv,true) == false)
                rtv = "";
            return rtv;
        }

        /// <summary>
        /// Same as IconTreeLocation but for the external tree icon folder.
        /// </summary>
        public string IconExternalTreeLocation(string Key)
        {
            string rtv = iasm.Module.AppPath() + @"Images\TreeviewExternalicons\" + Key + ".ico";
            if (iasm.File.FileExist(rtv,true) == false)
                rtv = "";
            return rtv;
        }

        /// <summary>
        /// Places an item of any type in its group, as CreateMenuButton does, except that a new
        /// group always goes onto MenuTab_ViewAlign. The item is not registered in Menuitems here.
        /// </summary>
        private void MenuGroupsAdd(Menu_GroupInfo GroupInfo, object Newitem)
        {
            if (MenuGroups.ContainsKey(GroupInfo.GroupKey))
            {
                var mg = MenuGroups[GroupInfo.GroupKey];
                mg.Items.Add(Newitem);
            }
            else
            {
                var mgnew = new RibbonGroup();
                mgnew.Name = GroupInfo.GroupKey;
                mgnew.Header = GroupInfo.GroupHeader;
                mgnew.Items.Add(Newitem);

                MenuTab_ViewAlign.Items.Add(mgnew);
                MenuGroups.Add(GroupInfo.GroupKey, mgnew);
            }
        }
    }
}
