/*
 * Builds the property editor and preview for a table drawing object within FrmSet, following the
 * same pattern as the screen-switch editor. The load method offers only a base tab with the layer
 * title editor and, for non-script objects, the common settings tab. Each tab's panel is built
 * into its Border only while that Border has no Child. The selected tab is saved in the object's
 * itemPos tag and reopened on the next load. The preview method draws the object from Data through
 * BD_TableEx inside IMGPreview's LowPaint handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using sydetro.Type;
using sydetro.Wpf;
using sydetro.Wpf.Tool;
using sydetro.Wpf.Tool.UI;
using sydetro.Wpf.Graph;

namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class FrmSet : CustomWindows
    {
        #region ToolMenuClick  

        private void BD_Table_Load()
        {
            List<TabTreeItem> treeItems = new List<TabTreeItem>();
            // default(bool) == false evaluates to true, so the base tab passes true and the common
            // tab passes false.
            treeItems.Add(CreateTabTreeItem(drawEditor.Tab_BASE, "기본".GetAppResource(), default(bool) == false));
            if (!isScript)
                treeItems.Add(CreateTabTreeItem(drawEditor.Tab_COMMOM, "공통설정".GetAppResource(), false));

            // Data must hold a BD_Table, because the result is dereferenced without a null check.
            BD_Table DrawData = Data as BD_Table;

            //탭 클릭시
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == drawEditor.Tab_BASE)
                {
                    var Border_Open = Menu1;
                    IsShowUserControl(Border_Open, ref ShowUserControl);
                    //컨트롤 미존재인 경우
                    if (Border_Open.Child == null)
                    {
                        //메인 스택
                        StackPanel gr = new StackPanel();
                        this.UserControlSET(gr);
                        gr.Orientation = Orientation.Vertical;

                        //설정
                        User_BD_DataType BD_Title = new User_BD_DataType();
                        BD_Title.Margin = new Thickness(0, 0, 0, 5);
                        BD_Title.LoadData_Title(DrawData.GraphicLayer);
                        gr.Children.Add(BD_Title);

                        Border_Open.Child = this.CreateScrollViwer(gr);
                    }
                }
                //공통
                else if (pos == drawEditor.Tab_COMMOM)
                {
                    var Border_Open = Menu_SCRIPT;
                    IsShowUserControl(Border_Open, ref ShowUserControl);
                    //컨트롤 미존재인 경우
                    if (Border_Open.Child == null)
                    {
                        //메인 스택
                        StackPanel gr = new StackPanel();
                        this.UserControlSET(gr);
                        gr.Orientation = Orientation.Vertical;

                        User_BD_Common BD_Script = new User_BD_Common(drawEditor, DrawData.GraphicLayer.Common , DrawData);
                        gr.Children.Add(BD_Script);

                        Border_Open.Child = this.CreateScrollViwer(gr);
                    }
                }

                // Recorded on every selection so the next load of this object reopens the same
                // tab.
                DrawData.SetTag("itemPos", pos);
            };


            // Falls back to the base tab when no non-empty itemPos tag is stored.
            String pos = drawEditor.Tab_BASE;
            string Tagpos = DrawData.GetTagString("itemPos");
            if (!Tagpos.IsNullOrEmpty()) pos = Tagpos;

            TabTreeItems.Load(treeItems, pos);
        }
        /// <summary>
        /// Always returns false; nothing about the table is checked.
        /// </summary>
        private bool BD_Table_Check()
        {
            bool Chk = false;

            return Chk;
        }

        //테이블 미리보기
        private void BD_Table_Preview()
        {
            //데이터
            BD_TableEx DrawDataExPreview= new BD_TableEx();
            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            DrawDataExPreview.DrawData = (Data as BD_Table);


            //미리보기 속성
            IMGPreview.Margin = new Thickness(3);
            IMGPreview.ClipToBounds = true;
            double PreviewMargin = 10;//여유폭
            IMGPreview.LowPaint += (e) =>
            {
                // Leaves 5 pixels on each side, so a 200x100 preview draws into a 190x90 box
                // starting at (5,5).
                DrawDataExPreview.OnRenderDrawing(e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), BDEditorViewTypes.Preview);
            };

            //미리보기 갱신
            TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview);
        }

        #endregion

    }
}
