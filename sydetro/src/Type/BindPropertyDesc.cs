/*
 * Produces developer help text for BindProperty values. ToDeveloperDesc maps one value to a Korean
 * description that ends with its {BIND name} syntax. AllDeveloperDesc loops over every enum name
 * and writes one bulleted "name : description" line per value into a StringWriter. It then passes
 * the text through ToTrim and can show it in a message box before returning it.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace sydetro.Type
{
    public static class BindPropertyDesc
    {
        public static string AllDeveloperDesc(Boolean ShowMessageBox = false)
        {
            // Names are parsed back into values so each line can be built through the
            // ToDeveloperDesc extension.
            string[] sl = Enum.GetNames(typeof(BindProperty));
            StringWriter sw = new StringWriter();
            for (int i = 0; i < sl.Length; i++)
            {
                BindProperty bp = (BindProperty)Enum.Parse(typeof(BindProperty), sl[i]);
                sw.WriteLine("ㆍ" + bp.ToString() + " : " + ToDeveloperDesc(bp));
            }
            string l_GET = ((StringWriter)sw).ToTrim();
            // The text is returned either way; with ShowMessageBox set, the modal box blocks until
            // the user closes it.
            if (ShowMessageBox)
                MessageBox.Show(l_GET);
            return l_GET;
        }
        /// <summary>
        /// A value with no case in the switch returns an empty string, so its line in
        /// AllDeveloperDesc ends with " : ".
        /// </summary>
        public static string ToDeveloperDesc(this BindProperty data)
        {

            string v = "";
            switch (data)
            {
                case BindProperty.StatusBarTime:
                    v = "상태바의 시간을 가져 옵니다. Bind 문법 {BIND StatusBarTime}";
                    break;
                case BindProperty.StatusBarSend:
                    v = "StatusBar에 사용할 Send Text를 가져 옵니다 (뭔가를 전송중일때 S가 들어옵니다). Bind 문법 {BIND StatusBarSend}";
                    break;
                case BindProperty.StatusBarReceive:
                    v = "StatusBar에 사용할 Receive Text를 가져 옵니다 (뭔가를 수신중일때 R가 들어옵니다). Bind 문법 {BIND StatusBarReceive}";
                    break;
                case BindProperty.StatusMessage:
                    v = "메세지를 표시 합니다. Bind 문법 {BIND StatusMessage}";
                    break;
                case BindProperty.MainMessage:
                    v = "메인 메세지를 표시 합니다. 초기화는 없습니다. Bind 문법 {BIND MainMessage}";
                    break;
                case BindProperty.StatusMessageColor:
                    v = "메세지의 색상을 표시 합니다.. Bind 문법 {BIND StatusMessageColor}";
                    break;
                case BindProperty.ApplicationTitle:
                    v = "윈도우의 Application Title 을 반환 합니다. Bind 문법 {BIND ApplicationTitle}";
                    break;
                case BindProperty.StatusBarProgress:
                    v = "메인 작업 Progress Bar의 Value 입니다. Bind 문법 {BIND StatusBarProgress}";
                    break;
                case BindProperty.StatusBarProgressMax:
                    v = "메인 작업 Progress Bar의 Max 입니다. Bind 문법 {BIND StatusBarProgressMax}";
                    break;
            }


            return v;
        }
    }
}
