/*
 * Edits a UserData record through bound text controls. Load gives each control the record's
 * current value and a handler that writes changes back, so Data is updated while the user types.
 * User ID and password accept only letters, digits, '-', '_' and characters above 127, and a
 * rejected change resets the control to the stored value. The SET_PROJECT_AUTH_ methods apply
 * reference-file layout to single controls, each ignoring a null entry and swallowing exceptions.
 * OK closes only when both user ID and password are non-empty.
 */
using sydetro;
using sydetro.Type;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ClientSolution
{
    /// <summary>
    /// FrmUserSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmUserSetting
    {
        #region variables
        public UserData Data;
        #endregion

        #region 초기화
        public FrmUserSetting()
        {
            InitializeComponent();
            // Turning off the input method makes these two boxes take keystrokes directly, without
            // IME composition.
            InputMethod.SetIsInputMethodEnabled(Password.Control_TextBox, false);
            InputMethod.SetIsInputMethodEnabled(UserID.Control_TextBox, false);
        }
        #endregion

        #region android help function
        /// <summary>
        /// Load passes this list object to RankList.ListData at that moment; if
        /// SET_PROJECT_AUTH_AUTHRANKS later replaces it through ref, the control keeps the earlier
        /// list, so that call must come before Load for its choices to show.
        /// </summary>
        List<NameValue> RankListDatas = COMMCODEINFO.GetCommCodeListNameValue(typeof(RankList));
        public void Load(UserData m_Data)
        {
            Data = m_Data;
            UserID.EventTextChanged = (e) =>
            {
                bool HaveData = false;
                foreach (var item in e.Text)
                {
                    // Rejects everything up to ',', then '.', '/', ':' to '@', '[' to '^', '`' and
                    // '{' to 127, leaving '-', digits, letters and '_'; characters above 127 are
                    // not tested. For example, "ab-1_C" is stored while "a.b" is refused.
                    if (item <= ',' ||
                        item >= '.' && item <= '/' ||
                        item >= ':' && item <= '@' ||
                        item >= '[' && item <= '^' || item == '`' ||
                        item >= '{' && item <= (char)127)
                    {
                        HaveData = true;
                        MessageBox.Show(sydetro.iasm.Module.GetAppResource("__SYS_3012", "특수기호는 '-', '_'만 입력가능"));
                        break;
                    }
                }
                if (HaveData)
                    UserID.Text = Data.UserID;
                else
                    Data.UserID = e.Text;
            };
            UserID.Text = Data.UserID;

            Password.EventTextChanged = (e) =>
            {
                bool HaveData = false;
                foreach (var item in e.Text)
                {
                    if (item <= ',' ||
                        item >= '.' && item <= '/' ||
                        item >= ':' && item <= '@' ||
                        item >= '[' && item <= '^' || item == '`' ||
                        item >= '{' && item <= (char)127)
                    {
                        HaveData = true;
                        MessageBox.Show(sydetro.iasm.Module.GetAppResource("__SYS_3012", "특수기호는 '-', '_'만 입력가능"));
                        break;
                    }
                }
                // Same filter and reset as the user ID, applied to the password.
                if (HaveData)
                    Password.Text = Data.Password;
                else
                    Data.Password = e.Text;
            };
            Password.Text = Data.Password;
            SystemScreen.EventTextChanged = (e) =>
            {
                // The flag comes from ToBool of the control text; the text is then seeded from the
                // current value.
                Data.SystemScreen = e.Text.ToBool();
            };
            SystemScreen.Text = Data.SystemScreen.ToString();
            SecretUser.EventTextChanged = (e) =>
            {
                Data.SecretUser = e.Text.ToBool();
            };
            SecretUser.Text = Data.SecretUser.ToString();
            RankList.ListData = RankListDatas;
            RankList.EventTextChanged = (e) =>
            {
                // Empty pieces between doubled delimiters are dropped, and codes are sorted as
                // strings, so a text holding 3, 10 and 2 adds them as 10, 2, 3.
                var Datas = e.Text.Split(RankList.Delimiter).Where(q => !string.IsNullOrEmpty(q)).OrderBy(q => q);

                // Clearing first makes Data.RankList mirror the control text rather than
                // accumulate.
                if (Data.RankList.Count != 0)
                    Data.RankList.Clear();
                foreach (var item in Datas)
                {
                    Data.RankList.Add((RankList)item.ToInteger());
                }
            };
            if (Data.RankList.Count != 0)
            {
                // The text starts with one delimiter and ends with two, for example D1D3DD for
                // ranks 1 and 3 with delimiter D; the handler's empty-piece filter ignores the
                // extras. With an empty list, the control text is left unset.
                string str = "";
                str += RankList.Delimiter;
                foreach (var item in Data.RankList)
                    str += item.ToInteger().ToString() + RankList.Delimiter;
                str += RankList.Delimiter;
                RankList.Text = str;
            }

            List<NameValue> nv = new List<NameValue>();
            // Screen rank choices 1 through 15.
            for (int i = 1; i < 16; i++)
                nv.Add(new NameValue(i.ToString(), i.ToString()));
            txtexScreenRank.ListData = nv;
            txtexScreenRank.EventTextChanged = (e) =>
            {
                Data.ScreenAuthRank = e.Text.ToInteger();
            };
            txtexScreenRank.Text = Data.ScreenAuthRank.ToString();
        }
        public void SET_PROJECT_AUTH_USERID(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.LayoutControl(UserID, data);
            }
            catch
            {
            }
        }
        public void SET_PROJECT_AUTH_PASSWORD(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.LayoutControl(Password, data);
            }
            catch
            {
            }
        }
        public void SET_PROJECT_AUTH_SYSTEMSCREEN(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.LayoutControl(SystemScreen, data);
            }
            catch
            {
            }
        }
        public void SET_PROJECT_AUTH_SECRETUSER(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.LayoutControl(SecretUser, data);
            }
            catch
            {
            }
        }
        public void SET_PROJECT_AUTH_AUTHRANKS(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                // Reference data rewrites the rank choices before the control layout is applied.
                ReferenceFileFunc.RefTrans_Enum(data, ref RankListDatas);
                ReferenceFileFunc.LayoutControl(RankList, data);
            }
            catch
            {
            }
        }
        public void SET_PROJECT_AUTH_SCREENAUTHRANKS(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.LayoutControl(txtexScreenRank, data);
            }
            catch
            {
            }
        }
        private void btnokay_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The user ID is checked first, so with both fields empty only its message appears.
            if (Data.UserID.IsNullOrEmpty())
            {
                sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_2224", "사용자 이름을 입력 하세요."), MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            else if (Data.Password.IsNullOrEmpty())
            {
                sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_2225", "비밀번호를 입력 하세요."), MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            else
            {
                DialogResult = true;
                Close();
            }
        }

        private void btncancel_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Fields already written into Data by the handlers are not rolled back here.
            DialogResult = false;
            Close();
        }
        #endregion

    }
}
