/*
 * A WPF user control edits the list of rotation angle entries of a rotate animation. It mirrors
 * Data.RotateValues into the observable Pointsinfos collection shown in the PointsList grid. A
 * point-setting dialog adds and edits entries, and the control also deletes and reorders them.
 * Load must run before any handler, because every handler reads the Data, Pdata, ScData, Area and
 * ObjectData fields that Load stores. The constructor only builds the grid. Add, delete and move
 * change both lists in the same order, then renumber the rows and recheck the MAXCOUNT limit on
 * the add button.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using LibrarySolution;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool;
using System.ComponentModel;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// UserRotateAnimationSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserRotateAnimationSetting : UserControl
    {
        #region Member
        
        public Action<string> EventNameChange = null;
        RotateAnimation Data;

        ProjectData Pdata;
        Rect Area;
        ScreenData ScData;
        GraphicsCommStruct ObjectData;

        /// <summary>
        /// Grid rows, one per entry of Data.RotateValues and in the same order; each row's TAG
        /// points back to its entry.
        /// </summary>
        ObservableCollection<Angleinfo> Pointsinfos = new ObservableCollection<Angleinfo>();
        /// <summary>
        /// Lower and upper bound handed to the begin-rotation text box; SETSPEED may replace it.
        /// </summary>
        double[] SpeedRange = new double[] { 1, 60 };
        /// <summary>
        /// The add button stays enabled while fewer than MAXCOUNT entries exist, so with the
        /// default of 8 the eighth entry disables it.
        /// </summary>
        int MAXCOUNT = 8;
        #endregion
        #region Init
        public UserRotateAnimationSetting()
        {
            InitializeComponent();
            // Columns and grid event hooks are created once here, so Load can be called without
            // duplicating them.
            RotateDataGridinit();
        }
        public void Load(ProjectData m_Pdata, ScreenData m_ScData, RotateAnimation m_Data, Rect m_Area, GraphicsCommStruct m_ObjectData)
        {
            Area = m_Area;
            ScData = m_ScData;
            Data = m_Data;
            Pdata = m_Pdata;
            ObjectData = m_ObjectData;

            // Rows are rebuilt from the animation's entries, numbered from 1, so entry 0 shows as
            // Index 1.
            if (Data.RotateValues.Count != 0)
            {
                if (Pointsinfos.Count != 0)
                    Pointsinfos.Clear();

                for (int i = 0; i < Data.RotateValues.Count; i++)
                {
                    var item = Data.RotateValues[i];


                    Angleinfo info = new Angleinfo();
                    info.Index = i + 1;
                    info.Name = item.Name;
                    info.TAG = item;
                    Pointsinfos.Add(info);
                }
            }

            Info.Load(Pdata, Data.ConditionInfo);
            // Needs Data already set, which is why it follows the assignments above.
            MaxAdditemCheck();
            // The text box takes whatever array SpeedRange holds at this moment.
            txtexMoveSpeed.NumberArea = SpeedRange;
            // Edits in the text box are written straight back into the animation as an integer.
            txtexMoveSpeed.EventTextChanged = (e) =>
            {
                Data.BeginRotationTimes = e.Text.ToInteger();
            };

            txtexMoveSpeed.Text = Data.BeginRotationTimes.ToString();
            // The repeat flag's text is parsed as a bool into the condition info.
            UseRepeat.EventTextChanged = (e) =>
            {
                Data.ConditionInfo.UseRepeat = e.Text.ToBool();
            };

            UseRepeat.Text = Data.ConditionInfo.UseRepeat.ToString();
        }
        #endregion 
        #region Event
        /// <summary>
        /// Opens the point dialog on the selected entry, passing the current begin-rotation value.
        /// On OK, only the row's Name and TAG are updated; a double-click with no selected row does
        /// nothing.
        /// </summary>
        private void PointsList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
           
            Angleinfo Info = PointsList.SelectedItem as Angleinfo;

            if (Info == null)
                return;

            FrmAnimationRotatePointSetting _Setting = new FrmAnimationRotatePointSetting();
            _Setting.Load(Pdata, ScData, Info.TAG, Area, ObjectData, Data.BeginRotationTimes);
            if (_Setting.ShowDialog() == true)
            {
                Info.Name = _Setting.Data.Name;
                Info.TAG = _Setting.Data;

            }
        }
    
        /// <summary>
        /// Starts the dialog with a fresh entry named "New". Only on OK is it appended to both
        /// lists, and the renumbering then gives the new row its Index.
        /// </summary>
        private void btnadd_Click(object sender, MouseButtonEventArgs e)
        {
            FrmAnimationRotatePointSetting _Setting = new FrmAnimationRotatePointSetting();
            _Setting.Load(Pdata, ScData, new AnimationRotateAngleinfo() { Name ="New"}, Area, ObjectData, Data.BeginRotationTimes);
            if (_Setting.ShowDialog() == true)
            {
                Data.RotateValues.Add(_Setting.Data);

                Angleinfo Info = new Angleinfo();
                Info.Name = _Setting.Data.Name;
                Info.TAG = _Setting.Data;

                Pointsinfos.Add(Info);

                MaxAdditemCheck();
                IndexNumberRefresh();
            }
        }
        /// <summary>
        /// After a Yes confirmation, removes the selected entry from the animation and its row from
        /// the grid. Then the add limit is rechecked and the rows are renumbered, so the row
        /// numbers stay continuous.
        /// </summary>
        private void btndelete_Click(object sender, MouseButtonEventArgs e)
        {
            if (PointsList.SelectedItem != null)
            {
                if (MessageBoxEx.Show(Module.GetAppResource("__SYS_0559"),
                  MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    Angleinfo Info = PointsList.SelectedItem as Angleinfo;
                    Data.RotateValues.Remove(Info.TAG);
                    Pointsinfos.Remove(Info);
                    MaxAdditemCheck();
                    IndexNumberRefresh();
                }
            }
        }
        /// <summary>
        /// Delete is caught on the preview pass and ignored when it comes from a TextBox, so
        /// deleting text in an editor does not remove a row. The base handler runs in every case.
        /// </summary>
        protected override void OnPreviewKeyUp(KeyEventArgs e)
        {
            if (e.Key == Key.Delete && !(e.OriginalSource is TextBox))
            {
                if (PointsList.SelectedItem != null)
                {
                    if (MessageBoxEx.Show(Module.GetAppResource("__SYS_0559"),
                  MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                    {


                        Angleinfo Info = PointsList.SelectedItem as Angleinfo;
                        Data.RotateValues.Remove(Info.TAG);
                        Pointsinfos.Remove(Info);
                        MaxAdditemCheck();
                        IndexNumberRefresh();
                    }
                }
            }
            base.OnPreviewKeyUp(e);
        }
        /// <summary>
        /// Moves the selected row one place down and the matching entry in Data.RotateValues one
        /// place down as well. The IsEnabled check, kept in step by SelectedCellsChanged and the
        /// move handlers, stops a move below the last row.
        /// </summary>
        private void btndown_Click(object sender, MouseButtonEventArgs e)
        {
            if (Pointsinfos.Count > 1)
            {
                if (PointsList.SelectedItem != null)
                {
                    if (btndown.IsEnabled)
                    {
                        Angleinfo Info = PointsList.SelectedItem as Angleinfo;
                        int StartIndex = Pointsinfos.IndexOf(Info);
                        int LastIndex = StartIndex + 1;
                        Pointsinfos.Move(StartIndex, LastIndex);

                        // The entry is located with Equals on the row's TAG, not by the row's
                        // position.
                        for (int i = 0; i < Data.RotateValues.Count; i++)
                        {
                            if (Data.RotateValues[i].Equals(Info.TAG))
                            {
                                var item = Data.RotateValues[i];

                                Data.RotateValues.RemoveAt(i);

                                Data.RotateValues.Insert(i + 1, item);
                                break;
                            }
                        }


                        IndexNumberRefresh();

                        // Example with three rows: moving row 1 gives LastIndex 2, which is at
                        // least Count - 1 = 2, so the down button turns off.
                        if (LastIndex >= Pointsinfos.Count - 1)
                        {
                            btndown.IsEnabled = false;
                            btnup.IsEnabled = true;
                        }
                        else
                        {
                            btnup.IsEnabled = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Mirror of the down move: shifts the selected row and its matching entry one place up.
        /// The IsEnabled check keeps the first row from moving above index 0.
        /// </summary>
        private void btnup_Click(object sender, MouseButtonEventArgs e)
        {
            if (Pointsinfos.Count > 1)
            {
                if (PointsList.SelectedItem != null)
                {
                    if (btnup.IsEnabled)
                    {
                        Angleinfo Info = PointsList.SelectedItem as Angleinfo;
                        int StartIndex = Pointsinfos.IndexOf(Info);
                        int LastIndex = StartIndex - 1;
                        Pointsinfos.Move(StartIndex, LastIndex);

                        for (int i = 0; i < Data.RotateValues.Count; i++)
                        {
                            if (Data.RotateValues[i].Equals(Info.TAG))
                            {
                                var item = Data.RotateValues[i];

                                Data.RotateValues.RemoveAt(i);

                                Data.RotateValues.Insert(i - 1, item);
                                break;
                            }
                        }


                        IndexNumberRefresh();
                        // Example: moving row 1 up gives LastIndex 0, so the up button turns off
                        // and down turns on.
                        if (LastIndex <= 0)
                        {
                            btnup.IsEnabled = false;
                            btndown.IsEnabled = true;
                        }
                        else
                        {
                            btndown.IsEnabled = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sets the move buttons from the selected position. With a single row, index 0 wins, so
        /// down stays enabled, but btndown_Click then does nothing because it needs more than one
        /// row.
        /// </summary>
        private void PointsList_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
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
        #endregion
        #region Func
        /// <summary>
        /// Builds a fixed 50-pixel Index column and a star-width Name column. Their cells bind to
        /// the Angleinfo properties of those names.
        /// </summary>
        void RotateDataGridinit()
        {
            DataGridTemplateColumn ColumA = new DataGridTemplateColumn();
            ColumA.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_0574"));
            ColumA.CellTemplate = DataGridFunc.CreateTextBlockDefault("Index");
            ColumA.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);

            DataGridTemplateColumn ColumB = new DataGridTemplateColumn();
            ColumB.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_0035"));
            ColumB.CellTemplate = DataGridFunc.CreateTextBlockDefault("Name");
            ColumB.Width = new DataGridLength(1, DataGridLengthUnitType.Star);

            PointsList.Columns.Add(ColumA);
            PointsList.Columns.Add(ColumB);
            PointsList.ItemsSource = Pointsinfos;
            PointsList.MouseDoubleClick += new MouseButtonEventHandler(PointsList_MouseDoubleClick);
            PointsList.SelectedCellsChanged += new SelectedCellsChangedEventHandler(PointsList_SelectedCellsChanged);
        }

        /// <summary>
        /// Compares the animation's entry count, not the row count, against MAXCOUNT.
        /// </summary>
        void MaxAdditemCheck()
        {
            if (Data.RotateValues.Count < MAXCOUNT)
                EnableAdditem(true);
            else
                EnableAdditem(false);
        }
        void EnableAdditem(bool IsEnabled)
        {
            btnadd.IsEnabled = IsEnabled;
        }
        /// <summary>
        /// Renumbers every row from 1 after any insert, removal or move; Angleinfo change
        /// notification updates the grid.
        /// </summary>
        void IndexNumberRefresh()
        {
            for (int i = 0; i < Pointsinfos.Count; i++)
                Pointsinfos[i].Index = i + 1;
        }

        #endregion
        #region References
        /// <summary>
        /// A null reference is ignored, and any exception during the update is swallowed, leaving
        /// the previous range and layout in place.
        /// </summary>
        public void SETSPEED(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                // The range is reassigned here, but the text box only receives SpeedRange when
                // Load runs.
                SpeedRange = ReferenceFileFunc.RefTarns_Range(data, SpeedRange);
                ReferenceFileFunc.LayoutControl(txtexMoveSpeed, data);

            }
            catch { }
        }
        /// <summary>
        /// Applies only layout from the reference to the repeat control; a null reference or any
        /// exception leaves it unchanged.
        /// </summary>
        public void SETREPEAT(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;


                ReferenceFileFunc.LayoutControl(UseRepeat, data);

            }
            catch { }
        }
        /// <summary>
        /// Changes the entry limit only when the reference's Default is non-empty. The add button
        /// is not rechecked here, so the new limit shows on the next Load, add or delete.
        /// </summary>
        public void SETMAXCOUNT(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                if(!ExtensionString.IsNullOrEmpty(data.Default))
                MAXCOUNT = data.Default.ToInteger();

            }
            catch { }
        }
        #endregion
        /// <summary>
        /// Grid row model that raises PropertyChanged for Index and Name so the grid redraws after
        /// renumbering or a dialog edit. TAG is a plain field and raises no notification.
        /// </summary>
        private class Angleinfo : INotifyPropertyChanged
        {
            public AnimationRotateAngleinfo TAG;
            private int _Index = 0;
            public int Index
            {
                get { return _Index; }
                set { _Index = value; this.OnPropertyChanged("Index"); }
            }
            private string _Name = "";
            public string Name
            {
                get { return _Name; }
                set { _Name = value; this.OnPropertyChanged("Name"); }
            }
            public event PropertyChangedEventHandler PropertyChanged;
            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(prop)); }
            }
        }
    }
}
