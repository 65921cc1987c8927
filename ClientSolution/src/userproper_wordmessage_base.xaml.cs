/*
 * Lets the user edit a word-message graphic's name and description and turns each edit into an
 * undo step. Load keeps the project data, drawing panel, shape and graphic in fields and then
 * calls CreateUIControls. That method attaches lost-focus handlers to the two text boxes and fills
 * them from Data.GraphicLayer. A handler that sees new text captures Data, writes the text,
 * captures Data again and passes both captures to UndoListManage.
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
    /// UserProper_WordMessage_Base.xaml 的交互逻辑
    /// </summary> 
    public partial class UserProper_WordMessage_Base : UserControl
    {
        MainDraw DrawPannel = null;
        ShapeEx item = null;
        GraphicWordMeg Data = null;
        ProjectData PData = null;

        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        public UserProper_WordMessage_Base()
        {
            InitializeComponent();
        }

        ///<summary>
        /// 初始化
        ///</summary>
        public void Load(ProjectData m_PData, MainDraw m_DrawPannel, ShapeEx m_item, GraphicWordMeg m_Data)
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
                // Only a real difference between the box and the stored name goes on to record an
                // undo step.
                if (Data.GraphicLayer.ObjectName != ex.Text)
                {
                    // When the control is not loaded, the handler returns before writing, so the
                    // model and the undo list both stay unchanged.
                    if (!this.IsLoaded)
                        return;

                    // The Before capture must precede the write below; otherwise undo would
                    // restore the new name. For example, Msg1 renamed to Msg2 gives Before Msg1
                    // and After Msg2.
                    var Before = new GraphicWordMeg();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordMeg>(Data);

                    Data.GraphicLayer.ObjectName = ex.Text;

                    var After = new GraphicWordMeg();
                    After = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordMeg>(Data);


                    //撤销组态
                    UndoListManage(Before, After);

                }
            };

            this.txtexName.Text = Data.GraphicLayer.ObjectName;

            //描述
            this.txtexDesc.EventLostFoucs = (ex) =>
            {
                // The description check mirrors the name check: text equal to the stored
                // description ends the handler at once.
                if (ex.Text != Data.GraphicLayer.Description)
                {
                    if (!this.IsLoaded)
                        return;

                    var Before = new GraphicWordMeg();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordMeg>(Data);

                    Data.GraphicLayer.Description = ex.Text;

                    var After = new GraphicWordMeg();
                    After = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordMeg>(Data);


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
            // RefreshAddress and then RefreshItem update the shape to match the changed data
            // before the undo list receives the pair.
            item.RefreshAddress();
            item.RefreshItem();

            //撤销重做添加
            DrawPannel.UndoListUpdate(Before, After);
        }
    }

}
