using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using LibrarySolution;
using sydetro;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmViewOption.xaml에 대한 상호 작용 논리 (보기 옵션: ConfigInfo.VIewOption)
    /// </summary>
    public partial class FrmViewOption : DevExpress.Xpf.Core.DXWindow
    {
        /// <summary>
        /// The edited copy of the configuration given to Load; the caller takes it after OK.
        /// </summary>
        public ConfigInfo Option = null;
        /// <summary>
        /// There is one save action per row, added in row order. They run only on OK, so Cancel
        /// leaves Option exactly as copied.
        /// </summary>
        private List<Action> SaveItems = new List<Action>();

        public FrmViewOption()
        {
            this.InitializeComponent();
            this.Title = Module.GetAppResource("__SYS_1424", "보기 옵션");
        }

        public void Load(ConfigInfo m_Option)
        {
            // Edits go to a copy, so this dialog never writes to the ConfigInfo passed in.
            Option = m_Option.CopyHwCommStruct<ConfigInfo>();
            ViewOption v = Option.VIewOption;

            AddBool("Grid line align", v.isGridLineAlign, b => v.isGridLineAlign = b);
            AddText("Grid line color", v.GridLineColor.ToSystemColorTransMediaColor(), t => v.GridLineColor = t.ToStringARGBToColor());
            AddText("Snap width", v.SnapSizeWidth.ToString(), t => v.SnapSizeWidth = t.ToInteger());
            AddText("Snap height", v.SnapSizeHeight.ToString(), t => v.SnapSizeHeight = t.ToInteger());
            // Every SnapPosType value is offered, and the current value starts selected.
            ComboBox snap = new ComboBox() { ItemsSource = Enum.GetValues(typeof(SnapPosType)), SelectedItem = v.SnapPosType };
            AddRow("Snap position", snap);
            // The cast needs a selected item. The combo starts with one selected.
            SaveItems.Add(() => v.SnapPosType = (SnapPosType)snap.SelectedItem);

            AddBool("Margin view", v.isMarginView, b => v.isMarginView = b);
            AddText("Margin color", v.MarginColor.ToSystemColorTransMediaColor(), t => v.MarginColor = t.ToStringARGBToColor());
            AddText("Margin left", v.MarginLineLeft.ToString(), t => v.MarginLineLeft = t.ToInteger());
            AddText("Margin right", v.MarginLineRight.ToString(), t => v.MarginLineRight = t.ToInteger());
            AddText("Margin top", v.MarginLineTop.ToString(), t => v.MarginLineTop = t.ToInteger());
            AddText("Margin bottom", v.MarginLineBottom.ToString(), t => v.MarginLineBottom = t.ToInteger());

            AddText("Object fore color", v.ObjectForeColor.ToSystemColorTransMediaColor(), t => v.ObjectForeColor = t.ToStringARGBToColor());
            AddText("Object back color", v.ObjectBackColor.ToSystemColorTransMediaColor(), t => v.ObjectBackColor = t.ToStringARGBToColor());
            AddText("Object font size", v.ObjectFontSize.ToString(), t => v.ObjectFontSize = t.ToInteger());
            AddText("Subline color", v.SublineColor.ToSystemColorTransMediaColor(), t => v.SublineColor = t.ToStringARGBToColor());

            AddBool("Image preview", v.ImagePreview, b => v.ImagePreview = b);
            AddBool("Smart guide", v.isSmartGuide, b => v.isSmartGuide = b);
            AddBool("Target show", v.isTargetShow, b => v.isTargetShow = b);
            AddBool("Animation treeview", v.UseAnimationTreeview, b => v.UseAnimationTreeview = b);
            AddBool("Large icon", v.isLargeIcon, b => v.isLargeIcon = b);
        }

        private void AddRow(string Title, FrameworkElement Item)
        {
            // The new row's index is the current row count, so rows appear in the order the Add
            // methods are called. Titles sit in column 0 and editors in column 1.
            int row = items.RowDefinitions.Count;
            items.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
            TextBlock title = new TextBlock() { Text = Title, Margin = new Thickness(0, 4, 8, 4), VerticalAlignment = VerticalAlignment.Center };
            Grid.SetRow(title, row);
            Grid.SetRow(Item, row);
            Grid.SetColumn(Item, 1);
            Item.Margin = new Thickness(0, 4, 0, 4);
            items.Children.Add(title);
            items.Children.Add(Item);
        }

        private void AddText(string Title, string Value, Action<string> Save)
        {
            TextBox box = new TextBox() { Text = Value };
            AddRow(Title, box);
            // The box text is read when OK runs, not when the row is built.
            SaveItems.Add(() => Save(box.Text));
        }

        private void AddBool(string Title, bool Value, Action<bool> Save)
        {
            CheckBox box = new CheckBox() { IsChecked = Value };
            AddRow(Title, box);
            // IsChecked is a nullable bool, and only true is saved as true.
            SaveItems.Add(() => Save(box.IsChecked == true));
        }

        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            foreach (Action save in SaveItems) save();
            this.DialogResult = true;
            this.Close();
        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
    }
}
