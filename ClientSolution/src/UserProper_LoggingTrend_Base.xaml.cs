/*
 * Shows and edits the name and description of a logging-trend graphic, turning each committed edit
 * into an undo step. Load saves the project data, drawing panel, shape and data object and then
 * builds the handlers. Each text box compares its text with Data.GraphicLayer when it loses focus;
 * on a difference it brackets the write with two CopyHwCommStruct results and passes them to
 * UndoListManage.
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
    /// Interaction logic for UserProper_LoggingTrend_Base.xaml
    /// </summary>
    public partial class UserProper_LoggingTrend_Base : UserControl
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        MainDraw DrawPannel;
        ShapeEx item;
        GraphicLoggingTrend Data;

        ProjectData PData;

        public UserProper_LoggingTrend_Base()
        {
            InitializeComponent();
        }

        public void Load(ProjectData m_PData, MainDraw m_DrawPannel, ShapeEx m_item, GraphicLoggingTrend m_Data)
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
                // Equal text ends here, so tabbing through the box without typing adds no undo
                // entry.
                if (Data.GraphicLayer.ObjectName != ex.Text)
                {
                    if (!IsLoaded) return;
                    GraphicLoggingTrend b = new GraphicLoggingTrend();
                    b = sydetro.iasm.Convert.CopyHwCommStruct(Data);

                    // Written between the two CopyHwCommStruct calls: the first is taken with the
                    // old name in Data, the second with the new one.
                    Data.GraphicLayer.ObjectName = ex.Text;

                    GraphicLoggingTrend d = new GraphicLoggingTrend();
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
                    GraphicLoggingTrend b = new GraphicLoggingTrend();
                    b = sydetro.iasm.Convert.CopyHwCommStruct(Data);

                    Data.GraphicLayer.Description = ex.Text;

                    GraphicLoggingTrend d = new GraphicLoggingTrend();
                    d = sydetro.iasm.Convert.CopyHwCommStruct(Data);

                    UndoListManage(b, d);
                }
            };

            this.txtexDesc.Text = Data.GraphicLayer.Description;
        }

        private void UndoListManage(GraphicsCommStruct Before = null, GraphicsCommStruct After = null)
        {
            // The shape is refreshed before the undo list update; both snapshots are passed
            // through unchanged.
            item.RefreshAddress();
            item.RefreshItem();
            DrawPannel.UndoListUpdate(Before, After);
        }
    }
}
