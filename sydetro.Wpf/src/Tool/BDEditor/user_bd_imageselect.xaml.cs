/*
 * Shows an image library as a folder tree (trmain) beside a thumbnail list (lstIMG) of the
 * selected folder's files, and lets the user add, rename and delete folders and image files on
 * disk. LoadData stores the DrawEditor, builds a root node with two library nodes from its
 * folders, and CreateTreeView adds one level of subfolder nodes, each also recorded in Totalitems
 * by path. Selecting a node refills lstIMG through RefreshImageBox on a deferred call. Each change
 * on disk is reported through FireImageLibrary, which reads the affected node's Tag path and
 * NodeKey, so notices about a folder's contents go out while those files are still at that path.
 * LoadData must run first, as every tree build and notice calls into the stored DrawEditor.
 */
using sydetro.Type;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using sydetro.Wpf.Extension;
using sydetro.Wpf.Tool.UI;
using System.Windows.Media.Effects;
using System.IO;
using System.Windows.Media.Media3D;
using HelixToolkit.Wpf;
using System.Windows.Interop;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// User_BD_ImageSelect.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class User_BD_ImageSelect : UserControl
    {
        /// <summary>
        /// Set by LoadData and used by CreateTopTreeItem and FireImageLibrary; it is null until
        /// LoadData runs, so no node can be built before that.
        /// </summary>
        DrawEditor drawEditor = null;
        /// <summary>
        /// Only the tree handlers are attached here; the list handlers are attached in LoadData,
        /// after the list has been cleared.
        /// </summary>
        public User_BD_ImageSelect()
        {
            InitializeComponent();
            trmain.MouseRightButtonUp += Trmain_MouseRightButtonUp;
            trmain.SelectedItemChanged += Trmain_SelectedItemChanged;
        }

        #region TreeItem & Icon
        /// <summary>
        /// Root node named by the Title passed to LoadData; its NodeType "TOP" gives it no context
        /// menu.
        /// </summary>
        TreeViewWithIcons mainTree = null;
        /// <summary>
        /// Icon for the root and for the base library node and its subfolders; CustomIcon is used
        /// for the custom library node and for every folder created later.
        /// </summary>
        ImageSource DefalutIcon = null;
        ImageSource CustomIcon = null;
        #endregion
        /// <summary>
        /// Rebuilds the whole view: the list, the tree and the path index are emptied first, so a
        /// second call does not keep nodes or paths from the first. drawEditor is stored before
        /// CreateTopTreeItem runs, because that method asks it for the library folders.
        /// </summary>
        public void LoadData(DrawEditor m_drawEditor, string Title = "라이브러리", ImageSource m_DefalutIcon = null, ImageSource m_CustomIcon = null)
        {
            drawEditor = m_drawEditor;
            DefalutIcon = m_DefalutIcon;
            CustomIcon = m_CustomIcon;
            if (lstIMG.Datainfos.Count != 0) lstIMG.Datainfos.Clear();
            if (trmain.Items.Count != 0) trmain.Items.Clear();
            if(Totalitems.Count != 0) Totalitems.Clear();
            mainTree = new TreeViewWithIcons()
            {
                IsExpanded = true,
                HeaderText2 = Title,
                Icon = m_DefalutIcon,
                IconToolTip = "",
                NodeType = "TOP",
                TreeDebug = false
            };
            trmain.Items.Add(mainTree);
            // Both library nodes are built in the same way, differing only in library type,
            // NodeType ("Base" or "Custom") and icons; the type also becomes the NodeKey of their
            // subfolders.
            mainTree.Items.Add(CreateTopTreeItem(ImageLibraryTypes.BaseImage, iasm.Module.GetAppResource("", "기본"), "Base", m_DefalutIcon, m_DefalutIcon));
            mainTree.Items.Add(CreateTopTreeItem(ImageLibraryTypes.CustomImage, iasm.Module.GetAppResource("", "사용자정의"), "Custom", CustomIcon, CustomIcon));


            lstIMG.MouseLeftButtonDown += lst_MouseLeftButtonDown;
            lstIMG.MouseMove += lst_MouseMove;
            lstIMG.SelectionChanged += lst_SelectionChanged;
            lstIMG.MouseDoubleClick += lstIMG_MouseDoubleClick;
        }

        /// <summary>
        /// Finds the tree node under the right-click and shows a menu that fits its NodeType and
        /// NodeKey; no menu opens for the root or the "Base" node.
        /// </summary>
        private void Trmain_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            DependencyObject dep = e.OriginalSource as DependencyObject;
            UIElement uie = e.OriginalSource as UIElement;
            TreeViewWithIcons trSelect = null;
            UIElement parentElement = uie;
            // Walks up the visual tree from the clicked element until it meets a TreeViewWithIcons
            // or runs out of parents, so a click on a node's icon or text still finds the node.
            do
            {
                parentElement = VisualTreeHelper.GetParent(parentElement) as UIElement;
                trSelect = parentElement as TreeViewWithIcons;
                if (trSelect != null || parentElement == null) break;
            } while (true);
            if (trSelect == null) return;
            trSelect.Focus();
            trSelect.Focusable = true;
            // The root node ("TOP") has no menu, so the handler stops here after giving it focus.
            if (trSelect.NodeType == "TOP") return;

            ContextMenuEx cm = null;
            if (trSelect.NodeType == "Base" )
            {
            }
            else if (trSelect.NodeType == "Custom" || trSelect.NodeType == "Image")
            {
                cm = new ContextMenuEx();
                MenuItemEx add = new MenuItemEx();
                add.Header = iasm.Module.GetAppResource("", "폴더 추가");
                add.Click += add_Click;
                add.Tag = trSelect;
                cm.Items.Add(add);                
            }
            else
            {
                // Subfolder nodes have no NodeType set, so they land here; only those whose
                // NodeKey is "1" or "2" get a menu, and any other key gets none.
                if (trSelect.NodeKey == "1" | trSelect.NodeKey == "2")
                {
                    cm = new ContextMenuEx();
                    MenuItemEx Imageadd = new MenuItemEx();
                    Imageadd.Header = iasm.Module.GetAppResource("", "이미지 삽입");
                    Imageadd.Click += Imageadd_Click;
                    Imageadd.Tag = trSelect;
                    cm.Items.Add(Imageadd);
                    cm.Items.Add(new Separator());

                    // Delete and rename carry their key text ("Del", "F2") only as a label; the
                    // keys themselves are handled by the node's OnPreviewKeyDownEvent set in
                    // CreateTreeView.
                    MenuItemEx Delete = new MenuItemEx();
                    Delete.Header = iasm.Module.GetAppResource("", "폴더 삭제");
                    Delete.InputGestureText = "Del";
                    Delete.Click += Delete_Click;
                    Delete.Tag = trSelect;
                    cm.Items.Add(Delete);

                    MenuItemEx Imagenamechange = new MenuItemEx();
                    Imagenamechange.Header = iasm.Module.GetAppResource("", "이름 변경");
                    Imagenamechange.InputGestureText = "F2";
                    Imagenamechange.Click += Imagenamechange_Click;
                    Imagenamechange.Tag = trSelect;
                    cm.Items.Add(Imagenamechange);
                }
            }
            
            // The menu is assigned to the node and opened at once, and the event is marked handled
            // so no other menu opens for the same click.
            if(cm!= null)
            {
                trSelect.ContextMenu = cm;
                trSelect.ContextMenu.IsOpen = true;
                e.Handled = true;
            }

        }

        /// <summary>
        /// Builds one library node whose Tag is the library folder path from drawEditor, then fills
        /// it with that folder's subdirectories. NodeKey for the children is the integer value of
        /// the library type as text.
        /// </summary>
        private TreeViewWithIcons CreateTopTreeItem(ImageLibraryTypes Type,string Title, string NodeType, ImageSource DefalutIcon, ImageSource SubIcon)
        {
            TreeViewWithIcons BaseTree = new TreeViewWithIcons()
            {
                IsExpanded = true,
                HeaderText2 = Title,
                Icon = DefalutIcon,
                IconToolTip = Title,
                NodeType = NodeType,
                TreeDebug = false,
                Tag = drawEditor.GetImageLibraryFolder(Type),
            };
            CreateTreeView(BaseTree, drawEditor.GetImageLibraryFolder(Type), true, SubIcon, Type.ToInteger().ToString());
            return BaseTree;
        }

        /// <summary>
        /// Adds child nodes under Parent: with isFolder true, one per subdirectory of item (one
        /// level only, no recursion); with isFolder false, a single node for item itself, which is
        /// then reported, sorted into place and selected.
        /// </summary>
        private void CreateTreeView(TreeViewWithIcons Parent, string item, bool isFolder, ImageSource m_CustomIcon,string NodeKey)
        {
            string[] _Directorys = null;
            if (isFolder)
                _Directorys = iasm.File.GetDirectory(item);
            else
                _Directorys = new string[] { item };
            for (int i = 0; i < _Directorys.Length; i++)
            {
                // The full path is the node's key in Totalitems and its Tag; the header shows only
                // the path's last part.
                string Key = _Directorys[i];
                var CreateSubitem = new TreeViewWithIcons();
                CreateSubitem.IsExpanded = true;
                CreateSubitem.HeaderText2 = iasm.File.GetFileLastPath(Key);
                CreateSubitem.NodeKey = NodeKey;
                CreateSubitem.Tag = Key;
                CreateSubitem.Icon = m_CustomIcon;
                CreateSubitem.IconToolTip = CreateSubitem.HeaderText2;
                // Only nodes with NodeKey "1" or "2" can be renamed or deleted by keyboard; other
                // nodes get no key or rename handlers.
                if (NodeKey == "1" | NodeKey == "2")
                {
                    // Shared by the two handlers below: Escape sets it, and the rename handler
                    // reads it to throw the edit away and then clears it.
                    bool isEscape = false;
                    CreateSubitem.OnPreviewKeyDownEvent = (KeyEventArgs e, TreeViewWithIcons tr) =>
                    {
                        if (e.Key == System.Windows.Input.Key.Delete)
                        {
                            // Delete goes through DeleteTree, which asks for confirmation when the
                            // node has children and refuses when a file in the folder is open.
                            DeleteTree(CreateSubitem);
                        }
                        else if (e.Key == System.Windows.Input.Key.Escape)
                        {
                            isEscape = true;
                            CreateSubitem.NameMode(false);
                        }
                        else if (e.Key == System.Windows.Input.Key.Enter)
                        {
                            CreateSubitem.NameMode(false);
                        }
                        else if (e.Key == System.Windows.Input.Key.F2)
                        {
                            CreateSubitem.NameMode(true);
                            e.Handled = true;
                        }
                        // Unless the node's isModeChange is set, every key is marked handled, so
                        // keys do not reach the TreeView's own handling.
                        if (!CreateSubitem.isModeChange) e.Handled = true;
                    };

                    // Called with the edited name e. A name that is empty once spaces are removed,
                    // a name clash with a sibling folder, or an open file in the folder each
                    // restore the old header and leave the disk alone.
                    CreateSubitem.NameChangeEvent = (e) =>
                    {
                        if (isEscape)
                        {
                            CreateSubitem.Textbox.Text = iasm.File.GetFileLastPath(CreateSubitem.Tag.ToString());
                            isEscape = false;
                            return;
                        }

                        //변경 이벤트 처리
                        if (e.ReplaceEx(" ", "", false).IsNullOrEmpty())
                        {
                            CreateSubitem.Textbox.Text = iasm.File.GetFileLastPath(CreateSubitem.Tag.ToString());
                        }
                        else if (e.IsNullOrEmpty())
                        {
                            CreateSubitem.HeaderText2 = iasm.File.GetFileLastPath(CreateSubitem.Tag.ToString());
                        }
                        else
                        {
                            if (e != CreateSubitem.HeaderText2)
                            {
                                string ori = CreateSubitem.Tag.ToString();
                                // The new path keeps the parent of the original path and ends with
                                // a backslash; when it equals the current Tag, the rename is a
                                // no-op and only the header is reset.
                                string des = iasm.File.RemoveLastFilePath(Key) + e + "\\";
                                if (ori == des)
                                {
                                    CreateSubitem.HeaderText2 = iasm.File.GetFileLastPath(CreateSubitem.Tag.ToString());
                                    return;
                                }
                                //해당 경로에 이름이 이미 있는지 확인.
                                string[] dirs = iasm.File.GetDirectory(iasm.File.RemoveLastFilePath(ori), "", SearchOption.TopDirectoryOnly);
                                // A sibling folder with the new name, in any letter case, already
                                // exists, so the old header is restored and nothing is moved.
                                if (dirs.Contains(des, StringComparer.OrdinalIgnoreCase))
                                {
                                    CreateSubitem.HeaderText2 = iasm.File.GetFileLastPath(CreateSubitem.Tag.ToString());
                                    return;
                                }
                                // A folder whose files are in use cannot be moved, so the rename
                                // is refused after isFileOpenCheck has shown its message.
                                if (isFileOpenCheck(ori))
                                {
                                    CreateSubitem.HeaderText2 = iasm.File.GetFileLastPath(CreateSubitem.Tag.ToString());
                                    return;
                                }

                                //파일 가지고 있는지 확인
                                string[] files = iasm.File.GetFiles(ori);
                                ImageLibraryTypes type = (ImageLibraryTypes)CreateSubitem.NodeKey.ToInteger();
                                // FolderDelete is fired before the move, because FireImageLibrary
                                // lists the files found at the node's Tag path, and they are still
                                // at the old path here.
                                FireImageLibrary(ImageLibraryModifyTypes.FolderDelete, CreateSubitem);
                                iasm.File.CreateDirectory(des);
                                iasm.File.MoveDirectory(ori, des);
                                // The Tag and the Totalitems key move to the new path before
                                // FolderAdd fires, so that notice lists the files at their new
                                // place; ori and des are passed so the event is marked as a name
                                // change.
                                CreateSubitem.Tag = des;
                                Totalitems.Remove(ori);
                                Totalitems[des] = CreateSubitem;
                                FireImageLibrary(ImageLibraryModifyTypes.FolderAdd, CreateSubitem, ori, des);
                                CreateSubitem.HeaderText2 = e; 
                                // The header changed, so the siblings are sorted again to keep the
                                // natural order.
                                OrderFiles(CreateSubitem.Parent as TreeViewWithIcons);
                            }
                            else
                            {

                            }
                        }
                    };
                }

                // Totalitems keeps the first node for a path; a path already present is not
                // replaced.
                Parent.Items.Add(CreateSubitem);
                if (!Totalitems.Keys.Contains(Key))
                    Totalitems.Add(Key, CreateSubitem);
                
                // Only a single new folder is reported as FolderAdd; the nodes built while loading
                // a library are not reported.
                if (!isFolder) 
                    FireImageLibrary(ImageLibraryModifyTypes.FolderAdd, CreateSubitem);

            }
            // Children are sorted once after all are added; when a single folder was added, its
            // node is then selected, which refreshes the list to it.
            OrderFiles(Parent);
            if (!isFolder)
            {
                if (Totalitems.ContainsKey(item))
                    Totalitems[item].IsSelected = true;
            }
        }

        /// <summary>
        /// The items are copied out, the collection is cleared and they are added back in the order
        /// given by the natural comparer on HeaderText2.
        /// </summary>
        private void OrderFiles(TreeViewWithIcons Parent)
        {
            List<TreeViewWithIcons> list = new List<TreeViewWithIcons>();
            for (int i = 0; i < Parent.Items.Count; i++)
                list.Add(Parent.Items[i] as TreeViewWithIcons);
            Parent.Items.Clear();
            list.Sort(new NaturalComparerTreeViewWithIcons());
            for (int i = 0; i < list.Count; i++)
                Parent.Items.Add(list[i]);
        }

        /// <summary>
        /// Compares headers so that runs of digits compare by number and other characters by their
        /// char code; a null header sorts before any text.
        /// </summary>
        public class NaturalComparerTreeViewWithIcons : IComparer<TreeViewWithIcons>
        {
            /// <summary>
            /// Example: "img2" against "img10": the first three chars match, then the digit runs
            /// give 2 and 10, so -1 is returned and "img2" sorts first. "a01" against "a1": both
            /// runs read as 1, the loop ends, and the length difference 3 - 2 = 1 puts "a1" first.
            /// </summary>
            public int Compare(TreeViewWithIcons m_x, TreeViewWithIcons m_y)
            {
                string x = m_x.HeaderText2;
                string y = m_y.HeaderText2;

                if (x == null && y == null) return 0; // 두 문자열이 모두 null일 경우 
                else if (x == null) return -1;
                else if (y == null) return 1;

                int xLen = x.Length, yLen = y.Length;

                for (int i = 0, j = 0; i < xLen && j < yLen; i++, j++)
                {
                    if (Char.IsDigit(x[i]) && Char.IsDigit(y[j]))
                    {
                        long xNum = 0, yNum = 0;

                        // Each run of digits is folded into a long, so leading zeros are ignored
                        // and a run too long for a long overflows its value.
                        for (; i < xLen && Char.IsDigit(x[i]); i++)
                            xNum = xNum * 10 + x[i] - '0';

                        for (; j < yLen && Char.IsDigit(y[j]); j++)
                            yNum = yNum * 10 + y[j] - '0';

                        if (xNum != yNum)
                            return xNum > yNum ? 1 : -1;
                    }

                    // After a digit run, i and j already point past it, so this compares the first
                    // chars after the numbers; the for step then moves both past them.
                    if (i < xLen && j < yLen && x[i] != y[j])
                        return x[i] > y[j] ? 1 : -1;
                }

                // When one header is a prefix of the other, the shorter one sorts first; equal
                // headers give 0.
                return xLen - yLen;
            }
        }





        /// <summary>
        /// Maps a folder path to its tree node, so Selectitem can find a node from a file path; it
        /// is filled by CreateTreeView and kept in step by rename and delete.
        /// </summary>
        SortedList<string, TreeViewWithIcons> Totalitems = new SortedList<string, TreeViewWithIcons>();
        /// <summary>
        /// The refresh is deferred through BeginInvokeEx on the list, and the cursor shows
        /// AppStarting until that deferred call has filled the list.
        /// </summary>
        private void Trmain_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (trmain.SelectedItem == null) return;
            trmain.Cursor = Cursors.AppStarting;
            ExtensionControl.BeginInvokeEx(lstIMG, () =>
            {
                TreeViewWithIcons tr = trmain.SelectedItem as TreeViewWithIcons;

                RefreshImageBox(tr);
                trmain.Cursor = Cursors.Arrow;
            });

        }


        /// <summary>
        /// Selects the folder holding the file path DataKey and then the file's item in the list.
        /// An empty key selects the node whose path sorts first in Totalitems, and a folder that is
        /// not in Totalitems leaves the selection unchanged.
        /// </summary>
        public void Selectitem(string DataKey)
        {
            if (DataKey.IsNullOrEmpty())
            {
                if (Totalitems.Count < 1) return;
                else
                    Totalitems[Totalitems.Keys[0]].IsSelected = true;
                return;
            }
            // The folder key is the file path with its last part removed, in the same form as the
            // Totalitems keys.
            string key = iasm.File.RemoveLastFilePath(DataKey);
            if (Totalitems.ContainsKey(key))
            {
                Totalitems[key].IsSelected = true;
                // Selecting the node starts the deferred refresh in Trmain_SelectedItemChanged;
                // this search is deferred through BeginInvokeEx too and matches the full path
                // stored in each item's "Path" tag by RefreshImageBox.
                ExtensionControl.BeginInvokeEx(lstIMG, () =>
                {
                    foreach (ImageItem vi in lstIMG.Datainfos)
                    {
                        if (vi.GetTagString("Path") == DataKey)
                        {
                            lstIMG.SelectedItem = vi;
                            if (!lstIMG.IsFocused)
                            {
                                lstIMG.Focus();
                                lstIMG.Focusable = true;
                                lstIMG.ScrollIntoView(vi);
                            }
                            break;
                        }
                    }
                });
                return;
            }
        }







        //폴더 추가 버튼 클릭시.
        private void add_Click(object sender, RoutedEventArgs e)
        {
            // The menu item's Tag holds the library node it was opened on; its Tag is the folder
            // in which the new folder is made.
            MenuItemEx cm = sender as MenuItemEx;
            if (cm == null) return;
            TreeViewWithIcons tr = cm.Tag as TreeViewWithIcons;
            if (tr == null) return;
            string Root = tr.Tag.ToString() ;
            //새폴더 번호 생성.
            string[] _directors = iasm.File.GetDirectory(Root);
            // Picks the first free name made of the resource text plus a number. Example: when
            // folders with numbers 1 and 2 exist, candidate 1 matches and becomes 2, the scan
            // starts again, 2 matches and becomes 3, no folder matches 3, so 3 is used.
            int CheckNum = 1;
            string Foldername = iasm.Module.GetAppResource("", "새폴더");
            string NewFolderName = Foldername + CheckNum.ToString();
            while (true)
            {
                bool isCheckFolderNam = false;
                foreach (string s in _directors)
                {
                    // The candidate and the existing folder names are both lowercased before they
                    // are compared, as folder names ignore case.
                    if (NewFolderName.ToLower() == iasm.File.GetFileLastPath(s).ToLower())
                    {
                        isCheckFolderNam = true;
                        NewFolderName = Foldername + (++CheckNum).ToString();
                        break;
                    }
                }
                if (!isCheckFolderNam)
                {
                    break;
                }
            }
            // The path ends with a backslash, in the same form as the renamed paths, and the same
            // string becomes the Tag and Totalitems key of the new node.
            string resultlast = Root + @"\" + NewFolderName + @"\";
            iasm.File.CreateDirectory(resultlast);
            // The child key follows the library node: "1" under "Custom" and "2" under "Image"; it
            // decides whether the new folder can be edited.
            string nkey = "";
            if (tr.NodeType == "Custom")
                nkey = "1";
            else if (tr.NodeType == "Image")
                nkey = "2";
            // 이벤트 처리.
            CreateTreeView(tr , resultlast, false, CustomIcon, nkey);
        }
        //삭제 버튼 클릭시.
        private void Delete_Click(object sender, RoutedEventArgs e)
        {
            MenuItemEx cm = sender as MenuItemEx;
            TreeViewWithIcons trSelect = cm.Tag as TreeViewWithIcons;
            DeleteTree(trSelect);
        }

        /// <summary>
        /// Deletes a folder node and its directory. Confirmation is asked only when the node has
        /// child tree items; a node without children is deleted at once.
        /// </summary>
        private void DeleteTree(TreeViewWithIcons DeleteItem)
        {
            //그림이 사용중인지 체크.
            bool isCheckFile = false;
            if (DeleteItem.Items.Count == 0) 
                isCheckFile = false;
            else isCheckFile = true;

            bool isDelete = false;
            if (isCheckFile)
            {
                if (MessageBoxEx.Show(iasm.Module.GetAppResource("", "파일이 존재 합니다. 삭제 하시겠습니까?"),
                                      MessageBoxButton.YesNo,
                                      MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    isDelete = true;
                }
            }
            else
            {
                isDelete = true;
            }

            if (isDelete)
            {
                string path = DeleteItem.Tag.ToString();
                // Nothing is deleted while any file directly in the folder is open;
                // isFileOpenCheck has then already told the user.
                if (isFileOpenCheck(path)) return;

                //이벤트.
                FireImageLibrary(ImageLibraryModifyTypes.FolderDelete, DeleteItem);

                // The directory is removed with its contents, then the node is taken out of its
                // parent and its path out of Totalitems.
                iasm.File.DeleteDirectory(path, true);
                (DeleteItem.Parent as TreeViewWithIcons).Items.Remove(DeleteItem);
                if (DeleteItem == null) return;
                if (DeleteItem.Tag == null) return;
                Totalitems.Remove(DeleteItem.Tag.ToString());
            }
        }

        //이름 변경 클릭시
        private void Imagenamechange_Click(object sender, RoutedEventArgs e)
        {
            MenuItemEx cm = sender as MenuItemEx;
            TreeViewWithIcons trSelect = cm.Tag as TreeViewWithIcons;
            trSelect.NameMode(true);
        }

        /// <summary>
        /// Builds an OpenFileDialog filter string of description|pattern pairs joined by "|"; the
        /// first pair covers all listed formats, with the commas of _imgs turned into semicolons.
        /// </summary>
        public string PictureFileFilter(bool includeIco = false)
        {
            System.IO.StringWriter sb = new System.IO.StringWriter();
            string formats = "JPG";
            formats += ",TIF";
            formats += ",BMP";
            formats += ",GIF";
            formats += ",PNG";
            formats += ",EMF";
            formats += ",WMF";
            string _imgs = "*.JPG";
            _imgs += ",*.JPEG";
            _imgs += ",*.TIF";
            _imgs += ",*.BMP";
            _imgs += ",*.GIF";
            _imgs += ",*.PNG";
            _imgs += ",*.EMF";
            _imgs += ",*.WMF";
            string mul = iasm.Module.GetAppResource("", "지원되는 모든 형식");
            string sin = " " + iasm.Module.GetAppResource("", "이미지");
            // When iasm.Language is not empty, the all-formats label is replaced by "All Images"
            // and the word added after each format name is dropped.
            if (iasm.Language != "")
            {
                mul = "All Images";
                sin = "";
            }
            sb.Write(mul + "|" + _imgs.Replace(",", ";"));
            sb.Write("|" + "JPG" + sin + "(*.Jpg,*.Jpeg)|*.jpg;*.jpeg");
            sb.Write("|" + "TIF" + sin + "(*.Tif)|*.tif");
            sb.Write("|" + "BMP" + sin + "(*.Bmp)|*.bmp");
            sb.Write("|" + "GIF" + sin + "(*.Gif)|*.gif");
            sb.Write("|" + "PNG" + sin + "(*.Png)|*.png");
            sb.Write("|" + "PNG" + sin + "(*.Emf)|*.emf");
            sb.Write("|" + "PNG" + sin + "(*.Wmf)|*.wmf");

            return sb.ToTrim();
        }

        //이미지 추가 클릭시.
        private void Imageadd_Click(object sender, RoutedEventArgs e)
        {
            MenuItemEx cm = sender as MenuItemEx;
            TreeViewWithIcons trSelect = cm.Tag as TreeViewWithIcons;
            OpenFileDialog openDlg = new OpenFileDialog();
            openDlg.Multiselect = true;
            openDlg.Title = iasm.Module.GetAppResource("", "삽입");
            openDlg.Filter = PictureFileFilter(false);
            if (openDlg.ShowDialog().Value)
            {
                string Root = trSelect.Tag.ToString();
                // The existing names are read once, before the copy loop, and each chosen file is
                // checked against them with trimmed, lowercased names.
                string[] Files = iasm.File.GetFiles(Root);
                List<string> _add = new List<string>();
                foreach (string fn in openDlg.FileNames)
                {
                    string writename = iasm.File.GetFileName(fn);
                    bool isSameName = false;
                    for (int i = 0; i < Files.Length; i++)
                    {
                        if (writename.ToTrimLower() == iasm.File.GetFileName(Files[i]).ToTrimLower())
                        {
                            isSameName = true;
                            break;
                        }
                    }
                    if (isSameName)
                    {
                        // On a clash the user may add the file with "_1" put between its name and
                        // extension; answering No skips that file and moves on to the next one.
                        string ModifyName = iasm.File.GetFileOnlyName(fn) + "_1." + iasm.File.GetFileExtension(fn, true);
                        string alert = String.Format("{0} -> {1}", writename, ModifyName);
                        if (MessageBoxEx.Show(alert + " " + iasm.Module.GetAppResource("", "이름을 변경 하여 추가 하시겠습니까?"),
                                              MessageBoxButton.YesNo,
                                              MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            writename = ModifyName;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    // Root is the folder's Tag and is joined to the file name directly, so it must
                    // already end with a separator.
                    string Afterfile = Root + writename;
                    iasm.File.CopyFile(fn, Afterfile, true);
                    _add.Add(Afterfile);
                }

                //파일 추가.
                FireImageLibrary(ImageLibraryModifyTypes.FileAdd, trSelect, _add);
                // The list is refreshed only when a tree node is selected, using the same deferred
                // path and cursor as a tree selection change.
                if (trmain.SelectedItem != null)
                {
                    Cursor = Cursors.AppStarting;
                    ExtensionControl.BeginInvokeEx(trmain, () =>
                    {
                        TreeViewWithIcons tr = trmain.SelectedItem as TreeViewWithIcons;
                        RefreshImageBox(tr);
                        Cursor = Cursors.Arrow;
                    });
                }
            }
        }
        // 파일 삭제 이벤트.
        private void FileDelete(TreeViewWithIcons tr, ImageItem sitem)
        {
            if (sitem == null) return;
            if (isFileOpenCheck(sitem.ImagePath, true)) return;
            if (MessageBoxEx.Show(iasm.Module.GetAppResource("", "삭제 하시겠습니까?"),
                                      MessageBoxButton.YesNo,
                                      MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                lstIMG.Datainfos.Remove(sitem);
                FireImageLibrary(ImageLibraryModifyTypes.FileRemove, tr, sitem.ImagePath);
                iasm.File.DeleteFile(sitem.ImagePath);
            }
        }

        /// <summary>
        /// Holds the list's current key handler, so the handler from an earlier folder can be
        /// detached before a new one that captures another node is attached.
        /// </summary>
        KeyEventHandler lstIMG_KeyDownHandler = null;

        /// <summary>
        /// Refills the list with the files of tr's folder, sorted with NaturalComparer. A node
        /// whose NodeKey converts to 0 gives read-only items: no rename, no context menu, no key
        /// handler.
        /// </summary>
        private void RefreshImageBox(TreeViewWithIcons tr)
        {
            if (tr == null) return;
            if (tr.Tag == null) return;
            if (lstIMG.Datainfos.Count != 0) lstIMG.Datainfos.Clear();
            bool isModify = true;
            if (tr.NodeKey.ToInteger() == 0) isModify = false;

            string Root = tr.Tag.ToString();
            string[] imageFiles = iasm.File.GetFiles(Root);
            List<string> lst = imageFiles.ToList();
            lst.Sort(new NaturalComparer());
            for (int i = 0; i < lst.Count; i++)
            {
                // Each item is named after the file name without its extension and tagged with the
                // full path, which Selectitem and the rename handler read back.
                ImageItem ii = LibItemCreate(iasm.File.GetFileOnlyName(lst[i]), lst[i]);
                ii.SetTag("Path", lst[i]);
                ii.isNameChange = isModify;
                if (isModify)
                {
                    ContextMenuEx cm = new ContextMenuEx();
                    MenuItemEx Mod = new MenuItemEx();
                    Mod.Header = iasm.Module.GetAppResource("", "이름 변경");
                    Mod.InputGestureText = "F2";
                    // The menu handlers close over isModify and tr, so they act on the folder that
                    // was shown when this menu was built.
                    Mod.Click += (object senderx, RoutedEventArgs ex) =>
                    {
                        if (isModify)
                            lstIMG.AdornerCreate();
                    };
                    cm.Items.Add(Mod);

                    MenuItemEx Del = new MenuItemEx();
                    Del.Header = iasm.Module.GetAppResource("", "삭제");
                    Del.InputGestureText = "Del";
                    Del.Click += (object senderx, RoutedEventArgs ex) =>
                    {
                        if (isModify)
                        {
                            if (lstIMG.SelectedItem != null)
                            {
                                ImageItem sitem = lstIMG.SelectedItem as ImageItem;
                                FileDelete(tr, sitem);
                            }
                        }
                    };
                    cm.Items.Add(Del);

                    ii.ContextMenuEx = cm;
                }
                lstIMG.Datainfos.Add(ii);
            }
            // The old key handler is removed on every refresh, so at most one is attached to the
            // list, and none remains when the folder is read-only or empty.
            if (lstIMG_KeyDownHandler != null)
                lstIMG.KeyDown -= lstIMG_KeyDownHandler;
            lstIMG_KeyDownHandler = null;
            // An empty folder leaves no context menu on the list itself.
            if (lstIMG.Datainfos.Count == 0)
            {
                lstIMG.ContextMenu = null;
            }
            else if (isModify)
            {
                //이름 변경.
                //변경 이벤트 처리.
                lstIMG.NameChangeEvent = (ii) =>
                {
                    string item_ori_path = ii.ImagePath;
                    string Format = iasm.File.GetFileExtension(ii.ImagePath, true);
                    string FileRoot = iasm.File.RemoveLastFilePath(ii.ImagePath); // 마지막 경로.
                    string Standard = ii.ImagePath; // 실제 경로
                    string Afterfile = FileRoot + ii.Name + "." + Format;
                    if (isFileOpenCheck(Standard, true))
                    {
                        ii.Name = iasm.File.GetFileOnlyName(Standard);
                        return;
                    }

                    //파일 삭제 알림.
                    FireImageLibrary(ImageLibraryModifyTypes.FileRemove, tr, ii.ImagePath);

                    //이름 변경 처리.
                    iasm.File.ReNameFile(Standard, Afterfile);
                    ii.ImagePath = Afterfile;

                    //파일 추가 알림.
                    FireImageLibrary(ImageLibraryModifyTypes.FileAdd, tr, new List<string>() { Afterfile }, Afterfile, item_ori_path);

                };

                // F2 starts a name edit and Delete removes the selected file, both only for this
                // editable folder; each of these keys is marked handled.
                lstIMG_KeyDownHandler = (object sender, KeyEventArgs e) =>
                {
                    if (e.Key == Key.F2)
                    {
                        lstIMG.AdornerCreate();
                        e.Handled = true;
                    }
                    else if (e.Key == Key.Delete)
                    {
                        if (isModify)
                        {
                            if (lstIMG.SelectedItem != null)
                            {
                                ImageItem sitem = lstIMG.SelectedItem as ImageItem;
                                FileDelete(tr, sitem);
                            }
                        }
                        e.Handled = true;
                    }
                };
                lstIMG.KeyDown += lstIMG_KeyDownHandler;
            }
        }

        /// <summary>
        /// Callback for the owner; a double-click on the list calls it with 0, and nothing happens
        /// while it is null.
        /// </summary>
        public Action<int> Action_lstIMG_MouseDoubleClick = null;

        private void lstIMG_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if(Action_lstIMG_MouseDoubleClick!=null)
                Action_lstIMG_MouseDoubleClick(0);
        }

        /// <summary>
        /// The drag start point is reset on selection change, so a move after a keyboard selection
        /// measures from the current mouse position.
        /// </summary>
        private void lst_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            startPoint = Mouse.GetPosition(this);
        }
        /// <summary>
        /// Set on left-button down and on selection change, relative to this control, and read in
        /// lst_MouseMove.
        /// </summary>
        Point startPoint;
        private void lst_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            startPoint = e.GetPosition(this);
        }

        private void lst_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves whose source is part of a scroll bar, matched by type name, take the empty
            // branch, so dragging the scroll bar is not read as an item drag.
            if (e.OriginalSource.GetType().Name == "ScrollChrome"
               || e.OriginalSource.GetType().Name == "Rectangle"
               || e.OriginalSource.GetType().Name == "Thumb"
               || e.OriginalSource.GetType().Name == "RepeatButton")
            {
                //스크롤 조작시
            }
            else
            {

                //아이템 드래그시

                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    if (lstIMG.SelectedItem != null)
                    {
                        ImageItem sitem = lstIMG.SelectedItem as ImageItem;
                        // An item whose name is being edited is left alone, so text selection in
                        // the edit box is not read as a drag.
                        if (sitem.isNameStateEdit) return;
                        Point mousePos = e.GetPosition(this);
                        Vector diff = startPoint - mousePos;
                    }
                }


            }
        }

        /// <summary>
        /// Builds a 60 by 60 list item with the given name and image path.
        /// </summary>
        private ImageItem LibItemCreate(string ObjectFolderName, string ObjectFilePreview)
        {
            ImageItem newitem = new ImageItem();
            newitem.Name = ObjectFolderName;
            newitem.ImagePath = ObjectFilePreview;
            newitem.Width = 60;
            newitem.Height = 60;
            return newitem;
        }

        /// <summary>
        /// Returns true if any file is open: with isFile set, root is the single file checked;
        /// otherwise only the files directly in the root folder are checked, not those in
        /// subfolders. An error message is shown before true is returned, so callers only need to
        /// stop.
        /// </summary>
        private bool isFileOpenCheck(string root, bool isFile = false)
        {
            bool isFileOpen = false;
            string[] filenames = null;
            if (isFile)
            {
                filenames = new string[] { root };
            }
            else
            {
                filenames = iasm.File.GetFiles(root);
            }
            foreach (string name in filenames)
            {
                if (iasm.File.isFileOpen(name))
                {
                    isFileOpen = true;
                    break;
                }
            }
            if (isFileOpen)
            {
                MessageBoxEx.Show(iasm.Module.GetAppResource("", "프로젝트에서 이미지를 사용 하고 있습니다."),
                                      MessageBoxButton.OK,
                                      MessageBoxImage.Error);
                return isFileOpen;
            }

            return isFileOpen;
        }

        #region ImageLibrary Function

        /// <summary>
        /// Turns a change into an ImageLibraryEventArgs and hands it to drawEditor. Data[0] is
        /// always the folder node. Folder events may add the old and new path as Data[1] and
        /// Data[2]; FileAdd needs a List&lt;string&gt; in Data[1] and may add the new and old path
        /// as Data[2] and Data[3]; FileRemove needs the file path in Data[1].
        /// </summary>
        private void FireImageLibrary(ImageLibraryModifyTypes FireType, params object[] Data)
        {
            // Holds one entry per event, mapping the folder path to the affected file paths,
            // whatever the change type.
            SortedList<string, List<string>> DeleteFiles = new SortedList<string, List<string>>();
            ImageLibraryTypes type = ImageLibraryTypes.CustomImage;
            switch (FireType)
            {
                case ImageLibraryModifyTypes.FolderDelete:
                case ImageLibraryModifyTypes.FolderAdd:
                    // For folder events the file list is read from disk at the node's Tag path at
                    // call time, so it reflects the folder as it is when the event is fired.
                    TreeViewWithIcons tr = Data[0] as TreeViewWithIcons;
                    string path = tr.Tag.ToString();
                    string[] Files = iasm.File.GetFiles(path);
                    // The library type comes from the node's NodeKey, so it matches the type used
                    // when the node's library was built.
                    type = (ImageLibraryTypes)tr.NodeKey.ToInteger();
                    DeleteFiles.Add(path, Files.ToHwCommList().ToList());
                    break;
                case ImageLibraryModifyTypes.FileAdd:
                    TreeViewWithIcons tr1 = Data[0] as TreeViewWithIcons;
                    string folder = tr1.Tag.ToString();
                    type = (ImageLibraryTypes)tr1.NodeKey.ToInteger();
                    List<string> add = Data[1] as List<string>;
                    DeleteFiles.Add(folder, add);
                    break;
                case ImageLibraryModifyTypes.FileRemove:
                    TreeViewWithIcons tr2 = Data[0] as TreeViewWithIcons;
                    string nowfolder = tr2.Tag.ToString();
                    type = (ImageLibraryTypes)tr2.NodeKey.ToInteger();
                    List<string> Remove = new List<string>() { Data[1].ToString() };
                    DeleteFiles.Add(nowfolder, Remove);
                    break;
            }

            //변경 사항 이벤트 호출.
            ImageLibraryEventArgs iLibraryEvent = new ImageLibraryEventArgs(FireType, type, drawEditor.GetImageLibraryFolderName(type), drawEditor.GetImageLibraryFolder(type), DeleteFiles);
            // Only the extra Data values mark a rename: three values for folder events, four for
            // file events; note that for files Data[2] is the new path and Data[3] the old one.
            if (FireType == ImageLibraryModifyTypes.FolderDelete | FireType == ImageLibraryModifyTypes.FolderAdd)
            {
                if (Data.Length == 3)
                {
                    iLibraryEvent.isNameChange = true;
                    iLibraryEvent.BeforeName = Data[1].ToString();
                    iLibraryEvent.AfterName = Data[2].ToString();
                }
            }
            else
            {
                if (Data.Length == 4)
                {
                    iLibraryEvent.isNameChange = true;
                    iLibraryEvent.BeforeName = Data[3].ToString();
                    iLibraryEvent.AfterName = Data[2].ToString();
                }
            }

            drawEditor.FireImageLibraryChangeEvent(iLibraryEvent);
        }
        #endregion
    }
}
