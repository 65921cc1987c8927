// Stand-in for Xceed.Wpf.Toolkit (DateTimePicker, TimePicker, MaskedTextBox, DoubleUpDown,
// CheckComboBox, CollectionControlDialog, PrimitiveTypeCollectionControl; Primitives.InputBase,
// UpDownBase): text boxes that parse and format their value, a mask on .NET's MaskedTextProvider,
// a combo box of check boxes, a DataGrid list editor and a one-value-per-line list editor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Xceed.Wpf.Toolkit.Primitives;

namespace Xceed.Wpf.Toolkit
{
    public enum DateTimeFormat { FullDateTime, LongTime, ShortTime, Custom }
    public enum MaskFormat { IncludeLiterals }

    public class DateTimePicker : UpDownBase<DateTime?>
    {
        public DateTimeFormat Format { get; set; } = DateTimeFormat.FullDateTime;
        public DateTimeFormat TimeFormat { get; set; } = DateTimeFormat.ShortTime;
        public CultureInfo CultureInfo { get; set; } = CultureInfo.CurrentCulture;

        protected string Pattern()
        {
            var f = CultureInfo.DateTimeFormat;
            switch (Format)
            {
                case DateTimeFormat.Custom: return FormatString ?? f.FullDateTimePattern;
                case DateTimeFormat.LongTime: return f.LongTimePattern;
                case DateTimeFormat.ShortTime: return f.ShortTimePattern;
                default: return f.FullDateTimePattern;
            }
        }

        protected override string FormatValue(DateTime? value) => value?.ToString(Pattern(), CultureInfo) ?? "";
        protected override bool ParseText(string text, out DateTime? value)
        {
            value = null;
            if (string.IsNullOrWhiteSpace(text)) return true;
            if (DateTime.TryParseExact(text, Pattern(), CultureInfo, DateTimeStyles.None, out var d) || DateTime.TryParse(text, CultureInfo, DateTimeStyles.None, out d))
            { value = d; return true; }
            return false;
        }
    }

    public class TimePicker : DateTimePicker
    {
        public TimePicker() { Format = DateTimeFormat.ShortTime; }
        /// <summary>
        /// This is only stored; no drop-down of times is built, unlike the toolkit's TimePicker.
        /// </summary>
        public TimeSpan TimeInterval { get; set; } = TimeSpan.FromHours(1);
    }

    public class DoubleUpDown : UpDownBase<double?>
    {
        public double? Minimum { get; set; } = double.MinValue;
        public double? Maximum { get; set; } = double.MaxValue;
        public double? Increment { get; set; } = 1;
        public bool ClipValueToMinMax { get; set; }

        public DoubleUpDown()
        {
            PreviewKeyDown += (s, e) =>
            {
                if (e.Key == Key.Up) Value = Clip((Value ?? 0) + (Increment ?? 1));
                else if (e.Key == Key.Down) Value = Clip((Value ?? 0) - (Increment ?? 1));
            };
            // This spins on any wheel turn over the box, while the toolkit by default spins only
            // when the box has focus.
            MouseWheel += (s, e) => Value = Clip((Value ?? 0) + Math.Sign(e.Delta) * (Increment ?? 1));
        }

        double Clip(double v) => Math.Max(Minimum ?? double.MinValue, Math.Min(Maximum ?? double.MaxValue, v));

        protected override string FormatValue(double? value) => value?.ToString(FormatString ?? "", CultureInfo.CurrentCulture) ?? "";
        protected override bool ParseText(string text, out double? value)
        {
            value = null;
            if (string.IsNullOrWhiteSpace(text)) return true;
            if (!double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out var d)) return false;
            if (d < (Minimum ?? double.MinValue) || d > (Maximum ?? double.MaxValue))
            {
                if (!ClipValueToMinMax) return false;
                d = Clip(d);
            }
            value = d;
            return true;
        }
    }

    /// <summary>A text box that accepts only what its Mask allows (on .NET's MaskedTextProvider).</summary>
    public class MaskedTextBox : TextBox
    {
        MaskedTextProvider provider;
        bool updating;

        public MaskedTextBox()
        {
            PreviewTextInput += (s, e) =>
            {
                if (provider == null) return;
                e.Handled = true;
                int pos = SelectionStart;
                foreach (var c in e.Text)
                {
                    if (SelectionLength > 0) { provider.RemoveAt(pos, pos + SelectionLength - 1); SelectionLength = 0; }
                    pos = provider.FindEditPositionFrom(pos, true);
                    if (pos < 0 || !provider.Replace(c, pos)) break;
                    pos++;
                }
                Show(pos);
            };
            PreviewKeyDown += (s, e) =>
            {
                if (provider == null || (e.Key != Key.Back && e.Key != Key.Delete)) return;
                e.Handled = true;
                int start = SelectionStart, end = start + SelectionLength - 1;
                if (SelectionLength == 0) { if (e.Key == Key.Back) { start--; end = start; } else end = start; }
                if (start >= 0 && start < provider.Length) provider.RemoveAt(start, Math.Min(end, provider.Length - 1));
                Show(Math.Max(start, 0));
            };
            TextChanged += (s, e) =>
            {
                if (updating || provider == null) return;
                provider.Set(Text);
                Show(SelectionStart);
            };
        }

        public string Mask
        {
            get => provider?.Mask;
            set
            {
                provider = string.IsNullOrEmpty(value) ? null : new MaskedTextProvider(value, CultureInfo.CurrentCulture) { PromptChar = promptChar };
                if (provider != null) { provider.Set(Text ?? ""); Show(0); }
            }
        }

        char promptChar = '_';
        public char PromptChar
        {
            get => promptChar;
            set { promptChar = value; if (provider != null) { provider.PromptChar = value; Show(SelectionStart); } }
        }

        /// <summary>
        /// This is only stored; copying goes through TextBox's own clipboard handling, not this
        /// setting.
        /// </summary>
        public MaskFormat ClipboardMaskFormat { get; set; } = MaskFormat.IncludeLiterals;
        public bool IsMaskFull => provider?.MaskFull ?? true;

        void Show(int caret)
        {
            updating = true;
            Text = provider.ToDisplayString();
            SelectionStart = Math.Max(0, Math.Min(caret, Text.Length));
            updating = false;
        }
    }

    /// <summary>A combo box whose items are check boxes; Text lists the checked ones.</summary>
    public class CheckComboBox : ComboBox
    {
        public CheckComboBox()
        {
            IsEditable = true;
            IsReadOnly = true;
            var factory = new FrameworkElementFactory(typeof(CheckBox));
            factory.AddHandler(System.Windows.Controls.Primitives.ToggleButton.CheckedEvent, new RoutedEventHandler(OnCheck));
            factory.AddHandler(System.Windows.Controls.Primitives.ToggleButton.UncheckedEvent, new RoutedEventHandler(OnCheck));
            factory.AddHandler(LoadedEvent, new RoutedEventHandler((s, e) =>
            {
                var box = (CheckBox)s;
                box.Content = Display(box.DataContext);
                box.IsChecked = SelectedItems.Contains(box.DataContext);
            }));
            ItemTemplate = new DataTemplate { VisualTree = factory };
            SelectedItems.CollectionChanged += (s, e) => UpdateText();
        }

        public ObservableCollection<object> SelectedItems { get; } = new ObservableCollection<object>();
        public string Delimiter { get; set; } = ",";
        /// <summary>
        /// This is only stored, unlike the toolkit, which builds SelectedValue from it.
        /// </summary>
        public string ValueMemberPath { get; set; }
        public event ItemSelectionChangedEventHandler ItemSelectionChanged;

        void OnCheck(object sender, RoutedEventArgs e)
        {
            var box = (CheckBox)sender;
            var item = box.DataContext;
            bool on = box.IsChecked == true;
            if (on == SelectedItems.Contains(item)) return;
            if (on) SelectedItems.Add(item); else SelectedItems.Remove(item);
            // These args carry no item or state, while the toolkit's give Item and IsSelected.
            ItemSelectionChanged?.Invoke(this, new ItemSelectionChangedEventArgs());
        }

        string Display(object item)
        {
            if (item == null || string.IsNullOrEmpty(DisplayMemberPath)) return item?.ToString();
            return item.GetType().GetProperty(DisplayMemberPath)?.GetValue(item)?.ToString();
        }

        void UpdateText() => Text = string.Join(Delimiter, SelectedItems.Select(Display));
    }

    /// <summary>Edits a list in a DataGrid; new rows are of ItemsSourceType (or one of NewItemTypes).</summary>
    public class CollectionControlDialog : Window
    {
        public IEnumerable ItemsSource { get; set; }
        public Type ItemsSourceType { get; set; }
        /// <summary>
        /// ItemsSourceType and NewItemTypes are never read. DataGrid adds rows of the list's own
        /// item type, while the toolkit lets the user choose among NewItemTypes.
        /// </summary>
        public IList<Type> NewItemTypes { get; set; }

        public new bool? ShowDialog()
        {
            // The grid edits ItemsSource in place, so closing without OK keeps the edits. The
            // toolkit's dialog writes them back only on OK.
            var grid = new DataGrid { AutoGenerateColumns = true, CanUserAddRows = true, CanUserDeleteRows = true, ItemsSource = ItemsSource };
            var ok = new Button { Content = "OK", IsDefault = true, Width = 75, Margin = new Thickness(4) };
            ok.Click += (s, e) => { grid.CommitEdit(); DialogResult = true; };
            var panel = new DockPanel();
            DockPanel.SetDock(ok, Dock.Bottom);
            ok.HorizontalAlignment = HorizontalAlignment.Right;
            panel.Children.Add(ok);
            panel.Children.Add(grid);
            Content = panel;
            Width = 480; Height = 360;
            return base.ShowDialog();
        }
    }

    /// <summary>Edits a list of primitive values as text, one value a line.</summary>
    public class PrimitiveTypeCollectionControl : ContentControl
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(PrimitiveTypeCollectionControl),
            new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((PrimitiveTypeCollectionControl)d).OnTextChanged((string)e.OldValue, (string)e.NewValue)));

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }

        public PrimitiveTypeCollectionControl()
        {
            var box = new TextBox { AcceptsReturn = true, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
            box.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding("Text") { Source = this, Mode = System.Windows.Data.BindingMode.TwoWay, UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
            Content = box;
        }

        protected virtual void OnTextChanged(string oldValue, string newValue) { }
    }
}

namespace Xceed.Wpf.Toolkit.Primitives
{
    /// <summary>The base of the toolkit's input controls: a text box.</summary>
    public abstract class InputBase : TextBox { }

    /// <summary>A text box holding a typed value: the text is the formatted value; typed text is parsed on Enter or leaving.</summary>
    public abstract class UpDownBase<T> : InputBase
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(T), typeof(UpDownBase<T>),
            new FrameworkPropertyMetadata(default(T), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((UpDownBase<T>)d).OnValueChanged(e.OldValue, e.NewValue)));

        public T Value { get => (T)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
        public string FormatString { get; set; }
        /// <summary>
        /// This is only stored and no spinner buttons exist, while the toolkit shows them when it
        /// is true.
        /// </summary>
        public bool ShowButtonSpinner { get; set; } = true;
        public event RoutedPropertyChangedEventHandler<object> ValueChanged;

        protected UpDownBase()
        {
            LostFocus += (s, e) => Commit();
            KeyDown += (s, e) => { if (e.Key == Key.Enter) Commit(); };
        }

        void OnValueChanged(object oldValue, object newValue)
        {
            Text = FormatValue((T)newValue);
            ValueChanged?.Invoke(this, new RoutedPropertyChangedEventArgs<object>(oldValue, newValue));
        }

        void Commit()
        {
            if (ParseText(Text, out T v)) { if (!Equals(v, Value)) Value = v; }
            else Text = FormatValue(Value);
        }

        protected abstract string FormatValue(T value);
        protected abstract bool ParseText(string text, out T value);
    }


    public class ItemSelectionChangedEventArgs : RoutedEventArgs { }

    public delegate void ItemSelectionChangedEventHandler(object sender, ItemSelectionChangedEventArgs e);
}
