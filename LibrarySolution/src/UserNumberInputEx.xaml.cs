/*
 * Wraps a NumberTextbox with up and down buttons and keypad-style editing calls, and forwards
 * value changes to its own ValueChange callback. Load binds the PlcElementInfo item to the text
 * box. The buttons and PutText, TextClaer and TextBack change its text, and the tooltip is closed
 * when the control unloads.
 */
using System.Windows;
using System.Windows.Controls;
using sydetro;
using sydetro.Base;

namespace LibrarySolution
{
    /// <summary>
    /// UserNumberInputEx.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserNumberInputEx : UserControl
    {
        public System.Action<uint> ValueChange;

        public UserNumberInputEx()
        {
            InitializeComponent();
            // ValueChange is read as each change arrives, so a callback assigned after
            // construction still receives values.
            txtNumber.ValueChange = (uint e) =>
            {
                if (ValueChange != null)
                {
                    ValueChange(e);
                }
            };
            this.Unloaded += UserNumberInput_Unloaded;
        }

        private void UserNumberInput_Unloaded(object sender, RoutedEventArgs e)
        {
            txtNumber.CloseToolTip();
        }

        public void Load(PlcElementInfo _item)
        {
            txtNumber.item = _item;
        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            txtNumber.UP();
        }

        private void btnDown_Click(object sender, RoutedEventArgs e)
        {
            txtNumber.Down();
        }

        public NumberTextbox Number
        {
            get { return txtNumber; }
        }

        public uint Value
        {
            get { return txtNumber.Value; }
        }

        public void PutText(string Text)
        {
            // With any selection, the whole text is replaced, not just the selected part: "123"
            // fully selected plus PutText("4") gives "4".
            if (txtNumber.SelectionLength != 0)
            {
                txtNumber.Text = Text;
                txtNumber.Select(txtNumber.Text.Length, 0);
            }
            else
            {

                // Otherwise the text is inserted at the caret only while the current length is
                // below MaxLength, and the caret then moves to the end: "13" with the caret at 1
                // plus "2" gives "123" with the caret at 3.
                if (txtNumber.Text.Length < txtNumber.MaxLength)
                {
                    txtNumber.Text = txtNumber.Text.Insert(txtNumber.SelectionStart, Text);
                    txtNumber.Select(txtNumber.Text.Length, 0);
                }
            }
        }

        public void TextClaer()
        {
            txtNumber.Clear();
            txtNumber.Select(txtNumber.Text.Length, 0);
        }

        public void TextBack()
        {
            // Removes the last character whatever the caret position: "123" becomes "12".
            if (!txtNumber.Text.IsNullOrEmpty())
            {
                txtNumber.Text = txtNumber.Text.Remove(txtNumber.Text.Length - 1, 1);
                txtNumber.Select(txtNumber.Text.Length, 0);
            }
        }
    }
}
