/*
 * Edits the name and description of a real-time trend shape's graphic layer and records each
 * change for undo. Load keeps the project, drawing panel, shape and data, then CreateUIControls
 * wires both text boxes and fills them from Data, so Load must run before any edit. On focus loss
 * a changed text is stored between two CopyHwCommStruct results. UndoListManage gives that pair to
 * the drawing panel.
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
    /// 주요 기능 : 실시간 트렌드 속성 기본 화면 구현 ( 형상정보 관련 )
    /// </summary>
    public partial class UserProper_RealTrend_Base : UserControl
    {
        private MainDraw DrawPannel;
        private ShapeEx item;
        private GraphicRealTrend Data;
        private ProjectData PData;
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        public UserProper_RealTrend_Base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fields are set before CreateUIControls because its handlers and initial Text values use
        /// Data, item and DrawPannel.
        /// </summary>
        public void Load(ProjectData m_PData, MainDraw m_DrawPannel, ShapeEx m_item, GraphicRealTrend m_Data)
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
                // Comparing to the stored name first means a focus loss without an edit records
                // nothing.
                if (Data.GraphicLayer.ObjectName != ex.Text)
                {
                   if (!this.IsLoaded) return;
                   GraphicRealTrend Before = new GraphicRealTrend();
                    // Before is read from Data ahead of the name change, After after it;
                    // UndoListManage gets both.
                    Before = iasm.Convert.CopyHwCommStruct(Data);
                    Data.GraphicLayer.ObjectName = ex.Text;
                    GraphicRealTrend After = new GraphicRealTrend();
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
                    GraphicRealTrend Before = new GraphicRealTrend();
                    Before = iasm.Convert.CopyHwCommStruct(Data);
                    Data.GraphicLayer.Description = ex.Text;
                    GraphicRealTrend After = new GraphicRealTrend();
                    After = iasm.Convert.CopyHwCommStruct(Data);
                    UndoListManage(Before, After);
                };
            };
            txtexDesc.Text = Data.GraphicLayer.Description;
        }


        /// <summary>
        /// Each call refreshes item, then hands the pair to DrawPannel.UndoListUpdate.
        /// </summary>
        private void UndoListManage(GraphicsCommStruct Before = null, GraphicsCommStruct After = null) // 실행취소 기능 추가
        {
            item.RefreshAddress();
            item.RefreshItem();
            DrawPannel.UndoListUpdate(Before, After);
        }
    
    }
}
