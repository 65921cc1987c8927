/*
 * Sends one HTML message per call, either straight to the first MX host found for the recipient's
 * domain or through a given SMTP server, and reports the outcome in a SendMailResult. SendDirect
 * builds the message and passes each attachment to CreateAttachment. CreateAttachment encodes the
 * display name as RFC 2047 encoded words through SplitEncodedAttachmentName and SplitByLength.
 * Executable attachments are zipped first, and those zips are deleted once the retry loop ends.
 * GetMimeType maps a bare extension to a content type and stands apart from the send path.
 */
using System;
using System.Text;
using System.Net.Mail;
using System.Net.Mime;
using System.Collections.Generic;

namespace sydetro.Base.Functions
{
    public class Mail : CBase
    {
        public Mail() : base()
        {
        }
        public Mail(CRoot pClass) : base(pClass)
        {
        }

        public string[] GetMXRecords(string domain)
        {
            if (!(domain.IndexOf("@") < 0))
                domain = domain.Substring(domain.IndexOf("@") + 1);
            return sydetro.Base.Extension.Mx.GetMXRecords(domain);
        }

        /// <summary>
        /// Repeats the whole build-and-send sequence until an attempt succeeds or RetryCnt attempts
        /// have failed. With the default of 10, the tenth failure raises rtryCnt to 10 and ends the
        /// loop, while a RetryCnt of 0 or 1 allows a single attempt. A recipient, cc or bcc address
        /// that cannot be parsed throws into the outer catch and is retried like a send failure.
        /// </summary>
        public sydetro.Type.SendMailResult SendDirect(string toAddress, string toName, string MailSenderAddr, string MailSenderName, string Subject, string HtmlBody, int RetryCnt = 10, string[] AttachFiles = null, List<sydetro.Type.NameMailAddress> cc = null, List<sydetro.Type.NameMailAddress> bcc = null, string SMTPServer = "", int SMTPPort = 25, string SMTPServerID = "", string SMTPServerPWD = "", bool SMTPssl = false)
        {
            int rtryCnt = 0;
            sydetro.Type.SendMailResult rtn;
            List<string> deleteFiles;
            while (true)
            {
                // Each attempt starts from a fresh result and a fresh list of zips to delete, so
                // only the last attempt's outcome is returned.
                rtn = default(sydetro.Type.SendMailResult);
                rtn.isSuccess = false;
                rtn.ErrorMessage = "";
                deleteFiles = new List<string>();
                try
                {
                    string toServer = "";

                    // 대상 서버 획득
                    if (SMTPServer == "") // 로컬 MTA 없이 바로 보냄
                    {
                        string[] mxs = iasm.Mail.GetMXRecords(toAddress);
                        if (mxs is null || mxs.Length == 0)
                        {
                            rtn.ErrorMessage = "대상 메일 서버를 획득하지 못하였습니다. MX Error";
                            // A failed MX lookup returns at once with no further attempts;
                            // deleteFiles is still empty at this point, so nothing is left to
                            // remove.
                            return rtn;
                        }

                        // Only the first returned record is used; which host that is depends on
                        // the order the lookup returns.
                        toServer = mxs[0];
                    }
                    else // SMTP Server으로 보냄
                    {
                        toServer = SMTPServer;
                    }

                    SmtpClient smtp = new SmtpClient(toServer);

                    // A port of zero or below leaves the SmtpClient default in place.
                    if ((SMTPPort > 0))
                        smtp.Port = SMTPPort;

                    MailAddress fromAddr = null;
                    try
                    {
                        fromAddr = new MailAddress(MailSenderAddr, MailSenderName);
                    }
                    catch
                    {
                        // A sender address that cannot be parsed does not abort the send: a fixed
                        // fallback address is used, and the given address and name are kept in the
                        // display name as "address[name]".
                        fromAddr = new MailAddress("error@fenbemex.example", MailSenderAddr + "[" + MailSenderName + "]");
                    }

                    // SMTP 설정
                    if (SMTPServer != "")
                    {
                        // Credentials and SSL are set only when a server, an ID and a password are
                        // all given; MX delivery never sets them.
                        if (SMTPServerID != "" && SMTPServerPWD != "") // 인증필요
                        {
                            smtp.UseDefaultCredentials = false;
                            smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                            smtp.Credentials = new System.Net.NetworkCredential(SMTPServerID, SMTPServerPWD);
                            smtp.EnableSsl = SMTPssl;
                        }
                        else // 인증 없음
                        {
                            smtp.UseDefaultCredentials = true;
                        }
                    }

                    var toAddr = new MailAddress(toAddress, toName);

                    MailMessage MailMsg = new MailMessage(fromAddr, toAddr);
                    // The result records the parsed addresses, so a fallback sender shows up here
                    // with the fixed address.
                    rtn.Sender = new sydetro.Type.NameMailAddress(fromAddr.Address, fromAddr.DisplayName);
                    rtn.Receiver = new sydetro.Type.NameMailAddress(toAddr.Address, toAddr.DisplayName);

                    if (iasm.Identify.isHangle(Subject)) // 한글 포함
                    {
                        MailMsg.SubjectEncoding = Encoding.UTF8;
                        MailMsg.Subject = Subject;
                    }
                    else
                    {
                        MailMsg.SubjectEncoding = Encoding.UTF8;
                        MailMsg.Subject = Subject;
                    }

                    MailMsg.BodyEncoding = Encoding.UTF8; // 다른 언어는 글짜가 깨진다
                    MailMsg.Body = HtmlBody;
                    MailMsg.IsBodyHtml = true;

                    if ((AttachFiles != null))
                    {
                        bool bTempDir = false;
                        string zipFilePath = "";
                        try
                        {
                            // The temp directory gets a trailing backslash so a file name can be
                            // appended directly; if the lookup throws, the zips are written next
                            // to the source file instead.
                            zipFilePath = (iasm.ComputerInfo.GetLocalTempDir().AddRight("\\"));
                        }
                        catch
                        {

                        }
                        if (zipFilePath != "")
                            bTempDir = true;

                        for (int i = 0; i < AttachFiles.Length; i++)
                        {
                            string fileName = AttachFiles[i];
                            string Ext = iasm.File.GetFileExtension(fileName, true);
                            // Files with an exe or com extension are replaced by a single-file
                            // zip; if zipping fails, the original file is attached unchanged.
                            if (Ext == "exe" || Ext == "com")
                            {
                                if (!bTempDir)
                                    zipFilePath = iasm.File.GetFilePath(fileName);

                                string zipName1 = iasm.File.GetFileNameRandom((zipFilePath + iasm.File.GetFileOnlyName(fileName)) + "." + Ext + ".zip");
                                if (iasm.Zip.CreateZip(1, fileName, zipName1))
                                {
                                    fileName = zipName1;
                                    // Queued for deletion after the loop, once the attachment
                                    // streams have been released.
                                    deleteFiles.Add(zipName1);
                                }
                            }

                            var attach = CreateAttachment(fileName, iasm.File.GetFileName(fileName), TransferEncoding.Base64);

                            MailMsg.Attachments.Add(attach);
                        }
                    }
                    if ((cc != null))
                    {
                        for (int i = 0; i < cc.Count; i++)
                            MailMsg.CC.Add(new MailAddress(cc[i].Email, cc[i].Name));
                    }
                    if ((bcc != null))
                    {
                        for (int i = 0; i < bcc.Count; i++)
                            MailMsg.Bcc.Add(new MailAddress(bcc[i].Email, bcc[i].Name));
                    }

                    string strContentType = "text/html";

                    // The HTML body is also added as an explicit text/html alternate view
                    // alongside Body; the null argument gives the view no content encoding.
                    var htmlPart = AlternateView.CreateAlternateViewFromString(HtmlBody, null, strContentType);

                    MailMsg.AlternateViews.Add(htmlPart);
                    // A send error is kept in rtn rather than thrown, so the cleanup below still
                    // runs before the retry decision.
                    try
                    {
                        smtp.Send(MailMsg);
                        rtn.isSuccess = true;
                    }
                    catch (Exception ex)
                    {
                        rtn.isSuccess = false;
                        rtn.ErrorMessage = ex.ToString();
                    }

                    try
                    {
                        if ((MailMsg.Attachments != null))
                        {
                            // Removing an item shifts the next one into the same slot, so i is
                            // stepped back and index 0 is handled until the collection is empty.
                            // Disposing each attachment closes the file it opened, which lets the
                            // zip files be deleted afterwards.
                            for (int i = 0; i < MailMsg.Attachments.Count; i++)
                            {
                                var AttachFile = MailMsg.Attachments[i];
                                MailMsg.Attachments.Remove(AttachFile);
                                AttachFile.Dispose();
                                AttachFile = null;
                                i = i - 1;
                            }
                            MailMsg.Attachments.Dispose();
                        }

                        MailMsg.Dispose();
                        MailMsg = null;
                    }
                    catch
                    {

                    }
                }
                catch (Exception errMsg)
                {
                    rtn.isSuccess = false;
                    rtn.ErrorMessage = errMsg.ToString();
                }
                if (!(rtn.isSuccess))
                {
                    rtryCnt = rtryCnt + 1;
                    if ((rtryCnt < RetryCnt))
                    {
                        continue;
                    }
                }
                break;
            }
            // Runs once after the loop, whether the final attempt succeeded or failed.
            for (int i = 0; i < deleteFiles.Count; i++)
            {
                iasm.File.DeleteFile(deleteFiles[i]);
            }
            return rtn;
        }

        /// <summary>
        /// Expects the extension without a dot and compares it exactly, so "PDF" or ".pdf" fall
        /// through. Anything not matched, including unknown non-picture types, stays
        /// application/octet-stream.
        /// </summary>
        public string GetMimeType(string ext)
        {
            string rtn = "application/octet-stream";
            if (ext == "pdf")
            {
                rtn = "application/pdf";
            }
            else if (ext == "rtf")
            {
                rtn = "application/rtf";
            }
            else if (ext == "zip")
            {
                rtn = "application/zip";
            }
            else
            {
                if (iasm.Picture.isPictureFile(ext))
                {
                    if (ext == "gif")
                    {
                        rtn = "image/gif";
                    }
                    else if (ext == "jpg" || ext == "jpeg")
                    {
                        rtn = "image/jpeg";
                    }
                    else if (ext == "tif" || ext == "tiff")
                    {
                        rtn = "image/tiff";
                    }
                    else
                    {
                        // Other picture extensions are used as the subtype directly, e.g. "png"
                        // gives "image/png".
                        rtn = "image/" + ext;
                    }
                }
                else
                {
                    // file format unknown, other.
                }
            }
            return rtn;
        }

        /// <summary>
        /// Builds an attachment whose Name is an RFC 2047 encoded word. Base64 uses "B" with UTF-8,
        /// QuotedPrintable uses "Q" with ISO-8859-1, and any other TransferEncoding throws
        /// ArgumentException before the name is set.
        /// </summary>
        public Attachment CreateAttachment(string attachmentFile, string displayName, TransferEncoding transferEncoding)
        {
            // https://stackoverflow.com/questions/9033272/does-anybody-know-how-to-attach-files-with-non-english-characters-such-as-téxt
            Attachment attachment = new Attachment(attachmentFile);
            attachment.TransferEncoding = transferEncoding;
            string encoderName = string.Empty;
            string encodingCharset = string.Empty;
            int maxChunkLength = 0;
            switch (transferEncoding)
            {
                case TransferEncoding.Base64:
                    {
                        encoderName = "B";
                        encodingCharset = "UTF-8";
                        maxChunkLength = 30; // Must be multiple of 3
                        break;
                    }

                case TransferEncoding.QuotedPrintable:
                    {
                        encoderName = "Q";
                        encodingCharset = "ISO-8859-1";
                        maxChunkLength = 76;
                        break;
                    }

                default:
                    {
                        throw new ArgumentException(string.Format("The specified TransferEncoding is not supported: {0}", transferEncoding, "transferEncoding"));
                    }
            }

            attachment.NameEncoding = Encoding.GetEncoding(encodingCharset);
            string encodingtoken = string.Format("=?{0}?{1}?", encodingCharset, encoderName);
            string softbreak = "?=";

            string cc = encodingtoken;

            // The Q form is made from URL encoding by turning "+" back into spaces and "%" escapes
            // into "=" escapes; the B form is the Base64 of the display name's UTF-8 bytes.
            if (attachment.TransferEncoding == TransferEncoding.QuotedPrintable)
                cc = iasm.Net.UrlEncode(displayName).Replace("+", " ").Replace("%", "=");
            else
                cc = System.Convert.ToBase64String(Encoding.UTF8.GetBytes(displayName));

            // chunk with gaps 
            cc = SplitEncodedAttachmentName(encodingtoken, softbreak, maxChunkLength, cc);
            attachment.Name = cc;

            return attachment;
        }

        /// <summary>
        /// Wraps each chunk as token + chunk + "?=" and joins the resulting encoded words. For
        /// Base64 the token "=?UTF-8?B?" has 10 characters and softbreak has 2, so each chunk holds
        /// 30 - 10 - 4 = 16 characters, and a 40-character value becomes three words of 16, 16 and
        /// 8. For QuotedPrintable each chunk holds 76 - 15 - 4 = 57 characters.
        /// </summary>
        private string SplitEncodedAttachmentName(string encodingtoken, string softbreak, int maxChunkLength, string encoded)
        {
            int valueChunkLength = maxChunkLength - encodingtoken.Length - softbreak.Length * 2;

            IEnumerable<string> ie = SplitByLength(encoded, valueChunkLength);
            string ie_ret = encodingtoken;

            foreach (string val in ie)
            {
                ie_ret = ie_ret + (val + (softbreak + encodingtoken));
            }
            // The loop appends a token after every chunk, including the last, and this removes
            // that trailing token. For an empty value the loop adds nothing, and the result is an
            // empty string.
            ie_ret = ie_ret.Remove(ie_ret.Length - encodingtoken.Length, encodingtoken.Length);

            return ie_ret;
        }

        /// <summary>
        /// Yields consecutive pieces of the given length plus a shorter final piece, e.g.
        /// "abcdefghij" with length 4 gives "abcd", "efgh" and "ij"; an empty string yields
        /// nothing.
        /// </summary>
        private IEnumerable<string> SplitByLength(string stringToSplit, int length)
        {
            while ((stringToSplit.Length > length))
            {
                yield return stringToSplit.Substring(0, length);
                stringToSplit = stringToSplit.Substring(length);
            }
            if (stringToSplit.Length > 0)
                yield return stringToSplit;
        }

    }
}
