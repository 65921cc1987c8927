/*
 * Lets the user edit a word-lamp graphic's name and description and records each change for undo.
 * Load stores the graphic, its shape and the drawing panel, then CreateUIControls binds both text
 * boxes. On lost focus, a changed value is captured before and after it is written, and the pair
 * goes through UndoListManage to the panel's undo list. Load must run first, since the handlers
 * read the fields it sets.
 */
namespace ClientSolution
{
    using GraphicDrawingPannelLibrary;
    using sydetro.Wpf.Tool.UI;
    using LibrarySolution;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using Xceed.Wpf.Toolkit;
    using static GraphicDrawingPannelLibrary.MainDraw;
    

    ///<summary>
    /// UserProper_WordLamp_Base.xaml 的交互逻辑
    ///</summary> 
    public partial class UserProper_WordLamp_Base : UserControl
    {
        MainDraw DrawPannel = null;
        ShapeEx item = null;
        GraphicWordLamp Data = null;
        ProjectData PData = null;

        /// <summary>
        /// Cast at construction, before the constructor body runs; throws if
        /// PROJECTDEFINE.ClientMain is not a MainWindow.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        public UserProper_WordLamp_Base()
        {
            InitializeComponent();
        }

        ///<summary>
        /// 初始化
        ///</summary>
        public void Load(ProjectData m_PData, MainDraw m_DrawPannel, ShapeEx m_item, GraphicWordLamp m_Data)
        {
            this.PData = m_PData;
            this.DrawPannel = m_DrawPannel;
            this.item = m_item;
            this.Data = m_Data;

            CreateUIControls();
        }

        private void CreateUIControls()
        {
            //名称
            this.txtexName.EventLostFoucs = (ex) =>
            {
                // Unchanged text on lost focus falls through here, so leaving the box without an
                // edit adds no undo entry.
                if (Data.GraphicLayer.ObjectName != ex.Text)
                {
                    if (!this.IsLoaded)
                        return;

                    // Data is captured before the assignment and again after it; swapping the
                    // order would give two states with the same name. Example: Lamp1 edited to
                    // Lamp2 gives Before holding Lamp1 and After holding Lamp2.
                    var Before = new GraphicWordLamp();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordLamp>(Data);

                    Data.GraphicLayer.ObjectName = ex.Text;

                    var After = new GraphicWordLamp();
                    After = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordLamp>(Data);


                    //撤销组态
                    UndoListManage(Before, After);

                }
            };

            this.txtexName.Text = Data.GraphicLayer.ObjectName;

            //描述
            this.txtexDesc.EventLostFoucs = (ex) =>
            {
                if (ex.Text != Data.GraphicLayer.Description)
                {
                    if (!this.IsLoaded)
                        return;

                    var Before = new GraphicWordLamp();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordLamp>(Data);

                    Data.GraphicLayer.Description = ex.Text;

                    var After = new GraphicWordLamp();
                    After = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordLamp>(Data);

                    //撤销组态
                    UndoListManage(Before, After);
                }
            };

            this.txtexDesc.Text = Data.GraphicLayer.Description;

        }



        /// <summary>
        /// 撤销重做管理
        /// 重做地址
        /// </summary>
        private void UndoListManage(GraphicsCommStruct Before = null, GraphicsCommStruct After = null)
        {
            // The shape is refreshed from the edited data first, then the before/after pair is
            // pushed to the drawing panel's undo list.
            item.RefreshAddress();
            item.RefreshItem();

            //撤销重做添加
            DrawPannel.UndoListUpdate(Before, After);
        }
    }
}
