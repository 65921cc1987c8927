/*
 * Edits the name and description of a round panel shape's graphic layer and records each change
 * for undo. Load stores the project, drawing panel, shape and data, then CreateUIControls attaches
 * the focus-loss handlers and shows the current values, so Load must come first. A changed text is
 * written into Data.GraphicLayer between two CopyHwCommStruct results. UndoListManage hands that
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
    /// 주요 기능 : 원형 패널 속성 기본 화면 구현 ( 형상정보 관련 )
    /// </summary>
    public partial class UserProper_PanelCircle_Base : UserControl
    {
        private MainDraw DrawPannel;
        private ShapeEx item;
        private GraphicPanelCircle Data;
        private ProjectData PData;
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        public UserProper_PanelCircle_Base()
        {
            InitializeComponent();
        }

        public void Load(ProjectData m_PData, MainDraw m_DrawPannel, ShapeEx m_item, GraphicPanelCircle m_Data)
        {
            PData = m_PData;
            DrawPannel = m_DrawPannel;
            item = m_item;
            Data = m_Data;
            CreateUIControls();
        }

        private void CreateUIControls()
        {
            // Handlers are attached before the boxes are filled from Data; on focus loss they act
            // only when the text differs from the stored value.
            this.txtexName.EventLostFoucs = (ex) => 
            {
                if (Data.GraphicLayer.ObjectName != ex.Text)
                {
                   // A focus loss while the control is not loaded returns before Data changes, so
                   // no undo entry is made.
                   if (!this.IsLoaded) return;
                    GraphicPanelCircle Before = new GraphicPanelCircle();
                    Before = iasm.Convert.CopyHwCommStruct(Data);
                    Data.GraphicLayer.ObjectName = ex.Text;
                    GraphicPanelCircle After = new GraphicPanelCircle();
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
                    GraphicPanelCircle Before = new GraphicPanelCircle();
                    Before = iasm.Convert.CopyHwCommStruct(Data);
                    Data.GraphicLayer.Description = ex.Text;
                    GraphicPanelCircle After = new GraphicPanelCircle();
                    After = iasm.Convert.CopyHwCommStruct(Data);
                    UndoListManage(Before, After);
                };
            };
            txtexDesc.Text = Data.GraphicLayer.Description;
        }


        /// <summary>
        /// The refresh calls on item run first, then Before and After go to
        /// DrawPannel.UndoListUpdate; the null defaults are never used by the handlers here.
        /// </summary>
        private void UndoListManage(GraphicsCommStruct Before = null, GraphicsCommStruct After = null) // 실행취소 기능 추가
        {
            item.RefreshAddress();
            item.RefreshItem();
            DrawPannel.UndoListUpdate(Before, After);
        }
    
    }
}
