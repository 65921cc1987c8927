using sydetro;
using LibrarySolution;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ClientSolution
{
    /// <summary>
    /// 표 머리글 한 칸 편집 (고정문자열 또는 리소스 테이블 번호/인덱스)
    /// </summary>
    public class Headeritem : UserControl
    {
        /// <summary>
        /// Text edits StaticText in one box. Resource edits ResourceTableKey and
        /// ResourceTableIndexKey in two boxes.
        /// </summary>
        public enum itemtypes
        {
            Text,
            Resource,
        }

        /// <summary>
        /// 편집한 머리글 (변경될 때마다 EventTextChange 로 알린다)
        /// </summary>
        public TableHeaderSetting info;
        public Action<TableHeaderSetting> EventTextChange = null;

        /// <param name="FotterVisible">true 이면 아래쪽 구분선을 표시 (마지막 항목)</param>
        public Headeritem(string Title, TableHeaderSetting m_info, ProjectData Pdata, bool FotterVisible, itemtypes Type)
        {
            // The handlers below write straight into this instance, so edits reach the caller's
            // object even without EventTextChange.
            info = m_info;
            StackPanel sp = new StackPanel();
            sp.Orientation = Orientation.Horizontal;
            sp.Margin = new Thickness(2);
            sp.Children.Add(new TextBlock() { Text = Title, Width = 80, VerticalAlignment = VerticalAlignment.Center });
            if (Type == itemtypes.Resource)
            {
                // Text is set in the initializer before TextChanged is hooked, so building the
                // control raises no EventTextChange.
                TextBox txtTable = new TextBox() { Text = info.ResourceTableKey.ToString(), Width = 60, Margin = new Thickness(2, 0, 2, 0) };
                TextBox txtIndex = new TextBox() { Text = info.ResourceTableIndexKey.ToString(), Width = 60 };
                // Every keystroke converts the whole text and notifies, so listeners see each
                // intermediate value.
                txtTable.TextChanged += (s, e) => { info.ResourceTableKey = txtTable.Text.ToInteger(); EventTextChange?.Invoke(info); };
                txtIndex.TextChanged += (s, e) => { info.ResourceTableIndexKey = txtIndex.Text.ToInteger(); EventTextChange?.Invoke(info); };
                sp.Children.Add(txtTable);
                sp.Children.Add(txtIndex);
            }
            else
            {
                TextBox txtText = new TextBox() { Text = info.StaticText, Width = 122, Margin = new Thickness(2, 0, 0, 0) };
                txtText.TextChanged += (s, e) => { info.StaticText = txtText.Text; EventTextChange?.Invoke(info); };
                sp.Children.Add(txtText);
            }
            Border br = new Border();
            br.BorderBrush = Brushes.Gray;
            // Only the control with FotterVisible set gets a 1-pixel bottom border.
            br.BorderThickness = new Thickness(0, 0, 0, FotterVisible ? 1 : 0);
            br.Child = sp;
            Content = br;
        }
    }
}
