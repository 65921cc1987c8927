/*
 * Start page that lists recently opened projects and offers new, open and web-link actions. Each
 * CurrentProjectList entry is read as a comma-separated pair: field 0 is shown as the link text
 * and field 1 is the file path. The constructor drops entries without a path, and
 * CurrentTextRefresh rebuilds the clickable list whenever the list changes. Clicking an entry
 * opens the project, or offers to remove it from the list when the file no longer exists.
 */
using System;
using System.IO;
using System.Windows.Controls;
using sydetro;
using sydetro.Type;
using System.Windows.Input;
using LibrarySolution;

namespace ClientSolution
{
    /// <summary>
    /// UserStartScreen.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserStartScreen : System.Windows.Controls.UserControl
    {
        private MainWindow main = ((MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain);
        public UserStartScreen()
        {
            InitializeComponent();
            // Entries with an empty path field are removed from the shared configuration list; i
            // is stepped back after each removal so the entry that shifts into the same position
            // is still checked.
            for (int i = 0; i < main.CONFIG.CurrentProjectList.Count; i++)
            {
                var Data = main.CONFIG.CurrentProjectList[i].Split(',');
                if (Data[1].IsNullOrEmpty())
                {
                    main.CONFIG.CurrentProjectList.RemoveAt(i);
                    i--;
                }
            }
            this.tbnewproject.Text = iasm.Module.GetAppResource("__SYS_1235", "새 프로젝트");
            CurrentTextRefresh();
        }
        public void CurrentTextRefresh()
        {
            // The panel is emptied first so that repeated refreshes do not duplicate entries.
            if( sprecent.Children.Count !=0) this.sprecent.Children.Clear();
            if (main.CONFIG.CurrentProjectList.Count != 0)
            {
                // Walks the list from the end, so the last entry in the list appears at the top of
                // the panel.
                for (int i = main.CONFIG.CurrentProjectList.Count - 1; i >= 0; i--)
                {
                    string proj = main.CONFIG.CurrentProjectList[i];
                    var Datas = proj.Split(',');
                    if (Datas[1].IsNullOrEmpty() == false)
                    {
                        TextBlock tb = new TextBlock();
                        tb.TextWrapping = System.Windows.TextWrapping.Wrap;
                        tb.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                        tb.Foreground = "#FF75BCFF".ToSolidColorBrush();
                        tb.Margin = new System.Windows.Thickness(15, 5, 5, 5);
                        tb.FontSize = 10.667;
                        tb.Cursor=Cursors.Hand;
                        tb.Text = Datas[0];
                        // The file path is stored in Tag for the click handler and shown as the
                        // tooltip.
                        tb.Tag = Datas[1];
                        tb.ToolTip = Datas[1];
                        tb.MouseLeftButtonUp += tb_MouseLeftButtonUp;
                        System.Windows.Controls.ContextMenu m_contextmenu = new System.Windows.Controls.ContextMenu();
                        System.Windows.Controls.MenuItem m_Delitem = new System.Windows.Controls.MenuItem();
                        m_Delitem.Header = iasm.Module.GetAppResource("__SYS_0951", "목록에서 삭제");
                        m_Delitem.Click += DeleteItem_Click;
                        // The menu item keeps the entry's list position; because the panel is
                        // rebuilt after every removal, these positions stay in step with the list.
                        m_Delitem.Tag = i;
                        m_contextmenu.Items.Add(m_Delitem);
                        tb.ContextMenu = m_contextmenu;
                        this.sprecent.Children.Add(tb);
                    }
                }
            }
        }
        private void DeleteItem_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0952", "목록에서 삭제 하시겠습니까?"),System.Windows.MessageBoxButton.YesNo, 
                                  System.Windows.MessageBoxImage.Hand) == System.Windows.Forms.DialogResult.Yes)
            {
                System.Windows.Controls.MenuItem m_Selectitem = sender as System.Windows.Controls.MenuItem;
                int index = m_Selectitem.Tag.ToInteger();
                if (index == -1) return;
                // The position is checked against the current count before removal.
                if (index < main.CONFIG.CurrentProjectList.Count)
                {
                    main.CONFIG.CurrentProjectList.RemoveAt(index);
                    CurrentTextRefresh();
                }
            }
        }
        private void tb_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            TextBlock tb = sender as TextBlock; 
            string filepath = tb.Tag.ToString();
            if (filepath.IsNullOrEmpty() == false)
            {
                if (iasm.File.FileExist(filepath))
                {
                    main.ProjectRecentOpen(filepath);
                }
                else
                {
                    if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0784", "파일이 존재 하지 않습니다.") + "\r\n" +
                                             iasm.Module.GetAppResource("__SYS_0785", "최근목록에서 삭제 하시겠습니까?"),
                                             System.Windows.MessageBoxButton.YesNo,System.Windows.MessageBoxImage.Hand) == System.Windows.Forms.DialogResult.Yes)
                    {

                        // Removes only the first entry whose path matches, compared trimmed and
                        // case-insensitively, then rebuilds the panel.
                        for (int i = 0; i < main.CONFIG.CurrentProjectList.Count; i++)
                        {
                            var Data = main.CONFIG.CurrentProjectList[i].Split(',');
                            if (Data[1].ToTrimLower() == filepath.ToTrimLower())
                            {
                                main.CONFIG.CurrentProjectList.RemoveAt(i);
                                break;
                            }
                        }
                        CurrentTextRefresh();
                    }
                }
            }
        }
        private void tbnewproject_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            // All open projects are closed before a new one is created.
            main.CloseAllProject();
            main.NewProject();
            tbnewproject.Text = iasm.Module.GetAppResource("__SYS_1235", "새 프로젝트");
        }
        private void tbopenproject_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            // All open projects are closed before the open-project dialog runs.
            main.CloseAllProject();
            main.OpenProject();
        }
        private void link1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Opens a fixed web address through iasm.Process; link2 does the same.
            iasm.Process.RunInternetExplorer("http://www.vendor-site.example/");
        }

        private void link2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            iasm.Process.RunInternetExplorer("http://www.vendor-site.example/");
        }
    }
}
