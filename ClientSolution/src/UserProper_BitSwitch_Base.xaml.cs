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
    /// UserProper_BitSwitch_Base.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserProper_BitSwitch_Base : UserControl
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        MainDraw DrawPannel;
        ShapeEx item;
        GraphicBitSwitch Data;
        ProjectData PData;

        public UserProper_BitSwitch_Base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// This must run before the user can leave either box, because the handlers dereference
        /// Data, item and DrawPannel; CreateUIControls also reads Data immediately.
        /// </summary>
        public void Load(ProjectData m_PData, MainDraw m_DrawPannel, ShapeEx m_item, GraphicBitSwitch m_Data)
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
                    // An unloaded control ignores the edit entirely, so neither the object name
                    // nor the undo list changes.
                    if (this.IsLoaded == false)
                        return;

                    GraphicBitSwitch Before = new GraphicBitSwitch();
                    Before = Data.CopyHwCommStruct<GraphicBitSwitch>();

                    Data.GraphicLayer.ObjectName = ex.Text;

                    GraphicBitSwitch After = new GraphicBitSwitch();
                    After = Data.CopyHwCommStruct<GraphicBitSwitch>();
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

                    GraphicBitSwitch Before = new GraphicBitSwitch();
                    // The order matters: the snapshot must precede the assignment so that Before
                    // keeps the old description and After the new one.
                    Before = Data.CopyHwCommStruct<GraphicBitSwitch>();

                    Data.GraphicLayer.Description = ex.Text;

                    GraphicBitSwitch After = new GraphicBitSwitch();
                    After = Data.CopyHwCommStruct<GraphicBitSwitch>();
                    UndoListManage(Before, After);
                }
            };
            txtexDesc.Text = Data.GraphicLayer.Description;
        }
        /// <summary>
        /// The shape is refreshed first so its address and drawing reflect the edited data when the
        /// drawing panel records the undo pair.
        /// </summary>
        void UndoListManage(GraphicsCommStruct Before = null, GraphicsCommStruct After = null)
        {
            item.RefreshAddress();
            item.RefreshItem();
            DrawPannel.UndoListUpdate(Before, After);
        }
    }
}
