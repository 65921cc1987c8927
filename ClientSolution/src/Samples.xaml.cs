/*
 * A WPF user control that holds a sorted map from string keys to arbitrary objects, created on
 * first use by SetTag or GetTag. SetTag adds, replaces or removes entries, and GetTag and
 * GetTagString read them back. Load does nothing, and TagKeys reads the map directly, so it needs
 * SetTag or GetTag to have run first.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using sydetro;

namespace ClientSolution
{
    /// <summary>
    /// Samples.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Samples : UserControl
    {
        public Samples()
        {
            InitializeComponent();
        }

        MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;

        public SortedList<string, object> TagLists = null;

        public void Load()
        {
        }

        public string[] TagKeys
        {
            get
            {
                return TagLists.Keys.ToArray();
            }
        }

        /// <summary>
        /// Passing null Data for a key that already exists removes that entry, while a new key is
        /// stored even with a null value.
        /// </summary>
        public void SetTag(string Key, object Data)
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

        public object GetTag(string Key)
        {
            // A key that trims to empty returns null without a lookup, and a missing key also
            // yields null.
            if (Key.ToTrim() == "") return null;

            object rtnValue = null;

            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return rtnValue;

            if (TagLists.ContainsKey(Key))
                rtnValue = TagLists[Key];

            return rtnValue;
        }

        public string GetTagString(string Key)
        {
            // Both an empty key and a null stored value come back as "", so callers cannot tell a
            // missing entry from a blank one.
            if (Key.ToTrim() == "") return "";

            var rtn = GetTag(Key);

            if (rtn == null) return "";

            return rtn.ToString();
        }
    }
}
