/*
 * Lets the user edit the ordered list of overlap screen numbers attached to one screen. Load
 * stores the project and screen, and Refresh rebuilds the list box from Data.OverLabScreenNo,
 * turning each number into an OVERLAP ScreenData and skipping numbers that don't resolve. The add,
 * delete, up and down handlers edit OverLabScreenNo directly, mark it changed with SetChanged, and
 * call the main window's BaseScreenOverlabRefresh so the host view follows. Each list item is a
 * horizontal StackPanel whose Tag holds its ScreenData, which the other handlers read back. Load
 * must run before any handler, because they all dereference Data and Pdata.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using LibrarySolution;

namespace ClientSolution
{
    /// <summary>
    /// Interaction logic for UserOverlabSetting.xaml
    /// </summary>
    public partial class UserOverlabSetting : UserControl
    {
        /// <summary>
        /// LongStyle selects the taller layout; None and ShortStyle both get the shorter heights.
        /// </summary>
        public enum OverlabViewStyle
        {
            None = 0,
            ShortStyle = 1,
            LongStyle = 2
        }

        /// <summary>
        /// Defaults to None, and the callback resizes the preview and the list when the value
        /// changes.
        /// </summary>
        public static readonly DependencyProperty ViewStyleProperty =
            DependencyProperty.Register("ViewStyle",
            typeof(OverlabViewStyle),
            typeof(UserOverlabSetting),
            new PropertyMetadata(OverlabViewStyle.None,
            new PropertyChangedCallback(OnLongStyleChanged)));

        private ScreenData Data;
        private ProjectData Pdata;
        /// <summary>
        /// Taken from PROJECTDEFINE.ClientMain when the control is constructed; it supplies preview
        /// images and is told to refresh after every edit.
        /// </summary>
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        public UserOverlabSetting()
        {
            InitializeComponent();
            this.Unloaded += new RoutedEventHandler(UserOverlabSetting_Unloaded);
        }
        public OverlabViewStyle ViewStyle
        {
            get { return (OverlabViewStyle)this.GetValue(ViewStyleProperty); }
            set { this.SetValue(ViewStyleProperty, value); }
        }
        private static void OnLongStyleChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            if (args.OldValue == args.NewValue) return;
            UserOverlabSetting src = obj as UserOverlabSetting;
            // Example: LongStyle gives a preview of 291 and a list of 193; any other style gives
            // 194 and 133.
            if ((OverlabViewStyle)args.NewValue == OverlabViewStyle.LongStyle)
            {
                src.IMGpreview.Height = 291;
                src.lstoverlablist.Height = 193;
            }
            else
            {
                src.IMGpreview.Height = 194;
                src.lstoverlablist.Height = (double)133;
            }
        }

        private void UserOverlabSetting_Unloaded(object sender, RoutedEventArgs e)
        {
            // Drops the preview image reference when the control leaves the visual tree.
            IMGpreview.Source = null;
        }

        public void Load(ProjectData m_Pdata, ScreenData m_Data)
        {
            this.Data = m_Data as ScreenData;
            this.Pdata = m_Pdata as ProjectData;
            Refresh();
        }

        private void Refresh()
        {
            // Clearing the items also clears the selection, so SelectionChanged fires with no item
            // and returns early.
            if (lstoverlablist.Items.Count != 0)
                lstoverlablist.Items.Clear();
            foreach (int screenno in Data.OverLabScreenNo)
            {
                // Numbers that don't resolve get no list item, so list positions match
                // OverLabScreenNo positions only when every number resolves.
                ScreenData sc = ScreenFunc.FindScreenData(Pdata, screenno, ScreenType.OVERLAP);
                if (sc != null)
                    lstoverlablist.Items.Add(CreateBaseScreen(sc));
            }
            // Runs after the items are rebuilt, because both checks read the current count.
            CheckEnableMaxCounter();
            CheckButton();
        }

        private StackPanel CreateBaseScreen(ScreenData basesc)
        {
            StackPanel sp = new StackPanel();
            sp.Orientation = Orientation.Horizontal;
            TextBlock tb = new TextBlock();
            tb.Text = basesc.ScreenNo.ToString() + " " + basesc.ScreenTitle;
            sp.Children.Add(tb);
            sp.Tag = basesc;
            return sp;
        }

        private void CheckEnableMaxCounter()
        {
            // Example: with a limit of 4 and 4 entries, add is disabled; with 3 entries it stays
            // enabled.
            if (Data.OverLabScreenNo.Count >= Pdata.TargetMachine.ReferenceComm.BaseWindowsOverLabCount)
                btnadd.IsEnabled = false;
            else
                btnadd.IsEnabled = true;
        }

        private void btnadd_Click(object sender, MouseButtonEventArgs e)
        {
            // When the add check fails, a hand-icon message is shown and the selection dialog is
            // never opened.
            if (ScreenFunc.OverLabScreenAddCheck(Pdata, Data) == false)
            {
                sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1777", "추가 할 오버랩 윈도우가 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            FrmWindowsSelect frmselect = new FrmWindowsSelect();
            frmselect.Owner = Window.GetWindow(this);
            frmselect.Load(Pdata, 1, new List<ScreenType>() { ScreenType.OVERLAP }, Data.OverLabScreenNo);
            if (frmselect.ShowDialog() == true)
            {
                // The dialog's ScreenID is looked up again as an OVERLAP screen; if there is no
                // match, nothing is added.
                ScreenData sc = ScreenFunc.FindScreenData(Pdata, frmselect.ScreenID, ScreenType.OVERLAP);
                if (sc != null)
                {
                    lstoverlablist.Items.Add(CreateBaseScreen(sc));
                    Data.OverLabScreenNo.Add(sc.ScreenNo);
                    Data.SetChanged("OverLabScreenNo");
                    CheckEnableMaxCounter();
                    // Selecting the new last item raises SelectionChanged, which loads its preview
                    // and sets up/down. CheckButton then enables both when there are two or more
                    // entries, and the next lines disable down because the item is last.
                    lstoverlablist.SelectedIndex = lstoverlablist.Items.Count - 1;
                    CheckButton();
                    main.BaseScreenOverlabRefresh(Pdata, Data);
                    btndown.IsEnabled = false;
                    btndelete.IsEnabled = true;
                }
            }
        }

        private void btndelete_Click(object sender, MouseButtonEventArgs e)
        {
            if (lstoverlablist.SelectedItem != null)
            {
                StackPanel sp = lstoverlablist.SelectedItem as StackPanel;
                // Removes the first entry equal to this screen number, then the matching list
                // item.
                Data.OverLabScreenNo.Remove((sp.Tag as ScreenData).ScreenNo);
                Data.SetChanged("OverLabScreenNo");
                lstoverlablist.Items.Remove(sp);
                CheckEnableMaxCounter();
                // The preview is cleared because the deleted item was the one shown.
                IMGpreview.BeginInit();
                IMGpreview.Source = null;
                IMGpreview.EndInit();
                CheckButton();
                main.BaseScreenOverlabRefresh(Pdata, Data);
                // When nothing is left, delete is disabled until an add succeeds.
                if (Data.OverLabScreenNo.Count == 0)
                    btndelete.IsEnabled = false;
            }
        }

        private void lstoverlablist_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (lstoverlablist.SelectedItem == null)
                return;
            // Example with three entries: index 0 enables only down, index 2 enables only up, and
            // index 1 enables both. With one entry, the states set by CheckButton are left
            // unchanged.
            if (Data.OverLabScreenNo.Count > 1)
            {
                if (lstoverlablist.SelectedIndex == 0)
                {
                    btndown.IsEnabled = true;
                    btnup.IsEnabled = false;
                }
                else if (lstoverlablist.SelectedIndex == Data.OverLabScreenNo.Count - 1)
                {
                    btndown.IsEnabled = false;
                    btnup.IsEnabled = true;
                }
                else
                {
                    btndown.IsEnabled = true;
                    btnup.IsEnabled = true;
                }
            }
            StackPanel sp = lstoverlablist.SelectedItem as StackPanel;
            IMGpreview.BeginInit();
            // The preview image for the selected screen comes from the main window.
            IMGpreview.Source = main.GetScreenPreviewImagesource(sp.Tag as ScreenData);
            IMGpreview.EndInit();
        }

        private void btnup_Click(object sender, MouseButtonEventArgs e)
        {
            if (lstoverlablist.SelectedItem != null)
            {
                StackPanel sp = lstoverlablist.SelectedItem as StackPanel;
                ScreenData sc = sp.Tag as ScreenData;
                int index = Data.OverLabScreenNo.IndexOf(sc.ScreenNo);
                int moveindex = index - 1;
                // Moves the selected number one slot earlier. Example: with [5,7,9] and 7
                // selected, removing at 1 gives [5,9], and inserting at 0 gives [7,5,9].
                for (int i = 0; i < Data.OverLabScreenNo.Count; i++)
                {
                    if (Data.OverLabScreenNo[i].Equals(sc.ScreenNo))
                    {
                        Data.OverLabScreenNo.RemoveAt(i);
                        Data.OverLabScreenNo.Insert(i - 1, sc.ScreenNo);
                    }
                }
                // Refresh rebuilds every item and drops the selection. CheckButton inside it
                // enables both buttons for two or more entries, and the next lines then disable
                // up.
                Refresh();
                Data.SetChanged("OverLabScreenNo");
                main.BaseScreenOverlabRefresh(Pdata, Data);
                btnup.IsEnabled = false;
            }
        }

        private void btndown_Click(object sender, MouseButtonEventArgs e)
        {
            if (lstoverlablist.SelectedItem != null)
            {
                StackPanel sp = lstoverlablist.SelectedItem as StackPanel;
                ScreenData sc = sp.Tag as ScreenData;
                int index = Data.OverLabScreenNo.IndexOf(sc.ScreenNo);
                int moveindex = index + 1;
                // Moves the selected number one slot later. Example: with [5,7,9] and 7 selected,
                // removing at 1 gives [5,9], and inserting at 2 gives [5,9,7].
                for (int i = 0; i < Data.OverLabScreenNo.Count; i++)
                {
                    if (Data.OverLabScreenNo[i].Equals(sc.ScreenNo))
                    {
                        Data.OverLabScreenNo.RemoveAt(i);
                        Data.OverLabScreenNo.Insert(i + 1, sc.ScreenNo);
                        // Without the break, the loop would meet the same number again at i+1 and
                        // keep pushing it down to the end.
                        break;
                    }
                }
                Refresh();
                Data.SetChanged("OverLabScreenNo");
                main.BaseScreenOverlabRefresh(Pdata, Data);
                btndown.IsEnabled = false;
            }
        }

        private void CheckButton()
        {
            // Reordering needs at least two entries; with zero or one, both move buttons are
            // disabled.
            if (Data.OverLabScreenNo.Count > 1)
            {
                btndown.IsEnabled = true;
                btnup.IsEnabled = true;
            }
            else
            {
                btndown.IsEnabled = false;
                btnup.IsEnabled = false;
            }
        }
    }
}
