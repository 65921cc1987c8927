/*
 * Edits a screen's show-script and hide-script choices and opens its scheduler dialog. Load takes
 * the project and screen data and fills two script pickers from the project's script list. It
 * attaches text-changed handlers that write the user's choices back into the screen data, then
 * selects the stored script numbers. Turning a "use" flag on while the project has no scripts
 * shows a message, forces the flag back off and disables the matching group. A sorted tag list
 * holds extra key/value data, and the SET_ methods apply layout data to single controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Media.Media3D;
using sydetro;
using sydetro.Type;
using System.ComponentModel;
using sydetro.Wpf.Tool.UI;
using sydetro.Wpf.Tool;
using System.Data;
using System.Windows.Threading;
using Microsoft.Win32;
using System.Reflection;
using System.Windows.Forms;
using LibrarySolution;
using Menu = System.Windows.Controls.Menu;
using Binding = System.Windows.Data.Binding;
using CheckBox = System.Windows.Controls.CheckBox;
using ComboBox = System.Windows.Controls.ComboBox;
using Control = System.Windows.Controls.Control;
using DataFormats = System.Windows.DataFormats;
using DataGrid = System.Windows.Controls.DataGrid;
using DataObject = System.Windows.DataObject;
using DragDrop = System.Windows.DragDrop;
using DragDropEffects = System.Windows.DragDropEffects;
using DragEventArgs = System.Windows.DragEventArgs;
using Orientation = System.Windows.Controls.Orientation;
using RadioButton = System.Windows.Controls.RadioButton;
using TabControl = System.Windows.Controls.TabControl;
using ToolBar = System.Windows.Controls.ToolBar;
using UserControl = System.Windows.Controls.UserControl;

namespace ClientSolution
{
    /// <summary>
    /// UserBasrScriptSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserBasrScriptSetting : UserControl
    {
        /// <summary>
        /// Read from the shared client main at construction; the cast throws if ClientMain is set
        /// to something other than a MainWindow.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        ProjectData Pdata;
        /// <summary>
        /// Stays null until Load runs, and the handlers and the scheduler click dereference it, so
        /// Load must be called first.
        /// </summary>
        LibrarySolution.ScreenData Data = null;

        public UserBasrScriptSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pairs each script's name, as the shown text, with its ID as a string value, in list
        /// order; an empty script list gives an empty list.
        /// </summary>
        List<NameValue> CreateListData(List<ScriptData> ScData)
        {
            List<NameValue> ndata = new List<NameValue>();
            foreach (ScriptData info in ScData)
                ndata.Add(new NameValue(info.ScriptName, info.ScriptID.ToString()));

            return ndata;
        }
        /// <summary>
        /// Each handler is attached before its starting value is set, so if setting Title or Text
        /// raises EventTextChanged, that value is also written into Data.
        /// </summary>
        public void Load(LibrarySolution.ProjectData m_data, LibrarySolution.ScreenData m_Data)
        {
            Data = m_Data;
            Pdata = m_data;
            // The lambdas capture this list, so the emptiness checks see its contents when an
            // event fires, not when Load ran.
            var ScData = Pdata.AllScript.Items;
            // A one-shot flag shared with the handler below: after a forced reset it makes the
            // next handler run only store the flag and skip the checks.
            bool ForceUseShow = false;
            this.txtexUseShow.EventTextChanged = (e) => {
                //화면 보일때
                Data.UseShowScript = e.Text.ToBool();
                if (ForceUseShow)
                    ForceUseShow = false;
                else
                {
                    if (Data.UseShowScript)
                    {
                        // Example: the project has no scripts and the user sets "True"; a message
                        // appears, the flag becomes false, the text is rewritten to "False", and
                        // the show group is disabled.
                        if (ScData.Count == 0)
                        {
                            MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_3119", "화면 표시시 스크립트가 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                            ForceUseShow = true;
                            Data.UseShowScript = false;
                            e.Text = Data.UseShowScript.ToString();
                            grShow.IsEnabled = false;
                            return;
                        }
                    }
                    // The show group's enabled state always mirrors the stored flag once the
                    // checks pass.
                    if (Data.UseShowScript)
                        grShow.IsEnabled = true;
                    else
                        grShow.IsEnabled = false;
                }
            };
            
            this.txtexUseShow.Title = Data.UseShowScript.ToString();
            this.txtexShowNo.ListData = CreateListData(ScData);          
            this.txtexShowNo.EventTextChanged = (e) => {
                // Example: the text "3" looks for script ID 3; if none matches, ShowScriptNo and
                // the view stay unchanged, and if several match, the last one's text is shown.
                int ScIndex = e.Text.ToInteger();
                var finded = ScData.Where(info => info.ScriptID == ScIndex);
                if (finded.Count() != 0)
                {
                    Data.ShowScriptNo = ScIndex;
                    foreach (ScriptData info in finded)
                    {
                        this.ShowView.Text = info.ScriptText;
                    }
                }
            };

            // If the stored number is not in the list, SelectedListData turns the show feature off
            // and falls back to the first script.
            SelectedListData(txtexShowNo, Data.ShowScriptNo);
            
            
            
            // Works like ForceUseShow, but for the hide flag and the hide group.
            bool ForceUseHide = false;
            this.txtexUseHide.EventTextChanged = (e) => {
                Data.UseHideScript = e.Text.ToBool();
                //화면 사라질때
                if (ForceUseHide)
                    ForceUseHide = false;
                else
                {
                    if (Data.UseHideScript)
                    {
                        if (ScData.Count == 0)
                        {
                            MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_3120", "화면 사라질시 스크립트가 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                            ForceUseHide = true;
                            Data.UseHideScript = false;
                            e.Text = Data.UseHideScript.ToString();
                            grHide.IsEnabled = false;
                            return;
                        }
                    }
                    if (Data.UseHideScript)
                        grHide.IsEnabled = true;
                    else
                        grHide.IsEnabled = false;
                }
            };
            this.txtexUseHide.Title = Data.UseHideScript.ToString();
            this.txtexHideNo.ListData = CreateListData(ScData);
            // Same lookup as the show picker, writing into HideScirptNo and HideView.
            this.txtexHideNo.EventTextChanged = (e) => {
                int ScIndex = e.Text.ToInteger();
                var finded = ScData.Where(info => info.ScriptID == ScIndex);

                if (finded.Count() != 0)
                {
                    Data.HideScirptNo = ScIndex;
                    foreach (ScriptData info in finded)
                    {
                        this.HideView.Text = info.ScriptText;
                    }
                }
            };
            // A stored hide number that is missing from the list disables the hide feature in the
            // same way.
            SelectedListData(txtexHideNo, Data.HideScirptNo);
        }
        /// <summary>
        /// Created lazily by SetTag or GetTag; the keys stay sorted.
        /// </summary>
        public SortedList<string, object> TagLists = null;
        public string[] TagKeys
        {
            // Returns an empty array while no tag has been set, otherwise the keys in sorted
            // order.
            get { return TagLists == null ? new string[0] : TagLists.Keys.ToArray<string>(); }
        }
        //객체에 추가정보를 설정한다.
        public void SetTag(string Key, object Data)
        {
            if (TagLists == null)
                TagLists = new SortedList<string, object>();

            if (TagLists == null)
                return;

            // For an existing key, passing null Data removes the entry; for a new key, the value
            // is added even when it is null.
            if (TagLists.ContainsKey(Key))
            {
                TagLists.Remove(Key);
                if (Data != null)
                {
                    TagLists.Add(Key, Data);
                }
            }
            else
            {
                if (TagLists == null)
                    return;

                TagLists.Add(Key, Data);
            }
        }
        //객체에 설정된 추가정보를 조회한다.
        public object GetTag(string Key)
        {
            // A blank or whitespace key returns null before the list is touched; otherwise the
            // list is created if needed and a missing key also gives null.
            if (ExtensionString.ToTrim(Key) == "")
                return null;

            object obTag = null;

            if (TagLists == null)
                TagLists = new SortedList<string, object>();

            if (TagLists == null)
                return obTag;

            if (TagLists.ContainsKey(Key))
                obTag = TagLists[Key];

            return obTag;
        }
        //객체에 설정된 추가정보를 문자열로 조회한다.
        public string GetTagString(string Key)
        {
            if (ExtensionString.ToTrim(Key) == "")
                return "";

            // A missing key and a stored null both come back as an empty string.
            object obTag = GetTag(Key);

            if (obTag == null)
                return "";

            return obTag.ToString();
        }
        /// <summary>
        /// Selects the entry whose value parses to ScriptIndex; an empty or null list returns at
        /// once and leaves Data untouched.
        /// </summary>
        void SelectedListData(TextBoxEx txtexItem, int ScriptIndex)
        {
            List<NameValue> ndata = txtexItem.ListData;
            if (ndata == null)
                return;
            if (ndata.Count == 0)
                return;

            // Example: values "1" and "2" with ScriptIndex 5 find no match, so the else branch
            // runs and the text becomes "1".
            var finded = ndata.Where(data => data.Value.ToInteger() == ScriptIndex);
            if (finded.Count() != 0)
            {
                foreach (NameValue info in finded)
                    txtexItem.Text = info.Value;
            }
            else
            {

                // The feature to turn off is chosen by the control's Name; any other control only
                // gets the fallback.
                if (txtexItem.Name == "txtexShowNo")
                {
                    MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_3119", "화면 표시시 스크립트가 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                    Data.UseShowScript = false;
                    txtexUseShow.Title = Data.UseShowScript.ToString();
                    grShow.IsEnabled = false;
                }
                else if (txtexItem.Name == "txtexHideNo")
                {
                    MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_3120", "화면 사라질시 스크립트가 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                    Data.UseHideScript = false;
                    txtexUseHide.Title = Data.UseHideScript.ToString();
                    grHide.IsEnabled = false;
                }
                // Falls back to the first script; if setting Text raises the picker's handler,
                // that script's ID is stored as the chosen number.
                txtexItem.Text = ndata[0].Value;
            }
        }

        private void btnaddScheduler_Click(object sender, MouseButtonEventArgs e)
        {
            FrmScheduler frm = new FrmScheduler();
            // Creates the scheduler item on first use so that the modal dialog edits the object
            // held in Data.
            if (Data.SchedulerItem == null)
                Data.SchedulerItem = new LibrarySolution.SchedulerItem();
            frm.Load(Pdata, Data.SchedulerItem, Data.ScreenNo, FrmScheduler.Modes.Screen);
            frm.ShowDialog();
        }

        #region 레이아웃 정보 설정
        /// <summary>
        /// Each SET_ method ignores null layout data and swallows any exception from LayoutControl,
        /// leaving the control as it was.
        /// </summary>
        public void SET_BASESCREENSETTING_OTHERSETTING_BUTTONSCHEDULER(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(btnaddScheduler, data);
            }
            catch { }
        }
        public void SET_BASESCREENSETTING_OTHERSETTING_SCRIPTSHOWGROUPBOX(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(grbShow, data);
            }
            catch { }
        }
        public void SET_BASESCREENSETTING_OTHERSETTING_SCRIPTSHOW(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(txtexUseShow, data);
            }
            catch { }
        }
        public void SET_BASESCREENSETTING_OTHERSETTING_SCRIPTHIDEGROUPBOX(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(grbHide, data);
            }
            catch { }
        }
        /// <summary>
        /// Applies layout to the hide-flag field, matching SCRIPTSHOW for the show-flag field.
        /// </summary>
        public void SET_BASESCREENSETTING_OTHERSETTING_SCRIPTHIDE(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(txtexUseHide, data);
            }
            catch { }
        }
        #endregion
    }
}
