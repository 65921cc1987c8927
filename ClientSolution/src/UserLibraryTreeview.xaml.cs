/*
 * Shows one library category (objects, parts, keys, base screens or images) as a tree of folders
 * and lets the user add, rename and delete folders and, for images, import picture files into
 * them. Load picks the shared library info for the current type and builds a TOP node.
 * CreateTreeView then recursively adds one node per ObjTreeviewitem, setting each node's Tag to
 * that item. Right-click menus and key presses lead to add_Click, DeleteTree, rename mode or
 * Imageadd_Click. Each change edits the item model, creates or deletes the folder named library
 * root plus key, saves the list with SaveLibList and asks the matching docked library panel to
 * refresh. Nodes keyed "0" (base area) and "1" (palette area), and folders directly under "0", are
 * gated by CustomAuthMode.
 */
using sydetro;
using sydetro.Wpf.Extension;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace ClientSolution
{
    /// <summary>
    /// UserLibraryTreeview.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserLibraryTreeview : UserControl
    {
        /// <summary>
        /// Cast once when the control is created; CONFIG.CustomAuthMode and the docked library
        /// panels used by TreeRefresh are read from it.
        /// </summary>
        MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Root node built by Load: it carries the title and NodeType "TOP", but it has no Tag, so
        /// it maps to no library item.
        /// </summary>
        TreeViewWithIcons mainTree = null;
        /// <summary>
        /// Set by Load; it picks the library info, the root folder in GetLibTotalFolderPath, the
        /// list saved by SaveLibList and the panel refreshed by TreeRefresh.
        /// </summary>
        LibrarySolution.LibraryTypes ObjType;

        /// <summary>
        /// Raised by DeleteTree after a confirmed delete, with the folder path of the deleted node
        /// ("" when the node had no item).
        /// </summary>
        public Action<string> TreeviewDeleteEvent = null;
        public Action<string, string> TreeviewNameChangeEvent = null;
        /// <summary>
        /// Raised once by Imageadd_Click with every item created in one import and the folder
        /// prefix they were stored under.
        /// </summary>
        public Action<List<LibrarySolution.ObjTreeviewitem>, string> ImageAddEvent = null;
        /// <summary>
        /// Both icons are stored by Load; CustomIcon is reused for folders created later by
        /// add_Click.
        /// </summary>
        System.Windows.Media.ImageSource DefalutIcon = null;
        System.Windows.Media.ImageSource CustomIcon = null;
        

        public UserLibraryTreeview()
        {
            InitializeComponent();

            // Context menus are not declared in XAML; this handler builds them on demand for the
            // node that was clicked.
            trmain.MouseRightButtonUp += new MouseButtonEventHandler(trmain_MouseRightButtonUp);
        }
        /// <summary>
        /// Must run before the menus and keys are used, because ObjType and the icons set here
        /// drive path building, saving and refresh. If no case matches or the info is null, it
        /// returns before the tree is cleared, so the previous tree stays on screen.
        /// </summary>
        public void Load(LibrarySolution.LibraryTypes m_ObjType, string Title, string SelectedKey = "", System.Windows.Media.ImageSource m_DefalutIcon = null, ImageSource m_CustomIcon = null)
        {
            ObjType = m_ObjType;
            DefalutIcon = m_DefalutIcon;
            CustomIcon = m_CustomIcon;

            LibrarySolution.ObjectLibraryTreeview info = null;
            switch (ObjType)
            {
                case LibrarySolution.LibraryTypes.Object:
                    info = LibrarySolution.PROJECTDEFINE.ObjectLibraryInfos;
                    break;
                case LibrarySolution.LibraryTypes.Part:
                    info = LibrarySolution.PROJECTDEFINE.PartLibraryInfos;
                    break;
                case LibrarySolution.LibraryTypes.KEY:
                    info = LibrarySolution.PROJECTDEFINE.KeyLibraryInfos;
                    break;
                case LibrarySolution.LibraryTypes.BaseScreen:
                    info = LibrarySolution.PROJECTDEFINE.BaseScreenLibraryInfos;
                    break;
                case LibrarySolution.LibraryTypes.Image:
                    info = LibrarySolution.PROJECTDEFINE.ImageLibraryInfos;
                    break;
            }

            if (info == null) return;

            // The whole tree is rebuilt from the model on every Load, so nodes never carry state
            // over from an earlier load.
            if (trmain.Items.Count != 0) trmain.Items.Clear();

            mainTree = new TreeViewWithIcons()
            {
                IsExpanded = true,
                HeaderText2 = Title,
                Icon = m_DefalutIcon,    //기본 폴더
                IconToolTip = "",
                NodeType = "TOP",
                TreeDebug = false,
            };
            trmain.Items.Add(mainTree);
            foreach (LibrarySolution.ObjTreeviewitem item in info.Info)
            {
                // The top-level item keyed "0" gets the default icon and the others get the custom
                // one; CreateTreeView hands the same icon to every descendant, so a whole branch
                // shares its top item's icon.
                if (item.Key == "0") CreateTreeView(mainTree, item, SelectedKey, m_DefalutIcon);
                else CreateTreeView(mainTree, item, SelectedKey, m_CustomIcon);
            }
        }

        private void trmain_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The click usually lands on the header text or the icon, so the loop climbs the
            // visual tree from that element's parent to the first enclosing node; a click outside
            // any node leaves tritem null and nothing happens.
            UIElement ePrevious = e.OriginalSource as UIElement;
            TreeViewWithIcons tritem = null;

            UIElement ele = ePrevious;
            do
            {
                ele = VisualTreeHelper.GetParent(ele) as UIElement;
                tritem = ele as TreeViewWithIcons;
                if (tritem != null || ele == null)
                {
                    break;
                }
            } while (true);

            if (tritem == null) return;

            tritem.Focus();
            tritem.Focusable = true;

            // The TOP node gets focus but never gets a menu.
            if (tritem.NodeType == "TOP") return;

            ContextMenuEx cm = null;
            // In the base area the only entry is add, and it appears only when CustomAuthMode is
            // On and main is set.
            if (tritem.NodeKey == "0")   //기본 영역일경우
            {
                if (main != null)
                {
                    if (main.CONFIG.CustomAuthMode == LibrarySolution.CustomAuthMods.On)
                    {
                        cm = new ContextMenuEx();
                        MenuItemEx mi = new MenuItemEx();
                        mi.Header = sydetro.iasm.Module.GetAppResource("__SYS_0099", "추가", "", "", "");
                        mi.Click += new RoutedEventHandler(add_Click);
                        mi.Tag = tritem;
                        cm.Items.Add(mi);
                    }
                }
            }
            else if (tritem.NodeKey == "1")   //팔레트 영역일경우
            {
                // The palette area always offers add and nothing else.
                cm = new ContextMenuEx();
                MenuItemEx mi = new MenuItemEx();
                mi.Header = sydetro.iasm.Module.GetAppResource("__SYS_0099", "추가", "", "", "");
                mi.Click += new RoutedEventHandler(add_Click);
                mi.Tag = tritem;
                cm.Items.Add(mi);
            }
            else
            {
                //추가 Tip - 
                //권한 다 제거했을경우 ContextMenu 가 생기는데
                //기본영역의 하위폴더는 타이핑 에러가 발생함
                //이에따라 권한이 if(main.CONFIG.CustomAuthMode == LibrarySolution.CustomAuthMods.Off) 일경우 상위폴더가 기본폴더인지 체크함
                //============기본영역에 개체가 있을경우에는 어차피 권한을 제거 할 수 없으므로 추가할 필요가 없다고 판단(일반 자동생성 폴더는제거가능)
                bool is_Is = false;
                // A folder whose nearest enclosing node is the base area gets the full menu only
                // when CustomAuthMode is On; every other folder always gets it.
                if (CheckBaseTree(tritem))
                {
                    if (main.CONFIG.CustomAuthMode == LibrarySolution.CustomAuthMods.On) is_Is = true;
                }
                else
                {
                    is_Is = true;
                }
                if (is_Is)
                {
                    cm = new ContextMenuEx();
                    MenuItemEx mi = new MenuItemEx();
                    mi.Header = sydetro.iasm.Module.GetAppResource("__SYS_0099", "추가", "", "", "");
                    mi.Click += new RoutedEventHandler(add_Click);
                    mi.Tag = tritem;
                    MenuItemEx mi_chgName = new MenuItemEx();
                    mi_chgName.Header = sydetro.iasm.Module.GetAppResource("__SYS_0861", "이름 바꾸기", "", "", "");
                    mi_chgName.Tag = tritem;
                    mi_chgName.Click += new RoutedEventHandler((sender2, e2) =>
                    {
                        tritem.NameMode(true);
                    });
                    MenuItemEx mi_delete = new MenuItemEx();
                    mi_delete.Header = sydetro.iasm.Module.GetAppResource("__SYS_0102", "삭제", "", "", "");
                    mi_delete.Click += new RoutedEventHandler(delete_Click);
                    mi_delete.Tag = tritem;

                    // For image libraries the menu order is image add, separator, add, delete,
                    // rename; for other types it is add, delete, rename.
                    if (ObjType == LibrarySolution.LibraryTypes.Image)
                    {
                        MenuItemEx img_add = new MenuItemEx();
                        img_add.Header = sydetro.iasm.Module.GetAppResource("__SYS_0863", "이미지 추가", "", "", "");
                        img_add.Click += new RoutedEventHandler(Imageadd_Click);
                        img_add.Tag = tritem;
                        cm.Items.Add(img_add);
                        cm.Items.Add(new Separator());
                    }

                    cm.Items.Add(mi);
                    cm.Items.Add(mi_delete);
                    cm.Items.Add(mi_chgName);
                }
            }

            // The menu is attached and opened in code. Handled is set only when a menu was opened,
            // so clicks that open no menu keep routing.
            if (cm != null)
            {
                tritem.ContextMenu = cm;
                tritem.ContextMenu.IsOpen = true;
                e.Handled = true;
            }

        }

        /// <summary>
        /// Builds an OpenFileDialog filter of alternating label|pattern pairs. With a non-empty
        /// Language it returns "All
        /// Images|*.JPG;*.JPEG;*.BMP;*.PNG|JPG(*.Jpg,*.Jpeg)|*.jpg;*.jpeg|BMP(*.Bmp)|*.bmp|PNG(*.Png)|*.png".
        /// Otherwise the first label is Korean and each type label gets the " 이미지" suffix.
        /// </summary>
        public string PictureFileFilter(bool includeIco = false)
        {
            StringWriter masktypes = new StringWriter();
            string imgtypes = "JPG";
            imgtypes += ",BMP";
            imgtypes += ",PNG";

            string imgsmode = "*.JPG";
            imgsmode += ",*.JPEG";
            imgsmode += ",*.BMP";
            imgsmode += ",*.PNG";

            string defstr = "지원되는 모든 형식";
            string picturename = " 이미지";
            if (sydetro.iasm.Language != "")
            {
                defstr = "All Images";
                picturename = "";
            }
            // The comma list becomes the semicolon list a filter pattern needs, e.g.
            // "*.JPG,*.JPEG" turns into "*.JPG;*.JPEG".
            masktypes.Write(defstr + "|" + imgsmode.Replace(",", ";"));
            masktypes.Write("|JPG" + picturename + "(*.Jpg,*.Jpeg)|*.jpg;*.jpeg");
            masktypes.Write("|BMP" + picturename + "(*.Bmp)|*.bmp");
            masktypes.Write("|PNG" + picturename + "(*.Png)|*.png");
            return masktypes.ToTrim("");
        }

        /// <summary>
        /// Imports one or more pictures into the clicked folder. Each file is copied into its own
        /// subfolder with a size record and a thumbnail, and all new items are reported together
        /// through ImageAddEvent.
        /// </summary>
        private void Imageadd_Click(object sender, RoutedEventArgs e)
        {
            MenuItemEx mi = sender as MenuItemEx;

            TreeViewWithIcons Data = mi.Tag as TreeViewWithIcons;

            Microsoft.Win32.OpenFileDialog openFileDialog1 = new Microsoft.Win32.OpenFileDialog();

            openFileDialog1.Multiselect = true;
            openFileDialog1.Filter = PictureFileFilter();

            // ShowDialog returns a nullable bool; Cancel gives false, so nothing is copied and no
            // event is raised.
            if ((bool)openFileDialog1.ShowDialog())
            {
                LibrarySolution.ObjTreeviewitem levelItem = GetTreeviewitem(Data);
                string rootpart = "";
                // The prefix is the clicked folder's full path plus a backslash; if the node has
                // no item, it stays "" and paths are built from the key alone.
                if (levelItem != null) rootpart = GetLibTotalFolderPath(levelItem.Key) + "\\";

                List<LibrarySolution.ObjTreeviewitem> lis = new List<LibrarySolution.ObjTreeviewitem>();

                for (int i = 0; i < openFileDialog1.FileNames.Length; i++)
                {
                    //Directory make
                    string newKey = DateTime.Now.Ticks.ToString();
                    // The subfolder name is the current tick count, e.g. prefix "ROOT\123\" and
                    // ticks 456 give "ROOT\123\456\". The same value becomes the item key passed
                    // to LibraryManangeCreate.
                    string path = rootpart + newKey + "\\";
                    sydetro.iasm.File.CreateDirectory(path);
                    //file copy
                    string filename = sydetro.iasm.File.GetFileName(openFileDialog1.FileNames[i]);
                    string desFile = path + filename;
                    // The size record sits next to the copy under the copy's name plus ".txt",
                    // e.g. "a.png.txt" holding "640,480".
                    string realname = desFile + ".txt";

                    sydetro.iasm.File.CopyFile(openFileDialog1.FileNames[i], desFile, true);

                    // The bitmap is opened on the copy, not on the source, and supplies both the
                    // size and the thumbnail. It is disposed afterwards, because a System.Drawing
                    // Bitmap built from a file keeps that file open.
                    Bitmap loadBitmap = new Bitmap(desFile);
                    string tmpfilename = "thumb";

                    sydetro.iasm.File.SaveText(realname, loadBitmap.Size.Width.ToString() + "," + loadBitmap.Size.Height.ToString()); //실제사이즈를 기록한다.

                    sydetro.iasm.Picture.MakeThumbImage(desFile, tmpfilename, loadBitmap, LibrarySolution.PROJECTDEFINE.ThumbZoom, false, LibrarySolution.PROJECTDEFINE.ThumbQuality, "", 50, "", "");
                    loadBitmap.Dispose();
                    loadBitmap = null;

                    string OrgFilename = sydetro.iasm.File.GetFileRealName(openFileDialog1.FileNames[i]);

                    // Items are collected rather than reported one by one, so listeners get a
                    // single ImageAddEvent for the whole selection.
                    lis.Add(LibrarySolution.LibraryFunc.LibraryManangeCreate(rootpart, newKey, OrgFilename));
                }

                if (ImageAddEvent != null) ImageAddEvent(lis, rootpart);
            }

        }

        private void delete_Click(object sender, RoutedEventArgs e)
        {
            MenuItemEx mi = sender as MenuItemEx;

            TreeViewWithIcons tritem = mi.Tag as TreeViewWithIcons;
            DeleteTree(tritem);

        }
        /// <summary>
        /// Asks for confirmation first; on No nothing is changed.
        /// </summary>
        private void DeleteTree(TreeViewWithIcons DeleteItem)
        {
            if (sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?", "", "", "")
                , MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                LibrarySolution.ObjTreeviewitem nowSelectItem = GetTreeviewitem(DeleteItem);
                string path = "";
                // The path is computed from the node's item before CoreDelete detaches it, and it
                // is only handed to TreeviewDeleteEvent after saving and refreshing.
                if (nowSelectItem != null) path = GetLibTotalFolderPath(nowSelectItem.Key);

                CoreDelete(DeleteItem);
                LibrarySolution.LibraryFunc.SaveLibList(ObjType);

                TreeRefresh();

                if (TreeviewDeleteEvent != null) TreeviewDeleteEvent(path);

            }
        }
        /// <summary>
        /// Removes a node and all of its descendants from the model, the tree and the disk.
        /// Children go first, then the node itself. The node's parent must be a TreeViewWithIcons
        /// whose Tag is an ObjTreeviewitem.
        /// </summary>
        private void CoreDelete(TreeViewWithIcons DeleteItem)
        {
            if (DeleteItem.Items.Count != 0)
            {
                // Every pass removes Items[i], so i-- keeps the index at 0 and the loop runs until
                // the collection is empty.
                for (int i = 0; i < DeleteItem.Items.Count; i++)
                {
                    TreeViewWithIcons item = DeleteItem.Items[i] as TreeViewWithIcons;
                    if (item.Items.Count != 0)
                    {
                        for (int j = 0; j < item.Items.Count; j++)
                        {
                            TreeViewWithIcons itemSub = item.Items[j] as TreeViewWithIcons;
                            CoreDelete(itemSub);
                            // The recursive call removes itemSub from item.Items itself, so j--
                            // keeps the inner loop at index 0 in the same way.
                            j--;
                        }
                    }

                    // Item and parent item are looked up before the node leaves Items, because
                    // GetParentTreeViewitem reads the node's Parent, which no longer points at the
                    // folder once it is removed.
                    LibrarySolution.ObjTreeviewitem data = GetTreeviewitem(item);
                    LibrarySolution.ObjTreeviewitem PData = GetParentTreeViewitem(item);

                    PData.Children.Remove(data);
                    DeleteItem.Items.Remove(item);

                    // The folder for the child's key is deleted only after the child has left both
                    // the model and the tree.
                    sydetro.iasm.File.DeleteDirectory(GetLibTotalFolderPath(data.Key), false);

                    i--;
                }
            }

            // Finally the node itself is detached from its parent's Children and its parent node's
            // Items, and its own folder is deleted.
            LibrarySolution.ObjTreeviewitem Ata = GetTreeviewitem(DeleteItem);
            LibrarySolution.ObjTreeviewitem APData = GetParentTreeViewitem(DeleteItem);

            APData.Children.Remove(Ata);
            TreeViewWithIcons CDeleteItem = DeleteItem.Parent as TreeViewWithIcons;
            CDeleteItem.Items.Remove(DeleteItem);

            sydetro.iasm.File.DeleteDirectory(GetLibTotalFolderPath(Ata.Key), false);
        }

        /// <summary>
        /// Adds a new child folder under the clicked node. The item gets a unique default name and
        /// a key, a folder is created on disk, a node is added, and the list is saved and
        /// refreshed.
        /// </summary>
        private void add_Click(object sender, RoutedEventArgs e)
        {
            MenuItemEx mi = sender as MenuItemEx;
            if (mi == null) return;

            TreeViewWithIcons tritem = mi.Tag as TreeViewWithIcons;
            if (tritem == null) return;
            LibrarySolution.ObjTreeviewitem data = tritem.Tag as LibrarySolution.ObjTreeviewitem;
            if (data == null) return;

            // A freshly loaded leaf may have no Children list, so one is created before the name
            // check loops over it.
            if (data.Children == null) data.Children = new sydetro.Type.HwCommList<LibrarySolution.ObjTreeviewitem>(null);

            LibrarySolution.ObjTreeviewitem CreateData = new LibrarySolution.ObjTreeviewitem();
            // The tick count serves as the key and also as the folder name under the library root.
            CreateData.Key = DateTime.Now.Ticks.ToString();

            string pName = sydetro.iasm.Module.GetAppResource("__SYS_0864", "새폴더", "", "", "");

            // Tries the localized base name with 1, 2, 3 and so on. Each clash restarts the scan
            // with the next number. For example, with children "새폴더1" and "새폴더2", the first pass
            // hits 1, the second hits 2, and "새폴더3" is used.
            int oi = 1;
            string newName = pName + oi.ToString();
            while(true)
            {
                bool nameTaken = false;
                foreach (LibrarySolution.ObjTreeviewitem item in data.Children)
                {
                    if (newName.ToLower() == sydetro.iasm.File.GetFileRealName(item.Name)) //같은이름이 있다
                    {
                        nameTaken = true;
                        newName = pName + (++oi).ToString();
                        break;
                    }
                }
                if (!nameTaken) break;
            }

            CreateData.Name = newName;

            // The folder is created before the item is added. The node is built directly under the
            // clicked node, and because an empty SelectedKey is passed, it is not selected.
            sydetro.iasm.File.CreateDirectory(GetLibTotalFolderPath(CreateData.Key));
            data.Children.Add(CreateData);
            CreateTreeView(tritem, CreateData,"", CustomIcon);

            LibrarySolution.LibraryFunc.SaveLibList(ObjType);

            TreeRefresh();

        }
        /// <summary>
        /// Builds a node for one item, wires its key handling and rename check, and recurses into
        /// its children. Every descendant gets the same icon and is selected when its key equals
        /// SelectedKey.
        /// </summary>
        private void CreateTreeView(TreeViewWithIcons Parent, LibrarySolution.ObjTreeviewitem item, string SelectedKey, ImageSource m_CustomIcon)
        {
            TreeViewWithIcons CreateSubitem = new TreeViewWithIcons()
            {
                IsExpanded = true,
                HeaderText2 = item.Name,
                NodeKey = item.Key.ToString(),
                Tag = item,
                Icon = m_CustomIcon
            };

            if (SelectedKey == item.Key)
            {
                CreateSubitem.IsExpanded = true;
                CreateSubitem.IsSelected = true;
            }

            // F2 enters rename mode, Escape and Return leave it, and Delete starts DeleteTree.
            // Each key is ignored for nodes keyed "TOP", "0" or "1", and also, when CustomAuthMode
            // is Off, for nodes CheckBaseTree places in the base area.
            CreateSubitem.KeyUp += new KeyEventHandler((object sender, KeyEventArgs e) =>
            {
                if (e.Key == Key.F2)
                {
                    if (CreateSubitem.NodeKey == "TOP" || CreateSubitem.NodeKey == "0" || CreateSubitem.NodeKey == "1") return;

                    if (main.CONFIG.CustomAuthMode == LibrarySolution.CustomAuthMods.Off)
                    {
                        if (CheckBaseTree(CreateSubitem)) return;
                    }

                    CreateSubitem.NameMode(true);
                    e.Handled = true;
                }
                else if (e.Key == Key.Escape)
                {
                    if (CreateSubitem.NodeKey == "TOP" || CreateSubitem.NodeKey == "0" || CreateSubitem.NodeKey == "1") return;

                    if (main.CONFIG.CustomAuthMode == LibrarySolution.CustomAuthMods.Off)
                    {
                        if (CheckBaseTree(CreateSubitem)) return;
                    }

                    CreateSubitem.NameMode(false);
                    e.Handled = true;
                }
                else if (e.Key == Key.Return)
                {
                    if (CreateSubitem.NodeKey == "TOP" || CreateSubitem.NodeKey == "0" || CreateSubitem.NodeKey == "1") return;

                    if (main.CONFIG.CustomAuthMode == LibrarySolution.CustomAuthMods.Off)
                    {
                        if (CheckBaseTree(CreateSubitem)) return;
                    }

                    CreateSubitem.NameMode(false);
                    e.Handled = true;
                }
                else if (e.Key == Key.Delete)
                {
                    if (CreateSubitem.NodeKey == "TOP" || CreateSubitem.NodeKey == "0" || CreateSubitem.NodeKey == "1") return;

                    if (main.CONFIG.CustomAuthMode == LibrarySolution.CustomAuthMods.Off)
                    {
                        if (CheckBaseTree(CreateSubitem)) return;
                    }

                    // Delete goes through DeleteTree, so the key shows the same confirmation as
                    // the menu entry.
                    DeleteTree(CreateSubitem);
                    e.Handled = true;
                }

            });


            // Receives the typed name. It either reverts the header to item.Name or stores the new
            // name, saves the list and refreshes.
            CreateSubitem.NameChangeEvent = (e) =>
            {

                ////트리상에 똑같은 이름이 동시에 올라가있는지 체크
                if (sydetro.ExtensionString.IsNullOrEmpty(e) || ContainsSpecialCharacters(e))
                {
                    // An empty name, or one containing a character such as "/" in "a/b", is
                    // rejected by restoring the stored name.
                    CreateSubitem.HeaderText2 = item.Name;
                }
                else
                {
                    if (e != CreateSubitem.HeaderText2)
                    {
                        // Pdata is null for folders directly under TOP, because TOP has no Tag;
                        // such folders are left unchanged here.
                        LibrarySolution.ObjTreeviewitem Pdata = GetParentTreeViewitem(CreateSubitem);
                        if (Pdata != null)
                        {

                            // When the folder is its parent's only child no sibling can clash, so
                            // the name is stored at once.
                            if (Pdata.Children.Count == 1)
                            {
                                item.Name = e;
                                LibrarySolution.LibraryFunc.SaveLibList(ObjType);
                                TreeRefresh();
                            }

                            else
                            {
                                bool sts = false;
                                foreach (LibrarySolution.ObjTreeviewitem itemC in Pdata.Children)
                                {
                                    // Names are compared exactly and case-sensitively against
                                    // every child, the folder itself included. Typing "Folder2"
                                    // beside a sibling "Folder2" reverts, while "folder2" would be
                                    // accepted.
                                    if (itemC.Name == e)
                                    {
                                        sts = true;
                                        break;
                                    }
                                }

                                if (sts)
                                {

                                    CreateSubitem.HeaderText2 = item.Name;
                                }
                                else
                                {
                                    item.Name = e;
                                    LibrarySolution.LibraryFunc.SaveLibList(ObjType);
                                    TreeRefresh();
                                }
                            }

                        }

                    }

                }
            };
            // Children are built and attached before this node is added to its parent, and each
            // receives the same icon.
            if (item.Children.Count != 0)
            {
                foreach (LibrarySolution.ObjTreeviewitem itemc in item.Children) CreateTreeView(CreateSubitem, itemc, SelectedKey, m_CustomIcon);
            }

            ((TreeViewWithIcons)Parent).Items.Add(CreateSubitem);

        }

        /// <summary>
        /// True when the input contains any of \ / : * ? " &lt; &gt; |; inside the verbatim string
        /// the doubled quote stands for one quote character.
        /// </summary>
        private bool ContainsSpecialCharacters(string input)
        {
            string specialChars = @"[\\\/:*?""<>|]";
            Regex regex = new Regex(specialChars);
            return regex.IsMatch(input);
        }
        public void TreeRefresh()
        {
            // Only the Object, KEY and Image panels are refreshed; Part and BaseScreen changes
            // trigger no panel refresh.
            switch (ObjType)
            {
                case LibrarySolution.LibraryTypes.Object:
                    UserLibrary ObjectLib = (((DevExpress.Xpf.Docking.ContentItem)main.PanelObjectLibrary).Content as UserLibrary);
                    if (ObjectLib != null) ObjectLib.TreeViewRefresh();
                    break;
                case LibrarySolution.LibraryTypes.KEY:
                    UserLibrary KeyLib = (((DevExpress.Xpf.Docking.ContentItem)main.PanelKeyLibrary).Content as UserLibrary);
                    if (KeyLib != null) KeyLib.TreeViewRefresh();
                    break;
                case LibrarySolution.LibraryTypes.Image:
                    UserLibrary imageLib = (((DevExpress.Xpf.Docking.ContentItem)main.PanelImageLibrary).Content as UserLibrary);
                    if (imageLib != null) imageLib.TreeViewRefresh();
                    break;
                case LibrarySolution.LibraryTypes.BaseScreen:
                    break;
            }
        }

        /// <summary>
        /// Joins the type's root folder and the key with no separator inserted, e.g. root "R\" and
        /// key "638" give "R\638". A type with no case returns the key alone.
        /// </summary>
        public string GetLibTotalFolderPath(string Key)
        {
            string root = "";
            switch (ObjType)
            {
                case LibrarySolution.LibraryTypes.Object:
                    root = LibrarySolution.PROJECTDEFINE.AppObjectLibraryRoot;
                    break;
                case LibrarySolution.LibraryTypes.Part:
                    root = LibrarySolution.PROJECTDEFINE.AppPartLibraryRoot;
                    break;
                case LibrarySolution.LibraryTypes.KEY:
                    root = LibrarySolution.PROJECTDEFINE.AppKeyLibraryRoot;
                    break;
                case LibrarySolution.LibraryTypes.BaseScreen:
                    root = LibrarySolution.PROJECTDEFINE.AppBaseScreenLibraryRoot;
                    break;
                case LibrarySolution.LibraryTypes.Image:
                    root = LibrarySolution.PROJECTDEFINE.AppImageLibraryRoot;
                    break;
            }
            return root + Key;
        }
        /// <summary>
        /// Reads the library item stored in the node's Tag; a null node, or a Tag that is missing
        /// or of another type, gives null.
        /// </summary>
        public LibrarySolution.ObjTreeviewitem GetTreeviewitem(TreeViewWithIcons Data)
        {
            if (Data == null) return null;
            else if (Data.Tag != null)
            {
                return Data.Tag as LibrarySolution.ObjTreeviewitem;
            }
            return null;
        }

        /// <summary>
        /// Uses the node's logical Parent. Top-level folders sit under the TOP node, which has no
        /// Tag, and the TOP node sits under the tree view itself, so both give null.
        /// </summary>
        public LibrarySolution.ObjTreeviewitem GetParentTreeViewitem(TreeViewWithIcons Data)
        {
            if (Data == null) return null;
            else if (Data.Parent != null)
            {
                return GetTreeviewitem(Data.Parent as TreeViewWithIcons);
            }
            return null;
        }
        /// <summary>
        /// Decides whether content may be saved into a node. It returns false, with an optional
        /// message, for "0", "1" and "TOP" keys and for folders whose nearest enclosing node is the
        /// base area.
        /// </summary>
        public bool CheckAddRangeTree(TreeViewWithIcons Data, bool isShowMeg = true)
        {


            if (Data.NodeKey == "0" || Data.NodeKey == "1" || Data.NodeKey == "TOP")  //기본영역  또는 팔레트 영역에는 추가 불가
            {

                if(isShowMeg) sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0865", "저장 할 수 없는 위치 입니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }
            else
            {
                bool sts = false;
                // The walk stops at the first enclosing node, so only the direct parent is tested:
                // a folder directly under "0" returns false, but a folder one level deeper returns
                // true.
                UIElement ele = Data;
                //기본영역 하위에 있니?
                do
                {
                    ele = VisualTreeHelper.GetParent(ele) as UIElement;
                    TreeViewWithIcons tritem = ele as TreeViewWithIcons;
                    if (tritem != null)
                    {
                        if (tritem.NodeKey == "0")
                        {
                            sts = true;
                            break;
                        }
                    }
                    if (tritem != null || ele == null)
                    {
                        break;
                    }
                } while (true);

                if (sts) // 기본영역 하위에 있는경우
                {
                    if (isShowMeg) sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0866", "기본영역에는 저장 할 수 없습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return false;
                }
                else return true;

            }
        }

        /// <summary>
        /// The same parent test as CheckAddRangeTree without messages; null, TOP and "0" nodes
        /// return false.
        /// </summary>
        public bool CheckContextOpen(TreeViewWithIcons tr)
        {
            if (tr == null) return false;
            else if (tr.NodeType == "TOP") return false;
            else if (tr.NodeKey == "0") return false;
            else
            {
                bool sts = false;
                UIElement ele = tr;
                //기본영역 하위에 있니?
                do
                {
                    ele = VisualTreeHelper.GetParent(ele) as UIElement;
                    TreeViewWithIcons tritem = ele as TreeViewWithIcons;

                    if (tritem != null)
                    {
                        if (tritem.NodeKey == "0")
                        {
                            sts = true;
                            break;
                        }
                    }
                    if (tritem != null || ele == null)
                    {
                        break;
                    }
                } while (true);

                if (sts) return false;
                else return true;


            }
        }

        /// <summary>
        /// True for the "0" node and for any folder whose nearest enclosing node is "0", false for
        /// TOP and deeper folders. The right-click menu and the key handler use it to apply
        /// CustomAuthMode.
        /// </summary>
        public bool CheckBaseTree(TreeViewWithIcons tr)
        {
            if (tr.NodeType == "TOP") return false;
            else if (tr.NodeKey == "0") return true;
            else
            {
                bool sts = false;
                UIElement ele = tr;
                //기본영역 하위에 있니?
                do
                {
                    ele = VisualTreeHelper.GetParent(ele) as UIElement;
                    TreeViewWithIcons tritem = ele as TreeViewWithIcons;

                    if (tritem != null)
                    {
                        if (tritem.NodeKey == "0")
                        {
                            sts = true;
                            break;
                        }
                    }
                    if (tritem != null || ele == null)
                    {
                        break;
                    }
                } while (true);

                if (sts) return true;
                else return false;


            }
        }
    }
}
