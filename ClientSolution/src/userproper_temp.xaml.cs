/*
 * A property panel whose constructor only builds its XAML content; the main window is read from
 * PROJECTDEFINE.ClientMain once, when each instance is created.
 */
namespace ClientSolution
{
    using GraphicDrawingPannelLibrary;
    using LibrarySolution;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;

    /// <summary>
    /// 临时页面使用的
    /// </summary>
    public partial class UserProper_temp : UserControl
    {
        ProjectData PData = null;
        ShapeEx item = null;
        MainDraw DrawPannel = null;

        /// <summary>
        /// This cast runs as a field initializer before the constructor body and throws if
        /// ClientMain is not a MainWindow.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

         public UserProper_temp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Load(ProjectData m_PData, ShapeEx m_item, MainDraw m_DrawPannel)
        {
       }
    }
}
