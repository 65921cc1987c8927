/*
 * Builds a row of check boxes from a list of display/value pairs and reads or sets which of them
 * are checked. AddTransData appends a pair to TransData and then MakeCheckBox creates and lays out
 * the boxes. Each box keeps its own pair in Tag as display, Var.spField, value. Every reader and
 * writer below re-splits that Tag, and skips a box whose Tag yields fewer than two parts. SetData
 * and GetData exchange values joined by Var.spField, while GetDisplayData returns the display
 * texts.
 */
using System;
using System.Windows.Forms;
using Microsoft.CSharp;
using System.CodeDom;
using sydetro;
using sydetro.Type;

namespace sydetro.Win.Tool.UI
{
    /// <summary>
    /// Check Box 여러개를 DIV로 만들수 있도록 함
    /// </summary>
    public partial class CheckBoxList : PanelD
    {
        /// <summary>
        /// 컨트롤 간의 간격
        /// </summary>
        public int Margin = 5;
        /// <summary>
        /// 즉시결재 처리요구 (체크1), 해당부서 확인 (체크1) -SPLIT-1~2~3
        /// Title~Data
        /// </summary>
        public string TransData = "";
        /// <summary>
        /// 오른쪽 컨트롤 테두리
        /// </summary>
        public int AutoWidth = 0;

        /// <summary>
        /// Only the designer setup runs here, so the control starts empty until pairs are added
        /// through AddTransData.
        /// </summary>
        public CheckBoxList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 현재의 Text값을 읽어온다
        /// </summary>
        /// <returns></returns>
        public string[] GetAllDisplay()
        {
            // The result array is sized by counting CheckBox children first, and is then filled in
            // control order with the display part of each Tag.
            int Count = 0;
            foreach (Control ctl in this.Controls) if (ctl.GetType() == typeof(CheckBox)) Count++;
            int CurIndex = 0;
            string[] ret = new string[Count];
            for (int idx = 0; idx < this.Controls.Count; idx++)
            {
                Control ctl = this.Controls[idx];
                if (ctl.GetType() == typeof(CheckBox))
                {
                    CheckBox C = (CheckBox)ctl;
                    string s = (string)C.Tag;
                    string[] Ds = sydetro.ExtensionString.Split(s, Var.spField);
                    if (Ds.Length < 2) continue;

                    ret[CurIndex++] = Ds[0];
                }
            } //for
            return ret;
        }
        /// <summary>
        /// 현재 Text값을 새로 지정
        /// </summary>
        /// <param name="newDisplay"></param>
        public void SetAllDisplay(string[] newDisplay)
        {
            // newDisplay is consumed in order, one entry per check box whose Tag splits into at
            // least two parts. Only the Tag changes, so the visible Text set in MakeCheckBox stays
            // as it was.
            int CurIndex = 0;
            for (int idx = 0; idx < this.Controls.Count; idx++)
            {
                Control ctl = this.Controls[idx];
                if (ctl.GetType() == typeof(CheckBox))
                {
                    CheckBox C = (CheckBox)ctl;
                    string s = (string)C.Tag;
                    string[] Ds = sydetro.ExtensionString.Split(s, Var.spField);
                    if (Ds.Length < 2) continue;

                    // The value part is kept, so GetData and SetData still match on the same value
                    // after the display text is renamed.
                    C.Tag = newDisplay[CurIndex++] + Var.spField + Ds[1];
                }
            } //for
        
        }
        /// <summary>
        /// Data 필드 아래 감싸지는 입력된 값들을 현재의 분류필드 순서대로 체크표시
        /// </summary>
        /// <param name="newData"></param>
        public void SetData(string newData)
        {
            // A box is checked when its display or its value matches any entry of newData. Every
            // other box is unchecked, so a call fully replaces the previous selection.
            string[] A = sydetro.ExtensionString.Split(newData, Var.spField);
            for (int idx = 0; idx < this.Controls.Count; idx++)
            {
                Control ctl = this.Controls[idx];
                if (ctl.GetType() == typeof(CheckBox))
                {
                    CheckBox C = (CheckBox)ctl;
                    try
                    {
                        string s = (string)C.Tag;
                        string[] Ds = sydetro.ExtensionString.Split(s, Var.spField);
                        if (Ds.Length < 2) continue;

                        if (HaveData(A, Ds[0]) || HaveData(A, Ds[1]))
                        {
                            C.Checked = true;
                        }
                        else
                        {
                            C.Checked = false;
                        }
                    }
                    catch
                    {
                        // A Tag that is not a string or cannot be split leaves the box unchecked
                        // instead of stopping the loop.
                        C.Checked = false;
                    }
                }
            } //for

        }
        /// <summary>
        /// Both sides go through ToTrimLower before comparing, and empty entries are skipped. An
        /// empty source, or one with only empty entries, gives false.
        /// </summary>
        bool HaveData(string[] source,string curValue)
        {
            bool ret = false;
            curValue = sydetro.ExtensionString.ToTrimLower(curValue);
            for (int i = 0; i < source.Length; i++)
            {
                string d = sydetro.ExtensionString.ToTrimLower(source[i]);
                if (d == "") continue;
                if (d == curValue)
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// 체크된 항목의 값만
        /// </summary>
        /// <returns></returns>
        public string GetData()
        {
            // Each checked value is followed by Var.spField, including the last one. For example,
            // with checked values "A" and "C" the result is "A", separator, "C", separator, and
            // with nothing checked it is "".
            string Data = "";
            for (int idx = 0; idx < this.Controls.Count; idx++)
            {
                Control ctl = this.Controls[idx];
                try
                {
                    // The cast throws for a child that is not a CheckBox, and the empty catch then
                    // skips that child.
                    CheckBox C = (CheckBox)ctl;
                    string s = (string)C.Tag;
                    string[] Ds = sydetro.ExtensionString.Split(s, Var.spField);
                    if (Ds.Length < 2) continue;

                    if(C.Checked) Data += Ds[1] + Var.spField;
                }
                catch { }
            } //for
            return Data;
        }
        /// <summary>
        /// 선택된 표시언어들
        /// </summary>
        /// <returns></returns>
        public string GetDisplayData(string AddRight = " , ")
        {
            string ret = "";
            for (int idx = 0; idx < this.Controls.Count; idx++)
            {
                Control ctl = this.Controls[idx];
                try
                {
                    CheckBox C = (CheckBox)ctl;
                    string s = (string)C.Tag;
                    string[] Ds = sydetro.ExtensionString.Split(s, Var.spField);
                    if (Ds.Length < 2) continue;

                    // AddRight is appended after every checked display text, so the final one is
                    // passed to RemoveRight with the same separator.
                    if (C.Checked) ret += Ds[0] + AddRight;
                }
                catch { }
            } //for
            return ExtensionString.RemoveRight(ret, AddRight);
        }

        private void CheckBoxList_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Display,값의 조합입력
        /// </summary>
        /// <param name="disp"></param>
        /// <param name="value"></param>
        public void AddTransData(string disp, string value)
        {
            // The display text is shown only once MakeCheckBox has rebuilt the boxes from the
            // updated TransData.
            TransData = AddTransData(TransData, disp, value);
            MakeCheckBox();
        }
        private string AddTransData(string Data, string disp, string value)
        {
            // The field separator is removed from the value so that the value cannot split its own
            // record. Duplicate detection compares values after trimming and ignoring case.
            value = value.Replace(Var.spField, "");
            string lowValue = sydetro.ExtensionString.ToTrimLower(value);

            if (Data != "")
            {
                string exType = "";
                bool val = false;
                string[] ss = sydetro.ExtensionString.Split(Data, Var.spRecord);
                foreach (string s in ss)
                {
                    if (s == "") continue;
                    string[] Ds = sydetro.ExtensionString.Split(s, Var.spField);
                    if (Ds.Length < 2) continue;

                    if (lowValue == sydetro.ExtensionString.ToTrimLower(Ds[1]))
                    {
                        // Adding the same pair again leaves Data unchanged without a message,
                        // while the same value under a different display is rejected with an error
                        // box.
                        if (disp == Ds[0])
                        {
                            return Data;
                        }

                        exType = Ds[0];
                        val = true;
                        break;
                    }
                }
                if (val)
                {
                    MessageBox.Show("CheckBox List의 아이템은 중복된 데이타를 추가할수 없습니다.\r\n이미 " + value + "값이 '" + exType + "' 이름으로 추가되어 있습니다", "중복데이타", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return Data;
                }
            }

            // Records are joined with Var.spRecord. For example, adding ("Yes","1") to empty data
            // gives Yes, spField, 1, and then adding ("No","2") appends spRecord, No, spField, 2.
            System.IO.StringWriter SW = new System.IO.StringWriter();
            SW.Write(Data);
            if (Data != "") SW.Write(Var.spRecord);
            SW.Write(disp);
            SW.Write(Var.spField);
            SW.Write(value);
            return SW.ToString();
        }
        /// <summary>
        /// TransData를 읽어서 채크박스 배치
        /// </summary>
        void MakeCheckBox()
        {
            string[] S = sydetro.ExtensionString.Split(TransData, Var.spRecord);
            int curX = Margin;
            for (int idx = 0; idx < S.Length; idx++)
            {
                string s = S[idx];
                if (s == "") continue;
                string[] Ds = sydetro.ExtensionString.Split(s, Var.spField);
                if (Ds.Length < 2) continue;

                // The name uses the index in the split array, so empty or malformed records still
                // use up an index. An existing box with that name is reused without updating its
                // Text or Tag.
                string CtlName = "Chk" + idx.ToString();
                Control c = sydetro.talroRo.Forms.FindControl(this, CtlName, false);
                CheckBox cb = null;
                if (c != null) cb = (CheckBox)c;
                if (cb == null)
                {
                    cb = new CheckBox();
                    cb.Name = CtlName;
                    cb.AutoSize = true;
                    cb.Text = Ds[0];
                    cb.Tag = s;
                    this.Controls.Add(cb);
                }
                // Boxes are centered vertically and placed left to right with Margin between them.
                // With Margin 5 and widths 40 and 50, the Left values are 5 and 50, and curX ends
                // at 105.
                cb.Top = (Height - cb.Height) / 2;
                cb.Left = curX;
                curX += cb.Width + Margin;
                // AutoWidth only grows, to the right edge of the last box plus Margin. It is never
                // reduced here.
                if (curX > AutoWidth) AutoWidth = curX ;
            } //for
            
        }

    }
}
