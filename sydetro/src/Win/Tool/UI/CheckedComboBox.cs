using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using sydetro.Type;

namespace sydetro.Win.Tool.UI
{
    /// <summary>
    /// ComboBox whose drop-down is a CheckedListBox (several items can be checked). Items is that
    /// list's collection (Items.Add(item, isChecked)); Text holds the checked values in the form
    /// ExtensionCheckedComboBox.GetCheckedData writes, GetCheckedText the checked names.
    /// </summary>
    public class CheckedComboBox : ComboBox
    {
        private ToolStripDropDown dropDown;
        private CheckList listBox;

        /// <summary>
        /// Items shaped like "Name:RGB(r,g,b)" are drawn in the list as a colour swatch and the name.
        /// </summary>
        public bool ColorMode = false;

        public event EventHandler CheckedChanged;

        public CheckedComboBox()
        {
            // A height of 1 keeps the native drop-down list out of sight. The check list is shown
            // in its own ToolStripDropDown instead.
            this.DropDownHeight = 1;
            this.listBox = new CheckList(this);
            this.listBox.BorderStyle = BorderStyle.None;
            this.listBox.CheckOnClick = true;
            this.listBox.IntegralHeight = false;
            this.listBox.ItemCheck += new ItemCheckEventHandler(this.listBox_ItemCheck);
            this.listBox.KeyDown += new KeyEventHandler(this.listBox_KeyDown);
            ToolStripControlHost host = new ToolStripControlHost(this.listBox);
            host.Margin = host.Padding = Padding.Empty;
            host.AutoSize = false;
            this.dropDown = new ToolStripDropDown();
            this.dropDown.Padding = Padding.Empty;
            this.dropDown.Items.Add(host);
        }

        public new CheckedListBox.ObjectCollection Items
        {
            get { return this.listBox.Items; }
        }

        public bool GetItemChecked(int index)
        {
            return this.listBox.GetItemChecked(index);
        }

        public void SetItemChecked(int index, bool isChecked)
        {
            this.listBox.SetItemChecked(index, isChecked);
        }

        /// <summary>
        /// Shows the check list under the control instead of the plain ComboBox list.
        /// </summary>
        public void ShowDroup()
        {
            this.listBox.Font = this.Font;
            // The list shows at least one row and at most MaxDropDownItems rows, plus 4 pixels.
            // For example, ItemHeight 16 with 20 items and MaxDropDownItems 8 gives 16 * 8 + 4 =
            // 132. An empty list still gets 16 + 4 = 20.
            int height = this.listBox.ItemHeight * Math.Min(Math.Max(this.Items.Count, 1), this.MaxDropDownItems) + 4;
            // The host and the list box are both sized because host.AutoSize is false, so the host
            // does not follow the list box on its own.
            this.dropDown.Items[0].Size = new Size(this.Width, height);
            this.listBox.Size = new Size(this.Width, height);
            this.dropDown.Show(this, new Point(0, this.Height));
            this.listBox.Focus();
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            // The swap is deferred with BeginInvoke, so the native drop-down finishes opening
            // before it is closed and the check list is shown in its place.
            this.BeginInvoke(new MethodInvoker(() => { this.DroppedDown = false; this.ShowDroup(); }));
        }

        /// <summary>
        /// Checked names joined by " , ".
        /// </summary>
        public string GetCheckedText()
        {
            List<string> ret = new List<string>();
            foreach (object item in this.listBox.CheckedItems) ret.Add(ItemName(item));
            return string.Join(" , ", ret.ToArray());
        }

        public override string Text
        {
            get { return this.GetCheckedData(); }
            set { this.SetCheckedData(value); }
        }

        private static string ItemName(object item)
        {
            if (item is CCBoxObjectItem) return ((CCBoxObjectItem)item).Name;
            return Convert.ToString(item);
        }

        private void listBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck comes before the state changes, so the event is raised once it has.
            this.BeginInvoke(new MethodInvoker(() => { if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty); }));
        }

        private void listBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Closing only hides the drop-down. With CheckOnClick the checks are already applied,
            // so Escape does not undo them.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape) this.dropDown.Close();
        }

        private class CheckList : CheckedListBox
        {
            private readonly CheckedComboBox owner;

            public CheckList(CheckedComboBox m_owner)
            {
                owner = m_owner;
            }

            protected override void OnDrawItem(DrawItemEventArgs e)
            {
                // An index outside the list, such as -1 for an empty list, gives empty text, and
                // that row falls through to default drawing.
                string itemText = e.Index >= 0 && e.Index < Items.Count ? ItemName(Items[e.Index]) : "";
                string[] parts = ExtensionString.Split(itemText, ":");
                // Only ColorMode items whose text has a ':' and contains "RGB" are drawn by hand.
                // Every other row keeps the normal CheckedListBox look.
                if (!owner.ColorMode || parts.Length < 2 || ExtensionString.indexOfEx(itemText, "RGB") < 0)
                {
                    base.OnDrawItem(e);
                    return;
                }
                e.DrawBackground();
                Size box = CheckBoxRenderer.GetGlyphSize(e.Graphics, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
                CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(e.Bounds.X + 1, e.Bounds.Y + (e.Bounds.Height - box.Height) / 2),
                    GetItemChecked(e.Index) ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
                int x = e.Bounds.X + box.Width + 4;
                // "Red:RGB(255,0,0)" gives parts[1] "RGB(255,0,0)" and rgb { "255", "0", "0" }.
                // Three comma-separated values are needed, because rgb[2] is read.
                string[] rgb = ExtensionString.Split(ExtensionString.RemoveRight(ExtensionString.RemoveLeft(parts[1], "RGB("), ")"), ",");
                using (SolidBrush br = new SolidBrush(Color.FromArgb(ExtensionString.ToInteger(rgb[0]), ExtensionString.ToInteger(rgb[1]), ExtensionString.ToInteger(rgb[2]))))
                {
                    // The swatch is as wide as the row is high, so the name starts one row height
                    // plus 4 pixels after it.
                    e.Graphics.FillRectangle(br, x, e.Bounds.Y + 1, e.Bounds.Height, e.Bounds.Height - 2);
                    e.Graphics.DrawString(parts[0], Font, br, x + e.Bounds.Height + 4, e.Bounds.Y);
                }
            }
        }
    }
}
