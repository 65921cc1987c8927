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
    /// UserProper_BitLamp_Base.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserProper_BitLamp_Base : UserControl
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        MainDraw DrawPannel;
        ShapeEx item;
        GraphicBitLamp Data;
        ProjectData PData;

        public UserProper_BitLamp_Base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The fields must be set before CreateUIControls runs, since it reads Data at once and the
        /// handlers later use item and DrawPannel.
        /// </summary>
        public void Load(ProjectData m_PData, MainDraw m_DrawPannel, ShapeEx m_item, GraphicBitLamp m_Data)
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
                    // The text differs from the data, but while the control is not loaded the edit
                    // is discarded rather than applied without an undo entry.
                    if (this.IsLoaded == false)
                        return;

                    GraphicBitLamp Before = new GraphicBitLamp();
                    // Taken before the assignment below; taken after it, Before and After would
                    // hold the same name and the pair would record no difference.
                    Before = Data.CopyHwCommStruct<GraphicBitLamp>();

                    Data.GraphicLayer.ObjectName = ex.Text;

                    GraphicBitLamp After = new GraphicBitLamp();
                    After = Data.CopyHwCommStruct<GraphicBitLamp>();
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

                    GraphicBitLamp Before = new GraphicBitLamp();
                    Before = Data.CopyHwCommStruct<GraphicBitLamp>();

                    Data.GraphicLayer.Description = ex.Text;

                    GraphicBitLamp After = new GraphicBitLamp();
                    After = Data.CopyHwCommStruct<GraphicBitLamp>();
                    UndoListManage(Before, After);
                }
            };
            txtexDesc.Text = Data.GraphicLayer.Description;
        }
        /// <summary>
        /// The shape's address and display are refreshed before the pair is recorded. Both
        /// parameters default to null, but each call here passes two snapshots.
        /// </summary>
        void UndoListManage(GraphicsCommStruct Before = null, GraphicsCommStruct After = null)
        {
            item.RefreshAddress();
            item.RefreshItem();
            DrawPannel.UndoListUpdate(Before, After);
        }
    }
}
