/*
 * Edits the name and description of a rectangular panel shape's graphic layer and records each
 * change for undo. Load keeps the project, drawing panel, shape and data, then CreateUIControls
 * wires the two text boxes and fills them from Data, so Load must run before any edit. On focus
 * loss a changed text is stored between two CopyHwCommStruct results. UndoListManage gives that
 * pair to the drawing panel.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using sydetro;
using System.ComponentModel;
using LibrarySolution;
using GraphicDrawingPannelLibrary;
using System.Windows.Controls.Primitives;
using DevExpress.Xpf.Editors;
using sydetro.Wpf.Tool.UI;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Core;

namespace ClientSolution
{
    /// <summary>
    /// 주요 기능 : 사각 패널 속성 기본 화면 구현 ( 형상정보 관련 )
    /// </summary>
    public partial class UserProper_PanelRect_Base : UserControl
    {
        private MainDraw DrawPannel;
        private ShapeEx item;
        private GraphicPanelRect Data;
        private ProjectData PData;
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        public UserProper_PanelRect_Base()
        {
            InitializeComponent();
        }

        public void Load(ProjectData m_PData, MainDraw m_DrawPannel, ShapeEx m_item, GraphicPanelRect m_Data)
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
                // Unchanged text on focus loss is a no-op: Data is not written and the undo list
                // is not touched.
                if (Data.GraphicLayer.ObjectName != ex.Text)
                {
                   if (!this.IsLoaded) return;
                    GraphicPanelRect Before = new GraphicPanelRect();
                    // The order capture, assign, capture matters; After must be taken after the
                    // assignment to hold the new name.
                    Before = iasm.Convert.CopyHwCommStruct(Data);
                    Data.GraphicLayer.ObjectName = ex.Text;
                    GraphicPanelRect After = new GraphicPanelRect();
                    After = iasm.Convert.CopyHwCommStruct(Data);
                    UndoListManage(Before, After);
                };
            };
            txtexName.Text = Data.GraphicLayer.ObjectName;
            
            this.txtexDesc.EventLostFoucs = (ex) =>
            {
                if (ex.Text != Data.GraphicLayer.Description)
                {
                    if (!this.IsLoaded) return;
                    GraphicPanelRect Before = new GraphicPanelRect();
                    Before = iasm.Convert.CopyHwCommStruct(Data);
                    Data.GraphicLayer.Description = ex.Text;
                    GraphicPanelRect After = new GraphicPanelRect();
                    After = iasm.Convert.CopyHwCommStruct(Data);
                    UndoListManage(Before, After);
                };
            };
            txtexDesc.Text = Data.GraphicLayer.Description;
        }


        /// <summary>
        /// Called only from the two focus handlers, each time with a before and after state of
        /// Data.
        /// </summary>
        private void UndoListManage(GraphicsCommStruct Before = null, GraphicsCommStruct After = null) // 실행취소 기능 추가
        {
            item.RefreshAddress();
            item.RefreshItem();
            DrawPannel.UndoListUpdate(Before, After);
        }
    
    }
}
