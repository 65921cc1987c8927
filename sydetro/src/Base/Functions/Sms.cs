/*
 * Sends one SMS and returns an SMSResult, using one of two paths chosen by the bitness of the
 * process. In a 64-bit process it builds a URL query from the arguments and launches a ClickOnce
 * application with it. It then polls a fixed folder for a .run marker and an .xml result file,
 * both named after a fresh serial ID, and reads the XML into an SMSResult, waiting about 60
 * seconds at most. Otherwise it calls the native SMS functions in the order open, bind, send,
 * close, and maps the send return code to a message. TranslateResult supplies the zeroed result
 * that both paths start from, and can also parse a "key:value;key:value" string.
 */
using System;
using System.Threading;
using System.ServiceModel;
using System.Collections.Specialized;

using sydetro.Type;
using System.Security.Principal;
using System.Deployment.Application;

namespace sydetro.Base.Functions
{
    public class Sms : CBase
    {
        public Sms() : base()
        {
        }
        public Sms(CRoot pClass) : base(pClass)
        {
        }
        /// <summary>
        /// Every path returns an SMSResult. The 64-bit path blocks on the task's Result, so the
        /// caller waits for the whole polling loop. The native path catches any exception and
        /// reports it instead of throwing.
        /// </summary>
        public SMSResult SendSMS(SMSProvider Provider, string biz_id, string password, string DNSName, string send_number, string send_name, string receive_number, string sms_contents, string merge_name = "", string reserved_Date = "", string userData1 = "", string userData2 = "", string userData3 = "")
        {
            // An empty string splits into one element, so TranslateResult returns its zeroed
            // defaults: return_value false, success and fail 0, all strings empty.
            var rtn = TranslateResult(""); // 성공 유무를 기본으로
            bool bNotOpen = false;
            if (iasm.ComputerInfo.Is64BitProcess())
            {
                // The 15-character serial is sent as serialid and also names both files polled
                // below, which ties this request to its own .run and .xml pair.
                string serialID = iasm.Convert.MakeSerialNoString(15);
                var args = new System.IO.StringWriter();
                args.Write("Provider=" + ((int)Provider).ToString() + "&");
                args.Write("serialid=" + iasm.Net.UrlEncode(serialID) + "&");
                args.Write("biz_id=" + iasm.Net.UrlEncode(biz_id) + "&");
                // The password is UTF-8 encoded, GZip-compressed, written as hex text and then
                // URL-encoded before it goes into the query.
                args.Write("password=" + iasm.Net.UrlEncode(iasm.Zip.CompressGZip(System.Text.Encoding.UTF8.GetBytes(password)).ToHexDisplay()) + "&");
                args.Write("send_name=" + iasm.Net.UrlEncode(send_name) + "&");
                // Phone numbers are trimmed and have dashes replaced by underscores instead of
                // being URL-encoded; for example "02-123-4567" becomes "02_123_4567".
                args.Write("send_number=" + send_number.ToTrim().Replace("-", "_") + "&");
                args.Write("receive_number=" + receive_number.ToTrim().Replace("-", "_") + "&");
                args.Write("sms_contents=" + iasm.Net.UrlEncode(sms_contents) + "&");
                args.Write("merge_name=" + iasm.Net.UrlEncode(merge_name) + "&");
                args.Write("AutoSend=true&");

                // The file paths are built by plain concatenation, so this folder string must end
                // with a backslash.
                string tmpFileDir = "c:\\Fenbemex\\SMSSender\\";
                string runFile = tmpFileDir + serialID + ".run";
                string xmlFile = tmpFileDir + serialID + ".xml";

                // Files left over from an earlier run with the same serial are removed first, so
                // the polling below cannot mistake them for this run's output.
                iasm.File.DeleteFile(runFile);
                iasm.File.DeleteFile(xmlFile);

                rtn = iasm.TaskEx(() =>
                {
                    // The query is the writer's trimmed text after the '?', and it still ends with
                    // the final '&'.
                    iasm.Process.RunClickOnceApplication("http://product.fenbemex.example/FenbeMex/SMSSender/SMSSender.application?" + args.ToTrim());

                    // The loop polls once a second. Until the .run marker is seen, it watches for
                    // .run and leaves early if the .xml appears. Once .run has been seen, it waits
                    // for .run to disappear and then leaves.
                    DateTime dtStart = DateTime.Now;
                    bool bRun = false;
                    while (true)
                    {
                        if (bRun)
                        {
                            if (iasm.File.FileExist(runFile, true))
                            {
                                Thread.Sleep(1000);
                            }
                            else
                            {
                                // After .run disappears, one more second passes before the loop
                                // ends and the result is read.
                                Thread.Sleep(1000);
                                break;
                            }
                        }
                        else
                        {
                            if (iasm.File.FileExist(runFile, true))
                            {
                                bRun = true;
                            }
                            Thread.Sleep(1000);
                            if (iasm.File.FileExist(xmlFile, true))
                            {
                                break;
                            }
                        }
                        // The 60-second cap is measured from launch and checked after each pass;
                        // because each pass sleeps a second, that is roughly 60 passes.
                        if (DateTime.Now.Subtract(dtStart).TotalSeconds >= 60) // 1분 대기
                        {
                            break;
                        }
                    }
                    // This preset failure result is returned unless a readable XML result replaces
                    // it below.
                    SMSResult xmlResult = new SMSResult
                    {
                        return_value = false,
                        success = 92,
                        error_code = "D1",
                        error_msg = "SMS 프로그램에 응답이 없습니다."
                    };
                    if (iasm.File.FileExist(xmlFile, true))
                    {
                        // The XML is read only when the .run marker is gone; if the loop timed out
                        // while .run still existed, the preset failure stands.
                        if (iasm.File.FileExist(runFile, true) == false)
                        {
                            var xmlResult2 = iasm.Xml.ReadXML(xmlFile, typeof(SMSResult));
                            // The result is replaced only when reading succeeded and produced a
                            // non-null object.
                            if (xmlResult2.isSuccess)
                            {
                                if ((xmlResult2.result != null))
                                    xmlResult = (SMSResult)xmlResult2.result;
                            }
                            iasm.File.DeleteFile(xmlFile);
                        }
                    }
                    // Both files are deleted whatever the outcome, so the folder does not
                    // accumulate results.
                    iasm.File.DeleteFile(runFile);
                    iasm.File.DeleteFile(xmlFile); // 혹시 모르니 모두 지우자
                    return xmlResult;
                }, AggregateExceptionHandle.MessageBox).Result;
                return rtn;
            }
            // The native path's unique_num is the 9-character serial followed by the random
            // number's digits; for example, serial "ABC123XYZ" and random 42 give "ABC123XYZ42".
            string serialID2 = iasm.Convert.MakeSerialNoString(9);
            int random = sydetro.Type.Var.RND.Next();
            string unique_num = serialID2 + random.ToString();

            // 기본 SMS (1.x)를 사용하자
            try
            {
                // SMSClose is reached only if the open, bind and send calls do not throw; any
                // exception skips it and goes to the catch.
                sydetro.Type.API.SMSOpen();
                int ret1_bind = sydetro.Type.API.SMSBind(biz_id, password);
                // Here dashes are removed entirely, unlike the underscores of the 64-bit path, and
                // the receiving number comes before the sending number.
                int ret = sydetro.Type.API.SMSSendText(receive_number.Replace("-", ""), send_number.Replace("-", ""), send_name, "", "", unique_num, sms_contents);
                sydetro.Type.API.SMSClose();

                // Success needs both the bind and the send to return 0, and then success is set to
                // 1.
                if (ret1_bind == 0 && ret == 0)
                {
                    rtn.return_value = true;
                    rtn.success = 1;
                }
                else
                {
                    // The message is chosen only from the send code; if the bind failed but the
                    // send returned 0, the default case leaves error_msg empty and error_code
                    // becomes "0".
                    switch (ret)
                    {
                        case -99:
                            {
                                rtn.error_msg = "메시지 전송이 실패했습니다";
                                break;
                            }

                        case -44:
                            {
                                rtn.error_msg = "메시지 전송을 할 수 없습니다. SMSOpen이 수행되지 않았거나 오류가 있었습니다.";
                                break;
                            }

                        case -2:
                            {
                                rtn.error_msg = "메시지 전송이 실패했습니다. 내부오류입니다. 관리자에게 문의하십시요.";
                                break;
                            }

                        default:
                            {
                                rtn.error_msg = "";
                                break;
                            }
                    }
                    // The raw send code becomes the error code as text; for example, -44 gives
                    // "-44".
                    rtn.error_code = ret.ToString();
                }
            }
            catch (Exception ex)
            {
                // Any exception from the native calls is reported as code E0, with the exception
                // text after a newline.
                rtn.error_code = "E0";
                rtn.error_msg = "SMS Open Error\n" + ex.ToTrim();
            }
            // unique_num is set on success, on failure and after an exception alike.
            rtn.unique_num = unique_num;
            return rtn;
        }

        /// <summary>
        /// Starts from a fully zeroed result. If the input holds at least one ';', each segment is
        /// split on ':' into a key and a value, and the keys are stored in lower case; for example,
        /// "return_value:true;success:1" sets return_value from "true" and success to 1.
        /// </summary>
        public SMSResult TranslateResult(string retString)
        {
            //2.x
            var rtn = new SMSResult();

            rtn.return_value = false;
            rtn.success = 0;
            rtn.fail = 0;
            rtn.unique_num = "";
            rtn.userData1 = "";
            rtn.userData2 = "";
            rtn.userData3 = "";
            rtn.error_code = "";
            rtn.error_msg = "";

            string[] arrValue = retString.Split(';');
            // Input without a ';' yields a single element and returns the defaults, so a lone pair
            // such as "success:1" is ignored.
            if ((arrValue.Length <= 1))
                return rtn;

            var postData = new NameValueCollection();
            for (int i = 0; i < arrValue.Length; i++)
            {
                string[] aValue = arrValue[i].Split(':');
                string param = "";
                string value = "";
                if (aValue.Length > 0)
                    param = aValue[0];
                if (aValue.Length > 1)
                    value = aValue[1];

                if ((param != ""))
                    postData.Set(param.ToLower(), value);
            }

            rtn.return_value = postData.Get("return_value").ToBool();
            rtn.success = postData.Get("success").ToInteger();
            rtn.fail = postData.Get("fail").ToInteger();
            rtn.unique_num = postData.Get("unique_num").ToInteger().ToTrim();
            rtn.userData1 = postData.Get("userData1").ToTrim();
            rtn.userData2 = postData.Get("userData2").ToTrim();
            rtn.userData3 = postData.Get("userData3").ToTrim();
            rtn.error_code = postData.Get("error_code").ToTrim();
            rtn.error_msg = postData.Get("error_msg").ToTrim();
            return rtn;
        }
    }
}
