/*
 * Edits the name and description of a file-manager graphic and records each edit as an undo step.
 * Load stores the drawing panel, shape and data, then CreateUIControls attaches lost-focus
 * handlers to the two text boxes and fills them. A handler that sees new text snapshots Data with
 * CopyHwCommStruct, writes the text into Data.GraphicLayer, snapshots again and passes both
 * results to UndoListManage.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using LibrarySolution;
using sydetro.Wpf;
using sydetro;
using Microsoft.Win32;
using System.Xml.Serialization;
using DevExpress.Xpf.Editors;
using sydetro.Wpf.Tool.UI;
using GraphicDrawingPannelLibrary;
using LibrarySolution;

namespace ClientSolution
{
    /// <summary>
    /// Interaction logic for UserProper_FileManager_Base.xaml
    /// </summary>
    public partial class UserProper_FileManager_Base : UserControl
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        MainDraw DrawPannel;
        ShapeEx item;
        GraphicFileManager Data;

        ProjectData PData;

        public UserProper_FileManager_Base()
        {
            InitializeComponent();
        }

        public void Load(ProjectData m_PData, MainDraw m_DrawPannel, ShapeEx m_item, GraphicFileManager m_Data)
        {
            PData = m_PData;
            DrawPannel = m_DrawPannel;
            item = m_item;
            Data = m_Data;

            CreateUIControls();
        }

        private void CreateUIControls()
        {
            this.txtexName.EventLostFoucs = (ex) =>
            {
                // Unchanged text, such as a name still reading Pump, returns here without touching
                // Data or the undo list.
                if (Data.GraphicLayer.ObjectName != ex.Text)
                {
                    // An edit made while the control is not loaded is dropped: Data keeps its old
                    // value and no undo step is made.
                    if (!IsLoaded) return;
                    GraphicFileManager b = new GraphicFileManager();
                    // Taken before the assignment below, while Data still holds the old name.
                    b = sydetro.iasm.Convert.CopyHwCommStruct(Data);

                    Data.GraphicLayer.ObjectName = ex.Text;

                    GraphicFileManager d = new GraphicFileManager();
                    d = sydetro.iasm.Convert.CopyHwCommStruct(Data);

                    UndoListManage(b, d);
                }
            };

            this.txtexName.Text = Data.GraphicLayer.ObjectName;

            this.txtexDesc.EventLostFoucs = (ex) =>
            {
                if (ex.Text != Data.GraphicLayer.Description)
                {
                    if (!IsLoaded) return;
                    GraphicFileManager b = new GraphicFileManager();
                    b = sydetro.iasm.Convert.CopyHwCommStruct(Data);

                    Data.GraphicLayer.Description = ex.Text;

                    GraphicFileManager d = new GraphicFileManager();
                    d = sydetro.iasm.Convert.CopyHwCommStruct(Data);

                    UndoListManage(b, d);
                }
            };

            this.txtexDesc.Text = Data.GraphicLayer.Description;
        }

        private void UndoListManage(GraphicsCommStruct Before = null, GraphicsCommStruct After = null)
        {
            // The shape is refreshed first, then both snapshots go to the panel's undo list.
            item.RefreshAddress();
            item.RefreshItem();
            DrawPannel.UndoListUpdate(Before, After);
        }
    }
}
