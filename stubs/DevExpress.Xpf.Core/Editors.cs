// Stand-in for DevExpress.Xpf.Editors (TextEdit and the editor settings used by grid columns):
// WPF's TextBox and ComboBox do the editing.
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors
{
    /// <summary>A text editor: WPF's TextBox.</summary>
    public class TextEdit : TextBox { }
}

namespace DevExpress.Xpf.Editors.Settings
{
    /// <summary>Describes the editor a grid column or bar item shows.</summary>
    public abstract class BaseEditSettings : DependencyObject
    {
        public abstract FrameworkElement CreateEditor();
    }

    /// <summary>A combo box editor: items shown by DisplayMember, stored by ValueMember.</summary>
    public class ComboBoxEditSettings : BaseEditSettings
    {
        public IEnumerable ItemsSource { get; set; }
        public ObservableCollection<object> Items { get; } = new ObservableCollection<object>();
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public bool IsTextEditable { get; set; } = true;

        public override FrameworkElement CreateEditor() => new ComboBox
        {
            ItemsSource = ItemsSource ?? Items,
            DisplayMemberPath = DisplayMember,
            SelectedValuePath = ValueMember,
            IsEditable = IsTextEditable,
        };
    }
}
