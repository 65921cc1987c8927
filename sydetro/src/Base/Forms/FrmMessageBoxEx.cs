/*
 * Shows a borderless, always-on-top dialog that stands in for the standard message box, with an
 * icon, a coloured title strip, a message and a row of buttons. One constructor picks the buttons
 * from a MessageBoxButtons value and can relabel them. The other switches to text-button mode,
 * where a button appears only if its caption is non-blank. Load resolves the icon, starts the
 * optional auto-close timer, collects the buttons into tButtons and lays them out right-aligned. A
 * click sets DialogResult and isClicked before closing, while a timeout closes with isClicked
 * false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using sydetro.Type;
using UI = sydetro.Win.Tool.UI;

namespace sydetro.Base.Forms
{
    public partial class FrmMessageBoxEx : Form
    {
        /// <summary>
        /// Used with ReleaseCapture in lblTitle_MouseDown so the title label can drag the
        /// caption-less window.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with HT_CAPTION makes Windows treat a press on the label as a
        /// press on a real title bar, which starts its own move loop.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        /// <summary>
        /// Title-strip colours picked in Load; a Question icon also uses cWarning.
        /// </summary>
        public readonly System.Drawing.Color cWarning = System.Drawing.Color.FromArgb(255, 196, 0);
        public readonly System.Drawing.Color cInform = System.Drawing.Color.FromArgb(0, 144, 255);
        public readonly System.Drawing.Color cError = System.Drawing.Color.FromArgb(255, 77, 77);

        string CaptionText = "";
        private MessageBoxButtons buttons;
        private MessageBoxIcon icon;
        System.Drawing.Bitmap iconBmp = null;
        string Message;
        /// <summary>
        /// Any value of zero or below, including the default -1, leaves the auto-close timer off.
        /// </summary>
        private int uTimeoutMillisecond = -1;

        UI.PanelEx PanIcon;
        UI.PanelEx PanMessage;
        System.Windows.Forms.Timer timer1;
        System.Windows.Forms.Label lblTitle;
        System.Windows.Forms.Panel panFrame;

        UI.ButtonEx btnYes;
        UI.ButtonEx btnNo;
        UI.ButtonEx btnOK;
        UI.ButtonEx btnCancel;
        UI.ButtonEx btnRetry;
        UI.ButtonEx btnAbort;
        UI.ButtonEx btnIgnore;
        UI.PanelEx PanBottom;

        /// <summary>
        /// Stays false when the timer closes the form, so callers can tell a timeout from a user
        /// choice.
        /// </summary>
        public bool isClicked = false;

        /// <summary>
        /// Filled in Load in left-to-right display order; focusButton stays null in text-button
        /// mode.
        /// </summary>
        List<UI.ButtonEx> tButtons = new List<UI.ButtonEx>();
        UI.ButtonEx focusButton = null;

        /// <summary>
        /// Set only by the constructor without a MessageBoxButtons parameter.
        /// </summary>
        bool isTextButtonMode = false;

        /// <summary>
        /// InitializeComponent must run before the caption overrides because it creates the
        /// buttons. A null, empty or whitespace caption keeps the designer text such as "Yes".
        /// </summary>
        public FrmMessageBoxEx(
            string m_CaptionText, string m_Message,
            MessageBoxButtons m_buttons, MessageBoxIcon m_icon, System.Drawing.Bitmap m_iconBmp = null,
            int m_uTimeoutMillisecond = -1, 
            string YesText = "", string NoText = "", string OkText = "", string CancelText = "", string RetryText="", string AbortText="", string IgnoreText="")
        {

            InitializeComponent();

            CaptionText = m_CaptionText;
            Message = m_Message;
            buttons = m_buttons;
            icon = m_icon;
            iconBmp = m_iconBmp;
            this.uTimeoutMillisecond = m_uTimeoutMillisecond;

            if (ExtensionString.ToTrim(YesText) != "")
                btnYes.Text = YesText;
            if (ExtensionString.ToTrim(NoText) != "")
                btnNo.Text = NoText;
            if (ExtensionString.ToTrim(OkText) != "")
                btnOK.Text = OkText;
            if (ExtensionString.ToTrim(CancelText) != "")
                btnCancel.Text = CancelText;

            if (ExtensionString.ToTrim(RetryText) != "")
                btnRetry.Text = RetryText;
            if (ExtensionString.ToTrim(AbortText) != "")
                btnAbort.Text = AbortText;
            if (ExtensionString.ToTrim(IgnoreText) != "")
                btnIgnore.Text = IgnoreText;

        }
       
        /// <summary>
        /// Every caption is copied as given, so a blank one hides that button in Load. The buttons
        /// field is never assigned here and is not read in this mode.
        /// </summary>
        public FrmMessageBoxEx(
            string m_CaptionText, string m_Message,
            MessageBoxIcon m_icon, System.Drawing.Bitmap m_iconBmp = null,
            int m_uTimeoutMillisecond = -1,
            string YesText = "", string NoText = "", string OkText = "", string CancelText = "", string RetryText = "", string AbortText = "", string IgnoreText = "")
        {

            InitializeComponent();

            this.isTextButtonMode = true;
            CaptionText = m_CaptionText;
            Message = m_Message;
            icon = m_icon;
            iconBmp = m_iconBmp;
            this.uTimeoutMillisecond = m_uTimeoutMillisecond;
            
            btnYes.Text = YesText;
            btnNo.Text = NoText;
            btnOK.Text = OkText;
            btnCancel.Text = CancelText;
            btnRetry.Text = RetryText;
            btnAbort.Text = AbortText;
            btnIgnore.Text = IgnoreText;


        }

        private void FrmMessageBoxEx_Load(object sender, EventArgs e)
        {
            // A custom bitmap skips the branch below, so the title keeps its designer DeepSkyBlue
            // colour.
            if (iconBmp != null)
            {
                PanIcon.BackgroundImage = iconBmp;
            }
            else
            {
                // Any icon not matched below, such as None or Information, falls through to the
                // information image and colour.
                if (icon == MessageBoxIcon.Error || icon == MessageBoxIcon.Hand || icon == MessageBoxIcon.Stop)
                {
                    PanIcon.BackgroundImage = Properties.Resources.msg_error;
                    lblTitle.BackColor = cError;
                }
                else if (icon == MessageBoxIcon.Warning || icon == MessageBoxIcon.Exclamation)
                {
                    PanIcon.BackgroundImage = Properties.Resources.msg_warning;
                    lblTitle.BackColor = cWarning;
                }
                else if (icon == MessageBoxIcon.Question)
                {
                    PanIcon.BackgroundImage = Properties.Resources.msg_question;
                    lblTitle.BackColor = cWarning;
                }
                else
                {
                    PanIcon.BackgroundImage = Properties.Resources.msg_information;
                    lblTitle.BackColor = cInform;
                }
            }

            lblTitle.Text = CaptionText;
            PanMessage.Text = Message;

            if(uTimeoutMillisecond > 0)
            {
                // Example: 5000 gives one Tick after five seconds, which closes the form.
                timer1.Interval = uTimeoutMillisecond;
                timer1.Enabled = true;
            }

            if (this.isTextButtonMode)
            {
                // Fixed order Yes, No, OK, Retry, Abort, Ignore, Cancel, so Cancel is always
                // placed rightmost when shown.
                if (ExtensionString.ToTrim(btnYes.Text) != "")
                    tButtons.Add(btnYes);
                if (ExtensionString.ToTrim(btnNo.Text) != "")
                    tButtons.Add(btnNo);
                if (ExtensionString.ToTrim(btnOK.Text) != "")
                    tButtons.Add(btnOK);
                if (ExtensionString.ToTrim(btnRetry.Text) != "")
                    tButtons.Add(btnRetry);
                if (ExtensionString.ToTrim(btnAbort.Text) != "")
                    tButtons.Add(btnAbort);
                if (ExtensionString.ToTrim(btnIgnore.Text) != "")
                    tButtons.Add(btnIgnore);
                if (ExtensionString.ToTrim(btnCancel.Text) != "")
                    tButtons.Add(btnCancel);
            }
            else
            {
                // Each case also picks the button focused in Shown. A value with no case leaves
                // tButtons empty and no button is shown.
                switch (this.buttons)
                {
                    case MessageBoxButtons.OK:
                        tButtons.Add(btnOK);
                        focusButton = btnOK;
                        break;
                    case MessageBoxButtons.OKCancel:
                        tButtons.Add(btnOK);
                        tButtons.Add(btnCancel);
                        focusButton = btnOK;
                        break;
                    case MessageBoxButtons.AbortRetryIgnore:
                        tButtons.Add(btnAbort);
                        tButtons.Add(btnRetry);
                        tButtons.Add(btnIgnore);
                        focusButton = btnRetry;
                        break;
                    case MessageBoxButtons.YesNoCancel:
                        tButtons.Add(btnYes);
                        tButtons.Add(btnNo);
                        tButtons.Add(btnCancel);
                        focusButton = btnYes;
                        break;
                    case MessageBoxButtons.YesNo:
                        tButtons.Add(btnYes);
                        tButtons.Add(btnNo);
                        focusButton = btnYes;
                        break;
                    case MessageBoxButtons.RetryCancel:
                        tButtons.Add(btnRetry);
                        tButtons.Add(btnCancel);
                        focusButton = btnRetry;
                        break;
                }
            }

            // Buttons are placed from the last one leftwards, each 12 px left of the previous.
            // Example: form width 515 and buttons 100 wide give Lefts 395, 283 and 171 for three
            // buttons.
            int margin = 12;
            // The first button's width is used as the width of every slot. With no buttons the
            // offset is 0 and the loop does not run.
            int endleft = this.ClientRectangle.Width - (tButtons.Count > 0 ? tButtons[0].Width : 0) - 20;
            for (int i = tButtons.Count - 1; i >= 0; i--)
            {
                tButtons[i].Left = endleft;
                endleft -= tButtons[i].Width + margin;
                tButtons[i].Visible = true;
            }

            iasm.Forms.CenterScreen(this);
        }

        /// <summary>
        /// The close is run through InvokeEx, and any exception thrown here is swallowed.
        /// DialogResult is not set, so it keeps whatever value it already had.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                this.InvokeEx(() =>
                {
                    isClicked = false;
                    Close();
                }, AggregateExceptionHandle.MessageBox);
            }
            catch { }
        }

        /// <summary>
        /// Focus is set here, not in Load, because a control can only take focus once the form is
        /// visible.
        /// </summary>
        private void FrmMessageBoxEx_Shown(object sender, EventArgs e)
        {
            if (focusButton != null)
                focusButton.Focus();
        }

        /// <summary>
        /// Every button handler follows the same pattern: set DialogResult, mark isClicked, then
        /// close.
        /// </summary>
        private void btnYes_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            this.isClicked = true;
            this.Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.isClicked = true;
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.isClicked = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.isClicked = true;
            this.Close();
        }

        private void btnRetry_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Retry;
            this.isClicked = true;
            this.Close();
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Abort;
            this.isClicked = true;
            this.Close();
        }

        private void btnIgnore_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Ignore;
            this.isClicked = true;
            this.Close();
        }

        /// <summary>
        /// Only a single left click on a window that is not maximized starts a drag. ReleaseCapture
        /// first frees the label's mouse capture so the system move loop can take over.
        /// </summary>
        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (e.Clicks == 1 && this.WindowState != FormWindowState.Maximized)
                {
                    ReleaseCapture();
                    SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
                }
            }
        }

        /// <summary>
        /// Marks every key-up as handled and does not call the base method, so KeyUp handlers
        /// attached to this form are never raised.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            e.Handled = true;
        }

        #region Component Initialization Code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The components container owns timer1, so disposing it also stops and releases the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every button starts hidden and is made visible only by Load. panFrame fills the form,
        /// while lblTitle and PanBottom sit on top at fixed positions.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMessageBoxEx));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblTitle = new System.Windows.Forms.Label();
            this.panFrame = new System.Windows.Forms.Panel();
            this.PanIcon = new sydetro.Win.Tool.UI.PanelEx();
            this.PanMessage = new sydetro.Win.Tool.UI.PanelEx();
            this.PanBottom = new sydetro.Win.Tool.UI.PanelEx();
            this.btnIgnore = new UI.ButtonEx();
            this.btnAbort = new UI.ButtonEx();
            this.btnRetry = new UI.ButtonEx();
            this.btnCancel = new UI.ButtonEx();
            this.btnOK = new UI.ButtonEx();
            this.btnNo = new UI.ButtonEx();
            this.btnYes = new UI.ButtonEx();
            this.panFrame.SuspendLayout();
            this.PanBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.lblTitle.Font = new System.Drawing.Font("맑은 고딕", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(1, 1);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(10, 3, 0, 3);
            this.lblTitle.Size = new System.Drawing.Size(513, 26);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "Information";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            // 
            // panFrame
            // 
            this.panFrame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panFrame.Controls.Add(this.PanIcon);
            this.panFrame.Controls.Add(this.PanMessage);
            this.panFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panFrame.Location = new System.Drawing.Point(0, 0);
            this.panFrame.Margin = new System.Windows.Forms.Padding(0);
            this.panFrame.Name = "panFrame";
            this.panFrame.Size = new System.Drawing.Size(515, 195);
            this.panFrame.TabIndex = 4;
            // 
            // PanIcon
            // 
            this.PanIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PanIcon.BorderColorBottom = System.Drawing.Color.Empty;
            this.PanIcon.BorderColorLeft = System.Drawing.Color.Empty;
            this.PanIcon.BorderColorRight = System.Drawing.Color.Empty;
            this.PanIcon.BorderColorTop = System.Drawing.Color.Empty;
            this.PanIcon.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanIcon.BorderSize = new System.Windows.Forms.Padding(0);
            this.PanIcon.DoubleBuffering = true;
            this.PanIcon.Effect = sydetro.Type.ImageEffect.None;
            this.PanIcon.FocusAble = false;
            this.PanIcon.HueRotateStep = 5;
            this.PanIcon.HueRotateTimer = 100;
            this.PanIcon.IgnoreSetFocus = false;
            this.PanIcon.ImageBack = null;
            this.PanIcon.ImageBottomPixel = 1;
            this.PanIcon.ImageFore = null;
            this.PanIcon.ImageLeftMargin = 0;
            this.PanIcon.ImageRightPixel = 1;
            this.PanIcon.ImageSizeFixed = false;
            this.PanIcon.ImageTopMargin = 0;
            this.PanIcon.Location = new System.Drawing.Point(31, 65);
            this.PanIcon.MouseScroll = false;
            this.PanIcon.Name = "PanIcon";
            this.PanIcon.PrintBackColor = System.Drawing.Color.White;
            this.PanIcon.PrintLike = false;
            this.PanIcon.RightUnderText = "";
            this.PanIcon.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanIcon.Size = new System.Drawing.Size(38, 38);
            this.PanIcon.TabIndex = 1;
            this.PanIcon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanIcon.UseAntialias = false;
            // 
            // PanMessage
            // 
            this.PanMessage.BorderColorBottom = System.Drawing.Color.Empty;
            this.PanMessage.BorderColorLeft = System.Drawing.Color.Empty;
            this.PanMessage.BorderColorRight = System.Drawing.Color.Empty;
            this.PanMessage.BorderColorTop = System.Drawing.Color.Empty;
            this.PanMessage.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanMessage.BorderSize = new System.Windows.Forms.Padding(0);
            this.PanMessage.DoubleBuffering = true;
            this.PanMessage.Effect = sydetro.Type.ImageEffect.None;
            this.PanMessage.FocusAble = false;
            this.PanMessage.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.PanMessage.HueRotateStep = 5;
            this.PanMessage.HueRotateTimer = 100;
            this.PanMessage.IgnoreSetFocus = false;
            this.PanMessage.ImageBack = null;
            this.PanMessage.ImageBottomPixel = 1;
            this.PanMessage.ImageFore = null;
            this.PanMessage.ImageLeftMargin = 0;
            this.PanMessage.ImageRightPixel = 1;
            this.PanMessage.ImageSizeFixed = false;
            this.PanMessage.ImageTopMargin = 0;
            this.PanMessage.Location = new System.Drawing.Point(79, 35);
            this.PanMessage.MouseScroll = false;
            this.PanMessage.Name = "PanMessage";
            this.PanMessage.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.PanMessage.PrintBackColor = System.Drawing.Color.White;
            this.PanMessage.PrintLike = false;
            this.PanMessage.RightUnderText = "";
            this.PanMessage.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanMessage.Size = new System.Drawing.Size(416, 98);
            this.PanMessage.TabIndex = 2;
            this.PanMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanMessage.UseAntialias = false;
            // 
            // PanBottom
            // 
            this.PanBottom.BackColor = System.Drawing.Color.Transparent;
            this.PanBottom.BorderColorBottom = System.Drawing.Color.Empty;
            this.PanBottom.BorderColorLeft = System.Drawing.Color.Empty;
            this.PanBottom.BorderColorRight = System.Drawing.Color.Empty;
            this.PanBottom.BorderColorTop = System.Drawing.Color.Gainsboro;
            this.PanBottom.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanBottom.BorderSize = new System.Windows.Forms.Padding(0);
            this.PanBottom.Controls.Add(this.btnIgnore);
            this.PanBottom.Controls.Add(this.btnAbort);
            this.PanBottom.Controls.Add(this.btnRetry);
            this.PanBottom.Controls.Add(this.btnCancel);
            this.PanBottom.Controls.Add(this.btnOK);
            this.PanBottom.Controls.Add(this.btnNo);
            this.PanBottom.Controls.Add(this.btnYes);
            this.PanBottom.DoubleBuffering = true;
            this.PanBottom.Effect = sydetro.Type.ImageEffect.None;
            this.PanBottom.FocusAble = false;
            this.PanBottom.HueRotateStep = 5;
            this.PanBottom.HueRotateTimer = 100;
            this.PanBottom.IgnoreSetFocus = false;
            this.PanBottom.ImageBack = null;
            this.PanBottom.ImageBottomPixel = 0;
            this.PanBottom.ImageFore = null;
            this.PanBottom.ImageLeftMargin = 0;
            this.PanBottom.ImageRightPixel = 0;
            this.PanBottom.ImageSizeFixed = false;
            this.PanBottom.ImageTopMargin = 0;
            this.PanBottom.Location = new System.Drawing.Point(1, 137);
            this.PanBottom.Margin = new System.Windows.Forms.Padding(0);
            this.PanBottom.MouseScroll = false;
            this.PanBottom.Name = "PanBottom";
            this.PanBottom.PrintBackColor = System.Drawing.Color.Transparent;
            this.PanBottom.PrintLike = false;
            this.PanBottom.RightUnderText = "";
            this.PanBottom.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanBottom.Size = new System.Drawing.Size(513, 36);
            this.PanBottom.TabIndex = 0;
            this.PanBottom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanBottom.UseAntialias = false;
            // 
            // btnIgnore
            // 
            this.btnIgnore.BackGroundDisableImage = null;
            this.btnIgnore.BackgroundImage = sydetro.Properties.Resources.btn_backlong;
            this.btnIgnore.BackGroundImage = null;
            this.btnIgnore.BackGroundOverImage = null;
            this.btnIgnore.BorderColorBottom = System.Drawing.Color.Silver;
            this.btnIgnore.BorderColorLeft = System.Drawing.Color.Silver;
            this.btnIgnore.BorderColorRight = System.Drawing.Color.Silver;
            this.btnIgnore.BorderColorTop = System.Drawing.Color.Silver;
            this.btnIgnore.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnIgnore.BorderSize = new System.Windows.Forms.Padding(1);
            this.btnIgnore.ButtonDisableImage = null;
            this.btnIgnore.ButtonImage = null;
            this.btnIgnore.ButtonOverImage = null;
            this.btnIgnore.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnIgnore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnIgnore.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnIgnore.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnIgnore.ImgWidth = 26;
            this.btnIgnore.LeftSpace = 0;
            this.btnIgnore.Location = new System.Drawing.Point(541, 0);
            this.btnIgnore.Name = "btnIgnore";
            this.btnIgnore.Size = new System.Drawing.Size(100, 36);
            this.btnIgnore.TabIndex = 179;
            this.btnIgnore.Text = "Ignore";
            this.btnIgnore.TopSpace = 0;
            this.btnIgnore.UseVisualStyleBackColor = true;
            this.btnIgnore.Visible = false;
            this.btnIgnore.Click += new System.EventHandler(this.btnIgnore_Click);
            // 
            // btnAbort
            // 
            this.btnAbort.BackGroundDisableImage = null;
            this.btnAbort.BackgroundImage = sydetro.Properties.Resources.btn_backlong;
            this.btnAbort.BackGroundImage = null;
            this.btnAbort.BackGroundOverImage = null;
            this.btnAbort.BorderColorBottom = System.Drawing.Color.Silver;
            this.btnAbort.BorderColorLeft = System.Drawing.Color.Silver;
            this.btnAbort.BorderColorRight = System.Drawing.Color.Silver;
            this.btnAbort.BorderColorTop = System.Drawing.Color.Silver;
            this.btnAbort.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnAbort.BorderSize = new System.Windows.Forms.Padding(1);
            this.btnAbort.ButtonDisableImage = null;
            this.btnAbort.ButtonImage = null;
            this.btnAbort.ButtonOverImage = null;
            this.btnAbort.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAbort.Font = new System.Drawing.Font("맑은 고딕 Semilight", 9.75F);
            this.btnAbort.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAbort.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAbort.ImgWidth = 26;
            this.btnAbort.LeftSpace = 0;
            this.btnAbort.Location = new System.Drawing.Point(457, 0);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(100, 36);
            this.btnAbort.TabIndex = 179;
            this.btnAbort.Text = "Abort";
            this.btnAbort.TopSpace = 0;
            this.btnAbort.UseVisualStyleBackColor = true;
            this.btnAbort.Visible = false;
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // btnRetry
            // 
            this.btnRetry.BackGroundDisableImage = null;
            this.btnRetry.BackgroundImage = sydetro.Properties.Resources.btn_backlong;
            this.btnRetry.BackGroundImage = null;
            this.btnRetry.BackGroundOverImage = null;
            this.btnRetry.BorderColorBottom = System.Drawing.Color.Silver;
            this.btnRetry.BorderColorLeft = System.Drawing.Color.Silver;
            this.btnRetry.BorderColorRight = System.Drawing.Color.Silver;
            this.btnRetry.BorderColorTop = System.Drawing.Color.Silver;
            this.btnRetry.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnRetry.BorderSize = new System.Windows.Forms.Padding(1);
            this.btnRetry.ButtonDisableImage = null;
            this.btnRetry.ButtonImage = null;
            this.btnRetry.ButtonOverImage = null;
            this.btnRetry.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRetry.Font = new System.Drawing.Font("맑은 고딕 Semilight", 9.75F);
            this.btnRetry.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRetry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRetry.ImgWidth = 26;
            this.btnRetry.LeftSpace = 0;
            this.btnRetry.Location = new System.Drawing.Point(435, 0);
            this.btnRetry.Name = "btnRetry";
            this.btnRetry.Size = new System.Drawing.Size(100, 36);
            this.btnRetry.TabIndex = 179;
            this.btnRetry.Text = "Retry";
            this.btnRetry.TopSpace = 0;
            this.btnRetry.UseVisualStyleBackColor = true;
            this.btnRetry.Visible = false;
            this.btnRetry.Click += new System.EventHandler(this.btnRetry_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackGroundDisableImage = null;
            this.btnCancel.BackgroundImage = sydetro.Properties.Resources.btn_backlong;
            this.btnCancel.BackGroundImage = null;
            this.btnCancel.BackGroundOverImage = null;
            this.btnCancel.BorderColorBottom = System.Drawing.Color.Silver;
            this.btnCancel.BorderColorLeft = System.Drawing.Color.Silver;
            this.btnCancel.BorderColorRight = System.Drawing.Color.Silver;
            this.btnCancel.BorderColorTop = System.Drawing.Color.Silver;
            this.btnCancel.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnCancel.BorderSize = new System.Windows.Forms.Padding(1);
            this.btnCancel.ButtonDisableImage = null;
            this.btnCancel.ButtonImage = null;
            this.btnCancel.ButtonOverImage = null;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Font = new System.Drawing.Font("맑은 고딕 Semilight", 9.75F);
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.ImgWidth = 26;
            this.btnCancel.LeftSpace = 0;
            this.btnCancel.Location = new System.Drawing.Point(330, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 36);
            this.btnCancel.TabIndex = 179;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TopSpace = 0;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackGroundDisableImage = null;
            this.btnOK.BackgroundImage = sydetro.Properties.Resources.btn_backlong;
            this.btnOK.BackGroundImage = null;
            this.btnOK.BackGroundOverImage = null;
            this.btnOK.BorderColorBottom = System.Drawing.Color.Silver;
            this.btnOK.BorderColorLeft = System.Drawing.Color.Silver;
            this.btnOK.BorderColorRight = System.Drawing.Color.Silver;
            this.btnOK.BorderColorTop = System.Drawing.Color.Silver;
            this.btnOK.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnOK.BorderSize = new System.Windows.Forms.Padding(1);
            this.btnOK.ButtonDisableImage = null;
            this.btnOK.ButtonImage = null;
            this.btnOK.ButtonOverImage = null;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Font = new System.Drawing.Font("맑은 고딕 Semilight", 9.75F);
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOK.ImgWidth = 26;
            this.btnOK.LeftSpace = 0;
            this.btnOK.Location = new System.Drawing.Point(224, 0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 36);
            this.btnOK.TabIndex = 179;
            this.btnOK.Text = "OK";
            this.btnOK.TopSpace = 0;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Visible = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnNo
            // 
            this.btnNo.BackGroundDisableImage = null;
            this.btnNo.BackgroundImage = sydetro.Properties.Resources.btn_backlong;
            this.btnNo.BackGroundImage = null;
            this.btnNo.BackGroundOverImage = null;
            this.btnNo.BorderColorBottom = System.Drawing.Color.Silver;
            this.btnNo.BorderColorLeft = System.Drawing.Color.Silver;
            this.btnNo.BorderColorRight = System.Drawing.Color.Silver;
            this.btnNo.BorderColorTop = System.Drawing.Color.Silver;
            this.btnNo.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnNo.BorderSize = new System.Windows.Forms.Padding(1);
            this.btnNo.ButtonDisableImage = null;
            this.btnNo.ButtonImage = null;
            this.btnNo.ButtonOverImage = null;
            this.btnNo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNo.Font = new System.Drawing.Font("맑은 고딕 Semilight", 9.75F);
            this.btnNo.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNo.ImgWidth = 26;
            this.btnNo.LeftSpace = 0;
            this.btnNo.Location = new System.Drawing.Point(118, 0);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(100, 36);
            this.btnNo.TabIndex = 179;
            this.btnNo.Text = "No";
            this.btnNo.TopSpace = 0;
            this.btnNo.UseVisualStyleBackColor = true;
            this.btnNo.Visible = false;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // btnYes
            // 
            this.btnYes.BackGroundDisableImage = null;
            this.btnYes.BackgroundImage = sydetro.Properties.Resources.btn_backlong;
            this.btnYes.BackGroundImage = null;
            this.btnYes.BackGroundOverImage = null;
            this.btnYes.BorderColorBottom = System.Drawing.Color.Silver;
            this.btnYes.BorderColorLeft = System.Drawing.Color.Silver;
            this.btnYes.BorderColorRight = System.Drawing.Color.Silver;
            this.btnYes.BorderColorTop = System.Drawing.Color.Silver;
            this.btnYes.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnYes.BorderSize = new System.Windows.Forms.Padding(1);
            this.btnYes.ButtonDisableImage = null;
            this.btnYes.ButtonImage = null;
            this.btnYes.ButtonOverImage = null;
            this.btnYes.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnYes.Font = new System.Drawing.Font("맑은 고딕 Semilight", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnYes.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnYes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnYes.ImgWidth = 26;
            this.btnYes.LeftSpace = 0;
            this.btnYes.Location = new System.Drawing.Point(12, 0);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(100, 36);
            this.btnYes.TabIndex = 179;
            this.btnYes.Text = "Yes";
            this.btnYes.TopSpace = 0;
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Visible = false;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // FrmMessageBoxEx
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(515, 195);
            this.ControlBox = false;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.PanBottom);
            this.Controls.Add(this.panFrame);
            this.Font = new System.Drawing.Font("맑은 고딕 Semilight", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMessageBoxEx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmMessageBoxEx";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmMessageBoxEx_Load);
            this.Shown += new System.EventHandler(this.FrmMessageBoxEx_Shown);
            this.panFrame.ResumeLayout(false);
            this.PanBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
