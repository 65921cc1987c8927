/*
 * Edits the multimedia settings of one GraphicMultimedia object inside a WPF user control. Each
 * "Use..." toggle enables and loads a PLC address editor. A tree lists the play-list groups kept
 * in MovieInfo.AllPlayData, and a grid lists the PlayList entries of the selected group. The
 * constructor builds the grid columns. Load then binds the toggles and fills the tree, and
 * selecting a group copies its PlayInfo into the MultiInfos rows. The add, delete and reorder
 * handlers change MultiInfos and PlayInfo together, so that row order always matches list order.
 * The SET_ methods apply reference layouts to the controls, and a small sorted key/value store
 * holds tags.
 */
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Extension;
using sydetro.Wpf.Progressbar;
using LibrarySolution;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace ClientSolution
{
    public partial class UserMultimedia : UserControl
    {
        /// <summary>
        /// Root node of the group tree. Its NodeType "parent" is what the right-click menu and the
        /// selection handler use to tell it apart from the group nodes under it.
        /// </summary>
        private TreeViewWithIcons MainTree;
        /// <summary>
        /// Project passed to Load. It is handed on to the address editors and the media dialog, and
        /// it is used to resolve the project's multimedia folder.
        /// </summary>
        private ProjectData Pdata;
        /// <summary>
        /// Object being edited. Every handler writes straight into Data.MovieInfo, so no separate
        /// save step exists in this control. It stays null until Load runs.
        /// </summary>
        private GraphicMultimedia Data;
        /// <summary>
        /// Main window, taken from PROJECTDEFINE.ClientMain when the control is constructed.
        /// </summary>
        private MainWindow main = (MainWindow)(object)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// The grid columns and the tree events are wired here, before Load is called, so Pdata and
        /// Data are still null at this point. Any handler that reads Data can only work once Load
        /// has run.
        /// </summary>
        public UserMultimedia()
        {
            this.InitializeComponent();
            this.tr.MouseRightButtonUp += this.tr_MouseRightButtonUp;
            this.tr.SelectedItemChanged += this.tr_SelectedItemChanged;
            this.MultimediaListInit();
        }

        /// <summary>
        /// Binds every toggle to its MovieInfo flag and then builds the group tree from
        /// AllPlayData. Each call adds a new root node to tr and does not remove a root added by an
        /// earlier call.
        /// </summary>
        public void Load(ProjectData m_Pdata, GraphicMultimedia m_Data)
        {
            this.Pdata = m_Pdata;
            this.Data = m_Data;

            // Handler pattern shared by the toggles below. The toggle text is parsed to a bool and
            // stored in MovieInfo. When the flag is on, the matching address is created if it is
            // missing, and its editor is enabled and loaded. When the flag is off, the editor is
            // only disabled and the stored address is kept, so switching the flag back on restores
            // the address.
            this.UsePlay.EventTextChanged = (e =>
            {
                this.Data.MovieInfo.UsePlay = e.Text.ToBool();
                if (this.Data.MovieInfo.UsePlay)
                {
                    // A new address defaults to a bit-device target with an empty DeviceAddress.
                    // The editor therefore always receives a non-null AddressData to load.
                    if (this.Data.MovieInfo.PlayAddress == null)
                    {
                        this.Data.MovieInfo.PlayAddress = new AddressData();
                        this.Data.MovieInfo.PlayAddress.AddressType = AddressTargetType.BIT_DEVICE;
                        this.Data.MovieInfo.PlayAddress.Device = new DeviceAddress();
                    }
                    this.PlayAddress.IsEnabled = true;
                    // Only the Bit device area is offered for the play trigger.
                    this.PlayAddress.Load(Pdata, this.Data.MovieInfo.PlayAddress, new List<DeviceCodeArea>() { DeviceCodeArea.Bit }, false);
                }
                else
                {
                    this.PlayAddress.IsEnabled = false;
                }
            });
            // The handler is attached before Text is set from the stored flag. If that assignment
            // raises EventTextChanged, the address editor is then initialised from the saved
            // value. Reversing the order would leave that first change unhandled.
            this.UsePlay.Text = this.Data.MovieInfo.UsePlay.ToString();

            this.UseStop.EventTextChanged = (e =>
            {
                this.Data.MovieInfo.UseStop = e.Text.ToBool();
                if (this.Data.MovieInfo.UseStop)
                {
                    if (this.Data.MovieInfo.StopAddress == null)
                    {
                        this.Data.MovieInfo.StopAddress = new AddressData();
                        this.Data.MovieInfo.StopAddress.AddressType = AddressTargetType.BIT_DEVICE;
                        this.Data.MovieInfo.StopAddress.Device = new DeviceAddress();
                    }
                    this.StopAddress.IsEnabled = true;
                    this.StopAddress.Load(Pdata, this.Data.MovieInfo.StopAddress, new List<DeviceCodeArea>() { DeviceCodeArea.Bit }, false);
                }
                else
                {
                    this.StopAddress.IsEnabled = false;
                }
            });
            this.UseStop.Text = this.Data.MovieInfo.UseStop.ToString();

            this.UsePause.EventTextChanged = (e =>
            {
                this.Data.MovieInfo.UsePause = e.Text.ToBool();
                if (this.Data.MovieInfo.UsePause)
                {
                    if (this.Data.MovieInfo.PauseAddress == null)
                    {
                        this.Data.MovieInfo.PauseAddress = new AddressData();
                        this.Data.MovieInfo.PauseAddress.AddressType = AddressTargetType.BIT_DEVICE;
                        this.Data.MovieInfo.PauseAddress.Device = new DeviceAddress();
                    }
                    this.PauseAddress.IsEnabled = true;
                    this.PauseAddress.Load(Pdata, this.Data.MovieInfo.PauseAddress, new List<DeviceCodeArea>() { DeviceCodeArea.Bit }, false);
                }
                else
                {
                    this.PauseAddress.IsEnabled = false;
                }
            });
            this.UsePause.Text = this.Data.MovieInfo.UsePause.ToString();

            this.UseNextPlay.EventTextChanged = (e =>
            {
                this.Data.MovieInfo.UseNextPlay = e.Text.ToBool();
                if (this.Data.MovieInfo.UseNextPlay)
                {
                    if (this.Data.MovieInfo.NextPlayAddress == null)
                    {
                        this.Data.MovieInfo.NextPlayAddress = new AddressData();
                        this.Data.MovieInfo.NextPlayAddress.AddressType = AddressTargetType.BIT_DEVICE;
                        this.Data.MovieInfo.NextPlayAddress.Device = new DeviceAddress();
                    }
                    this.NextPlayAddress.IsEnabled = true;
                    this.NextPlayAddress.Load(Pdata, this.Data.MovieInfo.NextPlayAddress, new List<DeviceCodeArea>() { DeviceCodeArea.Bit }, false);
                }
                else
                {
                    this.NextPlayAddress.IsEnabled = false;
                }
            });
            this.UseNextPlay.Text = this.Data.MovieInfo.UseNextPlay.ToString();


            this.UseBeforePlay.EventTextChanged = (e =>
            {
                this.Data.MovieInfo.UseBeforePlay = e.Text.ToBool();
                if (this.Data.MovieInfo.UseBeforePlay)
                {
                    if (this.Data.MovieInfo.BeforePlayAddress == null)
                    {
                        this.Data.MovieInfo.BeforePlayAddress = new AddressData();
                        this.Data.MovieInfo.BeforePlayAddress.AddressType = AddressTargetType.BIT_DEVICE;
                        this.Data.MovieInfo.BeforePlayAddress.Device = new DeviceAddress();
                    }
                    this.BeforePlayAddress.IsEnabled = true;
                    this.BeforePlayAddress.Load(Pdata, this.Data.MovieInfo.BeforePlayAddress, new List<DeviceCodeArea>() { DeviceCodeArea.Bit }, false);
                }
                else
                {
                    this.BeforePlayAddress.IsEnabled = false;
                }
            });
            this.UseBeforePlay.Text = this.Data.MovieInfo.UseBeforePlay.ToString();


            this.UseNextPlayList.EventTextChanged = (e =>
            {
                this.Data.MovieInfo.UseNextPlayList = e.Text.ToBool();
                if (this.Data.MovieInfo.UseNextPlayList)
                {
                    // Here the address object itself is named NextPlayList and not ...Address, so
                    // the editor control and the MovieInfo member use that name.
                    if (this.Data.MovieInfo.NextPlayList == null)
                    {
                        this.Data.MovieInfo.NextPlayList = new AddressData();
                        this.Data.MovieInfo.NextPlayList.AddressType = AddressTargetType.BIT_DEVICE;
                        this.Data.MovieInfo.NextPlayList.Device = new DeviceAddress();
                    }
                    this.NextPlayList.IsEnabled = true;
                    this.NextPlayList.Load(Pdata, this.Data.MovieInfo.NextPlayList, new List<DeviceCodeArea>() { DeviceCodeArea.Bit }, false);
                }
                else
                {
                    this.NextPlayList.IsEnabled = false;
                }
            });
            this.UseNextPlayList.Text = this.Data.MovieInfo.UseNextPlayList.ToString();


            this.UseBeforePlayList.EventTextChanged = (e =>
            {
                this.Data.MovieInfo.UseBeforePlayList = e.Text.ToBool();
                if (this.Data.MovieInfo.UseBeforePlayList)
                {
                    if (this.Data.MovieInfo.BeforePlayList == null)
                    {
                        this.Data.MovieInfo.BeforePlayList = new AddressData();
                        this.Data.MovieInfo.BeforePlayList.AddressType = AddressTargetType.BIT_DEVICE;
                        this.Data.MovieInfo.BeforePlayList.Device = new DeviceAddress();
                    }
                    this.BeforePlayList.IsEnabled = true;
                    this.BeforePlayList.Load(Pdata, this.Data.MovieInfo.BeforePlayList, new List<DeviceCodeArea>() { DeviceCodeArea.Bit }, false);
                }
                else
                {
                    this.BeforePlayList.IsEnabled = false;
                }
            });
            this.UseBeforePlayList.Text = this.Data.MovieInfo.UseBeforePlayList.ToString();

            this.UseMute.EventTextChanged = (e =>
            {
                this.Data.MovieInfo.UseMute = e.Text.ToBool();
                if (this.Data.MovieInfo.UseMute)
                {
                    if (this.Data.MovieInfo.MuteAddress == null)
                    {
                        this.Data.MovieInfo.MuteAddress = new AddressData();
                        this.Data.MovieInfo.MuteAddress.AddressType = AddressTargetType.BIT_DEVICE;
                        this.Data.MovieInfo.MuteAddress.Device = new DeviceAddress();
                    }
                    this.MuteAddress.IsEnabled = true;
                    this.MuteAddress.Load(Pdata, this.Data.MovieInfo.MuteAddress, new List<DeviceCodeArea>() { DeviceCodeArea.Bit }, false);
                }
                else
                {
                    this.MuteAddress.IsEnabled = false;
                }
            });
            this.UseMute.Text = this.Data.MovieInfo.UseMute.ToString();

            this.UsePlayListNumber.EventTextChanged = (e =>
            {
                this.Data.MovieInfo.UsePlayListNumber = e.Text.ToBool();
                if (this.Data.MovieInfo.UsePlayListNumber)
                {
                    if (this.Data.MovieInfo.PlayListNumberAddress == null)
                    {
                        // The default target type is still BIT_DEVICE, but the editor below offers
                        // only word-sized areas (Word, DWord, SWORD, SDWORD). A play-list number
                        // needs a numeric value rather than a single bit.
                        this.Data.MovieInfo.PlayListNumberAddress = new AddressData();
                        this.Data.MovieInfo.PlayListNumberAddress.AddressType = AddressTargetType.BIT_DEVICE;
                        this.Data.MovieInfo.PlayListNumberAddress.Device = new DeviceAddress();
                    }
                    this.PlayListNumberAddress.IsEnabled = true;
                    this.PlayListNumberAddress.Load(Pdata, this.Data.MovieInfo.PlayListNumberAddress, new List<DeviceCodeArea>() { DeviceCodeArea.Word, DeviceCodeArea.DWord, DeviceCodeArea.SWORD, DeviceCodeArea.SDWORD }, false);
                }
                else
                {
                    this.PlayListNumberAddress.IsEnabled = false;
                }
            });
            this.UsePlayListNumber.Text = this.Data.MovieInfo.UsePlayListNumber.ToString();

            this.UseErrorStateDisplay.EventTextChanged = (e =>
            {
                this.Data.MovieInfo.UseErrorStateDisplay = e.Text.ToBool();
                if (this.Data.MovieInfo.UseErrorStateDisplay)
                {
                    if (this.Data.MovieInfo.ErrorStateDisplayAddress == null)
                    {
                        this.Data.MovieInfo.ErrorStateDisplayAddress = new AddressData();
                        this.Data.MovieInfo.ErrorStateDisplayAddress.AddressType = AddressTargetType.BIT_DEVICE;
                        this.Data.MovieInfo.ErrorStateDisplayAddress.Device = new DeviceAddress();
                    }
                    this.ErrorStateDisplayAddress.IsEnabled = true;
                    // Uses the same word-sized area list as the play-list number, because the
                    // error state is read as a numeric value.
                    this.ErrorStateDisplayAddress.Load(Pdata, this.Data.MovieInfo.ErrorStateDisplayAddress, new List<DeviceCodeArea>() { DeviceCodeArea.Word, DeviceCodeArea.DWord, DeviceCodeArea.SWORD, DeviceCodeArea.SDWORD }, false);
                }
                else
                {
                    this.ErrorStateDisplayAddress.IsEnabled = false;
                }
            });
            this.UseErrorStateDisplay.Text = this.Data.MovieInfo.UseErrorStateDisplay.ToString();


            this.UseCurrentMovieRepeat.EventTextChanged = (e =>
            {
                this.Data.MovieInfo.UseCurrentMovieRepeat = e.Text.ToBool();
                if (this.Data.MovieInfo.UseCurrentMovieRepeat)
                {
                    // CurrentMoviceRepeatAddress is the member name used both in MovieInfo and for
                    // the editor control.
                    if (this.Data.MovieInfo.CurrentMoviceRepeatAddress == null)
                    {
                        this.Data.MovieInfo.CurrentMoviceRepeatAddress = new AddressData();
                        this.Data.MovieInfo.CurrentMoviceRepeatAddress.AddressType = AddressTargetType.BIT_DEVICE;
                        this.Data.MovieInfo.CurrentMoviceRepeatAddress.Device = new DeviceAddress();
                    }
                    this.CurrentMoviceRepeatAddress.IsEnabled = true;
                    this.CurrentMoviceRepeatAddress.Load(Pdata, this.Data.MovieInfo.CurrentMoviceRepeatAddress, new List<DeviceCodeArea>() { DeviceCodeArea.Bit }, false);
                }
                else
                {
                    this.CurrentMoviceRepeatAddress.IsEnabled = false;
                }
            });
            this.UseCurrentMovieRepeat.Text = this.Data.MovieInfo.UseCurrentMovieRepeat.ToString();


            // Auto play has only a flag and no address editor.
            this.UseAutoPlay.EventTextChanged = (e =>
            {
                this.Data.MovieInfo.UseAutoPlay = e.Text.ToBool();
            });
            this.UseAutoPlay.Text = this.Data.MovieInfo.UseAutoPlay.ToString();

            // The combo lists the MultimediaRepeatKind codes as name/value pairs. The selected
            // value arrives as an integer string and is cast back to the enum. For example, the
            // text "1" stores (MultimediaRepeatKind)1.
            this.PlayListRepeatKind.ListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(MultimediaRepeatKind));
            this.PlayListRepeatKind.EventTextChanged = (e =>
            {
                this.Data.MovieInfo.PlayListRepeatKind = (MultimediaRepeatKind)e.Text.ToInteger();
            });
            // The enum is written back as its integer string so that it matches the values in
            // ListData.
            this.PlayListRepeatKind.Text = this.Data.MovieInfo.PlayListRepeatKind.ToInteger().ToString();

            // The root node is expanded and uses the default icon. Group nodes added by
            // GroupitemAdd use the custom icon.
            this.MainTree = new TreeViewWithIcons
            {
                IsExpanded = true,
                HeaderText2 = iasm.Module.GetAppResource("__SYS_0845", "그룹항목", "", "", ""),
                Icon = this.icon_default,
                IconToolTip = "",
                NodeType = "parent",
                TreeDebug = false
            };

            // One tree node is created per stored group, in list order. Tree position and
            // AllPlayData index therefore start out aligned, and the move menu items depend on
            // that.
            foreach (MultimediaItems item in this.Data.MovieInfo.AllPlayData)
                this.GroupitemAdd(item);

            this.tr.Items.Add(this.MainTree);
            // Expanded again after the root is attached to tr.
            this.MainTree.IsExpanded = true;

        }

        /// <summary>
        /// Builds a context menu for the node under the mouse. The root gets "add group", and a
        /// group node gets delete, move up, move down and rename.
        /// </summary>
        private void tr_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The click usually lands on an inner visual such as a text block. The search walks up
            // to the owning tree node.
            TreeViewWithIcons item = this.VisualUpwardSearch(e.OriginalSource as DependencyObject);

            if (item != null)
            {
                item.Focus();
                // Focusing the node before the menu opens makes the right-clicked node the one the
                // menu acts on. Marking the event handled stops further processing of the click.
                e.Handled = true;
            }

            if (item == null) return;
            // With no selected item in the tree, no menu is shown.
            if (this.tr.SelectedItem == null) return;

            ContextMenu contextMenu = new ContextMenu();
            contextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.MousePoint;
            contextMenu.HorizontalOffset = 10;
            contextMenu.VerticalOffset = 10;

            if (item.NodeType == "parent")
            {
                MenuItem menuItem = new MenuItem();
                menuItem.Header = iasm.Module.GetAppResource("__SYS_0099", "추가", "", "", "");
                menuItem.Click += ((object senders, RoutedEventArgs es) =>
                {
                    MultimediaItems add = new MultimediaItems();

                    // Picks a group name that no existing group uses, comparing trimmed and
                    // lower-cased names. "_1" is appended on each clash. For example, if "NewData"
                    // and "newdata_1" both exist, the result is "NewData_1_1".
                    String NameData = "NewData";
                    while (true)
                    {
                        if (this.Data.MovieInfo.AllPlayData.Exists(data => data.GroupName.ToTrimLower() == NameData.ToTrimLower()))
                        {
                            NameData += "_1";
                        }
                        else
                        {
                            break;
                        }
                    }
                    add.GroupName = NameData;

                    // The group is appended both to the data and to the tree, so the two stay at
                    // the same index.
                    this.Data.MovieInfo.AllPlayData.Add(add);
                    this.GroupitemAdd(add);
                });

                // The group count is capped at a fixed 8, separate from MaxCounter, which limits
                // the entries inside one group.
                if (this.Data.MovieInfo.AllPlayData.Count >= 8)
                    menuItem.IsEnabled = false;

                contextMenu.Items.Add(menuItem);
                contextMenu.IsOpen = true;
            }
            else
            {
                MenuItem menuItem1 = new MenuItem();
                menuItem1.Header = iasm.Module.GetAppResource("__SYS_0102", "삭제", "", "", "");
                menuItem1.Click += ((object senders, RoutedEventArgs es) =>
                {
                    if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?", "", "", ""),
                                              System.Windows.MessageBoxButton.YesNo,
                                              System.Windows.MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The tree node is removed by position, and the data is removed by the
                        // MultimediaItems reference held in the node's Tag.
                        int Delete_index = this.MainTree.Items.IndexOf(item);
                        this.MainTree.Items.RemoveAt(Delete_index);
                        this.Data.MovieInfo.AllPlayData.Remove(item.Tag as MultimediaItems);

                        // After a delete, the last remaining group is selected. This fires
                        // tr_SelectedItemChanged, which reloads the grid for that group.
                        if (this.MainTree.Items.Count != 0)
                            (this.MainTree.Items[this.MainTree.Items.Count - 1] as TreeViewWithIcons).IsSelected = true;
                    }
                });
                contextMenu.Items.Add(menuItem1);

                MenuItem menuItem4 = new MenuItem();
                menuItem4.Header = iasm.Module.GetAppResource("__SYS_0846", "위로", "", "", "");
                // Moves the group one place up in both the tree and AllPlayData. The data entry is
                // found by Equals on the Tag object and reinserted at i - 1. This keeps the two
                // lists in the same order, given that they were aligned before the move.
                menuItem4.Click += ((object senders, RoutedEventArgs es) =>
                {
                    MultimediaItems add = item.Tag as MultimediaItems;
                    int index = this.MainTree.Items.IndexOf(item);
                    int new_index = index - 1;
                    this.MainTree.Items.Remove(item);
                    this.MainTree.Items.Insert(new_index, item);

                    for (int i = 0; i < this.Data.MovieInfo.AllPlayData.Count; i++)
                    {
                        if (this.Data.MovieInfo.AllPlayData[i].Equals(add))
                        {
                            MultimediaItems data = this.Data.MovieInfo.AllPlayData[i];
                            this.Data.MovieInfo.AllPlayData.RemoveAt(i);
                            this.Data.MovieInfo.AllPlayData.Insert(i - 1, data);

                            break;
                        }
                    }
                    item.IsSelected = true;
                });
                // Disabled for the first group, so the click handler never computes an index below
                // 0.
                if (this.MainTree.Items.IndexOf(item) == 0)
                    menuItem4.IsEnabled = false;
                contextMenu.Items.Add(menuItem4);

                MenuItem menuItem5 = new MenuItem();
                menuItem5.Header = iasm.Module.GetAppResource("__SYS_0847", "아래로", "", "", "");
                // Moves the group one place down, mirroring the move-up handler with i + 1.
                menuItem5.Click += ((object senders, RoutedEventArgs es) =>
                {
                    MultimediaItems add = item.Tag as MultimediaItems;
                    int index = this.MainTree.Items.IndexOf(item);
                    int new_index = index + 1;
                    this.MainTree.Items.Remove(item);
                    this.MainTree.Items.Insert(new_index, item);

                    for (int i = 0; i < this.Data.MovieInfo.AllPlayData.Count; i++)
                    {
                        if (this.Data.MovieInfo.AllPlayData[i].Equals(add))
                        {
                            MultimediaItems data = this.Data.MovieInfo.AllPlayData[i];
                            this.Data.MovieInfo.AllPlayData.RemoveAt(i);
                            this.Data.MovieInfo.AllPlayData.Insert(i + 1, data);

                            break;
                        }
                    }
                    item.IsSelected = true;
                });
                // Disabled for the last group, so the insert never goes past the end.
                if (this.MainTree.Items.IndexOf(item) == (this.MainTree.Items.Count - 1))
                    menuItem5.IsEnabled = false;
                contextMenu.Items.Add(menuItem5);

                MenuItem menuItem6 = new MenuItem();
                menuItem6.Header = iasm.Module.GetAppResource("__SYS_0848", "이름변경", "", "", "");
                menuItem6.Click += ((object senders, RoutedEventArgs es) =>
                {
                    // Puts the node's header into edit mode. The new name is stored by
                    // NameChangeEvent, which GroupitemAdd wires up.
                    item.NameMode(true);
                    es.Handled = true;
                });
                contextMenu.Items.Add(menuItem6);

                contextMenu.IsOpen = true;
            }
        }

        /// <summary>
        /// Creates the tree node for one group and appends it under the root. The node keeps the
        /// MultimediaItems in Tag, and every handler that works on a group reads the group back
        /// from there.
        /// </summary>
        private void GroupitemAdd(MultimediaItems additem)
        {
            TreeViewWithIcons AddTr = new TreeViewWithIcons
            {
                IsExpanded = true,
                HeaderText2 = additem.GroupName,
                Icon = this.icon_custom,
                IconToolTip = "",
                NodeType = "",
                TreeDebug = false
            };
            AddTr.Tag = additem;

            // F2 starts editing the name. Escape and Return both end edit mode, and the name
            // itself is stored through NameChangeEvent.
            AddTr.KeyDown += ((object sender, KeyEventArgs e) =>
            {
                if (e.Key == System.Windows.Input.Key.F2)
                {
                    AddTr.NameMode(true);
                    e.Handled = true;
                }
                else if (e.Key == System.Windows.Input.Key.Escape)
                {
                    AddTr.NameMode(false);
                    e.Handled = true;
                }
                else if (e.Key == System.Windows.Input.Key.Return)
                {
                    AddTr.NameMode(false);
                    e.Handled = true;
                }
            });
            // The new name is compared case-insensitively. A change that only alters case is not
            // stored. An empty name puts the old GroupName back into the header. Any other name
            // becomes the group's GroupName.
            AddTr.NameChangeEvent = ((ex) =>
            {
                string Namedata = ex;

                if (additem.GroupName.ToLower() != Namedata.ToLower())
                {
                    if (Namedata.IsNullOrEmpty())
                    {
                        AddTr.HeaderText2 = additem.GroupName;
                    }
                    else
                    {
                        additem.GroupName = ex;
                    }
                }
            });

            this.MainTree.Items.Add(AddTr);
        }

        /// <summary>
        /// When a group node is selected, the grid rows are rebuilt from that group's PlayInfo,
        /// numbered from 1. Selecting the root leaves the grid as it was.
        /// </summary>
        private void tr_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (this.tr.SelectedItem == null) return;

            TreeViewWithIcons item = this.tr.SelectedItem as TreeViewWithIcons;
            if (item == null) return;

            if (item.NodeType != "parent")
            {
                MultimediaItems multimediaItems = item.Tag as MultimediaItems;
                if (multimediaItems == null) return;

                // The rows are cleared before refilling, so rows from the previously selected
                // group never mix with the new ones.
                if (MultiInfos.Count != 0)
                    MultiInfos.Clear();

                for (int i = 0; i < multimediaItems.PlayInfo.Count; i++)
                    MultiInfos.Add(this.TransPlayListToMultiInfo(multimediaItems.PlayInfo[i], i + 1));

                // Re-evaluates the add button for the new group's row count.
                this.MaxAdditemCheck();
            }
        }

        /// <summary>
        /// 자식에서 상위로 검색.
        /// </summary>
        private TreeViewWithIcons VisualUpwardSearch(DependencyObject source)
        {
            // Walks visual parents until a TreeViewWithIcons is found, or returns null once the
            // top of the visual tree is passed.
            while (source != null && !(source is TreeViewWithIcons))
                source = VisualTreeHelper.GetParent(source);

            return source as TreeViewWithIcons;
        }

        #region List Control
        /// <summary>
        /// Icons are loaded from relative resource URIs. The first is used for the root node and
        /// the second for group nodes.
        /// </summary>
        public ImageSource icon_default = new BitmapImage(new Uri("/Resources/Icons/library_tr_default.ico", UriKind.Relative));
        public ImageSource icon_custom = new BitmapImage(new Uri("/Resources/Icons/library_tr_custom.ico", UriKind.Relative));

        /// <summary>
        /// Rows shown in PointsList. They mirror the selected group's PlayInfo item for item and in
        /// the same order, and each row's TAG points at its PlayList.
        /// </summary>
        private ObservableCollection<MultiInfo> MultiInfos = new ObservableCollection<MultiInfo>();

        /// <summary>
        /// 멀티미디어 재생 경로 최대 갯수.
        /// </summary>
        private int MaxCounter = 8;

        /// <summary>
        /// Adds three template columns whose cells bind to the MultiInfo properties Index, Kind and
        /// Path, then sets MultiInfos as the grid's source. Index has a fixed 50-pixel width, and
        /// Kind and Path share the remaining width equally.
        /// </summary>
        private void MultimediaListInit()
        {
            DataGridTemplateColumn dataGridTemplateColumn2 = new DataGridTemplateColumn();
            dataGridTemplateColumn2.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_0574", "순서", "", "", ""));
            dataGridTemplateColumn2.CellTemplate = DataGridFunc.CreateTextBlockDefault("Index");
            dataGridTemplateColumn2.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);

            DataGridTemplateColumn dataGridTemplateColumnkind = new DataGridTemplateColumn();
            dataGridTemplateColumnkind.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_0849", "종류", "", "", ""));
            dataGridTemplateColumnkind.CellTemplate = DataGridFunc.CreateTextBlockDefault("Kind");
            dataGridTemplateColumnkind.Width = new DataGridLength(1, DataGridLengthUnitType.Star);

            DataGridTemplateColumn dataGridTemplateColumnpath = new DataGridTemplateColumn();
            dataGridTemplateColumnpath.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_0850", "경로", "", "", ""));
            dataGridTemplateColumnpath.CellTemplate = DataGridFunc.CreateTextBlockDefault("Path");
            dataGridTemplateColumnpath.Width = new DataGridLength(1, DataGridLengthUnitType.Star);

            this.PointsList.Columns.Add(dataGridTemplateColumn2);
            this.PointsList.Columns.Add(dataGridTemplateColumnkind);
            this.PointsList.Columns.Add(dataGridTemplateColumnpath);

            this.PointsList.ItemsSource = this.MultiInfos;
            this.PointsList.MouseDoubleClick += this.PointsList_MouseDoubleClick;
            this.PointsList.SelectedCellsChanged += this.PointsList_SelectedCellsChanged;
        }

        /// <summary>
        /// Sets the up and down buttons from the selected row's position. A single-row list has
        /// index 0, so up is disabled and down is enabled. With no selection in an empty list,
        /// SelectedIndex -1 equals Count - 1, so up is enabled and down is disabled.
        /// </summary>
        private void PointsList_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            if (PointsList.SelectedIndex == 0)
            {
                this.btnup.IsEnabled = false;
                this.btndown.IsEnabled = true;
            }
            else if (PointsList.SelectedIndex == this.MultiInfos.Count - 1)
            {
                this.btnup.IsEnabled = true;
                this.btndown.IsEnabled = false;
            }
            else
            {
                this.btnup.IsEnabled = true;
                this.btndown.IsEnabled = true;
            }
        }

        /// <summary>
        /// Opens the media dialog on the selected row's PlayList, so the dialog edits that object
        /// directly. When the dialog returns true, the row's Kind and Path are refreshed from it.
        /// </summary>
        private void PointsList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            MultiInfo selected = PointsList.SelectedItem as MultiInfo;
            if (selected == null) return;

            FrmMultimediaType window = new FrmMultimediaType();
            window.Load(Pdata, selected.TAG);
            var ynret = window.ShowDialog(); if (ynret == true)
            {
                // Kind is the name of the MultimediaTypes code whose integer value equals
                // MediaLocation. If no code matches, Kind keeps its previous text.
                foreach (var item in COMMCODEINFO.GetCommCodeListNameValue(typeof(MultimediaTypes)))
                {
                    if (item.Value.ToInteger() == selected.TAG.MediaLocation.ToInteger())
                    {
                        selected.Kind = item.Name;
                        break;
                    }
                }
                selected.Path = selected.TAG.FileName;
            }
        }

        /// <summary>
        /// Adds a new PlayList to the selected group through the media dialog. A group must exist
        /// and a group node must be selected. Selecting the root returns here because its Tag is
        /// not a MultimediaItems.
        /// </summary>
        private void btnadd_Click(object sender, MouseButtonEventArgs e)
        {
            if (this.Data.MovieInfo.AllPlayData.Count == 0)
            {
                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0851", "그룹을 등록 하시기 바랍니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }



            TreeViewWithIcons item = tr.SelectedItem as TreeViewWithIcons;
            if (item == null) return;

            MultimediaItems multimediaItems = item.Tag as MultimediaItems;
            if (multimediaItems == null) return;


            PlayList Info = new PlayList();
            FrmMultimediaType window = new FrmMultimediaType();
            window.Load(Pdata, Info);
            var ynret = window.ShowDialog(); if (ynret == true)
            {
                // For this media type the file is copied into the project's multimedia folder
                // under an upper-cased name, but only when no file with that name is there yet.
                if (Info.MediaLocation == MultimediaTypes.AutoCADFilePath)
                {
                    ProjectPathData path = ProjectDataFuncEx.GetProjectPath(Pdata);

                    string ProjectFilePath = path.Path_Multimedia + Info.FileName.ToUpper();

                    if (!iasm.File.FileExist(ProjectFilePath, true))
                    {
                        ProgressBar_Wait pb = new ProgressBar_Wait(iasm.Module.GetAppResource("__SYS_0852", "파일 복사 중 입니다.", "", "", ""));
                        pb.Show();

                        // The copy runs on a background task while a wait window is shown. The
                        // window is closed through the dispatcher at ContextIdle priority, because
                        // the task is not on the UI thread. The entry is added to the list below
                        // right away, without waiting for the copy to finish.
                        iasm.TaskEx(() =>
                        {
                            iasm.File.CopyFile(window.RealFilePath, ProjectFilePath, true);

                            this.InvokeEx(() =>
                            {
                                pb.Close();

                            }, System.Windows.Threading.DispatcherPriority.ContextIdle, AggregateExceptionHandle.Normal);
                        }, AggregateExceptionHandle.Normal);
                    }
                }

                multimediaItems.PlayInfo.Add(Info);
                // The new row's index is the group's new count. For example, a third entry gets
                // Index 3, which is its 1-based position at the end of the list.
                MultiInfos.Add(this.TransPlayListToMultiInfo(Info, multimediaItems.PlayInfo.Count));

                // Re-checks the limit and renumbers, so the add button turns off once the row
                // count reaches MaxCounter.
                this.MaxAdditemCheck();
                this.IndexNumberRefresh();
            }
        }

        /// <summary>
        /// 멀티미디어 재생 경로 삭제 버튼.
        /// </summary>
        private void btndelete_Click(object sender, MouseButtonEventArgs e)
        {
            // Removes the selected row and its PlayList after confirmation. The row and the
            // PlayList are matched by reference, which keeps the grid and PlayInfo the same
            // length.
            if (this.PointsList.SelectedItem == null) return;

            TreeViewWithIcons item = tr.SelectedItem as TreeViewWithIcons;
            if (item == null) return;

            MultimediaItems multimediaItems = item.Tag as MultimediaItems;
            if (multimediaItems == null) return;

            if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?", "", "", ""),
                                       System.Windows.MessageBoxButton.YesNo,
                                       System.Windows.MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                MultiInfo selected = PointsList.SelectedItem as MultiInfo;
                multimediaItems.PlayInfo.Remove(selected.TAG);
                MultiInfos.Remove(selected);

                this.MaxAdditemCheck();
                this.IndexNumberRefresh();
            }
        }

        /// <summary>
        /// The Delete key removes the selected row in the same way as the delete button. The key is
        /// ignored while a TextBox has focus, so deleting text does not delete rows. The early
        /// returns exit before base.OnPreviewKeyUp is called.
        /// </summary>
        protected override void OnPreviewKeyUp(KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Delete && !(e.OriginalSource is TextBox))
            {
                if (this.PointsList.SelectedItem == null) return;

                TreeViewWithIcons item = tr.SelectedItem as TreeViewWithIcons;
                if (item == null) return;

                MultimediaItems multimediaItems = item.Tag as MultimediaItems;
                if (multimediaItems == null) return;

                if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?", "", "", ""),
                                           System.Windows.MessageBoxButton.YesNo,
                                           System.Windows.MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    MultiInfo selected = PointsList.SelectedItem as MultiInfo;
                    multimediaItems.PlayInfo.Remove(selected.TAG);
                    MultiInfos.Remove(selected);

                    this.MaxAdditemCheck();
                    this.IndexNumberRefresh();
                }

            }

            base.OnPreviewKeyUp(e);
        }

        /// <summary>
        /// Moves the selected row one place up in MultiInfos and the matching PlayList one place up
        /// in PlayInfo. Checking btnup.IsEnabled prevents moving the first row to index -1.
        /// </summary>
        private void btnup_Click(object sender, MouseButtonEventArgs e)
        {
            if (this.MultiInfos.Count > 1)
            {
                if (this.PointsList.SelectedItem == null) return;

                TreeViewWithIcons item = tr.SelectedItem as TreeViewWithIcons;
                if (item == null) return;

                MultimediaItems multimediaItems = item.Tag as MultimediaItems;
                if (multimediaItems == null) return;

                if (this.btnup.IsEnabled == true)
                {
                    MultiInfo selected = this.PointsList.SelectedItem as MultiInfo;
                    int index = this.MultiInfos.IndexOf(selected);
                    int new_index = index - 1;
                    // ObservableCollection.Move notifies the grid of the move itself, so the row
                    // keeps its place in the grid's item list.
                    this.MultiInfos.Move(index, new_index);

                    for (int i = 0; i < multimediaItems.PlayInfo.Count; i++)
                    {
                        if (multimediaItems.PlayInfo[i].Equals(selected.TAG))
                        {
                            PlayList data = multimediaItems.PlayInfo[i];
                            multimediaItems.PlayInfo.RemoveAt(i);
                            multimediaItems.PlayInfo.Insert(i - 1, data);

                            break;
                        }
                    }

                    // Renumbers every row to its new 1-based position after the swap.
                    this.IndexNumberRefresh();

                    // Example with 3 rows: moving the row at index 1 gives new_index 0, so up is
                    // disabled. Moving the row at index 2 gives new_index 1, so up stays enabled.
                    // Down is always enabled after a move up, because the moved row is no longer
                    // last.
                    if (new_index <= 0)
                    {
                        this.btnup.IsEnabled = false;
                        this.btndown.IsEnabled = true;
                    }
                    else
                    {
                        this.btndown.IsEnabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Moves the selected row one place down, mirroring the move-up handler. The
        /// btndown.IsEnabled check keeps the last row from moving past the end.
        /// </summary>
        private void btndown_Click(object sender, MouseButtonEventArgs e)
        {
            if (this.MultiInfos.Count > 1)
            {
                if (this.PointsList.SelectedItem == null) return;

                TreeViewWithIcons item = tr.SelectedItem as TreeViewWithIcons;
                if (item == null) return;

                MultimediaItems multimediaItems = item.Tag as MultimediaItems;
                if (multimediaItems == null) return;

                if (this.btndown.IsEnabled == true)
                {
                    MultiInfo selected = this.PointsList.SelectedItem as MultiInfo;
                    int index = this.MultiInfos.IndexOf(selected);
                    int new_index = index + 1;
                    this.MultiInfos.Move(index, new_index);

                    for (int i = 0; i < multimediaItems.PlayInfo.Count; i++)
                    {
                        if (multimediaItems.PlayInfo[i].Equals(selected.TAG))
                        {
                            PlayList data = multimediaItems.PlayInfo[i];
                            multimediaItems.PlayInfo.RemoveAt(i);
                            multimediaItems.PlayInfo.Insert(i + 1, data);

                            break;
                        }
                    }

                    this.IndexNumberRefresh();

                    // Example with 3 entries: moving the row at index 1 gives new_index 2, which
                    // is at least Count - 1 = 2, so down is disabled. Moving the row at index 0
                    // gives new_index 1, so down stays enabled.
                    if (new_index >= multimediaItems.PlayInfo.Count - 1)
                    {
                        this.btndown.IsEnabled = false;
                        this.btnup.IsEnabled = true;
                    }
                    else
                    {
                        this.btnup.IsEnabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a grid row for one PlayList. The caller supplies the 1-based index. Kind is
        /// looked up by matching MediaLocation's integer against the MultimediaTypes codes and
        /// stays "" if none matches. TAG keeps the PlayList reference used by the edit, delete and
        /// move handlers.
        /// </summary>
        private MultiInfo TransPlayListToMultiInfo(PlayList Value, int index)
        {
            MultiInfo item = new MultiInfo();

            item.Index = index;
            foreach (var item_com in COMMCODEINFO.GetCommCodeListNameValue(typeof(MultimediaTypes)))
            {
                if (item_com.Value.ToInteger() == Value.MediaLocation.ToInteger())
                {
                    item.Kind = item_com.Name;
                    break;
                }
            }
            item.Path = Value.FileName;
            item.TAG = Value;

            return item;
        }

        /// <summary>
        /// Sets each row's Index to its position plus 1. Each setter raises PropertyChanged, so the
        /// grid's numbers update without rebuilding the rows.
        /// </summary>
        private void IndexNumberRefresh()
        {
            for (int i = 0; i < this.MultiInfos.Count; i++)
                this.MultiInfos[i].Index = i + 1;
        }

        /// <summary>
        /// Compares only the rows of the displayed group with MaxCounter. For example, with
        /// MaxCounter 8, seven rows keep the add button enabled and eight rows disable it.
        /// </summary>
        private void MaxAdditemCheck()
        {
            if (this.MultiInfos.Count >= this.MaxCounter)
                this.EnableAdditem(false);
            else
                this.EnableAdditem(true);
        }

        private void EnableAdditem(bool IsEnabled)
        {
            this.btnadd.IsEnabled = IsEnabled;
        }

        /// <summary>
        /// 순서 클래스
        /// </summary>
        private class MultiInfo : INotifyPropertyChanged
        {
            /// <summary>
            /// The PlayList behind this row. Removing or moving by this reference keeps PlayInfo in
            /// step with the rows.
            /// </summary>
            public PlayList TAG;
            /// <summary>
            /// Grid Idx
            /// </summary>
            private int _Index = 0;
            public int Index { get { return this._Index; } set { this._Index = value; this.OnPropertyChanged("Index"); } }

            /// <summary>
            /// 멀티미디어 종류
            /// </summary>
            private string _Kind = "";
            public string Kind { get { return this._Kind; } set { this._Kind = value; this.OnPropertyChanged("Kind"); } }

            /// <summary>
            /// Grid Data
            /// </summary>
            private string _Path = "";
            public string Path { get { return this._Path; } set { this._Path = value; this.OnPropertyChanged("Path"); } }

            public event PropertyChangedEventHandler PropertyChanged;
            private void OnPropertyChanged(String prop)
            {
                if (this.PropertyChanged != null) this.PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
        #endregion

        #region Start Me
        /// <summary>
        /// Key/value store sorted by key. It starts as null and is created by the first SetTag or
        /// GetTag call.
        /// </summary>
        public SortedList<string, Object> TagLists = null;
        public string[] TagKeys
        {
            get
            {
                // Returns the keys in sorted order. This reads TagLists directly and does not
                // create it first.
                return TagLists.Keys.ToArray();
            }
        }

        /// <summary>
        /// Stores Data under Key, replacing any existing value. If the key exists and Data is null,
        /// the key is removed. If the key is new, it is added even when Data is null.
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
                //값이 없을 경우 추가
                if (TagLists == null) return;
                TagLists.Add(Key, Data);
            }
        }

        /// <summary>
        /// Returns the value stored for Key, or null when the key trims to empty or is not present.
        /// </summary>
        public Object GetTag(string Key)
        {
            if (Key.ToTrim() == "") return null;
            Object ret = null;
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return ret;
            //키 항목이 존재하면
            if (TagLists.ContainsKey(Key))
                ret = TagLists[Key];
            return ret;
        }

        /// <summary>
        /// Returns the tag value's ToString(), or "" when the key is blank, the key is missing or
        /// the stored value is null.
        /// </summary>
        public string GetTagString(string Key)
        {
            if (Key.ToTrim() == "") return "";
            object tmp = GetTag(Key);
            if (tmp == null) return "";
            return tmp.ToString();
        }
        #endregion


        #region Get-Set
        #region MultimediaItem
        #region MovieControl
        /// <summary>
        /// Each SET_ method applies a reference layout to one control through
        /// ReferenceFileFunc.LayoutControl. A null argument is ignored, and any exception is
        /// swallowed, so one bad entry leaves the other controls unaffected.
        /// </summary>
        public void SET_GRAPHICMULTIMEDIA_MOVIE_USEPLAY(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.UsePlay, data);
            }
            catch
            {
            }
        }
        public void SET_GRAPHICMULTIMEDIA_MOVIE_USESTOP(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.UseStop, data);
            }
            catch
            {
            }
        }
        public void SET_GRAPHICMULTIMEDIA_MOVIE_USEPAUSE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.UsePause, data);
            }
            catch
            {
            }
        }
        public void SET_GRAPHICMULTIMEDIA_MOVIE_USENEXTPLAY(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.UseNextPlay, data);
            }
            catch
            {
            }
        }
        public void SET_GRAPHICMULTIMEDIA_MOVIE_USEBEFOREPLAY(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.UseBeforePlay, data);
            }
            catch
            {
            }
        }
        public void SET_GRAPHICMULTIMEDIA_MOVIE_USENEXTPLAYLIST(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.UseNextPlayList, data);
            }
            catch
            {
            }
        }
        public void SET_GRAPHICMULTIMEDIA_MOVIE_USEBEFOREPLAYLIST(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.UseBeforePlayList, data);
            }
            catch
            {
            }
        }
        public void SET_GRAPHICMULTIMEDIA_MOVIE_USEMUTE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.UseMute, data);
            }
            catch
            {
            }
        }
        public void SET_GRAPHICMULTIMEDIA_MOVIE_USEPLAYLISTNUMBER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.UsePlayListNumber, data);
            }
            catch
            {
            }
        }
        public void SET_GRAPHICMULTIMEDIA_MOVIE_USEERRORSTATEDISPLAY(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.UseErrorStateDisplay, data);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Applies the layout to the group box that contains the current-movie-repeat control,
        /// rather than to the toggle itself.
        /// </summary>
        public void SET_GRAPHICMULTIMEDIA_MOVIE_USECURRENTMOVIEREPEAT_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.grUseCurrentMovieRepeat, data);
            }
            catch
            {
            }
        }
        public void SET_GRAPHICMULTIMEDIA_MOVIE_USECURRENTMOVIEREPEAT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.UseCurrentMovieRepeat, data);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Passes the repeat-kind list by ref to RefTrans_Enum before the layout is applied, so
        /// that call can replace the list.
        /// </summary>
        public void SET_GRAPHICMULTIMEDIA_MOVIE_PLAYLISTREPEATKIND(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref this.PlayListRepeatKindListData);
                ReferenceFileFunc.LayoutControl(this.PlayListRepeatKind, data);
            }
            catch
            {
            }
        }
        public void SET_GRAPHICMULTIMEDIA_MOVIE_USEAUTOPLAY(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.UseAutoPlay, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets the per-group entry limit from the Default text when it is numeric. For example,
        /// "5" sets MaxCounter to 5, while an empty or non-numeric value leaves it at 8. The add
        /// button is only re-checked the next time MaxAdditemCheck runs.
        /// </summary>
        public void SET_GRAPHICMULTIMEDIA_MOVIE_PLAYLISTMAXCOUNTER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                if (!data.Default.IsNullOrEmpty())
                {
                    if (data.Default.isNumber())
                    {
                        this.MaxCounter = data.Default.ToInteger();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Name/value pairs of the MultimediaRepeatKind codes, passed to RefTrans_Enum by
        /// SET_GRAPHICMULTIMEDIA_MOVIE_PLAYLISTREPEATKIND. Load sets the combo's ListData from a
        /// separate GetCommCodeListNameValue call.
        /// </summary>
        private List<NameValue> PlayListRepeatKindListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(MultimediaRepeatKind));
        #endregion
        #endregion
        #endregion
    }
}
