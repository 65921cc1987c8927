/*
 * Shows a list of display conditions as rows, each with the condition's text and a button that
 * opens an editor for that condition. Load rebuilds the rows from the list it receives, and each
 * row's button carries its condition and text block in its Tag. When the editor is accepted, the
 * row text is refreshed and the matching list entry is replaced with the edited condition.
 * EventPropertyChanged is then raised with the prior state and the entry's index.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using sydetro.Type;
using LibrarySolution;
using sydetro;
using MessageBox = sydetro.Type.MessageBoxEx;

namespace ClientSolution
{/// <summary>
 /// UserProper_OperatorStateListSetting.xaml에 대한 상호 작용 논리
 ///</summary>
    public partial class UserProper_OperatorStateListSetting : System.Windows.Controls.UserControl
    {
        private ProjectData PData;
        /// <summary>
        /// The caller's list; btn_Click replaces entries in it in place.
        /// </summary>
        private List<GraphicNumberDisplayConditions> Data;
        private List<DeviceCodeArea> Type;
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        #region Event
        /// <summary>
        /// Listener that receives the condition as it was before the edit, along with its index in
        /// Data.
        /// </summary>
        public System.Action<GraphicNumberDisplayConditions, int> EventPropertyChanged = null;
        private void FireEventPropertyChanged(GraphicNumberDisplayConditions BeforeData, int Index)
        {
            if (EventPropertyChanged != null)
            {
                EventPropertyChanged(BeforeData, Index);
            }
        }
        #endregion
        public UserProper_OperatorStateListSetting()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Clears any existing rows, so that repeated calls don't stack duplicates. It then adds
        /// one row per condition in list order, each labelled with the text from
        /// OperFunc.RefreshOper.
        /// </summary>
        public void Load(ProjectData m_Pdata,List<GraphicNumberDisplayConditions> m_Data, List<DeviceCodeArea> _Type)
        {
            Data = m_Data;
            Type = _Type;
            PData = m_Pdata;

            if (Spmain.Children.Count != 0)
                Spmain.Children.Clear();
            foreach (GraphicNumberDisplayConditions Item in Data)
                Spmain.Children.Add(CreateOperList(Item , OperFunc.RefreshOper(PData, Item.Condition)));
        }
        /// <summary>
        /// Builds a bordered row with two columns: a star-sized one holding the condition text,
        /// trimmed with an ellipsis when too wide, and an auto-sized one holding a 20 by 20 ".."
        /// button.
        /// </summary>
        private Border CreateOperList(GraphicNumberDisplayConditions item, string Text)
        {
            Border border = new Border();
            border.Margin = new Thickness(0, 0, 0, 1);
            border.BorderBrush = Brushes.Black;
            border.BorderThickness = new Thickness(1);
            border.Padding = new Thickness(1);
            Grid grid = new Grid();
            grid.Background = Brushes.White;
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });

            TextBlock tb = new TextBlock();
            tb.Margin = new Thickness(0);
            tb.Text = Text;
            tb.TextTrimming = TextTrimming.CharacterEllipsis;
            tb.VerticalAlignment = VerticalAlignment.Center;
            tb.HorizontalAlignment = HorizontalAlignment.Center;
            Grid.SetColumn(tb, 0);
            grid.Children.Add(tb);

            Button buttonshow = new Button();
            buttonshow.Click += new RoutedEventHandler(btn_Click);
            Grid.SetColumn(buttonshow, 1);
            buttonshow.Content = "..";
            buttonshow.HorizontalAlignment = HorizontalAlignment.Left;
            buttonshow.Margin = new Thickness(5, 0, 0, 0);
            buttonshow.VerticalAlignment = VerticalAlignment.Top;
            buttonshow.Width = 20;
            buttonshow.Height = 20;

            // The Tag links the button to its condition and its label, so btn_Click can update
            // both without searching the visual tree.
            buttonshow.Tag = new info() { Data = item, tb = tb };

            grid.Children.Add(buttonshow);
            border.Child = grid;
            return border;
        }

        private void btn_Click(object sender, RoutedEventArgs e)
        { 
                System.Windows.Controls.Button Btn = (System.Windows.Controls.Button)sender;
                var Tag = (info)Btn.Tag;

                FrmOperatorCharSetting frmScreenSearch = new FrmOperatorCharSetting();
                GraphicNumberDisplayConditions Before = new GraphicNumberDisplayConditions();
                // Before is captured ahead of showing the dialog, which is handed Tag.Data itself,
                // so it reflects the condition prior to any edit made there.
                Before = sydetro.iasm.Convert.CopyHwCommStruct<GraphicNumberDisplayConditions>(Tag.Data);

            // The editor is limited to the BOOL, INT, DINT and Real device areas.
            frmScreenSearch.Load(PData,Tag.Data,
                         new List<DeviceCodeArea>
                         { DeviceCodeArea.BOOL, DeviceCodeArea.INT, DeviceCodeArea.DINT, DeviceCodeArea.Real });
                if (frmScreenSearch.ShowDialog() == true)
                {
                Tag.tb.Text = OperFunc.RefreshOper(PData,frmScreenSearch.Data.Condition);

                    // Finds the row's entry by Equals and replaces it with the dialog's result;
                    // for example, a change on the third row fires with index 2. Tag.Data is
                    // updated too, so the next click on this row matches the new entry. If no
                    // entry matches, the label changes but Data and the listener are left alone.
                    for(int i=0; i< Data.Count; i++)
                    {
                        if (Tag.Data.Equals(Data[i]))
                        {
                            Data[i] = frmScreenSearch.Data;
                            Tag.Data = frmScreenSearch.Data;
                            FireEventPropertyChanged(Before , i);
                            break;
                        }
                    }
                }
        }

        public void SET_GRAPHICMULTISWITCH_CONDITIONMAXCOUNTER(ReferenceStruct data)
        {
            try
            {
            }
            catch
            {
            }
        }

        /// <summary>
        /// Per-row state held in a button's Tag.
        /// </summary>
        private class info
        {
            public GraphicNumberDisplayConditions Data;
            public TextBlock tb;
        }
    }
}
