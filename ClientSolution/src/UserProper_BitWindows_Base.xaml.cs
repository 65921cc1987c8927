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
    /// UserProper_BitWindows_Base.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserProper_BitWindows_Base : UserControl
    {
        /// <summary>
        /// Initialized on construction, before Load is called; the cast throws InvalidCastException
        /// if ClientMain is a non-null object of another type.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        MainDraw DrawPannel;
        ShapeEx item;
        GraphicBitWindows Data;
        ProjectData PData;

        public UserProper_BitWindows_Base()
        {
            this.InitializeComponent();
        }

        public void Load(ProjectData m_PData, MainDraw m_DrawPannel, ShapeEx m_item, GraphicBitWindows m_Data)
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
                // Comparing against the stored name first means leaving the box without edits
                // writes nothing and creates no undo entry.
                if (Data.GraphicLayer.ObjectName != ex.Text)
                {
                    if (this.IsLoaded == false)
                        return;

                    GraphicBitWindows Before = new GraphicBitWindows();
                    Before = Data.CopyHwCommStruct<GraphicBitWindows>();

                    Data.GraphicLayer.ObjectName = ex.Text;

                    GraphicBitWindows After = new GraphicBitWindows();
                    After = Data.CopyHwCommStruct<GraphicBitWindows>();
                    UndoListManage(Before, After);
                }
            };
            // Filled after the handler is attached; because the box then equals the stored name,
            // an untouched box counts as no change.
            txtexName.Text = Data.GraphicLayer.ObjectName;
            //Description
            txtexDesc.EventLostFoucs = (ex) =>
            {
                if (ex.Text != Data.GraphicLayer.Description)
                {
                    if (this.IsLoaded == false)
                        return;

                    GraphicBitWindows Before = new GraphicBitWindows();
                    // Taken before the description changes; after the change, the pair would hold
                    // two equal descriptions and record no difference.
                    Before = Data.CopyHwCommStruct<GraphicBitWindows>();

                    Data.GraphicLayer.Description = ex.Text;

                    GraphicBitWindows After = new GraphicBitWindows();
                    After = Data.CopyHwCommStruct<GraphicBitWindows>();
                    UndoListManage(Before, After);
                }
            };
            txtexDesc.Text = Data.GraphicLayer.Description;
        }
        /// <summary>
        /// Refreshes the shape's address and display from the edited data, then records the pair;
        /// each call here supplies both snapshots.
        /// </summary>
        void UndoListManage(GraphicsCommStruct Before = null, GraphicsCommStruct After = null)
        {
            item.RefreshAddress();
            item.RefreshItem();
            DrawPannel.UndoListUpdate(Before, After);
        }
    }
}
