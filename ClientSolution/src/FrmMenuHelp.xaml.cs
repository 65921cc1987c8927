/*
 * Lists the help menus held in main.HELP.MENUS in a two-column tree (menu name, ID); when an item
 * is chosen, its name, ID, description and user help are rendered as an HTML snippet in the br
 * browser control.
 */
using DevExpress.Xpf.Core;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using HANDLE = System.IntPtr;

namespace ClientSolution
{
    /// <summary>
    /// FrmMenuHelp.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmMenuHelp : DXWindow
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        public FrmMenuHelp()
        {
            InitializeComponent();
            // Built in the constructor after InitializeComponent, because it uses MainGrid and br
            // from the XAML.
            MakeTreeHelp();
        }

        private void FrmMenuHelp_Loaded(object sender, RoutedEventArgs e)
        {

        }
        private void MakeTreeHelp()
        {
            List<HeaderInfo> headers = new List<HeaderInfo>();
            headers.Add(new HeaderInfo(iasm.Module.GetAppResource("__SYS_1889", "메뉴", "", "", ""), 250, TextAlignment.Left, new Thickness(5)));
            headers.Add(new HeaderInfo("ID", 140, TextAlignment.Left, new Thickness(5)));
            List<TreeItem> lists = new List<TreeItem>();
            for (int i = 0; i < main.HELP.MENUS.Count; i++)
            {
                MENUDATA data = main.HELP.MENUS.Values[i];
                // Each tree item stores its MENUDATA in TagData1 so the item callback can read it
                // back.
                TreeItem item = new TreeItem(data.MenuID, data.MenuName, new List<string>() { data.MenuID });
                item.TagData1 = data;
                lists.Add(item);
            }
            // The first callback receives a TreeItem, recovers its MENUDATA, and writes the name
            // with its ID, then the description and the HelpUser text, into an HTML string shown
            // by br.
            Treelistview mytreelist = new Treelistview(headers, lists, (Data) =>
            {
                MENUDATA msdserver = (MENUDATA)Data.TagData1;
                var writer = new StringWriter();
                writer.WriteLine("<span style='color:silver;font-size:12px;font-weight:bold;'>");
                writer.WriteLine(msdserver.MenuName + " (" + msdserver.MenuID + ")");
                writer.WriteLine("</span>");
                writer.WriteLine("<br>");
                writer.WriteLine("<span style='font-size:11px;'>");
                writer.WriteLine(msdserver.MenuDesc);
                writer.WriteLine("</span>");
                writer.WriteLine("<br>");
                writer.WriteLine(msdserver.HelpUser);
                br.NavigateToString(writer.ToTrim(""));
            }, (rightclick) =>
            {

            }, false, (Datas, ischeck) =>
            {

            });
            // Placed in row 1 of MainGrid on a white background.
            Grid.SetRow(mytreelist, 1);
            mytreelist.Background = new SolidColorBrush(Colors.White);
            MainGrid.Children.Add(mytreelist);
        }
    }
}
