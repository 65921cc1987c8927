/*
 * Lets the user edit a word-window graphic's name and description, with each edit recorded as an
 * undo step. Load stores its four arguments, then CreateUIControls sets a lost-focus handler on
 * each text box and loads its current value from Data.GraphicLayer. When the text differs and the
 * control is loaded, the handler captures Data, writes the new value, captures Data again and
 * sends both through UndoListManage. That method refreshes the shape and passes the pair to the
 * drawing panel.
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
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// UserProper_WordWindows_Base.xaml 的交互逻辑
    /// </summary> 
    public partial class UserProper_WordWindows_Base : UserControl
    {
        MainDraw DrawPannel = null;
        ShapeEx item = null;
        GraphicWordWindows Data = null;
        ProjectData PData = null;

        /// <summary>
        /// Initialized before the constructor body; construction throws if ClientMain is not a
        /// MainWindow.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        public UserProper_WordWindows_Base()
        {
            InitializeComponent();
        }

        ///<summary>
        /// 初始化
        ///</summary>
        public void Load(ProjectData m_PData, MainDraw m_DrawPannel, ShapeEx m_item, GraphicWordWindows m_Data)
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
                // Leaving the name box with its text unchanged adds no undo entry, because the
                // handler stops here.
                if (Data.GraphicLayer.ObjectName != ex.Text)
                {
                    if (!this.IsLoaded)
                        return;

                    // The order is capture, write, capture; that way Before holds the old name and
                    // After the new one. Example: Win1 edited to Win2 gives undo a step from Win1
                    // back and redo a step to Win2.
                    var Before = new GraphicWordWindows();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordWindows>(Data);

                    Data.GraphicLayer.ObjectName = ex.Text;

                    var After = new GraphicWordWindows();
                    After = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordWindows>(Data);


                    //撤销组态
                    UndoListManage(Before, After);

                }
            };

            this.txtexName.Text = Data.GraphicLayer.ObjectName;


            //描述
            this.txtexDesc.EventLostFoucs = (ex) =>
            {
                // Same rule as the name box: a matching description returns early, and an unloaded
                // control returns before anything is written.
                if (ex.Text != Data.GraphicLayer.Description)
                {
                    if (!this.IsLoaded)
                        return;

                    var Before = new GraphicWordWindows();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordWindows>(Data);

                    Data.GraphicLayer.Description = ex.Text;

                    var After = new GraphicWordWindows();
                    After = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordWindows>(Data);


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
            // The shape refresh runs before the undo entry is added, so the drawing matches the
            // edited data first.
            item.RefreshAddress();
            item.RefreshItem();

            //撤销重做添加
            DrawPannel.UndoListUpdate(Before, After);
        }
    }

}
