/*
 * Keeps a string-keyed bag of values for this control. Values are stored in a SortedList that
 * SetTag or GetTag creates on first use. Callers store values with SetTag and read them back by
 * key with GetTag or GetTagString. GetTagString turns a blank key, an absent key or a null value
 * into an empty string.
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
    using LibrarySolution;
    
    /// <summary>
    /// UserPlcData.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserPlcData : UserControl
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        private PLCData Data;

        //Tag 목록
        public SortedList<string, object> TagLists = null;

        public UserPlcData()
        {
            InitializeComponent();

        }



        public void Load(PLCData Data)
        {

        }

        /// <summary>
        /// TagKeys reads TagLists directly, so SetTag or GetTag must have run first to create it;
        /// keys come back in SortedList order.
        /// </summary>
        public string[] TagKeys => TagLists.Keys.ToArray();
        public void SetTag(string Key, object Data)
        {
            if (this.TagLists == null) this.TagLists = new SortedList<string, object>();
            if (this.TagLists == null) return;

            // An existing key is removed first, so passing null deletes it. A new key is added
            // even with a null value: SetTag("a",1) followed by SetTag("a",null) leaves no "a",
            // while SetTag("b",null) stores "b" with a null value.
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
            // A key that ToTrim turns into an empty string returns null before the list is
            // touched.
            if (ExtensionString.ToTrim(Key) == "") return null;
            Object Result = null;
            if (this.TagLists == null) this.TagLists = new SortedList<string, object>();
            if (this.TagLists == null) return Result;

            // A key stored with a null value also returns null, so callers cannot tell it apart
            // from an absent key.
            if (this.TagLists.ContainsKey(Key)) Result = this.TagLists[Key];
            return Result;
        }

        public string GetTagString(string Key)
        {
            if (ExtensionString.ToTrim(Key) == "") return "";
            object item = GetTag(Key);
            if (item == null) return "";
            return item.ToString();
        }



    }
}
