/*
 * A modal picker over the DrawEditor's image library. The constructor passes the editor and its
 * default and custom library icons to the embedded list control, and localizes the labels. The
 * window closes with DialogResult true only when the list has a selected item, so the caller can
 * read the choice from that list.
 */
using static sydetro.iasm;
namespace sydetro.Wpf.Tool.BDEditor
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using sydetro.Type;

    public partial class FrmImageSelect : Window
    {
        DrawEditor drawEditor;
        public FrmImageSelect(DrawEditor m_drawEditor)
        {
            drawEditor = m_drawEditor;
            InitializeComponent();
            userMain.LoadData(drawEditor, Module.GetAppResource("", "라이브러리", "", "", ""), drawEditor.icon_ImageLib_Default, drawEditor.icon_ImageLib_Custom);

            btnokay.Text = Module.GetAppResource("", "확인", "", "", "");
            btncancel.Text = Module.GetAppResource("", "취소", "", "", "");
            // A double-click runs through the OK handler, so it also gets the no-selection
            // warning. The int argument is ignored, and the null sender and args do no harm
            // because the handler reads neither.
            userMain.Action_lstIMG_MouseDoubleClick = (int ex) =>
            {
                btnokay_Click(null, null);
            };

            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            this.WindowStyle = WindowStyle.SingleBorderWindow;
            this.ResizeMode = ResizeMode.NoResize;
            this.Title = Module.GetAppResource("", "이미지라이브러리", "", "", "");
            this.Width = 800;
            this.Height = 600;
        }

        private void btnokay_Click(object sender, RoutedEventArgs e)
        {
            if (userMain.lstIMG.SelectedItem == null)
            {
                sydetro.Type.MessageBoxEx.Show(Module.GetAppResource("", "이미지를 선택 하세요.", "", "", ""),MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            this.DialogResult = true;
            this.Close();
        }

        private void btncancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
    }
}
