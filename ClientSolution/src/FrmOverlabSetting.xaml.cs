/*
 * Hosts the useroversetting control for one screen and makes its edits undoable. Load snapshots
 * the screen with SaveTempData before handing the data to the control. OK closes keeping the
 * edits, and Cancel restores the snapshot before closing.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Highlighting;
using ICSharpCode.AvalonEdit.Highlighting.Xshd;
using LibrarySolution;
using MahApps.Metro.Controls;
using sydetro.Wpf.Tool.UI;
using System.Windows.Media.Effects;
using System.Windows.Threading;

namespace ClientSolution
{
    /// <summary>
    /// FrmOverlabSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmOverlabSetting : DXWindow
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        ScreenData Data;
        ProjectData Pdata;
        public FrmOverlabSetting()
        {
            InitializeComponent();
        }
        public void Load(ProjectData m_Pdata, ScreenData m_Data)
        {
            // Load must run before either button is clicked, because Cancel dereferences Data.
            this.Data = m_Data;
            this.Pdata = m_Pdata;
            // The snapshot has to be taken before the control receives the data, or Cancel would
            // restore values that were already edited.
            Data.SaveTempData();
            useroversetting.Load(Pdata, Data);
        }

        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            // The set given to SaveTempRestore holds only "AllObjects"; how it is applied is
            // decided inside ScreenData.
            HashSet<string> NoSaveChild = new HashSet<string>
            {
                "AllObjects"
            };
            Data.SaveTempRestore(NoSaveChild);
            this.DialogResult = false;
            this.Close();
        }
    }
}
