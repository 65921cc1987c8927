/*
 * Runs the FrmRullerNumberAutoCreate dialog for a shape and pastes the numbers it produces. Load
 * must be called first to hand over the item type, project, object key, shape, screen and drawing
 * panel that the click handler uses. After the dialog is confirmed,
 * RullerNumberAutoCreateFunc.CalculNumberAutoCreate returns shapes. Each shape is wrapped as its
 * own clip item, and the main window's Edit_Paste inserts them on the given screen, followed by an
 * information message. A SortedList-backed Tag store passes values by key.
 */
#pragma warning disable CS1591

namespace ClientSolution
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using GraphicDrawingPannelLibrary;
    using sydetro;
    using sydetro.Type;
    using LibrarySolution;
    
    /// <summary>
    /// UserRullerNumberAutoCreate.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserRullerNumberAutoCreate : UserControl
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        ProjectData Pdata;
        ShapeEx Sitem;
        MainDraw DrawPannel;
        ScreenData screen;
        int ObjectKey;
        ObjectList CurrentItemType;
        public UserRullerNumberAutoCreate()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only stores the context; nothing is checked here. Until Load runs, Sitem is null, so the
        /// click handler stops after the dialog closes.
        /// </summary>
        public void Load(ObjectList m_CurrentItemType, ProjectData m_Pdata, int m_ObjectKey, ShapeEx m_Sitem, ScreenData m_screen, MainDraw m_DrawPannel)
        {
            CurrentItemType = m_CurrentItemType;
            ObjectKey = m_ObjectKey;
            Pdata = m_Pdata;
            Sitem = m_Sitem;
            screen = m_screen;
            DrawPannel = m_DrawPannel;
        }
        private void btndetail_Click(object sender, MouseButtonEventArgs e)
        {
            FrmRullerNumberAutoCreate popup = new FrmRullerNumberAutoCreate();
            // Making the hosting window the owner ties the modal dialog to it.
            popup.Owner = Window.GetWindow(this);
            popup.Load(Pdata);
            var rt = popup.ShowDialog();
            // ShowDialog returns a nullable bool, and only an explicit true continues; false and
            // null both end here.
            if (rt == true)
            {
                if (Sitem != null)
                {
                    // The dialog itself is passed in, so the calculation reads the user's choices
                    // from it along with the project, panel, shape and item type.
                    var NUMBERS = RullerNumberAutoCreateFunc.CalculNumberAutoCreate(popup, Pdata, DrawPannel, Sitem, CurrentItemType);
                    // An empty result skips both the paste and the message.
                    if (NUMBERS.Count != 0)
                    {
                        var Paste = new ClipShapeExItems();
                        foreach (ShapeEx item in NUMBERS)
                        {
                            // Each generated shape becomes a separate non-group clip item holding
                            // only its ObjectData, so three numbers paste as three independent
                            // objects rather than one group.
                            var PI = new ClipShapeExItem();
                            PI.isGroup = false;
                            PI.items.Add(item.ObjectData);
                            Paste.items.Add(PI);
                        }
                        // Uses the main window's normal paste path with CopyPointType.Center,
                        // targeting the screen and object key passed to Load.
                        main.Edit_Paste(Pdata, DrawPannel, screen, ObjectKey, Paste, true, CopyPointType.Center);
                        // The message text comes from the app resources by key, with a built-in
                        // default string used as the fallback.
                        MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0901", "수치 텍스트가 생성 되었습니다."), MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                }
            }
        }

        #region Tag를 이용한 값 전달
        //Tag 목록

        public SortedList<string, object> TagLists = null;
        /// <summary>
        /// TagLists is created only by SetTag or GetTag, so this must not be read before one of
        /// them runs.
        /// </summary>
        public string[] TagKeys => TagLists.Keys.ToArray();
        public void SetTag(string Key, object Data)
        {
            if (this.TagLists == null) this.TagLists = new SortedList<string, object>();
            if (this.TagLists == null) return;

            // Existing keys are replaced by remove-then-add, and a null value deletes the key; a
            // new key is added even when the value is null.
            if (this.TagLists.ContainsKey(Key))
            {
                this.TagLists.Remove(Key);
                if (Data != null)
                {
                    this.TagLists.Add(Key, Data);
                }
            }
            else
            {
                if (this.TagLists == null) return;
                this.TagLists.Add(Key, Data);
            }
        }
        public object GetTag(string Key)
        {
            // Keys that ToTrim reduces to an empty string return null without touching the list.
            if (ExtensionString.ToTrim(Key) == "") return null;
            Object Result = null;
            if (this.TagLists == null) this.TagLists = new SortedList<string, object>();
            if (this.TagLists == null) return Result;

            // A missing key and a key stored with null both yield null.
            if (this.TagLists.ContainsKey(Key)) Result = this.TagLists[Key];
            return Result;
        }
        public string GetTagString(string Key)
        {
            // GetTagString maps a blank key, an absent key or a null value to an empty string;
            // otherwise it returns the value's ToString.
            if (ExtensionString.ToTrim(Key) == "") return "";
            object item = GetTag(Key);
            if (item == null) return "";
            return item.ToString();
        }
        #endregion
    }
}
