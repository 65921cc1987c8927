/*
 * Lets the user change the object name and description of a multimedia graphic and logs each
 * change for undo. Load keeps the drawing panel, shape and Data, then wires and fills the two text
 * boxes. When a box loses focus with new text, Data is captured by CopyHwCommStruct, updated and
 * captured again. UndoListManage then refreshes the shape and sends both captures to the panel's
 * undo list.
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
    /// Interaction logic for UserProper_Multimedia_Base.xaml
    /// </summary>
    public partial class UserProper_Multimedia_Base : UserControl
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        MainDraw DrawPannel;
        ShapeEx item;
        GraphicMultimedia Data;

        ProjectData PData;

        public UserProper_Multimedia_Base()
        {
            InitializeComponent();
        }

        public void Load(ProjectData m_PData, MainDraw m_DrawPannel, ShapeEx m_item, GraphicMultimedia m_Data)
        {
            PData = m_PData;
            DrawPannel = m_DrawPannel;
            item = m_item;
            Data = m_Data;

            // Called last: the handlers and the initial box text both read the fields set just
            // above.
            CreateUIControls();
        }

        private void CreateUIControls()
        {
            this.txtexName.EventLostFoucs = (ex) =>
            {
                if (Data.GraphicLayer.ObjectName != ex.Text)
                {
                    if (!IsLoaded) return;
                    GraphicMultimedia b = new GraphicMultimedia();
                    b = sydetro.iasm.Convert.CopyHwCommStruct(Data);

                    Data.GraphicLayer.ObjectName = ex.Text;

                    GraphicMultimedia d = new GraphicMultimedia();
                    d = sydetro.iasm.Convert.CopyHwCommStruct(Data);

                    UndoListManage(b, d);
                }
            };

            this.txtexName.Text = Data.GraphicLayer.ObjectName;

            this.txtexDesc.EventLostFoucs = (ex) =>
            {
                if (ex.Text != Data.GraphicLayer.Description)
                {
                    // Not loaded means the edit is skipped entirely, with no write to Data and no
                    // undo step.
                    if (!IsLoaded) return;
                    GraphicMultimedia b = new GraphicMultimedia();
                    b = sydetro.iasm.Convert.CopyHwCommStruct(Data);

                    // The first capture was taken before this line and the second comes after,
                    // giving the undo step its old and new description.
                    Data.GraphicLayer.Description = ex.Text;

                    GraphicMultimedia d = new GraphicMultimedia();
                    d = sydetro.iasm.Convert.CopyHwCommStruct(Data);

                    UndoListManage(b, d);
                }
            };

            this.txtexDesc.Text = Data.GraphicLayer.Description;
        }

        private void UndoListManage(GraphicsCommStruct Before = null, GraphicsCommStruct After = null)
        {
            item.RefreshAddress();
            item.RefreshItem();
            DrawPannel.UndoListUpdate(Before, After);
        }
    }
}
