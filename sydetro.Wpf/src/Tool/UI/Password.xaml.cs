/*
 * Drives a four-digit PIN pad with three flows: create (enter twice), compare against a supplied
 * password, and modify (verify the current one, then enter the new one twice). Digits come from
 * on-screen buttons by click or touch and from the keyboard. Each of the three handlers runs its
 * own copy of the same mode logic over shared state. PassPos picks the next of four boxes, while
 * isFirst, isModifyCurrentPw and CreatePassword track the step reached in a flow. Results are
 * passed to the callback given to the parameterized constructor; backspace and the back button
 * step PassPos back.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace sydetro.Wpf.Tool.UI
{
    /// <summary>
    /// Password.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Password : UserControl
    {


        public Action<string> TestEvent;


        /// <summary>
        /// Wraps the cancel flag and password in a PaswordInfo and hands it to the constructor's
        /// callback. With no callback supplied, the result is dropped.
        /// </summary>
        void FirePasswordInfo(bool isCancel,string Password)
        {
            if (PasswordAction != null)
                PasswordAction(new PaswordInfo(isCancel, Password));
        }

        /// <summary>
        /// Selects which flow the digit handlers run; it is fixed at construction.
        /// </summary>
        public enum Mode
        {
            PassWordCreate = 0,
            PassWordCompare = 1,
            PassWordModify = 2
        }

        /// <summary>
        /// Result payload. Cancel yields isCancel true with an empty password; success yields false
        /// with the matched password.
        /// </summary>
        public class PaswordInfo : EventArgs
        {
            public bool isCancel = false;
            public string Password = "";
            public PaswordInfo(bool _isCancel,string _Password)
            {
                isCancel = _isCancel;
                Password = _Password;
            }
        }

        /// <summary>
        /// 1-based index of the next box to fill. Entering the fourth digit moves it to 5, which
        /// triggers evaluation. Resetpw puts it back to 1.
        /// </summary>
        int PassPos = 1;
        /// <summary>
        /// Set to true by both cancel handlers and cleared nowhere in this class.
        /// </summary>
        public bool isCancel = false;
        /// <summary>
        /// Holds the first of the two new-password entries in create and modify modes. It is sent
        /// to the callback once the second entry matches.
        /// </summary>
        public string CreatePassword = "";
        /// <summary>
        /// True while the next four digits are the first entry of a new password. False while they
        /// are the confirming repeat.
        /// </summary>
        bool isFirst = true;
        /// <summary>
        /// Modify mode only. It stays false until the current password has been entered correctly,
        /// then routes later input to the new-password steps.
        /// </summary>
        bool isModifyCurrentPw = false;
        Mode _PasswordMode = Mode.PassWordCreate;
        string _CurrentPassword = "";
        Action<PaswordInfo> PasswordAction = null;
        /// <summary>
        /// Skips InitializeComponent, so none of the boxes or buttons are loaded and no handlers
        /// are attached. Only the parameterized constructor sets up a working pad.
        /// </summary>
        public Password()
        {

        }
        /// <summary>
        /// The named elements (btncancel, txttitle, txtview and the buttons) exist only after
        /// InitializeComponent, so every line touching them must follow it. A disabled cancel
        /// button also makes Escape be swallowed instead of cancelling.
        /// </summary>
        public Password(string CurrentPassword, Mode PasswordMode, Action<PaswordInfo> m_PasswordAction = null, bool CanCancel = true)
        {
            _PasswordMode = PasswordMode;
            PasswordAction = m_PasswordAction;
            _CurrentPassword = CurrentPassword;
            InitializeComponent();


            btncancel.IsEnabled = CanCancel;
            this.Focus();
            this.Focusable = true;
            // Title and prompt come from iasm resources, with the Korean text as the default. Line
            // breaks are stripped so each fits on one line.
            switch (_PasswordMode)
            {
                case Mode.PassWordCreate:
                    txttitle.Text = iasm.Module.GetIasmResource("__IAS_0166", "비밀번호 생성","","","").ReplaceEx("\r\n","").ReplaceEx("\n","");
                    txtview.Text = iasm.Module.GetIasmResource("__IAS_0167", "비밀번호를 입력하세요.", "", "", "").ReplaceEx("\r\n","").ReplaceEx("\n","");
                    break;
                case Mode.PassWordCompare:
                    txttitle.Text = iasm.Module.GetIasmResource("__IAS_0168", "비밀번호 확인", "", "", "").ReplaceEx("\r\n","").ReplaceEx("\n","");
                    txtview.Text = iasm.Module.GetIasmResource("__IAS_0167", "비밀번호를 입력하세요.", "", "", "").ReplaceEx("\r\n","").ReplaceEx("\n","");
                    break;
                case Mode.PassWordModify:
                    txttitle.Text = iasm.Module.GetIasmResource("__IAS_0169", "비밀번호 수정", "", "", "").ReplaceEx("\r\n","").ReplaceEx("\n","");
                    txtview.Text = iasm.Module.GetIasmResource("__IAS_0170", "현재 비밀번호를 입력하세요.", "", "", "").ReplaceEx("\r\n","").ReplaceEx("\n","");
                    break;
            }

            // Keyboard entry is handled on the control itself. It therefore receives keys only
            // while focus is inside the control.
            this.KeyDown += Password_KeyDown;

            this.IsManipulationEnabled = true;

            // All ten digit buttons share one handler, and GetNumber maps the sender's Name back
            // to its digit.
            btn0.Click += Click;
            btn1.Click += Click;
            btn2.Click += Click;
            btn3.Click += Click;
            btn4.Click += Click;
            btn5.Click += Click;
            btn6.Click += Click;
            btn7.Click += Click;
            btn8.Click += Click;
            btn9.Click += Click;

            // Touch is wired alongside Click; the touch handler marks the event handled so the
            // tap is not also promoted to a mouse click.
            btn0.TouchDown += TouchDown;
            btn1.TouchDown += TouchDown;
            btn2.TouchDown += TouchDown;
            btn3.TouchDown += TouchDown;
            btn4.TouchDown += TouchDown;
            btn5.TouchDown += TouchDown;
            btn6.TouchDown += TouchDown;
            btn7.TouchDown += TouchDown;
            btn8.TouchDown += TouchDown;
            btn9.TouchDown += TouchDown;

            // Cancel and back are wired separately from the digits, so GetNumber never sees them.
            btncancel.Click += btncancel_Click;
            btncancel.TouchDown += btncancel_TouchDown;

            btnback.Click += btnback_Click;
            btnback.TouchDown += btnback_TouchDown;

        }

        #region Touch Event

        /// <summary>
        /// Touch path of the shared state machine; Click and Password_KeyDown repeat the same
        /// logic, so any change must be made in all three. Create-mode trace: taps 1,2,3,4 take
        /// PassPos from 1 to 5, "1234" is stored, the prompt asks for a repeat, and the boxes
        /// reset. Repeating 1,2,3,4 fires (false, "1234"). Any other four digits restart from the
        /// first entry.
        /// </summary>
        private void TouchDown(object sender, TouchEventArgs e)
        {
            Button btn = (Button)sender;
            // Marking the touch handled keeps it from being promoted to a mouse click, which would
            // enter the digit a second time through Click.
            e.Handled = true;
            switch (_PasswordMode)
            {
                case Mode.PassWordCreate:
                    // The digit is written at the current PassPos before the increment. Reversing
                    // the two would skip box 1.
                    Insertpw(GetNumber(btn.Name));
                    PassPos++;
                    if (PassPos > 4)
                    {
                        if (isFirst)
                        {
                            isFirst = false;
                            // The cast requires a Color named Passwordmemo in this control's
                            // resources. A missing key yields null, and unboxing it throws.
                            txtview.Foreground = new SolidColorBrush((Color)this.Resources["Passwordmemo"]);
                            CreatePassword = GetinputPw();
                            txtview.Text = iasm.Module.GetIasmResource("__IAS_0171", "확인을 위해 한번 더 입력하세요.", "", "", "").ReplaceEx("\r\n","").ReplaceEx("\n","");
                            Resetpw();
                        }
                        else
                        {
                            if (CreatePassword == GetinputPw())
                            {
                                // Success does not reset the boxes or PassPos. Any further digit
                                // therefore passes over Insertpw (PassPos is above 4) and reruns
                                // this comparison.
                                FirePasswordInfo(false, CreatePassword);
                            }
                            else
                            {
                                // Putting isFirst back to true makes the next four digits a fresh
                                // first entry, discarding the stored CreatePassword.
                                isFirst = true;
                                txtview.Foreground = new SolidColorBrush((Color)this.Resources["PasswordError"]);
                                txtview.Text = iasm.Module.GetIasmResource("__IAS_0175", "비밀번호 불일치!! 재입력하세요.", "", "", "").ReplaceEx("\r\n","").ReplaceEx("\n","");
                                Resetpw();
                            }
                        }
                    }
                    break;
                // Each four-digit attempt is compared with the constructor's password using
                // ordinal string equality. The boxes reset after both a match and a mismatch.
                case Mode.PassWordCompare:
                    Insertpw(GetNumber(btn.Name));
                    PassPos++;
                    if (PassPos > 4)
                    {
                        if (_CurrentPassword == GetinputPw())
                        {
                            FirePasswordInfo(false, _CurrentPassword);
                        }
                        else
                        {
                            txtview.Foreground = new SolidColorBrush((Color)this.Resources["PasswordError"]);
                            txtview.Text = iasm.Module.GetIasmResource("__IAS_0175", "비밀번호 불일치!! 재입력하세요.", "", "", "").ReplaceEx("\r\n","").ReplaceEx("\n","");
                        }

                        Resetpw();
                    }

                    break;
                // Three stages: verify the current password, then take the new one, then its
                // repeat. isModifyCurrentPw separates stage one from the other two.
                case Mode.PassWordModify:
                    Insertpw(GetNumber(btn.Name));
                    PassPos++;
                    if (PassPos > 4)
                    {
                        if (!isModifyCurrentPw)
                        {
                            if (_CurrentPassword == GetinputPw())
                            {
                                isModifyCurrentPw = true;
                                txtview.Foreground = new SolidColorBrush((Color)this.Resources["Passwordmemo"]);
                                txtview.Text = iasm.Module.GetIasmResource("__IAS_0173", "새로운 비밀번호를 입력하세요.", "", "", "").ReplaceEx("\r\n","").ReplaceEx("\n","");
                                isModifyCurrentPw = true;
                            }
                            else
                            {
                                txtview.Foreground = new SolidColorBrush((Color)this.Resources["PasswordError"]);
                                txtview.Text = iasm.Module.GetIasmResource("__IAS_0175", "비밀번호 불일치!! 재입력하세요.", "", "", "").ReplaceEx("\r\n","").ReplaceEx("\n","");
                            }
                            Resetpw();
                        }
                        else
                        {
                            // isFirst is still at its initial true here, because create-mode logic
                            // never runs in this mode.
                            if (isFirst)
                            {
                                isFirst = false;
                                CreatePassword = GetinputPw();
                                txtview.Text = iasm.Module.GetIasmResource("__IAS_0174", "새로운 비밀번호를 재입력하세요.", "", "", "").ReplaceEx("\r\n","").ReplaceEx("\n","");
                                Resetpw();
                            }
                            else
                            {
                                // Unlike create mode, a mismatch keeps isFirst false and
                                // CreatePassword unchanged. The next four digits are therefore
                                // checked again against the same first entry.
                                if (CreatePassword == GetinputPw())
                                {
                                    FirePasswordInfo(false, CreatePassword);
                                }
                                else
                                {
                                    Resetpw();
                                    txtview.Foreground = new SolidColorBrush((Color)this.Resources["PasswordError"]);
                                    txtview.Text = iasm.Module.GetIasmResource("__IAS_0172", "새로운 비밀번호 불일치!! 재입력하세요.", "", "", "").ReplaceEx("\r\n","").ReplaceEx("\n","");

                                }
                            }
                        }
                    }
                    break;
            }

        }
        #endregion
        #region Events

        /// <summary>
        /// Click path of the same state machine as TouchDown. It covers mouse clicks and keyboard
        /// activation of a focused button.
        /// </summary>
        private void Click(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;

            switch (_PasswordMode)
            {
                case Mode.PassWordCreate:
                    Insertpw(GetNumber(btn.Name));
                    PassPos++;
                    if (PassPos > 4)
                    {
                        if (isFirst)
                        {
                            isFirst = false;
                            txtview.Foreground = new SolidColorBrush((Color)this.Resources["Passwordmemo"]);
                            CreatePassword = GetinputPw();
                            txtview.Text = iasm.Module.GetIasmResource("__IAS_0171", "확인을 위해 한번 더 입력하세요.", "", "", "").ReplaceEx("\r\n","").ReplaceEx("\n","");
                            Resetpw();
                        }
                        else
                        {
                            if (CreatePassword == GetinputPw())
                            {
                                FirePasswordInfo(false, CreatePassword);
                            }
                            else
                            {
                                isFirst = true;
                                txtview.Foreground = new SolidColorBrush((Color)this.Resources["PasswordError"]);
                                txtview.Text = iasm.Module.GetIasmResource("__IAS_0175", "비밀번호 불일치!! 재입력하세요.", "", "", "").ReplaceEx("\r\n","").ReplaceEx("\n","");
                                Resetpw();
                            }
                        }
                    }
                    break;
                case Mode.PassWordCompare:
                    Insertpw(GetNumber(btn.Name));
                    PassPos++;
                    if (PassPos > 4)
                    {
                        if (_CurrentPassword == GetinputPw())
                        {
                            FirePasswordInfo(false, _CurrentPassword);
                        }
                        else
                        {
                            txtview.Foreground = new SolidColorBrush((Color)this.Resources["PasswordError"]);
                            txtview.Text = iasm.Module.GetIasmResource("__IAS_0175", "비밀번호 불일치!! 재입력하세요.", "", "", "").ReplaceEx("\r\n","").ReplaceEx("\n","");
                        }

                        Resetpw();
                    }

                    break;
                case Mode.PassWordModify:
                    Insertpw(GetNumber(btn.Name));
                    PassPos++;
                    if (PassPos > 4)
                    {
                        if (!isModifyCurrentPw)
                        {
                            if (_CurrentPassword == GetinputPw())
                            {
                                isModifyCurrentPw = true;
                                txtview.Foreground = new SolidColorBrush((Color)this.Resources["Passwordmemo"]);
                                txtview.Text = iasm.Module.GetIasmResource("__IAS_0173", "새로운 비밀번호를 입력하세요.", "", "", "").ReplaceEx("\r\n","").ReplaceEx("\n","");
                                isModifyCurrentPw = true;
                            }
                            else
                            {
                                txtview.Foreground = new SolidColorBrush((Color)this.Resources["PasswordError"]);
                                txtview.Text = iasm.Module.GetIasmResource("__IAS_0175", "비밀번호 불일치!! 재입력하세요.", "", "", "").ReplaceEx("\r\n","").ReplaceEx("\n","");
                            }
                            Resetpw();
                        }
                        else
                        {
                            if (isFirst)
                            {
                                isFirst = false;
                                CreatePassword = GetinputPw();
                                txtview.Text = iasm.Module.GetIasmResource("__IAS_0174", "새로운 비밀번호를 재입력하세요.", "", "", "").ReplaceEx("\r\n","").ReplaceEx("\n","");
                                Resetpw();
                            }
                            else
                            {
                                if (CreatePassword == GetinputPw())
                                {
                                    FirePasswordInfo(false, CreatePassword);
                                }
                                else
                                {
                                    Resetpw();
                                    txtview.Foreground = new SolidColorBrush((Color)this.Resources["PasswordError"]);
                                    txtview.Text = iasm.Module.GetIasmResource("__IAS_0172", "새로운 비밀번호 불일치!! 재입력하세요.", "", "", "").ReplaceEx("\r\n","").ReplaceEx("\n","");

                                }
                            }
                        }
                    }
                    break;
            }
        }

        #endregion



        #region Event

        #region Keyboad

        /// <summary>
        /// Escape, Alt+F4 and Backspace are handled before the digits. Digit keys then feed the
        /// same mode logic as the buttons.
        /// </summary>
        private void Password_KeyDown(object sender, KeyEventArgs e)
        {


            if (e.Key == Key.Escape)
            {
                if (btncancel.IsEnabled)
                {
                    // Both arguments are null, which works because btncancel_Click reads neither.
                    btncancel_Click(null, null);
                }
                else
                {
                    e.Handled = true;
                }
            }

            // Alt+F4 arrives as Key.System, with the real key in SystemKey. It is marked handled
            // so it goes no further along the event route.
            if (e.Key == Key.System &&
           e.SystemKey == Key.F4)
            {
                e.Handled = true;
            }

            // Escape and F4 fall through to this point too. They map to "" and return here without
            // entering a digit.
            string Number = GetNumberKey(e.Key);
            if (Number == "")
            {
                // Backspace steps back one box. Every other non-digit key is ignored.
                if (e.Key == Key.Back) NumberRemove();
                return;
                    
            }
            switch (_PasswordMode)
            {
                case Mode.PassWordCreate:
                    Insertpw(Number);
                    PassPos++;
                    if (PassPos > 4)
                    {
                        if (isFirst)
                        {
                            isFirst = false;
                            txtview.Foreground = new SolidColorBrush((Color)this.Resources["Passwordmemo"]);
                            CreatePassword = GetinputPw();
                            txtview.Text = iasm.Module.GetIasmResource("__IAS_0171", "확인을 위해 한번 더 입력하세요.", "", "", "").ReplaceEx("\r\n","").ReplaceEx("\n","");
                            Resetpw();
                        }
                        else
                        {
                            if (CreatePassword == GetinputPw())
                            {
                                FirePasswordInfo(false, CreatePassword);
                            }
                            else
                            {
                                isFirst = true;
                                txtview.Foreground = new SolidColorBrush((Color)this.Resources["PasswordError"]);
                                txtview.Text = iasm.Module.GetIasmResource("__IAS_0175", "비밀번호 불일치!! 재입력하세요.", "", "", "").ReplaceEx("\r\n","").ReplaceEx("\n","");
                                Resetpw();
                            }
                        }
                    }
                    break;
                case Mode.PassWordCompare:
                    Insertpw(Number);
                    PassPos++;
                    if (PassPos > 4)
                    {
                        if (_CurrentPassword == GetinputPw())
                        {
                            FirePasswordInfo(false, _CurrentPassword);
                        }
                        else
                        {
                            txtview.Foreground = new SolidColorBrush((Color)this.Resources["PasswordError"]);
                            txtview.Text = iasm.Module.GetIasmResource("__IAS_0175", "비밀번호 불일치!! 재입력하세요.", "", "", "").ReplaceEx("\r\n","").ReplaceEx("\n","");
                        }

                        Resetpw();
                    }

                    break;
                case Mode.PassWordModify:
                    Insertpw(Number);
                    PassPos++;
                    if (PassPos > 4)
                    {
                        if (!isModifyCurrentPw)
                        {
                            if (_CurrentPassword == GetinputPw())
                            {
                                isModifyCurrentPw = true;
                                txtview.Foreground = new SolidColorBrush((Color)this.Resources["Passwordmemo"]);
                                txtview.Text = iasm.Module.GetIasmResource("__IAS_0173", "새로운 비밀번호를 입력하세요.", "", "", "").ReplaceEx("\r\n","").ReplaceEx("\n","");
                                isModifyCurrentPw = true;
                            }
                            else
                            {
                                txtview.Foreground = new SolidColorBrush((Color)this.Resources["PasswordError"]);
                                txtview.Text = iasm.Module.GetIasmResource("__IAS_0175", "비밀번호 불일치!! 재입력하세요.", "", "", "").ReplaceEx("\r\n","").ReplaceEx("\n","");
                            }
                            Resetpw();
                        }
                        else
                        {
                            if (isFirst)
                            {
                                isFirst = false;
                                CreatePassword = GetinputPw();
                                txtview.Text = iasm.Module.GetIasmResource("__IAS_0174", "새로운 비밀번호를 재입력하세요.", "", "", "").ReplaceEx("\r\n","").ReplaceEx("\n","");
                                Resetpw();
                            }
                            else
                            {
                                if (CreatePassword == GetinputPw())
                                {
                                    FirePasswordInfo(false, CreatePassword);
                                }
                                else
                                {
                                    Resetpw();
                                    txtview.Foreground = new SolidColorBrush((Color)this.Resources["PasswordError"]);
                                    txtview.Text = iasm.Module.GetIasmResource("__IAS_0172", "새로운 비밀번호 불일치!! 재입력하세요.", "", "", "").ReplaceEx("\r\n","").ReplaceEx("\n","");

                                }
                            }
                        }
                    }
                    break;
            }
        }
        #endregion
        #endregion


        #region Function

        /// <summary>
        /// Fills the box matching PassPos with one digit. Positions outside 1 to 4 match no branch,
        /// so extra input is dropped.
        /// </summary>
        void Insertpw(string pw)
        {
            if (PassPos == 1)
            {
                pw1.Password = pw;
            }
            else if(PassPos ==2)
            {
                pw2.Password = pw;
            }
            else if (PassPos == 3)
            {
                pw3.Password = pw;
            }
            else if (PassPos == 4)
            {
                pw4.Password = pw;
            }
        }
        /// <summary>
        /// Clears the box at PassPos. NumberRemove calls it after stepping PassPos back, so the
        /// last filled box is cleared.
        /// </summary>
        void Removepw()
        {
            if (PassPos == 1)
            {
                pw1.Password = "";
            }
            else if (PassPos == 2)
            {
                pw2.Password = "";
            }
            else if (PassPos == 3)
            {
                pw3.Password = "";
            }
            else if (PassPos == 4)
            {
                pw4.Password = "";
            }
        }
        /// <summary>
        /// Empties all four boxes and restarts at box 1. The step flags (isFirst,
        /// isModifyCurrentPw) are left untouched.
        /// </summary>
        void Resetpw()
        {
            PassPos = 1;
            pw1.Password = "";
            pw2.Password = "";
            pw3.Password = "";
            pw4.Password = "";
        }

        /// <summary>
        /// Joins the four boxes in order. For example, "1","2","3","4" gives "1234", and an empty
        /// box adds nothing, so a partial entry is shorter.
        /// </summary>
        string GetinputPw()
        {
            return pw1.Password + pw2.Password + pw3.Password + pw4.Password;
        }

        /// <summary>
        /// Matches the sender's Name against each digit button. A name matching none falls back to
        /// "0".
        /// </summary>
        string GetNumber(string comparename)
        {
            string number = "0";

            if (comparename == btn0.Name)
            {
                number = "0";
            }
            else if (comparename == btn1.Name)
            {
                number = "1";
            }
            else if (comparename == btn2.Name)
            {
                number = "2";
            }
            else if (comparename == btn3.Name)
            {
                number = "3";
            }
            else if (comparename == btn4.Name)
            {
                number = "4";
            }
            else if (comparename == btn5.Name)
            {
                number = "5";
            }
            else if (comparename == btn6.Name)
            {
                number = "6";
            }
            else if (comparename == btn7.Name)
            {
                number = "7";
            }
            else if (comparename == btn8.Name)
            {
                number = "8";
            }
            else if (comparename == btn9.Name)
            {
                number = "9";
            }
            return number;
        }


        /// <summary>
        /// Maps both the top-row keys D0–D9 and NumPad0–NumPad9 to the same digit. Modifiers are
        /// not checked, and any other key returns "".
        /// </summary>
        string GetNumberKey(Key keys)
        {
            string number = "";

            if ((keys == Key.NumPad0) || (keys == Key.D0))
                number = "0";
            else if ((keys == Key.NumPad1)|| (keys == Key.D1))
                number = "1";
            else if ((keys == Key.NumPad2) || (keys == Key.D2))
                number = "2";
            else if ((keys == Key.NumPad3) || (keys == Key.D3))
                number = "3";
            else if ((keys == Key.NumPad4) || (keys == Key.D4))
                number = "4";
            else if ((keys == Key.NumPad5) || (keys == Key.D5))
                number = "5";
            else if ((keys == Key.NumPad6) || (keys == Key.D6))
                number = "6";
            else if ((keys == Key.NumPad7) || (keys == Key.D7))
                number = "7";
            else if ((keys == Key.NumPad8) || (keys == Key.D8))
                number = "8";
            else if ((keys == Key.NumPad9) || (keys == Key.D9))
                number = "9";
            return number;
        }

        /// <summary>
        /// Example: after three digits PassPos is 4. Back moves it to 3 and clears pw3. At PassPos
        /// 1 it drops to 0, is clamped back to 1, and clears the already-empty pw1.
        /// </summary>
        void NumberRemove()
        {
            PassPos--;
            if (!(PassPos > 0))
                PassPos = 1;

            Removepw();
        }
        #endregion

        #region Event

        #region CancelButton

        /// <summary>
        /// Reports a cancelled result with an empty password. Entry state and boxes are left as
        /// they are.
        /// </summary>
        private void btncancel_Click(object sender, RoutedEventArgs e)
        {
            isCancel = true;
            FirePasswordInfo(true,"");
        }

        private void btncancel_TouchDown(object sender, TouchEventArgs e)
        {
            // Handled stops this touch from also raising Click, which would report the cancel
            // twice.
            e.Handled = true;
            isCancel = true;

            FirePasswordInfo(true, "");
        }
        #endregion

        #region Remove

        private void btnback_TouchDown(object sender, TouchEventArgs e)
        {

            // Handled keeps the touch from also being promoted to a click, which would remove two
            // digits.
            e.Handled = true;
            NumberRemove();
        }

        private void btnback_Click(object sender, RoutedEventArgs e)
        {
            NumberRemove();
        }


        #endregion

        #endregion

    }
}
