/*
 * Edits an NLamp graphic's name and description through two text boxes, each commit becoming an
 * undo entry. Load stores the drawing panel, shape and data, then CreateUIControls sets lost-focus
 * handlers and shows the current values. A handler with new text calls CopyHwCommStruct on Data
 * before and after writing Data.GraphicLayer. UndoListManage then refreshes the shape and gives
 * the pair to the drawing panel.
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
    /// Interaction logic for UserProper_NLamp_Base.xaml
    /// </summary>
    public partial class UserProper_NLamp_Base : UserControl
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        MainDraw DrawPannel;
        ShapeEx item;
        GraphicNLamp Data;

        ProjectData PData;

        public UserProper_NLamp_Base()
        {
            InitializeComponent();
        }

        public void Load(ProjectData m_PData, MainDraw m_DrawPannel, ShapeEx m_item, GraphicNLamp m_Data)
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
                // Only differing text goes further; for example, a name left as Lamp1 returns
                // here.
                if (Data.GraphicLayer.ObjectName != ex.Text)
                {
                    // Edits made while the control is not loaded are discarded without changing
                    // Data.
                    if (!IsLoaded) return;
                    GraphicNLamp b = new GraphicNLamp();
                    b = sydetro.iasm.Convert.CopyHwCommStruct(Data);

                    Data.GraphicLayer.ObjectName = ex.Text;

                    GraphicNLamp d = new GraphicNLamp();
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
                    GraphicNLamp b = new GraphicNLamp();
                    b = sydetro.iasm.Convert.CopyHwCommStruct(Data);

                    Data.GraphicLayer.Description = ex.Text;

                    GraphicNLamp d = new GraphicNLamp();
                    d = sydetro.iasm.Convert.CopyHwCommStruct(Data);

                    UndoListManage(b, d);
                }
            };

            // Set after the handler so the box shows the stored description, and a change is only
            // seen once the user edits it.
            this.txtexDesc.Text = Data.GraphicLayer.Description;
        }

        /// <summary>
        /// Before and After are optional and null when omitted; the shape refreshes come first.
        /// </summary>
        private void UndoListManage(GraphicsCommStruct Before = null, GraphicsCommStruct After = null)
        {
            item.RefreshAddress();
            item.RefreshItem();
            DrawPannel.UndoListUpdate(Before, After);
        }
    }
}
