/*
 * Backs the property panel that renames and re-describes a multi-switch graphic with undo support.
 * Load stores the shared objects and calls CreateUIControls, which attaches lost-focus handlers to
 * the name and description boxes before filling them from Data.GraphicLayer. A handler acts only
 * on changed text while the control is loaded, writing the text between two CopyHwCommStruct calls
 * and giving both results to UndoListManage for the refresh and undo update.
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
    /// Interaction logic for UserProper_MultiSwitch_Base.xaml
    /// </summary>
    public partial class UserProper_MultiSwitch_Base : UserControl
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        MainDraw DrawPannel;
        ShapeEx item;
        GraphicMultiSwitch Data;

        ProjectData PData;

        public UserProper_MultiSwitch_Base()
        {
            InitializeComponent();
        }

        public void Load(ProjectData m_PData, MainDraw m_DrawPannel, ShapeEx m_item, GraphicMultiSwitch m_Data)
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
                    // Checked after the text comparison but before any change, so an edit while
                    // unloaded leaves Data and the undo list as they were.
                    if (!IsLoaded) return;
                    GraphicMultiSwitch b = new GraphicMultiSwitch();
                    b = sydetro.iasm.Convert.CopyHwCommStruct(Data);

                    Data.GraphicLayer.ObjectName = ex.Text;

                    GraphicMultiSwitch d = new GraphicMultiSwitch();
                    d = sydetro.iasm.Convert.CopyHwCommStruct(Data);

                    UndoListManage(b, d);
                }
            };

            // Filled only after the handler is in place; the box starts equal to the stored name.
            this.txtexName.Text = Data.GraphicLayer.ObjectName;

            this.txtexDesc.EventLostFoucs = (ex) =>
            {
                if (ex.Text != Data.GraphicLayer.Description)
                {
                    if (!IsLoaded) return;
                    GraphicMultiSwitch b = new GraphicMultiSwitch();
                    b = sydetro.iasm.Convert.CopyHwCommStruct(Data);

                    Data.GraphicLayer.Description = ex.Text;

                    GraphicMultiSwitch d = new GraphicMultiSwitch();
                    d = sydetro.iasm.Convert.CopyHwCommStruct(Data);

                    UndoListManage(b, d);
                }
            };

            this.txtexDesc.Text = Data.GraphicLayer.Description;
        }

        private void UndoListManage(GraphicsCommStruct Before = null, GraphicsCommStruct After = null)
        {
            // Refreshing happens before UndoListUpdate, which receives the before and after
            // results in that order.
            item.RefreshAddress();
            item.RefreshItem();
            DrawPannel.UndoListUpdate(Before, After);
        }
    }
}
