/*
 * A form for entering or editing a user account: id, name, password, position, affiliation, email,
 * phone and an optional level. The constructor chooses the mode. A non-null row fills the fields,
 * locks the id and skips the duplicate check. A null row starts an empty sign-up. duplicateisOK is
 * shared by the constructor, the duplicate button and the id text handler, and CheckValid turns it
 * and the required fields into the join button's enabled state. The join click checks the fields
 * in order and sets DialogResult to OK only when id, duplicate state, password and name all pass.
 */
using sydetro.Type;
using sydetro.Win.Tool.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace sydetro.Base.Forms
{
    public partial class FrmSimpleMemer : Form
    {
        /// <summary>
        /// Optional callback that returns true when the given id is already taken; null means no
        /// duplicate check is needed.
        /// </summary>
        Func<string, bool> DuplicateCheck = null;
        DataRow PrevData = null;

        /// <summary>
        /// Gate for the join button: true once an id passes the check, or from the start when there
        /// is no check or the form is in edit mode.
        /// </summary>
        bool duplicateisOK = false;
        /// <summary>
        /// The last id that passed the duplicate check; typing any other text clears duplicateisOK.
        /// </summary>
        string checkedId = null;
        bool CanChangeLevel = false;

        public FrmSimpleMemer(Func<string,bool> m_DuplicateCheck,DataRow m_PrevData,bool m_CanChangeLevel)
        {
            CanChangeLevel = m_CanChangeLevel;
            DuplicateCheck = m_DuplicateCheck;
            PrevData = m_PrevData;
            InitializeComponent();
            if (DuplicateCheck != null)
            {
                btnDuplicate.Visible = true;
            }
            else
            {
                duplicateisOK = true;
                btnDuplicate.Visible = false;
            }
            Level.Visible = CanChangeLevel;
            // The level list offers two entries with the values "1" and "2".
            var leveldata = new List<NameValue>() { new NameValue("사용자(User)", "1"), new NameValue("일반관리자", "2") };
            Level.ListData = leveldata;

            if(PrevData != null)
            {
                txtUserid.Enabled = false;
                txtUserid.Text = PrevData["Userid"].ToTrim();
                txtUserName.Text = PrevData["UserName"].ToTrim();
                txtUserPassword.Text = PrevData["UserPassword"].ToTrim();
                txtPosition.Text = PrevData["Position"].ToTrim();
                txtBelong.Text = PrevData["Belong"].ToTrim();
                txtEmail.Text = PrevData["Email"].ToTrim();
                txtHP.Text = PrevData["HP"].ToTrim();
                // Indexing a column the row lacks throws, so a row with no Level column hides the
                // selector instead of failing the constructor.
                try { 
                Level.Text = PrevData["Level"].ToTrim(); }
                catch { Level.Visible = false; }
                duplicateisOK = true;
                btnDuplicate.Visible = false;

                btnJoin.Text = "수정";
            }
            else
            {
                btnJoin.Text = "가입";
            }
            // Sets the starting button states, so an empty sign-up opens with join disabled.
            CheckValid();
        }

        private void FrmSimpleMemer_Load(object sender, EventArgs e)
        {

        }

        private void FrmSimpleMemer_Resize(object sender, EventArgs e)
        {

        }

        private void FrmSimpleMemer_Shown(object sender, EventArgs e)
        {
            txtUserid.DoFocus();
        }

        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            if (DuplicateCheck == null) return;
            var newid = txtUserid.Text;
            if (DuplicateCheck(newid))
            {
                MessageBox.Show($"{newid} 아이디가 중복되었습니다.", "중복", MessageBoxButtons.OK, MessageBoxIcon.Error);
                duplicateisOK = false;
            }
            else
            {
                MessageBox.Show($"{newid} 아이디가 사용 가능합니다.", "가능", MessageBoxButtons.OK, MessageBoxIcon.Information);
                duplicateisOK = true;
                checkedId = newid;
            }
            CheckValid();
        }

        private void txtUserid_TextChange(object sender, EventArgs e)
        {
            // This only ever clears the flag. For example, after "abc" passes, typing "abcd"
            // clears it, and erasing back to "abc" leaves it false, so the check must run again.
            if (PrevData == null && DuplicateCheck != null && txtUserid.Text != checkedId)
                duplicateisOK = false;
            CheckValid();
        }

        void CheckValid()
        {
            var id = txtUserid.Text;
            // This tests the raw text, so an id of "  " enables the check button, while the
            // trimmed test below keeps join disabled.
            btnDuplicate.Enabled = id != "";
            bool enable = false; ;
            if (!duplicateisOK)
            {
                enable = false;
            }
            else
            {
                // Name is not required here, so join can be enabled with an empty name, and the
                // click handler then reports the missing name.
                enable = txtUserid.Text.ToTrim() != "" && txtUserPassword.Text.ToTrim() != "";
            }
            btnJoin.Enabled = enable;
        }

        private void btnJoin_Click(object sender, EventArgs e)
        {
            if (txtUserid.Text.ToTrim() == "")
            {
                MessageBox.Show("아이디를 입력 하시기 바랍니다.", "미입력", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Without a callback there is nothing to check, so only the field checks below
                // apply.
                if (DuplicateCheck != null)
                {
                    if (!duplicateisOK)
                    {
                        MessageBox.Show("중복검사를 수행하시기 바랍니다.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // The checks run in order, so only the first missing field is reported per click.
                if (txtUserPassword.Text.ToTrim() == "")
                {
                    MessageBox.Show("암호를 입력 하시기 바랍니다.", "미입력", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (txtUserName.Text.ToTrim() == "")
                {
                    MessageBox.Show("이름을 입력 하시기 바랍니다.", "미입력", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                    DialogResult = DialogResult.OK;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult to OK.
            this.Close();
        }
    }
}
