/*
 * A modal picker that lists choices in either a drop-down or a list box, chosen by isListSelect.
 * Each constructor fills the chosen control from one kind of source: enum members, a
 * NameValueCollection, a NameValue list or a string array. It then picks a starting item and calls
 * MakeScreen to show that control and size the window. On OK, btnOK_Click copies the choice into
 * public fields, sets DialogResult.OK and closes. The caller reads those fields once ShowDialog
 * returns. Double-click and Enter in the list go through the same OK handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

namespace sydetro.Win.Forms
{
    public partial class FrmSelect : Form
    {
        /// <summary>
        /// Returns SelectedString, so it is filled only for non-enum sources after OK; with an enum
        /// source it stays empty.
        /// </summary>
        public string SelectedKey
        {
            get { return this.SelectedString; }
        }
        /// <summary>
        /// A non-null Source marks enum mode. Only the enum constructor sets it, and btnOK_Click
        /// checks it to choose between filling SelectedValue and filling
        /// SelectedString/SelectedText.
        /// </summary>
        public Enum Source = null;
        public int DefaultSelected = -1;
        /// <summary>
        /// names and values come from Enum.GetNames and Enum.GetValues, which return members in the
        /// same order, so index i refers to the same member in both.
        /// </summary>
        private string[] names = null;
        private Array values = null;
        /// <summary>
        /// The integer value of the chosen enum member, written only in enum mode.
        /// </summary>
        public int SelectedValue = 0;
        /// <summary>
        /// Position of the chosen item in the visible control, not in the source data; it stays -1
        /// until OK is accepted.
        /// </summary>
        public int SelectedIndex = -1;
        /// <summary>
        /// When non-null, only enum members whose integer value appears in this array are listed.
        /// </summary>
        public int[] TargetOnlyEnum = null;
        public string SelectedString = "";
        public string SelectedText = "";

        /// <summary>
        /// Picks the list box (true) or the drop-down (false); ifListHeight is the list height in
        /// pixels that MakeScreen applies.
        /// </summary>
        public bool isListSelect = false; 
        public int ifListHeight = 400;

        /// <summary>
        /// Builds the choices from every member of m_Source's enum type, optionally filtered by
        /// m_TargetOnlyEnum. m_DefaultSelected is matched against member values, not positions.
        /// </summary>
        public FrmSelect(string Title, string Desc, System.Enum m_Source, int m_DefaultSelected = -1, int[] m_TargetOnlyEnum = null, 
            Image TitleBg = null, bool m_isListSelect = false, int mifListHeight = 300)
        {
            InitializeComponent();

            iasm.Project.NormalizeForm(this.PanHeader, this.picIcon, this.lblTitle, this.lblDesc, null, this.PanBottom, "", "",
                System.Windows.Forms.HorizontalAlignment.Left, 3, false, true, true);

            this.Text = this.lblTitle.Text = Title;
            this.lblDesc.Text = Desc;

            isListSelect = m_isListSelect;
            ifListHeight = mifListHeight;

            Source = m_Source;
            names = Enum.GetNames(Source.GetType());
            values = Enum.GetValues(Source.GetType());
            this.TargetOnlyEnum = m_TargetOnlyEnum;

            int FindDefaultSelected = -1;

            for (int i = 0; i < names.Length; i++)
            {
                // Each member is turned into an int so it can be tested against the filter and the
                // default value.
                int m_value = ExtensionObject.ToInteger(values.GetValue(i));
                if (this.TargetOnlyEnum != null)
                {
                    if (!iasm.Identify.isExistInArray(this.TargetOnlyEnum,m_value)) { continue; }
                }

                sydetro.Type.CCBoxStringItem q = new sydetro.Type.CCBoxStringItem(names[i], m_value);

                if (isListSelect)
                {
                    this.listSelect.Items.Add(q);
                }
                else
                {
                    this.cmbSelect.Items.Add(q);
                }

                // The default is stored as a position in the control, because filtered members are
                // skipped. Example: values 0..3, filter {1,3}, default 3 → items [1,3]; Count is 2
                // after adding 3, so the index is 1.
                if (m_DefaultSelected == m_value) FindDefaultSelected = (isListSelect ? this.listSelect.Items.Count : this.cmbSelect.Items.Count) - 1;
            }

            // If no listed member matches the default, the first listed item is chosen; with an
            // empty filtered list, nothing is selected.
            if (FindDefaultSelected < 0) FindDefaultSelected = 0;

            if (isListSelect)
            {
                // Setting SelectedIndex on an empty ListBox throws, hence the count check.
                if (this.listSelect.Items.Count > 0) this.listSelect.SelectedIndex = FindDefaultSelected;
            }
            else
            {
                if (this.cmbSelect.Items.Count > 0) this.cmbSelect.SelectedIndex = FindDefaultSelected;
            }

            // An optional caller image replaces the header background set by the designer.
            if (TitleBg != null) this.PanHeader.BackgroundImage = TitleBg;

            // Runs after the items are added and isListSelect is set, because MakeScreen reads
            // that flag to pick the control and the height.
            MakeScreen();

            // Button captions come from the resource lookup, with the Korean text as fallback.
            this.btnClose.Text = iasm.Module.GetIasmResource("__IAS_0054", "닫기(&C)");
            this.btnOK.Text = iasm.Module.GetIasmResource("__IAS_0055", "확인(&O)");            
        }

        /// <summary>
        /// Builds items from a NameValueCollection, using each key as the name and its value as the
        /// value; Get(i) joins several values for one key with commas. m_DefaultSelected is used
        /// only in drop-down mode.
        /// </summary>
        public FrmSelect(string Title, string Desc, System.Collections.Specialized.NameValueCollection nvDatas, int m_DefaultSelected = -1, Image TitleBg = null, 
            bool DoSortFlag = false, bool m_isListSelect = false, int mifListHeight = 300)
        {
            InitializeComponent();

            iasm.Project.NormalizeForm(this.PanHeader, this.picIcon, this.lblTitle, this.lblDesc, null, this.PanBottom, "", "",
                System.Windows.Forms.HorizontalAlignment.Left, 3, false, true, true);

            this.Text = this.lblTitle.Text = Title;
            this.lblDesc.Text = Desc;
            
            isListSelect = m_isListSelect;
            ifListHeight = mifListHeight;

            if (isListSelect)
            {
                for (int i = 0; i < nvDatas.Count; i++)
                {
                    this.listSelect.Items.Add(new sydetro.Type.CCBoxStringItem(nvDatas.GetKey(i), nvDatas.Get(i)));
                }
                // In list mode the default is ignored and the first item is selected.
                if (this.listSelect.Items.Count > 0 && this.listSelect.SelectedIndex < 0) this.listSelect.SelectedIndex = 0;
            }
            else
            {
                // SetData receives the default; if it leaves nothing selected, the first item is
                // chosen.
                ExtensionComboBox.SetData(this.cmbSelect, nvDatas, m_DefaultSelected);
                if (this.cmbSelect.Items.Count > 0 && this.cmbSelect.SelectedIndex < 0) this.cmbSelect.SelectedIndex = 0;
            }

            if (TitleBg != null) this.PanHeader.BackgroundImage = TitleBg;

            MakeScreen();

            this.btnClose.Text = iasm.Module.GetIasmResource("__IAS_0054", "닫기(&C)");
            this.btnOK.Text = iasm.Module.GetIasmResource("__IAS_0055", "확인(&O)");
        }

        /// <summary>
        /// Builds items from a NameValue list and selects by position.
        /// </summary>
        public FrmSelect(string Title, string Desc, List<sydetro.Type.NameValue> nvDatas, int m_DefaultSelectedIndex = -1, Image TitleBg = null, 
            bool DoSortFlag = false, bool m_isListSelect = false, int mifListHeight = 300)
        {
            // A negative index is clamped to 0 before use.
            if (m_DefaultSelectedIndex < 0) m_DefaultSelectedIndex = 0;

            InitializeComponent();

            iasm.Project.NormalizeForm(this.PanHeader, this.picIcon, this.lblTitle, this.lblDesc, null, this.PanBottom, "", "",
                System.Windows.Forms.HorizontalAlignment.Left, 3, false, true, true);

            this.Text = this.lblTitle.Text = Title;
            this.lblDesc.Text = Desc;

            isListSelect = m_isListSelect;
            ifListHeight = mifListHeight;

            int startIndex = 0;

            if (isListSelect)
            {
                for (int i = 0; i < nvDatas.Count; i++)
                {
                    this.listSelect.Items.Add(new sydetro.Type.CCBoxStringItem(nvDatas[i].Name, nvDatas[i].Value));
                    // startIndex takes m_DefaultSelectedIndex only when the loop reaches it; e.g.
                    // 5 items and index 2 select the third item.
                    if (i == m_DefaultSelectedIndex) startIndex = i;
                }
                // An index beyond the list leaves startIndex at 0, so the first item is selected.
                if (this.listSelect.Items.Count > startIndex) this.listSelect.SelectedIndex = startIndex;
            }
            else
            {
                // Selection in drop-down mode is left to SetData; no first-item fallback follows
                // here.
                ExtensionComboBox.SetData(this.cmbSelect, nvDatas, m_DefaultSelectedIndex, true);
            }

            if (TitleBg != null) this.PanHeader.BackgroundImage = TitleBg;

            MakeScreen();

            this.btnClose.Text = iasm.Module.GetIasmResource("__IAS_0054", "닫기(&C)");
            this.btnOK.Text = iasm.Module.GetIasmResource("__IAS_0055", "확인(&O)");
        }

        /// <summary>
        /// Builds items from a NameValue list and selects the item whose Value, not Name, equals
        /// m_DefaultText after trimming and lower-casing.
        /// </summary>
        public FrmSelect(string Title, string Desc, List<sydetro.Type.NameValue> nvDatas, string m_DefaultText="", Image TitleBg = null, 
            bool DoSortFlag = false, bool m_isListSelect = false, int mifListHeight = 300)
        {
            InitializeComponent();

            iasm.Project.NormalizeForm(this.PanHeader, this.picIcon, this.lblTitle, this.lblDesc, null, this.PanBottom, "", "",
                System.Windows.Forms.HorizontalAlignment.Left, 3, false, true, true);

            this.Text = this.lblTitle.Text = Title;
            this.lblDesc.Text = Desc;

            isListSelect = m_isListSelect;
            ifListHeight = mifListHeight;

            if (isListSelect)
            {
                int SelectedIndex = 0;

                for (int i = 0; i < nvDatas.Count; i++)
                {
                    this.listSelect.Items.Add(new sydetro.Type.CCBoxStringItem(nvDatas[i].Name, nvDatas[i].Value));
                    // Every match overwrites SelectedIndex, so with duplicates the last match
                    // wins; with none it stays 0.
                    if (ExtensionString.ToTrimLower(nvDatas[i].Value) == ExtensionString.ToTrimLower(m_DefaultText)) SelectedIndex = i;
                }
                if (this.listSelect.Items.Count > SelectedIndex && this.listSelect.SelectedIndex < 0) this.listSelect.SelectedIndex = SelectedIndex;
            }
            else
            {
                ExtensionComboBox.SetData(this.cmbSelect, nvDatas, m_DefaultText, true);
                if (this.cmbSelect.Items.Count > 0 && this.cmbSelect.SelectedIndex < 0) this.cmbSelect.SelectedIndex = 0;
            }

            if (TitleBg != null) this.PanHeader.BackgroundImage = TitleBg;

            MakeScreen();

            this.btnClose.Text = iasm.Module.GetIasmResource("__IAS_0054", "닫기(&C)");
            this.btnOK.Text = iasm.Module.GetIasmResource("__IAS_0055", "확인(&O)");
        }

        /// <summary>
        /// Each string serves as both name and value. The default is matched case-insensitively
        /// after trimming.
        /// </summary>
        public FrmSelect(string Title, string Desc, string[] strDatas, string m_DefaultSelected = "", Image TitleBg = null,
            bool DoSortFlag = false, bool m_isListSelect = false, int mifListHeight = 300)
        {
            InitializeComponent();

            iasm.Project.NormalizeForm(this.PanHeader, this.picIcon, this.lblTitle, this.lblDesc, null, this.PanBottom, "", "",
                System.Windows.Forms.HorizontalAlignment.Left, 3, false, true, true);

            this.Text = this.lblTitle.Text = Title;
            this.lblDesc.Text = Desc;
            
            isListSelect = m_isListSelect;
            ifListHeight = mifListHeight;

            int SelectedIndex = 0;

            for (int i=0;i<strDatas.Length;i++)
            {
                if (isListSelect)
                {
                    this.listSelect.Items.Add(new sydetro.Type.CCBoxStringItem(strDatas[i], strDatas[i]));
                }
                else
                {
                    ExtensionComboBox.Add(this.cmbSelect, strDatas[i], strDatas[i]);
                }
                // The last matching position wins. This position in strDatas is then used directly
                // as the control index.
                if (ExtensionString.ToTrimLower(strDatas[i]) == ExtensionString.ToTrimLower(m_DefaultSelected)) SelectedIndex = i;
            }

            if (isListSelect)
            {
                if (this.listSelect.Items.Count > 0)
                {
                    this.listSelect.SelectedIndex = SelectedIndex;
                }
            }
            else
            {
                if (this.cmbSelect.Items.Count > 0)
                {
                    this.cmbSelect.SelectedIndex = SelectedIndex;
                }
            }

            if (TitleBg != null) this.PanHeader.BackgroundImage = TitleBg;

            MakeScreen();

            this.btnClose.Text = iasm.Module.GetIasmResource("__IAS_0054", "닫기(&C)");
            this.btnOK.Text = iasm.Module.GetIasmResource("__IAS_0055", "확인(&O)");
        }
        
        /// <summary>
        /// Shows only the active control and sets the window height. List mode adds 50 pixels to
        /// the header, bottom and list heights: e.g. 70 + 50 + 300 + 50 = 470. Drop-down mode uses
        /// a fixed 230.
        /// </summary>
        public void MakeScreen()
        {
            if (isListSelect)
            {
                this.cmbSelect.Visible = false;
                this.listSelect.Visible = true;
                this.listSelect.Height = ifListHeight;
                this.Height = this.PanHeader.Height + this.PanBottom.Height + this.listSelect.Height + 50;
            }
            else
            {
                this.cmbSelect.Visible = true;
                this.listSelect.Visible = false;
                this.Height = 230;
            } 

        }

        /// <summary>
        /// Runs the resize layout once so the list width and the close button fit the first client
        /// size.
        /// </summary>
        private void FrmSelect_Load(object sender, EventArgs e)
        {
            FrmSelect_Resize(null, null);
        }

        /// <summary>
        /// Focuses the active control so arrows and Enter work without a click.
        /// </summary>
        private void FrmSelect_Shown(object sender, EventArgs e)
        {
            if (this.isListSelect)
            {
                this.listSelect.Focus();
            }
            else
            {
                this.cmbSelect.Focus();
            }
        }

        /// <summary>
        /// Stores the result for the caller and closes with OK. Enum mode records the integer
        /// value; other modes record the value string and the display text.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.isListSelect)
            {
                // With no list selection OK does nothing and the dialog stays open.
                if (this.listSelect.SelectedItem == null) return;
                this.SelectedIndex = this.listSelect.SelectedIndex;
                if (Source != null)
                {
                    // The item's Value is parsed back into the enum member's integer.
                    this.SelectedValue = ExtensionString.ToInteger(((sydetro.Type.CCBoxStringItem)this.listSelect.SelectedItem).Value);
                }
                else
                {
                    this.SelectedString = ((sydetro.Type.CCBoxStringItem)this.listSelect.SelectedItem).Value;
                    this.SelectedText = ((sydetro.Type.CCBoxStringItem)this.listSelect.SelectedItem).Name;
                }
            }
            else
            {
                // The index is recorded before the enum-mode null check below.
                this.SelectedIndex = this.cmbSelect.SelectedIndex;
                if (Source != null)
                {
                    // As in the list branch, with nothing selected OK does nothing.
                    if (this.cmbSelect.SelectedItem == null) return;
                    this.SelectedValue = ExtensionString.ToInteger(((sydetro.Type.CCBoxStringItem)this.cmbSelect.SelectedItem).Value);
                }
                else
                {
                    // The value comes from SetData's storage through GetData, and the display text
                    // from the control's Text.
                    this.SelectedString = ExtensionComboBox.GetData(this.cmbSelect);
                    this.SelectedText = this.cmbSelect.Text;
                }
            }
            // Setting DialogResult before Close makes ShowDialog return OK.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The designer gives btnClose DialogResult.Cancel, so closing here returns Cancel.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Enter triggers the same acceptance as OK.
        /// </summary>
        private void txtInput_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnOK_Click(null, null);
            }
        }

        /// <summary>
        /// A double-click with a selected item accepts it, just as OK does.
        /// </summary>
        private void listSelect_DoubleClick(object sender, EventArgs e)
        {
            if (this.listSelect.SelectedItem != null)
            {
                btnOK_Click(null, null);
            }
        }

        /// <summary>
        /// KeyData includes modifier keys, so only a plain Enter accepts; Shift+Enter does not.
        /// </summary>
        private void listSelect_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (this.listSelect.SelectedItem != null)
                {
                    btnOK_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Stretches the list to the client width, keeping its left margin on both sides, and
        /// right-aligns the close button with that margin. Example: client 400, list Left 12 →
        /// width 376; button width 80 → Left 308.
        /// </summary>
        private void FrmSelect_Resize(object sender, EventArgs e)
        {
            Rectangle m_Screen = this.ClientRectangle;
            this.listSelect.Width = m_Screen.Width - this.listSelect.Left * 2;
            this.btnClose.Left = m_Screen.Width - this.btnClose.Width - this.listSelect.Left;
        }
    }
}
