/*
 * Runs the steps of a multi-panel setup wizard. MakeStep shows the panel for the current one-based
 * Step, sets the Prev and Next buttons and prefills that panel's fields, then marks the step in
 * LoadFlag so later visits skip most of the prefill. Text-change handlers on the serial, password
 * and location panels call CheckSerial, CheckPWD or CheckLocationInput, which enable Next only
 * when the input passes. On the location panel, btnAddress_Click opens a map dialog and writes its
 * picks back while _LocationSelBlock holds the checks off, then runs one final check.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using sydetro;
using sydetro.Type;
using sydetro.Win.Tool.Map;
using static sydetro.iasmSecurity;

namespace LibrarySolution
{
    public partial class FrmWizard : Form
    {
        /// <summary>
        /// Step is one-based: WizData and LoadFlag are indexed with Step-1, so Step must lie in
        /// 1..WizData.Count or the indexing throws.
        /// </summary>
        private void MakeStep()
        {
            WizardData wiz = WizData[Step-1];
            wiz.PanData.Location = new Point(0, 91);
            wiz.PanData.Size = new Size(665, 367);
            
            // Child index 0 puts this panel at the front of the z-order, so it covers the other
            // step panels placed at the same location and size.
            Controls.SetChildIndex(wiz.PanData, 0);
            wiz.PanData.Visible = true;
            bool b = false;
            if (LoadFlag[Step - 1] != "") b = true;
            if (PROJECTDEFINE.showWizardStep) stepControl1.Step = Step;

            if (Step == 1)
            {
                btnPrev.Enabled = false;
            }
            else
            {
                btnPrev.Enabled = true;
            }
            if (Step == WizData.Count)
            {
                btnNext.ForeColor = Color.SteelBlue;
            }
            else
            {
                btnNext.ForeColor = Color.Black;
            }

            // Clears any result text the step control shows for this step before the panel is
            // filled again.
            stepControl1.SetStepResult(Step, "");
            if (wiz.PanData == PanStepLanguage)
            {
                // The language panel opens with Next disabled, and nothing in this method enables
                // it again.
                btnNext.Enabled = false;
            }
            else if (wiz.PanData == PanStepSerialNo)
            {
                string iasmTempSerial = AppDataPath + SerialFileName;

                string aUnit = AppDataPath;
                // These three lines drop everything up to the first backslash, then up to the
                // second, then cut at the next one. For example, "C:\\A\\B\\C\\" gives
                // "A\\B\\C\\", then "B\\C\\", then "B". If there are fewer backslashes, more of
                // the path is left in aUnit.
                if (aUnit.indexOfEx("\\") >= 0) aUnit = aUnit.Substring(aUnit.indexOfEx("\\")+1);
                if (aUnit.indexOfEx("\\") >= 0) aUnit = aUnit.Substring(aUnit.indexOfEx("\\")+1);
                if (aUnit.indexOfEx("\\") >= 0) aUnit = aUnit.Substring(0,aUnit.indexOfEx("\\"));
                // The older serial file sits in a folder named aUnit at the root of drive D and is
                // checked before the encrypted file under AppDataPath.
                string oldSerialFile = "d:\\"+aUnit+ "\\serial.dat";
                if (sydetro.iasm.File.FileExist(oldSerialFile))
                {
                    // 구 시리얼 체크
                    string iasmSerial = sydetro.iasm.File.OpenText(oldSerialFile).ReplaceEx("\r\n","").Replace("\r\n","");
                    // The older file keeps the company name and the four serial groups on one
                    // line, joined by hyphens. So part 0 goes to the name and parts 1 to 4 go to
                    // the serial boxes.
                    string[] sPart = iasmSerial.Split("-");
                    if (sPart.Length > 0) txtComName.Text = sPart[0];
                    // Focus moves to the company name only when at least one serial part was read,
                    // so a file holding just a name leaves focus unchanged.
                    if (sPart.Length > 1)
                    {
                        if (sPart.Length > 1) txtSerial1.Text = sPart[1];
                        if (sPart.Length > 2) txtSerial2.Text = sPart[2];
                        if (sPart.Length > 3) txtSerial3.Text = sPart[3];
                        if (sPart.Length > 4) txtSerial4.Text = sPart[4];
                        firstFocusObject = txtComName;
                        txtComName.DoFocus();
                    }
                }
                else if (sydetro.iasm.File.FileExist(iasmTempSerial))
                {
                    string rec = sydetro.iasmSecurity.Cryptography.DecryptTextFileToString(iasmTempSerial);
                    // When decryption returns an empty string, the file is deleted. The split
                    // below still yields one empty element, so the company name box is cleared.
                    if (rec == "")
                    {
                        sydetro.iasm.File.DeleteFile(iasmTempSerial);
                    }

                    // The encrypted file has the company name on its first line and the
                    // hyphen-joined serial on its second.
                    string[] s = rec.Split("\r\n");
                    if (s.Length > 0) txtComName.Text = s[0];
                    if (s.Length > 1)
                    {
                        string q = s[1];
                        string[] sPart = q.Split("-");
                        if (sPart.Length > 0) txtSerial1.Text = sPart[0];
                        if (sPart.Length > 1) txtSerial2.Text = sPart[1];
                        if (sPart.Length > 2) txtSerial3.Text = sPart[2];
                        if (sPart.Length > 3) txtSerial4.Text = sPart[3];
                        firstFocusObject = txtComName;
                        txtComName.DoFocus();
                    }

                }
                else
                {
                    firstFocusObject = txtComName;
                    txtComName.DoFocus();

                }
            }
            else if (wiz.PanData == PanStepDB)
            {
                // The prefill runs only on the first visit, so connection values edited earlier
                // survive a return to this step.
                if (!b)
                {
                    ServerConfig conf = new ServerConfig();

                    txtDBServer_ID.Text = conf.DBServer_ID;
                    // The demo build fills fixed connection values, locks all three fields and
                    // sends focus to Next.
                    if (isDemoVersion)
                    {
                        txtDBServer_ADDR.Text = PROJECTDEFINE.FENBEMEX_DBADDR;
                        txtDBServer_ID.Text = PROJECTDEFINE.FENBEMEX_DB_ID;
                        txtDBServer_PW.Text = PROJECTDEFINE.FENBEMEX_DB_ENC_PWD_SA;
                        txtDBServer_ADDR.Enabled = false;
                        txtDBServer_ID.Enabled = false;
                        txtDBServer_PW.Enabled = false;
                        firstFocusObject = btnNext;
                        btnNext.Focus();
                    }
                    else
                    {
                        // A local Express install uses the fixed local instance address and locks
                        // only that field. ID and password stay editable.
                        if (PROJECTDEFINE.MSSQLisExpress == SqlExpressType.ExpressLocal)
                        {
                            txtDBServer_ADDR.Text = ".\\SQLEXPRESS";
                            txtDBServer_ADDR.Enabled = false;
                            firstFocusObject = btnNext;
                            btnNext.Focus();

                        }else if(PROJECTDEFINE.MSSQLisExpress == SqlExpressType.Server)
                        {
                            txtDBServer_ADDR.Text = conf.DBServer_ADDR;
                            firstFocusObject = txtDBServer_PW;
                            txtDBServer_PW.DoFocus();

                        }
                        else
                        {
                            txtDBServer_ADDR.Text = conf.DBServer_ADDR;
                            firstFocusObject = txtDBServer_PW;
                            txtDBServer_PW.DoFocus();

                        }
                    }
                }

                // On any step but the last, Next is enabled without checking the DB fields.
                if (Step != WizData.Count) btnNext.Enabled = true;
            }
            else if (wiz.PanData == PanStepPWD)
            {
                // Next stays disabled until CheckPWD finds two equal, non-empty entries.
                txtSvrPwd1.DoFocus();
                firstFocusObject = txtSvrPwd1;
                btnNext.Enabled = false;
            }
            else if (wiz.PanData == PanStepSetupManager)
            {
                if (!b)
                {
                    // The decrypted file holds, in order, user ID, password, name, HP, email and
                    // code, one per line. Missing lines leave their fields unchanged.
                    string iasmUserSerial = AppDataPath + PROJECTDEFINE.ServerSetupManagerFileName;
                    if (sydetro.iasm.File.FileExist(iasmUserSerial))
                    {
                        string rec = sydetro.iasmSecurity.Cryptography.DecryptTextFileToString(iasmUserSerial);

                        string[] s = rec.Split("\r\n");
                        if (s.Length > 0) UserID.Text = s[0];
                        if (s.Length > 1) Password.Text = s[1];
                        if (s.Length > 2) UserName.Text = s[2];
                        if (s.Length > 3) HP.Text = s[3];
                        if (s.Length > 4) Email.Text = s[4];
                        if (s.Length > 5) UserCode.Text = s[5];
                    }
                }
                // These defaults apply on every visit whenever a field is empty, including after a
                // load that left it blank.
                if (UserID.Text == "") UserID.Text = "SetupManager";
                if (UserName.Text == "") UserName.Text = "SetupManager";
                Password.DoFocus();
                if (Step != WizData.Count) btnNext.Enabled = true;
            }
            else if (wiz.PanData == PanStepLocation)
            {
                // Offline, the address and coordinate fields are typed by hand. Online, they are
                // disabled and the address button is shown, so values come from the map dialog.
                bool isOffline = !Var.isOnline;

                lblOffLine.Visible = isOffline;
                Post.Enabled = isOffline;
                Address1.Enabled = isOffline;
                Address2.Enabled = isOffline;
                StartLatLon.Enabled = isOffline;

                btnAddress.Visible = !isOffline;

                if (!b)
                {
                    ServerConfig conf = new ServerConfig();
                    YMapConfig __MapConf = null;

                    // If the MapConfig getter throws InvalidOperationException, the error goes to
                    // Var.CheckException and __MapConf stays null, which skips the whole prefill
                    // below.
                    try
                    {
                        __MapConf = conf.MapConfig;
                    }
                    catch (InvalidOperationException e1)
                    {
                        Var.CheckException(e1, false);

                    }

                    if (__MapConf != null)
                    {
                        // For the Yahoo provider, the Yahoo key and zoom are used with a slider
                        // maximum of 16. Otherwise the generic key and zoom are used with a
                        // maximum of 19.
                        if (DefMapConf.Company == MapCompany.Yahoo)
                        {
                            AppID.Text = __MapConf.YahooAppID;
                            AppID.Enabled = true;
                            btnGoogleAPIKey.Visible = true;
                            StartZoomT.Maximum = 16;
                            StartZoom.Text = __MapConf.YahooStartZoom.ToString();

                            lblSize.Text = sydetro.iasm.Module.GetAppGlobalResource("__GLO_0024", "작게");
                        }
                        else
                        {
                            // A non-empty fixed key name replaces the stored key, locks the field
                            // and hides the sign-up button.
                            if (PROJECTDEFINE.GKeyFixName != "")
                            {
                                AppID.Text = PROJECTDEFINE.GKeyFixName;
                                AppID.Enabled = false;
                                btnGoogleAPIKey.Visible = false;
                            }
                            else
                            {
                                AppID.Text = __MapConf.AppID;
                                AppID.Enabled = true;
                            }
                            StartZoomT.Maximum = 19;
                            StartZoom.Text = __MapConf.StartZoom.ToString();
                        }
                        // StartZoomT_Scroll returns early while this flag is set, so the slider
                        // does not copy its value into the zoom text during this assignment.
                        BlockingStartZoomT = true;
                        StartZoomT.Value = __MapConf.StartZoom;
                        BlockingStartZoomT = false;

                        // Index 1 maps to YMapType value 2, because btnAddress_Click adds 1 when
                        // it casts the index.
                        MapType.SelectedIndex = 1;
                        if (PROJECTDEFINE.UseServerMapConfig == ServerMapLocation.ServerUse)
                        {
                            PanGPSOnly.Visible = true;
                        }
                        else
                        {
                            PanGPSOnly.Visible = false;
                        }
                    }
                }

                // With NotUse, Next is enabled here except on the last step. With LocalUse,
                // CheckLocationInput decides. With ServerUse, neither does it at this point.
                if (PROJECTDEFINE.UseServerMapConfig == ServerMapLocation.NotUse)
                {
                    if (Step != WizData.Count) btnNext.Enabled = true;

                }
                // Runs the check once so the address button and Next reflect the prefilled values.
                CheckLocationInput();
            }
            
            LoadFlag[Step - 1] = "Loaded";
        }

        #region Step Serial No
        private void txtSerial1_TextChange(object sender, EventArgs e)
        {
            CheckSerial();
        }

        private void txtSerial2_TextChange(object sender, EventArgs e)
        {
            CheckSerial();
        }

        private void txtSerial3_TextChange(object sender, EventArgs e)
        {
            CheckSerial();
        }

        private void txtSerial4_TextChange(object sender, EventArgs e)
        {
            CheckSerial();
        }

        /// <summary>
        /// Joins the four boxes with hyphens, so "AB12", "CD34", "EF56" and "GH78" become
        /// "AB12-CD34-EF56-GH78", and validates that together with the company name. The result
        /// sets Next and the OK and error icons. The text-change handlers ignore the returned
        /// value.
        /// </summary>
        private bool CheckSerial()
        {
            bool isopen = false;

            if(PROJECTDEFINE.CheckSerial(txtComName.Text, txtSerial1.Text + "-" + txtSerial2.Text + "-" + txtSerial3.Text + "-" + txtSerial4.Text))
            {
                isopen = true;
                btnNext.Enabled = true;
                picSOk.Visible = true;
                picSError.Visible = false;
            }
            else
            {
                btnNext.Enabled = false;
                picSError.Visible = true;
                picSOk.Visible = false;

            }
            
            return isopen;
        }

        private void txtSerial1_KeyDown(object sender, KeyEventArgs e)
        {
            CheckSerialPaste(e);
        }

        private void txtSerial2_KeyDown(object sender, KeyEventArgs e)
        {
            CheckSerialPaste(e);

        }
        private void txtSerial3_KeyDown(object sender, KeyEventArgs e)
        {
            CheckSerialPaste(e);

        }
        private void txtSerial4_KeyDown(object sender, KeyEventArgs e)
        {
            CheckSerialPaste(e);

        }

        private void txtSerial1_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void txtSerial2_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void txtSerial3_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void txtSerial4_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter, key value 13, in the last serial box moves focus to Next.
            if (e.KeyValue == 13) btnNext.Focus();
        }

        private void CheckSerialPaste(KeyEventArgs e)
        {
            // For Ctrl+V, trimmed upper-case clipboard text of exactly 19 characters, such as four
            // 4-character groups and three hyphens (4*4+3), is split across all four boxes. Each
            // assignment fires a text change, so CheckSerial runs again. Text of any other length
            // is ignored here.
            if (e.Control && e.KeyCode == Keys.V)
            {
                string s = Clipboard.GetText().ToTrimUpper();
                if (s.Length == 19)
                {
                    string[] sParts = s.Split("-");
                    if (sParts.Length >= 4)
                    {
                        txtSerial1.Text = sParts[0];
                        txtSerial2.Text = sParts[1];
                        txtSerial3.Text = sParts[2];
                        txtSerial4.Text = sParts[3];
                    }
                }
            }
        }
        #endregion

        #region Step SetPWD
        private void txtSvrPwd1_TextChange(object sender, EventArgs e)
        {
            CheckPWD();
        }

        private void txtSvrPwd2_TextChange(object sender, EventArgs e)
        {
            CheckPWD();
        }

        private void txtSvrPwd2_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13) btnNext.Focus();
        }

        private void CheckPWD()
        {
            // Both entries must match exactly and be non-empty. For example, "abc" against "abc "
            // keeps Next disabled.
            if (txtSvrPwd1.Text != "" && txtSvrPwd1.Text == txtSvrPwd2.Text)
            {
                btnNext.Enabled = true;
            }
            else
            {
                btnNext.Enabled = false;
            }
        }
        #endregion

        #region Step Location
        private void AppID_TextChange(object sender, EventArgs e)
        {
            CheckLocationInput();

        }

        private void StartZoom_TextChange(object sender, EventArgs e)
        {
            CheckLocationInput();

        }

        private void MapType_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckLocationInput();

        }

        private void Post_TextChange(object sender, EventArgs e)
        {
            CheckLocationInput();

        }

        private void Address1_TextChange(object sender, EventArgs e)
        {
            CheckLocationInput();

        }


        private void Address2_TextChange(object sender, EventArgs e)
        {
            CheckLocationInput();

        }

        private void CheckLocationInput()
        {
            // While btnAddress_Click writes the dialog results, this returns at once, so checks
            // don't run on half-updated fields.
            if (_LocationSelBlock) return;
            bool isopen = false;

            // The address button needs both a key and a zoom value, and online mode. Passing also
            // requires both address lines and the coordinates.
            if (AppID.Text != "" && StartZoom.Text != "")
            {
                if (Var.isOnline)
                {
                    btnAddress.Enabled = true;
                }
                if (Address1.Text != "" && Address2.Text != "" && StartLatLon.Text != "")  isopen = true;
            }
            else
            {
                btnAddress.Enabled = false;
            }

            // The result controls Next only under LocalUse. The other modes set Next elsewhere.
            if (PROJECTDEFINE.UseServerMapConfig == ServerMapLocation.LocalUse)
            {
                btnNext.Enabled = isopen;
            }
        }

        private void btnGoogleAPIKey_Click(object sender, EventArgs e)
        {
            // For the Google provider, a culture name starting with "ko" picks the Korean sign-up
            // page. Every other culture gets the English page.
            string defLanguageName = Thread.CurrentThread.CurrentCulture.Name.ToTrim();
            string url = "";

            if (DefMapConf.Company == MapCompany.Yahoo)
            {
                url = "https://developer.apps.yahoo.com/wsregapp/index.php";
            }
            else
            {
                url = "http://code.google.com/intl/en/apis/maps/signup.html";

                if (defLanguageName.Left(2).ToTrimLower() == "ko") url = "http://code.google.com/intl/ko/apis/maps/signup.html";
            }

            sydetro.iasm.Process.RunInternetExplorer(url);

        }

        #endregion

        private void btnAddress_Click(object sender, EventArgs e)
        {
            // A new YMapConfig is filled by CopyClass from the stored map config, then overlaid
            // with the form's current values. This way the dialog sees the unsaved edits.
            ServerConfig conf = new ServerConfig();
            YMapConfig _MapConfig = new YMapConfig();
            sydetro.iasm.Convert.CopyClass(conf.MapConfig, ref _MapConfig);

            _MapConfig.AppID = AppID.Text;
            _MapConfig.StartZoom = StartZoom.Text.ToInteger();
            _MapConfig.MapType = (YMapType)(MapType.SelectedIndex + 1);
            _MapConfig.Company = DefMapConf.Company;
            _MapConfig.SelectedCompany = DefMapConf.SelectedCompany;

            // An empty coordinate box falls back to the coordinates already stored in the config.
            if (StartLatLon.Text != "")
            {
                _MapConfig.StartLatLon = StartLatLon.Text;
            }
            else
            {
                _MapConfig.StartLatLon = conf.MapConfig.StartLatLon;
            }
            _MapConfig.Post = Post.Text;
            _MapConfig.Address1 = Address1.Text;
            _MapConfig.Address2 = Address2.Text;

            MapSelectMode selMode = MapSelectMode.Addess;
            // Under ServerUse, the dialog only picks coordinates. Otherwise it runs in address
            // mode and returns post code and address parts as well.
            if (PROJECTDEFINE.UseServerMapConfig == ServerMapLocation.ServerUse) selMode = MapSelectMode.GPSOnly;


            string lat = "";
            string lon = "";
            // Coordinates are stored as "lat,lon". For example, "37.5,127.0" gives lat "37.5" and
            // lon "127.0". Text without a comma leaves both empty.
            string[] gPart = _MapConfig.StartLatLon.ToTrim().Split(",");

            if (gPart.Length > 1)
            {
                lat = gPart[0];
                lon = gPart[1];
            }
            _MapConfig.Company = MapCompany.Google;

            FrmMapAddress d = new FrmMapAddress(_MapConfig,
                   "Select Location", selMode, lat, lon);
            d.ShowDialog();

            // After an API error in the dialog, all manual location fields are unlocked and Next
            // is enabled, so the user can type the values instead.
            if(d.AnyAPIError)
            {
                Address1.Enabled = Address2.Enabled = StartLatLon.Enabled = Post.Enabled = true;
                btnNext.Enabled = true;
            }
            else if (d.isSelected)
            {
                _LocationSelBlock = true;

                if (selMode == MapSelectMode.GPSOnly)
                {
                    StartLatLon.Text = d.Select_LatLon;
                }
                else
                {
                    Post.Text = d.Select_SelPost;
                    StartLatLon.Text = d.Select_LatLon;
                    // When Address2 is hidden, both address parts are joined into Address1 with a
                    // single space.
                    if (Address2.Visible)
                    {
                        Address1.Text = d.Select_SelAddr1;
                        Address2.Text = d.Select_SelAddr2;
                    }
                    else
                    {
                        Address1.Text = d.Select_SelAddr1 + " " + d.Select_SelAddr2;
                    }
                    Address2.Enabled = true;

                    if (PROJECTDEFINE.canEditAddress)
                    {
                        Post.Enabled = true;
                        Address1.Enabled = true;
                        Address1.DoFocus();
                    }
                    else
                    {
                        // If the dialog returned no post code, the post field is unlocked for
                        // typing. Otherwise focus goes to Address2 for the rest of the address.
                        if (Post.Text == "")
                        {
                            Post.Enabled = true;
                        }
                        else
                        {
                            Address2.DoFocus();
                        }
                    }
                }
                _LocationSelBlock = false;
                CheckLocationInput();
            }
        }

        private void StartZoomT_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies the slider position into the zoom text, which fires StartZoom_TextChange and so
        /// runs the location check. It is skipped while BlockingStartZoomT is set.
        /// </summary>
        private void StartZoomT_Scroll(object sender, EventArgs e)
        {
            if (BlockingStartZoomT) return;
            StartZoom.Text = StartZoomT.Value.ToString();
        }
    }
}
