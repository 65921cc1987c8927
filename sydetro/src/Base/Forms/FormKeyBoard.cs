/*
 * Shows an always-on-top window of picture-box keys that types into whichever window has focus by
 * injecting keyboard input. Each key's Click handler sends a virtual-key down and up pair through
 * keybd_event, which packs one INPUT record per call and hands it to API.SendInput. Shift and Caps
 * Lock keep toggle state in fields shared between handlers. Shift stays pressed between clicks
 * until either Shift box is clicked again, and the Caps Lock flag flips on every press. The
 * constructor runs InitializeComponent before it touches PBCapsLook or lblForcedCapsLock, and
 * Resize keeps that label at the top-right corner.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using sydetro.Type;

namespace sydetro.Base.Forms
{
    /// <summary>
    /// Form whose window style and TopMost setting keep it above other windows without taking
    /// activation, so the keystrokes it injects reach the window that had focus.
    /// </summary>
    public class FormKeyBoard : Form
    {
        /// <summary>
        /// Extended window style bit added in CreateParams. With it, clicking a key does not
        /// activate this form, so keyboard focus stays in the target window that receives the
        /// SendInput events.
        /// </summary>
        private const long WS_EX_NOACTIVATE = 0x8000000;
        /// <summary>
        /// 마우스 움직임 처리를 위한 메시지 구조
        /// </summary>
        private const int WM_NCMOUSEMOVE = 0x00A0;
        /// <summary>
        /// 이벤트 처리를 위한 메시지 구조
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0x00A1;

        /// <summary>
        /// Container docked to fill the client area at (0, 0). Every key box, the close button and
        /// the forced-caps label are its children, so its coordinates equal the form's client
        /// coordinates.
        /// </summary>
        private Panel PBVirtualKeyboard;
        /// <summary>
        /// Each PictureBox is one key face whose image comes from the form's resources under the
        /// control's name. Its Click handler below decides which virtual-key code it sends, so the
        /// field name alone does not tell the key.
        /// </summary>
        private PictureBox PBM;
        private PictureBox PBJ;
        private PictureBox PBU;
        private PictureBox pictureBox8;
        private PictureBox PBRight;
        private PictureBox PBPageDown;
        private PictureBox PBPageUp;
        private PictureBox PBBackSpace;
        private PictureBox PBOem5;
        private PictureBox PBOem8;
        private PictureBox PBN;
        private PictureBox PBH;
        private PictureBox PBOem4;
        private PictureBox PBY;
        private PictureBox pictureBox14;
        private PictureBox pictureBox7;
        private PictureBox PBDown;
        private PictureBox PBEnd;
        private PictureBox PBC;
        private PictureBox PBD;
        private PictureBox PBUp;
        private PictureBox PBHome;
        private PictureBox PBE;
        private PictureBox PBOem11;
        private PictureBox PBOem7;
        private PictureBox PBOem3;
        private PictureBox PBP;
        private PictureBox pictureBox4;
        private PictureBox PBB;
        private PictureBox PBLeft;
        private PictureBox PBG;
        private PictureBox PBDelete;
        private PictureBox PBT;
        private PictureBox PBHanja;
        private PictureBox PBX;
        private PictureBox PBInsert;
        private PictureBox PBS;
        private PictureBox pictureBox6;
        private PictureBox PBOem10;
        private PictureBox PBW;
        private PictureBox PBL;
        private PictureBox PBOem2;
        private PictureBox PBV;
        private PictureBox PBO;
        private PictureBox PBF;
        private PictureBox pictureBox3;
        private PictureBox PBOem9;
        private PictureBox PBR;
        private PictureBox PBK;
        private PictureBox pictureBox10;
        private PictureBox pictureBox55;
        private PictureBox PBZ;
        private PictureBox PBI;
        private PictureBox PBA;
        private PictureBox pictureBox5;
        private PictureBox PBQ;
        private PictureBox PB8;
        private PictureBox pictureBox2;
        private PictureBox PBShiftR;
        private PictureBox PBShiftL;
        private PictureBox PBEnter;
        private PictureBox PBOem6;
        private PictureBox PBHangul;
        private PictureBox PBAltR;
        private PictureBox PBAltL;
        private PictureBox PBPrint;
        private PictureBox PBControlR;
        private PictureBox PBControlL;
        private PictureBox PBCapsLook;
        private PictureBox PBTab;
        private PictureBox PBOem1;
        /// <summary>
        /// Closes the form through DoClose.
        /// </summary>
        private sydetro.Win.Tool.UI.ButtonEx btnClose;
        /// <summary>
        /// Hidden until the constructor runs with ForcedCapsLock; FormKeyBoard_Resize pins it to
        /// the top-right corner.
        /// </summary>
        private Label lblForcedCapsLock;
        
        /// <summary>
        /// Takes the parameters of the Win32 keybd_event but sends through SendInput. A dwFlags
        /// equal to KEYUP produces a key-up, and any other value, including 0, produces a key-down.
        /// Each call sends exactly one INPUT, so a press-and-release takes two calls.
        /// </summary>
        private void keybd_event(byte bVk, byte bScan, UInt32 dwFlags, Int32 dwExtraInfo)
        {
            var flags = KEYEVENTF.KEYDOWN;
            if (dwFlags == (UInt32)KEYEVENTF.KEYUP)
                flags = KEYEVENTF.KEYUP;

            // bVk widens to int and then narrows to ushort, so codes 0 to 255 pass through
            // unchanged; for example, 0x41 becomes wVk 0x41.
            int vKey = bVk;

            var keyUpDown = new INPUT();
            keyUpDown.type = (int)InputType.Keyboard;
            keyUpDown.u = new InputUnion();
            keyUpDown.u.ki.wVk = (ushort)vKey;
            // The OR keeps KEYUP when it is set and adds EXTENDEDKEY to both down and up events.
            keyUpDown.u.ki.dwFlags = (uint)(KEYEVENTF.EXTENDEDKEY | flags);
            keyUpDown.u.ki.dwExtraInfo = API.GetMessageExtraInfo();

            var inputs = new INPUT[] { keyUpDown };
            // cbSize must be the native size of one INPUT structure, because SendInput fails when
            // the size does not match.
            API.SendInput((uint)inputs.Length, inputs, Marshal.SizeOf(keyUpDown));
        }
        /// <summary>
        /// True between the first and second click on either Shift box, that is, while a Shift
        /// key-down has been sent without its key-up.
        /// </summary>
        private bool bVKShiftButtonState = false;
        /// <summary>
        /// Virtual-key code (0xA0 left, 0xA1 right) whose key-down was sent last. The releasing
        /// click lifts this same key even when it comes from the other Shift box.
        /// </summary>
        private byte bVKShiftHeldKey = 0xA0;
        /// <summary>
        /// Flips on each Hangul box click and selects which of two label images is shown.
        /// </summary>
        private bool bVKKorEngButtonState = false;
        /// <summary>
        /// Flipped on every Caps Lock press made here; it counts presses rather than reading the
        /// system toggle state that the constructor checks.
        /// </summary>
        private bool bVKCapsLock = false;
        /// <summary>
        /// Gates every image swap for Shift, Caps Lock and Hangul. When it is false the keys still
        /// send input, and only the pictures stay as loaded from resources.
        /// </summary>
        private bool usLoadImage = false;
        private nint previousForegroundWindow = IntPtr.Zero;
        /// <summary>
        /// Container disposed in Dispose(bool) when it is non-null.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// FirstCapsLock turns the system Caps Lock on if it is off, by replaying a Caps Lock
        /// click. If Caps Lock is already on nothing is sent, so this flag never turns it off.
        /// ForcedCapsLock greys out and disables the Caps Lock box, so it cannot be toggled from
        /// here, and shows the notice label.
        /// </summary>
        public FormKeyBoard(bool FirstCapsLock, bool ForcedCapsLock)
        {
            InitializeComponent();

            if (FirstCapsLock)
            {
                // Control.IsKeyLocked reads the real keyboard's toggle state; checking it keeps
                // the replayed click from switching Caps Lock off when it is already on.
                if (Control.IsKeyLocked(System.Windows.Forms.Keys.CapsLock) == false)
                    PBCapsLook_Click(PBCapsLook, null);
            }

            if (ForcedCapsLock)
            {
                // FirstCapsLock's direct call above runs before this. A disabled PictureBox raises
                // no Click, so from here on only direct calls reach PBCapsLook_Click.
                PBCapsLook.Enabled = false;
                // The old bitmap is kept so it can be disposed only after the grayscale copy made
                // from it has replaced it on the PictureBox.
                var bmpOld = (Bitmap)PBCapsLook.Image;
                PBCapsLook.Image = iasm.Picture.Grayscale(bmpOld, 100, 0, 0.30f, 0.59f, 0.11f);
                bmpOld.Dispose();

                lblForcedCapsLock.Padding = new Padding(10);
                lblForcedCapsLock.Visible = true;
            }
        }
        /// <summary>
        /// Adds WS_EX_NOACTIVATE to the styles the window handle is created with. WinForms reads
        /// this property when it creates the handle, so the style is in place before the form is
        /// first shown.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var pm = base.CreateParams;
                pm.ExStyle |= (int)(WS_EX_NOACTIVATE);
                return pm;
            }
        }

        /// <summary>
        /// Runs the Resize logic once so the label is placed before the form first shows. The
        /// handler ignores its arguments, so nulls are passed.
        /// </summary>
        private void FormKeyBoard_Load(object sender, EventArgs e)
        {
            FormKeyBoard_Resize(null, null);
        }

        /// <summary>
        /// Keeps lblForcedCapsLock flush with the top-right of the client area. With the layout
        /// size, a client width of 1264 and a label width of 124 give Left = 1140 and Top = 0,
        /// replacing the layout location (1091, 70).
        /// </summary>
        private void FormKeyBoard_Resize(object sender, EventArgs e)
        {
            var clientArea = ClientRectangle;

            lblForcedCapsLock.Left = clientArea.Width - lblForcedCapsLock.Width;
            lblForcedCapsLock.Top = 0;
        }


        /// <summary>
        /// Public entry for closing the keyboard from other code as well as from btnClose. Close
        /// runs inside InvokeEx with the AggregateExceptionHandle.MessageBox option.
        /// </summary>
        public void DoClose()
        {
            this.InvokeEx(() =>
            {
                Close();
            }, AggregateExceptionHandle.MessageBox);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DoClose();
        }

        /// <summary>
        /// Creates a SoundPlayer and points its SoundLocation at the path resolved by GetURI. Every
        /// key handler calls it last, after its input has been sent.
        /// </summary>
        private void SoundPlay(string path)
        {
            // 소리를 연주할 SoundPlayer 객체 생성
            System.Media.SoundPlayer sndPlayer = new System.Media.SoundPlayer();
            // 재생할 .wav 파일 지정
            sndPlayer.SoundLocation = GetURI(path);
        }

        /// <summary>
        /// Resolves sFile against the executable's folder by cutting Application.ExecutablePath
        /// after its last backslash and appending sFile as given. For D:\kb\app.exe and
        /// image\caps-lock.jpg, i marks the backslash before app.exe and the result is
        /// D:\kb\image\caps-lock.jpg. With no backslash, i is -1, Substring(0, 0) is empty, and
        /// sFile comes back unchanged.
        /// </summary>
        private string GetURI(string sFile)
        {

            string strDir = Application.ExecutablePath;
            int i = strDir.LastIndexOf("\\");
            strDir = strDir.Substring(0, (i + 1));

            string sURI = strDir + sFile;
            return sURI;
        }
        #region PictureBox 클릭시 해당 키 입력
        /// <summary>
        /// 0xC0 is VK_OEM_3 in the Win32 virtual-key table. Each simple key handler sends key-down
        /// and then key-up of one code, so the key is not left pressed, and then calls SoundPlay.
        /// </summary>
        private void PBOem1_Click(object sender, EventArgs e)
        {
            keybd_event(0xC0, 0, 0, 0);
            keybd_event(0xC0, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        /// <summary>
        /// pictureBox2 through pictureBox10 and pictureBox14 send codes 49 to 57 and 48. These are
        /// the ASCII values of '1' to '9' and '0', which Windows also uses as their virtual-key
        /// codes.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            keybd_event(49, 0, 0, 0);
            keybd_event(49, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            keybd_event(50, 0, 0, 0);
            keybd_event(50, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {
            keybd_event(51, 0, 0, 0);
            keybd_event(51, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void pictureBox5_Click(object sender, EventArgs e)
        {
            keybd_event(52, 0, 0, 0);
            keybd_event(52, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void pictureBox6_Click(object sender, EventArgs e)
        {
            keybd_event(53, 0, 0, 0);
            keybd_event(53, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void pictureBox7_Click(object sender, EventArgs e)
        {
            keybd_event(54, 0, 0, 0);
            keybd_event(54, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void pictureBox8_Click(object sender, EventArgs e)
        {
            keybd_event(55, 0, 0, 0);
            keybd_event(55, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void PB8_Click(object sender, EventArgs e)
        {
            keybd_event(56, 0, 0, 0);
            keybd_event(56, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void pictureBox10_Click(object sender, EventArgs e)
        {
            keybd_event(57, 0, 0, 0);
            keybd_event(57, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void pictureBox14_Click(object sender, EventArgs e)
        {
            keybd_event(48, 0, 0, 0);
            keybd_event(48, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        /// <summary>
        /// 0xBD is VK_OEM_MINUS.
        /// </summary>
        private void PBOem2_Click(object sender, EventArgs e)
        {
            keybd_event(0xBD, 0, 0, 0);
            keybd_event(0xBD, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        /// <summary>
        /// 0xBB is VK_OEM_PLUS.
        /// </summary>
        private void PBOem3_Click(object sender, EventArgs e)
        {
            keybd_event(0xBB, 0, 0, 0);
            keybd_event(0xBB, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        /// <summary>
        /// 0x08 is VK_BACK. This box also replays on DoubleClick, so each click of a fast pair
        /// sends a Backspace.
        /// </summary>
        private void PBBackSpace_Click(object sender, EventArgs e)
        {
            keybd_event(0x08, 0, 0, 0);
            keybd_event(0x08, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        /// <summary>
        /// 0x09 is VK_TAB, tapped like any other key.
        /// </summary>
        private void PBTab_Click(object sender, EventArgs e)
        {
            keybd_event(0x09, 0, 0, 0);
            keybd_event(0x09, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        /// <summary>
        /// Letter keys send the uppercase ASCII code as the virtual-key code, for example 0x51 for
        /// Q. Whether the letter arrives in upper or lower case depends on the Shift and Caps Lock
        /// state at that moment, not on this handler.
        /// </summary>
        private void PBQ_Click(object sender, EventArgs e)
        {
            keybd_event(0x51, 0, 0, 0);
            keybd_event(0x51, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void PBW_Click(object sender, EventArgs e)
        {
            keybd_event(0x57, 0, 0, 0);
            keybd_event(0x57, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }
        private void PBE_Click(object sender, EventArgs e)
        {
            keybd_event(0x45, 0, 0, 0);
            keybd_event(0x45, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }
        private void PBR_Click(object sender, EventArgs e)
        {
            keybd_event(0x52, 0, 0, 0);
            keybd_event(0x52, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void PBT_Click(object sender, EventArgs e)
        {
            keybd_event(0x54, 0, 0, 0);
            keybd_event(0x54, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }
        private void PBY_Click(object sender, EventArgs e)
        {
            keybd_event(0x59, 0, 0, 0);
            keybd_event(0x59, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }
        private void PBU_Click(object sender, EventArgs e)
        {
            keybd_event(0x55, 0, 0, 0);
            keybd_event(0x55, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }
        private void PBI_Click(object sender, EventArgs e)
        {
            keybd_event(0x49, 0, 0, 0);
            keybd_event(0x49, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }
        private void PBO_Click(object sender, EventArgs e)
        {
            keybd_event(0x4F, 0, 0, 0);
            keybd_event(0x4F, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }


        private void PBP_Click(object sender, EventArgs e)
        {
            keybd_event(0x50, 0, 0, 0);
            keybd_event(0x50, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }
        /// <summary>
        /// This handler and the next two send 0xDB, 0xDD and 0xDC, which are VK_OEM_4, VK_OEM_6 and
        /// VK_OEM_5.
        /// </summary>
        private void PBOem4_Click(object sender, EventArgs e)
        {
            keybd_event(0xDB, 0, 0, 0);
            keybd_event(0xDB, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }
        private void PBOem5_Click(object sender, EventArgs e)
        {
            keybd_event(0xDD, 0, 0, 0);
            keybd_event(0xDD, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }
        private void PBOem6_Click(object sender, EventArgs e)
        {
            keybd_event(0xDC, 0, 0, 0);
            keybd_event(0xDC, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        /// <summary>
        /// The picture is chosen from the state before the flip: a true bVKCapsLock loads the off
        /// image, otherwise the on image. The flag is then inverted and Caps Lock (0x14) is tapped
        /// once. The constructor calls this with null EventArgs, which the handler does not read.
        /// Image.FromFile keeps its file open until that image is disposed.
        /// </summary>
        private void PBCapsLook_Click(object sender, EventArgs e)
        {
            if (usLoadImage == true)
            {
                Image imgShift;
                if (bVKCapsLock == true)
                {
                    imgShift = Image.FromFile(GetURI(@"image\caps-lock.jpg"));
                }
                else
                {
                    imgShift = Image.FromFile(GetURI(@"image\caps-lock_on.jpg"));
                }

                PBCapsLook.Image = imgShift;
            }

            bVKCapsLock = !bVKCapsLock;

            keybd_event(0x14, 0, 0, 0);
            keybd_event(0x14, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void PBA_Click(object sender, EventArgs e)
        {
            keybd_event(0x41, 0, 0, 0);
            keybd_event(0x41, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void PBS_Click(object sender, EventArgs e)
        {
            keybd_event(0x53, 0, 0, 0);
            keybd_event(0x53, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void PBD_Click(object sender, EventArgs e)
        {
            keybd_event(0x44, 0, 0, 0);
            keybd_event(0x44, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void PBF_Click(object sender, EventArgs e)
        {
            keybd_event(0x46, 0, 0, 0);
            keybd_event(0x46, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void PBG_Click(object sender, EventArgs e)
        {
            keybd_event(0x47, 0, 0, 0);
            keybd_event(0x47, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }
        private void PBH_Click(object sender, EventArgs e)
        {
            keybd_event(0x48, 0, 0, 0);
            keybd_event(0x48, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void PBJ_Click(object sender, EventArgs e)
        {
            keybd_event(0x4A, 0, 0, 0);
            keybd_event(0x4A, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void PBK_Click(object sender, EventArgs e)
        {
            keybd_event(0x4B, 0, 0, 0);
            keybd_event(0x4B, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void PBL_Click(object sender, EventArgs e)
        {
            keybd_event(0x4C, 0, 0, 0);
            keybd_event(0x4C, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        /// <summary>
        /// 0xBA is VK_OEM_1, and the next handler's 0xDE is VK_OEM_7.
        /// </summary>
        private void PBOem7_Click(object sender, EventArgs e)
        {
            keybd_event(0xBA, 0, 0, 0);
            keybd_event(0xBA, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void PBOem8_Click(object sender, EventArgs e)
        {
            keybd_event(0xDE, 0, 0, 0);
            keybd_event(0xDE, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }
        /// <summary>
        /// Enter, Space, both Shift boxes and Hangul use short_fx.wav; the other keys use
        /// plastic_pot.wav.
        /// </summary>
        private void PBEnter_Click(object sender, EventArgs e)
        {
            keybd_event(0x0D, 0, 0, 0);
            keybd_event(0x0D, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\short_fx.wav");
        }

        /// <summary>
        /// Sticky Shift: the first click sends only a key-down for left Shift (0xA0) and records
        /// it, so the following key clicks arrive shifted. The next click on either Shift box sends
        /// the key-up for whichever code was recorded. For example, ShiftL, A, ShiftR gives down
        /// 0xA0, down/up 0x41, up 0xA0.
        /// </summary>
        private void PBShiftL_Click(object sender, EventArgs e)
        {
            if (!bVKShiftButtonState)
            {
                bVKShiftButtonState = true;

                if (usLoadImage == true)
                {
                    // These image paths are relative to the current working directory, unlike the
                    // GetURI paths used for Caps Lock and Hangul.
                    Image img = Image.FromFile(@".\image\Shift_L_on.jpg");
                    PBShiftL.Image = img;

                    Image img2 = Image.FromFile(@".\image\Shift_R_on.jpg");
                    PBShiftR.Image = img2;
                }

                // Recorded before the key-down so that the release branch of either Shift handler
                // lifts this code.
                bVKShiftHeldKey = 0xA0;
                keybd_event(0xA0, 0, 0, 0);
            }
            else
            {
                bVKShiftButtonState = false;
                if (usLoadImage == true)
                {
                    Image img = Image.FromFile(@".\image\Shift_L_off.jpg");
                    PBShiftL.Image = img;

                    Image img2 = Image.FromFile(@".\image\Shift_R_off.jpg");
                    PBShiftR.Image = img2;
                }

                keybd_event(bVKShiftHeldKey, 0, (uint)KEYEVENTF.KEYUP, 0);
            }

            SoundPlay(@"\Sound\short_fx.wav");
        }

        private void PBZ_Click(object sender, EventArgs e)
        {
            keybd_event(0x5A, 0, 0, 0);
            keybd_event(0x5A, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void PBX_Click(object sender, EventArgs e)
        {
            keybd_event(0x58, 0, 0, 0);
            keybd_event(0x58, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void PBC_Click(object sender, EventArgs e)
        {
            keybd_event(0x43, 0, 0, 0);
            keybd_event(0x43, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void PBV_Click(object sender, EventArgs e)
        {
            keybd_event(0x56, 0, 0, 0);
            keybd_event(0x56, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void PBB_Click(object sender, EventArgs e)
        {
            keybd_event(0x42, 0, 0, 0);
            keybd_event(0x42, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void PBN_Click(object sender, EventArgs e)
        {
            keybd_event(0x4E, 0, 0, 0);
            keybd_event(0x4E, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void PBM_Click(object sender, EventArgs e)
        {
            keybd_event(0x4D, 0, 0, 0);
            keybd_event(0x4D, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        /// <summary>
        /// This handler and the next two send 0xBC, 0xBE and 0xBF, which are VK_OEM_COMMA,
        /// VK_OEM_PERIOD and VK_OEM_2.
        /// </summary>
        private void PBOem9_Click(object sender, EventArgs e)
        {
            keybd_event(0xBC, 0, 0, 0);
            keybd_event(0xBC, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void PBOem10_Click(object sender, EventArgs e)
        {
            keybd_event(0xBE, 0, 0, 0);
            keybd_event(0xBE, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void PBOem11_Click(object sender, EventArgs e)
        {
            keybd_event(0xBF, 0, 0, 0);
            keybd_event(0xBF, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        /// <summary>
        /// Shares bVKShiftButtonState with the left Shift key; releasing with either side sends
        /// key-up for the Shift key that was held.
        /// </summary>
        private void PBShiftR_Click(object sender, EventArgs e)
        {
            if (!bVKShiftButtonState)
            {
                bVKShiftButtonState = true;

                if (usLoadImage == true)
                {
                    Image img = Image.FromFile(@".\image\Shift_L_on.jpg");
                    PBShiftL.Image = img;

                    Image img2 = Image.FromFile(@".\image\Shift_R_on.jpg");
                    PBShiftR.Image = img2;
                }

                // Overwrites the default 0xA0, so a later release from either box sends the key-up
                // for right Shift.
                bVKShiftHeldKey = 0xA1;
                keybd_event(0xA1, 0, 0, 0);
            }
            else
            {
                bVKShiftButtonState = false;
                if (usLoadImage == true)
                {
                    Image img = Image.FromFile(@".\image\Shift_L_off.jpg");
                    PBShiftL.Image = img;

                    Image img2 = Image.FromFile(@".\image\Shift_R_off.jpg");
                    PBShiftR.Image = img2;
                }

                keybd_event(bVKShiftHeldKey, 0, (uint)KEYEVENTF.KEYUP, 0);
            }

            SoundPlay(@"\Sound\short_fx.wav");
        }

        /// <summary>
        /// Control and Alt are tapped like ordinary keys, down and then up at once, so they are not
        /// held for the next click. 0xA2 and 0xA3 are left and right Control; 0xA4 and 0xA5 are
        /// left and right Alt.
        /// </summary>
        private void PBControlL_Click(object sender, EventArgs e)
        {
            keybd_event(0xA2, 0, 0, 0);
            keybd_event(0xA2, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }
        private void PBAltL_Click(object sender, EventArgs e)
        {
            keybd_event(0xA4, 0, 0, 0);
            keybd_event(0xA4, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        /// <summary>
        /// 25 (0x19) is VK_HANJA.
        /// </summary>
        private void PBHanja_Click(object sender, EventArgs e)
        {
            keybd_event(25, 0, 0, 0);
            keybd_event(25, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        /// <summary>
        /// pictureBox55 is the 276-pixel-wide bar that sends 0x20, VK_SPACE.
        /// </summary>
        private void pictureBox55_Click(object sender, EventArgs e)
        {
            keybd_event(0x20, 0, 0, 0);
            keybd_event(0x20, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\short_fx.wav");
        }

        /// <summary>
        /// Flips bVKKorEngButtonState and, when image swapping is on, shows the 영문 picture after
        /// switching to true and the 한글 picture after switching to false. It then sends 21 (0x15,
        /// VK_HANGUL) with flags 0, which keybd_event turns into a key-down event.
        /// </summary>
        private void PBHangul_Click(object sender, EventArgs e)
        {
            if (!bVKKorEngButtonState)
            {
                bVKKorEngButtonState = true;
                if (usLoadImage == true)
                {
                    Image img = Image.FromFile(GetURI(@"image\한영_영문.jpg"));
                    PBHangul.Image = img;
                }
            }
            else
            {
                bVKKorEngButtonState = false;
                if (usLoadImage == true)
                {
                    Image img = Image.FromFile(GetURI(@"image\한영_한글.jpg"));
                    PBHangul.Image = img;
                }
            }
            keybd_event(21, 0, 0, 0);
            SoundPlay(@"\Sound\short_fx.wav");
        }

        private void PBAltR_Click(object sender, EventArgs e)
        {
            keybd_event(0xA5, 0, 0, 0);
            keybd_event(0xA5, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        /// <summary>
        /// 93 (0x5D) is VK_APPS in the virtual-key table; this is the code the box named Print
        /// sends.
        /// </summary>
        private void PBPrint_Click(object sender, EventArgs e)
        {
            keybd_event(93, 0, 0, 0);
            keybd_event(93, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void PBControlR_Click(object sender, EventArgs e)
        {
            keybd_event(0xA3, 0, 0, 0);
            keybd_event(0xA3, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        /// <summary>
        /// Navigation keys use decimal codes: 45 Insert, 36 Home, 33 Page Up, 46 Delete, 35 End and
        /// 34 Page Down.
        /// </summary>
        private void PBInsert_Click(object sender, EventArgs e)
        {
            keybd_event(45, 0, 0, 0);
            keybd_event(45, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void PBHome_Click(object sender, EventArgs e)
        {
            keybd_event(36, 0, 0, 0);
            keybd_event(36, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void PBPageUp_Click(object sender, EventArgs e)
        {
            keybd_event(33, 0, 0, 0);
            keybd_event(33, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void PBDelete_Click(object sender, EventArgs e)
        {
            keybd_event(46, 0, 0, 0);
            keybd_event(46, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void PBEnd_Click(object sender, EventArgs e)
        {
            keybd_event(35, 0, 0, 0);
            keybd_event(35, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void PBPageDown_Click(object sender, EventArgs e)
        {
            keybd_event(34, 0, 0, 0);
            keybd_event(34, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        /// <summary>
        /// Arrow codes: 38 Up, 37 Left, 40 Down and 39 Right.
        /// </summary>
        private void PBUp_Click(object sender, EventArgs e)
        {
            keybd_event(38, 0, 0, 0);
            keybd_event(38, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void PBLeft_Click(object sender, EventArgs e)
        {
            keybd_event(37, 0, 0, 0);
            keybd_event(37, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void PBDown_Click(object sender, EventArgs e)
        {
            keybd_event(40, 0, 0, 0);
            keybd_event(40, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        private void PBRight_Click(object sender, EventArgs e)
        {
            keybd_event(39, 0, 0, 0);
            keybd_event(39, 0, (uint)KEYEVENTF.KEYUP, 0);
            SoundPlay(@"\Sound\plastic_pot.wav");
        }

        /// <summary>
        /// DoubleClick handlers replay the matching Click handler. In WinForms the second click of
        /// a quick pair raises DoubleClick instead of a second Click, so without this a fast double
        /// tap would type the key only once. Only boxes subscribed to DoubleClick in
        /// InitializeComponent get this; the letter boxes, for example, are not subscribed.
        /// </summary>
        private void PBOem1_DoubleClick(object sender, EventArgs e)
        {
            this.PBOem1_Click(sender, EventArgs.Empty);
        }


        private void pictureBox2_DoubleClick(object sender, EventArgs e)
        {
            this.pictureBox2_Click(sender, EventArgs.Empty);
        }

        private void pictureBox3_DoubleClick(object sender, EventArgs e)
        {
            this.pictureBox3_Click(sender, EventArgs.Empty);
        }

        private void pictureBox4_DoubleClick(object sender, EventArgs e)
        {
            this.pictureBox4_Click(sender, EventArgs.Empty);
        }

        private void pictureBox5_DoubleClick(object sender, EventArgs e)
        {
            this.pictureBox5_Click(sender, EventArgs.Empty);
        }

        private void pictureBox6_DoubleClick(object sender, EventArgs e)
        {
            this.pictureBox6_Click(sender, EventArgs.Empty);
        }

        private void pictureBox7_DoubleClick(object sender, EventArgs e)
        {
            this.pictureBox7_Click(sender, EventArgs.Empty);
        }

        private void pictureBox8_DoubleClick(object sender, EventArgs e)
        {
            this.pictureBox8_Click(sender, EventArgs.Empty);
        }

        private void PB8_DoubleClick(object sender, EventArgs e)
        {
            this.PB8_Click(sender, EventArgs.Empty);
        }

        private void pictureBox10_DoubleClick(object sender, EventArgs e)
        {
            this.pictureBox10_Click(sender, EventArgs.Empty);
        }

        private void pictureBox14_DoubleClick(object sender, EventArgs e)
        {
            this.pictureBox14_Click(sender, EventArgs.Empty);
        }

        private void PBOem2_DoubleClick(object sender, EventArgs e)
        {
            this.PBOem2_Click(sender, EventArgs.Empty);
        }

        private void PBOem3_DoubleClick(object sender, EventArgs e)
        {
            this.PBOem3_Click(sender, EventArgs.Empty);
        }

        private void PBBackSpace_DoubleClick(object sender, EventArgs e)
        {
            this.PBBackSpace_Click(sender, EventArgs.Empty);
        }

        private void PBOem4_DoubleClick(object sender, EventArgs e)
        {
            this.PBOem4_Click(sender, EventArgs.Empty);
        }

        private void PBOem5_DoubleClick(object sender, EventArgs e)
        {
            this.PBOem5_Click(sender, EventArgs.Empty);
        }

        private void PBOem6_DoubleClick(object sender, EventArgs e)
        {
            this.PBOem6_Click(sender, EventArgs.Empty);
        }

        private void PBOem7_DoubleClick(object sender, EventArgs e)
        {
            this.PBOem7_Click(sender, EventArgs.Empty);
        }

        private void PBOem8_DoubleClick(object sender, EventArgs e)
        {
            this.PBOem8_Click(sender, EventArgs.Empty);
        }

        private void PBEnter_DoubleClick(object sender, EventArgs e)
        {
            this.PBEnter_Click(sender, EventArgs.Empty);
        }

        private void PBOem9_DoubleClick(object sender, EventArgs e)
        {
            this.PBOem9_Click(sender, EventArgs.Empty);
        }

        private void PBOem10_DoubleClick(object sender, EventArgs e)
        {
            this.PBOem10_Click(sender, EventArgs.Empty);
        }

        private void PBOem11_DoubleClick(object sender, EventArgs e)
        {
            this.PBOem11_Click(sender, EventArgs.Empty);
        }

        private void PBUp_DoubleClick(object sender, EventArgs e)
        {
            this.PBUp_Click(sender, EventArgs.Empty);
        }

        private void PBLeft_DoubleClick(object sender, EventArgs e)
        {
            this.PBLeft_Click(sender, EventArgs.Empty);
        }

        private void PBDown_DoubleClick(object sender, EventArgs e)
        {
            this.PBDown_Click(sender, EventArgs.Empty);
        }

        private void PBRight_DoubleClick(object sender, EventArgs e)
        {
            this.PBRight_Click(sender, EventArgs.Empty);
        }
        #endregion

        /// <summary>
        /// Disposes the layout container when disposing is true, then lets Form release its handle
        /// and child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed 1264 by 284 dialog. All controls are created inside BeginInit/EndInit
        /// and SuspendLayout, so property changes apply together, then added to the fill-docked
        /// panel and given images looked up in the form's resources as "&lt;name&gt;.Image". Key
        /// boxes use AutoSize, so their final size follows the image, while PBCapsLook stretches
        /// its image into 87 by 45. Every Click and DoubleClick subscription is made here, and the
        /// form is TopMost, manually positioned, and not auto-scaled.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormKeyBoard));
            this.PBVirtualKeyboard = new Panel();
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            this.PBM = new PictureBox();
            this.PBJ = new PictureBox();
            this.PBU = new PictureBox();
            this.pictureBox8 = new PictureBox();
            this.PBRight = new PictureBox();
            this.PBPageDown = new PictureBox();
            this.PBPageUp = new PictureBox();
            this.PBBackSpace = new PictureBox();
            this.PBOem5 = new PictureBox();
            this.PBOem8 = new PictureBox();
            this.PBN = new PictureBox();
            this.PBH = new PictureBox();
            this.PBOem4 = new PictureBox();
            this.PBY = new PictureBox();
            this.pictureBox14 = new PictureBox();
            this.pictureBox7 = new PictureBox();
            this.PBDown = new PictureBox();
            this.PBEnd = new PictureBox();
            this.PBC = new PictureBox();
            this.PBD = new PictureBox();
            this.PBUp = new PictureBox();
            this.PBHome = new PictureBox();
            this.PBE = new PictureBox();
            this.PBOem11 = new PictureBox();
            this.PBOem7 = new PictureBox();
            this.PBOem3 = new PictureBox();
            this.PBP = new PictureBox();
            this.pictureBox4 = new PictureBox();
            this.PBB = new PictureBox();
            this.PBLeft = new PictureBox();
            this.PBG = new PictureBox();
            this.PBDelete = new PictureBox();
            this.PBT = new PictureBox();
            this.PBHanja = new PictureBox();
            this.PBX = new PictureBox();
            this.PBInsert = new PictureBox();
            this.PBS = new PictureBox();
            this.pictureBox6 = new PictureBox();
            this.PBOem10 = new PictureBox();
            this.PBW = new PictureBox();
            this.PBL = new PictureBox();
            this.PBOem2 = new PictureBox();
            this.PBV = new PictureBox();
            this.PBO = new PictureBox();
            this.PBF = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.PBOem9 = new PictureBox();
            this.PBR = new PictureBox();
            this.PBK = new PictureBox();
            this.pictureBox10 = new PictureBox();
            this.pictureBox55 = new PictureBox();
            this.PBZ = new PictureBox();
            this.PBI = new PictureBox();
            this.PBA = new PictureBox();
            this.pictureBox5 = new PictureBox();
            this.PBQ = new PictureBox();
            this.PB8 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.PBShiftR = new PictureBox();
            this.PBShiftL = new PictureBox();
            this.PBEnter = new PictureBox();
            this.PBOem6 = new PictureBox();
            this.PBHangul = new PictureBox();
            this.PBAltR = new PictureBox();
            this.PBAltL = new PictureBox();
            this.PBPrint = new PictureBox();
            this.PBControlR = new PictureBox();
            this.PBControlL = new PictureBox();
            this.PBCapsLook = new PictureBox();
            this.PBTab = new PictureBox();
            this.PBOem1 = new PictureBox();
            this.lblForcedCapsLock = new Label();
            this.PBVirtualKeyboard.SuspendLayout();
            ((ISupportInitialize)(this.PBM)).BeginInit();
            ((ISupportInitialize)(this.PBJ)).BeginInit();
            ((ISupportInitialize)(this.PBU)).BeginInit();
            ((ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((ISupportInitialize)(this.PBRight)).BeginInit();
            ((ISupportInitialize)(this.PBPageDown)).BeginInit();
            ((ISupportInitialize)(this.PBPageUp)).BeginInit();
            ((ISupportInitialize)(this.PBBackSpace)).BeginInit();
            ((ISupportInitialize)(this.PBOem5)).BeginInit();
            ((ISupportInitialize)(this.PBOem8)).BeginInit();
            ((ISupportInitialize)(this.PBN)).BeginInit();
            ((ISupportInitialize)(this.PBH)).BeginInit();
            ((ISupportInitialize)(this.PBOem4)).BeginInit();
            ((ISupportInitialize)(this.PBY)).BeginInit();
            ((ISupportInitialize)(this.pictureBox14)).BeginInit();
            ((ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((ISupportInitialize)(this.PBDown)).BeginInit();
            ((ISupportInitialize)(this.PBEnd)).BeginInit();
            ((ISupportInitialize)(this.PBC)).BeginInit();
            ((ISupportInitialize)(this.PBD)).BeginInit();
            ((ISupportInitialize)(this.PBUp)).BeginInit();
            ((ISupportInitialize)(this.PBHome)).BeginInit();
            ((ISupportInitialize)(this.PBE)).BeginInit();
            ((ISupportInitialize)(this.PBOem11)).BeginInit();
            ((ISupportInitialize)(this.PBOem7)).BeginInit();
            ((ISupportInitialize)(this.PBOem3)).BeginInit();
            ((ISupportInitialize)(this.PBP)).BeginInit();
            ((ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((ISupportInitialize)(this.PBB)).BeginInit();
            ((ISupportInitialize)(this.PBLeft)).BeginInit();
            ((ISupportInitialize)(this.PBG)).BeginInit();
            ((ISupportInitialize)(this.PBDelete)).BeginInit();
            ((ISupportInitialize)(this.PBT)).BeginInit();
            ((ISupportInitialize)(this.PBHanja)).BeginInit();
            ((ISupportInitialize)(this.PBX)).BeginInit();
            ((ISupportInitialize)(this.PBInsert)).BeginInit();
            ((ISupportInitialize)(this.PBS)).BeginInit();
            ((ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((ISupportInitialize)(this.PBOem10)).BeginInit();
            ((ISupportInitialize)(this.PBW)).BeginInit();
            ((ISupportInitialize)(this.PBL)).BeginInit();
            ((ISupportInitialize)(this.PBOem2)).BeginInit();
            ((ISupportInitialize)(this.PBV)).BeginInit();
            ((ISupportInitialize)(this.PBO)).BeginInit();
            ((ISupportInitialize)(this.PBF)).BeginInit();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((ISupportInitialize)(this.PBOem9)).BeginInit();
            ((ISupportInitialize)(this.PBR)).BeginInit();
            ((ISupportInitialize)(this.PBK)).BeginInit();
            ((ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((ISupportInitialize)(this.pictureBox55)).BeginInit();
            ((ISupportInitialize)(this.PBZ)).BeginInit();
            ((ISupportInitialize)(this.PBI)).BeginInit();
            ((ISupportInitialize)(this.PBA)).BeginInit();
            ((ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((ISupportInitialize)(this.PBQ)).BeginInit();
            ((ISupportInitialize)(this.PB8)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.PBShiftR)).BeginInit();
            ((ISupportInitialize)(this.PBShiftL)).BeginInit();
            ((ISupportInitialize)(this.PBEnter)).BeginInit();
            ((ISupportInitialize)(this.PBOem6)).BeginInit();
            ((ISupportInitialize)(this.PBHangul)).BeginInit();
            ((ISupportInitialize)(this.PBAltR)).BeginInit();
            ((ISupportInitialize)(this.PBAltL)).BeginInit();
            ((ISupportInitialize)(this.PBPrint)).BeginInit();
            ((ISupportInitialize)(this.PBControlR)).BeginInit();
            ((ISupportInitialize)(this.PBControlL)).BeginInit();
            ((ISupportInitialize)(this.PBCapsLook)).BeginInit();
            ((ISupportInitialize)(this.PBTab)).BeginInit();
            ((ISupportInitialize)(this.PBOem1)).BeginInit();
            this.SuspendLayout();

            this.PBVirtualKeyboard.Controls.Add(this.lblForcedCapsLock);
            this.PBVirtualKeyboard.Controls.Add(this.btnClose);
            this.PBVirtualKeyboard.Controls.Add(this.PBM);
            this.PBVirtualKeyboard.Controls.Add(this.PBJ);
            this.PBVirtualKeyboard.Controls.Add(this.PBU);
            this.PBVirtualKeyboard.Controls.Add(this.pictureBox8);
            this.PBVirtualKeyboard.Controls.Add(this.PBRight);
            this.PBVirtualKeyboard.Controls.Add(this.PBPageDown);
            this.PBVirtualKeyboard.Controls.Add(this.PBPageUp);
            this.PBVirtualKeyboard.Controls.Add(this.PBBackSpace);
            this.PBVirtualKeyboard.Controls.Add(this.PBOem5);
            this.PBVirtualKeyboard.Controls.Add(this.PBOem8);
            this.PBVirtualKeyboard.Controls.Add(this.PBN);
            this.PBVirtualKeyboard.Controls.Add(this.PBH);
            this.PBVirtualKeyboard.Controls.Add(this.PBOem4);
            this.PBVirtualKeyboard.Controls.Add(this.PBY);
            this.PBVirtualKeyboard.Controls.Add(this.pictureBox14);
            this.PBVirtualKeyboard.Controls.Add(this.pictureBox7);
            this.PBVirtualKeyboard.Controls.Add(this.PBDown);
            this.PBVirtualKeyboard.Controls.Add(this.PBEnd);
            this.PBVirtualKeyboard.Controls.Add(this.PBC);
            this.PBVirtualKeyboard.Controls.Add(this.PBD);
            this.PBVirtualKeyboard.Controls.Add(this.PBUp);
            this.PBVirtualKeyboard.Controls.Add(this.PBHome);
            this.PBVirtualKeyboard.Controls.Add(this.PBE);
            this.PBVirtualKeyboard.Controls.Add(this.PBOem11);
            this.PBVirtualKeyboard.Controls.Add(this.PBOem7);
            this.PBVirtualKeyboard.Controls.Add(this.PBOem3);
            this.PBVirtualKeyboard.Controls.Add(this.PBP);
            this.PBVirtualKeyboard.Controls.Add(this.pictureBox4);
            this.PBVirtualKeyboard.Controls.Add(this.PBB);
            this.PBVirtualKeyboard.Controls.Add(this.PBLeft);
            this.PBVirtualKeyboard.Controls.Add(this.PBG);
            this.PBVirtualKeyboard.Controls.Add(this.PBDelete);
            this.PBVirtualKeyboard.Controls.Add(this.PBT);
            this.PBVirtualKeyboard.Controls.Add(this.PBHanja);
            this.PBVirtualKeyboard.Controls.Add(this.PBX);
            this.PBVirtualKeyboard.Controls.Add(this.PBInsert);
            this.PBVirtualKeyboard.Controls.Add(this.PBS);
            this.PBVirtualKeyboard.Controls.Add(this.pictureBox6);
            this.PBVirtualKeyboard.Controls.Add(this.PBOem10);
            this.PBVirtualKeyboard.Controls.Add(this.PBW);
            this.PBVirtualKeyboard.Controls.Add(this.PBL);
            this.PBVirtualKeyboard.Controls.Add(this.PBOem2);
            this.PBVirtualKeyboard.Controls.Add(this.PBV);
            this.PBVirtualKeyboard.Controls.Add(this.PBO);
            this.PBVirtualKeyboard.Controls.Add(this.PBF);
            this.PBVirtualKeyboard.Controls.Add(this.pictureBox3);
            this.PBVirtualKeyboard.Controls.Add(this.PBOem9);
            this.PBVirtualKeyboard.Controls.Add(this.PBR);
            this.PBVirtualKeyboard.Controls.Add(this.PBK);
            this.PBVirtualKeyboard.Controls.Add(this.pictureBox10);
            this.PBVirtualKeyboard.Controls.Add(this.pictureBox55);
            this.PBVirtualKeyboard.Controls.Add(this.PBZ);
            this.PBVirtualKeyboard.Controls.Add(this.PBI);
            this.PBVirtualKeyboard.Controls.Add(this.PBA);
            this.PBVirtualKeyboard.Controls.Add(this.pictureBox5);
            this.PBVirtualKeyboard.Controls.Add(this.PBQ);
            this.PBVirtualKeyboard.Controls.Add(this.PB8);
            this.PBVirtualKeyboard.Controls.Add(this.pictureBox2);
            this.PBVirtualKeyboard.Controls.Add(this.PBShiftR);
            this.PBVirtualKeyboard.Controls.Add(this.PBShiftL);
            this.PBVirtualKeyboard.Controls.Add(this.PBEnter);
            this.PBVirtualKeyboard.Controls.Add(this.PBOem6);
            this.PBVirtualKeyboard.Controls.Add(this.PBHangul);
            this.PBVirtualKeyboard.Controls.Add(this.PBAltR);
            this.PBVirtualKeyboard.Controls.Add(this.PBAltL);
            this.PBVirtualKeyboard.Controls.Add(this.PBPrint);
            this.PBVirtualKeyboard.Controls.Add(this.PBControlR);
            this.PBVirtualKeyboard.Controls.Add(this.PBControlL);
            this.PBVirtualKeyboard.Controls.Add(this.PBCapsLook);
            this.PBVirtualKeyboard.Controls.Add(this.PBTab);
            this.PBVirtualKeyboard.Controls.Add(this.PBOem1);
            this.PBVirtualKeyboard.Dock = DockStyle.Fill;
            this.PBVirtualKeyboard.Location = new Point(0, 0);
            this.PBVirtualKeyboard.Name = "PBVirtualKeyboard";
            this.PBVirtualKeyboard.Size = new Size(1264, 284);
            this.PBVirtualKeyboard.TabIndex = 4;

            this.btnClose.BackgroundImage = sydetro.Properties.Resources.btn_backlong;
            this.btnClose.ButtonImage = sydetro.Properties.Resources.btn_closes;
            this.btnClose.FlatAppearance.BorderColor = Color.Silver;
            this.btnClose.FlatStyle = FlatStyle.Popup;
            this.btnClose.Image = null;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.ImgWidth = 26;
            this.btnClose.LeftSpace = 0;
            this.btnClose.Location = new Point(1046, 198);
            this.btnClose.Name = "btnClose";
            this.btnClose.Padding = new Padding(1);
            this.btnClose.Size = new Size(77, 67);
            this.btnClose.TabIndex = 73;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.TopSpace = 0;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += this.btnClose_Click;

            this.PBM.Image = (Image)resources.GetObject("PBM.Image");
            this.PBM.Location = new Point(530, 171);
            this.PBM.Name = "PBM";
            this.PBM.Size = new Size(46, 45);
            this.PBM.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBM.TabIndex = 0;
            this.PBM.TabStop = false;
            this.PBM.Click += this.PBM_Click;

            this.PBJ.Image = (Image)resources.GetObject("PBJ.Image");
            this.PBJ.Location = new Point(510, 121);
            this.PBJ.Name = "PBJ";
            this.PBJ.Size = new Size(46, 45);
            this.PBJ.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBJ.TabIndex = 0;
            this.PBJ.TabStop = false;
            this.PBJ.Click += this.PBJ_Click;

            this.PBU.Image = (Image)resources.GetObject("PBU.Image");
            this.PBU.Location = new Point(489, 71);
            this.PBU.Name = "PBU";
            this.PBU.Size = new Size(46, 45);
            this.PBU.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBU.TabIndex = 0;
            this.PBU.TabStop = false;
            this.PBU.Click += this.PBU_Click;

            this.pictureBox8.Image = (Image)resources.GetObject("pictureBox8.Image");
            this.pictureBox8.Location = new Point(469, 21);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new Size(46, 45);
            this.pictureBox8.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox8.TabIndex = 0;
            this.pictureBox8.TabStop = false;
            this.pictureBox8.Click += this.pictureBox8_Click;
            this.pictureBox8.DoubleClick += this.pictureBox8_DoubleClick;

            this.PBRight.Image = (Image)resources.GetObject("PBRight.Image");
            this.PBRight.Location = new Point(982, 220);
            this.PBRight.Name = "PBRight";
            this.PBRight.Size = new Size(46, 45);
            this.PBRight.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBRight.TabIndex = 0;
            this.PBRight.TabStop = false;
            this.PBRight.Click += this.PBRight_Click;
            this.PBRight.DoubleClick += this.PBRight_DoubleClick;

            this.PBPageDown.Image = (Image)resources.GetObject("PBPageDown.Image");
            this.PBPageDown.Location = new Point(982, 70);
            this.PBPageDown.Name = "PBPageDown";
            this.PBPageDown.Size = new Size(46, 45);
            this.PBPageDown.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBPageDown.TabIndex = 0;
            this.PBPageDown.TabStop = false;
            this.PBPageDown.Click += this.PBPageDown_Click;

            this.PBPageUp.Image = (Image)resources.GetObject("PBPageUp.Image");
            this.PBPageUp.Location = new Point(982, 21);
            this.PBPageUp.Name = "PBPageUp";
            this.PBPageUp.Size = new Size(46, 45);
            this.PBPageUp.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBPageUp.TabIndex = 0;
            this.PBPageUp.TabStop = false;
            this.PBPageUp.Click += this.PBPageUp_Click;

            this.PBBackSpace.Image = (Image)resources.GetObject("PBBackSpace.Image");
            this.PBBackSpace.Location = new Point(768, 20);
            this.PBBackSpace.Name = "PBBackSpace";
            this.PBBackSpace.Size = new Size(96, 45);
            this.PBBackSpace.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBBackSpace.TabIndex = 0;
            this.PBBackSpace.TabStop = false;
            this.PBBackSpace.Click += this.PBBackSpace_Click;
            this.PBBackSpace.DoubleClick += this.PBBackSpace_DoubleClick;

            this.PBOem5.Image = (Image)resources.GetObject("PBOem5.Image");
            this.PBOem5.Location = new Point(739, 71);
            this.PBOem5.Name = "PBOem5";
            this.PBOem5.Size = new Size(46, 45);
            this.PBOem5.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBOem5.TabIndex = 0;
            this.PBOem5.TabStop = false;
            this.PBOem5.Click += this.PBOem5_Click;
            this.PBOem5.DoubleClick += this.PBOem5_DoubleClick;

            this.PBOem8.Image = (Image)resources.GetObject("PBOem8.Image");
            this.PBOem8.Location = new Point(710, 121);
            this.PBOem8.Name = "PBOem8";
            this.PBOem8.Size = new Size(46, 45);
            this.PBOem8.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBOem8.TabIndex = 0;
            this.PBOem8.TabStop = false;
            this.PBOem8.Click += this.PBOem8_Click;
            this.PBOem8.DoubleClick += this.PBOem8_DoubleClick;

            this.PBN.Image = (Image)resources.GetObject("PBN.Image");
            this.PBN.Location = new Point(480, 171);
            this.PBN.Name = "PBN";
            this.PBN.Size = new Size(46, 45);
            this.PBN.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBN.TabIndex = 0;
            this.PBN.TabStop = false;
            this.PBN.Click += this.PBN_Click;

            this.PBH.Image = (Image)resources.GetObject("PBH.Image");
            this.PBH.Location = new Point(460, 121);
            this.PBH.Name = "PBH";
            this.PBH.Size = new Size(46, 45);
            this.PBH.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBH.TabIndex = 0;
            this.PBH.TabStop = false;
            this.PBH.Click += this.PBH_Click;

            this.PBOem4.Image = (Image)resources.GetObject("PBOem4.Image");
            this.PBOem4.Location = new Point(689, 71);
            this.PBOem4.Name = "PBOem4";
            this.PBOem4.Size = new Size(46, 45);
            this.PBOem4.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBOem4.TabIndex = 0;
            this.PBOem4.TabStop = false;
            this.PBOem4.Click += this.PBOem4_Click;
            this.PBOem4.DoubleClick += this.PBOem4_DoubleClick;

            this.PBY.Image = (Image)resources.GetObject("PBY.Image");
            this.PBY.Location = new Point(439, 71);
            this.PBY.Name = "PBY";
            this.PBY.Size = new Size(46, 45);
            this.PBY.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBY.TabIndex = 0;
            this.PBY.TabStop = false;
            this.PBY.Click += this.PBY_Click;

            this.pictureBox14.Image = (Image)resources.GetObject("pictureBox14.Image");
            this.pictureBox14.Location = new Point(619, 20);
            this.pictureBox14.Name = "pictureBox14";
            this.pictureBox14.Size = new Size(46, 45);
            this.pictureBox14.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox14.TabIndex = 0;
            this.pictureBox14.TabStop = false;
            this.pictureBox14.Click += this.pictureBox14_Click;
            this.pictureBox14.DoubleClick += this.pictureBox14_DoubleClick;

            this.pictureBox7.Image = (Image)resources.GetObject("pictureBox7.Image");
            this.pictureBox7.Location = new Point(419, 21);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new Size(46, 45);
            this.pictureBox7.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox7.TabIndex = 0;
            this.pictureBox7.TabStop = false;
            this.pictureBox7.Click += this.pictureBox7_Click;
            this.pictureBox7.DoubleClick += this.pictureBox7_DoubleClick;

            this.PBDown.Image = (Image)resources.GetObject("PBDown.Image");
            this.PBDown.Location = new Point(932, 220);
            this.PBDown.Name = "PBDown";
            this.PBDown.Size = new Size(46, 45);
            this.PBDown.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBDown.TabIndex = 0;
            this.PBDown.TabStop = false;
            this.PBDown.Click += this.PBDown_Click;
            this.PBDown.DoubleClick += this.PBDown_DoubleClick;

            this.PBEnd.Image = (Image)resources.GetObject("PBEnd.Image");
            this.PBEnd.Location = new Point(932, 70);
            this.PBEnd.Name = "PBEnd";
            this.PBEnd.Size = new Size(46, 45);
            this.PBEnd.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBEnd.TabIndex = 0;
            this.PBEnd.TabStop = false;
            this.PBEnd.Click += this.PBEnd_Click;

            this.PBC.Image = (Image)resources.GetObject("PBC.Image");
            this.PBC.Location = new Point(330, 171);
            this.PBC.Name = "PBC";
            this.PBC.Size = new Size(46, 45);
            this.PBC.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBC.TabIndex = 0;
            this.PBC.TabStop = false;
            this.PBC.Click += this.PBC_Click;

            this.PBD.Image = (Image)resources.GetObject("PBD.Image");
            this.PBD.Location = new Point(310, 121);
            this.PBD.Name = "PBD";
            this.PBD.Size = new Size(46, 45);
            this.PBD.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBD.TabIndex = 0;
            this.PBD.TabStop = false;
            this.PBD.Click += this.PBD_Click;

            this.PBUp.Image = (Image)resources.GetObject("PBUp.Image");
            this.PBUp.Location = new Point(932, 171);
            this.PBUp.Name = "PBUp";
            this.PBUp.Size = new Size(46, 45);
            this.PBUp.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBUp.TabIndex = 0;
            this.PBUp.TabStop = false;
            this.PBUp.Click += this.PBUp_Click;
            this.PBUp.DoubleClick += this.PBUp_DoubleClick;

            this.PBHome.Image = (Image)resources.GetObject("PBHome.Image");
            this.PBHome.Location = new Point(932, 21);
            this.PBHome.Name = "PBHome";
            this.PBHome.Size = new Size(46, 45);
            this.PBHome.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBHome.TabIndex = 0;
            this.PBHome.TabStop = false;
            this.PBHome.Click += this.PBHome_Click;

            this.PBE.Image = (Image)resources.GetObject("PBE.Image");
            this.PBE.Location = new Point(289, 71);
            this.PBE.Name = "PBE";
            this.PBE.Size = new Size(46, 45);
            this.PBE.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBE.TabIndex = 0;
            this.PBE.TabStop = false;
            this.PBE.Click += this.PBE_Click;

            this.PBOem11.Image = (Image)resources.GetObject("PBOem11.Image");
            this.PBOem11.Location = new Point(680, 171);
            this.PBOem11.Name = "PBOem11";
            this.PBOem11.Size = new Size(46, 45);
            this.PBOem11.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBOem11.TabIndex = 0;
            this.PBOem11.TabStop = false;
            this.PBOem11.Click += this.PBOem11_Click;
            this.PBOem11.DoubleClick += this.PBOem11_DoubleClick;

            this.PBOem7.Image = (Image)resources.GetObject("PBOem7.Image");
            this.PBOem7.Location = new Point(660, 121);
            this.PBOem7.Name = "PBOem7";
            this.PBOem7.Size = new Size(46, 45);
            this.PBOem7.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBOem7.TabIndex = 0;
            this.PBOem7.TabStop = false;
            this.PBOem7.Click += this.PBOem7_Click;
            this.PBOem7.DoubleClick += this.PBOem7_DoubleClick;

            this.PBOem3.Image = (Image)resources.GetObject("PBOem3.Image");
            this.PBOem3.Location = new Point(719, 20);
            this.PBOem3.Name = "PBOem3";
            this.PBOem3.Size = new Size(46, 45);
            this.PBOem3.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBOem3.TabIndex = 0;
            this.PBOem3.TabStop = false;
            this.PBOem3.Click += this.PBOem3_Click;
            this.PBOem3.DoubleClick += this.PBOem3_DoubleClick;

            this.PBP.Image = (Image)resources.GetObject("PBP.Image");
            this.PBP.Location = new Point(639, 71);
            this.PBP.Name = "PBP";
            this.PBP.Size = new Size(46, 45);
            this.PBP.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBP.TabIndex = 0;
            this.PBP.TabStop = false;
            this.PBP.Click += this.PBP_Click;

            this.pictureBox4.Image = (Image)resources.GetObject("pictureBox4.Image");
            this.pictureBox4.Location = new Point(269, 21);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(46, 45);
            this.pictureBox4.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox4.TabIndex = 0;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Click += this.pictureBox4_Click;
            this.pictureBox4.DoubleClick += this.pictureBox4_DoubleClick;

            this.PBB.Image = (Image)resources.GetObject("PBB.Image");
            this.PBB.Location = new Point(430, 171);
            this.PBB.Name = "PBB";
            this.PBB.Size = new Size(46, 45);
            this.PBB.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBB.TabIndex = 0;
            this.PBB.TabStop = false;
            this.PBB.Click += this.PBB_Click;

            this.PBLeft.Image = (Image)resources.GetObject("PBLeft.Image");
            this.PBLeft.Location = new Point(882, 220);
            this.PBLeft.Name = "PBLeft";
            this.PBLeft.Size = new Size(46, 45);
            this.PBLeft.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBLeft.TabIndex = 0;
            this.PBLeft.TabStop = false;
            this.PBLeft.Click += this.PBLeft_Click;
            this.PBLeft.DoubleClick += this.PBLeft_DoubleClick;

            this.PBG.Image = (Image)resources.GetObject("PBG.Image");
            this.PBG.Location = new Point(410, 121);
            this.PBG.Name = "PBG";
            this.PBG.Size = new Size(46, 45);
            this.PBG.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBG.TabIndex = 0;
            this.PBG.TabStop = false;
            this.PBG.Click += this.PBG_Click;

            this.PBDelete.Image = (Image)resources.GetObject("PBDelete.Image");
            this.PBDelete.Location = new Point(882, 70);
            this.PBDelete.Name = "PBDelete";
            this.PBDelete.Size = new Size(46, 45);
            this.PBDelete.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBDelete.TabIndex = 0;
            this.PBDelete.TabStop = false;
            this.PBDelete.Click += this.PBDelete_Click;

            this.PBT.Image = (Image)resources.GetObject("PBT.Image");
            this.PBT.Location = new Point(389, 71);
            this.PBT.Name = "PBT";
            this.PBT.Size = new Size(46, 45);
            this.PBT.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBT.TabIndex = 0;
            this.PBT.TabStop = false;
            this.PBT.Click += this.PBT_Click;

            this.PBHanja.Image = (Image)resources.GetObject("PBHanja.Image");
            this.PBHanja.Location = new Point(258, 220);
            this.PBHanja.Name = "PBHanja";
            this.PBHanja.Size = new Size(46, 45);
            this.PBHanja.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBHanja.TabIndex = 0;
            this.PBHanja.TabStop = false;
            this.PBHanja.Click += this.PBHanja_Click;

            this.PBX.Image = (Image)resources.GetObject("PBX.Image");
            this.PBX.Location = new Point(280, 171);
            this.PBX.Name = "PBX";
            this.PBX.Size = new Size(46, 45);
            this.PBX.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBX.TabIndex = 0;
            this.PBX.TabStop = false;
            this.PBX.Click += this.PBX_Click;

            this.PBInsert.Image = (Image)resources.GetObject("PBInsert.Image");
            this.PBInsert.Location = new Point(882, 21);
            this.PBInsert.Name = "PBInsert";
            this.PBInsert.Size = new Size(46, 45);
            this.PBInsert.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBInsert.TabIndex = 0;
            this.PBInsert.TabStop = false;
            this.PBInsert.Click += this.PBInsert_Click;

            this.PBS.Image = (Image)resources.GetObject("PBS.Image");
            this.PBS.Location = new Point(260, 121);
            this.PBS.Name = "PBS";
            this.PBS.Size = new Size(46, 45);
            this.PBS.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBS.TabIndex = 0;
            this.PBS.TabStop = false;
            this.PBS.Click += this.PBS_Click;

            this.pictureBox6.Image = (Image)resources.GetObject("pictureBox6.Image");
            this.pictureBox6.Location = new Point(369, 21);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new Size(46, 45);
            this.pictureBox6.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox6.TabIndex = 0;
            this.pictureBox6.TabStop = false;
            this.pictureBox6.Click += this.pictureBox6_Click;
            this.pictureBox6.DoubleClick += this.pictureBox6_DoubleClick;

            this.PBOem10.Image = (Image)resources.GetObject("PBOem10.Image");
            this.PBOem10.Location = new Point(630, 171);
            this.PBOem10.Name = "PBOem10";
            this.PBOem10.Size = new Size(46, 45);
            this.PBOem10.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBOem10.TabIndex = 0;
            this.PBOem10.TabStop = false;
            this.PBOem10.Click += this.PBOem10_Click;
            this.PBOem10.DoubleClick += this.PBOem10_DoubleClick;

            this.PBW.Image = (Image)resources.GetObject("PBW.Image");
            this.PBW.Location = new Point(239, 71);
            this.PBW.Name = "PBW";
            this.PBW.Size = new Size(46, 45);
            this.PBW.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBW.TabIndex = 0;
            this.PBW.TabStop = false;
            this.PBW.Click += this.PBW_Click;

            this.PBL.Image = (Image)resources.GetObject("PBL.Image");
            this.PBL.Location = new Point(610, 121);
            this.PBL.Name = "PBL";
            this.PBL.Size = new Size(46, 45);
            this.PBL.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBL.TabIndex = 0;
            this.PBL.TabStop = false;
            this.PBL.Click += this.PBL_Click;

            this.PBOem2.Image = (Image)resources.GetObject("PBOem2.Image");
            this.PBOem2.Location = new Point(669, 20);
            this.PBOem2.Name = "PBOem2";
            this.PBOem2.Size = new Size(46, 45);
            this.PBOem2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBOem2.TabIndex = 0;
            this.PBOem2.TabStop = false;
            this.PBOem2.Click += this.PBOem2_Click;
            this.PBOem2.DoubleClick += this.PBOem2_DoubleClick;

            this.PBV.Image = (Image)resources.GetObject("PBV.Image");
            this.PBV.Location = new Point(380, 171);
            this.PBV.Name = "PBV";
            this.PBV.Size = new Size(46, 45);
            this.PBV.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBV.TabIndex = 0;
            this.PBV.TabStop = false;
            this.PBV.Click += this.PBV_Click;

            this.PBO.Image = (Image)resources.GetObject("PBO.Image");
            this.PBO.Location = new Point(589, 71);
            this.PBO.Name = "PBO";
            this.PBO.Size = new Size(46, 45);
            this.PBO.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBO.TabIndex = 0;
            this.PBO.TabStop = false;
            this.PBO.Click += this.PBO_Click;

            this.PBF.Image = (Image)resources.GetObject("PBF.Image");
            this.PBF.Location = new Point(360, 121);
            this.PBF.Name = "PBF";
            this.PBF.Size = new Size(46, 45);
            this.PBF.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBF.TabIndex = 0;
            this.PBF.TabStop = false;
            this.PBF.Click += this.PBF_Click;

            this.pictureBox3.Image = (Image)resources.GetObject("pictureBox3.Image");
            this.pictureBox3.Location = new Point(219, 21);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(46, 45);
            this.pictureBox3.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 0;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += this.pictureBox3_Click;
            this.pictureBox3.DoubleClick += this.pictureBox3_DoubleClick;

            this.PBOem9.Image = (Image)resources.GetObject("PBOem9.Image");
            this.PBOem9.Location = new Point(580, 171);
            this.PBOem9.Name = "PBOem9";
            this.PBOem9.Size = new Size(46, 45);
            this.PBOem9.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBOem9.TabIndex = 0;
            this.PBOem9.TabStop = false;
            this.PBOem9.Click += this.PBOem9_Click;
            this.PBOem9.DoubleClick += this.PBOem9_DoubleClick;

            this.PBR.Image = (Image)resources.GetObject("PBR.Image");
            this.PBR.Location = new Point(339, 71);
            this.PBR.Name = "PBR";
            this.PBR.Size = new Size(46, 45);
            this.PBR.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBR.TabIndex = 0;
            this.PBR.TabStop = false;
            this.PBR.Click += this.PBR_Click;

            this.PBK.Image = (Image)resources.GetObject("PBK.Image");
            this.PBK.Location = new Point(560, 121);
            this.PBK.Name = "PBK";
            this.PBK.Size = new Size(46, 45);
            this.PBK.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBK.TabIndex = 0;
            this.PBK.TabStop = false;
            this.PBK.Click += this.PBK_Click;

            this.pictureBox10.Image = (Image)resources.GetObject("pictureBox10.Image");
            this.pictureBox10.Location = new Point(569, 21);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new Size(46, 45);
            this.pictureBox10.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox10.TabIndex = 0;
            this.pictureBox10.TabStop = false;
            this.pictureBox10.Click += this.pictureBox10_Click;
            this.pictureBox10.DoubleClick += this.pictureBox10_DoubleClick;

            this.pictureBox55.Image = (Image)resources.GetObject("pictureBox55.Image");
            this.pictureBox55.Location = new Point(308, 220);
            this.pictureBox55.Name = "pictureBox55";
            this.pictureBox55.Size = new Size(276, 45);
            this.pictureBox55.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox55.TabIndex = 0;
            this.pictureBox55.TabStop = false;
            this.pictureBox55.Click += this.pictureBox55_Click;

            this.PBZ.Image = (Image)resources.GetObject("PBZ.Image");
            this.PBZ.Location = new Point(230, 171);
            this.PBZ.Name = "PBZ";
            this.PBZ.Size = new Size(46, 45);
            this.PBZ.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBZ.TabIndex = 0;
            this.PBZ.TabStop = false;
            this.PBZ.Click += this.PBZ_Click;

            this.PBI.Image = (Image)resources.GetObject("PBI.Image");
            this.PBI.Location = new Point(539, 71);
            this.PBI.Name = "PBI";
            this.PBI.Size = new Size(46, 45);
            this.PBI.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBI.TabIndex = 0;
            this.PBI.TabStop = false;
            this.PBI.Click += this.PBI_Click;

            this.PBA.Image = (Image)resources.GetObject("PBA.Image");
            this.PBA.Location = new Point(210, 121);
            this.PBA.Name = "PBA";
            this.PBA.Size = new Size(46, 45);
            this.PBA.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBA.TabIndex = 0;
            this.PBA.TabStop = false;
            this.PBA.Click += this.PBA_Click;

            this.pictureBox5.Image = (Image)resources.GetObject("pictureBox5.Image");
            this.pictureBox5.Location = new Point(319, 21);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new Size(46, 45);
            this.pictureBox5.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox5.TabIndex = 0;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Click += this.pictureBox5_Click;
            this.pictureBox5.DoubleClick += this.pictureBox5_DoubleClick;

            this.PBQ.Image = (Image)resources.GetObject("PBQ.Image");
            this.PBQ.Location = new Point(189, 71);
            this.PBQ.Name = "PBQ";
            this.PBQ.Size = new Size(46, 45);
            this.PBQ.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBQ.TabIndex = 0;
            this.PBQ.TabStop = false;
            this.PBQ.Click += this.PBQ_Click;

            this.PB8.Image = (Image)resources.GetObject("PB8.Image");
            this.PB8.Location = new Point(519, 21);
            this.PB8.Name = "PB8";
            this.PB8.Size = new Size(46, 45);
            this.PB8.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PB8.TabIndex = 0;
            this.PB8.TabStop = false;
            this.PB8.Click += this.PB8_Click;
            this.PB8.DoubleClick += this.PB8_DoubleClick;

            this.pictureBox2.Image = (Image)resources.GetObject("pictureBox2.Image");
            this.pictureBox2.Location = new Point(169, 21);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(46, 45);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += this.pictureBox2_Click;
            this.pictureBox2.DoubleClick += this.pictureBox2_DoubleClick;

            this.PBShiftR.Image = (Image)resources.GetObject("PBShiftR.Image");
            this.PBShiftR.Location = new Point(729, 170);
            this.PBShiftR.Name = "PBShiftR";
            this.PBShiftR.Size = new Size(135, 45);
            this.PBShiftR.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBShiftR.TabIndex = 0;
            this.PBShiftR.TabStop = false;
            this.PBShiftR.Click += this.PBShiftR_Click;

            this.PBShiftL.Image = (Image)resources.GetObject("PBShiftL.Image");
            this.PBShiftL.Location = new Point(119, 171);
            this.PBShiftL.Name = "PBShiftL";
            this.PBShiftL.Size = new Size(107, 45);
            this.PBShiftL.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBShiftL.TabIndex = 0;
            this.PBShiftL.TabStop = false;
            this.PBShiftL.Click += this.PBShiftL_Click;

            this.PBEnter.Image = (Image)resources.GetObject("PBEnter.Image");
            this.PBEnter.Location = new Point(759, 120);
            this.PBEnter.Name = "PBEnter";
            this.PBEnter.Size = new Size(105, 45);
            this.PBEnter.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBEnter.TabIndex = 0;
            this.PBEnter.TabStop = false;
            this.PBEnter.Click += this.PBEnter_Click;
            this.PBEnter.DoubleClick += this.PBEnter_DoubleClick;

            this.PBOem6.Image = (Image)resources.GetObject("PBOem6.Image");
            this.PBOem6.Location = new Point(788, 70);
            this.PBOem6.Name = "PBOem6";
            this.PBOem6.Size = new Size(76, 45);
            this.PBOem6.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBOem6.TabIndex = 0;
            this.PBOem6.TabStop = false;
            this.PBOem6.Click += this.PBOem6_Click;
            this.PBOem6.DoubleClick += this.PBOem6_DoubleClick;

            this.PBHangul.Image = (Image)resources.GetObject("PBHangul.Image");
            this.PBHangul.Location = new Point(588, 220);
            this.PBHangul.Name = "PBHangul";
            this.PBHangul.Size = new Size(66, 45);
            this.PBHangul.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBHangul.TabIndex = 0;
            this.PBHangul.TabStop = false;
            this.PBHangul.Click += this.PBHangul_Click;

            this.PBAltR.Image = (Image)resources.GetObject("PBAltR.Image");
            this.PBAltR.Location = new Point(658, 220);
            this.PBAltR.Name = "PBAltR";
            this.PBAltR.Size = new Size(66, 45);
            this.PBAltR.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBAltR.TabIndex = 0;
            this.PBAltR.TabStop = false;
            this.PBAltR.Click += this.PBAltR_Click;

            this.PBAltL.Image = (Image)resources.GetObject("PBAltL.Image");
            this.PBAltL.Location = new Point(188, 220);
            this.PBAltL.Name = "PBAltL";
            this.PBAltL.Size = new Size(66, 45);
            this.PBAltL.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBAltL.TabIndex = 0;
            this.PBAltL.TabStop = false;
            this.PBAltL.Click += this.PBAltL_Click;

            this.PBPrint.Image = (Image)resources.GetObject("PBPrint.Image");
            this.PBPrint.Location = new Point(728, 220);
            this.PBPrint.Name = "PBPrint";
            this.PBPrint.Size = new Size(66, 45);
            this.PBPrint.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBPrint.TabIndex = 0;
            this.PBPrint.TabStop = false;
            this.PBPrint.Click += this.PBPrint_Click;

            this.PBControlR.Image = (Image)resources.GetObject("PBControlR.Image");
            this.PBControlR.Location = new Point(798, 220);
            this.PBControlR.Name = "PBControlR";
            this.PBControlR.Size = new Size(66, 45);
            this.PBControlR.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBControlR.TabIndex = 0;
            this.PBControlR.TabStop = false;
            this.PBControlR.Click += this.PBControlR_Click;

            this.PBControlL.Image = (Image)resources.GetObject("PBControlL.Image");
            this.PBControlL.Location = new Point(119, 220);
            this.PBControlL.Name = "PBControlL";
            this.PBControlL.Size = new Size(66, 45);
            this.PBControlL.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBControlL.TabIndex = 0;
            this.PBControlL.TabStop = false;
            this.PBControlL.Click += this.PBControlL_Click;

            this.PBCapsLook.Image = (Image)resources.GetObject("PBCapsLook.Image");
            this.PBCapsLook.Location = new Point(119, 120);
            this.PBCapsLook.Name = "PBCapsLook";
            this.PBCapsLook.Size = new Size(87, 45);
            this.PBCapsLook.SizeMode = PictureBoxSizeMode.StretchImage;
            this.PBCapsLook.TabIndex = 0;
            this.PBCapsLook.TabStop = false;
            this.PBCapsLook.Click += this.PBCapsLook_Click;

            this.PBTab.Image = (Image)resources.GetObject("PBTab.Image");
            this.PBTab.Location = new Point(119, 70);
            this.PBTab.Name = "PBTab";
            this.PBTab.Size = new Size(66, 45);
            this.PBTab.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBTab.TabIndex = 0;
            this.PBTab.TabStop = false;
            this.PBTab.Click += this.PBTab_Click;

            this.PBOem1.Image = (Image)resources.GetObject("PBOem1.Image");
            this.PBOem1.Location = new Point(119, 21);
            this.PBOem1.Name = "PBOem1";
            this.PBOem1.Size = new Size(46, 45);
            this.PBOem1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PBOem1.TabIndex = 0;
            this.PBOem1.TabStop = false;
            this.PBOem1.Click += this.PBOem1_Click;
            this.PBOem1.DoubleClick += this.PBOem1_DoubleClick;

            this.lblForcedCapsLock.Font = new Font("나눔고딕", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.lblForcedCapsLock.Location = new Point(1091, 70);
            this.lblForcedCapsLock.Name = "lblForcedCapsLock";
            this.lblForcedCapsLock.Size = new Size(124, 59);
            this.lblForcedCapsLock.TabIndex = 74;
            this.lblForcedCapsLock.Text = "대문자만 입력모드";
            this.lblForcedCapsLock.TextAlign = ContentAlignment.TopRight;
            this.lblForcedCapsLock.Visible = false;

            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1264, 284);
            this.Controls.Add(this.PBVirtualKeyboard);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormKeyBoard";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "화상 키보드";
            this.TopMost = true;
            this.Load += this.FormKeyBoard_Load;
            this.Resize += this.FormKeyBoard_Resize;
            this.PBVirtualKeyboard.ResumeLayout(false);
            this.PBVirtualKeyboard.PerformLayout();
            ((ISupportInitialize)(this.PBM)).EndInit();
            ((ISupportInitialize)(this.PBJ)).EndInit();
            ((ISupportInitialize)(this.PBU)).EndInit();
            ((ISupportInitialize)(this.pictureBox8)).EndInit();
            ((ISupportInitialize)(this.PBRight)).EndInit();
            ((ISupportInitialize)(this.PBPageDown)).EndInit();
            ((ISupportInitialize)(this.PBPageUp)).EndInit();
            ((ISupportInitialize)(this.PBBackSpace)).EndInit();
            ((ISupportInitialize)(this.PBOem5)).EndInit();
            ((ISupportInitialize)(this.PBOem8)).EndInit();
            ((ISupportInitialize)(this.PBN)).EndInit();
            ((ISupportInitialize)(this.PBH)).EndInit();
            ((ISupportInitialize)(this.PBOem4)).EndInit();
            ((ISupportInitialize)(this.PBY)).EndInit();
            ((ISupportInitialize)(this.pictureBox14)).EndInit();
            ((ISupportInitialize)(this.pictureBox7)).EndInit();
            ((ISupportInitialize)(this.PBDown)).EndInit();
            ((ISupportInitialize)(this.PBEnd)).EndInit();
            ((ISupportInitialize)(this.PBC)).EndInit();
            ((ISupportInitialize)(this.PBD)).EndInit();
            ((ISupportInitialize)(this.PBUp)).EndInit();
            ((ISupportInitialize)(this.PBHome)).EndInit();
            ((ISupportInitialize)(this.PBE)).EndInit();
            ((ISupportInitialize)(this.PBOem11)).EndInit();
            ((ISupportInitialize)(this.PBOem7)).EndInit();
            ((ISupportInitialize)(this.PBOem3)).EndInit();
            ((ISupportInitialize)(this.PBP)).EndInit();
            ((ISupportInitialize)(this.pictureBox4)).EndInit();
            ((ISupportInitialize)(this.PBB)).EndInit();
            ((ISupportInitialize)(this.PBLeft)).EndInit();
            ((ISupportInitialize)(this.PBG)).EndInit();
            ((ISupportInitialize)(this.PBDelete)).EndInit();
            ((ISupportInitialize)(this.PBT)).EndInit();
            ((ISupportInitialize)(this.PBHanja)).EndInit();
            ((ISupportInitialize)(this.PBX)).EndInit();
            ((ISupportInitialize)(this.PBInsert)).EndInit();
            ((ISupportInitialize)(this.PBS)).EndInit();
            ((ISupportInitialize)(this.pictureBox6)).EndInit();
            ((ISupportInitialize)(this.PBOem10)).EndInit();
            ((ISupportInitialize)(this.PBW)).EndInit();
            ((ISupportInitialize)(this.PBL)).EndInit();
            ((ISupportInitialize)(this.PBOem2)).EndInit();
            ((ISupportInitialize)(this.PBV)).EndInit();
            ((ISupportInitialize)(this.PBO)).EndInit();
            ((ISupportInitialize)(this.PBF)).EndInit();
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            ((ISupportInitialize)(this.PBOem9)).EndInit();
            ((ISupportInitialize)(this.PBR)).EndInit();
            ((ISupportInitialize)(this.PBK)).EndInit();
            ((ISupportInitialize)(this.pictureBox10)).EndInit();
            ((ISupportInitialize)(this.pictureBox55)).EndInit();
            ((ISupportInitialize)(this.PBZ)).EndInit();
            ((ISupportInitialize)(this.PBI)).EndInit();
            ((ISupportInitialize)(this.PBA)).EndInit();
            ((ISupportInitialize)(this.pictureBox5)).EndInit();
            ((ISupportInitialize)(this.PBQ)).EndInit();
            ((ISupportInitialize)(this.PB8)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.PBShiftR)).EndInit();
            ((ISupportInitialize)(this.PBShiftL)).EndInit();
            ((ISupportInitialize)(this.PBEnter)).EndInit();
            ((ISupportInitialize)(this.PBOem6)).EndInit();
            ((ISupportInitialize)(this.PBHangul)).EndInit();
            ((ISupportInitialize)(this.PBAltR)).EndInit();
            ((ISupportInitialize)(this.PBAltL)).EndInit();
            ((ISupportInitialize)(this.PBPrint)).EndInit();
            ((ISupportInitialize)(this.PBControlR)).EndInit();
            ((ISupportInitialize)(this.PBControlL)).EndInit();
            ((ISupportInitialize)(this.PBCapsLook)).EndInit();
            ((ISupportInitialize)(this.PBTab)).EndInit();
            ((ISupportInitialize)(this.PBOem1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
