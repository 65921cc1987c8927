/*
 * Lets the user rename and describe one graphic object, with each change going into the draw
 * panel's undo history. Load saves the references it is given and calls CreateUIControls.
 * CreateUIControls shows the current name and description and sets a lost-focus handler on each
 * text box. The handler compares the box with Data, copies Data, writes the new text, copies Data
 * again, and sends both copies through UndoListManage. Data is read by the handlers, so Load must
 * be called before focus leaves either box.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ClientSolution
{
    public partial class UserProper_Special_Base : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Receives each before/after pair through UndoListUpdate.
        /// </summary>
        private GraphicDrawingPannelLibrary.MainDraw DrawPannel;
        // 속성을 출력할 개체의 ShapeEx 요소
        private GraphicDrawingPannelLibrary.ShapeEx item;
        // 속성으로 출력할 개체의 Data
        private LibrarySolution.GraphicSpecial Data;
        // 프로젝트 정보
        private LibrarySolution.ProjectData PData;
        // 인터페이스의 메인 클래스 개체
        private MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;

        public UserProper_Special_Base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 로딩 함수
        /// </summary>
        /// <param name="m_DrawPannel"></param>
        /// <param name="m_item"></param>
        /// <param name="m_Data"></param>
        public void Load(LibrarySolution.ProjectData m_PData, GraphicDrawingPannelLibrary.MainDraw m_DrawPannel, GraphicDrawingPannelLibrary.ShapeEx m_item, LibrarySolution.GraphicSpecial m_Data)
        {
            // Must be set before CreateUIControls, whose first step reads Data.GraphicLayer.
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
            // The = assignment means only the handler from the latest Load is active.
            this.txtexName.EventLostFoucs = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>(ex =>
            {
                if (Data.GraphicLayer.ObjectName != ex.Text)
                {
                    // Before the control is loaded, a differing name is ignored: Data is unchanged
                    // and nothing is recorded.
                    if (!this.IsLoaded) { return; }

                    LibrarySolution.GraphicSpecial GraphicsCommStructBefore = new LibrarySolution.GraphicSpecial();
                    // Made before ObjectName is overwritten so the undo record keeps the old
                    // value. For example, "A" edited to "B" yields a before copy with "A" and an
                    // after copy with "B".
                    GraphicsCommStructBefore = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicSpecial>(Data);
                    Data.GraphicLayer.ObjectName = ex.Text;

                    LibrarySolution.GraphicSpecial GraphicsCommStructAfter = new LibrarySolution.GraphicSpecial();
                    GraphicsCommStructAfter = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicSpecial>(Data);
                    UndoListManage(GraphicsCommStructBefore, GraphicsCommStructAfter);
                }
            });
            // Set after the handler so the box matches ObjectName. An untouched box then fails the
            // comparison and records nothing.
            this.txtexName.Text = Data.GraphicLayer.ObjectName;

            this.txtexDesc.EventLostFoucs = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>(ex =>
            {
                if (ex.Text != Data.GraphicLayer.Description)
                {
                    if (!this.IsLoaded) { return; }

                    LibrarySolution.GraphicSpecial GraphicsCommStructBefore = new LibrarySolution.GraphicSpecial();
                    GraphicsCommStructBefore = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicSpecial>(Data);
                    Data.GraphicLayer.Description = ex.Text;

                    LibrarySolution.GraphicSpecial GraphicsCommStructAfter = new LibrarySolution.GraphicSpecial();
                    GraphicsCommStructAfter = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicSpecial>(Data);
                    UndoListManage(GraphicsCommStructBefore, GraphicsCommStructAfter);
                }
            });
            this.txtexDesc.Text = Data.GraphicLayer.Description;
        }

        /// <summary>
        /// Takes the copies as GraphicsCommStruct. The shape is refreshed before the pair is handed
        /// to the draw panel.
        /// </summary>
        private void UndoListManage(LibrarySolution.GraphicsCommStruct Before = null, LibrarySolution.GraphicsCommStruct After = null)
        {
            item.RefreshAddress();
            item.RefreshItem();
            DrawPannel.UndoListUpdate(Before, After);
        }
    }
}
