/*
 * Shows one button per supplied data item and closes with the clicked item as the result. The
 * constructor stores the list and requested sizes, Load builds every button, and each Resize
 * reflows them into rows and resizes the form to fit. A click reads the item back from the
 * button's Tag into SelectedData and SelectedValue, then sets DialogResult to OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using sydetro.Type;
using sydetro.Win.Tool.UI;

namespace sydetro.Win.Forms {
    public partial class FrmSelectButton : Form {
        int ColumnCount = 6;
        int MaxHeight = 800;
        List<NameValueBitmapDesc> Data = null;
        List<ButtonEx> Buttons = null;
        int ButtonWidth = 0;
        public int SPACE = 10;
        public int ButtonHeight = 60;
        public NameValueBitmapDesc SelectedData = null;
        public string SelectedValue = "";
        int frmWidth = 500;

        /// <summary>
        /// m_ButtonWidth of 0 makes each button size itself to its text; any other value gives
        /// every button that width.
        /// </summary>
        public FrmSelectButton(List<NameValueBitmapDesc> m_Data, int _frmWidth = 600, int m_ButtonWidth = 0) {
            this.Data = m_Data;
            this.ButtonWidth = m_ButtonWidth;
            frmWidth = _frmWidth;
            Buttons = new List<ButtonEx>();
            InitializeComponent();
            // Setting Width here raises Resize, but AlignButton ignores it until LoadComplete is
            // set.
            this.Width = frmWidth;
        }

        /// <summary>
        /// Set only once Load has built all buttons, so earlier Resize events do not lay out a
        /// partial list.
        /// </summary>
        bool LoadComplete = false;
        private void FrmSelectButton_Load(object sender, EventArgs e) {
            Graphics g = CreateGraphics();
            for(int i = 0; i < Data.Count; i++) {
                ButtonEx btn = MakeButton(g, Data[i]);
                Buttons.Add(btn);
            }
            LoadComplete = true;
            FrmSelectButton_Resize(null, null);
            iasm.Forms.CenterScreen(this);

        }

        private void FrmSelectButton_Shown(object sender, EventArgs e) {
        }

        private void FrmSelectButton_Resize(object sender, EventArgs e) {
            AlignButton();
        }

        /// <summary>
        /// Counter for unique button names; it keeps counting across every MakeButton call on this
        /// form.
        /// </summary>
        int no = 1;
        public ButtonEx MakeButton(Graphics g, NameValueBitmapDesc cur) {
            ButtonEx btn = new ButtonEx();
            btn.BackgroundImage = Properties.Resources.btn_backlongwidth;
            btn.ButtonImage = cur.Bitmap;
            btn.FlatStyle = FlatStyle.Popup;
            btn.ImageAlign = ContentAlignment.MiddleLeft;
            btn.ImeMode = ImeMode.NoControl;
            btn.ImgWidth = 32;
            btn.LeftSpace = 0;
            btn.Location = new Point(0, 0);
            btn.Name = "btn" + no++;
            btn.Text = cur.Name;
            btn.Font = this.Font;
            SizeF s = g.MeasureString(btn.Text, btn.Font);
            if (ButtonWidth == 0) {
                // For example, text measuring 120 pixels gives a 180 by 60 button with the default
                // ButtonHeight.
                btn.Size = new System.Drawing.Size(60 + (int)s.Width, ButtonHeight);
            } else {
                btn.Size = new System.Drawing.Size(ButtonWidth, ButtonHeight);
            }
            btn.TabIndex = 0;
            btn.TextAlign = ContentAlignment.MiddleRight;
            btn.TopSpace = 0;
            btn.UseVisualStyleBackColor = true;
            // btn_Click reads this item back to produce the dialog result.
            btn.Tag = cur;
            btn.Click += btn_Click;
            toolTip1.SetToolTip(btn, cur.Desc);
            PanMain.Controls.Add(btn);
            return btn;
        }

        private void btn_Click(object sender, EventArgs e) {
            ButtonEx btn = (ButtonEx)sender;
            NameValueBitmapDesc desc = (NameValueBitmapDesc)btn.Tag;
            SelectedData = desc;
            SelectedValue = desc.Value;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Setting Width and Height below raises Resize again; this flag stops that nested call
        /// from running a second layout.
        /// </summary>
        bool isAligning = false;
        private void AlignButton() {
            if(isAligning) return;
            if(LoadComplete == false) return;
            isAligning = true;
            Rectangle rt = PanMain.ClientRectangle;
            int l = SPACE;
            int t = SPACE;
            int newColumnCount = 0;
            int cursize = frmWidth;
            for (int i = 0; i < Buttons.Count; i++) {
                ButtonEx btn = Buttons[i];
                NameValueBitmapDesc desc = (NameValueBitmapDesc)btn.Tag;
                // Wraps to a new row once the next left edge passes the form's current width. With
                // SPACE 10, 200-pixel buttons and a 600-pixel form, lefts run 10, 220, 430, then
                // 640 > 600, so the fourth button starts the next row at 10.
                if(l > this.Width) {
                    // Widens the form only for a row that triggered a wrap; in the example above,
                    // cursize becomes 640 and the form width 660.
                    cursize = Math.Max(cursize, l);
                    newColumnCount = 1;
                    l = SPACE;
                    t += ButtonHeight + SPACE;
                }
                btn.Location = new Point(l, t);
                newColumnCount++;
                l += btn.Width + SPACE;
            }
            this.Width = cursize + 20;
            // t is the top of the last row, so adding one ButtonHeight and SPACE covers that row;
            // the label height and 40 pixels are added on top.
            this.Height = lblDesc.Height + t + ButtonHeight + SPACE + 40;
            isAligning = false;
        }

    }
}
