/*
 * Shows a custom message or choice dialog whose button captions can be overridden, and returns the
 * resulting DialogResult. The Show overloads all end in ShowCore, and the public Select overloads
 * end in the private Select. ShowCore first checks the shared static SettingShowMessage flag and
 * then sydetro.iasm.Mode, so both can return a result without any dialog being built. When a
 * dialog does close and its isClicked flag is false, the code replaces the form's own result with
 * a fixed default for each button set.
 */
using sydetro.Base.Forms;
using System;
using System.Windows.Forms;

namespace sydetro.Type
{
    public class MessageBoxEx
    {
        /// <summary>
        /// Process-wide switch read by ShowCore. When it is false, every ShowCore call returns an
        /// affirmative default immediately and shows nothing.
        /// </summary>
        public static bool SettingShowMessage = true;
        public static DialogResult Show(string Message, string YesText = "", string NoText = "", string OkText = "", string CancelText = "", string RetryText = "", string AbortText = "", string IgnoreText = "")
        {
            // Always uses the OK button with the Asterisk icon and no timeout (-1), so the dialog
            // is labelled "Information".
            return MessageBoxEx.ShowCore(Message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, null, -1, YesText, NoText, OkText, CancelText, RetryText, AbortText, IgnoreText);
        }

        public static DialogResult Show(string Message, System.Windows.MessageBoxButton buttons,
            System.Windows.MessageBoxImage icon, int uTimeoutMillisecond = -1,
            string YesText = "", string NoText = "", string OkText = "", string CancelText = "", string RetryText = "", string AbortText = "", string IgnoreText = "")
        {
            // Converts the WPF enums to the WinForms ones by their numeric value. This works
            // because the members the two enums share, such as YesNo = 4 and Question = 32, have
            // the same numbers.
            MessageBoxButtons mbButtons = (MessageBoxButtons)buttons;
            MessageBoxIcon mbIcon = (MessageBoxIcon)icon;
            return MessageBoxEx.ShowCore(Message, mbButtons, mbIcon, null, uTimeoutMillisecond
                , YesText, NoText, OkText, CancelText, RetryText, AbortText, IgnoreText);
        }

        public static DialogResult Show(string Message, System.Windows.Forms.MessageBoxButtons buttons,
            MessageBoxIcon icon, int uTimeoutMillisecond = -1,
        string YesText = "", string NoText = "", string OkText = "", string CancelText = "", string RetryText = "", string AbortText = "", string IgnoreText = "")
        {
            DialogResult dr = DialogResult.Abort;
            // In Web mode ShowCore is never called, so this overload returns Abort, not the Cancel
            // that ShowCore would return in the same mode.
            if (sydetro.iasm.Mode == CLASSTYPE.Web)
            {
            }
            else
            {
                dr = MessageBoxEx.ShowCore(Message, buttons, icon, null, uTimeoutMillisecond
                    , YesText, NoText, OkText, CancelText, RetryText, AbortText, IgnoreText);
            }
            return dr;
        }

        /// <summary>
        /// 고급 메시지박스 코어 함수
        /// </summary>
        public static DialogResult ShowCore(string message, MessageBoxButtons buttons, MessageBoxIcon icon, System.Drawing.Bitmap iconBmp = null
            , int uTimeoutMillisecond = -1,
            string YesText = "", string NoText = "", string OkText = "", string CancelText = "", string RetryText = "", string AbortText = "", string IgnoreText = ""
            , bool isShowFree = false)
        {
            DialogResult result = DialogResult.Cancel;

            // With messages turned off, the result is the affirmative choice: OK for OK and
            // OKCancel, Ignore for AbortRetryIgnore, and Yes for YesNo and YesNoCancel. Any other
            // button set, such as RetryCancel, keeps the initial Cancel.
            if (SettingShowMessage == false)
            {

                if (buttons == MessageBoxButtons.OK)
                {
                    result = DialogResult.OK;
                }
                else if (buttons == MessageBoxButtons.AbortRetryIgnore)
                {
                    result = DialogResult.Ignore;
                }
                else if (buttons == MessageBoxButtons.OKCancel)
                {
                    result = DialogResult.OK;
                }
                else if (buttons == MessageBoxButtons.YesNo)
                {
                    result = DialogResult.Yes;
                }
                else if (buttons == MessageBoxButtons.YesNoCancel)
                {
                    result = DialogResult.Yes;
                }
                return result;
            }

            string mMessage = message;
            // This check comes after the suppression check, so in Web mode with SettingShowMessage
            // false the caller still gets the suppressed default, not Cancel.
            if (sydetro.iasm.Mode == CLASSTYPE.Web)
            {
                return result;
            }

            if (icon == MessageBoxIcon.Hand || icon == MessageBoxIcon.Hand) icon = MessageBoxIcon.Hand;
            if (icon == MessageBoxIcon.Exclamation) icon = MessageBoxIcon.Exclamation;

            // The caption comes from the icon: Hand gives "Error", Exclamation gives "Warning",
            // Question gives "Question", and anything else, including Asterisk, gives
            // "Information".
            string mLable = "";
            if (icon == MessageBoxIcon.Hand)
            {
                mLable = "Error";
            }
            else if (icon == MessageBoxIcon.Exclamation)
            {
                mLable = "Warning";
            }
            else if (icon == MessageBoxIcon.Question)
            {
                mLable = "Question";
                // The "Question" label is kept, but the form receives the Exclamation icon instead
                // of the Question icon.
                icon = MessageBoxIcon.Exclamation;
            }
            else
            {
                mLable = "Information";
            }
            FrmMessageBoxEx frm = new FrmMessageBoxEx(mLable, mMessage, buttons, icon, iconBmp, uTimeoutMillisecond
                            , YesText, NoText, OkText, CancelText, RetryText, AbortText, IgnoreText);

            DialogResult dr = DialogResult.No;
            // isShowFree opens the form without blocking, so control returns at once. isClicked is
            // therefore read right after Show, before the user can answer, and the value chosen
            // here is only used if isClicked is already true.
            if (isShowFree == true)
            {
                dr = DialogResult.OK;
                frm.Show();
            }
            else
            {
                dr = frm.ShowDialog();

            }
            bool isClick = false;
            isClick = frm.isClicked;
            // The form's own result is trusted only if isClicked reports that a button was
            // pressed. Otherwise a fallback is chosen from the button set: for example, YesNo
            // gives No and OKCancel gives Cancel, while a plain OK box still gives OK.
            if (isClick)
            {
                result = dr;
            }
            else
            {
                if (buttons == MessageBoxButtons.OK)
                {
                    result = DialogResult.OK;

                }
                else if (buttons == MessageBoxButtons.AbortRetryIgnore)
                {
                    result = DialogResult.Abort;
                }
                else if (buttons == MessageBoxButtons.OKCancel)
                {
                    result = DialogResult.Cancel;
                }
                else if (buttons == MessageBoxButtons.RetryCancel)
                {
                    result = DialogResult.Cancel;
                }
                else if (buttons == MessageBoxButtons.AbortRetryIgnore)
                {
                    result = DialogResult.Abort;
                }
                else if (buttons == MessageBoxButtons.YesNo)
                {
                    result = DialogResult.No;
                }
                else if (buttons == MessageBoxButtons.YesNoCancel)
                {
                    result = DialogResult.Cancel;
                }
            }
            return result;
        }

        /// <summary>
        /// 고급 선택박스
        /// </summary>
        private static DialogResult Select(string message, MessageBoxIcon icon, string YesText, string NoText, string OkText = "", 
            string RetryText = "", string AbortText = "", string IgnoreText = "", string CancelText = "", System.Drawing.Bitmap iconBmp = null, int uTimeoutMillisecond = -1)
        {
            // Cancel is both the Web-mode result and the fallback when no button was clicked.
            DialogResult result = DialogResult.Cancel;

            string mMessage = message;
            if (sydetro.iasm.Mode == CLASSTYPE.Web)
            {
                return result;
            }

            // Unlike ShowCore, this path has no SettingShowMessage check, so a Select dialog is
            // shown even when messages are turned off.
            if (icon == MessageBoxIcon.Hand || icon == MessageBoxIcon.Hand) icon = MessageBoxIcon.Hand;
            if (icon == MessageBoxIcon.Exclamation) icon = MessageBoxIcon.Exclamation;
            string mLable = "";
            if (icon == MessageBoxIcon.Hand)
            {
                mLable = "Error";
            }
            else if (icon == MessageBoxIcon.Exclamation)
            {
                mLable = "Warning";
            }
            else if (icon == MessageBoxIcon.Question)
            {
                // Unlike ShowCore, the Question icon is passed to the form unchanged.
                mLable = "Question";
            }
            else
            {
                mLable = "Information";
            }
            // This constructor overload takes no MessageBoxButtons value. It is given only the
            // caption texts, so the buttons shown depend on which texts are supplied.
            FrmMessageBoxEx frm = new FrmMessageBoxEx(mLable, mMessage, icon, iconBmp, uTimeoutMillisecond
                , YesText, NoText, OkText, CancelText, RetryText, AbortText, IgnoreText);
            DialogResult dr = frm.ShowDialog();

            bool isClick = false;
            isClick = frm.isClicked;
            if (isClick)
            {
                result = dr;
            }
            else
            {
                // Any close without a recorded click, such as the form ending on its own, counts
                // as Cancel.
                result = DialogResult.Cancel;
            }
            return result;
        }


        /// <summary>
        /// 3,4 버튼지정
        /// </summary>
        public static DialogResult Select(string Message, MessageBoxIcon icon, string YesText, string NoText, string OkText,
            string RetryText, string AbortText, string IgnoreText, string CancelText, int uTimeoutMillisecond = -1)
        {
            // The initial Abort is always overwritten by the private Select's result.
            DialogResult dr = DialogResult.Abort;

            dr = MessageBoxEx.Select(Message, icon, YesText, NoText, OkText, RetryText, AbortText, IgnoreText, CancelText, null,uTimeoutMillisecond);

            return dr;
        }

        public static DialogResult Select(string Message, MessageBoxIcon icon, string YesText, string NoText, string OkText,
            string CancelText, int uTimeoutMillisecond = -1)
        {
            DialogResult dr = DialogResult.Abort;

            // This overload supplies empty Retry, Abort and Ignore texts, leaving Yes, No, OK and
            // Cancel as the only captions passed.
            dr = MessageBoxEx.Select(Message, icon, YesText, NoText, OkText, "", "", "", CancelText, null, uTimeoutMillisecond);

            return dr;
        }
    }
}
