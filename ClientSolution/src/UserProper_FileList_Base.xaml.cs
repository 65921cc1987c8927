using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using sydetro;
using sydetro.Wpf.Tool.UI;
using GraphicDrawingPannelLibrary;
using LibrarySolution;

namespace ClientSolution
{
    /// <summary>
    /// UserProper_FileList_Base.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserProper_FileList_Base : UserControl
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        MainDraw DrawPannel;
        ShapeEx item;
        GraphicFileList Data;
        ProjectData PData;

        public UserProper_FileList_Base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Call this before the control can take focus: the handlers use Data, item and DrawPannel,
        /// and a null m_Data throws inside CreateUIControls.
        /// </summary>
        public void Load(ProjectData m_PData, MainDraw m_DrawPannel, ShapeEx m_item, GraphicFileList m_Data)
        {
            PData = m_PData;
            DrawPannel = m_DrawPannel;
            item = m_item;
            Data = m_Data;

            CreateUIControls();
        }

        void CreateUIControls()
        {
            //Name
            txtexName.EventLostFoucs = (ex) =>
            {
                if (Data.GraphicLayer.ObjectName != ex.Text)
                {
                    // While the control is not loaded the new name is neither applied nor
                    // recorded, so the data keeps its old name.
                    if (this.IsLoaded == false)
                        return;

                    GraphicFileList Before = new GraphicFileList();
                    // Must come before the assignment below, or Before would already carry the new
                    // name and match After.
                    Before = Data.CopyHwCommStruct<GraphicFileList>();

                    Data.GraphicLayer.ObjectName = ex.Text;

                    GraphicFileList After = new GraphicFileList();
                    After = Data.CopyHwCommStruct<GraphicFileList>();
                    UndoListManage(Before, After);
                }
            };
            txtexName.Text = Data.GraphicLayer.ObjectName;
            //Description
            txtexDesc.EventLostFoucs = (ex) =>
            {
                if (ex.Text != Data.GraphicLayer.Description)
                {
                    if (this.IsLoaded == false)
                        return;

                    GraphicFileList Before = new GraphicFileList();
                    Before = Data.CopyHwCommStruct<GraphicFileList>();

                    Data.GraphicLayer.Description = ex.Text;

                    GraphicFileList After = new GraphicFileList();
                    After = Data.CopyHwCommStruct<GraphicFileList>();
                    UndoListManage(Before, After);
                }
            };
            // Starting from the stored description means the handler only fires a change after the
            // user actually edits the box.
            txtexDesc.Text = Data.GraphicLayer.Description;
        }
        /// <summary>
        /// The shape is refreshed before the drawing panel records the undo pair, so both reflect
        /// the edit just applied.
        /// </summary>
        void UndoListManage(GraphicsCommStruct Before = null, GraphicsCommStruct After = null)
        {
            item.RefreshAddress();
            item.RefreshItem();
            DrawPannel.UndoListUpdate(Before, After);
        }
    }
}
