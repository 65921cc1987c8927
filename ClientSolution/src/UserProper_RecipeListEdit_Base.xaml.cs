/*
 * Shows one graphic object's name and description in a property panel and records each edit for
 * undo. Load stores the references and calls CreateUIControls, which fills two text boxes and sets
 * their lost-focus handlers. When a box loses focus with changed text, its handler copies Data,
 * writes the text into Data.GraphicLayer, and copies Data again. UndoListManage then refreshes the
 * shape and passes the before and after copies to the draw panel. Load must run before any handler
 * fires, because the handlers read Data.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ClientSolution
{
    public partial class UserProper_RecipeListEdit_Base : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Draw panel that receives every before/after pair through UndoListUpdate.
        /// </summary>
        private GraphicDrawingPannelLibrary.MainDraw DrawPannel;
        // 속성을 출력할 개체의 ShapeEx 요소
        private GraphicDrawingPannelLibrary.ShapeEx item;
        // 속성으로 출력할 개체의 Data
        private LibrarySolution.GraphicRecipeListEdit Data;
        // 프로젝트 정보
        private LibrarySolution.ProjectData PData;
        // 인터페이스의 메인 클래스 개체
        private MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;

        public UserProper_RecipeListEdit_Base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 로딩 함수
        /// </summary>
        /// <param name="m_DrawPannel"></param>
        /// <param name="m_item"></param>
        /// <param name="m_Data"></param>
        public void Load(LibrarySolution.ProjectData m_PData, GraphicDrawingPannelLibrary.MainDraw m_DrawPannel, GraphicDrawingPannelLibrary.ShapeEx m_item, LibrarySolution.GraphicRecipeListEdit m_Data)
        {
            // The references are stored before CreateUIControls runs because the initial text and
            // both handlers read Data, item and DrawPannel.
            PData = m_PData;
            DrawPannel = m_DrawPannel;
            item = m_item;
            Data = m_Data;
            CreateUIControls();
        }

        /// <summary>
        /// UI를 생성하고 데이터를 로드하는 함수
        /// </summary>
        private void CreateUIControls()
        {
            // The handler is assigned with =, not +=, so calling Load a second time replaces it
            // rather than stacking a second handler.
            this.txtexName.EventLostFoucs = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>(ex =>
            {
                if (Data.GraphicLayer.ObjectName != ex.Text)
                {
                    // Text that changes before the control is loaded is dropped here: Data keeps
                    // its old value and no undo entry is made.
                    if (!this.IsLoaded) { return; }

                    LibrarySolution.GraphicRecipeListEdit GraphicsCommStructBefore = new LibrarySolution.GraphicRecipeListEdit();
                    // Copied before the assignment below so it keeps the old name. For example,
                    // renaming "Pump1" to "Pump2" gives a before copy holding "Pump1" and an after
                    // copy holding "Pump2".
                    GraphicsCommStructBefore = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicRecipeListEdit>(Data);
                    Data.GraphicLayer.ObjectName = ex.Text;

                    LibrarySolution.GraphicRecipeListEdit GraphicsCommStructAfter = new LibrarySolution.GraphicRecipeListEdit();
                    GraphicsCommStructAfter = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicRecipeListEdit>(Data);
                    UndoListManage(GraphicsCommStructBefore, GraphicsCommStructAfter);
                }
            });
            // Filled after the handler is set. Because the box starts equal to ObjectName, leaving
            // it untouched records nothing.
            this.txtexName.Text = Data.GraphicLayer.ObjectName;

            this.txtexDesc.EventLostFoucs = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>(ex =>
            {
                if (ex.Text != Data.GraphicLayer.Description)
                {
                    if (!this.IsLoaded) { return; }

                    LibrarySolution.GraphicRecipeListEdit GraphicsCommStructBefore = new LibrarySolution.GraphicRecipeListEdit();
                    GraphicsCommStructBefore = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicRecipeListEdit>(Data);
                    Data.GraphicLayer.Description = ex.Text;

                    LibrarySolution.GraphicRecipeListEdit GraphicsCommStructAfter = new LibrarySolution.GraphicRecipeListEdit();
                    GraphicsCommStructAfter = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicRecipeListEdit>(Data);
                    UndoListManage(GraphicsCommStructBefore, GraphicsCommStructAfter);
                }
            });
            this.txtexDesc.Text = Data.GraphicLayer.Description;
        }

        /// <summary>
        /// Accepts the specific copies as GraphicsCommStruct. The shape is refreshed before the
        /// undo pair is recorded.
        /// </summary>
        private void UndoListManage(LibrarySolution.GraphicsCommStruct Before = null, LibrarySolution.GraphicsCommStruct After = null)
        {
            item.RefreshAddress();
            item.RefreshItem();
            DrawPannel.UndoListUpdate(Before, After);
        }
    }
}
