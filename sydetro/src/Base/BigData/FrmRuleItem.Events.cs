/*
 * Lets the user add or edit one RuleEngineItem. The constructor loads the item into the boxes, or
 * starts a new one when given null. The operator choice decides whether the end value is shown,
 * how wide the form is and how the values are typed. OK writes the boxes back into the public item
 * and returns OK only if something changed or a new item is being added. For AnyOf and NotAnyOf,
 * values are stored one per line but edited as a single "||"-joined line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using sydetro.Type;
using sydetro.Win.Tool.UI;


namespace sydetro.Base.BigData
{
    public partial class FrmRuleItem : Form
    {
        /// <summary>
        /// The item being edited. In add mode the constructor swaps null for a new RuleEngineItem,
        /// so after OK the caller reads the result here.
        /// </summary>
        public RuleEngineItem item = null;

        /// <summary>
        /// _KeyDatas fills the item-key list, and _SearchWinKey is passed on to the key selection
        /// window.
        /// </summary>
        public FrmRuleItem(RuleEngineItem _item, List<NameValue> _KeyDatas, string _SearchWinKey)
        {
            item = _item;
            KeyDatas = _KeyDatas;
            SearchWinKey = _SearchWinKey;

            // Runs before any control below is touched.
            InitializeComponent();

            btnItemSelect.Visible = true;
            ItemKey.ListData = KeyDatas;
            if(ItemKey.cmbControl != null)
                ItemKey.cmbControl.DropDownWidth = 400;

            // Each CalculateOperation value becomes one entry labelled by ToText(false) with its
            // integer value. Operator.Text therefore holds that integer, which is why it is set
            // and read back through int casts.
            List<NameValue> operList = new List<NameValue>();
            Array Oper = Enum.GetValues(typeof(CalculateOperation));
            for(int i = 0; i < Oper.Count(); i++)
            {
                Int32 iVal = (Int32)Oper.GetValue(i);
                CalculateOperation op = (CalculateOperation)iVal;
                operList.Add(new NameValue(op.ToText(false), iVal));
            }
            Operator.ListData = operList;

            // A null item means add mode; isAddMode lets OK return even when nothing was edited.
            if (item == null)
            {
                isAddMode = true;
                Text = "조건 추가";
                PanTitle.Text = "추가 정보 입력";
                item = new RuleEngineItem();
            }
            else
            {
                Text = "조건 수정";
                PanTitle.Text = "정보 수정";
                if (item.ItemDisplay.ToTrim() != "")
                    PanTitle.Text = "정보 수정(" + item.ItemDisplay + ")";
            }
            ItemKey.Text = item.ItemKey;
            Operator.Text = ((int)item.Operator).ToString();

            // Multi-value operators keep one value per line. CRLF is turned into LF before LF
            // becomes "||", so no stray carriage return is left behind. For example "A\r\nB" is
            // shown as "A||B".
            var flg = (item.Operator == CalculateOperation.AnyOf || item.Operator == CalculateOperation.NotAnyOf);
            if (flg)
            {
                Value.Text = item.Value.ReplaceEx("\r\n", "\n", false).ReplaceEx("\n", "||", false);
                ValueEnd.Text = item.ValueEnd.ReplaceEx("\r\n", "\n", false).ReplaceEx("\n", "||", false);
            }
            else
            {
                Value.Text = item.Value;
                ValueEnd.Text = item.ValueEnd;
            }
            // A DisplayName equal to "empty" is not copied into the box.
            if (item.DisplayName != "empty")
                DisplayName.Text = item.DisplayName;
        }

        private void FrmRuleItem_Load(object sender, EventArgs e)
        {
        }

        private void FrmRuleItem_Resize(object sender, EventArgs e)
        {
        }

        private void FrmRuleItem_Shown(object sender, EventArgs e)
        {
        }

        private void FrmRuleItem_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Between and NotBetween show the end value and widen the form to 1042, while other
        /// operators hide it and use 800. AnyOf and NotAnyOf switch both boxes to StringArray
        /// input.
        /// </summary>
        private void Operator_TextChange(object sender, EventArgs e)
        {
            CalculateOperation oper = (CalculateOperation)Operator.Text.ToInteger();
            bool betweenoper = oper == CalculateOperation.Between || oper == CalculateOperation.NotBetween;
            bool multioper = oper == CalculateOperation.AnyOf || oper == CalculateOperation.NotAnyOf;

            lblValueEnd.Visible = ValueEnd.Visible = betweenoper;

            if (betweenoper)
            {
                if (this.Width != 1042)
                    this.Width = 1042;
            }
            else
            {
                if (this.Width != 800)
                    this.Width = 800;
            }

            if (multioper)
            {
                if (Value.TextInputMode != InputMode.StringArray)
                    Value.TextInputMode = InputMode.StringArray;
                if (ValueEnd.TextInputMode != InputMode.StringArray)
                    ValueEnd.TextInputMode = InputMode.StringArray;
            }
            else
            {
                if (Value.TextInputMode != InputMode.Normal)
                    Value.TextInputMode = InputMode.Normal;
                if (ValueEnd.TextInputMode != InputMode.Normal)
                    ValueEnd.TextInputMode = InputMode.Normal;
            }

            Value.DoFocus();
        }

        private void btnItemSelect_Click(object sender, EventArgs e)
        {
            Form dlg = null;

            // 시스템별 선택상자 정보 전달
            BDSystemKeySelectWindow selWin = new BDSystemKeySelectWindow();
            // When a key is already set, it is handed over as the last selection.
            if (ItemKey.Text != "")
            {
                SortedList<string, KeySelectInfo> LastSelDatas = new SortedList<string, KeySelectInfo>();
                selWin.LastSelectedKey = LastSelDatas;
                LastSelDatas.Add(ItemKey.Text, new KeySelectInfo() { Key = ItemKey.Text, ColumnName = ItemKey.Text });
            }
            dlg = BD_DEFINE.BD_ShowSystemWindow(this, BD_SystemWindow.SelectKeyWin, SearchWinKey, selWin);

            // With no window returned, the key stays as it is.
            if (dlg == null)
                return;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                SortedList<string,KeySelectInfo> SelDatas = dlg.GetPropertyValue("SelectedKey") as SortedList<string, KeySelectInfo>;
                var key = "";
                // Only the first entry in key order is used. An empty selection clears the key to
                // "".
                if (SelDatas.Count > 0)
                    key = SelDatas.Values[0].Key;

                if(ItemKey.Text != key)
                    ItemKey.Text = key;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            bool bChanged = false;

            string key = ItemKey.Text;
            string display = ItemKey.Display;
            // ItemDisplay is refreshed only when the key itself changes.
            if (item.ItemKey != key)
            {
                item.ItemKey = key;
                item.ItemDisplay = display;
                bChanged = true;
            }

            CalculateOperation oper = (CalculateOperation)Operator.Text.ToInteger();
            if (item.Operator != oper)
            {
                item.Operator = oper;
                bChanged = true;
            }

            var flg = (oper == CalculateOperation.AnyOf || oper == CalculateOperation.NotAnyOf);

            string valuetemp = Value.Text;
            string valuetemp2 = ValueEnd.Text;
            // This reverses the constructor's joining, so "A||B" is stored as "A\r\nB".
            if (flg)
            {
                valuetemp = Value.Text.ReplaceEx("||", "\r\n", false);
                valuetemp2 = ValueEnd.Text.ReplaceEx("||", "\r\n", false);
            }

            // The stored value is trimmed before it is compared with the box text.
            if (item.Value.ToTrim() != valuetemp)
            {
                item.Value = valuetemp;
                bChanged = true;
            }

            if (item.ValueEnd.ToTrim() != valuetemp2)
            {
                item.ValueEnd = valuetemp2;
                bChanged = true;
            }

            if (item.DisplayName != DisplayName.Text)
            {
                item.DisplayName = DisplayName.Text;
                bChanged = true;
            }

            // Add mode returns OK even with no edits, so the new item still reaches the caller. An
            // unchanged edit only closes the form.
            if (bChanged || isAddMode)
                DialogResult = DialogResult.OK;
            else
                Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
