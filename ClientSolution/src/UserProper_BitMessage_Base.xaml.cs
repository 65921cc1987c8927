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
    /// UserProper_BitMessage_Base.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserProper_BitMessage_Base : UserControl
    {
        /// <summary>
        /// Set when the control is constructed, before Load; the cast throws if ClientMain is a
        /// non-null object of another type.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        MainDraw DrawPannel;
        ShapeEx item;
        GraphicBitMeg Data;
        ProjectData PData;

        public UserProper_BitMessage_Base()
        {
            this.InitializeComponent();
        }

        public void Load(ProjectData m_PData, MainDraw m_DrawPannel, ShapeEx m_item, GraphicBitMeg m_Data)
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
                // Leaving the box with an unchanged name writes nothing and adds no undo entry;
                // string != compares contents, not references.
                if (Data.GraphicLayer.ObjectName != ex.Text)
                {
                    if (this.IsLoaded == false)
                        return;

                    GraphicBitMeg Before = new GraphicBitMeg();
                    Before = Data.CopyHwCommStruct<GraphicBitMeg>();

                    Data.GraphicLayer.ObjectName = ex.Text;

                    GraphicBitMeg After = new GraphicBitMeg();
                    After = Data.CopyHwCommStruct<GraphicBitMeg>();
                    UndoListManage(Before, After);
                }
            };
            txtexName.Text = Data.GraphicLayer.ObjectName;
            //Description
            txtexDesc.EventLostFoucs = (ex) =>
            {
                if (ex.Text != Data.GraphicLayer.Description)
                {
                    // Skipping here leaves the text box and the data out of step until the box is
                    // refilled.
                    if (this.IsLoaded == false)
                        return;

                    GraphicBitMeg Before = new GraphicBitMeg();
                    Before = Data.CopyHwCommStruct<GraphicBitMeg>();

                    Data.GraphicLayer.Description = ex.Text;

                    GraphicBitMeg After = new GraphicBitMeg();
                    After = Data.CopyHwCommStruct<GraphicBitMeg>();
                    UndoListManage(Before, After);
                }
            };
            // The box starts with the stored description, so a later lost focus without typing
            // matches the data and records nothing.
            txtexDesc.Text = Data.GraphicLayer.Description;
        }
        void UndoListManage(GraphicsCommStruct Before = null, GraphicsCommStruct After = null)
        {
            item.RefreshAddress();
            item.RefreshItem();
            DrawPannel.UndoListUpdate(Before, After);
        }
    }
}
