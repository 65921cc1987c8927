/*
 * Tree node whose header is a horizontal strip holding an icon, four text blocks and a hidden
 * TextBox used for renaming. Each display property stores its value in a backing field, pushes it
 * to the matching control and then calls ChangeCheck. ChangeCheck acts only in debug mode, where
 * it shows the node type and every tag entry. NameMode switches between the text blocks and the
 * TextBox. Leaving edit mode, including when the TextBox loses focus, passes the typed text to
 * NameChangeEvent. Key presses other than IME processing go to OnPreviewKeyDownEvent.
 */
using sydetro.Wpf.Tool.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml.Serialization;

namespace sydetro.Wpf.Extension
{
    [Serializable]
    public class TreeViewWithIcons : TreeViewItem
    {
        /// <summary>
        /// This panel becomes the node's Header. Its children are added in display order: icon,
        /// textBlock1 to textBlock4, then Textbox.
        /// </summary>
        public StackPanel stack = new StackPanel();
        /// <summary>
        /// Cached icon that Icon sets and that selection changes re-apply to the Image.
        /// </summary>
        public ImageSource iconSource;
        public TextBlock textBlock1;
        public TextBlock textBlock2;
        public TextBlock textBlock3;
        public TextBlock textBlock4;
        public TextBox Textbox;
        public Image icon;

        /// <summary>
        /// One tooltip shared by the icon and all four text blocks. Both IconToolTip and debug mode
        /// write its content.
        /// </summary>
        private ToolTip tp = new ToolTip();
        private string _IconToolTip = "";
        private string _HeaderText1 = "";
        private string _HeaderText2 = "";
        private string _HeaderText3 = "";
        private string _HeaderText4 = "";
        private string nodeType = "";
        /// <summary>
        /// Read only in the constructor to set the icon margin, so changing it later has no effect.
        /// With 3, the margin is 3, 3, 7, 3.
        /// </summary>
        public int Space = 3;
        private string nodeKey = "";
        /// <summary>
        /// Assigning this field directly skips ChangeCheck. The TreeDebug property also refreshes
        /// the display.
        /// </summary>
        public bool treeDebug = false;

        //트리 TAG 변수 기본 (TAG 를 늘리고 싶으면 클래스에서 상속하여 사용합니다)
        public object Tag;
        public object TagData1;
        public object TagData2;
        public object TagData3;
        public object TagData4;
        public object TagData5;

        [XmlIgnore]
        public SortedList<string, object> TagLists = null;

        /// <summary>
        /// Throws while TagLists is still null, that is, before the first SetTag or GetTag call.
        /// </summary>
        public string[] TagKeys { get { return TagLists.Keys.ToArray(); } }


        public void SetTag(string Key, object Data)
        {
            if (TagLists == null)
                TagLists = new SortedList<string, object>();

            if (TagLists == null) { return; }

            // For an existing key, the entry is replaced, or removed when Data is null. A new key
            // is added even when Data is null.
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
                if (TagLists == null) { return; }

                TagLists.Add(Key, Data);
            }

            // Refreshes the debug tooltip so it lists the changed tags.
            ChangeCheck();
        }

        public object GetTag(string Key)
        {
            // Blank keys return null. Other keys are looked up untrimmed.
            if (Key.ToTrim() == "")
                return null;

            object value = null;

            if (TagLists == null)
                TagLists = new SortedList<string, object>();

            if (TagLists == null) { return value; }

            if (TagLists.ContainsKey(Key))
                value = TagLists[Key];

            return value;
        }

        public string GetTagString(string Key)
        {
            if (Key.ToTrim() == "")
                return "";

            object value = GetTag(Key);

            if (value == null)
                return "";

            return value.ToString();
        }

        private bool _IsPreviewIMG = false;

        public TreeViewWithIcons()
        {
            this.stack.Orientation = Orientation.Horizontal;
            this.Header = stack;

            icon = new Image();
            icon.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            icon.Margin = new Thickness(Space, Space, 4 + Space, Space);
            icon.ToolTip = tp;
            // iconSource is still null at this point; the image appears once Icon is set.
            icon.Source = iconSource;
            this.stack.Children.Add(icon);

            textBlock1 = new TextBlock();
            textBlock1.Foreground = Brushes.Black;
            textBlock1.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            textBlock1.ToolTip = tp;
            this.stack.Children.Add(textBlock1);


            textBlock2 = new TextBlock();
            textBlock2.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            textBlock2.Foreground = Brushes.Black;
            textBlock2.Margin = new Thickness(5, 0, 0, 0);
            textBlock2.ToolTip = tp;
            this.stack.Children.Add(textBlock2);

            textBlock3 = new TextBlock();
            textBlock3.Margin = new Thickness(5, 0, 0, 0);
            textBlock3.Foreground = Brushes.Black;
            textBlock3.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            textBlock3.ToolTip = tp;
            this.stack.Children.Add(textBlock3);
            
            textBlock4 = new TextBlock();
            textBlock4.Margin = new Thickness(5, 0, 0, 0);
            textBlock4.Foreground = Brushes.Silver;
            textBlock4.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            textBlock4.ToolTip = tp;
            this.stack.Children.Add(textBlock4);

            Textbox = new TextBox();
            Textbox.Margin = new Thickness(5, 0, 0, 0);
            Textbox.Foreground = Brushes.Black;
            Textbox.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            // Hidden rather than Collapsed, so the TextBox keeps its width in the header even when
            // not editing.
            Textbox.Visibility = Visibility.Hidden;

            this.FontWeight = FontWeights.Normal;
            this.ToolTipOpening += TreeViewWithIcons_ToolTipOpening;

            Textbox.LostFocus += Textbox_LostFocus;
            Textbox.TextChanged += Textbox_TextChanged;
            this.stack.Children.Add(Textbox);
        }

        private void Textbox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Copies typing into textBlock2 at once. _HeaderText2 keeps its old value, so
            // HeaderText2 does not report these edits.
            textBlock2.Text = Textbox.Text;
        }

        private void Textbox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Losing focus ends editing and raises NameChangeEvent with the typed text.
            NameMode(false);
        }

        private void TreeViewWithIcons_ToolTipOpening(object sender, ToolTipEventArgs e)
        {
        }

        public bool IsPreviewIMG
        {
            get { return _IsPreviewIMG; }
            set { _IsPreviewIMG = value; }
        }

        /// <summary>
        /// Receives the TextBox text whenever NameMode(false) runs, even if no edit was started.
        /// </summary>
        public Action< string> NameChangeEvent = null;
        /// <summary>
        /// Called from OnKeyDown after base handling, with the event args and this node.
        /// </summary>
        public Action<KeyEventArgs, TreeViewWithIcons> OnPreviewKeyDownEvent = null;

        /// <summary>
        /// True while the TextBox is shown for renaming.
        /// </summary>
        public bool isModeChange = false;
        public ImageSource Icon
        {
            get { return iconSource; }
            set
            {
                iconSource = value;
                this.icon.Source = iconSource;
                
                ChangeCheck();
            }
            
        }

        public string IconToolTip
        {
            get { return _IconToolTip; }
            set
            {
                this._IconToolTip = value;
                // In debug mode, ChangeCheck then replaces this content with the tooltip text
                // followed by the tag list.
                this.tp.Content = value;
                ChangeCheck();
            }
        }

        public string HeaderText1
        {
            get { return _HeaderText1; }
            set
            {
                this._HeaderText1 = value;
                this.textBlock1.Text = value;
                
                ChangeCheck();
            }
        }

        public string HeaderText2
        {
            get { return _HeaderText2; }
            set
            {
                this._HeaderText2 = value;
                // Both copies are set so that renaming starts from the current second text.
                // Setting the TextBox fires TextChanged, which writes the same value to
                // textBlock2.
                this.Textbox.Text = this.textBlock2.Text = value;
                ChangeCheck();
            }
        }

        public string HeaderText3
        {
            get { return _HeaderText3; }
            set
            {
                this._HeaderText3 = value;
                this.textBlock3.Text = value;
                ChangeCheck();
            }
        }

        public string HeaderText4
        {
            get { return _HeaderText4; }
            set
            {
                this._HeaderText4 = value;
                // In debug mode, ChangeCheck overwrites this with HeaderText4 plus the node type.
                // With debug off, this line restores the plain text.
                this.textBlock4.Text = value;
                ChangeCheck();
            }
        }

        /// <summary>
        /// Displayed only in textBlock4, and only while debug mode is on.
        /// </summary>
        public string NodeType
        {
            get { return nodeType; }
            set 
            { 
                this.nodeType = value;
                ChangeCheck();
            }
        }

        public string NodeKey
        {
            get { return nodeKey; }
            set
            {
                this.nodeKey = value;
                ChangeCheck();
            }
        }

        public bool TreeDebug
        {
            get { return treeDebug; }
            set
            {
                this.treeDebug = value;
                ChangeCheck();
            }
        }

        protected override void OnUnselected(RoutedEventArgs args)
        {
            base.OnUnselected(args);
            // Re-applies the cached icon on every selection change, replacing any Source set
            // directly on the Image.
            icon.Source = iconSource;
        }

        protected override void OnSelected(RoutedEventArgs args)
        {
            base.OnSelected(args);
            icon.Source = iconSource;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // Keys reported as ImeProcessed during IME composition are not forwarded to
            // OnPreviewKeyDownEvent.
            if (e.Key == Key.ImeProcessed)
                return;

            if (OnPreviewKeyDownEvent != null)
                OnPreviewKeyDownEvent(e, this);
        }

        public void NameMode(bool isChange)
        {
            if (isChange)
            {
                textBlock1.Visibility = Visibility.Hidden;
                textBlock2.Visibility = Visibility.Hidden;
                textBlock3.Visibility = Visibility.Hidden;
                textBlock4.Visibility = Visibility.Hidden;
                // The TextBox is made visible before Focus because a hidden element cannot take
                // keyboard focus. SelectAll lets typing replace the whole name.
                Textbox.Visibility = Visibility.Visible;
                isModeChange = true;
                Textbox.Focus();
                Textbox.SelectAll();
            }
            else
            {
                textBlock1.Visibility = Visibility.Visible;
                textBlock2.Visibility = Visibility.Visible;
                textBlock3.Visibility = Visibility.Visible;
                textBlock4.Visibility = Visibility.Visible;
                Textbox.Visibility = Visibility.Hidden;
                isModeChange = false;
                // Fires on every call with false, whether or not the text changed.
                if (NameChangeEvent != null)
                    NameChangeEvent(Textbox.Text);
            }
        }

        private void ChangeCheck()
        {
            // Does nothing when debug is off, and turning debug off does not undo earlier output.
            // textBlock4 and the tooltip keep debug text until HeaderText4 or IconToolTip is set
            // again.
            if (treeDebug)
            {
                // Example: HeaderText4 "v2" and NodeType "Folder" give "v2 Folder" before ToTrim.
                this.textBlock4.Text = (_HeaderText4 + " " + nodeType).ToTrim();
                StringWriter SW = new StringWriter();
                if (TagLists != null)
                {
                    for (int i = 0; i < TagLists.Count; i++)
                        SW.WriteLine(TagLists.Keys[i] + " : " + TagLists.Values[i].ToTrim());
                }

                // The tooltip becomes the icon tooltip, a line break, then one "key : value" line
                // per tag in key order.
                tp.Content = _IconToolTip + "\r\n" + SW.ToTrim();
            }
        }
    }
}
