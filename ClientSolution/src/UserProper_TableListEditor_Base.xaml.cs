/*
 * Holds the property panel that edits the name and description of one graphic object and records
 * each edit for undo. Load stores the given references and runs CreateUIControls. CreateUIControls
 * puts the current name and description in two text boxes and sets a lost-focus handler on each. A
 * handler that sees different text copies Data, writes the text into Data.GraphicLayer, copies
 * Data again, and calls UndoListManage. UndoListManage refreshes the shape and sends the pair to
 * the draw panel. Load must precede any handler, since they read Data.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ClientSolution
{
    public partial class UserProper_TableListEditor_Base : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Receives before/after copies through UndoListUpdate.
        /// </summary>
        private GraphicDrawingPannelLibrary.MainDraw DrawPannel;
        // 속성을 출력할 개체의 ShapeEx 요소
        private GraphicDrawingPannelLibrary.ShapeEx item;
        // 속성으로 출력할 개체의 Data
        private LibrarySolution.GraphicTableListEditor Data;
        // 프로젝트 정보
        private LibrarySolution.ProjectData PData;
        // 인터페이스의 메인 클래스 개체
        private MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;

        public UserProper_TableListEditor_Base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 로딩 함수
        /// </summary>
        /// <param name="m_DrawPannel"></param>
        /// <param name="m_item"></param>
        /// <param name="m_Data"></param>
        public void Load(LibrarySolution.ProjectData m_PData, GraphicDrawingPannelLibrary.MainDraw m_DrawPannel, GraphicDrawingPannelLibrary.ShapeEx m_item, LibrarySolution.GraphicTableListEditor m_Data)
        {
            // Stored before CreateUIControls because it reads Data immediately, and its handlers
            // need item and DrawPannel too.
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
            // Uses =, so each Load leaves only one lost-focus handler on the box.
            this.txtexName.EventLostFoucs = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>(ex =>
            {
                if (Data.GraphicLayer.ObjectName != ex.Text)
                {
                    // If the control is not loaded, the handler returns before Data is changed, so
                    // no undo pair is made.
                    if (!this.IsLoaded) { return; }

                    LibrarySolution.GraphicTableListEditor GraphicsCommStructBefore = new LibrarySolution.GraphicTableListEditor();
                    // Snapshot of the old state, taken before ObjectName is written. For example,
                    // editing "List1" to "List2" gives a before copy with "List1" and an after
                    // copy with "List2".
                    GraphicsCommStructBefore = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicTableListEditor>(Data);
                    Data.GraphicLayer.ObjectName = ex.Text;

                    LibrarySolution.GraphicTableListEditor GraphicsCommStructAfter = new LibrarySolution.GraphicTableListEditor();
                    GraphicsCommStructAfter = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicTableListEditor>(Data);
                    UndoListManage(GraphicsCommStructBefore, GraphicsCommStructAfter);
                }
            });
            // The box starts with the stored name, so a blur with unchanged text records nothing.
            this.txtexName.Text = Data.GraphicLayer.ObjectName;

            this.txtexDesc.EventLostFoucs = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>(ex =>
            {
                if (ex.Text != Data.GraphicLayer.Description)
                {
                    if (!this.IsLoaded) { return; }

                    LibrarySolution.GraphicTableListEditor GraphicsCommStructBefore = new LibrarySolution.GraphicTableListEditor();
                    GraphicsCommStructBefore = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicTableListEditor>(Data);
                    Data.GraphicLayer.Description = ex.Text;

                    LibrarySolution.GraphicTableListEditor GraphicsCommStructAfter = new LibrarySolution.GraphicTableListEditor();
                    GraphicsCommStructAfter = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicTableListEditor>(Data);
                    UndoListManage(GraphicsCommStructBefore, GraphicsCommStructAfter);
                }
            });
            this.txtexDesc.Text = Data.GraphicLayer.Description;
        }

        /// <summary>
        /// Accepts the copies as GraphicsCommStruct. The shape is refreshed before the undo pair
        /// reaches the draw panel.
        /// </summary>
        private void UndoListManage(LibrarySolution.GraphicsCommStruct Before = null, LibrarySolution.GraphicsCommStruct After = null)
        {
            item.RefreshAddress();
            item.RefreshItem();
            DrawPannel.UndoListUpdate(Before, After);
        }
    }
}
