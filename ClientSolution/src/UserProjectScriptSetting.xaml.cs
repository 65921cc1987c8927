/*
 * Keeps an ordered list of global script settings for a project and shows it in a grid with five
 * columns. Load takes the caller's list and the project data and builds one Datainfo row per
 * setting. The add, double-click edit, delete, up and down actions then change that list and the
 * row collection together, so row order and list order stay matched index for index. Each row
 * keeps its setting in Tag, and edits, deletes and moves use it to find the matching list entry.
 * After a change the rows are renumbered from 1, and the add, delete, up and down buttons are
 * turned on or off from the list size and the selected row.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.ComponentModel;
using System.Windows.Media;

using LibrarySolution;
using sydetro;
using sydetro.Type;

namespace ClientSolution
{
    public partial class UserProjectScriptSetting : UserControl
    {
        /// <summary>
        /// Row model for one grid line. Each setter raises PropertyChanged with its own property
        /// name, so the TextBlock bound to it by CreateDefault redraws when the value is replaced,
        /// for example when IndexNumberRefresh renumbers the rows.
        /// </summary>
        class Datainfo : INotifyPropertyChanged
        {
            private string _Number = "";
            public string Number
            {
                set
                {
                    _Number = value;
                    OnPropertyChanged("Number");
                }
                get
                {
                    return _Number;
                }
            }
            private string _Name = "";
            public string Name
            {
                set
                {
                    _Name = value;
                    OnPropertyChanged("Name");
                }
                get
                {
                    return _Name;
                }
            }
            private string _DeviceName = "";
            public string DeviceName
            {
                set
                {
                    _DeviceName = value;
                    OnPropertyChanged("DeviceName");
                }
                get
                {
                    return _DeviceName;
                }
            }
            private string _DeviceType = "";
            public string DeviceType
            {
                set
                {
                    _DeviceType = value;
                    OnPropertyChanged("DeviceType");
                }
                get
                {
                    return _DeviceType;
                }
            }

            /// <summary>
            /// Stays None until Transinfo or Refreshinfo copies the type of the setting's first
            /// condition into it.
            /// </summary>
            private ScriptConditionType _ScriptCondType = ScriptConditionType.None;
            public ScriptConditionType ScriptCondType
            {
                set
                {
                    _ScriptCondType = value;
                    OnPropertyChanged("ScriptCondType");
                }
                get
                {
                    return _ScriptCondType;
                }
            }
            /// <summary>
            /// The setting this row displays. Delete and the up and down moves use it with Equals
            /// to find the same entry in Data, so it must match the object stored in that list.
            /// </summary>
            public GlobalScriptSetting Tag = null;
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// The null check lets a setter run while the grid has not subscribed yet, without
            /// raising to an empty handler list.
            /// </summary>
            private void OnPropertyChanged(string prop)
            {
                if (this.PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        };

        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        private ProjectData Pdata;
        /// <summary>
        /// This is the list passed to Load, held by reference. Adds, replacements, removals and
        /// reorders happen on it in place, so the caller's list reflects every change without a
        /// copy back.
        /// </summary>
        private List<GlobalScriptSetting> Data;
        /// <summary>
        /// Bound as the grid's ItemsSource and kept in the same order as Data, so row i shows
        /// Data[i].
        /// </summary>
        private ObservableCollection<Datainfo> Scriptinfos = new ObservableCollection<Datainfo>();

        /// <summary>
        /// Data.Count at which the add button turns off. It starts at 8, and
        /// SET_PROJECT_SCRIPT_MAXCOUNTER can replace it. With 8, the button goes off once 8
        /// settings exist, so a ninth cannot be added through it.
        /// </summary>
        private int SCRIPT_MAXCOUNTER = 8;
        public UserProjectScriptSetting()
        {
            // The columns are built in code in this order: number, name, device, edge type,
            // condition type. Each cell binds to the Datainfo property of the same name, so these
            // binding strings must match the property names exactly or the cells stay blank.
            InitializeComponent();

            //번호
            DataGridTemplateColumn Number = new DataGridTemplateColumn();
            // Uses the three-argument CreateHeader, which gives the header a fixed width of 200
            // and a height of 15.
            Number.HeaderTemplate = CreateHeader(iasm.Module.GetAppResource("__SYS_1734", "순번", "", "", ""), 200, 15);
            Number.CellTemplate = CreateDefault("Number");
            this.txtexscriptlist.Columns.Add(Number);

            //이름
            DataGridTemplateColumn Name = new DataGridTemplateColumn();
            Name.HeaderTemplate = CreateHeader(iasm.Module.GetAppResource("__SYS_0035", "이름", "", "", ""), 200, 15);
            Name.CellTemplate = CreateDefault("Name");
            this.txtexscriptlist.Columns.Add(Name);

            //동작 디바이스
            DataGridTemplateColumn DeviceName = new DataGridTemplateColumn();
            DeviceName.HeaderTemplate = CreateHeader(iasm.Module.GetAppResource("__SYS_1735", "동작 디바이스", "", "", ""), 150, 15);
            DeviceName.CellTemplate = CreateDefault("DeviceName");
            this.txtexscriptlist.Columns.Add(DeviceName);

            //동작 에지 타입
            DataGridTemplateColumn DeviceType = new DataGridTemplateColumn();
            DeviceType.HeaderTemplate = CreateHeader(iasm.Module.GetAppResource("__SYS_1736", "동작 에지 타입", "", "", ""), 150, 15);
            DeviceType.CellTemplate = CreateDefault("DeviceType");
            this.txtexscriptlist.Columns.Add(DeviceType);

            //타입
            DataGridTemplateColumn ScriptCondType = new DataGridTemplateColumn();
            ScriptCondType.HeaderTemplate = CreateHeader(iasm.Module.GetAppResource("__SYS_0877", "타입", "", "", ""), 200, 15);
            ScriptCondType.CellTemplate = CreateDefault("ScriptCondType");
            this.txtexscriptlist.Columns.Add(ScriptCondType);

            // Binding to the ObservableCollection lets Add, Remove and Move on Scriptinfos show in
            // the grid without resetting ItemsSource.
            this.txtexscriptlist.ItemsSource = this.Scriptinfos;
            this.txtexscriptlist.MouseDoubleClick += txtexscriptlist_MouseDoubleClick;
            this.txtexscriptlist.PreviewKeyUp += txtexscriptlist_PreviewKeyUp;
            this.txtexscriptlist.SelectedCellsChanged += txtexscriptlist_SelectedCellsChanged;
        }

        /// <summary>
        /// Must run before any click or key handler, because those handlers read Data and Pdata,
        /// which are unset until this method assigns them.
        /// </summary>
        public void Load(List<GlobalScriptSetting> m_Data, ProjectData m_Pdata)
        {
            this.Data = m_Data;
            this.Pdata = m_Pdata;

            // The rows are cleared and rebuilt only when the incoming list has items. Transinfo
            // may append a default condition to an entry, so loading can change the caller's
            // settings.
            if (Data.Count != 0)
            {
                if (Scriptinfos.Count != 0)
                    Scriptinfos.Clear();

                for (int i = 0; i < Data.Count; i++)
                    Scriptinfos.Add(Transinfo(i, Data[i]));

                // Transinfo numbers rows from 0, and this replaces the numbers with 1-based
                // positions.
                IndexNumberRefresh();
            }

            //버튼 이벤트 비활성화 초기화
            this.btndelete.IsEnabled = false;
            this.btnup.IsEnabled = false;
            this.btndown.IsEnabled = false;

            // The add button follows Data.Count against the limit. For example, loading 8 settings
            // with the default limit leaves add off.
            MaxAdditemCheck();
        }

        /// <summary>
        /// Refuses to open the editor while the project has no scripts. It passes a new
        /// GlobalScriptSetting to the dialog, and only a true result appends form.Data to Data. The
        /// new row is built from that same last index, which keeps both lists aligned before the
        /// renumbering and button updates.
        /// </summary>
        private void btnadd_Click(object sender, MouseButtonEventArgs e)
        {
            if (Pdata.AllScript.Items.Count == 0)
            {
                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1737", "추가된 스크립트가 없습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Hand, -1, "");
                return;
            }
            FrmScirptSetting form = new FrmScirptSetting();
            form.Owner = Window.GetWindow(this);
            form.Load(Pdata, new GlobalScriptSetting());
            if (form.ShowDialog() == true)
            {
                Data.Add(form.Data);
                Scriptinfos.Add(Transinfo(Data.Count - 1, Data[Data.Count - 1]));
                MaxAdditemCheck();
                IndexNumberRefresh();
                ButtonCheckEnable();
            }
        }

        private void txtexscriptlist_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Nothing happens unless a row is selected.
            Datainfo tag = this.txtexscriptlist.SelectedItem as Datainfo;
            if (tag != null)
            {
                FrmScirptSetting form = new FrmScirptSetting();
                form.Owner = Window.GetWindow(this);
                form.Load(Pdata, tag.Tag);
                if (form.ShowDialog() == true)
                {
                    // Refreshinfo rewrites the row's text and also sets tag.Tag to form.Data. The
                    // search below therefore looks for form.Data in Data, and on a match it stores
                    // that object back into the slot and into the Tag.
                    Refreshinfo(tag, form.Data);
                    for (int i = 0; i < Data.Count; i++)
                    {
                        if (tag.Tag.Equals(Data[i]))
                        {
                            tag.Tag = Data[i] = form.Data;
                            break;
                        }
                    }
                }
            }
            // Leaves the event unhandled so it keeps routing to other listeners.
            e.Handled = false;
        }

        /// <summary>
        /// Asks for confirmation, then removes the row's Tag from Data and the row from
        /// Scriptinfos. Both lists lose the same position this way. List.Remove finds the entry
        /// with Equals and removes only the first match.
        /// </summary>
        private void btndelete_Click(object sender, MouseButtonEventArgs e)
        {
            if (this.txtexscriptlist.SelectedItem != null)
            {
                if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?", "", "", ""), MessageBoxButton.YesNo, MessageBoxImage.Question, -1, "") == System.Windows.Forms.DialogResult.Yes)
                {
                    Datainfo tag = this.txtexscriptlist.SelectedItem as Datainfo;
                    Data.Remove(tag.Tag);
                    Scriptinfos.Remove(tag);
                    MaxAdditemCheck();
                    IndexNumberRefresh();
                    ButtonCheckEnable();
                }
            }
        }

        /// <summary>
        /// Same confirmation and removal steps as the delete button, triggered by the Delete key
        /// while the grid has focus. This path does not call ButtonCheckEnable.
        /// </summary>
        void txtexscriptlist_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                if (this.txtexscriptlist.SelectedItem != null)
                {
                    if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?", "", "", ""), MessageBoxButton.YesNo, MessageBoxImage.Question, -1, "") == System.Windows.Forms.DialogResult.Yes)
                    {
                        Datainfo tag = this.txtexscriptlist.SelectedItem as Datainfo;
                        Data.Remove(tag.Tag);
                        Scriptinfos.Remove(tag);
                        MaxAdditemCheck();
                        IndexNumberRefresh();
                    }
                }
            }
        }

        /// <summary>
        /// Moves the selected row up one place in both collections. It relies on btnup being off
        /// while the first row is selected, because Index - 1 would otherwise be -1.
        /// </summary>
        private void btnup_Click(object sender, MouseButtonEventArgs e)
        {
            if (Scriptinfos.Count > 1)
            {
                if (txtexscriptlist.SelectedItem != null && this.btnup.IsEnabled)
                {
                    Datainfo Get = txtexscriptlist.SelectedItem as Datainfo;
                    int Index = Scriptinfos.IndexOf(Get);     //아이템의 인덱스를 확인
                    int NextIndex = Index - 1;
                    Scriptinfos.Move(Index, NextIndex);       // 아이템 순서를 옮길인덱스로 번경

                    // Data is reordered separately from the rows. The handler finds the Tag by
                    // Equals, removes it and inserts it one slot earlier. For example, an entry at
                    // 2 is removed and reinserted at 1, matching the row Move from 2 to 1.
                    for (int i = 0; i < Data.Count; i++)
                    {
                        if (Data[i].Equals(Get.Tag))
                        {
                            GlobalScriptSetting data = Data[i];
                            Data.RemoveAt(i);
                            Data.Insert(i - 1, data);
                            break;
                        }
                    }

                    IndexNumberRefresh();

                    //맨 위로 이동하면 위로 버튼 비활성화
                    if (NextIndex <= 0)
                    {
                        // NextIndex of 0 means the row is now at the top. Down can stay on because
                        // Count is above 1, so at least one row lies below it.
                        this.btnup.IsEnabled = false;
                        this.btndown.IsEnabled = true;
                    }
                    else
                        this.btndown.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Mirror of btnup_Click: moves the selected row down one place in both collections. Its
        /// guard is btndown being enabled, which ButtonCheckEnable turns off for the last row.
        /// </summary>
        private void btndown_Click(object sender, MouseButtonEventArgs e)
        {
            if (Scriptinfos.Count > 1)
            {
                if (txtexscriptlist.SelectedItem != null)
                {
                    if (this.btndown.IsEnabled)
                    {
                        Datainfo Get = txtexscriptlist.SelectedItem as Datainfo;
                        int Index = Scriptinfos.IndexOf(Get);     //아이템의 인덱스를 확인
                        int NextIndex = Index + 1;
                        Scriptinfos.Move(Index, NextIndex);   // 아이템 순서를 옮길인덱스로 번경

                        for (int i = 0; i < Data.Count; i++)
                        {
                            if (Data[i].Equals(Get.Tag))
                            {
                                GlobalScriptSetting data = Data[i];
                                Data.RemoveAt(i);
                                // After RemoveAt(i), Insert(i + 1) puts the entry one past its old
                                // slot. With A, B, C and B at 1, removing B gives A, C, and
                                // inserting at 2 gives A, C, B.
                                Data.Insert(i + 1, data);
                                break;
                            }
                        }

                        IndexNumberRefresh();

                        // Reaching Count - 1 means the row is now last. For example, with 3 rows,
                        // moving from 1 to 2 turns down off and up on.
                        if (NextIndex >= Scriptinfos.Count - 1)
                        {
                            this.btndown.IsEnabled = false;
                            this.btnup.IsEnabled = true;
                        }
                        else
                            this.btnup.IsEnabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites each row's Number as its 1-based position in Scriptinfos, so the first column
        /// reads 1, 2, 3 in display order after an add, delete or move. Each assignment raises
        /// PropertyChanged, so the grid updates at once.
        /// </summary>
        private void IndexNumberRefresh()
        {
            int i = 1;
            foreach (Datainfo data in this.Scriptinfos)
                data.Number = (i++).ToString();
        }
        /// <summary>
        /// Compares Data.Count, not the row count. The two stay equal only while every change
        /// updates both lists.
        /// </summary>
        private void MaxAdditemCheck()
        {
            if (this.Data.Count >= SCRIPT_MAXCOUNTER)
                EnableAdditem(false);
            else
                EnableAdditem(true);
        }

        private void EnableAdditem(bool IsEnabled)
        {
            this.btnadd.IsEnabled = IsEnabled;
        }

        /// <summary>
        /// Builds a row from a setting. Name comes from the project script whose ScriptID equals
        /// ScriptIndex and stays empty when none matches. DeviceName comes from the address display
        /// text for the setting's device. Number is the raw index passed in, which
        /// IndexNumberRefresh later replaces.
        /// </summary>
        private Datainfo Transinfo(int index, GlobalScriptSetting additem)
        {
            Datainfo ret = new Datainfo();
            ret.Number = index.ToString();

            if(Pdata.AllScript.Items.Count != 0)
            {
                foreach (var info in Pdata.AllScript.Items)
                {
                    if (info.ScriptID == additem.ScriptIndex)
                    {
                        ret.Name = info.ScriptName;
                        break;
                    }
                }
            }
            ret.DeviceName = AddressFunc.GetAddressDisplay(Pdata, additem.Device);
            
            // The edge type text is the Name of the first code-list entry whose Value converts to
            // the same integer as EdgeType. When no entry matches, DeviceType stays empty.
            foreach (NameValue value in COMMCODEINFO.GetCommCodeListNameValue(typeof(EdgeTrigger)))
            {
                if (value.Value.ToInteger() == additem.EdgeType.ToInteger())
                {
                    ret.DeviceType = value.Name;
                    break;
                }
            }

            ret.Tag = additem;
            
            #region DATA이상치 조건 보정
            // A setting with no conditions gets one Bit condition built from its own Device and
            // EdgeType, so Conditions[0] below exists. This changes the caller's setting object,
            // not only the row.
            if (additem.Conditions.Count == 0)
            {
                ScriptCondition cond = new ScriptCondition();
                cond.ScriptBitCondition = new ScriptBitCondition();
                cond.ScriptWordCompareCond = new NumberTranser();
                cond.ScriptWordChangeCond = new AddressData();
                cond.ScriptScheduleCondition = new ScriptScheduleCondition();
                cond.ScriptCondType = ScriptConditionType.Bit;
                cond.ScriptBitCondition.Device = additem.Device;
                // Edge types other than these three leave TriggerType at whatever the new
                // ScriptBitCondition sets.
                switch (additem.EdgeType)
                {
                    case EdgeTrigger.RISING_EDGE: cond.ScriptBitCondition.TriggerType = BitTriggerType.BIT_RISING; break;
                    case EdgeTrigger.FALLING_EDGE: cond.ScriptBitCondition.TriggerType = BitTriggerType.BIT_FALLING; break;
                    case EdgeTrigger.On: cond.ScriptBitCondition.TriggerType = BitTriggerType.BIT_ON; break;
                }
                additem.Conditions.Add(cond);

            }
            #endregion

            ret.ScriptCondType = additem.Conditions[0].ScriptCondType;

            return ret;
        }
        /// <summary>
        /// Updates an existing row after an edit, using the same name, device and edge-type lookups
        /// as Transinfo. It leaves Number as it is and adds no default condition, so it reads
        /// Conditions[0] directly and needs the edited setting to hold at least one condition.
        /// </summary>
        private void Refreshinfo(Datainfo ret, GlobalScriptSetting additem)
        {
            if (Pdata.AllScript.Items.Count != 0)
            {
                foreach (var info in Pdata.AllScript.Items)
                {
                    if (info.ScriptID == additem.ScriptIndex)
                    {
                        ret.Name = info.ScriptName;
                        break;
                    }
                }
            }
            ret.DeviceName = AddressFunc.GetAddressDisplay(Pdata, additem.Device);

            foreach (NameValue value in COMMCODEINFO.GetCommCodeListNameValue(typeof(EdgeTrigger)))
            {
                if (value.Value.ToInteger() == additem.EdgeType.ToInteger())
                {
                    ret.DeviceType = value.Name;
                    break;
                }
            }

            ret.ScriptCondType = additem.Conditions[0].ScriptCondType;

            // After this assignment the row points at the edited setting object, which the
            // caller's search then looks for in Data.
            ret.Tag = additem;
        }

        /// <summary>
        /// Header with centred text. Passing NaN, the default, leaves the height to layout; any
        /// other number fixes it.
        /// </summary>
        private DataTemplate CreateHeader(string Name, double HeaderHeight = double.NaN)
        {
            DataTemplate Template = new DataTemplate();
            FrameworkElementFactory text = new FrameworkElementFactory(typeof(TextBlock));
            text.SetValue(TextBlock.TextProperty, Name);
            text.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            text.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            text.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            if (!double.IsNaN(HeaderHeight))
                text.SetValue(FrameworkElement.HeightProperty, HeaderHeight);

            Template.VisualTree = text;
            return Template;
        }
        /// <summary>
        /// Cell template with a centred TextBlock whose Text binds to BindingName on the row's
        /// DataContext, here the Datainfo for that row. The top and bottom margins of 3 pad each
        /// row.
        /// </summary>
        private DataTemplate CreateDefault(string BindingName)
        {
            DataTemplate Template = new DataTemplate();
            FrameworkElementFactory text = new FrameworkElementFactory(typeof(TextBlock));
            text.SetBinding(TextBlock.TextProperty, new Binding(BindingName));
            text.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            text.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            text.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            text.SetValue(FrameworkElement.MarginProperty, new Thickness(0, 3, 0, 3));

            Template.VisualTree = text;
            return Template;
        }

        /// <summary>
        /// Header of fixed width and height with a margin of 5 on each side. The fixed width gives
        /// the column its minimum visible size, for example 200 for the number column.
        /// </summary>
        private DataTemplate CreateHeader(string Name, double HeaderWidth, double HeaderHeight)
        {
            DataTemplate Template = new DataTemplate();
            FrameworkElementFactory text = new FrameworkElementFactory(typeof(TextBlock));
            text.SetValue(TextBlock.TextProperty, Name);
            text.SetValue(TextBlock.MarginProperty, new Thickness(5, 0, 5, 0));
            text.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            text.SetValue(TextBlock.HeightProperty, HeaderHeight);
            text.SetValue(TextBlock.WidthProperty, HeaderWidth);
            text.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            text.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);

            Template.VisualTree = text;
            return Template;
        }


        /// <summary>
        /// Any change of selected cell recomputes which of the delete, up and down buttons are
        /// enabled.
        /// </summary>
        void txtexscriptlist_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            ButtonCheckEnable();
        }

        /// <summary>
        /// Sets up and down from the selected index. The first row turns up off, and turns down on
        /// when more than one row exists. The last row turns up on and down off, a middle row turns
        /// both on, and no selection turns both off. With a single row, index 0 takes the first
        /// branch, so up goes off and down keeps its previous state.
        /// </summary>
        private void ButtonCheckEnable()
        {
            if (this.txtexscriptlist.SelectedIndex == 0)
            {
                this.btnup.IsEnabled = false;
                if (Scriptinfos.Count > 1)
                    this.btndown.IsEnabled = true;
            }
            else if (this.txtexscriptlist.SelectedIndex == (this.Scriptinfos.Count - 1))
            {
                // With no rows, Count - 1 is -1, which equals the empty selection index. That case
                // lands here and turns up off.
                if (this.Scriptinfos.Count != 0)
                    this.btnup.IsEnabled = true;
                else
                    this.btnup.IsEnabled = false;

                this.btndown.IsEnabled = false;
            }
            else
            {
                if (txtexscriptlist.SelectedIndex == -1)
                {
                    this.btnup.IsEnabled = false;
                    this.btndown.IsEnabled = false;
                }
                else
                {
                    this.btnup.IsEnabled = true;
                    this.btndown.IsEnabled = true;
                }
            }

            // Delete is on exactly when a row is selected.
            if (this.txtexscriptlist.SelectedIndex == -1)
            {
                this.btndelete.IsEnabled = false;
            }
            else
            {
                this.btndelete.IsEnabled = true;
            }
        }
        /// <summary>
        /// Replaces the add limit with the value of data.Default when that value is not empty. Any
        /// exception inside is swallowed, leaving the previous limit. The button reflects the new
        /// limit only at the next MaxAdditemCheck, such as the one in Load.
        /// </summary>
        public void SET_PROJECT_SCRIPT_MAXCOUNTER(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                if(!data.Default.IsNullOrEmpty())
                    SCRIPT_MAXCOUNTER = data.Default.ToInteger();
            }
            catch {}
        }
    }
}
