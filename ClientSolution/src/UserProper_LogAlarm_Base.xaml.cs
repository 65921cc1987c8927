/*
 * Property panel for a log-alarm graphic whose text boxes edit the layer's object name and
 * description, each edit becoming an undo entry. Load must come first: it sets the panel, shape
 * and data fields, which CreateUIControls reads at once and its handlers read later. On lost
 * focus, changed text is written to Data.GraphicLayer between a before and an after
 * CopyHwCommStruct result, and UndoListManage hands the pair on.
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
    /// Interaction logic for UserProper_LogAlarm_Base.xaml
    /// </summary>
    public partial class UserProper_LogAlarm_Base : UserControl
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        MainDraw DrawPannel;
        ShapeEx item;
        GraphicLogAlarm Data;

        ProjectData PData;

        public UserProper_LogAlarm_Base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fields are assigned before CreateUIControls because it reads Data.GraphicLayer
        /// immediately.
        /// </summary>
        public void Load(ProjectData m_PData, MainDraw m_DrawPannel, ShapeEx m_item, GraphicLogAlarm m_Data)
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
                if (Data.GraphicLayer.ObjectName != ex.Text)
                {
                    // If the control is not loaded, the new text is neither stored nor recorded.
                    if (!IsLoaded) return;
                    GraphicLogAlarm b = new GraphicLogAlarm();
                    b = sydetro.iasm.Convert.CopyHwCommStruct(Data);

                    Data.GraphicLayer.ObjectName = ex.Text;

                    GraphicLogAlarm d = new GraphicLogAlarm();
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
                    GraphicLogAlarm b = new GraphicLogAlarm();
                    b = sydetro.iasm.Convert.CopyHwCommStruct(Data);

                    Data.GraphicLayer.Description = ex.Text;

                    GraphicLogAlarm d = new GraphicLogAlarm();
                    d = sydetro.iasm.Convert.CopyHwCommStruct(Data);

                    UndoListManage(b, d);
                }
            };

            // Set after the handler is attached; the box then matches the stored description, so
            // leaving it untouched records nothing.
            this.txtexDesc.Text = Data.GraphicLayer.Description;
        }

        /// <summary>
        /// Before and After default to null when not given.
        /// </summary>
        private void UndoListManage(GraphicsCommStruct Before = null, GraphicsCommStruct After = null)
        {
            item.RefreshAddress();
            item.RefreshItem();
            DrawPannel.UndoListUpdate(Before, After);
        }
    }
}
