/*
 * Edits a MoveAnimation: a list of move points capped at MAXCOUNT and shown in a grid, plus a move
 * speed and a repeat flag. Data.PointsInfo is the model list and Pointsinfos is a parallel display
 * collection whose rows keep the model item in TAG. Each add, delete and move changes both lists
 * and then renumbers the rows. Load must be called before any button or key handler, since they
 * read Data, Pdata and the screen data it stores. The reference-setting methods adjust the speed
 * range, the layout and the point limit.
 */
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using sydetro;
using sydetro.Wpf.Tool.UI;
using System.Collections.ObjectModel;
using System.ComponentModel;
using sydetro.Type;
using System.Windows.Shell;
namespace ClientSolution
{
    /// <summary>
    /// UserMoveAnimationSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserMoveAnimationSetting : UserControl
    {
        public Action<string> EventNameChange = null;
        private MoveAnimation Data;
        private ProjectData Pdata;
        /// <summary>
        /// Grid rows; each row's TAG is the AnimationMovePointInfo it stands for in
        /// Data.PointsInfo, and Index is the 1-based position shown in the order column.
        /// </summary>
        ObservableCollection<Pointsinfo> Pointsinfos = new ObservableCollection<Pointsinfo>();
        /// <summary>
        /// Area, ScData and ObjectData are not used here except to be passed on to the point
        /// dialog.
        /// </summary>
        private Rect Area;
        private ScreenData ScData;
        GraphicsCommStruct ObjectData;

        /// <summary>
        /// Limits for the speed editor. SETSPEED may replace this array, and Load hands the current
        /// array to the editor, so a new array returned after Load reaches the editor only on the
        /// next Load.
        /// </summary>
        double[] SpeedRange = new double[] { 1, 60 };
         
        /// <summary>
        /// Point limit; for example with 8 points the add button is disabled, and deleting one
        /// enables it again. SETMAXCOUNT can override it.
        /// </summary>
        int MAXCOUNT = 8;
        

        public UserMoveAnimationSetting()
        {
            InitializeComponent();
            // Grid columns and event handlers are attached once here, not in Load.
            PointsDataGridinit();
        }

        public void Load(ProjectData m_Pdata, ScreenData m_ScData, MoveAnimation m_Data, Rect m_Area,  GraphicsCommStruct m_ObjectData)
        {
           
            Area = m_Area;
            ScData = m_ScData;
            Data = m_Data;
            Pdata = m_Pdata;
            ObjectData = m_ObjectData;

            // Rows are rebuilt from the model only when it has points; numbering starts at 1, so
            // the third point gets Index 3.
            if (Data.PointsInfo.Count != 0)
            {
                if (Pointsinfos.Count != 0)
                    Pointsinfos.Clear();

                for (int i = 0; i < Data.PointsInfo.Count; i++)
                {
                    AnimationMovePointInfo item = Data.PointsInfo[i];

                    Pointsinfo PT = new Pointsinfo();
                    PT.Index = i + 1;
                    PT.Name = item.Name;
                    PT.TAG = item;

                    Pointsinfos.Add(PT);
                }
            }
            // The add button state is set here for the number of points just loaded.
            Info.Load(Pdata, Data.ConditionInfo);
            MaxAdditemCheck();
            this.txtexMoveSpeed.NumberArea = SpeedRange;
            this.txtexMoveSpeed.EventTextChanged = (e) =>
            {
                // The speed is stored in BeginMoveTimes, which is also passed to the point dialog
                // whenever it opens.
                Data.BeginMoveTimes = e.Text.ToInteger();
            };
            this.txtexMoveSpeed.Text = Data.BeginMoveTimes.ToString();

            UseRepeat.EventTextChanged = (e) =>
            {
                // UseRepeat writes into the same ConditionInfo object that was handed to Info
                // above.
                Data.ConditionInfo.UseRepeat = e.Text.ToBool();
            };
            UseRepeat.Text =  Data.ConditionInfo.UseRepeat.ToString();
        }

        #region PointsLIST
        private void PointsDataGridinit()
        {
            DataGridTemplateColumn dgc2 = new DataGridTemplateColumn();
            // Two template columns: a fixed 50-pixel order column bound to Index and a star-width
            // column bound to Name that takes the remaining width, with headers read from app
            // resources.
            dgc2.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0574", "순서"));
            dgc2.CellTemplate = DataGridFunc.CreateTextBlockDefault("Index");
            dgc2.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);

            DataGridTemplateColumn dgc4 = new DataGridTemplateColumn();
            dgc4.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0035", "이름"));
            dgc4.CellTemplate = DataGridFunc.CreateTextBlockDefault("Name");
            dgc4.Width = new DataGridLength(1, DataGridLengthUnitType.Star);

            PointsList.Columns.Add(dgc2);
            PointsList.Columns.Add(dgc4);

            PointsList.ItemsSource = Pointsinfos;
            PointsList.MouseDoubleClick += PointsList_MouseDoubleClick;
            PointsList.SelectedCellsChanged += PointsList_SelectedCellsChanged;
        }
        private void PointsList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Pointsinfo item = PointsList.SelectedItem as Pointsinfo;
            if (item == null)
                return;

            // Edits the selected point in the dialog; on OK the row's Name and TAG are replaced
            // with the dialog's Data.
            FrmAnimationMovePointSetting frm = new FrmAnimationMovePointSetting();
            frm.Load(Pdata,ScData, item.TAG, Area, ObjectData, Data.BeginMoveTimes);
            if (frm.ShowDialog() == true)
            {
                item.Name = frm.Data.Name;
                item.TAG = frm.Data;
            }
        }

        private void btnadd_Click(object sender, MouseButtonEventArgs e)
        {
            FrmAnimationMovePointSetting frm = new FrmAnimationMovePointSetting();
            // A new point starts with the name "New". On OK it is appended to both lists, and its
            // Index stays 0 until IndexNumberRefresh numbers it.
            frm.Load(Pdata,ScData, new AnimationMovePointInfo() { Name = "New" }, Area, ObjectData, Data.BeginMoveTimes);
            if (frm.ShowDialog() == true)
            {
                Data.PointsInfo.Add(frm.Data);

                Pointsinfo item = new Pointsinfo();
                item.Name = frm.Data.Name;
                item.TAG = frm.Data;
                Pointsinfos.Add(item);

                MaxAdditemCheck();
                IndexNumberRefresh();
            }
        }

        private void btndelete_Click(object sender, MouseButtonEventArgs e)
        {
            if (PointsList.SelectedItem != null)
            {

                if (sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    Pointsinfo select = PointsList.SelectedItem as Pointsinfo;
                    // The model entry is removed by the row's TAG object, so it must be the same
                    // object, or one equal to it, that sits in Data.PointsInfo.
                    Data.PointsInfo.Remove(select.TAG);
                    Pointsinfos.Remove(select);

                    MaxAdditemCheck();
                    IndexNumberRefresh();


                }

            }
        }
        /// <summary>
        /// Delete key behaves like the delete button, with the same confirmation, for any key-up
        /// inside this control except in a text box.
        /// </summary>
        protected override void OnPreviewKeyUp(KeyEventArgs e)
        {
            if (e.Key == Key.Delete && !(e.OriginalSource is TextBox))
            {
                if (PointsList.SelectedItem != null)
                {

                    if (sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        Pointsinfo select = PointsList.SelectedItem as Pointsinfo;
                        Data.PointsInfo.Remove(select.TAG);
                        Pointsinfos.Remove(select);
                        MaxAdditemCheck();
                        IndexNumberRefresh();
                    }

                }
            }
            // The base handler runs for every key, whether or not a delete happened.
            base.OnPreviewKeyUp(e);
        }
        #region LIST UPDOWN
        void MaxAdditemCheck()
        {
            if (Data.PointsInfo.Count >= MAXCOUNT)
                EnableAdditem(false);
            else
                EnableAdditem(true);
        }
        void EnableAdditem(bool IsEnabled)
        {
            btnadd.IsEnabled = IsEnabled;
        }
        private void btnup_Click(object sender, MouseButtonEventArgs e)
        {
            // Moving needs at least two rows and a selection. The button's own enabled flag is
            // checked too, since selection changes and earlier moves set it.
            if (Pointsinfos.Count > 1)
            {
                if (PointsList.SelectedItem != null)
                {
                    if (btnup.IsEnabled)
                    {
                        Pointsinfo select = PointsList.SelectedItem as Pointsinfo;
                        // Example with three rows: selecting the third (PrevIndex 2) moves it to
                        // position 1 in the grid, and the model entry found by Equals on TAG moves
                        // from 2 to 1. After renumbering, the moved row shows 2 and the row it
                        // passed shows 3.
                        int PrevIndex = Pointsinfos.IndexOf(select);
                        int ChaIndex = PrevIndex - 1;
                        Pointsinfos.Move(PrevIndex, ChaIndex);

                        for (int i = 0; i < Data.PointsInfo.Count; i++)
                        {
                            if (Data.PointsInfo[i].Equals(select.TAG))
                            {
                                AnimationMovePointInfo item = Data.PointsInfo[i];
                                Data.PointsInfo.RemoveAt(i);
                                Data.PointsInfo.Insert(i - 1, item);
                                break;
                            }
                        }
                        IndexNumberRefresh();

                        // The row now sits at PrevIndex-1; above the top it only enables down, and
                        // at the top (0) it also disables up.
                        if (PrevIndex + (-1) > 0)
                            btndown.IsEnabled = true;
                        else
                        {
                            btnup.IsEnabled = false;
                            btndown.IsEnabled = true;
                        }
                    }
                }
            }
        }

        private void btndown_Click(object sender, MouseButtonEventArgs e)
        {
            if (Pointsinfos.Count > 1)
            {
                if (PointsList.SelectedItem != null)
                {
                    if (btndown.IsEnabled)
                    {
                        Pointsinfo select = PointsList.SelectedItem as Pointsinfo;
                        int PrevIndex = Pointsinfos.IndexOf(select);
                        int ChaIndex = PrevIndex + 1;
                        Pointsinfos.Move(PrevIndex, ChaIndex);

                        // The model entry is found by Equals against TAG and moved one place
                        // later, mirroring the grid move above.
                        for (int i = 0; i < Data.PointsInfo.Count; i++)
                        {
                            if (Data.PointsInfo[i].Equals(select.TAG))
                            {
                                AnimationMovePointInfo item = Data.PointsInfo[i];
                                Data.PointsInfo.RemoveAt(i);
                                Data.PointsInfo.Insert(i + 1, item);
                                break;
                            }
                        }
                        IndexNumberRefresh();

                        // The row now sits at PrevIndex+1; when that is the last position, for
                        // example 2 of 3 rows, down is disabled, otherwise only up is enabled.
                        if (PrevIndex + 1 < Pointsinfos.Count - 1)
                            btnup.IsEnabled = true;
                        else
                        {
                            btndown.IsEnabled = false;
                            btnup.IsEnabled = true;
                        }
                    }
                }
            }
        }
        void PointsList_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            // The first row disables up and the last disables down. With a single row index 0
            // matches first, so down stays enabled, but btndown_Click's Count > 1 check blocks the
            // move. No selection (-1) falls to the last branch.
            if (PointsList.SelectedIndex == 0)
            {
                btnup.IsEnabled = false;
                btndown.IsEnabled = true;
            }
            else if (PointsList.SelectedIndex == Pointsinfos.Count - 1)
            {
                btnup.IsEnabled = true;
                btndown.IsEnabled = false;
            }
            else
            {
                btnup.IsEnabled = true;
                btndown.IsEnabled = true;
            }
        }
        /// <summary>
        /// 정보인덱스갱신
        /// </summary>
        private void IndexNumberRefresh()
        {
            // Renumbers every row to its 1-based position; the Index setter raises PropertyChanged
            // so the grid shows the new numbers.
            for (int i = 0; i < Pointsinfos.Count; i++)
                Pointsinfos[i].Index = i + 1;
        }
        #endregion

        /// <summary>
        /// Property setters raise PropertyChanged so the grid shows renames and renumbering. TAG is
        /// a plain field that is not bound to any column.
        /// </summary>
        class Pointsinfo : INotifyPropertyChanged
        {
            int _Index = 0;
            public int Index
            {
                get
                {
                    return _Index;
                }
                set
                {
                    _Index = value;
                    OnPropertyChanged("Index");

                }
            }
            string _Name = "";
            public string Name
            {
                get
                {
                    return _Name;
                }
                set
                {
                    _Name = value;
                    OnPropertyChanged("Name");
                }
            }

            public AnimationMovePointInfo TAG;

            #region INotifyPropertyChanged Members
            public event PropertyChangedEventHandler PropertyChanged;
            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(prop));
                }
            }
            #endregion
        }
        #endregion
        #region REFERENCE SETTING
        public void SETSPEED(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The editor's range is replaced by the one derived from the reference data with
                // SpeedRange as input, then the layout is applied; errors are ignored.
                SpeedRange = ReferenceFileFunc.RefTarns_Range(data, SpeedRange);
                ReferenceFileFunc.LayoutControl(txtexMoveSpeed, data);
            }
            catch
            {
            }
        }
        public void SETREPEAT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(UseRepeat, data);
            }
            catch
            {
            }
        }
        public void SETMAXCOUNT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The limit changes only when the reference default is non-empty. It is not
                // compared with the current count until MaxAdditemCheck next runs.
                if (data.Default.IsNullOrEmpty() == false)
                    MAXCOUNT = data.Default.ToInteger();
            }
            catch
            {
            }
        }
        #endregion

       
    }
    
}
