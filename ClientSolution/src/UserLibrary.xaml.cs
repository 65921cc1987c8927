/*
 * A WPF control that shows one library category as a folder tree beside a list of preview images
 * for the selected folder. Load fills the tree and hooks the list events. Each tree selection
 * queues RefreshNew, which reads the folder's data, builds tagged ImageItems and rebinds the
 * rename, delete, key and context-menu handlers to that folder. Dragging a selected item starts a
 * DataObject whose format depends on the library type; dropping "OBJECTADD" shapes asks the main
 * window to add an entry and then refreshes the matching panel. LibraryType and Docked must be set
 * before the first Loaded, because Load and LibItemCreate read them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using sydetro.Type;
using sydetro;
using sydetro.Wpf.Extension;
using static sydetro.iasm;

namespace ClientSolution
{
    public partial class UserLibrary : UserControl
    {
        /// <summary>
        /// Set on mouse-down and on selection change; lst_MouseMove measures the drag distance from
        /// this point.
        /// </summary>
        private Point startPoint;
        /// <summary>
        /// Resolved once, when the control is constructed, by casting PROJECTDEFINE.ClientMain; it
        /// supplies CONFIG.CustomAuthMode and the add and check calls used on drop.
        /// </summary>
        private MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Holds the KeyDown handler attached by the last RefreshNew so the next refresh can detach
        /// it, leaving only the handler bound to the current folder.
        /// </summary>
        private KeyEventHandler lstKeyDownHandler = null;

        /// <summary>
        /// Both icons are handed to MainTree.Load every time the tree is built.
        /// </summary>
        public System.Windows.Media.ImageSource icon_default = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/Resources/Icons/library_tr_default.ico", System.UriKind.Relative));
        public System.Windows.Media.ImageSource icon_custom = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/Resources/Icons/library_tr_custom.ico", System.UriKind.Relative));


        /// <summary>
        /// Chooses the title, the drag format, the preview rule and the drop checks; it is read by
        /// Load, so set it before the control loads.
        /// </summary>
        private LibrarySolution.LibraryTypes m_LibraryType = LibrarySolution.LibraryTypes.KeyWindowLibrary;
        public LibrarySolution.LibraryTypes LibraryType
        {
            get { return m_LibraryType; }
            set{ m_LibraryType = value; }
        }

        /// <summary>
        /// When true, Load uses tighter list padding and item margins, and LibItemCreate makes
        /// 56x79 items instead of 75x101.
        /// </summary>
        private bool m_bDocked = false;
        public bool Docked
        {
            get { return m_bDocked; }
            set { m_bDocked = value; }
        }


        /// <summary>
        /// WPF can raise Loaded more than once, for example when the control is re-parented, so
        /// this flag makes Load run only on the first one and keeps handlers from being subscribed
        /// twice.
        /// </summary>
        private bool isFirst = true;
        private void UserObjectLibrary_Loaded(object sender, RoutedEventArgs e)
        {
            if (isFirst)
            {
                Load();
                isFirst = false;
            }
        }


        /// <summary>
        /// Passed to MainTree.Load as the initially selected node.
        /// </summary>
        public string SelectedTreeKey = "";
        /// <summary>
        /// After each refresh, the list item whose "Key" tag equals this value is selected and
        /// scrolled into view; an empty value skips that step.
        /// </summary>
        public string SelectedItemKey = "";

        public UserLibrary()
        {
            InitializeComponent();
            this.Loaded += UserObjectLibrary_Loaded;
        }

        #region TagInit => Load
        /// <summary>
        /// Created lazily by SetTag or GetTag; until then it stays null.
        /// </summary>
        public SortedList<string, object> TagLists = null;
        #endregion

        /// <summary>
        /// Returns the localized title for LibraryType, falling back to the Korean text when the
        /// resource key is not found; a type with no case here leaves the title empty.
        /// </summary>
        private string CreateTitleName()
        {
            string Title = "";
            switch (LibraryType)
            {
                //오브젝트 라이브러리
                case LibrarySolution.LibraryTypes.ObjectLibrary: Title = Module.GetAppResource("__SYS_0811", "오브젝트 라이브러리", "", "", ""); break;
                //파츠 라이브러리
                case LibrarySolution.LibraryTypes.PartLibrary: Title = Module.GetAppResource("__SYS_0519", "파츠 라이브러리", "", "", ""); break;
                //키윈도우 라이브러리
                case LibrarySolution.LibraryTypes.KeyWindowLibrary: Title = Module.GetAppResource("__SYS_0791", "키윈도우 라이브러리", "", "", ""); break;
                //화면 라이브러리
                case LibrarySolution.LibraryTypes.ScreenLibrary: Title = Module.GetAppResource("__SYS_0860", "화면 라이브러리", "", "", ""); break;
                //이미지 라이브러리
                case LibrarySolution.LibraryTypes.ImageLibrary: Title = Module.GetAppResource("__SYS_0518", "이미지 라이브러리", "", "", ""); break;
            }
            return Title;
        }

        /// <summary>
        /// Clears the list and builds the tree. For the image library it also sets padding to match
        /// Docked and installs ImageAddEvent. It then subscribes the tree and list events once.
        /// </summary>
        public void Load()
        {
            if (lstIMG.Datainfos.Count != 0) lstIMG.Datainfos.Clear();
            string Title = CreateTitleName();
            MainTree.Load(LibraryType, Title, SelectedTreeKey, icon_default, icon_custom);

            if (LibraryType == LibrarySolution.LibraryTypes.ImageLibrary)
            {
                if (Docked == true)
                {
                    lstIMG.Padding = new System.Windows.Thickness(7, 7, 0, 6);
                    lstIMG.ItemMargin = new Thickness(0, 0, 24, 13);
                }
                else
                {
                    lstIMG.Padding = new System.Windows.Thickness(10, 8, 0, 8);
                    lstIMG.ItemMargin = new Thickness(0, 0, 7, 23);
                }

                // Called by the tree with newly added entries and their folder path. It appends
                // items to the current list without clearing it, but only when a node is selected
                // and its folder data can be read.
                MainTree.ImageAddEvent = (List<LibrarySolution.ObjTreeviewitem> e, string RealPath) =>
                {
                    if (MainTree.trmain.SelectedItem == null) return;
                    var tr = MainTree.trmain.SelectedItem as TreeViewWithIcons;
                    var Item = MainTree.GetTreeviewitem(tr);
                    bool isNameChange = !MainTree.CheckBaseTree(tr);
                    // Under NewAuthority every folder allows rename and delete; otherwise only
                    // folders that CheckBaseTree does not report as base folders allow them.
                    if (main.CONFIG.CustomAuthMode == LibrarySolution.CustomAuthMods.NewAuthority) isNameChange = true;
                    if (Item == null) return;

                    string ObjectFolderParent = MainTree.GetLibTotalFolderPath(Item.Key);
                    var Objectss = LibrarySolution.LibraryFunc.LibraryManageGetData(ObjectFolderParent);
                    if (Objectss == null) return;
                    foreach (var item in e)
                    {
                        string ObjectFolderName = RealPath + "\\" + item.Key;
                        string ObjectFilePreview = "";
                        if (LibraryType == LibrarySolution.LibraryTypes.ImageLibrary)
                        {
                            var files = System.IO.Directory.GetFiles(ObjectFolderName);
                            if (files == null || files.Length == 0) continue;
                            ObjectFilePreview = files[0];
                            // The preview defaults to the first file. The scan then runs from the
                            // last file to the first and takes the first png whose path does not
                            // contain ThumbString. For example, with files {A.jpg, B.png, C.jpg}
                            // where B lacks ThumbString, the scan skips C.jpg and picks B.png.
                            for (int ii = files.Length - 1; ii >= 0; ii--)
                            {
                                var extionstion = sydetro.iasm.File.GetFileExtension(files[ii], true);
                                if (!files[ii].Contains(LibrarySolution.PROJECTDEFINE.ThumbString) && extionstion.ToTrimLower() == "png")
                                {
                                    ObjectFilePreview = files[ii];
                                    break;
                                }
                            }
                            if (ObjectFilePreview.IsNullOrEmpty()) continue;
                        }
                        else ObjectFilePreview = ObjectFolderName + "\\" + "thumb.png";

                        // The item shows the entry's display Name; its folder is identified only
                        // by the "Key" tag.
                        ImageItem sitem = LibItemCreate(item.Name, ObjectFilePreview);
                        sitem.isNameChange = isNameChange;
                        if (sitem != null)
                        {
                            // These tags are read later: "Key" and "Path" by LibItemDelete and the
                            // drag code, "item" by rename, and "Objectss" is a snapshot of the
                            // folder data.
                            sitem.SetTag("Objectss", Objectss);
                            sitem.SetTag("Key", item.Key);
                            sitem.SetTag("Path", RealPath);
                            sitem.SetTag("item", item);
                            lstIMG.Datainfos.Add(sitem);
                        }
                    }
                };
            }

            // Subscribed here rather than in the constructor so they are attached after the tree
            // is loaded; Load being guarded by isFirst keeps them single.
            MainTree.trmain.SelectedItemChanged += trmain_SelectedItemChanged;
            lstIMG.MouseLeftButtonDown += lst_MouseLeftButtonDown;
            lstIMG.MouseMove += lst_MouseMove;
            lstIMG.SelectionChanged += lst_SelectionChanged;
            lstIMG.ContextMenuOpening += lst_ContextMenuOpening;
            lstIMG.Drop += lst_Drop;
        }

        /// <summary>
        /// Defers the refresh to ContextIdle priority so it runs after the tree finishes the
        /// selection. It re-reads SelectedItem at that point, so the latest selection wins. Marking
        /// the event handled stops it from bubbling further.
        /// </summary>
        private void trmain_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (MainTree.trmain.SelectedItem == null) return;
            sydetro.ExtensionControl.BeginInvokeEx(this, () =>
            {
                var tr = MainTree.trmain.SelectedItem as TreeViewWithIcons;
                RefreshNew(tr);
            }, System.Windows.Threading.DispatcherPriority.ContextIdle);
            e.Handled = true;
        }

        /// <summary>
        /// Under DefaultAuthority the list's menu opens only when CheckContextOpen allows it for
        /// the selected node; in other modes it always opens.
        /// </summary>
        private void lst_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            var tr = MainTree.trmain.SelectedItem as TreeViewWithIcons;
            if (main.CONFIG.CustomAuthMode == LibrarySolution.CustomAuthMods.DefaultAuthority)
            {
                if (!MainTree.CheckContextOpen(tr))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds the list for one tree node. The list is cleared and its menu dropped first, so
        /// an early return leaves an empty list with no menu rather than stale items from the
        /// previous folder.
        /// </summary>
        private void RefreshNew(TreeViewWithIcons tr)
        {
            if (tr == null) return;
            if (lstIMG.Datainfos.Count != 0) lstIMG.Datainfos.Clear();
            lstIMG.ContextMenu = null;
            var Item = MainTree.GetTreeviewitem(tr);
            bool isNameChange = !MainTree.CheckBaseTree(tr);
            if (main.CONFIG.CustomAuthMode == LibrarySolution.CustomAuthMods.NewAuthority) isNameChange = true;
            if (Item == null) return;

            string ObjectFolderParent = MainTree.GetLibTotalFolderPath(Item.Key);
            var Objectss = LibrarySolution.LibraryFunc.LibraryManageGetData(ObjectFolderParent);
            if (Objectss == null) return;
            // Each entry in the folder data maps to a subfolder named by its Key under
            // ObjectFolderParent.
            foreach (var item in Objectss.Info)
            {
                string ObjectFolderName = ObjectFolderParent + "\\" + item.Key;
                string ObjectFilePreview = "";
                if (LibraryType == LibrarySolution.LibraryTypes.ImageLibrary)
                {
                    var files = System.IO.Directory.GetFiles(ObjectFolderName);
                    if( files == null || files.Length == 0 ) continue;
                    ObjectFilePreview = files[0];
                    for (int ii = files.Length - 1; ii >= 0; ii--)
                    {
                        var extionstion = sydetro.iasm.File.GetFileExtension(files[ii], true);
                        if (!files[ii].Contains(LibrarySolution.PROJECTDEFINE.ThumbString) && extionstion.ToTrimLower() == "png")
                        {
                            ObjectFilePreview = files[ii];
                            break;
                        }
                    }
                    if (ObjectFilePreview.IsNullOrEmpty()) continue;
                }
                else ObjectFilePreview = ObjectFolderName + "\\" + "thumb.png";

                ImageItem sitem = LibItemCreate(item.Name, ObjectFilePreview);
                sitem.isNameChange = isNameChange;
                if (sitem != null)
                {
                    sitem.SetTag("Objectss", Objectss);
                    sitem.SetTag("Key", item.Key);
                    sitem.SetTag("Path", ObjectFolderParent);
                    sitem.SetTag("item", item);
                    lstIMG.Datainfos.Add(sitem);
                }
            }

            // The loop does not stop at the first match, so if several items share the key the
            // last one stays selected. Focus and scrolling happen only when the list is not
            // already focused.
            if (!SelectedItemKey.IsNullOrEmpty())
            {
                foreach (var item in lstIMG.Datainfos)
                {
                    if (item.GetTagString("Key") == this.SelectedItemKey)
                    {
                        this.lstIMG.SelectedItem = item;
                        if (this.lstIMG.IsFocused == false)
                        {
                            this.lstIMG.Focus();
                            this.lstIMG.Focusable = true;
                            this.lstIMG.ScrollIntoView(item);
                        }
                    }
                }
            }


            // Replaced on every refresh so it compares against the folder now shown; deleting that
            // folder in the tree empties the list.
            MainTree.TreeviewDeleteEvent = (DeletePath) =>
            {
                if (ObjectFolderParent == DeletePath) this.lstIMG.Datainfos.Clear();
            };

            // Writes the new name into the folder data as currently stored and saves the whole
            // data back, so a rename is stored right away.
            lstIMG.NameChangeEvent = (item) =>
            {
                // Also renames the in-memory tree entry held in the "item" tag, so the tag and the
                // stored data agree.
                LibrarySolution.ObjTreeviewitem Keyitem = item.GetTag("item") as LibrarySolution.ObjTreeviewitem;
                if (Keyitem == null) return;
                Keyitem.Name = item.Name;
                var CurrentObjects = LibrarySolution.LibraryFunc.LibraryManageGetData(ObjectFolderParent);
                if (CurrentObjects == null) return;
                string RenameKey = item.GetTagString("Key");
                foreach (var info in CurrentObjects.Info)
                {
                    if (info.Key == RenameKey) info.Name = item.Name;
                }
                LibrarySolution.LibraryFunc.LibraryManageSetData(ObjectFolderParent, CurrentObjects);
            };

            // Each refresh closes over a new folder and isNameChange, so the old handler is
            // removed before the new one is attached.
            if (lstKeyDownHandler != null) this.lstIMG.KeyDown -= lstKeyDownHandler;
            lstKeyDownHandler = (sender, e) =>
            {
                // F2 opens the inline rename editor on the list. Delete works only when both the
                // folder and the selected item allow changes, and only after the user confirms.
                // Delete is marked handled even when nothing is removed.
                if(e.Key == Key.F2)
                {
                    lstIMG.AdornerCreate();
                    e.Handled = true;
                }
                else if (e.Key == Key.Delete)
                {
                    if (isNameChange)
                    {
                        if (this.lstIMG.SelectedItem != null)
                        {
                            ImageItem sitem = this.lstIMG.SelectedItem as ImageItem;
                            if (sitem == null) return;
                            if (sitem.isNameChange)
                            {
                                if (MessageBoxEx.Show(Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?", "", "", ""), System.Windows.MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    // The item is removed from the list first, then LibItemDelete
                                    // removes its entry from the stored data and deletes its
                                    // folder.
                                    lstIMG.Datainfos.Remove(sitem);
                                    LibItemDelete(sitem);
                                }

                            }
                        }
                    }
                    e.Handled = true;
                }
            };
            this.lstIMG.KeyDown += lstKeyDownHandler;

            

            // A new menu is built on each refresh so its handlers capture this folder's
            // isNameChange. Delete is added before Rename, and items_del carries the rename
            // header.
            sydetro.Wpf.Extension.ContextMenuEx d = new sydetro.Wpf.Extension.ContextMenuEx();

            sydetro.Wpf.Extension.MenuItemEx items_del = new sydetro.Wpf.Extension.MenuItemEx();
            items_del.Header = Module.GetAppResource("__SYS_0861", "이름 바꾸기", "", "", "");
            items_del.Click += (senderx, ex) =>
            {
                if(isNameChange) lstIMG.AdornerCreate();
            };

            
            sydetro.Wpf.Extension.MenuItemEx items_nowdel = new sydetro.Wpf.Extension.MenuItemEx();
            items_nowdel.Header = Module.GetAppResource("__SYS_0102", "삭제", "", "", "");
            // Unlike the Delete key, this path checks only the folder-level flag, which every item
            // here was given anyway.
            items_nowdel.Click += (senderx, ex) => 
            {
                if (isNameChange)
                {
                    if (this.lstIMG.SelectedItem != null)
                    {
                        ImageItem sitem = this.lstIMG.SelectedItem as ImageItem;

                        if (sitem == null) return;
                        if (MessageBoxEx.Show(Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?", "", "", ""), System.Windows.MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            lstIMG.Datainfos.Remove(sitem);
                            LibItemDelete(sitem);
                        }

                    }
                }
            };
            d.Items.Add(items_nowdel);
            d.Items.Add(items_del);
            lstIMG.ContextMenu = d;
        }

        /// <summary>
        /// Removes the first entry with the item's key from the folder data as currently stored,
        /// saves it to Path, then deletes the item folder.
        /// </summary>
        private void LibItemDelete(sydetro.Type.ImageItem sitem)
        {
            string Key = sitem.GetTag("Key").ToString();
            string Path = sitem.GetTag("Path").ToString();
            LibrarySolution.ObjectLibraryTreeview Objectss = LibrarySolution.LibraryFunc.LibraryManageGetData(Path);
            if (Objectss == null) return;

            // Only the first entry with a matching key is removed; the data is saved even when no
            // entry matched.
            for (int ii = 0; ii < Objectss.Info.Count; ii++)
            {
                if (Objectss.Info[ii].Key == Key)
                {
                    Objectss.Info.RemoveAt(ii);
                    break;
                }
            }
            LibrarySolution.LibraryFunc.LibraryManageSetData(Path, Objectss);
            // The entry folder is Path plus the key, the same layout RefreshNew reads from.
            string ObjectFolderName = Path + "\\" + Key;
            sydetro.iasm.File.DeleteDirectory(ObjectFolderName, false);
        }

        /// <summary>
        /// Builds a list item from a display name and a preview path; its size follows Docked at
        /// the time of the call, so items already in the list keep their size when Docked changes.
        /// </summary>
        private sydetro.Type.ImageItem LibItemCreate(string ObjectFolderName, string ObjectFilePreview)
        {
            sydetro.Type.ImageItem item = new ImageItem();
            item.Name = ObjectFolderName;
            item.ImagePath = ObjectFilePreview;

            if (this.Docked)
            {
                item.Width = 56;
                item.Height = 79;
            }
            else
            {
                item.Width = 75;
                item.Height = 101;
            }

            return item;
        }

        /// <summary>
        /// Switches the grid to a side-by-side layout: it clears the rows, then appends columns of
        /// 247, 14 and 445 and a 495 height, placing the tree in column 0 and the list in column 2,
        /// with column 1 as a gap. Existing columns are not cleared first.
        /// </summary>
        public void ImageLayoutChange()
        {
            this.maingrid.RowDefinitions.Clear();
            this.maingrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(247) });
            this.maingrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(14) });
            this.maingrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(445) });
            this.maingrid.Height = 495;

            Grid.SetColumn(this.MainTree, 0);
            Grid.SetColumn(this.lstIMG, 2);
        }

        #region PanelEvent

        /// <summary>
        /// Resets the drag origin when the selection changes, so a press that changes the selection
        /// does not start a drag at once.
        /// </summary>
        private void lst_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            startPoint = Mouse.GetPosition(this);
        }

        private void lst_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            startPoint = e.GetPosition(this);
        }

        /// <summary>
        /// Starts a drag of the selected item once the left button is held and the pointer has
        /// moved past the system drag threshold on either axis. Moves that come from scrollbar
        /// parts are ignored by their type name, so scrolling does not start a drag. Items being
        /// renamed are skipped as well.
        /// </summary>
        private void lst_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.OriginalSource.GetType().Name == "ScrollChrome" || e.OriginalSource.GetType().Name == "Rectangle" || e.OriginalSource.GetType().Name == "Thumb" || e.OriginalSource.GetType().Name == "RepeatButton")
            { }
            else
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    if (this.lstIMG.SelectedItem != null)
                    {
                        ImageItem item = this.lstIMG.SelectedItem as ImageItem;

                        if (item.isNameStateEdit == false)
                        {
                            Point mousePos = e.GetPosition(this);
                            // For example, a press at (10,10) followed by a move to (10,20) gives
                            // a diff of (0,-10); a drag starts if 10 exceeds
                            // MinimumVerticalDragDistance.
                            Vector diff = startPoint - mousePos;

                            if (
                                    e.LeftButton == MouseButtonState.Pressed &&
                                    (
                                        Math.Abs(diff.X) > SystemParameters.MinimumHorizontalDragDistance ||
                                        Math.Abs(diff.Y) > SystemParameters.MinimumVerticalDragDistance
                                    )
                                )
                            {
                                String type = "";
                                // The format name tells drop targets which library the item came
                                // from; object and key-window libraries share "OBJLIB".
                                switch (LibraryType)
                                {
                                    case LibrarySolution.LibraryTypes.ObjectLibrary://오브젝트 라이브러리
                                    case LibrarySolution.LibraryTypes.KeyWindowLibrary://키윈도우 라이브러리
                                        type = "OBJLIB"; break;
                                    case LibrarySolution.LibraryTypes.PartLibrary://파츠 라이브러리
                                        type = "PARTLIB"; break;
                                    case LibrarySolution.LibraryTypes.ScreenLibrary://화면 라이브러리
                                        type = "WINLIB"; break;
                                    case LibrarySolution.LibraryTypes.ImageLibrary://이미지 라이브러리
                                        type = "imagelibrary"; break;
                                }
                                // The payload of the format itself is just "1"; the real data goes
                                // in the "preview" and "LIBPATH" entries.
                                DataObject dragData = new DataObject(type, "1");
                                BitmapImage bitmap = new BitmapImage();
                                bitmap.BeginInit();
                                if(LibraryType == LibrarySolution.LibraryTypes.ImageLibrary) bitmap.UriSource = new Uri(item.ImagePath.ReplaceEx(LibrarySolution.PROJECTDEFINE.ThumbString, ""));
                                else bitmap.UriSource = new Uri(item.ImagePath);
                                // OnLoad reads the whole image at EndInit, so the bitmap does not
                                // keep reading from the file afterwards.
                                bitmap.CreateOptions = BitmapCreateOptions.IgnoreColorProfile;
                                bitmap.CacheOption = BitmapCacheOption.OnLoad;
                                bitmap.EndInit();

                                dragData.SetData("preview", bitmap);
                                if(LibraryType == LibrarySolution.LibraryTypes.ImageLibrary) dragData.SetData("LIBPATH", item.ImagePath.ReplaceEx(LibrarySolution.PROJECTDEFINE.ThumbString, ""));
                                else dragData.SetData("LIBPATH", item.GetTag("Path").ToString() + "\\" + item.GetTag("Key").ToString() + "\\");

                                // DoDragDrop blocks until the drop finishes or is cancelled.
                                DragDrop.DoDragDrop(lstIMG, dragData, DragDropEffects.Copy | DragDropEffects.Move);
                                e.Handled = true;
                            }
                        }


                    }
                }
            }
            

        }

        /// <summary>
        /// Accepts only an "OBJECTADD" list of shapes and does nothing for the image library. Under
        /// DefaultAuthority, if CheckAddRangeTree refuses the node, the method returns without
        /// marking the event handled.
        /// </summary>
        private void lst_Drop(object sender, DragEventArgs e)
        {
            if (LibraryType == LibrarySolution.LibraryTypes.ImageLibrary) return;

            if (e.Data.GetDataPresent("OBJECTADD"))
            {
                var tr = MainTree.trmain.SelectedItem as TreeViewWithIcons;
                if (tr == null)
                {
                    e.Handled = true;
                    return;
                }
                if (main.CONFIG.CustomAuthMode == LibrarySolution.CustomAuthMods.DefaultAuthority)
                {
                    if (!MainTree.CheckAddRangeTree(tr, true)) return;
                }

                string Path = tr.NodeKey;

                List<GraphicDrawingPannelLibrary.ShapeEx> shapes = e.Data.GetData("OBJECTADD") as List<GraphicDrawingPannelLibrary.ShapeEx>;
                // Exactly one shape is accepted. Part and key-window libraries first validate it
                // through the main window, while object and screen libraries accept it as is.
                if (shapes.Count == 1)
                {
                    GraphicDrawingPannelLibrary.ShapeEx shape = (GraphicDrawingPannelLibrary.ShapeEx)shapes[0];
                    bool CheckAble = true;
                    switch (LibraryType)
                    {
                        case LibrarySolution.LibraryTypes.ObjectLibrary://오브젝트 라이브러리

                            break;
                        case LibrarySolution.LibraryTypes.PartLibrary://파츠 라이브러리
                            CheckAble = main.CheckPartLibraryAdd(shape, true);
                            break;
                        case LibrarySolution.LibraryTypes.KeyWindowLibrary://키윈도우 라이브러리
                            CheckAble = main.CheckKeyLibraryAdd(shape, true);
                            break;
                        case LibrarySolution.LibraryTypes.ScreenLibrary://화면 라이브러리

                            break;
                    }
                    if (CheckAble)
                    {
                        string SelectPath = Path;
                        // SelectPath is passed by ref and may come back changed; the refreshed
                        // panel uses the returned value. UserLibRefresh rebuilds that panel only
                        // if it is showing that exact folder.
                        if (main.ObjectLibraryAdd(main.LastProjectData, shape, ref SelectPath, LibraryType))
                        {
                            switch (LibraryType)
                            {
                                case LibrarySolution.LibraryTypes.ObjectLibrary://오브젝트 라이브러리
                                    UserLibrary Object_Lib_Select = main.PanelObjectLibrary.Content as UserLibrary;
                                    Object_Lib_Select.UserLibRefresh(SelectPath);
                                    break;
                                case LibrarySolution.LibraryTypes.PartLibrary://파츠 라이브러리
                                    break;
                                case LibrarySolution.LibraryTypes.KeyWindowLibrary://키윈도우 라이브러리
                                    UserLibrary Key_Lib_Select = main.PanelKeyLibrary.Content as UserLibrary;
                                    Key_Lib_Select.UserLibRefresh(SelectPath);
                                    break;
                                case LibrarySolution.LibraryTypes.ScreenLibrary://화면 라이브러리
                                    
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    // Any count other than one shows a warning, but only for part and key-window
                    // libraries; other types ignore the drop silently.
                    if (LibraryType == LibrarySolution.LibraryTypes.PartLibrary)
                    {
                        MessageBoxEx.Show(Module.GetAppResource("__SYS_0862", "그룹화된 도형 또는 하나의 도형만 등록이 가능합니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                    else if (LibraryType == LibrarySolution.LibraryTypes.KeyWindowLibrary)
                    {
                        MessageBoxEx.Show(Module.GetAppResource("__SYS_0762", "그룹화된 특수 스위치 / 문자 표시 / 도형만 등록이 가능합니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }
            }
            e.Handled = true;
        }

        #endregion PanelEvent

        #region TAG

        /// <summary>
        /// Returns a snapshot of the keys in sorted order; later changes to the tags do not affect
        /// the returned array.
        /// </summary>
        public string[] TagKeys
        {
            get { return TagLists.Keys.ToArray(); }
        }

        /// <summary>
        /// Setting an existing key to null removes it, while a new key is stored even with a null
        /// value. For example, SetTag("A", null) on an empty list adds A with null; calling it
        /// again removes A.
        /// </summary>
        public void SetTag(string Key, object Data)
        {
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return;

            if (TagLists.ContainsKey(Key))
            {
                TagLists.Remove(Key);
                if (Data != null)
                {
                    TagLists.Add(Key, Data);
                }
            }
            else
            {
                if (TagLists == null) return;
                TagLists.Add(Key, Data);
            }
        }

        /// <summary>
        /// A key that is blank after trimming returns null without a lookup; a missing key also
        /// returns null.
        /// </summary>
        public object GetTag(string Key)
        {
            if (Key.ToTrim() == "") return null;
            object result = null;
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return result;

            if (TagLists.ContainsKey(Key)) result = TagLists[Key];
            return result;
        }

        /// <summary>
        /// Returns "" for a blank key, a missing key or a null value, so callers can compare the
        /// result directly, as RefreshNew does with "Key".
        /// </summary>
        public string GetTagString(string Key)
        {
            if (Key.ToTrim() == "") return "";
            object result = GetTag(Key);
            if (result == null) return "";
            return result.ToString();
        }

        #endregion TAG

        #region UserLibRefresh
        /// <summary>
        /// Rebuilds the list only if the folder of the node selected in this control equals
        /// LocalPath by exact string match; otherwise nothing changes.
        /// </summary>
        public void UserLibRefresh(string LocalPath)
        {
            var tr = MainTree.trmain.SelectedItem as TreeViewWithIcons;
            if (tr == null) return;
            var Item = MainTree.GetTreeviewitem(tr);
            if (Item == null) return;
            string ObjectFolderParent = MainTree.GetLibTotalFolderPath(Item.Key);
            if (ObjectFolderParent == LocalPath) RefreshNew(tr);
        }

        /// <summary>
        /// Reloads only the tree; the list and the subscribed handlers are left as they are until
        /// the tree selection changes.
        /// </summary>
        public void TreeViewRefresh()
        {
            string Title = CreateTitleName();
            MainTree.Load(LibraryType, Title, SelectedTreeKey, icon_default, icon_custom);
        }

        #endregion UserLibRefresh
    }
}
