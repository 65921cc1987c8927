/*
 * Edits the object name and description held in a graphic's layer data through two text boxes.
 * Load keeps the project data, drawing panel, shape and graphic data and then calls
 * CreateUIControls, which attaches lost-focus handlers and fills the boxes, so Load must come
 * first. A handler acts only when the text differs from the stored value and the control is
 * loaded; it copies the data before and after the write and gives both copies to UndoListManage.
 * UndoListManage refreshes the shape, then hands the pair to the drawing panel's undo list.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using sydetro;
using GraphicDrawingPannelLibrary;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;

namespace ClientSolution
{
    public partial class UserProper_AlarmExplorer_Base : UserControl
    {
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        private MainDraw DrawPannel;
        private ShapeEx item;
        private GraphicAlarmExplorer Data;
        private ProjectData PData;

        public UserProper_AlarmExplorer_Base()
        {
            InitializeComponent();
        }

        public void Load(ProjectData m_PData, MainDraw m_DrawPannel, ShapeEx m_item, GraphicAlarmExplorer m_Data)
        {
            PData = m_PData;
            DrawPannel = m_DrawPannel;
            item = m_item;
            Data = m_Data;

            CreateUIControls();
        }

        private void CreateUIControls()
        {
            // Runs when the box loses focus; equal text leaves the data and the undo list
            // untouched.
            txtexName.EventLostFoucs = new Action<TextBoxEx>((ex) => {
                if (Data.GraphicLayer.ObjectName != ex.Text)
                {
                    // An edit arriving before the control is loaded is discarded without writing
                    // to Data.
                    if (IsLoaded == false)
                        return;

                    GraphicAlarmExplorer GBefore = new GraphicAlarmExplorer();
                    // Copying before the write keeps the old name in GBefore, while GAfter below
                    // gets the new one.
                    GBefore = sydetro.iasm.Convert.CopyHwCommStruct<GraphicAlarmExplorer>(Data);

                    Data.GraphicLayer.ObjectName = ex.Text;

                    GraphicAlarmExplorer GAfter = new GraphicAlarmExplorer();
                    GAfter = sydetro.iasm.Convert.CopyHwCommStruct<GraphicAlarmExplorer>(Data);

                    UndoListManage(GBefore, GAfter);
                }
            });
            // The initial text comes from the layer data after the handler is in place.
            txtexName.Text = Data.GraphicLayer.ObjectName;

            txtexDesc.EventLostFoucs = new Action<TextBoxEx>((ex) => {
                if (ex.Text != Data.GraphicLayer.Description)
                {
                    if (IsLoaded == false)
                        return;

                    GraphicAlarmExplorer GBefore = new GraphicAlarmExplorer();
                    GBefore = sydetro.iasm.Convert.CopyHwCommStruct<GraphicAlarmExplorer>(Data);

                    Data.GraphicLayer.Description = ex.Text;

                    GraphicAlarmExplorer GAfter = new GraphicAlarmExplorer();
                    GAfter = sydetro.iasm.Convert.CopyHwCommStruct<GraphicAlarmExplorer>(Data);

                    UndoListManage(GBefore, GAfter);
                }
            });
            txtexDesc.Text = Data.GraphicLayer.Description;
        }

        private void UndoListManage(GraphicsCommStruct Before = null, GraphicsCommStruct After = null)
        {
            // Refreshing address and drawing comes first, then the before/after pair is recorded
            // for undo.
            item.RefreshAddress();
            item.RefreshItem();
            DrawPannel.UndoListUpdate(Before, After);
        }
    }
}
