using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using sydetro.Type;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using sydetro.Base.Extension;
using System.Threading;

namespace sydetro.Base.Functions
{
    /// <summary>
    /// Helpers for HTTP and FTP transfers, FTP folder work, network share mapping and URL text.
    /// Most methods report failure through empty strings, false or result objects rather than
    /// exceptions.
    /// </summary>
    public class Net : CBase
    {
        /// <summary>
        /// A plain word matches an ID that ends with it. Each trailing '#' stands for one more
        /// arbitrary character after the word, e.g. "phone#" matches "abcphone7". Entries are tried
        /// in this order and the first match wins.
        /// </summary>
        public string[] AutoHomeID = new string[] { "home", "home#", "netbook", "netbook#", "tablet", "tablet#", "notebook", "notebook#", "phone", "phone#", "dev", "dev#", "company", "company#", "car", "car#", "server", "server#", "dbserver", "dbserver#", "appserver", "appserver#", "iphone", "iphone#", "android", "android#", "test", "test#", "machine", "machine#", "secret", "secret#", "secret##", "secret###" };
        public Net()
        {
        }

        public Net(sydetro.CRoot pClass)
            : base(pClass)
        {
        }

        public string[] GetHttpRemote(string Mode, string ID, string AddQuery = "", System.Text.Encoding encoding=null)
        {
            string htmlURL = sydetro.Type.Var.AppWebRemote(Mode, ID) + ExtensionString.AddRight(AddQuery, "&");
            if (encoding == null) encoding = System.Text.Encoding.UTF8;
            // The reply is split on Var.spFieldM into fields. The request uses a fixed 10-second
            // timeout, no credentials and a GET.
            return ExtensionString.Split(this.GetHttpText(htmlURL, encoding, "", "", true, 10, "", false, false, ForcedThread.AutoSelect), sydetro.Type.Var.spFieldM);
        }
        

        /// <summary>
        /// 웹서버에서 텍스트를 획득한다. 있는 그대로이다.
        /// URI가 http:// 또는 ftp:// 등으로 구분됨
        /// </summary>
        public string GetHttpText(string htmlURL, int timeout, string PostParameters = "", bool isPost = false, bool isFormEncoded = false, ForcedThread ThreadMode = ForcedThread.AutoSelect)
        {
            // Passing a null encoding lets the next overload fall back to UTF-8. UsePassive is
            // false here, which matters only for ftp addresses.
            return this.GetHttpText(htmlURL, (System.Text.Encoding)null, "", "", false, timeout, PostParameters, isPost, isFormEncoded, ThreadMode);
        }
        /// <summary>
        /// 웹서버에서 텍스트를 획득한다. 있는 그대로이다.
        /// URI가 http:// 또는 ftp:// 등으로 구분됨
        /// MaxTimeOut 이시간으로 RetryCount만큼 실패시 빈값을 리턴
        /// </summary>
        public string GetHttpText(string htmlURL, CookieContainer Cookies, int MaxTimeOut = 10, int RetryCount = 1, System.Text.Encoding encoding = null, ForcedThread ThreadMode = ForcedThread.AutoSelect)
        {
            // The counter starts at 1, so RetryCount 0 or 1 means one attempt and RetryCount 3
            // means at most three. An empty body counts as a failure and is retried like a network
            // error.
            int i = 1;
            string oRet;
            while (true)
            {
                oRet = this.GetHttpXML(htmlURL, encoding, "", "", true, MaxTimeOut, "", false, false, Cookies, ThreadMode);
                if (oRet != "")
                {
                    break;
                }
                if (i >= RetryCount)
                {
                    break;
                }
                i++;
            }
            return oRet;
        }
        /// <summary>
        /// 웹서버에서 텍스트를 획득한다. 있는 그대로이다.
        /// URI가 http:// 또는 ftp:// 등으로 구분됨
        /// </summary>
        public string GetHttpText(string htmlURL, System.Text.Encoding encoding=null, string ID = "", string PWD = "", bool UsePassive = true, int TimeoutSec = 10, string PostParameters = "", bool isPost = false, bool isFormEncoded = false, ForcedThread ThreadMode = ForcedThread.AutoSelect)
        {
            if (encoding == null) encoding = System.Text.Encoding.UTF8;
            return this.GetHttpXML(htmlURL, encoding, ID, PWD, UsePassive, TimeoutSec, PostParameters, isPost, isFormEncoded, null, ThreadMode);
        }


        private static void client_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            // UserState carries the AysnDownload passed to DownloadStringAsync. The event is set
            // on both success and error, so the waiting caller always wakes.
            AysnDownload d = (AysnDownload)e.UserState;
            if (e.Error != null)
            {
                d.Error = true;
                d.Data = "";
            }
            else
            {
                d.Data = e.Result;
            }
            d.events.Set();
        }


        /// <summary>
        /// Returns "" when the URL does not parse, the scheme is not handled, or the transfer
        /// fails. The encoding defaults to UTF-8.
        /// </summary>
        public string GetHttpXML(string xmlURL, System.Text.Encoding encoding = null, 
            string ID = "", string PWD = "", bool UsePassive = true,
            int TimeoutSec = 10, string PostParameters = "",
            bool isPost = false, bool isFormEncoded = false, CookieContainer tCookieContainer = null,
            ForcedThread ThreadMode = ForcedThread.AutoSelect, NameValueCollection nvResponseHeader = null)
        {
            string ret = "";

            if( encoding == null ) encoding = System.Text.Encoding.UTF8;
            Uri webURI = null;
            try
            {
                webURI = new Uri(xmlURL);
            }
            catch
            {

            }
            // A URL that Uri cannot parse ends the call here with "".
            if (webURI == null) return ret;

            string protocol = ExtensionString.ToTrimLower(webURI.Scheme);
            // Only a request with no cookie container, no post body and no header collection takes
            // the plain WebClient path. isPost with an empty PostParameters also lands here, so it
            // sends a GET.
            if (tCookieContainer == null && PostParameters == "" && nvResponseHeader == null)
            {
                //아주 간단한 다운로드로 이루어진 경우
                using (System.Net.WebClient client = new System.Net.WebClient())
                {
                    System.DateTime st = System.DateTime.Now;

                    if (ID != "" && PWD != "") client.Credentials = new System.Net.NetworkCredential(ID, PWD);
                    client.Encoding = encoding;
                    // A synchronous download is used in a web app, below Vista, or when the caller
                    // forces it. All other cases go through DownloadStringAsync so the main thread
                    // can keep pumping messages.
                    if (iasm.Module.isWebApp() || iasm.ComputerInfo.isUnderVista() || ThreadMode == ForcedThread.ForecedInThread)
                    {
                        try
                        {
                            ret = client.DownloadString(webURI);
                        }
                        catch
                        {
                            ret = "";
                        }
                    }
                    else
                    {
                        client.DownloadStringCompleted += new DownloadStringCompletedEventHandler(client_DownloadStringCompleted);
                        AysnDownload cDown = new AysnDownload();
                        cDown.events = new System.Threading.AutoResetEvent(false);
                        try
                        {
                            client.DownloadStringAsync(webURI, cDown);

                            //조사해보니 BackGroundWork에서는 대기시간동안 무한이벤트가 발생하여 대기한다
                            //그러므로 Sleep()은 대기하지 않는다. Main Thread인 경우에는 UI를 처리하기 위해서 이벤트를 돌리고,
                            //아닌경우는 조금 무한루프로 시간차없이 실행하고, 일정시간(TimeoutSec)을 초과하면 타임아웃한다(실제 컨트롤이 활성화 되지 않고 응답이 되지 않음)
                            if( iasm.IsMainThread == false )
                            {
                                // Off the main thread this waits with no time limit. It relies on
                                // the completion handler always setting the event, including when
                                // the download fails.
                                cDown.events.WaitOne();
                            }
                            else
                            {
                                // On the main thread the event is polled every 100 ms with
                                // DoEvents in between. After TimeoutSec the wait is abandoned and
                                // whatever the handler has stored so far is returned.
                                while (true)
                                {
                                    if (cDown.events.WaitOne(100)) 
                                    {
                                        break;
                                    }
                                    if (System.DateTime.Now.Subtract(st).TotalSeconds > TimeoutSec) 
                                    {
                                        break;
                                    }
                                    iasm.DoEvents();
                                }                                
                            }
                            ret = cDown.Data;
                        }
                        catch( System.Exception ex)
                        {
                            // Only an exception whose message contains "Async" falls back to a
                            // blocking DownloadString. Any other exception leaves ret as "".
                            if (ExtensionString.indexOfEx(ex.Message, "Async") >= 0)
                            {
                                //WebClient가 예약된 임시파일 처리 등으로 이벤트쪽으로 접근하지 못할 경우 오류가 발생
                                try
                                {
                                    ret = client.DownloadString(webURI);
                                }
                                catch
                                {
                                    ret = "";
                                }
                            }
                            
                        }
                        
                    }
                }
            }
            else
            {
                //파라미터가 있는 경우는 POST방식 처리에 해당한다.
                HttpWebRequest httpWebRequest = null;
                FtpWebRequest ftpWebRequest = null;

                Stream sendStream = null;
                Stream receiveStream = null;
                StreamReader sr = null;


                //프로토콜에 의한 처리
                if (protocol == "http" || protocol == "https")
                {
                    httpWebRequest = (HttpWebRequest)WebRequest.Create(webURI);
                    // Timeout is in milliseconds, e.g. TimeoutSec 10 gives 10000. It limits the
                    // synchronous GetRequestStream above but not the asynchronous response below.
                    httpWebRequest.Timeout = 1000 * TimeoutSec;
                    // The handler is attached to the process-wide ServicePointManager callback, so
                    // it takes part in certificate checks for every HttpWebRequest in the app
                    // domain, not just this one.
                    System.Net.ServicePointManager.ServerCertificateValidationCallback += this.ValidateServerCertificate;
                    if (ID != "" && PWD != "")
                    {
                        httpWebRequest.Credentials = new System.Net.NetworkCredential(ID, PWD);
                    }

                    //방식별 처리
                    if (isPost)
                    {
                        bool utfMode = true;
                        httpWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.0; SLCC1)";
                        PostParameters = PostParameters.RemoveRight("&").RemoveLeft("&");
                        // The form-urlencoded content type is sent only when isFormEncoded is set.
                        // Otherwise no Content-Type header is added.
                        if (isFormEncoded) httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                        httpWebRequest.Method = "POST";
                        if (utfMode)
                        {
                            // The body is encoded as ASCII, so PostParameters is expected to be
                            // URL-encoded already. Any non-ASCII character turns into '?'.
                            byte[] data = Encoding.ASCII.GetBytes(PostParameters);
                            // ContentLength must be set before GetRequestStream. Once the request
                            // stream is open, HttpWebRequest refuses changes to the length.
                            httpWebRequest.ContentLength = data.Length;
                            sendStream = httpWebRequest.GetRequestStream();
                            sendStream.Write(data, 0, data.Length);
                            sendStream.Close();
                        }
                        else
                        {
                            httpWebRequest.ContentLength = PostParameters.Length;
                            StreamWriter swPost = new StreamWriter(httpWebRequest.GetRequestStream());
                            swPost.Write(PostParameters);
                            swPost.Close();
                            swPost = null;
                        }
                    }
                    else
                    {
                        httpWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 9.0; Windows NT 6.0; SLCC1)";
                    }

                    if( tCookieContainer != null ) httpWebRequest.CookieContainer = tCookieContainer;
                }
                else if (protocol == "ftp")
                {
                    ftpWebRequest = (FtpWebRequest)WebRequest.Create(webURI);
                    ftpWebRequest.Timeout = 1000 * TimeoutSec;
                    ftpWebRequest.UsePassive = UsePassive;
                    // ASCII transfer mode is used here because the result is read as text. The
                    // file download path in GetHttpFiles uses binary mode instead.
                    ftpWebRequest.UseBinary = false;
                    ftpWebRequest.Method = "RETR";
                    if (ID != "" && PWD != "") ftpWebRequest.Credentials = new System.Net.NetworkCredential(ID, PWD);
                }

                
                //원격지의 통신을 위해서는 메인 쓰레드가 먹통이되므로 비대기 방식으로 작성되어 있으나,
                //비동기 작업의 내부에서 비동기 콜이 불가능하여 대기하는 방식으로 변경함
                //GetResponse()를 반드시 처리해주어야 하지만 메인 쓰레드에서는 대기하지 않는다.
                bool responsed = false;
                // responsed is raised only as the last step of the response callbacks, or at once
                // for a scheme other than http, https or ftp. The wait loop below watches it, and
                // ret is whatever the callback has stored when that loop ends.
                long curFileByte = 0;
                try
                {
                    StringWriter reader = new StringWriter();

                    if (protocol == "http" || protocol == "https")
                    {
                        // HttpWebRequest.Timeout has no effect on BeginGetResponse, so the wait
                        // loop after this block is the only time limit on this path. If that loop
                        // gives up first, the callback may still finish later and write ret after
                        // the method has returned.
                        httpWebRequest.BeginGetResponse(delegate(System.IAsyncResult r)
                        {
                            System.Net.WebResponse response = null;
                            try
                            {
                                response = httpWebRequest.EndGetResponse(r);
                                receiveStream = response.GetResponseStream();
                                curFileByte = response.ContentLength;

                                // Response headers are copied only when a collection was supplied.
                                // Set overwrites, so a repeated header keeps its last value.
                                for (int ix = 0; ix < response.Headers.Count; ix++)
                                {
                                    string key = response.Headers.GetKey(ix);
                                    string val = response.Headers.Get(ix);
                                    if (nvResponseHeader != null) nvResponseHeader.Set(key, val);
                                }

                                sr = new StreamReader(receiveStream, encoding);
                                // Reading line by line rewrites every line ending as the WriteLine
                                // newline and adds one after the last line. For example, "a\nb"
                                // comes back as "a" NEWLINE "b" NEWLINE.
                                while (true)
                                {
                                    string sLine = sr.ReadLine();
                                    if (sLine == null) break;
                                    reader.WriteLine(sLine);
                                }
                                ret = reader.ToString();
                                sr.Close();
                            }
                            catch (System.Exception ex)
                            {
                                string ss = ExtensionObject.ToTrim(ex,"");
                                sydetro.Type.Var.CheckException(ex, false);
                            }
                            // Each release step has its own try block, so a failure closing one
                            // object still lets the later ones close and responsed still gets set.
                            try
                            {
                                if (sr != null) { sr.Close(); sr.Dispose(); sr = null; }
                            }
                            catch { }

                            try
                            {
                                if (sendStream != null) { sendStream.Close(); sendStream.Dispose(); sendStream = null; }
                            }
                            catch { }

                            try
                            {
                                if (receiveStream != null) { receiveStream.Close(); receiveStream.Dispose(); receiveStream = null; }
                            }
                            catch { }

                            if (response != null)
                            {
                                try
                                {
                                    response.Close();
                                    response = null;
                                }
                                catch { }
                            }
                            if (httpWebRequest != null)
                            {
                                try
                                {
                                    // The request is aborted after its response is closed to
                                    // release the underlying connection. The field is then cleared
                                    // so no second abort is attempted.
                                    httpWebRequest.Abort();
                                    httpWebRequest = null;
                                }
                                catch { }
                            }
                            responsed = true;
                        }, null);


                    }
                    else if (protocol == "ftp")
                    {
                        ftpWebRequest.BeginGetResponse(delegate(System.IAsyncResult r)
                        {
                            System.Net.WebResponse response = null;
                            try
                            {
                                response = ftpWebRequest.EndGetResponse(r);
                                receiveStream = response.GetResponseStream();
                                curFileByte = response.ContentLength;

                                sr = new StreamReader(receiveStream, encoding);
                                while (true)
                                {
                                    string sLine = sr.ReadLine();
                                    if (sLine == null) break;
                                    reader.WriteLine(sLine);
                                }
                                ret = reader.ToString();
                                sr.Close();
                            }
                            catch (System.Exception ex)
                            {
                                string ss = ExtensionObject.ToTrim(ex, "");
                                sydetro.Type.Var.CheckException(ex, false);
                            }
                            try
                            {
                                if (sr != null) { sr.Close(); sr.Dispose(); sr = null; }
                            }
                            catch { }

                            try
                            {
                                if (sendStream != null) { sendStream.Close(); sendStream.Dispose(); sendStream = null; }
                            }
                            catch { }

                            try
                            {
                                if (receiveStream != null) { receiveStream.Close(); receiveStream.Dispose(); receiveStream = null; }
                            }
                            catch { }

                            if (response != null)
                            {
                                try
                                {
                                    response.Close();
                                    response = null;
                                }
                                catch { }
                            }
                            if (ftpWebRequest != null)
                            {
                                try
                                {
                                    ftpWebRequest.Abort();
                                    ftpWebRequest = null;
                                }
                                catch { }
                            }
                            responsed = true;
                        }, null);


                    }
                    else
                    {
                        // An unsupported scheme is treated as already answered, so the method
                        // returns "" without waiting.
                        responsed = true;
                    }
                }
                catch (System.Exception ex)
                {
                    string ss = ExtensionObject.ToTrim(ex, "");
                    sydetro.Type.Var.CheckException(ex, false);
                    // A failure while starting BeginGetResponse marks the request as finished, so
                    // the wait loop below returns "" at once instead of waiting out TimeoutSec.
                    responsed = true;
                }

                System.DateTime waitStart = System.DateTime.Now;
                // The main thread sleeps 100 ms and pumps messages per pass so the UI stays
                // responsive. Other threads poll every 10 ms. Both stop after TimeoutSec seconds,
                // e.g. 10 means 10 seconds, even if the callback has not yet run.
                while (!responsed)
                {
                    if (System.DateTime.Now.Subtract(waitStart).TotalSeconds > TimeoutSec) break;
                    if (iasm.IsMainThread)
                    {
                        System.Threading.Thread.Sleep(100);
                        iasm.DoEvents();
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(10);
                    }
                }
            }

            return ret;
        }

        public bool ValidateServerCertificate( object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors ) 
        {
            // A certificate passes only when the SSL policy reports no errors at all. Name
            // mismatch, chain and unavailable-certificate errors each cause a rejection.
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        /// <summary>
        /// HTTP를 이용한 파일 다운을 수행한다(파일명 지정)
        /// </summary>
        /// <param name="CheckFile">기존 파일 경로와 이름이다(버전포함, 확장자 없음. .txt 첨부)</param>
        /// <param name="webAddressPath">웹주소로 파일을 받아온다</param>
        /// <param name="webZipFileName">웹에 저장된 파일명이다</param>
        /// <param name="showDiaglog">다운로드를 위한 프로그레스 다이얼로그를 보인다. Flase일 경우 Form으로 처리된다</param>
        public bool GetHttpZipFile(string CheckFile, string webAddressPath, string webZipFileName, bool withVersion, FrmShowDialogFlag showDiaglog = FrmShowDialogFlag.Show, string ID="", string PWD="", bool UsePassive=true)
        {
            string webAddress = ExtensionString.AddRight(webAddressPath, "/");
            string localPath = iasm.File.GetFilePath(CheckFile);
            // The archive is saved in the folder of CheckFile and unpacked into that same folder.
            string localZipFile = localPath + webZipFileName;

            DownloadInfo[] dinfo = new DownloadInfo[1];
            dinfo[0] = new DownloadInfo();
            if (withVersion)
            {
                dinfo[0].LocalCheckFileName = CheckFile;
            }
            dinfo[0].LocalFileName = localZipFile;
            dinfo[0].WebAddress = webAddress + webZipFileName;
            // The download result is not checked here. The return value depends only on the
            // extension: true after unpacking and deleting the archive for the four archive types,
            // and false otherwise, leaving the file in place.
            iasm.Net.GetHttpFiles(dinfo, showDiaglog, withVersion, null, ID, PWD, UsePassive);

            //압축파일이 다운로드 되었으면, 압축을 해지하고 압축파일을 삭제한다.
            string ext = ExtensionString.ToTrimLower(iasm.File.GetFileExtension(localZipFile, true));
            if (ext == "zip" || ext == "rar" || ext == "tar" || ext == "gzip")
            {
                iasm.Zip.UnZip(localZipFile, localPath, true, true, false, false);
                iasm.File.DeleteFile(localZipFile);
                return true;
            }
            return false;
        }
        /// <summary>
        /// 웹 서버로 부터 파일을 다운로드 받는다. 단, localFile.txt 파일에 버전정보가 들어있어야 한다.
        /// 버전정보는 파일 크기를 의미한다.
        /// 정상적으로 다운로드 되었는지의 여부를 체크하여 리턴한다.
        /// </summary>
        /// <param name="webFileAddress">다운로드 받아올 주소.</param>
        /// <param name="localFile">로컬 파일명</param>
        /// <param name="showDiaglog">다운로드 창을 보일것인지의 여부</param>
        public bool GetHttpFileWithVersion(string webFileAddress, string localFile, FrmShowDialogFlag showDiaglog = FrmShowDialogFlag.Show, string ID = "", string PWD = "", bool UsePassive = true, bool FireDownError = false)
        {
           
            DownloadInfo[] dinfo = new DownloadInfo[1];
            dinfo[0] = new DownloadInfo();
            dinfo[0].LocalFileName = localFile;
            dinfo[0].WebAddress = webFileAddress;

            bool isSuccess = iasm.Net.GetHttpFiles(dinfo, showDiaglog, true, null, ID, PWD, UsePassive).isSuccess;
            // Without FireDownError, success only means the local file exists, so an up-to-date
            // file returns true. With it, an up-to-date file returns false, because isSuccess
            // counts only files actually transferred.
            if (FireDownError && !isSuccess) return false;

            if (System.IO.File.Exists(localFile) == false)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 웹 서버로 부터 파일을 다운로드 받는다. 단 버전정보는 포함하지 않는다
        /// 해당 파일이 다운로드가 정상적으로 안된 경우, 오류값을 전달한다
        /// </summary>
        private bool GetHttpFile(string htmlURL, string localPath, string ID = "", string PWD = "")
        {
            Uri webURI = null;
            try
            {
                webURI = new Uri(htmlURL);
            }
            catch
            {

            }
            if (webURI == null) return false;

            WebClient webclient = new WebClient();
            try
            {
                // The old file is removed first so that File.Exists afterwards reflects this
                // download only.
                iasm.File.DeleteFile(localPath);
            }
            catch
            {
            }
            iasm.File.CreateDirectory(iasm.File.GetFilePath(localPath));
            
            if (ID != "" && PWD != "") webclient.Credentials = new System.Net.NetworkCredential(ID, PWD);
            // The main thread uses a blocking DownloadFile. Other threads use the async call and
            // wait on the event with no time limit.
            if (iasm.IsMainThread)
            {
                try
                {
                    webclient.DownloadFile(htmlURL, localPath);
                }
                catch
                {
                }
                return System.IO.File.Exists(localPath);   
            }
            else
            {
                AutoResetEvent events = new AutoResetEvent(false);
                string strGuid = iasm.Net.MakeNameToWeb(htmlURL + localPath) + "_" + sydetro.Type.Var.RND.Next(1, Int32.MaxValue).ToString() ;

                webclient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(myWebClient_DownloadFileCompleted);
                // The event travels as UserState so the completion handler can signal this waiter.
                webclient.DownloadFileAsync(webURI, localPath, (Object)events);            

                events.WaitOne();
                return System.IO.File.Exists(localPath);            
            }
        }
        void myWebClient_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            AutoResetEvent events = (AutoResetEvent)e.UserState;
            // The event is set whether the download succeeded or failed. The caller decides the
            // outcome by checking whether the file exists.
            events.Set();
        }

        /// <summary>
        /// 웹 서버로 부터 버전이 다른 경우에 하나의 파일을 다운로드 받는다.
        /// </summary>
        public HttpFtpResult GetHttpFiles(string htmlURL, string localPath, 
            bool withVersion = false, FileProgress ProgressFnc = null, object ProgressFncData = null,
            bool ShowDialog = false, Form tBlockingForm = null, string ID = "", string PWD = "", bool UsePassive = true, 
            int TimeOutSeconds = 0)
        {

            DownloadInfo[] dinfo = new DownloadInfo[1];
            dinfo[0] = new DownloadInfo();
            dinfo[0].LocalFileName = localPath;
            dinfo[0].WebAddress = htmlURL;
            dinfo[0].TimeOutSeconds = TimeOutSeconds;

            // The boolean maps onto the dialog flag. NoDialog passes a null progress form, so no
            // window is created or shown.
            FrmShowDialogFlag erFlg = FrmShowDialogFlag.NoDialog;
            if (ShowDialog) erFlg = FrmShowDialogFlag.Show;

            return GetHttpFiles(dinfo, erFlg, withVersion, tBlockingForm, ID, PWD, UsePassive, ProgressFnc, ProgressFncData);
        }
        /// <summary>
        /// 웹 서버로 부터 버전이 다른 경우에 여러개의 파일을 다운로드 받는다.
        /// </summary>
        public HttpFtpResult GetHttpFiles(string[] htmlURL, string[] localPath, 
            bool withVersion, FileProgress ProgressFnc = null, object ProgressFncData = null,
            bool ShowDialog = false, Form tBlockingForm = null, string ID = "", string PWD = "",
            bool UsePassive = true, int TimeOutSeconds = 0)
        {
            // localPath must have at least as many entries as htmlURL. Entries are paired by
            // index.
            DownloadInfo[] dinfo = new DownloadInfo[htmlURL.Length];
            for (int i = 0; i < htmlURL.Length; i++)
            {
                dinfo[i] = new DownloadInfo();
                dinfo[i].LocalFileName = localPath[i];
                dinfo[i].WebAddress = htmlURL[i];
                dinfo[i].TimeOutSeconds = TimeOutSeconds;
            }

            FrmShowDialogFlag erFlg = FrmShowDialogFlag.NoDialog;
            if (ShowDialog) erFlg = FrmShowDialogFlag.Show;

            return GetHttpFiles(dinfo, erFlg, withVersion, tBlockingForm, ID, PWD, UsePassive, ProgressFnc, ProgressFncData);
        }

        /// <summary>
        /// 웹 서버로 부터 버전이 다른 경우에 하나의 파일을 다운로드 받는다.
        /// 해당 파일이 다운로드가 정상적으로 안된 경우, 오류값을 전달한다
        /// </summary>
        public HttpFtpResult GetHttpFiles(string htmlURL, string localPath, FrmShowDialogFlag showDiaglog,
            bool withVersion, Form tBlockingForm = null, string ID = "", string PWD = "",
            bool UsePassive = true, FileProgress ProgressFnc = null, object ProgressFncData = null)
        {

            DownloadInfo[] dinfo = new DownloadInfo[1];
            dinfo[0] = new DownloadInfo();
            dinfo[0].LocalFileName = localPath;
            dinfo[0].WebAddress = htmlURL;
            return GetHttpFiles(dinfo, showDiaglog, withVersion, tBlockingForm, ID, PWD, UsePassive, ProgressFnc, ProgressFncData);
        }

        /// <summary>
        /// DownloadInfo를 이용해서 다운로드가 가능하도록 변경한다
        /// </summary>
        /// <param name="info"></param>
        /// <param name="showDiaglog"></param>
        /// <param name="tBlockingForm"></param>
        /// <param name="ID"></param>
        /// <param name="PWD"></param>
        /// <param name="UsePassive"></param>
        /// <param name="ProgressFnc"></param>
        /// <param name="ProgressFncData"></param>
        /// <returns></returns>
        public HttpFtpResult GetHttpFiles(DownloadInfo[] info, FrmShowDialogFlag showDiaglog,
            Form tBlockingForm = null, string ID = "", string PWD = "",
            bool UsePassive = true, FileProgress ProgressFnc = null, object ProgressFncData = null)
        {
            return GetHttpFiles(info, showDiaglog, false, tBlockingForm, ID, PWD, UsePassive, ProgressFnc, ProgressFncData);
        }
        /// <summary>
        /// DownloadInfo를 이용해서 다운로드가 가능하도록 변경한다
        /// </summary>
        public HttpFtpResult GetHttpFiles(DownloadInfo[] info, FrmShowDialogFlag showDiaglog, bool withVersion,
            Form tBlockingForm = null, string ID = "", string PWD = "",
            bool UsePassive = true, FileProgress ProgressFnc = null, object ProgressFncData = null)
        {
            sydetro.Base.Forms.FrmDownProgressDialog frmdown = new sydetro.Base.Forms.FrmDownProgressDialog(true);
            if (showDiaglog == FrmShowDialogFlag.Show)
            {
                // The dialog overload always uses a 10-second timeout and closes the dialog when
                // done. The form built above is only handed over when it is to be shown.
                return GetHttpFiles(info, frmdown, true, withVersion, ID, PWD, UsePassive, 10, showDiaglog, tBlockingForm, ProgressFnc, ProgressFncData);
            }
            else
            {
                return GetHttpFiles(info, null, false, withVersion, ID, PWD, UsePassive, 10, showDiaglog, tBlockingForm, ProgressFnc, ProgressFncData);
            }
        }
        /// <summary>
        /// 일반 다운로드를 수행
        /// </summary>
        /// <param name="info"></param>
        /// <param name="frmdown"></param>
        /// <param name="afterDialogClose"></param>
        /// <param name="withVersion"></param>
        /// <param name="ID"></param>
        /// <param name="PWD"></param>
        /// <param name="UsePassive"></param>
        /// <param name="TimeoutSec"></param>
        /// <param name="showDiaglog"></param>
        /// <param name="tBlockingForm"></param>
        /// <param name="ProgressFnc"></param>
        /// <param name="ProgressFncData"></param>
        /// <returns></returns>
        public HttpFtpResult GetHttpFiles(DownloadInfo[] info, sydetro.Base.Forms.FrmDownProgressDialog frmdown, bool afterDialogClose, bool withVersion,
            string ID = "", string PWD = "",
            bool UsePassive = true, int TimeoutSec = 10,
            FrmShowDialogFlag showDiaglog = FrmShowDialogFlag.NoDialog, Form tBlockingForm = null, FileProgress ProgressFnc = null, object ProgressFncData = null)
        {
            HttpFtpResult ret = new HttpFtpResult(WebUpDownType.Download, WebProtocol.Http);
            ret.isSuccess = false;
            bool downFlag = false;

            for (int i = 0; i < info.Length; i++)
            {
                // Version fields and NeedDownload are reset on every call, so a reused
                // DownloadInfo never carries a decision over from an earlier run.
                info[i].LocalVersionString = "";
                info[i].ServerVersionString = "";
                info[i].NeedDownload = true;

                if (info[i].LocalFileName != "") iasm.File.CreateDirectory(iasm.File.GetFilePath(info[i].LocalFileName));
                if (withVersion)
                {
                    bool isLocalExist = false;
                    // With LocalCheckFileName set, the version is kept in that name plus ".txt"
                    // and presence is checked on that file or on LocalCheckFolder. Otherwise the
                    // version file sits beside LocalFileName.
                    if (info[i].LocalCheckFileName != null && info[i].LocalCheckFileName != "")
                    {
                        info[i].LocalVersionString = ExtensionString.ToTrimLower(iasm.File.OpenText(info[i].LocalCheckFileName + ".txt")).Replace(" ", "");
                        if (info[i].LocalCheckFolder == "")
                        {
                            isLocalExist = iasm.File.FileExist(info[i].LocalCheckFileName, true);
                        }
                        else
                        {
                            isLocalExist = iasm.File.DirectoryExist(info[i].LocalCheckFolder);
                        }
                    }
                    else
                    {
                        info[i].LocalVersionString = ExtensionString.ToTrimLower(iasm.File.OpenText(info[i].LocalFileName + ".txt")).Replace(" ", "");
                        isLocalExist = iasm.File.FileExist(info[i].LocalFileName, true);
                    }

                    // The server version is read from the web address plus ".txt" with the system
                    // default encoding and a 10-second limit. It is lowercased and stripped of
                    // spaces like the local one.
                    info[i].ServerVersionString = ExtensionString.ToTrimLower(iasm.Net.GetHttpText(info[i].WebAddress + ".txt", System.Text.Encoding.Default, ID, PWD, true, 10));
                    info[i].ServerVersionString = info[i].ServerVersionString.Replace(" ", "");

                    if (info[i].ServerVersionString == "" || ExtensionString.Split(info[i].ServerVersionString, ".").Length != 4)
                    {
                        info[i].NeedDownload = false;
                    }
                    else
                    {
                        if (info[i].LocalVersionString != "" && info[i].ServerVersionString != ""
                            && isLocalExist == true
                            && info[i].LocalVersionString == info[i].ServerVersionString)
                        //서버와 로컬 모두 버전 테스트 파일이 존재하며 로컬 파일스트링과 로컬 파일이 존재하며 버전이 일치하면 다운로드하지 않는다
                        {
                            info[i].NeedDownload = false;
                        }
                    }
                }
                // The local file is deleted before the transfer. A failed or cancelled download
                // therefore leaves no file, or only a partial one, rather than the previous copy.
                if (info[i].NeedDownload)
                {
                    downFlag = true;

                    //로컬 파일을 일단 삭제처리한다
                    try
                    {
                        iasm.File.DeleteFile(info[i].LocalFileName);
                    }
                    catch
                    {

                    }
                }
            }

            //다운로드 대화상자
            bool sw = false;
            if (frmdown != null & downFlag)
            {
                if (tBlockingForm != null)
                {
                    // The form is disabled only if it was enabled, and sw records that. Only a
                    // form this method disabled is re-enabled at the end.
                    if (tBlockingForm.Enabled)
                    {
                        sw = true;
                        tBlockingForm.Enabled = false;
                    }
                    tBlockingForm.MouseClick += new MouseEventHandler(tBlockingForm_MouseClick);
                }
                frmdown.Init(info);
                if (showDiaglog == FrmShowDialogFlag.Show)
                {
                    if (tBlockingForm != null)
                    {
                        //부모윈도우가 있으면 그슈르 대화상자를 띄워준다
                        frmdown.Show(tBlockingForm);
                    }
                    else
                    {
                        frmdown.Show();
                    }

                }
                frmdown.Focus();
            }

            int countDown = 0;


            //총 전송크기를 획득한다
            long sizeAll = 0;
            long tranAll = 0;
            System.DateTime jobStart = System.DateTime.Now;
            List<string> svrData = new List<string>();
            List<string> locData = new List<string>(); 
            // The first pass probes each file to sum the total size for progress and to set
            // CanDownload, which decides the second pass. CanDownload is assigned only for entries
            // that need downloading.
            for (int i = 0; i < info.Length; i++)
            {
                DownloadInfo aInfo = info[i];
                // A per-entry TimeOutSeconds of 0 means the call-wide TimeoutSec, which is 10 from
                // the wrapper overloads.
                int aTimeout = aInfo.TimeOutSeconds; if (aTimeout == 0) aTimeout = TimeoutSec;
                long curFileSize = 0;

                if (aInfo.NeedDownload)
                {
                    try
                    {
                        Uri webURI = new Uri(aInfo.WebAddress);
                        string protocol = ExtensionString.ToTrimLower(webURI.Scheme);

                        HttpWebRequest httpWebRequest = null;
                        HttpWebResponse httpWebResponse = null;
                        FtpWebRequest ftpWebRequest = null;
                        FtpWebResponse ftpWebResponse = null;
                        Stream stmRead = null;

                        if (protocol == "http" || protocol == "https")
                        {
                            httpWebRequest = (HttpWebRequest)WebRequest.Create(webURI);
                            httpWebRequest.Timeout = 1000 * aTimeout;
                            System.Net.ServicePointManager.ServerCertificateValidationCallback += this.ValidateServerCertificate;
                            if (ID != "" && PWD != "") httpWebRequest.Credentials = new System.Net.NetworkCredential(ID, PWD);

                            try
                            {
                                // The HTTP probe is a full GET whose response is closed right
                                // after reading ContentLength. The body is fetched again in the
                                // second pass.
                                httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                                aInfo.CanDownload = true;
                                stmRead = httpWebResponse.GetResponseStream();
                                curFileSize = httpWebResponse.ContentLength;

                                stmRead.Close(); stmRead = null;
                                httpWebResponse.Close(); httpWebResponse = null;
                                //버전정보는 텍스트파일로 불러온다
                            }
                            catch
                            {
                                aInfo.CanDownload = false;
                            }
                        }
                        else if (protocol == "ftp")
                        {
                            ftpWebRequest = (FtpWebRequest)WebRequest.Create(webURI);
                            ftpWebRequest.Timeout = 1000 * aTimeout; ;
                            ftpWebRequest.UsePassive = UsePassive;
                            ftpWebRequest.UseBinary = true;
                            if (ID != "" && PWD != "") ftpWebRequest.Credentials = new System.Net.NetworkCredential(ID, PWD);
                            try
                            {
                                ftpWebRequest.Method = "SIZE";
                                ftpWebResponse = (FtpWebResponse)ftpWebRequest.GetResponse();
                                stmRead = ftpWebResponse.GetResponseStream();
                                curFileSize = ftpWebResponse.ContentLength;
                                stmRead.Close(); stmRead = null;
                                ftpWebResponse.Close(); ftpWebResponse = null;
                                aInfo.CanDownload = true;
                            }
                            catch
                            {
                                aInfo.CanDownload = false;
                            }
                        }
                        try
                        {
                            if (stmRead != null) 
                            {
                                stmRead.Close();
                                stmRead = null;
                            }
                        }
                        catch
                        { 
                        }
                        try
                        {
                            if (httpWebResponse != null) 
                            {
                                httpWebResponse.Close();
                                httpWebResponse = null;
                            }
                        }
                        catch
                        { 
                        }
                        try
                        {
                            if (httpWebRequest != null) 
                            {
                                httpWebRequest.Abort();
                                httpWebRequest = null;
                            }
                        }
                        catch
                        { 
                        }
                        try
                        {
                            if (ftpWebResponse != null) 
                            {
                                ftpWebResponse.Close();
                                ftpWebResponse = null;
                            }
                        }
                        catch
                        { 
                        }
                        try
                        {
                            if (ftpWebRequest != null) 
                            {
                                ftpWebRequest.Abort();
                                ftpWebRequest = null;
                            }
                        }
                        catch
                        { 
                        }


                        // The list names are crossed here and crossed back when the arrays are
                        // made below. As a result svrDataAr holds the web addresses and locDataAr
                        // the local paths, matching the ProgressFnc argument order.
                        if (aInfo.CanDownload)
                        {
                            locData.Add(aInfo.WebAddress);
                            svrData.Add(aInfo.LocalFileName);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // A malformed address ends the whole call at once with UrlNotCorrect.
                        // Entries after it are neither probed nor downloaded.
                        ret.SetError(HF_Error.UrlNotCorrect, ex.ToString());
                        return ret;
                    }
                }
                // ContentLength is added as reported. A failed probe adds 0, and a server that
                // omits the length reports -1, which lowers the total.
                sizeAll += curFileSize;
            }
            string[] svrDataAr = locData.ToArray();
            string[] locDataAr = svrData.ToArray();


            for (int fl = 0; fl < info.Length; fl++)
            {
                //다운로드
                DownloadInfo aInfo = info[fl];
                int aTimeout = aInfo.TimeOutSeconds; if (aTimeout == 0) aTimeout = TimeoutSec;
                if (aInfo.CanDownload)
                {
                    bool isStreamOpen = false;
                    bool isResponseClose = false;
                    bool isStreamClose = false;
                    bool isResponse = false;
                    bool isNormalSuccess = false;
                    bool isRequestSuccess = true;
                    string httpServer = "";
                    //전송용량 계산                    
                    double sizeDouble = 0;
                    double tranDouble = 0;
                    System.DateTime fileStartTime = System.DateTime.Now;

                    Uri webURI = new Uri(aInfo.WebAddress);
                    string protocol = ExtensionString.ToTrimLower(webURI.Scheme);
                    HttpWebRequest httpWebRequest = null;
                    HttpWebResponse httpWebResponse = null;
                    FtpWebRequest ftpWebRequest = null;
                    FtpWebResponse ftpWebResponse = null;
                    Stream stmRead = null;
                    if (protocol == "http" || protocol == "https")
                    {
                        httpWebRequest = (HttpWebRequest)WebRequest.Create(webURI);
                        httpWebRequest.Timeout = 1000 * aTimeout;
                        System.Net.ServicePointManager.ServerCertificateValidationCallback += this.ValidateServerCertificate;
                        if (ID != "" && PWD != "") httpWebRequest.Credentials = new System.Net.NetworkCredential(ID, PWD);

                        try
                        {
                            httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                            isResponse = true;

                            httpServer = httpWebResponse.Server;
                            stmRead = httpWebResponse.GetResponseStream();
                            sizeDouble = httpWebResponse.ContentLength;
                        }
                        catch (System.Exception ex)
                        {
                            ret.SetError(HF_Error.WebRequesting_Error, ex.ToString());
                            isRequestSuccess = false;
                        }
                    }
                    else if (protocol == "ftp")
                    {
                        // Each FTP request object can be used for only one command. The loop
                        // therefore creates a fresh request for SIZE, with hF 0, and another for
                        // RETR, with hF 1.
                        int hF = 0;//0=Size,1=Get
                        while (true)
                        {
                            ftpWebRequest = (FtpWebRequest)WebRequest.Create(webURI);
                            ftpWebRequest.Timeout = 1000 * aTimeout;
                            ftpWebRequest.UsePassive = UsePassive;
                            ftpWebRequest.UseBinary = true;
                            if (ID != "" && PWD != "") ftpWebRequest.Credentials = new System.Net.NetworkCredential(ID, PWD);
                            try
                            {
                                if (hF == 0)
                                {
                                    ftpWebRequest.Method = "SIZE";
                                    ftpWebResponse = (FtpWebResponse)ftpWebRequest.GetResponse();
                                    stmRead = ftpWebResponse.GetResponseStream();
                                    sizeDouble = ftpWebResponse.ContentLength;
                                    stmRead.Close();
                                    ftpWebResponse.Close();
                                    hF = 1;
                                    continue;
                                }
                                ftpWebRequest.Method = "RETR";
                                ftpWebResponse = (FtpWebResponse)ftpWebRequest.GetResponse();
                                stmRead = ftpWebResponse.GetResponseStream();
                                isResponse=true;
                                httpServer = ftpWebResponse.ResponseUri.DnsSafeHost; 

                            }
                            catch (System.Exception ex)
                            {
                                isRequestSuccess = false;
                                ret.SetError(HF_Error.WebRequesting_Error, ex.ToString());
                            }
                            // The loop always ends after the RETR attempt or after the first
                            // exception. A failed SIZE therefore skips the RETR as well.
                            break;
                        }
                    }

                    // Files are numbered from 1 for the dialog, and sizeDouble is the length
                    // reported by the request just made.
                    if (frmdown != null) frmdown.SetCurrentFile(fl + 1, sizeDouble);

                    if (isRequestSuccess)
                    {
                        //프로토콜별로 만들어줌
                        FileStream fileStream = null;

                        try
                        {
                            // File.OpenWrite does not truncate an existing file. The content
                            // starts empty only because the file was deleted before this pass.
                            fileStream = System.IO.File.OpenWrite(aInfo.LocalFileName);
                            isStreamClose = true;
                            isStreamOpen = true;
                        }
                        catch (System.Exception ex)
                        {
                            ret.SetError(HF_Error.File_Stream_Open_Error, ex.ToString());
                            isStreamOpen = false;
                        }
                        if (fileStream == null) isStreamOpen = false;

                        BinaryReader binaryReader = null;

                        if (isStreamOpen)
                        {
                            try
                            {
                                // BinaryReader.Read into a byte array copies raw bytes, so the
                                // encoding does not change the content. A null encoding makes the
                                // constructor throw and is reported as Stream_Reader_Error.
                                binaryReader = new BinaryReader(stmRead, aInfo.Encoding);
                                isResponseClose = true;
                            }
                            catch (System.Exception ex)
                            {
                                ret.SetError(HF_Error.Stream_Reader_Error, ex.ToString());
                                isResponseClose = false;
                            }
                        }

                        if (isResponseClose && isStreamOpen)
                        {
                            //스트림을 일으킨다(1024Byte씩 스트림을 돈다)
                            byte[] b = new byte[1024];
                            int lPer = 0;
                            int currentByte;
                            int IDX = 0;
                            while (true)
                            {
                                try
                                {
                                    currentByte = binaryReader.Read(b, 0, 1024);
                                }
                                catch (System.Exception ex)
                                {
                                    try
                                    {
                                        if (isStreamClose)
                                        {
                                            fileStream.Close();
                                            isStreamClose = false;
                                        }
                                        if (isResponse)
                                        {
                                            if(httpWebResponse!=null) httpWebResponse.Close();
                                            if(ftpWebResponse!=null) ftpWebResponse.Close();
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    ret.SetError(HF_Error.Stream_Reading_Error, ex.ToString());
                                    break;
                                }

                                tranDouble += currentByte;
                                tranAll += currentByte;
                                if (currentByte > 0) fileStream.Write(b, 0, currentByte);


                                //주기변화대기를 위해서 증분분의 숫자만 처리한다
                                if (IDX % 10 == 0 || currentByte == 0)
                                {
                                    // Progress is computed every 10th 1 KB chunk and once at end
                                    // of stream. The percent is reported only when it changes,
                                    // e.g. 512000 of 1024000 bytes gives 50.
                                    int per = (int)((tranDouble * 100) / sizeDouble);
                                    if (per != lPer)
                                    {
                                        lPer = per;
                                        if (frmdown != null) frmdown.SetFilePercent(lPer, sizeDouble, tranDouble);

                                        if (ProgressFnc != null)
                                        {
                                            long rlspeed = 0;
                                            System.TimeSpan allTime = System.DateTime.Now.Subtract(jobStart);
                                            System.TimeSpan remainTime = new System.TimeSpan(0, 0, 0);
                                            System.TimeSpan allRemainTimes = new System.TimeSpan(0, 0, 0);
                                            if (allTime.TotalSeconds > 0)
                                            {
                                                // Speed is measured in bytes per second over the
                                                // whole job. For example, 2,000,000 bytes after 4 s
                                                // gives 500000.
                                                rlspeed = (long)((double)tranAll / allTime.TotalSeconds);
                                                if (tranAll > 0)
                                                {
                                                    // This is the estimated total duration, not the time
                                                    // left. For example, 10 MB in all with 2 MB done
                                                    // after 4 s gives 20 s, and allRemainTimes below
                                                    // becomes 20 - 4 = 16 s.
                                                    int allRemainSeconds = (int)(sizeAll * allTime.TotalSeconds / tranAll);
                                                    remainTime = new System.TimeSpan(0, 0, allRemainSeconds);

                                                    int allTimes = (int)(allRemainSeconds - allTime.TotalSeconds);
                                                    if (allTimes < 0) allTimes = 0;
                                                    allRemainTimes = new System.TimeSpan(0, 0, allTimes);
                                                }
                                            }


                                            System.TimeSpan fileTime = System.DateTime.Now.Subtract(fileStartTime);

                                            System.TimeSpan curFileTime = new System.TimeSpan(0, 0, 0);
                                            System.TimeSpan curFileRemainTime = new System.TimeSpan(0, 0, 0);

                                            if (fileTime.TotalSeconds > 0)
                                            {
                                                if (sizeDouble > 0)
                                                {
                                                    // This applies the same estimate to the current file
                                                    // alone, using the time since this file started
                                                    // rather than since the job started.
                                                    int fileRemainSeconds = (int)(sizeDouble * fileTime.TotalSeconds / tranDouble);
                                                    curFileTime = new System.TimeSpan(0, 0, fileRemainSeconds);

                                                    int curFileTimes = (int)(fileRemainSeconds - fileTime.TotalSeconds);
                                                    if (curFileTimes < 0) curFileTimes = 0;
                                                    curFileRemainTime = new System.TimeSpan(0, 0, curFileTimes);
                                                }
                                            }


                                            ProgressFnc(WebUpDownType.Download, WebProtocol.Http,
                                                locDataAr, aInfo.LocalFileName,  
                                                svrDataAr, aInfo.WebAddress,
                                                sizeAll, tranAll, (int)((tranAll * 100.0) / sizeAll),
                                                jobStart, remainTime, allTime, allRemainTimes,
                                                fl + 1, (long)sizeDouble, (long)tranDouble, (int)((tranDouble * 100) / sizeDouble),
                                                fileStartTime, curFileTime, fileTime, curFileRemainTime,
                                                rlspeed, ProgressFncData);
                                        }
                                    }

                                    if (currentByte <= 0) break;
                                    // IDX returns to 0 here, so messages are pumped on the first
                                    // chunk and then about every 100 chunks (roughly 100 KB).
                                    // Progress still fires every 10 chunks.
                                    if (IDX % 100 == 0)
                                    {
                                        iasm.DoEvents();
                                        IDX = 0;
                                    }
                                }

                                //블락킹 대화상자를 위해 추가됨
                                if (frmdown != null && frmdown.CancelFlag)
                                {
                                    // On cancel the file stream is closed and the partial file
                                    // stays on disk. countDown is not advanced, so the overall
                                    // result is false.
                                    if (isStreamClose)
                                    {
                                        fileStream.Close();
                                        isStreamClose = false;
                                    }
                                    break;
                                }

                                IDX++;
                            }//스트림 루프                   

                            if (isResponse)
                            {
                                if (httpWebResponse != null) httpWebResponse.Close();
                                if (ftpWebResponse != null) ftpWebResponse.Close();
                            }


                            if (frmdown != null && frmdown.CancelFlag)
                            {
                            }
                            else
                            {
                                countDown++;
                                isNormalSuccess = true;
                            }
                        }

                        // Closing the BinaryReader also closes the response stream it wraps.
                        if (isResponseClose) binaryReader.Close();
                        if (isStreamClose)
                        {
                            fileStream.Close();
                            isStreamClose = false;
                        }
                    }

                    // The version file is written only after a transfer that was not cancelled. An
                    // interrupted download still compares unequal on the next run and is fetched
                    // again.
                    if (isNormalSuccess & withVersion)
                    {
                        //다운을 모두 완료되었으면, 버전정보 텍스트 파일을 저장시켜준다
                        if (aInfo.LocalCheckFileName != null && aInfo.LocalCheckFileName != "")
                        {
                            //로컬에 기록한다
                            iasm.File.SaveText(aInfo.LocalCheckFileName + ".txt", aInfo.ServerVersionString);
                        }
                        else
                        {
                            iasm.File.SaveText(aInfo.LocalFileName + ".txt", aInfo.ServerVersionString);
                        }
                    }
                }
            }//다운로드



            // The progress dialog is closed only when afterDialogClose is set. FinishFlag is
            // raised first so the form can tell a normal close from a user close.
            if (frmdown != null & downFlag)
            {
                if (afterDialogClose)
                {
                    frmdown.FinishFlag = true;
                    frmdown.Close();
                }
            }
            if (tBlockingForm != null)
            {
                if (sw) tBlockingForm.Enabled = true;
                // Delegate equality compares target and method, so this new delegate instance
                // removes the one attached before the download.
                tBlockingForm.MouseClick -= new MouseEventHandler(tBlockingForm_MouseClick);
            }

            // Success requires every entry to have actually been transferred. Entries skipped
            // because their version matched count as not transferred, so a fully up-to-date set
            // returns false.
            if (info.Length == countDown) ret.isSuccess = true;
            return ret;

        }

        void tBlockingForm_MouseClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// 서버에 로컬파일을 업로드한다
        /// </summary>
        /// <param name="htmlURL">서버 주소(http://)</param>
        /// <param name="localPath">업로드할 파일(전체 경로)</param>
        public bool PutHttpFile(string htmlURL, string localPath, string ID = "", string PWD = "")
        {
            WebClient webclient = new WebClient();
            if (ID != "" && PWD != "") webclient.Credentials = new System.Net.NetworkCredential(ID, PWD);
            try
            {
                // A null method makes WebClient choose its default upload verb for the scheme.
                webclient.UploadFile(htmlURL,
                                      null,
                                      localPath
                                      );
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Ftp 경로를 입력하여 파일크기를 알아낸다. 실패시 0 을 리턴한다.
        /// </summary>
        /// <param name="webFullPath">전체경로를 입력한다</param>
        /// <param name="ID"></param>
        /// <param name="PWD"></param>
        /// <param name="UsePassive"></param>
        /// <param name="TimeoutSec"></param>
        public double GetFtpFileSize(string webFullPath, string ID = "", string PWD = "", bool UsePassive = true, int TimeoutSec = 10)
        {
            // The same routine picks the protocol by scheme, so an http address also works here.
            return GetHttpFileSize(webFullPath, ID, PWD, UsePassive, TimeoutSec);
        }
        /// <summary>
        /// Http 경로를 입력하여 파일크기를 알아낸다. 실패시 0 을 리턴한다.
        /// </summary>
        /// <param name="webFullPath">전체경로를 입력한다</param>
        public double GetHttpFileSize(string webFullPath, string ID = "", string PWD = "", bool UsePassive = true, int TimeoutSec = 10)
        {
            double ret = 0;
            // A malformed address throws here rather than returning 0.
            Uri webURI = new Uri(webFullPath);
            string protocol = ExtensionString.ToTrimLower(webURI.Scheme);
            HttpWebRequest httpWebRequest = null;
            HttpWebResponse httpWebResponse = null;
            FtpWebRequest ftpWebRequest = null;
            FtpWebResponse ftpWebResponse = null;
            if (protocol == "http" || protocol == "https")
            {
                httpWebRequest = (HttpWebRequest)WebRequest.Create(webURI);
                httpWebRequest.Timeout = 1000 * TimeoutSec;
                try
                {
                    httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                }
                catch
                {
                    return ret; 
                }
                // This is the ContentLength from a full GET, which is -1 when the server omits the
                // length. ID and PWD are applied only on the FTP path.
                ret = httpWebResponse.ContentLength;
                httpWebResponse.Close();
            }
            else if (protocol == "ftp")
            {
                ftpWebRequest = (FtpWebRequest)WebRequest.Create(webURI);
                ftpWebRequest.Timeout = 1000 * TimeoutSec; ;
                ftpWebRequest.UsePassive = UsePassive;
                ftpWebRequest.UseBinary = true;
                ftpWebRequest.KeepAlive = true;
                ftpWebRequest.Method = "SIZE";
                if (ID != "" && PWD != "") ftpWebRequest.Credentials = new System.Net.NetworkCredential(ID, PWD);
                try
                {
                    ftpWebResponse = (FtpWebResponse)ftpWebRequest.GetResponse();
                    long size = ftpWebResponse.ContentLength;
                    ret = size;
                }
                catch
                {
                    return ret; 
                }
                if (ftpWebResponse != null) ftpWebResponse.Close();
            }
            return ret;
        }
        /// <summary>
        /// FTP용 서버 주소를 만들어준다
        /// </summary>
        /// <param name="Server">서버명</param>
        /// <param name="PORT">포트번호</param>
        /// <param name="RootDIR">루트폴더명</param>
        /// <param name="AddDirectory">추가폴더명(ftp내에서는 폴더명뿌로 파일명 + 절대경로 주소)</param>
        /// <returns></returns>
        public string MakeFtpServerAddress(string Server, int PORT, string RootDIR, string AddDirectory = "", string AddFile = "")
        {
            string ret = "";
            ret = "ftp://" + Server + ":" + PORT.ToString() + "/";
            ret = ExtensionString.AddRight(ExtensionString.RemoveRight(ret, ":21/"), "/");
            if (RootDIR != "") ret += ExtensionString.AddRight(ExtensionString.RemoveLeft(RootDIR, "/"), "/");
            if (AddDirectory != "") ret += ExtensionString.AddRight(ExtensionString.RemoveLeft(AddDirectory, "/"), "/");
            if (AddFile != "") ret += ExtensionString.RemoveLeft(AddFile, "/");
            return ret;
        }
        /// <summary>
        /// Ftp접속이 정상인지를 리턴한다.
        /// </summary>
        /// <param name="ftpAddress">
        /// ftp 전체 경로를 주소()로삽입한다(ex:ftp://203.0.113.10:21/Root/Image)
        /// 포트번호를 생략하면 21을 기본포트로 삽입된다.
        /// </param>
        /// <param name="ftpUserID"></param>
        /// <param name="ftpPassword"></param>
        /// <param name="UsePassive"></param>
        /// <returns></returns>
        public FtpResult FtpConnectionCheck(string ftpAddress, string ftpUserID, string ftpPassword, bool UsePassive, int TimeoutSec = 10)
        {
            FtpResult ret = new FtpResult();
            ret.isSuccess = false;
            ret.ErrorMode = FtpError.None;
            ret.ExceptionMessage = "";

            // The Uri is built outside the try, so a malformed address throws to the caller
            // instead of filling the result.
            Uri oURI = new Uri(ftpAddress);
            try
            {
                FtpWebRequest webRequest = (FtpWebRequest)WebRequest.Create(oURI);
                webRequest.UseBinary = true;
                webRequest.Timeout = TimeoutSec * 1000;

                webRequest.UsePassive = UsePassive;
                // KeepAlive off makes the control connection close after this single check.
                webRequest.KeepAlive = false;
                webRequest.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
                // NLST is used only to prove that login and listing work. The listing itself is
                // discarded.
                webRequest.Method = "NLST";

                WebResponse webResponse = webRequest.GetResponse();
                StreamReader str = new StreamReader(webResponse.GetResponseStream());

                iasm.Process.Sleep(100);

                str.Close();
                webResponse.Close();
                ret.isResult = ret.isSuccess = true;
            }
            catch (Exception e)
            {
                CheckFtpError(e, ret);
            }

            return ret;
        }
        /// <summary>
        /// Ftp서버에 폴더를 만들어준다. TargetPath가 반드시 입력되어 있어야 한다.
        /// 계정에 대하여 상대 경로만 지원한다.
        /// </summary>
        /// <param name="ftpAddress">
        /// ftp 전체 경로를 주소()로삽입한다(ex:ftp://203.0.113.10:21/Root/Image)
        /// 포트번호를 생략하면 21을 기본포트로 삽입된다.
        /// </param>
        /// <param name="TargetPath">
        /// 실제 만들어지는 폴더
        /// </param>
        /// <param name="CheckDirExist">
        /// True : 폴더 만들기 전에 이미 존재하는 폴더가 있는지를 체크함
        /// False: 그냥 만든다(만약 존제하는 폴더라면 오류 리턴)
        /// </param>
        /// <param name="ftpUserID"></param>
        /// <param name="ftpPassword"></param>
        /// <param name="UsePassive"></param>
        /// <returns></returns>
        public FtpResult FtpCreateDirectory(string ftpAddress, string TargetPath,
            string ftpUserID, string ftpPassword, bool UsePassive, int TimeoutSec = 15, bool CheckDirExist = true)
        {
            FtpResult ret = new FtpResult();
            ret.isSuccess = false;
            ret.ErrorMode = FtpError.None;
            ret.ExceptionMessage = "";

            ftpAddress = ExtensionString.AddRight(ftpAddress, "/");
            // Slashes are stripped from both ends so the split below yields only folder names.
            TargetPath = ExtensionString.RemoveRight(ExtensionString.RemoveLeft(TargetPath, "/"), "/");

            if (CheckDirExist)
            {
                // If the full path already exists, no MKD is sent and success is reported with a
                // message.
                FtpResult chk = FtpPathCheck(ftpAddress, TargetPath, ftpUserID, ftpPassword, UsePassive, 10);
                if (chk.isSuccess)
                {
                    ret.isSuccess = true;
                    ret.Message = "이미 해당 폴더가 존재합니다";
                    return ret;
                }
            }

            bool isError = false;
            string[] paths = ExtensionString.Split(TargetPath, "/");
            if (paths.Length > 0)
            {
                string curPath = "";
                for (int i = 0; i < paths.Length; i++)
                {
                    // Each level is created in turn. For example, "a/b/c" issues MKD for "a/",
                    // "a/b/" and "a/b/c/". The first failure stops the loop and its result is
                    // returned.
                    curPath = curPath + paths[i] + "/";
                    FtpResult rst = FtpCreateCheck(ftpAddress, curPath, ftpUserID, ftpPassword, UsePassive, TimeoutSec, CheckDirExist);
                    if (!rst.isSuccess)
                    {
                        isError = true;
                        ret = rst;
                        break;
                    }
                }
            }
            if (!isError)
            {
                ret.isSuccess = true;
            }
            return ret;
        }

        /// <summary>
        /// Ftp서버의 지정한 경로에 있는 파일과 폴더 목록을 획득한다.
        /// </summary>
        /// <param name="ftpAddress">
        /// ftp 전체 경로를 주소()로삽입한다(ex:ftp://203.0.113.10:21/Root/Image)
        /// 포트번호를 생략하면 21을 기본포트로 삽입된다.
        /// </param>
        /// <param name="TargetPath">
        /// 목록을 획득할 폴더
        /// </param>
        /// <param name="ftpUserID"></param>
        /// <param name="ftpPassword"></param>
        /// <param name="UsePassive"></param>
        /// <returns></returns>
        public FtpDirectoryInfo FtpDirectoryInfo(string ftpAddress, string TargetPath,
            string ftpUserID, string ftpPassword, bool UsePassive, FtpListMode Mode, bool useListTrans = true, int TimeoutSec = 15)
        {
            FtpDirectoryInfo ret = new FtpDirectoryInfo();
            ret.isSuccess = false;
            ret.ErrorMode = FtpError.None;
            ret.ExceptionMessage = "";

            ftpAddress = ExtensionString.AddRight(ftpAddress, "/");
            if (TargetPath != "") TargetPath = ExtensionString.AddRight(ExtensionString.RemoveLeft(TargetPath, "/"), "/");
            // With an empty TargetPath, the address ends in a single slash rather than two.
            string ftpPath = ExtensionString.RemoveRight(ftpAddress + TargetPath, "//");

            try
            {
                FtpWebRequest webRequest = (FtpWebRequest)WebRequest.Create(new Uri(ftpPath));
                webRequest.UseBinary = true;
                webRequest.Timeout = TimeoutSec * 1000;
                webRequest.UsePassive = UsePassive;
                webRequest.Credentials = new NetworkCredential(ftpUserID, ftpPassword);

                webRequest.Method = "LIST";

                WebResponse webResponse = webRequest.GetResponse();
                StreamReader str = new StreamReader(webResponse.GetResponseStream());

                // With useListTrans off, the raw listing text is returned in Source and Result
                // stays empty.
                if (useListTrans)
                {
                    string line;
                    while (true)
                    {
                        line = str.ReadLine();
                        if (line == null) break;
                        // A LIST line is split on runs of spaces into date, time, a size or
                        // "<DIR>" field, and the name. For example, "DATE TIME 12345 my file.txt"
                        // gives FileSize 12345 and Name "my file.txt".
                        int sP = 0;
                        string[] seg = new string[10];
                        bool lBlank = true;
                        for (int i2 = 0; i2 < line.Length; i2++)
                        {
                            string ch = line.Substring(i2, 1);
                            // Once the fourth field has begun, every remaining character, spaces
                            // included, goes to it, so names with spaces stay whole.
                            if (sP >= 3 && seg[3] != null) { seg[3] += ch; continue; }
                            if (ch == " ")
                            {
                                if (lBlank)
                                {
                                    sP++;
                                    lBlank = false;
                                }
                            }
                            else
                            {
                                if (!lBlank) lBlank = true;
                                seg[sP] += ch;
                            }
                        }
                        FtpDirFileData dat = new FtpDirFileData();
                        dat.LastWriteDate = iasm.Convert.ToDateTime(seg[0] + " " + seg[1]);
                        dat.Name = seg[3];
                        // A third field containing "dir" marks a folder. Anything else is parsed
                        // as a file size.
                        if (ExtensionString.indexOfEx(seg[2], "dir") >= 0)
                        {
                            dat.isFile = false;
                            if (Mode == FtpListMode.File)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            dat.isFile = true;
                            dat.FileSize = iasm.Convert.ToLong(seg[2]);
                            if (Mode == FtpListMode.Directory)
                            {
                                continue;
                            }
                        }
                        ret.Result.Add(dat);
                    }
                }
                else
                {
                    ret.Source = str.ReadToEnd();
                }
                str.Close();
                webResponse.Close();
                ret.isSuccess = true;
            }
            catch (System.Exception ex)
            {
                CheckFtpError(ex, ret);
            }
            return ret;
        }
        /// <summary>
        /// Ftp상에서 파일을 제거한다
        /// </summary>
        /// <param name="ftpAddress">
        /// ftp 전체 경로를 주소()로삽입한다(ex:ftp://203.0.113.10:21/Root/Image)
        /// 포트번호를 생략하면 21을 기본포트로 삽입된다.
        /// </param>
        /// <param name="TargetFile">삭제되는 파일</param>
        /// <param name="ftpUserID"></param>
        /// <param name="ftpPassword"></param>
        /// <param name="UsePassive"></param>
        /// <returns></returns>
        public FtpResult FtpDeleteFile(string ftpAddress, string TargetFile, string ftpUserID, string ftpPassword, bool UsePassive, int TimeoutSec = 15)
        {
            FtpResult ret = new FtpResult();
            ret.isSuccess = false;
            ret.ErrorMode = FtpError.None;
            ret.ExceptionMessage = "";

            ftpAddress = ExtensionString.AddRight(ftpAddress, "/");

            string ftpPath = ExtensionString.RemoveRight(ftpAddress + TargetFile, "//");

            try
            {
                FtpWebRequest webRequest = (FtpWebRequest)WebRequest.Create(new Uri(ftpPath));
                webRequest.UseBinary = true;
                webRequest.Timeout = TimeoutSec * 1000;
                webRequest.UsePassive = UsePassive;
                webRequest.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
                // The file path is the address plus TargetFile, with a doubled trailing slash
                // reduced to one.
                webRequest.Method = "DELE";
                WebResponse webResponse = webRequest.GetResponse();

                StreamReader str = new StreamReader(webResponse.GetResponseStream());
                str.Close();
                webResponse.Close();
                ret.isSuccess = true;
            }
            catch (System.Exception ex)
            {
                CheckFtpError(ex, ret);
            }
            return ret;
        }

        /// <summary>
        /// Ftp에서 텍스트 파일을 획득한다.
        /// </summary>
        /// <param name="ftpAddress">
        /// ftp 전체 경로를 주소()로삽입한다(ex:ftp://203.0.113.10:21/Root/Image)
        /// 포트번호를 생략하면 21을 기본포트로 삽입된다.
        /// </param>
        /// <param name="TargetFile">텍스트 파일 경로</param>
        /// <param name="ftpUserID"></param>
        /// <param name="ftpPassword"></param>
        /// <param name="UsePassive"></param>
        /// <returns></returns>
        public FtpResult FtpOpenText(string ftpAddress, string TargetFile, string ftpUserID, string ftpPassword, bool UsePassive, int TimeoutSec = 15)
        {
            FtpResult ret = new FtpResult();
            ret.isSuccess = false;
            ret.ErrorMode = FtpError.None;
            ret.ExceptionMessage = "";

            ftpAddress = ExtensionString.AddRight(ftpAddress, "/");

            string ftpPath = ExtensionString.RemoveRight(ftpAddress + TargetFile, "//");

            try
            {
                FtpWebRequest webRequest = (FtpWebRequest)WebRequest.Create(new Uri(ftpPath));
                webRequest.UseBinary = true;
                webRequest.Timeout = TimeoutSec * 1000;
                webRequest.UsePassive = UsePassive;
                webRequest.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
                // No Method is set, so FtpWebRequest uses its default download command.
                using (WebResponse webResponse = webRequest.GetResponse())
                {
                    using (Stream contactsStream = webResponse.GetResponseStream())
                    {
                        using (TextReader reader = new StreamReader(contactsStream))
                        {
                            string rTxt = reader.ReadToEnd();
                            ret.isSuccess = true;
                            ret.ResultData = rTxt;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                CheckFtpError(ex, ret);
            }
            return ret;
        }

        /// <summary>
        /// Ftp에서 지정한 경로에 파일이 존재하는지를 검증한다.
        /// </summary>
        /// <param name="ftpAddress">
        /// ftp 전체 경로를 주소()로삽입한다(ex:ftp://203.0.113.10:21/Root/Image)
        /// 포트번호를 생략하면 21을 기본포트로 삽입된다.
        /// </param>
        /// <param name="TargetFile">경로 다음부터 파일명</param>
        /// <param name="ftpUserID"></param>
        /// <param name="ftpPassword"></param>
        /// <param name="UsePassive"></param>
        /// <returns></returns>
        public FtpResult FtpExistFile(string ftpAddress, string TargetFile, string ftpUserID, string ftpPassword, bool UsePassive, int TimeoutSec = 15)
        {
            FtpResult ret = new FtpResult();
            ret.isSuccess = false;
            ret.ErrorMode = FtpError.None;
            ret.ExceptionMessage = "";

            ftpAddress = ExtensionString.AddRight(ftpAddress, "/");

            string ftpPath = ExtensionString.RemoveRight(ftpAddress + TargetFile, "//");

            try
            {
                // < SIZE >
                // 용도        : 파일 크기 조회
                // 성공코드    : 213
                // 반환값      : 파일의 크기
                // 실패코드    : 450 or 550

                // 파일이 없을 경우    : 에러코드 - 550
                // 그외 Ftp 에러       : 에러코드 - 450

                FtpWebRequest webRequest = (FtpWebRequest)WebRequest.Create(new Uri(ftpPath));
                webRequest.UseBinary = true;
                webRequest.Timeout = TimeoutSec * 1000;
                webRequest.UsePassive = UsePassive;
                webRequest.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
                webRequest.Method = "SIZE";

                WebResponse webResponse = webRequest.GetResponse();

                StreamReader str = new StreamReader(webResponse.GetResponseStream());
                str.Close();
                webResponse.Close();
                ret.isSuccess = true;
                ret.isResult = true;
            }
            catch (WebException ex)
            {
                //occurs when file doesn't exist which is not considered as a connection failure.
                FtpWebResponse response = ex.Response as FtpWebResponse;

                // 550 means the file is missing, which is reported as a successful check with
                // isResult false. Only other FTP failures count as errors. Exceptions other than
                // WebException propagate to the caller.
                if (response != null && response.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
                {
                    ret.isSuccess = true;
                    ret.isResult = false;
                }
                else
                {
                    ret.isSuccess = false;
                    CheckFtpError(ex, ret);
                }
            }
            return ret;
        }
        /// <summary>
        /// 오류를 종류별로 체크하여 FtpResult에 내용을 입력시킨다
        /// </summary>
        private FtpResult CheckFtpError(System.Exception ex, FtpResult ret)
        {
            ret.isSuccess = false;
            // The exact type is compared, so a subclass of WebException is classed as
            // NormalException.
            if (ex.GetType() == typeof(System.Net.WebException))
            {
                System.Net.WebException webEx = (System.Net.WebException)ex;
                ret.ExceptionMessage = webEx.ToString();
                string sEx = webEx.Message;
                ret.WebErrorStatus = webEx.Status;

                if (ret.WebErrorStatus == WebExceptionStatus.NameResolutionFailure)
                {
                    ret.ErrorMode = FtpError.DomainError;
                }
                else
                {
                    // The status code is found by searching the exception message text, and 530 is
                    // checked before 550.
                    if (sEx.IndexOf("530") >= 0)
                    {
                        ret.ErrorMode = FtpError.LoginError;
                    }
                    else if (sEx.IndexOf("550") >= 0)
                    {
                        ret.ErrorMode = FtpError.DirectoryNotExist;
                    }
                    else
                    {
                        ret.ErrorMode = FtpError.WebException;
                    }
                }
            }
            else
            {
                ret.ExceptionMessage = ex.ToString();
                ret.ErrorMode = FtpError.NormalException;
            }

            if (ret.ErrorMode == FtpError.None)
            {

            }
            else
            {
                if (ret.ErrorMode == FtpError.WebException)
                {
                    if (ret.WebErrorStatus == System.Net.WebExceptionStatus.Timeout)
                    {
                        ret.Message = "시간제한으로 처리하지 못하였습니다. 서버에 응답이 없습니다.";
                    }
                    else
                    {
                        ret.Message = "네트워크 오류(" + ret.WebErrorStatus + ")가 발생하였습니다." + "\n" + ret.ExceptionMessage;
                    }
                }
                else if (ret.ErrorMode == FtpError.DomainError)
                {
                    ret.Message = "도메인을 찾을수 없습니다.";
                }
                else if (ret.ErrorMode == FtpError.LoginError)
                {
                    ret.Message = "서버 로그인에 오류가 발생하였습니다.";
                }
                else if (ret.ErrorMode == FtpError.DirectoryNotExist)
                {
                    ret.Message = "서버에 디렉토리가 존재하지 않습니다..";
                }
                else
                {
                    ret.Message = "일반 오류가 발생하였습니다." + "\n" + ret.ExceptionMessage;
                }
            }
            // The same object that was passed in is filled and returned. Callers ignore the return
            // value and rely on the changes made to it.
            return ret;
        }

        /// <summary>
        /// Ftp접속에 대해서 지정한 경로가 존재하는지를 체크함
        /// </summary>
        private FtpResult FtpPathCheck(string ftpAddress, string TargetPath,
            string ftpUserID, string ftpPassword, bool UsePassive, int TimeoutSec = 10)
        {
            FtpResult ret = new FtpResult();
            ret.isSuccess = false;
            ret.ErrorMode = FtpError.None;
            ret.ExceptionMessage = "";


            ftpAddress = ExtensionString.AddRight(ftpAddress, "/");
            if (TargetPath != "") TargetPath = ExtensionString.AddRight(ExtensionString.RemoveLeft(TargetPath, "/"), "/");
            string ftpPath = ExtensionString.RemoveRight(ftpAddress + TargetPath, "//");

            try
            {
                FtpWebRequest webRequest = (FtpWebRequest)WebRequest.Create(new Uri(ftpPath));
                webRequest.UseBinary = true;
                webRequest.Timeout = TimeoutSec * 1000;
                webRequest.UsePassive = UsePassive;
                webRequest.Credentials = new NetworkCredential(ftpUserID, ftpPassword);

                webRequest.Method = "NLST";
                WebResponse webResponse = webRequest.GetResponse();
                StreamReader str = new StreamReader(webResponse.GetResponseStream());
                if (str.BaseStream.CanRead)
                {
                    string sSSS = str.ReadLine();
                    if (sSSS != null) ret.isSuccess = true;
                }
                str.Close();
                webResponse.Close();
                // Success is set whenever the listing request itself succeeds, so an empty folder
                // still counts as existing.
                ret.isSuccess = true;
            }
            catch (System.Exception ex)
            {
                CheckFtpError(ex, ret);
            }
            return ret;
        }
        /// <summary>
        /// Ftp서버에 폴더를 만들어준다. TargetPath가 반드시 입력되어 있어야 한다.
        /// 계정에 대하여 상대 경로만 지원한다.
        /// </summary>
        /// <param name="ftpAddress">
        /// ftp 전체 경로를 주소()로삽입한다(ex:ftp://203.0.113.10:21/Root/Image)
        /// 포트번호를 생략하면 21을 기본포트로 삽입된다.
        /// </param>
        /// <param name="TargetPath">
        /// 실제 만들어지는 폴더
        /// </param>
        /// <param name="CheckDirExist">
        /// True : 폴더 만들기 전에 이미 존재하는 폴더가 있는지를 체크함
        /// False: 그냥 만든다(만약 존제하는 폴더라면 오류 리턴)
        /// </param>
        /// <param name="ftpUserID"></param>
        /// <param name="ftpPassword"></param>
        /// <param name="UsePassive"></param>
        /// <returns></returns>
        private FtpResult FtpCreateCheck(string ftpAddress, string TargetPath,
            string ftpUserID, string ftpPassword, bool UsePassive, int TimeoutSec = 15, bool CheckDirExist = true)
        {
            FtpResult ret = new FtpResult();
            ret.isSuccess = false;

            // When the path already exists, its check result is returned and no MKD is sent. This
            // lets creation continue past existing parent folders.
            if (CheckDirExist)
            {
                FtpResult chk = FtpPathCheck(ftpAddress, TargetPath, ftpUserID, ftpPassword, UsePassive, 10);
                if (chk.isSuccess)
                {
                    ret = chk;
                    return ret;
                }
            }

            ftpAddress = ExtensionString.AddRight(ftpAddress, "/");
            if (TargetPath != "") ftpAddress += ExtensionString.AddRight(ExtensionString.RemoveLeft(TargetPath, "/"), "/");
            try
            {
                FtpWebRequest webRequest = (FtpWebRequest)WebRequest.Create(ftpAddress);
                webRequest.KeepAlive = false;
                webRequest.UseBinary = false;
                webRequest.Timeout = TimeoutSec * 1000;
                webRequest.UsePassive = UsePassive;
                webRequest.Credentials = new NetworkCredential(ftpUserID, ftpPassword);   //서버에 대한 ID와 Password를 셋팅해준다.
                webRequest.Method = "MKD";

                WebResponse webResponse = webRequest.GetResponse();
                StreamReader str = new StreamReader(webResponse.GetResponseStream());
                str.Close();
                webResponse.Close();

                ret.isSuccess = true;
            }
            catch (System.Net.WebException ex)
            {
                FtpWebResponse webResponse = ex.Response as FtpWebResponse;
                string sDescription = webResponse != null ? webResponse.StatusDescription : "";
                CheckFtpError(ex, ret);
            }
            catch (System.Exception ex)
            {
                CheckFtpError(ex, ret);
            }
            return ret;
        }

        /// <summary>
        /// 윈도우 OS별의 네트워크 드라이버를 제거함
        /// </summary>
        public void ClearNetworkDrive()
        {
            string strCMDText = iasm.ComputerInfo.GetWindowSystemPath() + "net.exe" ;
            // Removes every mapped network connection without asking, not just those made by this
            // class.
            iasm.Process.ResultWaitProcess(strCMDText, "use /delete * /y", System.Diagnostics.ProcessWindowStyle.Hidden);
        }
        /// <summary>
        /// 공유된 자원을 MyComputer에 연결함(드라이브 문자없이 연결됨)
        /// </summary>
        public string ConnectToNetwork(string remoteUNC, string username, string password, bool promptUser = false)
        {
            return connectToNetworkCore(null, remoteUNC, username, password, promptUser);
        }
        /// <summary>
        /// 나의 컴퓨터에 공유자원을 연결한다(연결된 드라이브가 표시됨)
        /// 동일한 문자의 드라이브가 존재하면 오류가 발생한다
        /// </summary>
        public string MakeNetworkDrive(string Drive, string remoteUNC, string username, string password, bool promptUser, bool ReDrivewhenAlredy = false)
        {
            return connectToNetworkCore(Drive, remoteUNC, username, password, promptUser, ReDrivewhenAlredy);
        }
        /// <summary>
        /// 나의 컴퓨터에 공유자원을 연결한다
        /// </summary>
        private string connectToNetworkCore(string Drive, string remoteUNC, string username, string password, bool promptUser, bool ReDrivewhenAlredy = false)
        {
            if (iasm.ComputerInfo.isWin8())
            {
                try
                {
                    NetworkDrive ndrive = new NetworkDrive();
                    ndrive.LocalDrive = Drive;
                    ndrive.Force = true;
                    ndrive.Persistent = false;
                    ndrive.SaveCredentials = true;
                    ndrive.ShareName = remoteUNC;
                    ndrive.MapDrive(System.Windows.Forms.SystemInformation.ComputerName + "\\" + username, password);
                    return "Success";
                }
                catch (System.Exception ex)
                {
                    return ex.Message;
                }
            }
            else
            {
                int run = 0;
                int result = 0;
                while (true)
                {
                    // The resource is rebuilt on every pass so the retry after a disconnect starts
                    // from the same values.
                    NETRESOURCE resource = new NETRESOURCE();
                    resource.dwDisplayType = 3;
                    resource.dwScope = 3;
                    resource.dwType = 1;
                    resource.dwUsage = 1;
                    resource.lpRemoteName = remoteUNC;

                    if (Drive != null && Drive != "")
                    {
                        resource.lpLocalName = Drive;
                    }

                    resource.lpProvider = null;

                    int capacity = 64;
                    uint resultFlags = 0;
                    System.Text.StringBuilder systemName = new System.Text.StringBuilder(capacity);
                    result = 0;
                    // When prompting, no credentials are passed and the user enters them.
                    if (promptUser)
                    {
                        //CONNECT_INTERACTIVE | CONNECT_PROMPT
                        result = API.WNetUseConnection(IntPtr.Zero, ref resource, "", "", 24u, systemName, ref capacity, out resultFlags);
                    }
                    else
                    {
                        //CONNECT_CMD_SAVECRED | CONNECT_REDIRECT | CONNECT_UPDATE_PROFILE
                        result = API.WNetUseConnection(IntPtr.Zero, ref resource, password, username, 4225u, systemName, ref capacity, out resultFlags);
                    }

                    if (result == 0) return "Success";
                    //이미 연결된 경우 한번만 해제 후 다시 연결한다
                    if (result != 85) break;
                    if (run != 0) break;
                    run++;
                    DisconnectNetworkDrive(Drive);
                }
                // Returns "Success" or the text that ApiConstants gives for the error code.
                return ApiConstants.getErrorForNumber(result);
            }
        }

        /// <summary>
        /// 나의 컴퓨터에 연결된 공유자원을 해제한다
        /// </summary>
        public string DisconnectNetwork(string remoteUNC)
        {
            int result = API.WNetCancelConnection2(remoteUNC, 1, false);
            if (result == 0) return "Success";
            return ApiConstants.getErrorForNumber(result);
        }

        /// <summary>
        /// 나의 컴퓨터에 연결된 공유자원을 해제한다(드라이브가 제거된다)
        /// </summary>
        public string DisconnectNetworkDrive(string DriveLetter)
        {
            // The only difference from DisconnectNetwork is the last argument passed to the same
            // API call.
            int result = API.WNetCancelConnection2(DriveLetter, 1, true);
            if (result == 0) return "Success";
            return ApiConstants.getErrorForNumber(result);
        }
        /// <summary>
       /// 네트워크에 연결 가능한 상태인지 체크합니다
       /// </summary>
       public static bool CheckInternet(string CheckURL)
       {
           // GetIsNetworkAvailable reports only whether some network interface is up. No request
           // is made to any host.
           return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable ();
       }
        
       /// <summary>
       /// FTP로 파일을 업로드한다
       /// </summary>
       /// <param name="cFrm">폼을 넘겨줌</param>
       /// <param name="Title">업/다운로드 창 제목</param>
       /// <param name="Desc">업/다운로드 창의 설명</param>
       /// <param name="m_ServerAddr">FTP서버 주소</param>
       /// <param name="m_Port">FTP서버 포트</param>
       /// <param name="m_RootDir">FTP서버의 루트 주소</param>
       /// <param name="m_UserID">FTP서버 사용자ID</param>
       /// <param name="m_PWD">FTP서버 사용자PWD</param>
       /// <param name="m_RemotePath">서버에 저장될 경로(m_RootDir + m_RemotePath) /포함</param>
       /// <param name="m_RemoteFile">서버에 저장될 파일명</param>
       /// <param name="m_LocalPath">로컬 파일 경로</param>
       /// <param name="m_LocalFile">로컬 파일 명</param>
       /// <param name="m_Passive">PASSIVE 모드 설정 여부</param>
       /// <param name="m_FileTitle">Dialog제목(공서이름)</param>
       /// <param name="m_ShowMessageBox">대화상자 자동종료 후 메시지박스</param>
       /// <param name="showListTwoOverFile">업로드/다운로드 창 팝업여부</param>
       /// <param name="m_SWFlag">업/다운로드 대화상자</param> 
       public HttpFtpResult PutFtpFile(Form cFrm, string Title, string Desc, string m_ServerAddr, int m_Port, string m_RootDir,
            string m_UserID, string m_PWD, string m_RemotePath, string m_RemoteFile,
            string m_LocalPath, string m_LocalFile, bool m_Passive, string m_FileTitle,
            bool m_ShowMessageBox = true, bool showListTwoOverFile = true, FrmShowDialogFlag m_SWFlag = FrmShowDialogFlag.Show, 
            FileProgress ProgressFnc = null, object ProgressFncData = null)
        {
            FtpUploadInfo info = new FtpUploadInfo(m_ServerAddr, m_Port, m_RootDir, 
                m_UserID, m_PWD, m_RemotePath, m_RemoteFile, m_LocalPath, m_LocalFile, 
                m_Passive, m_FileTitle);
            return FtpFileCore(cFrm, Title, Desc, new FtpUploadInfo[] {info },
                               m_ShowMessageBox, showListTwoOverFile, m_SWFlag, true, ProgressFnc, ProgressFncData);
        }
        /// <summary>
        /// FTP로 파일을 업로드한다
        /// </summary>
        public HttpFtpResult PutFtpFile(string m_ServerAddr, int m_Port, string m_RootDir,
             string m_UserID, string m_PWD, bool m_Passive, string m_ServerFiles,
             string m_LocalFiles, FileProgress ProgressFnc = null, object ProgressFncData = null, bool ShowDialog = false)
        {
            return PutFtpFile(m_ServerAddr, m_Port, m_RootDir, m_UserID, m_PWD, m_Passive, new string[] { m_ServerFiles}, new string[] { m_LocalFiles }, ProgressFnc, ProgressFncData, ShowDialog);
        }
        /// <summary>
        /// FTP로 파일을 업로드한다.(경로에 포함된 여러개의 파일)
        /// m_ShowMessageBox=false
        /// showListTwoOverFile=false 로 간주하여 다이얼로그 없이 무조건 강제로 업로드한다
        /// m_SWFlag = FrmShowDialogFlag.NoDialog;
        /// </summary>
        public HttpFtpResult PutFtpFile(string m_ServerAddr, int m_Port, string m_RootDir,
             string m_UserID, string m_PWD, bool m_Passive, string[] m_ServerFiles,
             string[] m_LocalFiles, FileProgress ProgressFnc = null, object ProgressFncData = null, bool ShowDialog=false)
        {

            FtpUploadInfo[] fInfo = new FtpUploadInfo[m_ServerFiles.Length];
            for (int i = 0; i < m_ServerFiles.Length; i++)
            {
                // Each full server and local path is split into folder and file name. Both arrays
                // must have the same length, paired by index.
                string sPath = iasm.File.GetFilePath(m_ServerFiles[i]);
                string sFile = iasm.File.GetFileName(m_ServerFiles[i]);
                string lPath = iasm.File.GetFilePath(m_LocalFiles[i]);
                string lFile = iasm.File.GetFileName(m_LocalFiles[i]);

                fInfo[i] = new FtpUploadInfo(m_ServerAddr, m_Port, m_RootDir, m_UserID, m_PWD, sPath, sFile, lPath, lFile, m_Passive, "");
            }
            FrmShowDialogFlag erFlg = FrmShowDialogFlag.NoDialog;
            if (ShowDialog) erFlg = FrmShowDialogFlag.Show;
            // This overload never shows a message box or a file list, and only shows a dialog when
            // asked.
            return FtpFileCore(null, "", "", fInfo, false, false, erFlg, true, ProgressFnc, ProgressFncData);
        }

        /// <summary>
        /// FtpUploadInfo를 이용해서 Ftp처리시 간단하게 처리한다
        /// </summary>
        /// <param name="cFrm"></param>
        /// <param name="Title"></param>
        /// <param name="Desc"></param>
        /// <param name="info"></param>
        /// <param name="m_ShowMessageBox"></param>
        /// <param name="showListTwoOverFile"></param>
        /// <param name="m_SWFlag"></param>
        /// <param name="ProgressFnc"></param>
        /// <param name="ProgressFncData"></param>
        /// <returns></returns>
        public HttpFtpResult PutFtpFile(Form cFrm, string Title, string Desc, FtpUploadInfo info,
                    bool m_ShowMessageBox = true, bool showListTwoOverFile = true, FrmShowDialogFlag m_SWFlag = FrmShowDialogFlag.Show,
                    FileProgress ProgressFnc = null, object ProgressFncData = null)
        {
            return FtpFileCore(cFrm, Title, Desc, new FtpUploadInfo[] { info } , m_ShowMessageBox, showListTwoOverFile, m_SWFlag, true, ProgressFnc, ProgressFncData);
        }
        /// <summary>
        /// FtpUploadInfo를 이용해서 Ftp처리시 간단하게 처리한다
        /// </summary>
        public HttpFtpResult GetFtpFile(Form cFrm, string Title, string Desc, FtpUploadInfo info,
        bool m_ShowMessageBox = true, bool showListTwoOverFile = true, FrmShowDialogFlag m_SWFlag = FrmShowDialogFlag.Show,
        FileProgress ProgressFnc = null, object ProgressFncData = null)
        {
            return FtpFileCore(cFrm, Title, Desc, new FtpUploadInfo[] { info }, m_ShowMessageBox, showListTwoOverFile, m_SWFlag, false, ProgressFnc, ProgressFncData);
        }
        /// <summary>
        /// FTP로 파일을 다운로드
        /// </summary>
        public HttpFtpResult GetFtpFile(string m_ServerAddr, int m_Port, string m_RootDir,
            string m_UserID, string m_PWD, bool m_Passive, string m_ServerFiles,
            string m_LocalFiles, FileProgress ProgressFnc = null, object ProgressFncData = null, bool ShowDialog=false)
        {
            return this.GetFtpFile(m_ServerAddr, m_Port, m_RootDir, m_UserID, m_PWD, m_Passive, new string[] { m_ServerFiles }, new string[] { m_LocalFiles }, ProgressFnc, ProgressFncData, ShowDialog);
        }
        /// <summary>
        /// FTP로 파일을 다운로드(경로에 포함된 다수의 파일)
        /// m_ShowMessageBox=false
        /// showListTwoOverFile=false 로 간주하여 다이얼로그 없이 무조건 강제로 다운로드한다
        /// m_SWFlag = FrmShowDialogFlag.NoDialog;
        /// </summary>
        public HttpFtpResult GetFtpFile(string m_ServerAddr, int m_Port, string m_RootDir,
                string m_UserID, string m_PWD, bool m_Passive, string[] m_ServerFiles,
                string[] m_LocalFiles, FileProgress ProgressFnc=null, object ProgressFncData=null, bool ShowDialog = false)
        {
            FtpUploadInfo[] fInfo = new FtpUploadInfo[m_ServerFiles.Length];
            for (int i = 0; i < m_ServerFiles.Length; i++)
            {
                string sPath = iasm.File.GetFilePath(m_ServerFiles[i]);
                string sFile = iasm.File.GetFileName(m_ServerFiles[i]);
                string lPath = iasm.File.GetFilePath(m_LocalFiles[i]);
                string lFile = iasm.File.GetFileName(m_LocalFiles[i]);

                fInfo[i] = new FtpUploadInfo(m_ServerAddr, m_Port, m_RootDir, m_UserID, m_PWD, sPath, sFile, lPath, lFile, m_Passive, "");
            }
            FrmShowDialogFlag erFlg = FrmShowDialogFlag.NoDialog;
            if (ShowDialog) erFlg = FrmShowDialogFlag.Show;

            return FtpFileCore(null, "", "", fInfo, false, false, erFlg, false, ProgressFnc, ProgressFncData);
        }

        /// <summary>
        /// FTP로 파일을 업로드 및 다운로드한다
        /// </summary>
        /// <param name="cFrm">폼을 넘겨줌</param>
        /// <param name="Title">업/다운로드 창 제목</param>
        /// <param name="Desc">업/다운로드 창의 설명</param>
        /// <param name="m_FileList">업/다운로드 리스트</param>
        /// <param name="m_ShowMessageBox">대화상자 자동종료 후 메시지박스</param>
        /// <param name="showListTwoOverFile">업로드/다운로드 창 팝업여부</param>
        /// <param name="m_SWFlag">업/다운로드 대화상자</param>
        /// <param name="isUpload">업로드 : true, 다운로드 : false</param>
        private HttpFtpResult FtpFileCore(Form cFrm, string Title, string Desc, FtpUploadInfo[] m_FileList,
            bool m_ShowMessageBox = true, bool showListTwoOverFile = true, FrmShowDialogFlag m_SWFlag = FrmShowDialogFlag.Show, 
            bool isUpload = true, FileProgress ProgressFnc = null, object ProgressFncData = null)
        {
            HttpFtpResult ret = new HttpFtpResult(isUpload ? WebUpDownType.Upload : WebUpDownType.Download, WebProtocol.Ftp);
            if (Title == "")
            {
                if (isUpload)
                {
                    Title = "FTP File Upload";
                }
                else
                {
                    Title = "FTP File Download";
                }
            }
            // NoDialog runs the transfers inline on the calling thread. Any other flag hands the
            // list to a modal form and returns that form's result.
            if (m_SWFlag == FrmShowDialogFlag.NoDialog)
            {
                for (int i = 0; i < m_FileList.Length; i++)
                {
                    FtpUploadInfo aFtpV = m_FileList[i];
                    aFtpV.StartTime = System.DateTime.Now;

                    string svrAddr = "ftp://" + aFtpV.ServerAddr + ":" + aFtpV.Port.ToString() + "/";
                    // A default port of 21 is dropped here, as in MakeFtpServerAddress.
                    svrAddr = ExtensionString.AddRight(ExtensionString.RemoveRight(svrAddr, ":21/"), "/");
                    string rtPath = ExtensionString.RemoveRight(ExtensionString.RemoveLeft(aFtpV.RootDir, "/"), "/") + "/" + ExtensionString.AddRight(ExtensionString.RemoveLeft(aFtpV.RemotePath, "/"), "/");

                    // Leading slashes are removed after root and remote path are joined. For
                    // example, root "" and remote "/sub" give "/sub/", which becomes "sub/".
                    rtPath = ExtensionString.RemoveLeft(ExtensionString.RemoveLeft(rtPath, "//"), "/");
                    Uri ftpV = new Uri(svrAddr + rtPath + aFtpV.RemoteFile);
                    FtpState download = new FtpState();
                    download.Index = i;
                    download.TAG = aFtpV;

                    FtpWebRequest reqFTP = (FtpWebRequest)WebRequest.Create(ftpV);
                    if (isUpload)
                    {
                        reqFTP.Method = "STOR";
                    }
                    else
                    {
                        reqFTP.Method = "RETR";
                    }
                    reqFTP.Credentials = new NetworkCredential(aFtpV.UserID, aFtpV.PWD);
                    reqFTP.UsePassive = aFtpV.PASSIVE;
                    download.Request = reqFTP;
                    // The local path is joined with a backslash, so LocalPath may be given with or
                    // without one.
                    download.LocalFile = ExtensionString.AddRight(aFtpV.LocalPath, "\\") + aFtpV.LocalFile;

                    // A download writes through File.Create, which truncates any existing local
                    // file. The first failure returns at once and later files are not attempted.
                    if (!isUpload)
                    {
                        try
                        {
                            using (FtpWebResponse dResponse = (FtpWebResponse)download.Request.GetResponse())
                            using (Stream dStream = dResponse.GetResponseStream())
                            using (FileStream dFs = System.IO.File.Create(download.LocalFile))
                            {
                                byte[] dBuffer = new byte[2048];
                                int dRead;
                                while ((dRead = dStream.Read(dBuffer, 0, dBuffer.Length)) != 0)
                                {
                                    dFs.Write(dBuffer, 0, dRead);
                                }
                                download.StatusDescription = dResponse.StatusDescription;
                            }
                            download.OperationComplete.Set();
                        }
                        catch (System.Exception ex)
                        {
                            ret.SetError(HF_Error.ResponseCallBack_Error, ex.ToString());
                            download.OperationException = ex;
                            download.OperationComplete.Set();
                            return ret;
                        }
                        // isSuccess is true at the end only because any failure has already
                        // returned, so true means every file so far succeeded.
                        ret.isSuccess = true;
                        continue;
                    }

                    Stream requestStream = null;
                    FileStream fs = null;
                    try
                    {
                        requestStream = download.Request.GetRequestStream();
                        byte[] buffer = new byte[2048];
                        int totalRead = 0;
                        int bytesRead;
                        long fLen = 0;
                        fs = System.IO.File.OpenRead(download.LocalFile);
                        fLen = fs.Length;
                        // The loop ends with one zero-length write after the last read, which
                        // sends nothing extra.
                        do
                        {
                            bytesRead = fs.Read(buffer, 0, 2048);
                            requestStream.Write(buffer, 0, bytesRead);
                            totalRead += bytesRead;
                        } while (bytesRead != 0);

                        // The request stream must be closed before GetResponse for STOR. The
                        // server's final status is only read after the upload data is complete.
                        if (fs != null)
                        {
                            try
                            {
                                fs.Close();
                            }
                            catch
                            {
                            }
                            try
                            {
                                fs.Dispose();
                                fs = null;
                            }
                            catch
                            {
                            }
                        }
                        if (requestStream != null)
                        {
                            try
                            {
                                requestStream.Close();
                                requestStream = null;
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        if (fs != null)
                        {
                            try
                            {
                                fs.Close();
                            }
                            catch
                            {
                            }
                            try
                            {
                                fs.Dispose();
                                fs = null;
                            }
                            catch
                            {
                            }
                        }
                        if (requestStream != null)
                        {
                            try
                            {
                                requestStream.Close();
                                requestStream = null;
                            }
                            catch
                            {
                            }
                        }

                        ret.SetError(HF_Error.RequestStreamCallBack_Error, ex.ToString());
                        download.OperationException = ex;
                        download.OperationComplete.Set();
                        return ret;
                    }

                    FtpWebResponse response = null;
                    try
                    {
                        // GetResponse finishes the STOR command. Its status description is kept
                        // for the caller.
                        response = (FtpWebResponse)download.Request.GetResponse();
                        response.Close();
                        download.StatusDescription = response.StatusDescription;
                        download.OperationComplete.Set();
                    }
                    catch (System.Exception ex)
                    {
                        if (response != null)
                        {
                            try
                            {
                                response.Close();
                                response = null;
                            }
                            catch
                            {
                            }
                        }
                        ret.SetError(HF_Error.ResponseCallBack_Error, ex.ToString());
                        download.OperationException = ex;
                        download.OperationComplete.Set();
                        return ret;
                    }

                    ret.isSuccess = true;
                }
            }
            else
            {
                sydetro.Win.Forms.FrmFtpUpload frmftp = new sydetro.Win.Forms.FrmFtpUpload(Title, Desc, m_FileList, m_ShowMessageBox, showListTwoOverFile, m_SWFlag, isUpload, ProgressFnc, ProgressFncData);
                if (cFrm != null)
                {
                    frmftp.ShowDialog(cFrm);
                }
                else
                {
                    frmftp.ShowDialog();
                }
                ret = frmftp.Success;
            }
            return ret;
        }


        /// <summary>
        /// URI에서 %형태의 값으로 스트링을 인코딩한다
        /// </summary>
        public string UrlEncode(string ret)
        {
           // EscapeDataString also escapes reserved characters, and spaces become %20, e.g. "a
           // b&c" gives "a%20b%26c".
           return System.Uri.EscapeDataString(ret);
        }
        /// <summary>
        /// URI에서 %형태의 값을 스트링으로 디코딩한다
        /// </summary>
        public string UrlDecode(string ret)
        {
            return System.Uri.UnescapeDataString(ret);
        }
        /// <summary>
        /// 문자열을 HTML 형태로 인코딩한다
        /// </summary>
        public string HtmlEncode(string value)
        {
            return System.Net.WebUtility.HtmlEncode(value);
        }
        /// <summary>
        /// HTML 형태로 인코딩된 문자열을 디코딩한다
        /// </summary>
        public string HtmlDecode(string value)
        {
            return System.Net.WebUtility.HtmlDecode(value);
        }
        /// <summary>
        /// 지정된 URI 문자열을 .NET Framework 애플리케이션에서 이스케이프된 값으로 변환합니다. 
        /// </summary>
        public string UrlPathEncode(string ret)
        {
            // EscapeUriString leaves reserved characters such as '/', '?' and '&' untouched, so it
            // suits whole addresses rather than single values.
            return System.Uri.EscapeUriString(ret);
        }
        /// <summary>
        /// www.example.com 또는 example.com 
        /// 등과 같이 도메인 호스트명을 입력하면 IP주소 배열을 돌려준다
        /// </summary>
        public System.Net.IPAddress[] GetIPAddress(string domainhost)
        {
            // An IP literal comes back as itself. An unknown host throws SocketException.
            System.Net.IPAddress[] adrList = System.Net.Dns.GetHostAddresses(domainhost);
            return adrList;
        }
        /// <summary>
        /// 외부 IP를 바로 획득할수 있다.
        /// </summary>
        public string GetMyExternIP()
        {
            string ret = "";
            for (int i = 0; i < sydetro.Type.Var.ExternIPAddress.Length; i++)
            {
                string tl = sydetro.Type.Var.ExternIPAddress[i];
                string AutoIP = GetHttpText(tl, null, "", "", true, 10, "", false, false, ForcedThread.AutoSelect);
                // Services are tried in the order of Var.ExternIPAddress. The first reply with
                // four dot-separated parts wins, and "" means none answered usefully.
                if (AutoIP != "" && ExtensionString.Split(AutoIP, ".").Length == 4)
                {
                    ret = AutoIP;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// baseurl(http://www.example.com/board/view.php?id=sample&page=1)
        /// turl("/board2/view.php?id=sample&page=1");
        /// </summary>
        public string CombineURL(string baseurl, string turl)
        {
            string ret = "";
            Uri eURL = null;
            if (Uri.TryCreate(new Uri(baseurl), turl, out eURL))
            {
                ret = eURL.ToString();
            }
            return ret;
        }
        /// <summary>
        /// 웹에서 이용할 수 없는 문자들을 _로 변경한다.
        /// </summary>
        /// <param name="includeSpace">공백을 언더바로 대체할것인지여부</param>
        public string MakeNameToWeb(string source, bool includeSpace = true)
        {
            // "&nbsp;" must be replaced before '&' and ';' are, or it would turn into "_nbsp_".
            string ret = source.Replace("&nbsp;", " ");
            // Collapsing runs of underscores happens once, before spaces are replaced. For
            // example, "____" becomes "_", but "a - b" still ends as "a___b" after the space step.
            ret = ret.Replace("\r", "")
                    .Replace("\n", "")
                    .Replace("\t", "")
                    .Replace("%", "")
                    .Replace("*", "")
                    .Replace("?", "")
                    .Replace("#", "")
                    .Replace("/", "")
                    .Replace("^", "")
                    .Replace("{", "")
                    .Replace("}", "_")
                    .Replace("[", "")
                    .Replace("]", "_")
                    .Replace("<", "")
                    .Replace(">", "")
                    .Replace("(", "")
                    .Replace(")", "")
                    .Replace("-", "_")
                    .Replace("–", "_")
                    .Replace(",", "_")
                    .Replace(".", "_")
                    .Replace(":", "_")
                    .Replace(";", "_")
                    .Replace("\"", "")
                    .Replace("'", "")
                    .Replace("+", "")
                    .Replace("=", "")
                    .Replace("|", "")
                    .Replace("\\", "")
                    .Replace("`", "")
                    .Replace("~", "")
                    .Replace("&", "_")
                    .Replace("___", "_")
                    .Replace("__", "_");
            if (includeSpace) ret = ret.Replace(" ", "_");
            // The result is cut to 254 characters before trimming.
            if (ret.Length > 254) ret = ExtensionString.Left(ret, 254);
            return ExtensionString.ToTrim(ret);
        }
        /// <summary>
        /// Uri에 대하여 CooKieContainer를 생성하여 리턴한다
        /// </summary>
        public CookieContainer GetUriCookieContainer(Uri uri, string Path, string Domain="")
        {
            string urlStr = uri.ToString();
            if (Domain == "") Domain = uri.Host;

            CookieContainer cookieContainer = null;
            // The first call uses a 128 KB buffer. If it fails, datasize holds the size the API
            // asked for and the call is repeated once with a buffer of that size.
            int datasize = 131072;
            StringBuilder cookieData = new StringBuilder(datasize);

            //INTERNET_COOKIE_HTTPONLY
            if (!API.InternetGetCookieEx(urlStr, null, cookieData,
                                         ref datasize, 8192, IntPtr.Zero))
            {
                if (datasize < 0)
                    return null;
                // Allocate stringbuilder large enough to hold the cookie
                cookieData = new StringBuilder(datasize);
                if (!API.InternetGetCookieEx(
                           uri.ToString(),
                           null, cookieData,
                           ref datasize,
                           8192,
                           IntPtr.Zero))
                    return null;
            }

            // The result is null when no cookies exist for the address. Otherwise each
            // ';'-separated "name=value" pair is added under the given path and domain.
            if (cookieData.Length > 0)
            {
                cookieContainer = new CookieContainer();
                string[] row = cookieData.ToString().Split(new char[] { ';' });
                foreach (string var in row)
                {
                    string name = var.Split(new char[] { '=' })[0];
                    // The value is everything after the first '=', so a value that contains '='
                    // stays whole.
                    string value = var.Substring(name.Length + 1);
                    try
                    {
                        cookieContainer.Add(new Cookie(name.Trim(), value.Trim(), Path, Domain));
                    }
                    catch (Exception)
                    {
                        // Cookie failed to be parsed.  Not really important.
                    }
                }
            }
            return cookieContainer;
        }
        /// <summary>
        /// 해당 ID가 자동등록 ID에 속하는지를 체크한다
        /// </summary>
        public bool isAutoHomeID(string sID)
        {
            bool ret = false;
            string tcID = ExtensionString.ToTrimLower(sID);
            string tcIDRight1 = ExtensionString.RemoveRight(sID, 1);
            string tcIDRight2 = ExtensionString.RemoveRight(sID, 2);
            string tcIDRight3 = ExtensionString.RemoveRight(sID, 3);
            string sTrans = "";
            // Because order decides, "xiphone" matches "phone" before "iphone" is reached.
            for (int i = 0; i < AutoHomeID.Length; i++)
            {
                if (ExtensionString.Right(AutoHomeID[i], 3) == "###")
                {
                    sTrans = ExtensionString.ToTrimLower(ExtensionString.RemoveRight(ExtensionString.RemoveRight(ExtensionString.RemoveRight(AutoHomeID[i], "#"), "#"), "#"));
                    if (ExtensionString.ToTrimLower(ExtensionString.Right(tcIDRight3, sTrans.Length)) == sTrans)
                    {
                        ret = true;
                        break;
                    }
                }
                else if (ExtensionString.Right(AutoHomeID[i], 2) == "##")
                {
                    sTrans = ExtensionString.ToTrimLower(ExtensionString.RemoveRight(ExtensionString.RemoveRight(AutoHomeID[i], "#"), "#"));
                    if (ExtensionString.ToTrimLower(ExtensionString.Right(tcIDRight2, sTrans.Length)) == sTrans)
                    {
                        ret = true;
                        break;
                    }
                }
                else if (ExtensionString.Right(AutoHomeID[i], 1) == "#")
                {
                    sTrans = ExtensionString.ToTrimLower(ExtensionString.RemoveRight(AutoHomeID[i], "#"));
                    if (ExtensionString.ToTrimLower(ExtensionString.Right(tcIDRight1, sTrans.Length)) == sTrans)
                    {
                        ret = true;
                        break;
                    }
                }
                else
                {
                    // The plain-word check uses the lowercased ID, so "AbcPhone" matches "phone".
                    if (ExtensionString.Right(tcID, AutoHomeID[i].Length) == AutoHomeID[i])
                    {
                        ret = true;
                        break;
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// ID규칙에 맞을 경우 실제 앞에 붙어있는 ID를 획득한다.
        /// </summary>
        public string GetAutoHomeSourceID(string sID)
        {
            string ret = sID;
            string tcID = ExtensionString.ToTrimLower(sID);
            string tcIDRight1 = ExtensionString.RemoveRight(sID, 1);
            string tcIDRight2 = ExtensionString.RemoveRight(sID, 2);
            string tcIDRight3 = ExtensionString.RemoveRight(sID, 3);
            string sTarget = "";
            for (int i = 0; i < AutoHomeID.Length; i++)
            {
                if (ExtensionString.Right(AutoHomeID[i], 3) == "###")
                {
                    sTarget = ExtensionString.ToTrimLower(ExtensionString.RemoveRight(ExtensionString.RemoveRight(ExtensionString.RemoveRight(AutoHomeID[i], "#"), "#"), "#"));
                    if (ExtensionString.ToTrimLower(ExtensionString.Right(tcIDRight3, sTarget.Length)) == sTarget)
                    {
                        ret = ExtensionString.RemoveRight(tcIDRight3, sTarget);
                        break;
                    }
                }
                else if (ExtensionString.Right(AutoHomeID[i], 2) == "##")
                {
                    sTarget = ExtensionString.ToTrimLower(ExtensionString.RemoveRight(ExtensionString.RemoveRight(AutoHomeID[i], "#"), "#"));
                    if (ExtensionString.ToTrimLower(ExtensionString.Right(tcIDRight2, sTarget.Length)) == sTarget)
                    {
                        ret = ExtensionString.RemoveRight(tcIDRight2, sTarget);
                        break;
                    }
                }
                else if (ExtensionString.Right(AutoHomeID[i], 1) == "#")
                {
                    sTarget = ExtensionString.ToTrimLower(ExtensionString.RemoveRight(AutoHomeID[i], "#"));
                    if (ExtensionString.ToTrimLower(ExtensionString.Right(tcIDRight1, sTarget.Length)) == sTarget)
                    {
                        ret = ExtensionString.RemoveRight(tcIDRight1, sTarget);
                        break;
                    }
                }
                else
                {
                    if (ExtensionString.Right(tcID, AutoHomeID[i].Length) == AutoHomeID[i])
                    {
                        // The plain-word branch returns the lowercased remainder, e.g. "AbcPhone"
                        // gives "abc". With no match the original ID is returned unchanged.
                        ret = ExtensionString.RemoveRight(tcID, AutoHomeID[i]);
                        break;
                    }
                }
            }
            return ret;
        }
        
        /// <summary>
        /// 지정된 URL이 서버 URL인지 체크한다
        /// </summary>
        public bool ServerAvailable(string strServer)
        {
            try
            {
            	HttpWebRequest wreq = (HttpWebRequest)WebRequest.Create(strServer);
            	HttpWebResponse wresp = (HttpWebResponse)wreq.GetResponse();
            	
            	// Only a 200 response counts. A WebException, including error statuses thrown by
            	// GetResponse, gives false, while other exceptions such as a bad address
            	// propagate.
            	if (HttpStatusCode.OK == wresp.StatusCode)
            	{
            	    wresp.Close();
                	return true;
            	}
            	wresp.Close();
            	return false;
            }
            catch(WebException)
            {
                return false;
            }
        }

        /// <summary>
        /// 로컬 파일을 서버측으로 파일 및 파라미터를 발송한다(단수)
        /// </summary>
        public HttpFtpResult PutHttpFile(string url, string file, FileProgress ProgressFnc=null, object ProgressFncData=null, bool ShowDialog=false)
        {
            return PutHttpFile(url, new string[] { file }, ProgressFnc,ProgressFncData,ShowDialog);
        }
        /// <summary>
        /// 로컬 파일을 서버측으로 파일 및 파라미터를 발송한다(다수)
        /// </summary>
        public HttpFtpResult PutHttpFile(string url, string[] file, FileProgress ProgressFnc=null, object ProgressFncData=null, bool ShowDialog=false)
        {
            string[] paramName = new string[file.Length];
            string[] contentType = new string[file.Length];
            for (int i = 0; i < file.Length; i++)
            {
                paramName[i] = "file";
                contentType[i] = "application/octet-stream";
            }
            // Every file is sent under the field name "file" as application/octet-stream, with no
            // extra fields or headers.
            return PutHttpFile(url, file, paramName, contentType,null,null,ProgressFnc,ProgressFncData,ShowDialog);
        }
        /// <summary>
        /// 로컬 파일을 서버측으로 파일 및 파라미터를 발송한다
        /// </summary>
        /// <param name="url">
        /// 서버주소
        /// </param>
        /// <param name="file">
        /// 보낼 파일 목록
        /// </param>
        /// <param name="paramName">
        /// 보여질 파일의 파라미터 값(EX: &lt;input type="file" name="web_search_window" /&gt;) 일때 web_search_window에 해당하는 값들
        /// </param>
        /// <param name="contentType">
        /// PDF, MIME, OCTET, JPG, GIF, PNG, HTML, XML, ZIP, TEXT
        /// 각각의 파일에 design MIME 타입을 준다
        /// </param>
        /// <param name="nvc">
        /// 일반 파라미터 처리
        /// 파라미터가 이름은 필드명, 값은 필드값이다
        /// </param>
        /// <param name="headerItems">
        /// 파라미터가 이름은 헤더명, 값은 필드값이다
        /// ex:
        /// NameValueCollection headerItems = new System.Collections.Specialized.NameValueCollection();
        /// // add custom request headers
        /// webRequest.Headers.Add("X-My-Header-Name", "My Request Value");
        /// webRequest.Headers.Add("X-My-Header-Name2", "My Request Value 2");
        /// webRequest.Headers.Add("X-My-Header-Name3", "My Request Value 3");
        /// </param>
        public HttpFtpResult PutHttpFile(string url, string[] file, string[] paramName, string[] contentType, 
            NameValueCollection nvc, NameValueCollection headerItems, FileProgress ProgressFnc = null, object ProgressFncData = null, 
            bool ShowDialog = false)
        {
            string boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
            HttpFtpResult ret = new HttpFtpResult(WebUpDownType.Upload, WebProtocol.Http);
            ret.ErrorMessage = "";
            ret.isSuccess = true;

            DateTime TransStartTime = System.DateTime.Now;
            HttpWebRequest wr = null;

            try
            {
                wr = (HttpWebRequest)WebRequest.Create(url);
            }
            catch
            {
                ret.SetError(HF_Error.UrlNotCorrect, url);
                return ret;
            }
            // 1,000,000,000 ms is about 11.6 days. It applies to the synchronous GetResponse in
            // the callback, not to BeginGetRequestStream.
            wr.Timeout = 1000000000;
            wr.ContentType = "multipart/form-data; boundary=" + boundary;
            wr.Method = "POST";
            wr.AllowWriteStreamBuffering = false;
            wr.KeepAlive = true;
            wr.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.0; SLCC1)";
            wr.SendChunked = false;
            if (headerItems != null && headerItems.Count > 0)
            {
                // add user-defined headers
                foreach (string key in headerItems.Keys)
                {
                    // Referer is a restricted header that Headers.Add rejects, so it goes through
                    // the property. Other restricted headers such as User-Agent or Content-Type
                    // would throw here.
                    if (key == "Referer")//Referer는 속성으로 지정한다
                    {
                        wr.Referer = headerItems[key];
                    }
                    else
                    {
                        wr.Headers.Add(key, headerItems[key]);
                    }
                }
            }

            byte[] boundarybytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");
            byte[] trailerbytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");

            string headerTemplate = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n";
            // Each form field starts with its own CRLF and boundary. The boundary written after
            // the fields then opens the first file part.
            string formitem = "\r\n--" + boundary + "\r\nContent-Disposition: form-data; name=\"{0}\";\r\n\r\n{1}";


            MemoryStream headerData = new MemoryStream();

            long TotalFileSize = 0;
            long contentLength = 0;
            for (int i = 0; i < file.Length; i++)
            {
                if (!iasm.File.FileExist(file[i]))
                {
                    ret.SetError(HF_Error.FileNotExist, "없는 파일명은 " + file[i] + "입니다" );
                    return ret;
                }
                long aFileSize = iasm.File.GetFileSize(file[i]);

                string header = string.Format(headerTemplate, paramName[i], System.IO.Path.GetFileName(file[i]), contentType[i]);
                byte[] headerbytes = System.Text.Encoding.UTF8.GetBytes(header);

                contentLength += headerbytes.Length;
                contentLength += aFileSize;
                // The last file is followed by the trailer, which is two bytes longer than a
                // boundary because of its closing "--". Every earlier file is followed by a plain
                // boundary.
                contentLength += (i == file.Length - 1) ? trailerbytes.Length : boundarybytes.Length;

                TotalFileSize += aFileSize;
            }
            //파라미터 값은 웹과 동일한 값을 처리 가능하다
            if (nvc != null && nvc.Count > 0)
            {
                // The NameValueCollection indexer joins several values of one key with commas, so
                // they are sent as a single field.
                foreach (string key in nvc.Keys)
                {
                    string formitem2 = string.Format(formitem, key, nvc[key]);
                    byte[] formitembytes = System.Text.Encoding.UTF8.GetBytes(formitem2);
                    headerData.Write(formitembytes, 0, formitembytes.Length);
                }
            }
            headerData.Write(boundarybytes, 0, boundarybytes.Length);
            // AllowWriteStreamBuffering is off and chunking is disabled, so ContentLength must
            // match exactly the bytes written in the callback. The size loop above mirrors that
            // order: form items, first boundary, then per file a header, the file bytes, and a
            // boundary or the final trailer.
            wr.ContentLength = contentLength + headerData.Length;

            sydetro.Base.Forms.FrmDownProgressDialog frm = null;
            if (ShowDialog)
            {
                frm = new sydetro.Base.Forms.FrmDownProgressDialog(true);
                frm.Show();
            }

            // ManualResetEvent stays set, so a wait that starts after the callback has already
            // finished still returns at once.
            ManualResetEvent events = new ManualResetEvent(false);
            System.IAsyncResult result = null;
            result = wr.BeginGetRequestStream(ar =>
            {
                bool isCancel = false;
                Stream requestStream = null;
                try
                {
                    // Every return path in this callback sets events, and the waiter below depends
                    // on that. A path that returned without it would leave a background caller
                    // blocked forever.
                    requestStream = wr.EndGetRequestStream(result);
                }
                catch (System.Exception ex)
                {
                    ret.SetError(HF_Error.ErrorRequestStream, ex.ToString());
                    events.Set();
                    return;
                }
                
                // GetBuffer can be longer than the data, so only headerData.Length bytes are
                // written.
                if (headerData.Length > 0) requestStream.Write(headerData.GetBuffer(), 0, (int)headerData.Length);

                string header = "";
                int curFullSize = 0;

                for (int i = 0; i < file.Length; i++)
                {

                    DateTime curTransStartTime = System.DateTime.Now;
                    header = string.Format(headerTemplate, paramName[i], System.IO.Path.GetFileName(file[i]), contentType[i]);
                    byte[] headerbytes = System.Text.Encoding.UTF8.GetBytes(header);

                    try
                    {
                        requestStream.Write(headerbytes, 0, headerbytes.Length);
                    }
                    catch (System.Exception ex)
                    {
                        ret.SetError(HF_Error.ErrorStreamWrite, ex.ToString());
                        try
                        {
                            requestStream.Close();
                        }
                        catch
                        {
                        }
                        requestStream = null;
                        events.Set();
                        return;
                    }

                    long aFullSize = new FileInfo(file[i]).Length;
                    using (var fso = new FileStream(file[i], FileMode.Open, FileAccess.Read))
                    {
                        byte[] buffer = new byte[4096];
                        int curBytes = 0;
                        long curHaveBytes = 0;
                        while ((curBytes = fso.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            try
                            {
                                requestStream.Write(buffer, 0, curBytes);
                            }
                            catch (System.Exception ex)
                            {
                                ret.SetError(HF_Error.ErrorStreamWrite, ex.ToString());
                                try
                                {
                                    requestStream.Close();
                                }
                                catch
                                {
                                }
                                requestStream = null;
                                events.Set();
                                return;
                            }
                            curHaveBytes += curBytes;
                            curFullSize += curBytes;

                            // The cancel flag is polled after every 4 KB chunk.
                            if (ShowDialog && frm.CancelFlag) isCancel = frm.CancelFlag;

                            if (ProgressFnc != null || ShowDialog)
                            {
                                long rlspeed = 0;
                                System.TimeSpan allTime = System.DateTime.Now.Subtract(TransStartTime);
                                System.TimeSpan remainTime = new System.TimeSpan(0, 0, 0);
                                System.TimeSpan allRemainTimes = new System.TimeSpan(0, 0, 0);
                                if (allTime.TotalSeconds > 0)
                                {
                                    rlspeed = (long)((double)curFullSize / allTime.TotalSeconds);
                                    if (curFullSize > 0)
                                    {
                                        // This is the same estimate as the download path. For
                                        // example, 8 MB total with 2 MB sent after 5 s gives an
                                        // estimated 20 s total and 15 s remaining.
                                        int allRemainSeconds = (int)(TotalFileSize * allTime.TotalSeconds / curFullSize);
                                        remainTime = new System.TimeSpan(0, 0, allRemainSeconds);

                                        int allTimes = (int)(allRemainSeconds - allTime.TotalSeconds);
                                        if (allTimes < 0) allTimes = 0;
                                        allRemainTimes = new System.TimeSpan(0, 0, allTimes);
                                    }
                                }


                                System.TimeSpan curTrans = System.DateTime.Now.Subtract(curTransStartTime);

                                System.TimeSpan curFileTime = new System.TimeSpan(0, 0, 0);
                                System.TimeSpan curFileRemainTime = new System.TimeSpan(0, 0, 0);

                                if (curTrans.TotalSeconds > 0)
                                {
                                    if (curHaveBytes > 0)
                                    {
                                        int fileRemainSeconds = (int)(aFullSize * curTrans.TotalSeconds / curHaveBytes);
                                        curFileTime = new System.TimeSpan(0, 0, fileRemainSeconds);

                                        int curFileTimes = (int)(fileRemainSeconds - curTrans.TotalSeconds);
                                        if (curFileTimes < 0) curFileTimes = 0;
                                        curFileRemainTime = new System.TimeSpan(0, 0, curFileTimes);
                                    }
                                }
                                if (ProgressFnc != null)
                                {
                                    ProgressFnc(WebUpDownType.Upload, WebProtocol.Http,
                                                file, file[i],
                                                file, file[i],
                                                TotalFileSize, curFullSize, (int)(((double)curFullSize * 100) / TotalFileSize),
                                                TransStartTime, remainTime, allTime, allRemainTimes,
                                                i + 1, aFullSize, curHaveBytes, (int)(((double)curHaveBytes * 100) / aFullSize),
                                                curTransStartTime, curFileTime, curTrans, curFileRemainTime,
                                                rlspeed, ProgressFncData);
                                }
                                if (ShowDialog)
                                {
                                    if (frm != null)
                                    {
                                        frm.FileUploadProgress(WebUpDownType.Upload, WebProtocol.Http,
                                            file, file[i],
                                            file, file[i],
                                            TotalFileSize, curFullSize, (int)(((double)curFullSize * 100) / TotalFileSize),
                                            TransStartTime, remainTime, allTime, allRemainTimes,
                                            i + 1, aFullSize, curHaveBytes, (int)(((double)curHaveBytes * 100) / aFullSize),
                                            curTransStartTime, curFileTime, curTrans, curFileRemainTime,
                                            rlspeed, ProgressFncData);
                                    }
                                }
                            }
                            if (isCancel)
                            {
                                break;
                            }
                        }
                        fso.Close();
                        try
                        {
                            byte[] tailbytes = (i == file.Length - 1) ? trailerbytes : boundarybytes;
                            requestStream.Write(tailbytes, 0, tailbytes.Length);
                        }
                        catch (System.Exception ex)
                        {
                            ret.SetError(HF_Error.ErrorStreamWrite, ex.ToString());
                            try
                            {
                                requestStream.Close();
                            }
                            catch
                            {
                            }
                            requestStream = null;
                            events.Set();
                            return;
                        }
                    }
                }
                try
                {
                    requestStream.Close();
                }
                catch (System.Exception ex)
                {
                    // After a cancel fewer bytes than ContentLength have been written, so closing
                    // the stream is expected to throw. That error is ignored and User_Canceld is
                    // reported instead.
                    if (isCancel == false)
                    {
                        ret.SetError(HF_Error.ErrorStreamWrite, ex.ToString());
                        try
                        {
                            requestStream.Close();
                        }
                        catch
                        {
                        }
                        requestStream = null;
                        events.Set();
                        return;
                    }
                }

                if (isCancel)
                {
                    ret.SetError(HF_Error.User_Canceld, "User Cancelded");
                    events.Set();
                }
                else
                {
                    WebResponse webResponse = null;
                    try
                    {

                        webResponse = wr.GetResponse();
                        Stream stream2 = webResponse.GetResponseStream();
                        StreamReader reader2 = new StreamReader(stream2);

                        string txt = reader2.ReadToEnd();
                        ret.ResponseText = txt;
                        reader2.Close();
                        stream2.Close();
                        webResponse.Close();
                        webResponse = null;

                    }
                    catch (System.Exception ex)
                    {
                        if (webResponse != null)
                        {
                            webResponse.Close();
                            webResponse = null;
                        }
                        ret.SetError(HF_Error.ErrorResponse, ex.ToString());
                        events.Set();
                        return;
                    }
                    finally
                    {
                        wr = null;
                        events.Set();
                    }
                }
            }, wr);
            // A background caller blocks with no time limit. The main thread polls every 10 ms and
            // pumps messages so the progress dialog keeps painting.
            if (iasm.IsMainThread == false)
            {
                events.WaitOne();
            }
            else
            {
                while (true)
                {
                    if (events.WaitOne(10)) break;
                    iasm.DoEvents();
                }
            }
            return ret;
        }

        /// <summary>
        /// 검색엔진에 따른 Enum을 획득한다
        /// </summary>
        public SearchEngine GetEngine(string engineName)
        {
             engineName = ExtensionString.ToTrimLower(engineName);
             // An unknown or empty name falls back to Google. Matching is on the trimmed,
             // lowercased name.
             SearchEngine engine = SearchEngine.Google;
             switch(engineName)
             {
                 case "google" :
                     engine=SearchEngine.Google;
                     break;
                 case "bing":
                     engine=SearchEngine.Bing;
                     break;
                 case "daum":
                     engine=SearchEngine.Daum;
                     break;
                 case "nate":
                     engine=SearchEngine.Nate;
                     break;
                 case "naver":
                     engine=SearchEngine.Naver;
                     break;
                 case "yahoo":
                     engine=SearchEngine.Yahoo;
                     break;
                 case "zum":
                     engine=SearchEngine.Zum;
                     break;
                 case "msn":
                     engine=SearchEngine.Msn;
                     break;
             }
             return engine;
        }

        /// <summary>
        /// 검색어에 대하여 검색엔진별 URL링크를 획득한다
        /// </summary>
        /// <param name="mEngine">Google, Bing, Daum, Nate, Naver, Yahoo, Zum, MSN </param>
        /// <param name="mKeyWord">검색을 수행할 키워드</param>
        /// <param name="mPage">검색을 수행할 페이지</param>
        public string SearchEngineLink(SearchEngine mEngine, string mKeyWord, int mPage)
        {
            string ret = "";
            mKeyWord = ExtensionString.ToTrim(mKeyWord).Replace("\r\n", "\n").Replace("\n", "");
            string mKeyWordUF = iasm.Net.UrlEncode(mKeyWord);
            string mKeyWordUL = iasm.Net.UrlEncode(ExtensionString.ToTrimLower(mKeyWord));

            if (mEngine == SearchEngine.Google)
            {
                ret = "https://www.google.co.kr/#hl=ko&output=search&newwindow=0&q=" + mKeyWordUF + "&";
                // Pages count from 1. Page 3 gives start=20, and page 0 or 1 adds no offset.
                if (mPage > 1) ret += "start=" + ((mPage - 1) * 10).ToString();
            }
            else if (mEngine == SearchEngine.Bing)
            {
                ret = "http://www.bing.com/search?q=" + mKeyWordUF +"&qs=n&sc=0-0&sp=-1&sk=&";
                // first is 1-based. Page 1 gives first=1 and page 3 gives 21, while page 0 omits
                // it.
                if (mPage > 0) ret += "first=" + ((mPage - 1) * 10+1).ToString() + "&";
             }
            else if (mEngine == SearchEngine.Zum)
            {
                if (mPage == 0)
                {
                    ret = "http://search.zum.com/search.zum?method=uni&query=" + mKeyWordUF + "&qm=f_typing.top";
                }
                else
                {
                    ret = "http://search.zum.com/search.zum?method=web&option=accu&query=" + mKeyWordUF + "&page=" + mPage.ToString() + "&mm=direct";
                }

            }
            else if (mEngine == SearchEngine.Naver)
            {
                // Page 0 selects the integrated results page, and any other page selects web
                // results with an offset.
                if (mPage == 0)
                {
                    ret = "http://search.naver.com/search.naver?sm=tab_hty.top&where=nexearch&ie=utf8&query=" + mKeyWordUF + "&x=0&y=0";
                }
                else
                {
                    ret = "http://web.search.naver.com/search.naver?where=webkr&sm=tab_nmr&query="+mKeyWordUF+"&ie=utf8&fd=2&st=s&srcharea=all&dtype=all&";
                    if (mPage >= 1) ret += "start=" + ((mPage - 1) * 10+1).ToString();
                }
            }
            else if (mEngine == SearchEngine.Daum)
            {
                if (mPage == 0)
                {
                    ret = "http://search.daum.net/search?w=tot&DA=YZR&t__nil_searchbox=btn&sug=&o=&q=" + mKeyWordUF;
                }
                else
                {
                    ret = "http://search.daum.net/search?w=web&q=" + mKeyWordUF + "&lpp=10&spacing=0&p=" + mPage.ToString() + "&DA=PGD";
                }
            }
            else if (mEngine == SearchEngine.Nate)
            {
                if (mPage == 0)
                {
                    // This engine's links point at the search.daum.net host.
                    ret = "http://search.daum.net/nate?thr=sbma&w=tot&q=" + mKeyWordUF;
                }
                else
                {
                    ret = "http://search.daum.net/nate?w=web&q=" + mKeyWordUF + "&lpp=10&spacing=0";
                    if (mPage > 1) ret += "&p=" + mPage.ToString() + "&DA=PGD";
                }
            }
            else if (mEngine == SearchEngine.Yahoo)
            {
                ret = "http://kr.search.yahoo.com/search?p=" + mKeyWordUF + "&pstart=1&xargs=0&";
                if (mPage > 1) ret += "b=" + ((mPage-1)*10+1).ToString();
            }
            else if (mEngine == SearchEngine.Msn)
            {
                if (mPage == 0)
                {
                    ret = "http://www.bing.com/search?q=" + mKeyWordUF + "&form=PRKRKO&refig=54f06a1578734a1ba873bbb24f27a1eb&pq=" + mKeyWordUF + "&sc=0-0&sp=-1&qs=n&sk=";
                }
                else
                {
                    ret = "http://www.bing.com/search?q=" + mKeyWordUF + "&refig=54f06a1578734a1ba873bbb24f27a1eb&pq=" + mKeyWordUF + "&sc=0-0&sp=-1&qs=n&sk=&FORM=PERE&";
                    if (mPage > 1) ret += "first=" + ((mPage - 1) * 10+1).ToString();
                }
            }
            return ret;
        }
        /// <summary>
        /// NTP - Net Time Protocol 표준 시간을 이용해서 동기화 시킨다
        /// </summary>
        public bool TimeSyncServer(string TimeServer)
        {
            bool ret = false;
            try
            {
                sydetro.Base.Extension.NTPClient cNet = new sydetro.Base.Extension.NTPClient(TimeServer);
                // Any exception, including a failed connection, is reported as false.
                ret = cNet.Connect(true);
            }
            catch (System.Exception)
            {
            }
            return ret;
        }


        /// <summary>
        /// 서버상에서 서버동기화 작업은 작업종료,작업중... 서버동기화 버전확인의 라인을 획득해 작업을 하도록 한다
        /// </summary>
        public ServerWorkData GetServerWorkData(string tUrl, int TimeOut = 5)
        {
            ServerWorkData ret = new ServerWorkData();
            ret.TargetUrl = tUrl;
            if( ExtensionString.ToTrim(tUrl) == "" ) return ret;
            string txt = iasm.Net.GetHttpText(tUrl, TimeOut);
            if (txt == "")
            {
                ret.DevErrorMessage = tUrl + "에서 내용을 획득하지 못하였습니다.";
                return ret;
            }
            // The text must contain a block from [StartTime] to [Finish], with [EndTime],
            // [Enable], [Title] and [Desc] between them in that order. Without it NetworkSuccess
            // stays false.
            string myInfo = ExtensionString.Substring(txt, "[StartTime]", "[Finish]",true,true);
            if (myInfo == "")
            {
                return ret;
            }

            // From here NetworkSuccess is true even when the notice is disabled or its dates are
            // bad. HaveData is set only when everything checks out.
            ret.NetworkSuccess = true;
            string bgnTime = ExtensionString.Substring(myInfo,"[StartTime]", "[EndTime]", false);
            string endTime = ExtensionString.Substring(myInfo, "[EndTime]", "[Enable]", false);
            string visible = ExtensionString.Substring(myInfo,  "[Enable]", "[Title]", false);
            string Title = ExtensionString.Substring(myInfo,  "[Title]", "[Desc]", false);
            string Message = ExtensionString.Substring(myInfo,  "[Desc]", "[Finish]", false);
            // Only the first four fields go through the line-break cleanup. The description keeps
            // its line breaks as written.
            if (bgnTime != "" && endTime != "" && Title != "" && Message != "")
            {
                bgnTime = _GetServerWorkText(bgnTime);
                endTime = _GetServerWorkText(endTime);
                visible = _GetServerWorkText(visible);
                Title = _GetServerWorkText(Title);
                //ENABLE
                if (!ExtensionString.ToBool(visible)) return ret;
                //TIME
                if (!iasm.Identify.IsDateTime(bgnTime))
                {
                    ret.DevErrorMessage = "시작 일자가 잘못설정되어 있습니다." + bgnTime;
                    return ret;
                }
                if (!iasm.Identify.IsDateTime(endTime))
                {
                    ret.DevErrorMessage = "종료 일자가 잘못설정되어 있습니다." + endTime;
                    return ret;
                }

                DateTime sTime = ExtensionString.ToDateTime(bgnTime);
                DateTime eTime = ExtensionString.ToDateTime(endTime);
                // An end time equal to the start time is accepted. Only an end before the start is
                // rejected.
                if (eTime.Subtract(sTime).TotalSeconds < 0)
                {
                    ret.DevErrorMessage = "종료 일자(" + endTime + ") 보다 시작일자(" + bgnTime + ")가 더 큽니다."; ;
                    return ret;
                }
                ret.HaveData = true;
                ret.StartTime = sTime;
                ret.EndTime = eTime;
                ret.Title = Title;
                ret.Desc = Message;
            }
            return ret;
        }

        /// <summary>
        /// 서버상에서 서버동기화 작업 확인을 돌려준다
        /// </summary>
        public bool CheckServerWork(string tUrl)
        {
            bool ret = false;
            int reTrans = 0;
            ServerWorkData svrData;
            // Up to six fetches are made, the first plus five retries, 100 ms apart, each with a
            // 5-second limit. A missing marker block also counts as a network failure and is
            // retried.
            while (true)
            {
                svrData = GetServerWorkData(tUrl, 5);
                if (svrData.NetworkSuccess) break;
                reTrans++;
                if (reTrans > 5) break;
                iasm.Process.Sleep(100);
            }
            if (svrData.HaveData)
            {
                sydetro.Base.Forms.FrmServerWork svrWork = new sydetro.Base.Forms.FrmServerWork(svrData);
                DialogResult truth = svrWork.ShowDialog();
                // True only when the dialog returns OK. Abort and every other result give false.
                if (truth == System.Windows.Forms.DialogResult.OK)
                {
                    ret = true;
                }
                else if (truth == System.Windows.Forms.DialogResult.Abort)
                {
                    ret = false;
                }
            }
            else
            {
                // The developer message box appears only when a debugger is attached.
                if (svrData.NetworkSuccess == false)
                {
                    if(svrData.DevErrorMessage != "" && System.Diagnostics.Debugger.IsAttached ) MessageBox.Show(svrData.DevErrorMessage,"개발오류",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                }
            }
            return ret;
        }

        /// <summary>
        /// 텍스트의 줄바꿈을 제거하고 공백을 정리한다.
        /// </summary>
        private string _GetServerWorkText(string source)
        {
            string ret = ExtensionString.ToTrim(source.Replace("\r\n", "\n").Replace("\n", ""));
            return ret;
        }

        /// <summary>
        /// 값을 컨버팅하여 리턴한다
        /// a=b&amp;value=c&amp;d=e
        /// </summary>
        public NameValueCollection HttpQueryToNameValueList(string httpaddr)
        {
            NameValueCollection ret = new NameValueCollection();

            // Only the text after the first '?' is parsed. A string without '?' is treated as the
            // query itself.
            if( ExtensionString.indexOfEx(httpaddr,"?") >=0 ) httpaddr = httpaddr.Substring(ExtensionString.indexOfEx(httpaddr, "?") + 1);

            string[] value = ExtensionString.Split(httpaddr, "&");
            for (int i = 0; i < value.Length; i++)
            {
                string[] comp = ExtensionString.Split(value[i], "=");
                // Pairs without '=' and pairs with an empty name are skipped. Set keeps the last
                // of duplicate names, and values are not URL-decoded.
                if (comp.Length >= 2)
                {
                    if (comp[0].Trim() != "") ret.Set(comp[0].Trim(), comp[1].Trim());
                }
            }
            return ret;
        }

        /// <summary>
        /// SiteMap을 만들어준다
        /// </summary>
        /// <param name="mode">xml로 만드냐? 아니면 텍스트로 만드냐?</param>
        /// <param name="rawUrl">각 URL 앞에 붙는 사이트 주소 목록</param>
        /// <param name="svrPath">사이트의 물리적 경로</param>
        /// <param name="RowStart">RowStart 이상 RowEnd 이하의 라인을 구성한다</param>
        /// <param name="RowEnd">RowStart 이상 RowEnd 이하의 라인을 구성한다</param>
        /// <param name="rowInfo">urlset에 추가되는 속성들</param>
        /// <param name="URLS">이미 추가된 URL 목록이다</param>
        public string MakeSiteMap(string mode, List<string> rawUrl, string svrPath, int RowStart, int RowEnd,
            string rowInfo, List<string> URLS)
        {
            // The row counter runs across all rawUrl passes, so RowStart and RowEnd select from
            // the combined sequence. Empty files are not counted.
            int row = 0;

            StringWriter sb = new StringWriter();
            if (mode == "xml")
            {
                sb.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                sb.WriteLine("<urlset xmlns=\"http://www.sitemaps.org/schemas/sitemap/0.9\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:schemaLocation=\"http://www.sitemaps.org/schemas/sitemap/0.9 http://www.sitemaps.org/schemas/sitemap/0.9/sitemap.xsd\"" + rowInfo + ">");
            }
            for (int i = 0; i < rawUrl.Count; i++)
            {
                // The same folder is enumerated again for each site address, so files deleted in
                // an earlier pass are gone in later ones.
                using (FileSystemEnumerator files = new FileSystemEnumerator(svrPath, "*.txt", false))
                {
                    foreach (FileInfo f in files.Matches())
                    {
                        string fullP = f.FullName;

                        //To check only this "Save File"
                        string tsFile = ExtensionString.ToTrimLower(iasm.File.GetFileName(fullP));

                        //Read Only
                        string readTxt = iasm.File.OpenText(fullP);
                        if (readTxt == "")
                        {
                            continue;
                        }
                        row++;
                        if (row > RowEnd)
                        {
                            break;
                        }
                        if (row >= RowStart && row <= RowEnd)
                        {
                            string[] s_value = ExtensionString.Split(readTxt, sydetro.Type.Var.spRecordFile);
                            string sUrl = ExtensionString.RemoveRight(s_value[0], "/trackback/");

                            // Files whose address matches any of these filters are deleted from
                            // disk, not just left out of the output.
                            if (ExtensionString.indexOfEx(sUrl, "'") >= 0)
                            {
                                //작은따옴표가 포함된 경우 -> 보안 적용안됨
                                iasm.File.DeleteFile(fullP);
                            }
                            else if (ExtensionString.indexOfEx(sUrl, "\"") >= 0)
                            {
                                //큰따옴표가 포함된 경우 -> XSS 공격
                                iasm.File.DeleteFile(fullP);
                            }
                            else if (ExtensionString.indexOfEx(sUrl, " or ") >= 0)
                            {
                                //SQL INJACTION
                                iasm.File.DeleteFile(fullP);
                            }
                            else if (ExtensionString.indexOfEx(sUrl, "/module/") >= 0)
                            {
                                //MODULE 폴더로
                                iasm.File.DeleteFile(fullP);
                            }
                            else if (ExtensionString.indexOfEx(sUrl, "/fenbemexintra/") >= 0)
                            {
                                //FENBEMEXINTRA 폴더로
                                iasm.File.DeleteFile(fullP);
                            }
                            else if (ExtensionString.indexOfEx(sUrl, "/site/contents/") >= 0)
                            {
                                //SITE/CONTENTS 폴더로
                                iasm.File.DeleteFile(fullP);
                            }
                            else if (ExtensionString.indexOfEx(sUrl, "/service/member/") >= 0)
                            {
                                //SERVICE/MEMBER 폴더로
                                iasm.File.DeleteFile(fullP);
                            }
                            else if (ExtensionString.indexOfEx(sUrl, ".aspx") >= 0)
                            {
                                //aspx는 무조건 삭제
                                iasm.File.DeleteFile(fullP);
                            }
                            else
                            {

                                //지우기 한글이 섞인 문자열은 한글 삭제
                                int idx = ExtensionString.indexOfEx(sUrl, ".html");
                                // Anything after ".html" is dropped, e.g. "/a/b.html?x=1" becomes
                                // "/a/b.html".
                                if (idx >= 0)
                                {
                                    if (sUrl.Length != idx + 5)
                                    {
                                        sUrl = sUrl.Substring(0, idx + 5);
                                    }
                                }
                                // The address is cut at the first Hangul character.
                                if (iasm.Identify.isHangle(sUrl))
                                {
                                    int idx2 = iasm.Identify.isHangleIndex(sUrl);
                                    if (idx2 >= 0)
                                    {
                                        sUrl = sUrl.Substring(0, idx2);
                                    }
                                }

                                if (ExtensionString.indexOfEx(sUrl, "/siteadmin") >= 0)
                                {
                                    //관리 폴더는 검색되지 못하도록
                                    iasm.File.DeleteFile(fullP);
                                }
                                else if (ExtensionString.indexOfEx(sUrl, "/default.aspx") >= 0)
                                {
                                    //관리 폴더는 검색되지 못하도록
                                    iasm.File.DeleteFile(fullP);
                                }
                                else if (ExtensionString.indexOfEx(sUrl, "'") >= 0 || ExtensionString.indexOfEx(sUrl, "@@") >= 0 || ExtensionString.indexOfEx(sUrl, "&") > 0)
                                {
                                    iasm.File.DeleteFile(fullP);
                                }
                                else
                                {
                                    //폴더의 경우는 무조건 폴더로써 만들어 준다.
                                    if (ExtensionString.indexOfEx(sUrl, ".") < 0) sUrl = ExtensionString.AddRight(sUrl, "/");
                                    // An address with no dot is treated as a folder and gets a
                                    // trailing slash. Addresses are lowercased before the
                                    // duplicate check.
                                    string url2 = ExtensionString.ToTrimLower(rawUrl[i] + sUrl);

                                    // URLS belongs to the caller and grows with every address
                                    // written, so duplicates are also caught across calls. A
                                    // duplicate's source file is deleted.
                                    if (URLS.Contains(url2))
                                    {
                                        //URL존제하면 파일 삭제
                                        iasm.File.DeleteFile(fullP);
                                    }
                                    else
                                    {
                                        //URL 추가
                                        URLS.Add(url2);

                                        if (mode == "xml")
                                        {
                                            sb.WriteLine("  <url>");
                                            sb.WriteLine("    <loc>" + url2 + "</loc>");
                                            // lastmod is today's date in the current culture's
                                            // short date format.
                                            sb.WriteLine("    <lastmod>" + System.DateTime.Now.ToShortDateString() + "</lastmod>");
                                            sb.WriteLine("    <changefreq>daily</changefreq>");
                                            sb.WriteLine("  </url>");
                                        }
                                        else
                                        {
                                            sb.WriteLine(url2);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Once RowEnd is passed, the remaining site addresses are not processed.
                if (row > RowEnd)
                {
                    break;
                }
            }


            if (mode == "xml") sb.WriteLine("</urlset>");
            return sb.ToString();
        }



     
    }
}
