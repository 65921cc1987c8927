/*
 * Edits the name and description of a pie shape's graphic layer and records each change for undo.
 * Load stores the project, drawing panel, shape and data, then CreateUIControls attaches
 * focus-loss handlers and shows the current values, so Load must come first. A changed text is
 * written into Data.GraphicLayer between two CopyHwCommStruct results. UndoListManage passes that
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
    /// 주요 기능 : 파이 속성 기본 화면 구현 ( 형상정보 관련 )
    /// </summary>
    public partial class UserProper_Pie_Base : UserControl
    {
        private MainDraw DrawPannel;
        private ShapeEx item;
        private GraphicPie Data;
        private ProjectData PData;
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        public UserProper_Pie_Base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Data must be non-null here, since CreateUIControls reads Data.GraphicLayer at once to
        /// fill both boxes.
        /// </summary>
        public void Load(ProjectData m_PData, MainDraw m_DrawPannel, ShapeEx m_item, GraphicPie m_Data)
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
                   if (!this.IsLoaded) return;
                    GraphicPie Before = new GraphicPie();
                    Before = iasm.Convert.CopyHwCommStruct(Data);
                    Data.GraphicLayer.ObjectName = ex.Text;
                    GraphicPie After = new GraphicPie();
                    After = iasm.Convert.CopyHwCommStruct(Data);
                    UndoListManage(Before, After);
                };
            };
            txtexName.Text = Data.GraphicLayer.ObjectName;
            
            this.txtexDesc.EventLostFoucs = (ex) =>
            {
                if (ex.Text != Data.GraphicLayer.Description)
                {
                    // The loaded check sits inside the change test, so text edits on an unloaded
                    // control are dropped without any write.
                    if (!this.IsLoaded) return;
                    GraphicPie Before = new GraphicPie();
                    Before = iasm.Convert.CopyHwCommStruct(Data);
                    Data.GraphicLayer.Description = ex.Text;
                    GraphicPie After = new GraphicPie();
                    After = iasm.Convert.CopyHwCommStruct(Data);
                    UndoListManage(Before, After);
                };
            };
            txtexDesc.Text = Data.GraphicLayer.Description;
        }


        /// <summary>
        /// Refreshes the shape for the edited Data, then records the before/after pair with the
        /// drawing panel.
        /// </summary>
        private void UndoListManage(GraphicsCommStruct Before = null, GraphicsCommStruct After = null) // 실행취소 기능 추가
        {
            item.RefreshAddress();
            item.RefreshItem();
            DrawPannel.UndoListUpdate(Before, After);
        }
    
    }
}
