/*
 * Edits the name and description of an option-list shape's graphic layer and records each change
 * for undo. Load stores its arguments and then calls CreateUIControls, which wires both text boxes
 * and fills them from Data, so Load must run before any edit. On focus loss a changed text is
 * written into Data.GraphicLayer between two CopyHwCommStruct results. UndoListManage then passes
 * that before/after pair on to the drawing panel.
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
    /// 주요 기능 : 옵션목록 속성 기본 화면 구현 ( 형상정보 관련 )
    /// </summary>
    public partial class UserProper_OptionList_Base : UserControl
    {
        private MainDraw DrawPannel;
        private ShapeEx item;
        private GraphicOptionList Data;
        private ProjectData PData;
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        public UserProper_OptionList_Base()
        {
            InitializeComponent();
        }

        public void Load(ProjectData m_PData, MainDraw m_DrawPannel, ShapeEx m_item, GraphicOptionList m_Data)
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
                // Leaving the box with the stored name unchanged writes nothing and adds no undo
                // entry.
                if (Data.GraphicLayer.ObjectName != ex.Text)
                {
                   if (!this.IsLoaded) return;
                    GraphicOptionList Before = new GraphicOptionList();
                    // Before is taken ahead of the assignment and After right after it, so the
                    // pair spans exactly this one field change.
                    Before = iasm.Convert.CopyHwCommStruct(Data);
                    Data.GraphicLayer.ObjectName = ex.Text;
                    GraphicOptionList After = new GraphicOptionList();
                    After = iasm.Convert.CopyHwCommStruct(Data);
                    UndoListManage(Before, After);
                };
            };
            txtexName.Text = Data.GraphicLayer.ObjectName;
            
            this.txtexDesc.EventLostFoucs = (ex) =>
            {
                if (ex.Text != Data.GraphicLayer.Description)
                {
                    // Returning before any write while the control is not loaded keeps Data and
                    // the undo list in step.
                    if (!this.IsLoaded) return;
                    GraphicOptionList Before = new GraphicOptionList();
                    Before = iasm.Convert.CopyHwCommStruct(Data);
                    Data.GraphicLayer.Description = ex.Text;
                    GraphicOptionList After = new GraphicOptionList();
                    After = iasm.Convert.CopyHwCommStruct(Data);
                    UndoListManage(Before, After);
                };
            };
            txtexDesc.Text = Data.GraphicLayer.Description;
        }


        /// <summary>
        /// Both callers pass both states, so the null defaults go unused here; the shape is
        /// refreshed before the pair reaches the undo list.
        /// </summary>
        private void UndoListManage(GraphicsCommStruct Before = null, GraphicsCommStruct After = null) // 실행취소 기능 추가
        {
            item.RefreshAddress();
            item.RefreshItem();
            DrawPannel.UndoListUpdate(Before, After);
        }
    
    }
}
