/*
 * Edits a project's authorisation settings: a list of HMI users, a table of rank descriptions,
 * administrator and project-password options, and a security address. The constructor builds the
 * grid columns, and Load must run next, because every handler reads or writes the AuthSetting and
 * ProjectData that Load stores. Edits go straight into that shared AuthSetting. The user list is
 * mirrored into Userinfo rows whose Tag points back at the UserData, and the rank list is mirrored
 * into Datainfo rows whose Index is the position in Data.Auths. The SET_PROJECT_AUTH_* methods
 * apply reference-file layout to individual controls and can change the user cap and the password
 * length.
 */
using sydetro;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using LibrarySolution;

namespace ClientSolution
{
    /// <summary>
    /// UserProjectAuth.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserProjectSecret : UserControl
    {
        /// <summary>
        /// Field initializer that runs when the control is created, so the cast throws
        /// InvalidCastException then if ClientMain is not a MainWindow.
        /// </summary>
        MainWindow main = ((MainWindow)PROJECTDEFINE.ClientMain);

        /// <summary>
        /// Both fields stay null until Load assigns them, so the click, key and edit handlers
        /// assume Load has already run.
        /// </summary>
        AuthSetting Data;
        ProjectData Pdata;
        public UserProjectSecret()
        {
            InitializeComponent();
            
            // Column order matters: Users_MouseDoubleClick treats DisplayIndex 1 as the checkbox
            // column and ignores double-clicks on it.
            Users.Columns.Add(CreateColTemp(sydetro.iasm.Module.GetAppResource("__SYS_0017", "번호"), "Number", 30));//Users.Columns[0]
            Users.Columns.Add(CreateColUsedAuth(sydetro.iasm.Module.GetAppResource("__SYS_0599", "사용"), "UseAuth", 30));//Users.Columns[1]
            Users.Columns.Add(CreateColTemp(sydetro.iasm.Module.GetAppResource("__SYS_1738", "시스템 화면 보안 적용"), "SystemScreen", 120));
            Users.Columns.Add(CreateColTemp(sydetro.iasm.Module.GetAppResource("__SYS_1739", "비밀 사용자"), "SecretUser", 100));
            Users.Columns.Add(CreateColTemp(sydetro.iasm.Module.GetAppResource("__SYS_1740", "사용자 이름"), "UserID", 100));
            Users.Columns.Add(CreateColTemp(sydetro.iasm.Module.GetAppResource("__SYS_1741", "비밀번호"), "UserPassword", 100));
            Users.Columns.Add(CreateColTemp(sydetro.iasm.Module.GetAppResource("__SYS_1742", "화면보안등급"), "ScreenAuthRank", 100));
            Users.Columns.Add(CreateColTemp(sydetro.iasm.Module.GetAppResource("__SYS_1743", "등급"), "Ranklist", 200));
            // Userinfos is created by its field initializer, which runs before this constructor
            // body, so it is not null here.
            Users.ItemsSource = Userinfos;
            Users.MouseDoubleClick += Users_MouseDoubleClick;
            Users.PreviewKeyUp += Users_PreviewKeyUp;

            // The rank grid has two columns, the rank name and the description.
            // Auths_CellEditEnding relies on the description being DisplayIndex 1.
            DataGridTemplateColumn TempRankName = new DataGridTemplateColumn();
            TempRankName.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_1744", "등급명"));
            TempRankName.CellTemplate = DataGridFunc.CreateDefault("RankName");
            TempRankName.Width = new DataGridLength(50, DataGridLengthUnitType.Pixel);
            Auths.Columns.Add(TempRankName);

            DataGridTextColumn TempDesc = new DataGridTextColumn();
            TempDesc.CanUserSort = false;
            TempDesc.HeaderTemplate = DataGridFunc.CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0032", "설명"), 500, 15);
            TempDesc.Binding = DataGridFunc.CreateBaseBinding("Desc");
            Auths.Columns.Add(TempDesc);
            Auths.ItemsSource = Rankinfos;
            Auths.CellEditEnding += Auths_CellEditEnding;

            // Turning off the input method on both password boxes makes keystrokes go in directly
            // rather than through IME composition.
            InputMethod.SetIsInputMethodEnabled(AdminPassword.Control_TextBox, false);
            InputMethod.SetIsInputMethodEnabled(ProjectPassword.Control_TextBox, false);

        }

        /// <summary>
        /// Stores the settings, attaches each control's change handler before setting its initial
        /// value, and rebuilds both grids. It can be called again, because both collections are
        /// cleared before they are refilled.
        /// </summary>
        public void Load(AuthSetting m_Data, ProjectData m_Pdata)
        {
            Pdata = m_Pdata;
            Data = m_Data;

            // The HMI-user flag works in reverse: when it is true the user panel is disabled. The
            // admin flag below enables its panel when it is true.
            UseHMIUser.EventTextChanged = (e) =>
            {
                Data.UseHMIUser = e.Text.ToBool();
                spusers.IsEnabled = !Data.UseHMIUser;
            };
            UseHMIUser.Title = Data.UseHMIUser.ToString();


            // Clearing first stops rows from being duplicated when Load runs a second time. Users
            // are numbered from 1.
            if (Userinfos.Count != 0) Userinfos.Clear();
            //리스트

            for (int i = 0; i < Data.Users.Count; i++)
                Userinfos.Add(TransRankinfo(i + 1,Data.Users[i]));
            // Sets the add button's state against AdminListMaxCounter for the count just loaded.
            MaxAdditemCheck();

            
            // An empty rank table is seeded in Data itself with one entry per RankList value, in
            // the order Enum.GetValues returns them, each with an empty memo. The seeded entries
            // therefore stay part of the settings.
            if (Data.Auths.Count == 0)
            {
                Array Datas = System.Enum.GetValues(typeof(RankList));
                for (int i = 0; i < Datas.Length; i++)
                {
                    AuthDatas tmp = new AuthDatas();
                    tmp.RankInfo = (RankList)Datas.GetValue(i).ToInteger();
                    tmp.RankMemo = "";
                    Data.Auths.Add(tmp);
                }
            }

            // Rank rows take a zero-based Index equal to their position in Data.Auths.
            // Auths_CellEditEnding uses that index for both Rankinfos and Data.Auths, so the two
            // lists must keep the same order.
            if (Rankinfos.Count != 0) Rankinfos.Clear();
            //리스트
            for (int i = 0; i < Data.Auths.Count; i++)
                Rankinfos.Add(TransRankinfo(i, Data.Auths[i]));

            // A missing security address is created as a bit-type address, so SecurityAdress.Load
            // always receives an object.
            if (Data.SecurityAdress == null)
            {
                Data.SecurityAdress = new AddressData();
                Data.SecurityAdress.AddressType = AddressTargetType.Bit;
            }
            // The address picker is limited to coil, input, input-register and holding-register
            // areas.
            SecurityAdress.Load(Pdata,Data.SecurityAdress, new List<DeviceCodeArea> {
                    DeviceCodeArea.Coil,
                    DeviceCodeArea.Input,
                    DeviceCodeArea.InputRegister,
                    DeviceCodeArea.HoldingRegister }
            , false);


            UseAdmin.EventTextChanged = (e) =>
            {
                Data.UseAdmin = e.Text.ToBool();
                spadmin.IsEnabled = Data.UseAdmin;
            };

            UseAdmin.Title = Data.UseAdmin.ToString();
            // txtexNumberType is the box that edits the administrator name.
            txtexNumberType.EventTextChanged = (e) =>
            {
                Data.AdminName = e.Text;
            };
            txtexNumberType.Text = Data.AdminName;
            AdminPassword.EventTextChanged = (e) =>
            {
                Data.AdminPassword = e.Text;
            };
            AdminPassword.Text = Data.AdminPassword;
            // The password length is read only here, so a later SET_PROJECT_AUTH_PASSWORDLEN call
            // takes effect only on the next Load.
            AdminPassword.MaxLength = MaxPasswordLen;
            AdminHide.EventTextChanged = (e) =>
            {
                Data.AdminHide = e.Text.ToBool();
            };
            AdminHide.Text = Data.AdminHide.ToString();

            UseProjectPassword.EventTextChanged = (e) =>
            {
                // The chained assignment stores the flag and also enables or disables the project
                // password box.
                ProjectPassword.IsEnabled = Data.UseProjectPassword = e.Text.ToBool();
            };
            UseProjectPassword.Text = Data.UseProjectPassword.ToString();
            ProjectPassword.EventTextChanged = (e) =>
            {
                Data.ProjectPassword = e.Text;
            };
            ProjectPassword.Text = Data.ProjectPassword;
        }
        /// <summary>
        /// Upper limit on the number of users; the add button is disabled once Data.Users.Count
        /// reaches it. SET_PROJECT_AUTH_HMIUSERMAX can replace the default of 12.
        /// </summary>
        int AdminListMaxCounter = 12;
        /// <summary>
        /// Builds a display row for a user. Number is the one-based position passed in, the two
        /// flags become localized use or unused text, and Tag keeps the UserData so that edits and
        /// deletes can find their source.
        /// </summary>
        private Userinfo TransRankinfo(int index, UserData additem)
        {
            Userinfo ret = new Userinfo();
            ret.Number = index.ToString();
            // Tag is still null at this point, so the UseAuth setter does not write anything back
            // here.
            ret.UseAuth = additem.UseAuth;

            if(additem.SystemScreen)ret.SystemScreen = Text_true;
            else ret.SystemScreen = Text_false;

            if (additem.SecretUser) ret.SecretUser = Text_true;
            else ret.SecretUser = Text_false;

            ret.UserID = additem.UserID;
            ret.UserPassword = additem.Password;
            ret.ScreenAuthRank= additem.ScreenAuthRank.ToString();

            // Joins the ranks with ", " and no trailing separator. For example, three ranks A, B
            // and C give "A, B, C", and an empty list gives "".
            string rank = "";
            for (int i = 0; i < additem.RankList.Count; i++)
            {
                if (i == additem.RankList.Count - 1) rank += additem.RankList[i].ToString();
                else rank += additem.RankList[i].ToString() + ", ";
            }
            ret.Ranklist = rank;

            ret.Tag = additem;
            return ret;
        }
        /// <summary>
        /// Localized texts used for the boolean columns. Text_true uses the same resource key as
        /// the "use" column header.
        /// </summary>
        string Text_true = sydetro.iasm.Module.GetAppResource("__SYS_0599", "사용");
        string Text_false = sydetro.iasm.Module.GetAppResource("__SYS_0129", "미사용");
        private void RefreshRankinfo(Userinfo ret, UserData additem)
        {
            ret.UseAuth = additem.UseAuth;

            if (additem.SystemScreen) ret.SystemScreen = Text_true;
            else ret.SystemScreen = Text_false;

            if (additem.SecretUser) ret.SecretUser = Text_true;
            else ret.SecretUser = Text_false;

            ret.UserID = additem.UserID;
            ret.UserPassword = additem.Password;
            ret.ScreenAuthRank = additem.ScreenAuthRank.ToString();

            string rank = "";
            for (int i = 0; i < additem.RankList.Count; i++)
            {
                if (i == additem.RankList.Count - 1) rank += additem.RankList[i].ToString();
                else rank += additem.RankList[i].ToString() + ", ";
            }
            ret.Ranklist = rank;

            ret.Tag = additem;
        }
        /// <summary>
        /// Grid row for one user. Property changes raise PropertyChanged so the grid redraws.
        /// UseAuth also copies itself into Tag, which is how ticking the checkbox column changes
        /// the UserData without opening the dialog.
        /// </summary>
        class Userinfo : System.ComponentModel.INotifyPropertyChanged
        {
            public string Number
            {
                get { return _Number; }
                set
                {
                    _Number = value; OnPropertyChanged("Number");
                }
            }
            private string _Number = "";

            public bool UseAuth
            {
                get { return _UseAuth; }
                set
                {
                    _UseAuth = value; OnPropertyChanged("UseAuth");
                    if (Tag != null)
                        Tag.UseAuth = _UseAuth;
                }
            }
            private bool _UseAuth = false;
            public string SystemScreen
            {
                get { return _SystemScreen; }
                set
                {
                    _SystemScreen = value; OnPropertyChanged("SystemScreen");
                }
            }
            private string _SystemScreen = "";

            public string SecretUser
            {
                get { return _SecretUser; }
                set
                {
                    _SecretUser = value; OnPropertyChanged("SecretUser");
                }
            }
            private string _SecretUser = "";

            public string UserID
            {
                get { return _UserID; }
                set
                {
                    _UserID = value; OnPropertyChanged("UserID");
                }
            }
            private string _UserID = "";
            public string UserPassword
            {
                get { return _UserPassword; }
                set
                {
                    _UserPassword = value; OnPropertyChanged("UserPassword");
                }
            }
            private string _UserPassword = "";

            public string ScreenAuthRank
            {
                get { return _ScreenAuthRank; }
                set
                {
                    _ScreenAuthRank = value; OnPropertyChanged("ScreenAuthRank");
                }
            }
            private string _ScreenAuthRank = "";

            public string Ranklist
            {
                get { return _Ranklist; }
                set
                {
                    _Ranklist = value; OnPropertyChanged("Ranklist");
                }
            }
            private string _Ranklist = "";

            /// <summary>
            /// The UserData shown by this row. While it is null, the UseAuth setter skips the
            /// write-back.
            /// </summary>
            public UserData Tag = null;

            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null) PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(prop));
            }
        }

        /// <summary>
        /// Opens the user dialog for the selected row. Right-button double-clicks, header clicks
        /// and the checkbox column are skipped, so toggling the checkbox quickly does not also open
        /// the dialog.
        /// </summary>
        private void Users_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (e.RightButton == MouseButtonState.Pressed)
                return;

            DependencyObject src = e.OriginalSource as DependencyObject;
            if (DataGridFunc.CheckHeaderClick(e, ref src)) return;
            DataGridCell cell = (DataGridCell)src;
            if (cell != null)
            {
                if (cell.Column.DisplayIndex == 1)
                {
                    return;
                }
            }


            Userinfo item = Users.SelectedItem as Userinfo;
            if (item != null)
            {
                FrmUserSetting frm = new FrmUserSetting();
                frm.Owner = Window.GetWindow(this);
                frm.Load((UserData)item.Tag);
                // Only an OK result changes anything. The row is refreshed first, then the
                // matching entry in Data.Users is replaced with the dialog's UserData.
                if (frm.ShowDialog() == true)
                {
                    RefreshRankinfo(item, frm.Data);
                    for (int i = 0; i < Data.Users.Count; i++)
                    {
                        // The comparison uses item.Tag, which RefreshRankinfo has just set to
                        // frm.Data, and looks for an entry that Equals it.
                        if (item.Tag.Equals(Data.Users[i]))
                        {
                            item.Tag = Data.Users[i] = frm.Data;
                            break;
                        }
                    }
                }

            }
            // Leaves the event unhandled so that it keeps routing.
            e.Handled = false;
        }

        /// <summary>
        /// Adds a user through the dialog. The new UserData gets its defaults from the
        /// project-setting reference of the target machine: the SystemScreen, SecretUser and
        /// ScreenAuthRank values are passed through the Init_ helpers together with their current
        /// values.
        /// </summary>
        private void btnadd_Click(object sender, MouseButtonEventArgs e)
        {
            FrmUserSetting frm = new FrmUserSetting();
            frm.Owner = Window.GetWindow(this);
            UserData userAdd = new UserData();

            SortedList<string, ReferenceStruct> reference = ReferenceFileFunc.Get_ProjectSetting_KeyList(Pdata.TargetMachine, RefProjectList.권한);
            userAdd.SystemScreen = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_AUTH_SYSTEMSCREEN, reference, userAdd.SystemScreen);
            userAdd.SecretUser = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_AUTH_SECRETUSER, reference, userAdd.SecretUser);
            userAdd.ScreenAuthRank = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.PROJECT_AUTH_SCREENAUTHRANKS, reference, userAdd.ScreenAuthRank);
            List<int> tmplist = new List<int>();
            List<int> refRanks = PropertySetFunc.Init_IntergerCheck_ValueArray1(ReferenceFileFunc.PROJECT_AUTH_AUTHRANKS, reference, tmplist);
            List<sydetro.Type.NameValue> commcode =COMMCODEINFO.GetCommCodeListNameValue(typeof(RankList));
            // Only reference ranks whose value matches a RankList code are kept. For example,
            // reference ranks 1 and 99, where only 1 is a code, add just (RankList)1.
            if (refRanks.Count != 0)
            {
                int cnt = 0;
                for (; cnt < refRanks.Count; cnt++)
                {
                    if (commcode.Exists(data => data.Value.ToInteger() == refRanks[cnt]))
                        userAdd.RankList.Add((RankList)refRanks[cnt]);
                }
            }

           
            // Passes each reference entry to the dialog so it can lay out its own fields before
            // Load.
            frm.SET_PROJECT_AUTH_USERID(ReferenceFileFunc.GetRefInfo(reference, ReferenceFileFunc.PROJECT_AUTH_USERID));
            frm.SET_PROJECT_AUTH_PASSWORD(ReferenceFileFunc.GetRefInfo(reference, ReferenceFileFunc.PROJECT_AUTH_PASSWORD));
            frm.SET_PROJECT_AUTH_SYSTEMSCREEN(ReferenceFileFunc.GetRefInfo(reference, ReferenceFileFunc.PROJECT_AUTH_SYSTEMSCREEN));
            frm.SET_PROJECT_AUTH_SECRETUSER(ReferenceFileFunc.GetRefInfo(reference, ReferenceFileFunc.PROJECT_AUTH_SECRETUSER));
            frm.SET_PROJECT_AUTH_AUTHRANKS(ReferenceFileFunc.GetRefInfo(reference, ReferenceFileFunc.PROJECT_AUTH_AUTHRANKS));
            frm.SET_PROJECT_AUTH_SCREENAUTHRANKS(ReferenceFileFunc.GetRefInfo(reference, ReferenceFileFunc.PROJECT_AUTH_SCREENAUTHRANKS));
            frm.Load(userAdd);
            if (frm.ShowDialog() == true)
            {
                // The row number is the new Count. For example, with three users the added one
                // becomes 4. The cap is then checked again, which disables the add button once the
                // count reaches AdminListMaxCounter.
                Data.Users.Add(frm.Data);
                Userinfos.Add(TransRankinfo(Data.Users.Count - 1 + 1, Data.Users[Data.Users.Count - 1]));
                MaxAdditemCheck();
                IndexNumberRefresh();
            }
        }

        /// <summary>
        /// After confirmation, removes the selected user from both the settings and the grid, then
        /// rechecks the cap and renumbers. For example, deleting row 2 of 3 turns the old row 3
        /// into 2.
        /// </summary>
        private void btndelete_Click(object sender, MouseButtonEventArgs e)
        {
            if (Users.SelectedItem != null)
            {
                if (sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    Userinfo item = Users.SelectedItem as Userinfo;
                    Data.Users.Remove((UserData)item.Tag);
                    Userinfos.Remove(item);
                    MaxAdditemCheck();
                    IndexNumberRefresh();
                }
            }
        }
        /// <summary>
        /// The Delete key runs the same confirmed removal as the delete button.
        /// </summary>
        private void Users_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                if (Users.SelectedItem != null)
                {
                    if (sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        Userinfo item = Users.SelectedItem as Userinfo;
                        Data.Users.Remove((UserData)item.Tag);
                        Userinfos.Remove(item);
                        MaxAdditemCheck();
                        IndexNumberRefresh();
                    }
                }
            }
        }

        /// <summary>
        /// Renumbers rows 1 to n in collection order, so numbers stay continuous after a delete.
        /// </summary>
        private void IndexNumberRefresh()
        {
            int cnt = 1;
            foreach (Userinfo info in Userinfos)
                info.Number = (cnt++).ToString();
        }

        /// <summary>
        /// The add button is enabled while the count is below the cap. With a cap of 12, 11 users
        /// leave it enabled and 12 disable it.
        /// </summary>
        private void MaxAdditemCheck()
        {
            if (Data.Users.Count < AdminListMaxCounter) EnableAdditem(true);
            else EnableAdditem(false);
        }

        private void EnableAdditem(bool IsEnabled)
        {
            btnadd.IsEnabled = IsEnabled;
        }

        /// <summary>
        /// Builds a rank row. Index is the zero-based position in Data.Auths, which
        /// Auths_CellEditEnding uses to write back.
        /// </summary>
        private Datainfo TransRankinfo(int index, AuthDatas additem)
        {
            Datainfo ret = new Datainfo();
            ret.Index = index;
            ret.RankName = additem.RankInfo.ToString();
            ret.Desc = additem.RankMemo;

            return ret;
        }

        /// <summary>
        /// The row is looked up through its Index, and Rankinfos[i].Index equals i. Only a
        /// committed edit of the description column copies the text into Data.Auths, so a cancelled
        /// edit leaves the settings unchanged.
        /// </summary>
        private void Auths_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            Datainfo item = Rankinfos[(e.Row.Item as Datainfo).Index];

            if(e.EditAction == DataGridEditAction.Commit)
            {
                if (e.Column.DisplayIndex == 1)
                    Data.Auths[item.Index].RankMemo = ((TextBox)e.EditingElement).Text;
            }
        }

        /// <summary>
        /// Grid row for one rank. Index is a plain property with no change notification, because it
        /// is fixed when the row is built.
        /// </summary>
        class Datainfo : System.ComponentModel.INotifyPropertyChanged
        {
            public int Index { get; set; }

            public string RankName
            {
                get { return _RankName; }
                set
                {
                    _RankName = value; OnPropertyChanged("RankName");
                }
            }
            private string _RankName = "";

            public string Desc
            {
                get { return _Desc; }
                set
                {
                    _Desc = value; OnPropertyChanged("Desc");
                }
            }
            private string _Desc = "";

            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null) PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(prop));
            }
        }

        /// <summary>
        /// The collections bound to the two grids. ObservableCollection makes adds and removes show
        /// up immediately.
        /// </summary>
        ObservableCollection<Userinfo> Userinfos = new ObservableCollection<Userinfo>();
        ObservableCollection<Datainfo> Rankinfos = new ObservableCollection<Datainfo>();

        #region Creator

        /// <summary>
        /// Template column with a header of the given width and a stretched default cell bound to
        /// BindName.
        /// </summary>
        private DataGridTemplateColumn CreateColTemp(string Name, string BindName, double Size)
        {
            DataGridTemplateColumn ret = new DataGridTemplateColumn();
            ret.HeaderTemplate = DataGridFunc.CreateHeader(Name, Size, 15);
            ret.CellTemplate = DataGridFunc.CreateDefault(BindName, VerticalAlignment.Stretch, HorizontalAlignment.Stretch);
            return ret;
        }
        /// <summary>
        /// Checkbox column with a two-way binding that updates the source on every change, so
        /// Userinfo.UseAuth and its Tag change as soon as the box is ticked. Reordering and sorting
        /// are turned off, which keeps the column at DisplayIndex 1.
        /// </summary>
        private DataGridTemplateColumn CreateColUsedAuth(string Name, string BindName, double Size )
        {
            DataGridTemplateColumn ret = new DataGridTemplateColumn();
            ret.HeaderTemplate = DataGridFunc.CreateHeader(Name, Size, 15);
            DataTemplate usedAuthtemplate = new DataTemplate();
            FrameworkElementFactory checkbox = new FrameworkElementFactory(typeof(CheckBox));
            checkbox.SetValue(CheckBox.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            checkbox.SetValue(CheckBox.VerticalAlignmentProperty, VerticalAlignment.Center);
            checkbox.SetValue(CheckBox.ContentProperty, "");
            Binding binding = new Binding(BindName);
            binding.Mode = BindingMode.TwoWay;
            binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            binding.ValidatesOnExceptions = true;
            binding.NotifyOnValidationError = true;
            checkbox.SetValue(CheckBox.IsCheckedProperty, binding);
            usedAuthtemplate.VisualTree = checkbox;
            ret.CellTemplate = usedAuthtemplate;
            ret.CanUserReorder = false;
            ret.CanUserSort = false;
            return ret;
        }
        #endregion

        /// <summary>
        /// Opens the system-screen security dialog on the same shared Data and ProjectData. The
        /// dialog result is not checked.
        /// </summary>
        private void btnsystemscreenauthSetting_Click(object sender, MouseButtonEventArgs e)
        {
            FrmSystemScreenAuth frm = new FrmSystemScreenAuth();
            frm.Owner = Window.GetWindow(this);
            frm.Load(Data, Pdata);
            frm.ShowDialog();
        }

        #region RefreshData
        /// <summary>
        /// Each SET_PROJECT_AUTH_* method ignores null and swallows any exception, so reference
        /// layout that is missing or bad leaves the control as it is. Most of them pass the entry
        /// to LayoutControl for one named control.
        /// </summary>
        public void SET_PROJECT_AUTH_USERGROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(grHMIUser, data);
            }
            catch
            { }
        }
        public void SET_PROJECT_AUTH_PROJECTPASSWORD_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(grProjectPassword, data);
            }
            catch
            { }
        }
        public void SET_PROJECT_AUTH_USEHMIUSER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(UseHMIUser, data);
            }
            catch
            { }
        }

        /// <summary>
        /// Replaces the user cap. Only the next MaxAdditemCheck, from Load, an add or a delete,
        /// updates the add button.
        /// </summary>
        public void SET_PROJECT_AUTH_HMIUSERMAX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                AdminListMaxCounter = data.Default.ToInteger();
            }
            catch
            { }
        }
        public void SET_PROJECT_AUTH_RANKINFO(ReferenceStruct data) 
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(grrank, data);
            }
            catch
            { }
        }

        public void SET_PROJECT_AUTH_SECURITYADRESS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(SecurityAdress, data);
            }
            catch
            { }
        }
        public void SET_PROJECT_AUTH_ADMINGROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(admingroupbox, data);
            }
            catch
            { }
        }
        public void SET_PROJECT_AUTH_USEADMIN(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(UseAdmin, data);
            }
            catch
            { }
        }

        /// <summary>
        /// The administrator-name entry applies to the txtexNumberType box.
        /// </summary>
        public void SET_PROJECT_AUTH_ADMINNAME(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexNumberType, data);
            }
            catch
            { }
        }


        /// <summary>
        /// The ADMIN entry applies to the AdminHide control.
        /// </summary>
        public void SET_PROJECT_AUTH_ADMIN(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(AdminHide, data);
            }
            catch
            { }
        }
        public void SET_PROJECT_AUTH_ADMINPASSWORD(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(AdminPassword, data);
            }
            catch
            { }
        }


        public void SET_PROJECT_AUTH_USEPROJECTPASSWORD(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(UseProjectPassword, data);
            }
            catch
            { }
        }
        public void SET_PROJECT_AUTH_PROJECTPASSWORD(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(ProjectPassword, data);
            }
            catch
            { }
        }
        /// <summary>
        /// Default password length limit, applied to AdminPassword during Load.
        /// </summary>
        int MaxPasswordLen = 16;
        /// <summary>
        /// Changes the length only when Default is non-empty and numeric. Any other value keeps the
        /// current limit.
        /// </summary>
        public void SET_PROJECT_AUTH_PASSWORDLEN(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                if (!data.Default.IsNullOrEmpty())
                {
                    if (data.Default.isNumber())
                    {
                        MaxPasswordLen= data.Default.ToInteger();
                    }
                }
            }
            catch
            { }
        }

        public void SET_PROJECT_AUTH_SYSTEMGROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(SystemscreenGroupBox, data);
            }
            catch
            { }
        }
        public void SET_PROJECT_AUTH_SYSTEMBUTTON(ReferenceStruct data) 
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(btnsystemscreenauthSetting, data);
            }
            catch
            { }
        }
        #endregion
    }
}
