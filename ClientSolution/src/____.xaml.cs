/*
 * A user control that keeps a lazily created, key-sorted table of tagged objects, written with
 * SetTag and read back through GetTag, GetTagString or TagKeys.
 */
using sydetro;
using sydetro.Wpf.Tool.UI;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace ClientSolution
{
    /// <summary>
    /// 복사샘플.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class 복사샘플 : UserControl
    {
        /// <summary>
        /// The cast runs during construction, so an object of another type here makes creating the
        /// control throw.
        /// </summary>
        MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;
        public SortedList<string, object> TagLists = null;

        public 복사샘플()
        {
            InitializeComponent();
        }

        public void Load()
        {
           
        }


     

        public string[] TagKeys
        {
            get
            {
                if (TagLists == null) return new string[0];
                return TagLists.Keys.ToArray();
            }
        }

        /// <summary>
        /// An existing key's value is removed and stored again only when Data is non-null, so
        /// passing null deletes the entry, while a new key is added even with null.
        /// </summary>
        public void SetTag(string Key, object Data)
        {
            if (TagLists == null) TagLists = new SortedList<string, object>();

            if (TagLists.ContainsKey(Key)==true)
            {
                TagLists.Remove(Key);
                if (Data != null)
                {
                    TagLists.Add(Key, Data);
                }
            }
            else
            {
                TagLists.Add(Key, Data);
            }
        }
        public object GetTag(string Key)
        {
            if (Key.ToTrim() == "") return null;

            object result = null;

            // Reading also creates the table; a missing key and a stored null both give null.
            if (TagLists == null) TagLists = new SortedList<string, object>();

            if (TagLists.ContainsKey(Key) == true) result = TagLists[Key];

            return result;
        }

        public string GetTagString(string Key)
        {
            if (Key.ToTrim() == "") return "";

            object Data = GetTag(Key);

            // Blank keys, missing keys and null values all yield an empty string.
            if (Data == null) return "";

            return Data.ToString();
        }
    }
}
