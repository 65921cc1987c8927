/*
 * Validates the wizard's current step, records a short result for it, and then either moves to the
 * next step or closes the form. CheckStep finds the current step's WizardData through the 1-based
 * Step and compares its panel with each known step panel. A failed check shows a message from
 * GetAppGlobalResource, focuses the field and returns without advancing. The serial and
 * setup-manager steps also write their input, encrypted, to files under AppDataPath. Dispose
 * releases the designer's components.
 */
using System;
using System.IO;
using System.Windows.Forms;
using sydetro;
using sydetro.Type;

namespace LibrarySolution
{
    public partial class FrmWizard : Form
    {
        private void CheckStep()
        {
            // Step counts from 1, so Step - 1 indexes WizData. Step must stay within
            // 1..WizData.Count for this lookup to work.
            WizardData panel = WizData[Step - 1];

            //Language
            if (panel.PanData == PanStepLanguage)
            {
                // The language step has no checks. It records the name of SelectedLanguage as the
                // step result.
                stepControl1.SetStepResult(Step, iasm.Module.GetLanguageName(SelectedLanguage, false));
            }
            //SerialNo
            else if (panel.PanData == PanStepSerialNo)
            {
                // The company name is checked first, and it reuses the __GLO_0025 message that the
                // missing serial parts also show.
                if (txtComName.Text == "")
                {
                    MessageBoxEx.Show(iasm.Module.GetAppGlobalResource("__GLO_0025", "시리얼 번호가 입력되지 않았습니다."), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    txtComName.DoFocus();
                    return;
                }
                if (txtSerial1.Text == "" || txtSerial2.Text == "" || txtSerial3.Text == "" || txtSerial4.Text == "")
                {
                    MessageBoxEx.Show(iasm.Module.GetAppGlobalResource("__GLO_0025", "시리얼 번호가 입력되지 않았습니다."), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    // Each empty part gets a DoFocus call in order, so the last empty part is
                    // called last. For example, if parts 2 and 4 are empty, part 4 is called last.
                    if (txtSerial1.Text == "") txtSerial1.DoFocus();
                    if (txtSerial2.Text == "") txtSerial2.DoFocus();
                    if (txtSerial3.Text == "") txtSerial3.DoFocus();
                    if (txtSerial4.Text == "") txtSerial4.DoFocus();
                    return;
                }

                // CheckSerial runs only after all four parts are non-empty.
                if (!CheckSerial())
                {
                    MessageBoxEx.Show(iasm.Module.GetAppGlobalResource("__GLO_0026", "시리얼 번호가 정확하지 않았습니다."), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    if (txtSerial1.Text == "") txtSerial1.DoFocus();
                    return;
                }

                // The path is joined by plain concatenation, so AppDataPath must already end with
                // a directory separator.
                string tfn = AppDataPath + SerialFileName;
                // The stored text is the company name, a CRLF, and then the four parts joined by
                // hyphens, for example "Name\r\nAB12-CD34-EF56-GH78". It is encrypted before it is
                // written to tfn.
                iasmSecurity.Cryptography.EncryptTextFileToString(((txtComName.Text) + ("\r\n") + (txtSerial1.Text) + ("-") + (txtSerial2.Text) + ("-") + (txtSerial3.Text) + ("-") + (txtSerial4.Text)), tfn);
                // Only the first two parts, run together, are shown as the result, for example
                // "AB12CD34".
                stepControl1.SetStepResult(Step, txtSerial1.Text + txtSerial2.Text);
            }
            //DB
            else if (panel.PanData == PanStepDB)
            {
                string sa = txtDBServer_ADDR.Text;
                if (sa == "")
                {
                    MessageBoxEx.Show(iasm.Module.GetAppGlobalResource("__GLO_0027", "DB서버 주소가 입력되지 않았습니다."), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    txtDBServer_ADDR.DoFocus();
                    return;
                }

                // An account ID is required only when SQL Express is not used: the setting is 미사용,
                // or it is 선택사용 with the checkbox cleared. With 사용 no ID is checked.
                if (PROJECTDEFINE.MSSQLisExpress == SqlExpressType.미사용 || (PROJECTDEFINE.MSSQLisExpress == SqlExpressType.선택사용 && !ChkSQLExpress.Checked))
                {
                    if (txtDBServer_ID.Text == "")
                    {
                        MessageBoxEx.Show(iasm.Module.GetAppGlobalResource("__GLO_0028", "DB서버 계정이 입력되지 않았습니다."), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        txtDBServer_ID.DoFocus();
                        return;
                    }
                }

                // The demo version always shows a fixed server label, whatever the Express setting
                // is.
                if (isDemoVersion)
                {
                    stepControl1.SetStepResult(Step, "FenbeMex Server");
                }
                else
                {
                    // With 선택사용 the label follows the checkbox. With 사용 it is always "SQL
                    // Express". Any other setting shows the direct-connection text.
                    if (PROJECTDEFINE.MSSQLisExpress == SqlExpressType.선택사용)
                    {
                        if (ChkSQLExpress.Checked)
                        {
                            stepControl1.SetStepResult(Step, "SQL Express");
                        }
                        else
                        {
                            stepControl1.SetStepResult(Step, iasm.Module.GetAppGlobalResource("__GLO_0030", "직접 연결"));
                        }
                    }
                    else if (PROJECTDEFINE.MSSQLisExpress == SqlExpressType.사용)
                    {
                        stepControl1.SetStepResult(Step, "SQL Express");
                    }
                    else
                    {
                        stepControl1.SetStepResult(Step, iasm.Module.GetAppGlobalResource("__GLO_0030", "직접 연결"));
                    }
                }

                // Refresh repaints the label at once, so the status text appears before this
                // method goes on.
                lblDBStatus.ForeColor = System.Drawing.Color.Black;
                lblDBStatus.Text = iasm.Module.GetAppGlobalResource("__GLO_0031", "DB에 연결하여 상태를 검사하고 있습니다.");
                lblDBStatus.Refresh();


            }
            //pwd
            else if (panel.PanData == PanStepPWD)
            {
                // Both fields must be non-empty and must match. On a mismatch only the
                // confirmation field is cleared and refocused, and the first entry is kept.
                if (txtSvrPwd1.Text == "")
                {
                    MessageBoxEx.Show(iasm.Module.GetAppGlobalResource("__GLO_0033", "서버의 암호를 입력하시기 바랍니다."), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    txtSvrPwd1.DoFocus();
                    return;
                }
                if (txtSvrPwd2.Text == "")
                {
                    MessageBoxEx.Show(iasm.Module.GetAppGlobalResource("__GLO_0034", "서버의 암호를 한번 더 입력하시기 바랍니다."), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    txtSvrPwd2.DoFocus();
                    return;
                }
                if (txtSvrPwd1.Text != txtSvrPwd2.Text)
                {
                    MessageBoxEx.Show(iasm.Module.GetAppGlobalResource("__GLO_0035", "입력한 암호가 일치하지 않습니다."), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    txtSvrPwd2.Text = "";
                    txtSvrPwd2.DoFocus();
                    return;
                }
                // The step result shows the password converted by ToPasswordChar, not its plain
                // text.
                stepControl1.SetStepResult(Step, txtSvrPwd1.Text.ToPasswordChar());
            }
            else if (panel.PanData == PanStepSetupManager)
            {
                // ID, password and name are required. HP, Email and UserCode are optional and are
                // still written when empty.
                if (UserID.Text == "")
                {
                    MessageBoxEx.Show(iasm.Module.GetAppGlobalResource("__GLO_0036", "아이디를 입력하시기 바랍니다."), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    UserID.DoFocus();
                    return;
                }
                if (Password.Text == "")
                {
                    MessageBoxEx.Show(iasm.Module.GetAppGlobalResource("__GLO_0037", "암호를 입력하시기 바랍니다."), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    Password.DoFocus();
                    return;
                }
                if (UserName.Text == "")
                {
                    MessageBoxEx.Show(iasm.Module.GetAppGlobalResource("__GLO_0038", "이름을 입력하시기 바랍니다."), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    UserName.DoFocus();
                    return;
                }

                string tfn = AppDataPath + PROJECTDEFINE.ServerSetupManagerFileName;
                // The six fields are written one per line in a fixed order. Anything that reads
                // this file depends on that order.
                StringWriter a = new StringWriter();
                a.WriteLine(UserID.Text);
                a.WriteLine(Password.Text);
                a.WriteLine(UserName.Text);
                a.WriteLine(HP.Text);
                a.WriteLine(Email.Text);
                a.WriteLine(UserCode.Text);
                iasmSecurity.Cryptography.EncryptTextFileToString(a.ToString(), tfn);
                stepControl1.SetStepResult(Step, UserName.Text);
            }
            else if (panel.PanData == PanStepLocation)
            {
                // An App ID is required only when the map company is Yahoo. It is trimmed, so an
                // ID made only of spaces counts as missing.
                if (DefMapConf.Company == MapCompany.Yahoo)
                {
                    if (AppID.Text.ToTrim() == "")
                    {
                        MessageBoxEx.Show(iasm.Module.GetAppGlobalResource("__GLO_0039", "Yahoo Map은 APP ID 입력이 필요합니다. 발급하신후 입력하시기 바랍니다"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        AppID.DoFocus();
                        return;
                    }
                }

                // The location step never blocks on StartLatLon. It only records whether a start
                // position was entered.
                if (StartLatLon.Text != "")
                {
                    stepControl1.SetStepResult(Step, iasm.Module.GetAppGlobalResource("__GLO_0040", "입력 완료"));
                }
                else
                {
                    stepControl1.SetStepResult(Step, iasm.Module.GetAppGlobalResource("__GLO_0041", "미입력"));
                }
            }

            // This runs for every step that passes its checks. A panel that matches none of the
            // branches above advances without a recorded result.
            if (Step == WizData.Count)
            {
                // Invalidate repaints the step control so the last result appears. isCompleted is
                // set before Close, so it already holds while the form closes.
                stepControl1.Invalidate();
                isCompleted = true;
                Close();
            }
            else
            {
                // Step is increased before MakeStep is called, so MakeStep sees the new step
                // number.
                Step = Step + 1;
                MakeStep();
            }
        }

        #region " Dispose "

        /// <summary>
        /// 구성 요소에서 사용하고 있는 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer's components are released only when disposing is true. The base Dispose
            // is called in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
