/*
 * User control that shows a MainDraw panel's undo history in lvUndoList and lets the user jump to
 * an entry or wipe the history. Load must be called with the panel before any button handler runs,
 * since they all use DrawPannel. Load rebuilds the rows from the undo manager's GetAllTask
 * strings. A jump sets the task index, drops redo entries, clears the panel's selection and calls
 * Load again to show the trimmed history.
 */
using sydetro;
using sydetro.Type;
using LibrarySolution;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GraphicDrawingPannelLibrary;
using UndoRedo;

namespace ClientSolution
{
    /// <summary>
    /// UserUndoList.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserUndoList : UserControl
    {
        /// <summary>
        /// Row model for the list view. Values are exposed as properties so the view's bindings can
        /// read them.
        /// </summary>
        private class UndoListDatas
        {
            public string No { get; set; } = "";
            public string NAME { get; set; } = "";
            public string ID { get; set; } = "";
            public string Desc { get; set; } = "";
        }
        public UserUndoList()
        {
            InitializeComponent();
        }
        MainDraw DrawPannel = null;
        /// <summary>
        /// Resolved once when the control is created. Used only by btnclear_Click to disable the
        /// RB7_1 and RB7_2 menu items.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        public void Load(MainDraw m_DrawPannel)
        {
            DrawPannel = m_DrawPannel;

            // The rebuild is queued with ContextIdle priority instead of running inline.
            DrawPannel.BeginInvokeEx(new Action(() => { 
 
                if (lvUndoList.Items.Count != 0)
                    lvUndoList.Items.Clear();

                UndoRedoList names = DrawPannel.DefaultUndoManager.GetAllTask<MainDraw>(DrawPannel, "__SYS_0611".GetAppResource("현재 상태", "", "", ""), "");

                // A history with only one entry leaves the list empty.
                if (names.AllTask.Length > 1)
                {
                    // No stores the array index i as text. btn_Click converts it back with
                    // ToInteger for SetTaskIndex, so row order must match AllTask order.
                    for (int i = 0; i < names.AllTask.Length; i++)
                    {
                        string[] datas = names.AllTask[i].Split(',');

                        // An entry like "Rect,12,Move" gives NAME Rect, ID 12, Desc Move. An entry
                        // with no comma gets "-" for NAME and ID and the whole text as Desc.
                        if (datas.Length > 1)
                            lvUndoList.Items.Add(new UndoListDatas() { No = i.ToString(), NAME = datas[0], ID = datas[1], Desc = datas[2] });
                        else
                            lvUndoList.Items.Add(new UndoListDatas() { No = i.ToString(), NAME = "-", ID = "-", Desc = names.AllTask[i] });
                    }
                }
            }), System.Windows.Threading.DispatcherPriority.ContextIdle);
        }

        public void Clear()
        {
            if (lvUndoList.Items.Count != 0)
                lvUndoList.Items.Clear();
        }
        /// <summary>
        /// Reads only the selected row, not its arguments, which is why the double-click handler
        /// can pass nulls.
        /// </summary>
        private void btn_Click(object sender, MouseButtonEventArgs e)
        {
            UndoListDatas selData = lvUndoList.SelectedItem as UndoListDatas;

            if (selData == null)
                return;

            // The flag is raised only for the duration of SetTaskIndex.
            DrawPannel.ALLUndoRedoInvoke = true;

            DrawPannel.DefaultUndoManager.SetTaskIndex(selData.No.ToInteger());
            DrawPannel.ALLUndoRedoInvoke = false;

            // After a jump, redo entries are discarded, so the chosen entry becomes the end of the
            // history.
            if(DrawPannel.DefaultUndoManager.CanRedo)
                DrawPannel.DefaultUndoManager.RedoClear();
             
            DrawPannel.SelectAllNone(true);

            Load(DrawPannel);
        }

        private void btnclear_Click(object sender, MouseButtonEventArgs e)
        {
            // After the user confirms, each stack is cleared only if it has entries. The two menu
            // items are then disabled and the list is reloaded.
            if (MessageBoxEx.Show("__SYS_0612".GetAppResource("UndoList 정보를 전부 삭제 하시곘습니까??", "", "", ""), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                if (DrawPannel.DefaultUndoManager.CanUndo)
                    DrawPannel.DefaultUndoManager.UndoClear();

                if (DrawPannel.DefaultUndoManager.CanRedo)
                    DrawPannel.DefaultUndoManager.RedoClear();

                main.SetMenuEnable(main.RB7_1, false, main.MenuEnableExtension);
                main.SetMenuEnable(main.RB7_2, false, main.MenuEnableExtension);

                Load(DrawPannel);
            }
            
        }

        /// <summary>
        /// A double-click on a selected row behaves the same as pressing the button.
        /// </summary>
        private void lvUndoList_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (lvUndoList.SelectedIndex == -1)
                return;

            btn_Click(null, null);
        }

        /// <summary>
        /// The jump button is enabled only while a row is selected.
        /// </summary>
        private void lvUndoList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            if (lvUndoList.SelectedIndex == -1)
                btn.IsEnabled = false;
            else
                btn.IsEnabled = true;
        }
    }
}
