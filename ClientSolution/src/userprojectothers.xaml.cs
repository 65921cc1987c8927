/*
 * Binds a settings page to three objects (mail, FTP and HTTP/VNC settings), so each input control
 * writes its edited value straight back into the matching property. Load first stores the three
 * objects. For each control it then assigns a change handler and writes the current value into the
 * control's Text. The SET_PROJECT_OTHERS_* methods take ReferenceStruct records and pass them to
 * ReferenceFileFunc.LayoutControl for a group box or field. Some also store the record in a
 * RefData* field. The toggle handlers in Load read those fields each time they run, so a record
 * can keep a field disabled or hidden after its "use" switch is turned on.
 */
using DevExpress.Xpf.Docking;
using LibrarySolution;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using sydetro;
using sydetro.Wpf.Tool;
using sydetro.Wpf.Tool.UI;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using MahApps.Metro.Controls;
using sydetro.Type;

namespace ClientSolution
{
    /// <summary>
    /// UserProjectothers.xaml에 대한 상호 작용 논리
    /// <summary>
    public partial class UserProjectothers : UserControl
    {
        /// <summary>
        /// The explicit cast runs when the control is constructed. A ClientMain of another type
        /// makes construction throw, while null passes through as null.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// These are set only in Load, and every change handler wired there writes the edited value
        /// into them.
        /// </summary>
        private MailSetting Data_Mail;
        private FTPSetting Data_FTP;
        private HttpSetting Data_Http;

        /// <summary>
        /// These stored records are null until the matching SET_ method runs, and then they impose
        /// no restriction. Once set, the toggle and mail-type handlers check IsEnable or IsVisble
        /// and force the field off even when its switch would turn it on.
        /// </summary>
        private ReferenceStruct RefDataMailIP;
        private ReferenceStruct RefDataMailSMTP;
        private ReferenceStruct RefDataMailAuthID;
        private ReferenceStruct RefDataMailAuthPWD;

        private ReferenceStruct RefDataFtpID;
        private ReferenceStruct RefDataFtpPWD;

        private ReferenceStruct RefDataHttpPort;
        private ReferenceStruct RefDataVNCPort;

        /// <summary>
        /// The field initializer runs before the constructor, so the list is built before
        /// InitializeComponent. It is handed to MailTypes in Load and can be reworked by
        /// SET_PROJECT_OTHERS_MAIL_MAILSERVERTYPE.
        /// </summary>
        private List<NameValue> MailTypesListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(MailServerTypes));
        public UserProjectothers()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each handler is stored with "=", not "+=", so calling Load again replaces the handlers
        /// instead of stacking them. The handler is always attached before Text is assigned, so any
        /// change notice raised by that first write already goes through the handler. The handlers
        /// read the RefData fields at the time they run, so records set after Load take effect only
        /// on the next change.
        /// </summary>
        public void Load(MailSetting m_Data_Mail, FTPSetting m_Data_FTP, HttpSetting m_Data_Http)
        {
            Data_Mail = m_Data_Mail;
            Data_FTP = m_Data_FTP;
            Data_Http = m_Data_Http;

            UseEmail.EventTextChanged = (e) =>
            {
                Data_Mail.UseEmail = e.Text.ToBool();
                // The chained assignment enables or disables both the mail subgroup and the mail
                // server group from the single UseEmail value.
                grmail.IsEnabled = grmailserver.IsEnabled = Data_Mail.UseEmail;
            };
            UseEmail.Text = Data_Mail.UseEmail.ToString();

            SenderAddress.EventTextChanged = (e) => { Data_Mail.Sender = e.Text; };
            SenderAddress.Text = Data_Mail.Sender;

            ReceiverAddress.EventTextChanged = (e) => { Data_Mail.Receiver = e.Text; };
            ReceiverAddress.Text = Data_Mail.Receiver;

            CC.EventTextChanged = (e) => { Data_Mail.CC = e.Text; };
            CC.Text = Data_Mail.CC;

            BCC.EventTextChanged = (e) => { Data_Mail.BCC = e.Text; };
            BCC.Text = Data_Mail.BCC;

            Subject.EventTextChanged = (e) => { Data_Mail.Subject = e.Text; };
            Subject.Text = Data_Mail.Subject;

            MailTypes.ListData = MailTypesListData;
            MailTypes.EventTextChanged = (e) =>
            {
                // The combo's text is parsed as an integer and cast to the enum. For example, text
                // holding the numeric code of SMTP selects the SMTP branch below.
                Data_Mail.MailServerType = (MailServerTypes)(e.Text.ToInteger());
                // Only ADDRESS and SMTP are handled. Any other value leaves both MailIP and
                // MailSMTP with whatever visibility they already had.
                switch (Data_Mail.MailServerType)
                {
                    case MailServerTypes.ADDRESS:
                        MailIP.Visibility = System.Windows.Visibility.Visible;
                        MailSMTP.Visibility = System.Windows.Visibility.Hidden;
                        if (RefDataMailIP != null)
                        {
                            // A stored record with IsVisble false keeps the IP box hidden even
                            // when ADDRESS is selected. Hidden keeps its layout space, unlike
                            // Collapsed.
                            if (RefDataMailIP.IsVisble == false) MailIP.Visibility = System.Windows.Visibility.Hidden;
                        }
                        break;
                    case MailServerTypes.SMTP:
                        MailIP.Visibility = System.Windows.Visibility.Hidden;
                        MailSMTP.Visibility = System.Windows.Visibility.Visible;
                        if (RefDataMailSMTP != null)
                        {
                            if (RefDataMailSMTP.IsVisble == false) MailSMTP.Visibility = System.Windows.Visibility.Hidden;
                        }
                        break;
                }

            };
            // The enum is written as its integer text, so it matches the ToInteger parse in the
            // handler above.
            MailTypes.Text = ((int)(Data_Mail.MailServerType)).ToString();

            // MailIP and MailSMTP hold separate values. Switching the server type only changes
            // which box is visible; it never clears the other value.
            MailIP.EventTextChanged = (ex) => { Data_Mail.MailServerIP = ex.Text; };
            MailIP.Text = Data_Mail.MailServerIP;

            MailSMTP.EventTextChanged = (ex) => { Data_Mail.MailServerSMTP = ex.Text; };
            MailSMTP.Text = Data_Mail.MailServerSMTP;

            // The port box gets the range 0 to int.MaxValue. The same range is used for the FTP,
            // HTTP and VNC ports.
            MailPort.NumberArea = new double[] { 0, int.MaxValue };
            MailPort.EventTextChanged = (e) => { Data_Mail.MailPort = e.Text.ToInteger(); };
            MailPort.Text = Data_Mail.MailPort.ToString();

            UseSSL.EventTextChanged = (e) => { Data_Mail.UseSSL = e.Text.ToBool(); };
            UseSSL.Text = Data_Mail.UseSSL.ToString();

            UseSMTPAuth.EventTextChanged = (e) => { Data_Mail.UseSMTPAuth = e.Text.ToBool(); };
            UseSMTPAuth.Text = Data_Mail.UseSMTPAuth.ToString();

            UseAuth.EventTextChanged = (e) =>
            {
                // The assignment chain runs right to left: UseAuth is stored first, and then both
                // auth fields get that value as IsEnabled. The checks below can then turn a field
                // back off, so a stored record with IsEnable false always wins over the switch.
                MailAuthPWD.IsEnabled = MailAuthID.IsEnabled = Data_Mail.UseAuth = e.Text.ToBool();
                if(RefDataMailAuthID != null)
                {
                    if (RefDataMailAuthID.IsEnable == false) MailAuthID.IsEnabled = false;
                }
                if (RefDataMailAuthPWD != null)
                {
                    if (RefDataMailAuthPWD.IsEnable == false) MailAuthPWD.IsEnabled = false;
                }
            };
            UseAuth.Text = Data_Mail.UseAuth.ToString();

            MailAuthID.EventTextChanged = (e) => { Data_Mail.MailAuthID = e.Text; };
            MailAuthID.Text = Data_Mail.MailAuthID;

            MailAuthPWD.EventTextChanged = (e) => { Data_Mail.MailAuthPWD = e.Text; };
            MailAuthPWD.Text = Data_Mail.MailAuthPWD;


            // The switch both stores UseFTP and enables or disables the whole FTP panel. No stored
            // record is consulted for spftp.
            UseFTP.EventTextChanged = (e) => { spftp.IsEnabled = Data_FTP.UseFTP = e.Text.ToBool(); };
            UseFTP.Text = Data_FTP.UseFTP.ToString();

            UsePassive.EventTextChanged = (e) => { Data_FTP.UsePassive = e.Text.ToBool(); };
            UsePassive.Text = Data_FTP.UsePassive.ToString();

            FtpAddress.EventTextChanged = (e) => { Data_FTP.FtpAddress = e.Text; };
            FtpAddress.Text = Data_FTP.FtpAddress;

            FtpPort.NumberArea = new double[] { 0, int.MaxValue };
            FtpPort.EventTextChanged = (e) => { Data_FTP.FtpPort = e.Text.ToInteger(); };
            FtpPort.Text = Data_FTP.FtpPort.ToString();

            Description.EventTextChanged = (e) => { Data_FTP.Description = e.Text; };
            Description.Text = Data_FTP.Description;

            UseFtpAuth.EventTextChanged = (e) =>
            {
                // This follows the same order as the mail auth handler: the ID and password fields
                // are enabled from the switch, and then a stored record with IsEnable false turns
                // either one back off.
                FtpPWD.IsEnabled = FtpID.IsEnabled = Data_FTP.UseFtpAuth = e.Text.ToBool();
                if (RefDataFtpID != null)
                {
                    if (RefDataFtpID.IsEnable == false) FtpID.IsEnabled = false;
                }
                if (RefDataFtpPWD != null)
                {
                    if (RefDataFtpPWD.IsEnable == false) FtpPWD.IsEnabled = false;
                }
            };
            UseFtpAuth.Text = Data_FTP.UseFtpAuth.ToString();

            FtpID.EventTextChanged = (e) => { Data_FTP.FtpID = e.Text; };
            FtpID.Text = Data_FTP.FtpID;

            FtpPWD.EventTextChanged = (e) => { Data_FTP.FtpPWD = e.Text; };
            FtpPWD.Text = Data_FTP.FtpPWD;


            UseHTTP.EventTextChanged = (e) =>
            {
                // The HTTP port is enabled only when UseHTTP is on and any stored HttpPort record
                // allows it.
                HttpPort.IsEnabled = Data_Http.UseHTTP = e.Text.ToBool();
                if (RefDataHttpPort != null)
                {
                    if (RefDataHttpPort.IsEnable == false) HttpPort.IsEnabled = false;
                }
            };
            UseHTTP.Text = Data_Http.UseHTTP.ToString();

            HttpPort.NumberArea = new double[] { 0, int.MaxValue };
            HttpPort.EventTextChanged = (e) => { Data_Http.HttpPort = e.Text.ToInteger(); };
            HttpPort.Text = Data_Http.HttpPort.ToString();

            UseVNC.EventTextChanged = (e) =>
            {
                // The VNC settings live on the HTTP settings object. The VNC port follows UseVNC,
                // restricted by any stored VNCPort record.
                VNCPort.IsEnabled = Data_Http.UseVNC = e.Text.ToBool();
                if (RefDataVNCPort != null)
                {
                    if (RefDataVNCPort.IsEnable == false) VNCPort.IsEnabled = false;
                }
            };
            UseVNC.Text = Data_Http.UseVNC.ToString();

            VNCPort.NumberArea = new double[] { 0, int.MaxValue };
            VNCPort.EventTextChanged = (e) => { Data_Http.VNCPort = e.Text.ToInteger(); };
            VNCPort.Text = Data_Http.VNCPort.ToString();
        }

        /// <summary>
        /// Each SET_PROJECT_OTHERS_* method does nothing when given null. It catches every
        /// exception and discards it, so a failing layout call leaves the control unchanged and the
        /// caller is not told.
        /// </summary>
        public void SET_PROJECT_OTHERS_MAIL_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(grEmail, data);
            }
            catch
            {
            }
        }

        public void SET_PROJECT_OTHERS_FTP_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(grFTP, data);
            }
            catch
            {
            }
        }

        public void SET_PROJECT_OTHERS_WEBSERVER_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(grHTTP, data);
            }
            catch
            {
            }
        }

        public void SET_PROJECT_OTHERS_VNC_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(grVNC, data);
            }
            catch
            {
            }
        }


        public void SET_PROJECT_OTHERS_MAIL_USEEMAIL(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(UseEmail, data);
            }
            catch
            {
            }
        }

        public void SET_PROJECT_OTHERS_MAIL_SENDER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(SenderAddress, data);
            }
            catch
            {
            }
        }

        public void SET_PROJECT_OTHERS_MAIL_RECEIVER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(ReceiverAddress, data);
            }
            catch
            {
            }
        }

        public void SET_PROJECT_OTHERS_MAIL_CC(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(CC, data);
            }
            catch
            {
            }
        }

        public void SET_PROJECT_OTHERS_MAIL_BCC(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(BCC, data);
            }
            catch
            {
            }
        }

        public void SET_PROJECT_OTHERS_MAIL_SUBJECT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(Subject, data);
            }
            catch
            {
            }
        }

        public void SET_PROJECT_OTHERS_MAIL_MAILSERVERTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // The list field is passed by ref, so RefTrans_Enum may replace it.
                // MailTypes.ListData keeps the list the field held when Load ran, so a replaced
                // list reaches the combo only if this runs before Load.
                ReferenceFileFunc.RefTrans_Enum(data, ref MailTypesListData);
                ReferenceFileFunc.LayoutControl(MailTypes, data);
            }
            catch
            {
            }
        }

        public void SET_PROJECT_OTHERS_MAIL_MAILSERVERIP(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // This stores the record without calling LayoutControl and applies IsEnable
                // directly. Its IsVisble is used only by the mail-type handler when ADDRESS is
                // selected.
                RefDataMailIP = data;
                MailIP.IsEnabled = RefDataMailIP.IsEnable;
            }
            catch
            {
            }
        }

        public void SET_PROJECT_OTHERS_MAIL_MAILSERVERSMTP(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // As for the IP box, the record is kept for the SMTP branch of the mail-type
                // handler, and only IsEnable is applied here.
                RefDataMailSMTP = data;
                MailSMTP.IsEnabled = RefDataMailSMTP.IsEnable;
            }
            catch
            {
            }
        }

        public void SET_PROJECT_OTHERS_MAIL_MAILPORT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(MailPort, data);
            }
            catch
            {
            }
        }

        public void SET_PROJECT_OTHERS_MAIL_USESSL(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(UseSSL, data);
            }
            catch
            {
            }
        }
        public void SET_PROJECT_OTHERS_MAIL_USESMTPAUTH(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(UseSMTPAuth, data);
            }
            catch
            {
            }
        }
        public void SET_PROJECT_OTHERS_MAIL_USEAUTH(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(UseAuth, data);
            }
            catch
            {
            }
        }
        public void SET_PROJECT_OTHERS_MAIL_MAILAUTHID(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // The record is kept so the UseAuth handler can keep the ID field disabled. It is
                // also passed to LayoutControl for the field's own layout.
                RefDataMailAuthID = data;

                ReferenceFileFunc.LayoutControl(MailAuthID, RefDataMailAuthID);
            }
            catch
            {
            }
        }

        public void SET_PROJECT_OTHERS_MAIL_MAILAUTHPWD(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // This stored record lets the UseAuth handler keep the password field disabled
                // when IsEnable is false.
                RefDataMailAuthPWD = data;

                ReferenceFileFunc.LayoutControl(MailAuthPWD, RefDataMailAuthPWD);
            }
            catch
            {
            }
        }

        public void SET_PROJECT_OTHERS_FTP_USEFTP(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(UseFTP, data);
            }
            catch
            {
            }
        }

        public void SET_PROJECT_OTHERS_FTP_FTPADDRESS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(FtpAddress, data);
            }
            catch
            {
            }
        }

        public void SET_PROJECT_OTHERS_FTP_FTPPORT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(FtpPort, data);
            }
            catch
            {
            }
        }
        public void SET_PROJECT_OTHERS_FTP_DESCRIPTION(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(Description, data);
            }
            catch
            {
            }
        }

        public void SET_PROJECT_OTHERS_FTP_USEPASSIVE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(UsePassive, data);
            }
            catch
            {
            }
        }

        public void SET_PROJECT_OTHERS_FTP_USEFTPAUTH(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(UseFtpAuth, data);
            }
            catch
            {
            }
        }

        public void SET_PROJECT_OTHERS_FTP_FTPID(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // The record is kept for the UseFtpAuth handler, which checks IsEnable each time
                // the switch changes.
                RefDataFtpID = data;
                ReferenceFileFunc.LayoutControl(FtpID, data);
            }
            catch
            {
            }
        }

        public void SET_PROJECT_OTHERS_FTP_FTPPWD(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // The record is kept for the UseFtpAuth handler's password check, and the field is
                // laid out from it as well.
                RefDataFtpPWD = data;
                ReferenceFileFunc.LayoutControl(FtpPWD, data);
            }
            catch
            {
            }
        }

        public void SET_PROJECT_OTHERS_WEBSERVER_USEHTTP(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(UseHTTP, data);
            }
            catch
            {
            }
        }

        public void SET_PROJECT_OTHERS_WEBSERVER_HTTPPORT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // The UseHTTP handler reads this record, so a later UseHTTP change cannot enable a
                // port that the record marks as not enabled.
                RefDataHttpPort = data;
                ReferenceFileFunc.LayoutControl(HttpPort, data);
            }
            catch
            {
            }
        }

        public void SET_PROJECT_OTHERS_VNC_USEVNC(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(UseVNC, data);
            }
            catch
            {
            }
        }

        public void SET_PROJECT_OTHERS_VNC_VNCPORT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // The UseVNC handler reads this record to keep the VNC port off when IsEnable is
                // false.
                RefDataVNCPort = data;
                ReferenceFileFunc.LayoutControl(VNCPort, data);
            }
            catch
            {
            }
        }
        public void SET_PROJECT_OTHERS_MAIL_SUBGROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // The UseEmail handler in Load also writes grmail.IsEnabled, and it does not check
                // any stored record for this group.
                ReferenceFileFunc.LayoutControl(grmail, data);
            }
            catch
            {
            }
        }
        public void SET_PROJECT_OTHERS_MAIL_MAILAUTH_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(grMailAuth, data);
            }
            catch
            {
            }
        }
        public void SET_PROJECT_OTHERS_FTP_FTPAUTH_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(grftpauth, data);
            }
            catch
            {
            }
        }
    }
}
