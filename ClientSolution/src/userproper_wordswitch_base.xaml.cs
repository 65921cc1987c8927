/*
 * Lets the user edit a word-switch graphic's name and description and records each edit for undo
 * and redo. Load must be called before any edit; it saves the drawing panel, shape and graphic
 * that the handlers and UndoListManage read. CreateUIControls then wires both text boxes to write
 * into Data.GraphicLayer on lost focus. A changed value is captured before and after the write,
 * and the two captures go to the drawing panel's undo list after the shape refreshes.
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
    /// UserProper_WordSwitch_Base.xaml 的交互逻辑
    /// </summary> 
    public partial class UserProper_WordSwitch_Base : UserControl
    {
        MainDraw DrawPannel = null;
        ShapeEx item = null;
        GraphicWordSwitch Data = null;
        ProjectData PData = null;

        /// <summary>
        /// Evaluated once per instance at construction; an invalid cast here throws before
        /// InitializeComponent runs.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        public UserProper_WordSwitch_Base()
        {
            InitializeComponent();
        }

        ///<summary>
        /// 初始化
        ///</summary>
        public void Load(ProjectData m_PData, MainDraw m_DrawPannel, ShapeEx m_item, GraphicWordSwitch m_Data)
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
                if (Data.GraphicLayer.ObjectName != ex.Text)
                {
                    // This check comes after the comparison, so an edit made while the control is
                    // unloaded is dropped without touching Data.
                    if (!this.IsLoaded)
                        return;

                    // The state before the new name is written is captured here; After is taken
                    // only once the assignment is done. Example: Sw1 edited to Sw2 records the
                    // pair Sw1 to Sw2.
                    var Before = new GraphicWordSwitch();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordSwitch>(Data);

                    Data.GraphicLayer.ObjectName = ex.Text;

                    var After = new GraphicWordSwitch();
                    After = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordSwitch>(Data);


                    //撤销组态
                    UndoListManage(Before, After);

                }
            };

            this.txtexName.Text = Data.GraphicLayer.ObjectName;

            //描述
            this.txtexDesc.EventLostFoucs = (ex) =>
            {
                // Description edits follow the same before, write, after sequence as the name
                // edits, and equal text ends the handler early.
                if (ex.Text != Data.GraphicLayer.Description)
                {
                    if (!this.IsLoaded)
                        return;

                    var Before = new GraphicWordSwitch();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordSwitch>(Data);

                    Data.GraphicLayer.Description = ex.Text;

                    var After = new GraphicWordSwitch();
                    After = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordSwitch>(Data);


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
            // The shape's address and display are refreshed before UndoListUpdate, so the panel
            // reflects the edit by the time the step is recorded.
            item.RefreshAddress();
            item.RefreshItem();

            //撤销重做添加
            DrawPannel.UndoListUpdate(Before, After);
        }
    }

}
