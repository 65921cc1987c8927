/*
 * Edits a name and a description through two text boxes. The boxes are bound either to a
 * GraphicsLayer (ObjectName, Description) or to a SchedulerItem (Name, Desc), depending on which
 * Load overload is called. Each text change is written straight into the bound object, and no
 * change event is raised. StringName and StringDesc only set the boxes' header titles. A
 * string-keyed tag store holds extra values, and a Return key-up in a box is marked handled.
 */
using sydetro;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace ClientSolution
{
    /// <summary>
    /// UserNameDesc.xaml에 대한 상호 작용 논리
    /// -DATAPARENT
    /// -left
    /// </summary>
    public partial class UserNameDesc : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// This stays null until SetTag or GetTag first runs, so TagKeys should only be read after
        /// one of them.
        /// </summary>
        public SortedList<string, Object> TagLists = null;

        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        public UserNameDesc()
        {
            InitializeComponent();
        }

        GraphicsLayer Data;
        public void Load(GraphicsLayer m_Data)
        {
            this.Data = m_Data;
            txtexName.EventTextChanged = (e) => { Data.ObjectName = e.Text; };
            txtexName.Text = Data.ObjectName;

            txtexdesc.EventTextChanged = (e) => { Data.Description = e.Text; };
            txtexdesc.Text = Data.Description;
        }

        public string StringName { set { txtexName.HeaderTitle = value; } }
        public string StringDesc { set { txtexdesc.HeaderTitle = value; } }
        /// <summary>
        /// This overload does not set Data, so Data keeps whatever an earlier GraphicsLayer load
        /// left. The handlers capture m_Data directly.
        /// </summary>
        public void Load(SchedulerItem m_Data)
        {
            txtexName.EventTextChanged = (e) => { m_Data.Name = e.Text; };
            txtexName.Text = m_Data.Name;

            txtexdesc.EventTextChanged = (e) => { m_Data.Desc = e.Text; };
            txtexdesc.Text = m_Data.Desc;
        }

        public string[] TagKeys
        {
            get { return TagLists.Keys.ToArray(); }
        }
        /// <summary>
        /// A null Data removes an existing key, but it is stored as is for a new key.
        /// </summary>
        public void SetTag(string Key, Object Data)
        {
            if (TagLists == null) TagLists = new SortedList<string, object>();

            if (TagLists == null) return;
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
                if (TagLists == null) return;
                TagLists.Add(Key, Data);
            }
        }
        public Object GetTag(string Key)
        {
            // When Key.ToTrim() is empty, null is returned before the list is created or read.
            if (Key.ToTrim() == "") return null;

            Object obj = null;
            if (TagLists == null) TagLists = new SortedList<string, object>();

            if (TagLists == null) return obj;
            if (TagLists.ContainsKey(Key))
                obj = TagLists[Key];

            return obj;
        }
        public string GetTagString(string Key)
        {
            if (Key.ToTrim() == "") return "";

            Object obj = this.GetTag(Key);
            if (obj == null) return "";
            return obj.ToString();
        }

        private void TextboxEx_KeyUp(object sender, KeyEventArgs e)
        {
            // Marking Return as handled stops later KeyUp handlers from seeing it as the event
            // bubbles up.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
            }
        }
    }
}
