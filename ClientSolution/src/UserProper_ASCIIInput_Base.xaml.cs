/*
 * Lets the user rename an ASCII input graphic and edit its description, writing the text straight
 * into the GraphicASCIIInput object it was given. Load stores the project, drawing panel, shape
 * and data, then wires two lost-focus handlers and fills both text boxes with the stored values.
 * Each handler takes a CopyHwCommStruct snapshot of the data before and after its edit. It passes
 * the pair to UndoListManage, which refreshes the shape and then gives the pair to the drawing
 * panel's undo list.
 */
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
    /// UserProper_ASCIIInput_Base.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserProper_ASCIIInput_Base : UserControl
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this cast happens when the
        /// control is created and throws if ClientMain holds a non-null object that is not a
        /// MainWindow.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        MainDraw DrawPannel;
        ShapeEx item;
        GraphicASCIIInput Data;
        ProjectData PData;

        public UserProper_ASCIIInput_Base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Call this before any lost-focus event can fire, because the handlers read Data, item and
        /// DrawPannel; a null m_Data throws as soon as CreateUIControls reads it.
        /// </summary>
        public void Load(ProjectData m_PData, MainDraw m_DrawPannel, ShapeEx m_item, GraphicASCIIInput m_Data)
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
                    // Edits made while the control is not loaded are dropped: the data stays
                    // unchanged and no undo pair is recorded.
                    if (this.IsLoaded == false)
                        return;

                    GraphicASCIIInput Before = new GraphicASCIIInput();
                    Before = Data.CopyHwCommStruct<GraphicASCIIInput>();

                    Data.GraphicLayer.ObjectName = ex.Text;

                    GraphicASCIIInput After = new GraphicASCIIInput();
                    After = Data.CopyHwCommStruct<GraphicASCIIInput>();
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

                    GraphicASCIIInput Before = new GraphicASCIIInput();
                    Before = Data.CopyHwCommStruct<GraphicASCIIInput>();

                    Data.GraphicLayer.Description = ex.Text;

                    GraphicASCIIInput After = new GraphicASCIIInput();
                    After = Data.CopyHwCommStruct<GraphicASCIIInput>();
                    UndoListManage(Before, After);
                }
            };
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
