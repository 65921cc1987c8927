/*
 * Builds and rewrites HTML as strings. It trims text for previews, escapes or converts body text
 * by a content style, strips all tags or only chosen ones, and emits description titles,
 * name/value tables, links, title blocks and JavaScript form-check snippets. It also rewrites
 * local file references in uploaded HTML into web paths. Most builders write pieces into a
 * StringWriter and return its text, while the tag strippers walk the input one character at a time
 * with flags for being inside a tag or a quote. Script_InputCheck with MoreInputCheck.Mail emits a
 * call to checkEmailFormat, so the page also needs Script_EmailCheckFunction's output under its
 * default name.
 */
using System;
using System.IO;
using sydetro.Type;

using System.Collections.Specialized;
using System.Collections.Generic;

namespace sydetro.Base.Functions {
    public class Html : CBase {
     
        #region Html Utility ==>> MakePrewviewHtml, MakeContents, RemoveHTMLExtesion, RemoveAllHTMLTAG, RemoveTag
        /// <summary>
        /// 원본을 Preview로 정리한다.
        /// </summary>
        /// <param name="source">원본 소스</param>
        /// <param name="PreviewLen">Prewview 길이</param>
        /// <returns></returns>
        public string MakePreviewHtml(string source, bool RemoveAllTAG, int PreviewLen = 0)
        {
            // ret starts as the raw source, so with RemoveAllTAG false and PreviewLen 0 the input
            // comes back unchanged.
            string ret = source;
            if (RemoveAllTAG)
                ret = iasm.Html.RemoveAllHTMLTAG(source);

            
            // PreviewLen 0 means no length limit; the text is returned after only the optional tag
            // stripping.
            if (PreviewLen == 0)			// 자리수 없으면 모두
            {
            }
            else
            {
                if (ret.Length > PreviewLen)
                {
                    // When tags were kept but the text is too long, the text is rebuilt from the
                    // original source through the tag stripper, so the length check and the cut
                    // apply to stripped text and the preview loses its markup.
                    if (!RemoveAllTAG)
                        ret = iasm.Html.RemoveAllHTMLTAG(source);
                    // Rechecked because stripping can bring the text under the limit; in that case
                    // the stripped text is returned whole, without "..".
                    if (ret.Length > PreviewLen)
                    {
                        // The cut keeps PreviewLen - 2 characters and adds "..", so the result is
                        // exactly PreviewLen long; for example, PreviewLen 10 on a 15-character
                        // text keeps 8 characters plus "..".
                        ret = ret.Substring(0, PreviewLen - 2) + "..";
                    }
                    else {
                    }
                }
                else {
                }
            }


            return ret;
        }



        /// <summary>
        /// 단순 본문 조정
        /// </summary>
        /// <param name="Content"></param>
        /// <returns></returns>
        public string MakeContents(string Content)
        {
            // Uses ContentStyle.Default, which only passes the text through ToStringDB.
            return MakeContents(Content, ContentStyle.Default);
        }

     




		/// <summary>
		/// HTML 주소를 자동으로 하이퍼링크로 바꾸어 준다.
		/// </summary>
		/// <param name="strvar">html string</param>
		/// <param name="param">param target=_blank</param>
		/// <returns></returns>
		public string AutoHyperlinks(string strvar, string param = " target=\"_blank\"")
		{
			return strvar;
		}
		/// <summary>
        /// 본문 내용을 원하는 양식으로 변경해서 가져온다.
        /// </summary>
        /// <param name="Content"></param>
        /// <param name="Contenttype"></param>
        /// <returns></returns>
        public string MakeContents(string Content, ContentStyle Contenttype)
        {
            // Each style applies its own chain of replacements; a style matching none of the
            // branches, like Html, returns Content unchanged.
            if (Contenttype == ContentStyle.Default)
            {
                Content = Content.ToStringDB();
            }
            else if (Contenttype == ContentStyle.Mix)
            {
                Content = Content.ToStringDB();
                // Mix keeps the ToStringDB result and turns each "\n" into a <br/> tag, so line
                // breaks show in the page.
                Content = Content.Replace("\n", "<br/>");
            }
            else if (Contenttype == ContentStyle.Html)
            {
            }
            else if (Contenttype == ContentStyle.Source)
            {
                // In Source, '<' and '>' are escaped before any <br/> is inserted, so the inserted
                // tags stay live markup while the text's own tags show as text; for example,
                // "a<b>" becomes "a&lt;b&gt;".
                Content = Content.Replace("<", "&lt;");
                Content = Content.Replace(">", "&gt;");
                // Each tab becomes six non-breaking space entities, which contain no plain spaces
                // for the later space replacement to touch.
                Content = Content.Replace("\t", "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;");
                Content = Content.Replace("\n", "<br/>");
                // Spaces are replaced last, and <br/> has no space in it, so "a b\n" becomes
                // "a&nbsp;b<br/>".
                Content = Content.Replace(" ", "&nbsp;");
            }


            return Content;
        }


        /// <summary>
        /// 반환코드에서 필요한 문자만 가져온다.
        /// </summary>
        /// <param name="source">원본 코드</param>
        /// <returns></returns>
        public string RemoveHTMLExtesion(string source)
        {
            // Only these four entities are decoded, in a single pass each, and &amp; is decoded
            // after &lt;, so "&amp;lt;" becomes "&lt;" rather than "<".
            return source.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&").Replace("&nbsp;", " ");
        }

        /// <summary>
        /// 모든 HTML 태그를 삭제한다.
        /// </summary>
        /// <param name="source">원본 코드</param>
        /// <returns></returns>
        public string RemoveAllHTMLTAG(string source)
        {
            // Works on a copy of the input; the flag below is a fixed true, so the break and
            // line-ending replacements always run.
            string retText = source;

            bool useBlockOnSomeTag = true;
            if (useBlockOnSomeTag)
            {
                // <br>, <br/> and &nbsp; become spaces before tags are dropped, so "x<br>y" gives
                // "x y" instead of "xy".
                retText = retText.ReplaceEx("<br>", " ", false);
                retText = retText.ReplaceEx("<br/>", " ", false);
                retText = retText.ReplaceEx("&nbsp;", " ", false);
                // 줄바뀜을 공백으로 바꾼다.
                retText = retText.Replace("\r\n", "\n");
                // "\r\n" is reduced to "\n" first so one Windows line break yields one space, not
                // two.
                retText = retText.Replace("\n", " ");
            }

            // line completed for search
            // use string format
            StringWriter TmpWriter = new StringWriter();
            // make sure use HTML state false
            // HTML TAG is start by < and end by >
            bool UseHTML = false;
            // Every '<' sets the inside flag and every '>' clears it, without nesting; neither
            // bracket is ever written, and other characters are written only while outside, so
            // "a<b>c</b>" gives "ac" and an unclosed '<' drops the rest of the text.
            for (int i = 0; i < retText.Length; i++)
            {
                // Pick up one Char
                string Tmp = retText.Substring(i, 1);
                // finded start point
                if (Tmp == "<")
                {
                    UseHTML = true;
                }
                    // finded end point
                else if (Tmp == ">")
                {
                    UseHTML = false;
                }
                    // write by not in html..
                else
                {
                    if (!UseHTML)
                        TmpWriter.Write(Tmp);
                }
            }
            // return by string
            return TmpWriter.ToString();
        }




        /// <summary>
        /// Tag를 삭제한다.
        /// </summary>
        /// <param name="Source"></param>
        /// <param name="SkipTagName"></param>
        /// <returns></returns>
        public string RemoveTag(string Source, string SkipTagName)
        {
            // Passes an empty end name, with skipInsideDelete and isSimpleNotDelete both false, so
            // only the tags named SkipTagName are removed and everything between them is kept.
            return RemoveTag(Source, SkipTagName, "", false, false);
        }


        /// <summary>
        /// Tag를 삭제한다.
        /// </summary>
        /// <param name="Source"></param>
        /// <param name="SkipTagName"></param>
        /// <param name="EndSkipTagName">탐색을 취소하는 Tag 이름</param>
        /// <returns></returns>
        public string RemoveTag(string Source, string SkipTagName, string EndSkipTagName = "", bool skipInsideDelete = true, bool isSimpleNotDelete = false)
        {
            // Both names go through ToTrimLower so they match tag names normalized the same way
            // when a tag opens.
            SkipTagName = SkipTagName.ToTrimLower();
            EndSkipTagName = EndSkipTagName.ToTrimLower();
            // The three flags track whether the scan is inside a tag and inside a double- or
            // single-quoted attribute value; while inside quotes, '<' and '>' don't open or close
            // a tag.
            bool m_InsideTag = false;       // 태그내부에 있다. <
            bool m_DoubleQuotaion = false;  // 문자열 " 안에 있다. ?
            bool m_SingleQuotaion = false;  // 문자열 ' 안에 있다. ?
            // m_Find marks that the tag now being read matches SkipTagName; while it is set,
            // characters are kept out of the output.
            bool m_Find = false;
            string m_InsideTagNamae = "";


            StringWriter TmpWriter = new StringWriter();		// Output
            // 원하는 방식으로 탐색한다.
            string m_Tag = Source;
            for (int i = 0; i < m_Tag.Length; i++)
            {
                string TmpStr = m_Tag.Substring(i, 1);
                bool WriteNot = false;
                // 태그 내부가 아니면
                if (m_InsideTag == false && m_DoubleQuotaion == false && m_SingleQuotaion == false && TmpStr == "<")
                {
                    // On a '<' outside a tag and outside quotes, an inner scan reads ahead from
                    // this '<' without moving i and collects the tag name up to a space, '>', CR,
                    // LF or the end of the text.
                    m_InsideTag = true;
                    m_InsideTagNamae = "";			// 태그내부 한문자식 누적시킨다.
                    for (int j = i; true; j++)
                    {
                        string Nam = m_Tag.Substring(j, 1);
                        if (Nam == " " || Nam == ">" || Nam == "\r" || Nam == "\n")
                        {
                            break;
                        }
                        m_InsideTagNamae += Nam;
                        if (j >= m_Tag.Length - 1)
                            break;
                    }
                    // The collected name still starts with '<' and, for end tags, '/', so both are
                    // removed; "<P class=x>" and "</p>" both give "p" and match SkipTagName "p".
                    m_InsideTagNamae = m_InsideTagNamae.RemoveLeft("<").RemoveLeft("/");

                    if (m_InsideTagNamae.ToTrimLower() == SkipTagName)
                    {
                        m_Find = true;
                    }
                }
                else if (m_InsideTag == true && m_DoubleQuotaion == false && m_SingleQuotaion == false &&
                         TmpStr == ">")
                {
                    // A '>' outside quotes closes the tag; when the tag matched, its characters,
                    // including this '>', are kept out of the output.
                    if (m_Find)
                    {
                        if (skipInsideDelete && EndSkipTagName != "")
                        {
                            // With skipInsideDelete and an end name, the search runs from this '>'
                            // and moves i to the end of the found text; the loop increment then
                            // goes on from there, so the content between the tag and the end text
                            // is never written, and if the end text isn't found only the tag
                            // itself is dropped.
                            int posEnd = ExtensionString.indexOfEx(m_Tag, EndSkipTagName, i);
                            if (posEnd >= 0)
                            {
                                i = posEnd + EndSkipTagName.Length;
                            }
                        }
                        // isSimpleNotDelete writes a bare, lowercased tag in place of the removed
                        // one; for example, SkipTagName "font" turns "<FONT color=red>" into
                        // "<font>", and with an end name both tags are written together.
                        if (isSimpleNotDelete)
                        {
                            if (EndSkipTagName == "")
                            {
                                TmpWriter.Write("<" + SkipTagName + ">");
                            }
                            else
                            {
                                TmpWriter.Write("<" + SkipTagName + "><" + EndSkipTagName + ">");
                            }
                        }
                        WriteNot = true;
                    }

                    // The tag is closed whether or not it matched; quote flags toggle only while
                    // inside a tag, so an apostrophe in plain text doesn't affect the scan.
                    m_InsideTag = false;
                }
                else if (m_InsideTag == true && TmpStr == "\"")
                {
                    m_DoubleQuotaion = !m_DoubleQuotaion;
                }
                else if (m_InsideTag == true && TmpStr == "'")
                {
                    m_SingleQuotaion = !m_SingleQuotaion;
                }

                if (!m_Find && !WriteNot)
                {
                    TmpWriter.Write(TmpStr);
                }
                // m_Find is cleared only after the matched tag's closing '>', so the text that
                // follows is written again.
                if (WriteNot)
                    m_Find = false;
            }

            return TmpWriter.ToTrim("");
        }

        #endregion



        #region Description Html Building Utility
        // 설명 html
        public string MakeDescHtmlTitle(string title1, string title2 = "", string title3 = "", string align = "left", string fontsize1 = "24pt", string fontsize2 = "24pt", string fontsize3 = "24pt", bool useDiv = false)
        {
            // Writes a bold block, a <p> or a <div>, with title1 always and title2 and title3 only
            // when they are not empty; all values, sizes and align are inserted as given, with no
            // escaping.
            StringWriter AttachedSrc = new StringWriter();
            AttachedSrc.WriteLine("<" + (useDiv ? "div" : "p") + " align=" + align + "><b><font face=\"Arial\" color=\"steelblue\"><span style=\"font-size:" + fontsize1 + "\">" + title1 + "</span></font>");
            if (title2 != "")
                AttachedSrc.WriteLine("<span style=\"font-size:" + fontsize2 + "\"><font face=\"Arial\" color=\"#336699\">" + title2 + "</font></span>");
            if (title3 != "")
                AttachedSrc.WriteLine("<font face=\"Arial\" color=\"#666666\"><span style=\"font-size:" + fontsize3 + "\">" + title3 + "</span></font>");
            AttachedSrc.WriteLine("</b></" + (useDiv ? "div" : "p") + ">");

            return AttachedSrc.ToTrim("");
        }


        // 설명 html
        public string MakeDescHtmlTable(NameValueCollection nvTable, int RoColData, string HeadNameTitle, string HeadNameTitleWidth, string HeadDataTitle, string HeadDataTitleWidth, string TRHeight = "26", string HeadBackColor = "#efefef", string ITemTitleBG = "#F9F9F9", string ItemTitleStyle = "padding:5 3 3 3;font-size:11px;", string ItemTitleAlign = "center", string ItemTitleVAlign = "top", string ItemDataBG = "", string ItemDataStyle = "padding:5 3 3 3;font-size:11px;", string ItemDataAlign = "left", string ItemDataVAlign = "top")
        {
            // Lays out name/value pairs RoColData pairs per row, each pair as a title cell and a
            // data cell.
            StringWriter AttachedSrc = new StringWriter();

            AttachedSrc.WriteLine("");
            AttachedSrc.WriteLine("<table width=\"100%\" border=\"1\" cellspacing=\"0\" bordercolordark=\"white\" bordercolorlight=\"#999999\">");

            bool useHeader = false;
            // A header row is written when either header title is given, repeating the two header
            // cells once per pair in a row and carrying the column widths.
            if (HeadNameTitle != "" || HeadDataTitle != "")
            {
                AttachedSrc.WriteLine("    <TR height=30>");
                for (int i = 0; i < RoColData; i++)
                {
                    AttachedSrc.WriteLine("        <TD width=" + HeadNameTitleWidth + " align=center bgColor=" + HeadBackColor + ">" + HeadNameTitle + "</TD>");
                    AttachedSrc.WriteLine("        <td width=" + HeadDataTitleWidth + " align=center bgcolor=" + HeadBackColor + ">" + HeadDataTitle + "</td>");
                }
                AttachedSrc.WriteLine("    </TR>");

                useHeader = true;
            }



            // MemberLoop indexes the collection across rows, and cells past Count are padded with
            // &nbsp;; for example, 5 entries with RoColData 2 give rows (0,1), (2,3) and (4,
            // blank), and the loop stops once MemberLoop 6 passes Count - 1 = 4.
            if (RoColData > 0)
            {
                int RowLoop = 0;
                int MemberLoop = 0;
                while (true)
                {
                    // row height
                    AttachedSrc.WriteLine("  <TR height=" + TRHeight + ">");
                    for (int i = 0; i < RoColData; i++)
                    {
                        string ItemName = "&nbsp;";
                        string ItemData = "&nbsp;";

                        // When the collection is empty, this test fails for every cell, and the
                        // loop still writes one row of &nbsp; pairs before its break check ends
                        // it.
                        if (MemberLoop <= nvTable.Count - 1)
                        {
                            ItemName = nvTable.GetKey(MemberLoop);
                            // NameValueCollection reads by index, and Get returns the values for
                            // that key joined with commas; a null key or value is replaced below.
                            ItemData = nvTable.Get(MemberLoop);
                        }

                        // Null or empty names and values become &nbsp; so the cells don't collapse
                        // in the page.
                        if (ItemName == null || ItemName == "")
                            ItemName = "&nbsp;";
                        if (ItemData == null || ItemData == "")
                            ItemData = "&nbsp;";

                        AttachedSrc.Write("      <td bgcolor=\"" + ITemTitleBG + "\" align=\"" + ItemTitleAlign + "\"  valign=\"" + ItemTitleVAlign + "\"");
                        if (ItemTitleStyle != "")
                            AttachedSrc.Write(" style=\"" + ItemTitleStyle + "\"");
                        // Without a header, the column widths go on the first data row instead.
                        if (!useHeader && RowLoop == 0)
                            AttachedSrc.Write(" width=" + HeadNameTitleWidth);
                        AttachedSrc.WriteLine(">" + ItemName + "</td>");

                        AttachedSrc.Write("      <td bgcolor=\"" + ItemDataBG + "\" align=\"" + ItemDataAlign + "\" valign=\"" + ItemDataVAlign + "\"");
                        if (ItemDataStyle != "")
                            AttachedSrc.Write(" style=\"" + ItemDataStyle + "\"");
                        if (!useHeader && RowLoop == 0)
                            AttachedSrc.Write(" width=" + HeadDataTitleWidth);
                        AttachedSrc.WriteLine(">" + ItemData + "</td>");
                        MemberLoop += 1;
                    }

                    AttachedSrc.WriteLine("  </TR>");
                    RowLoop++;
                    if (MemberLoop > nvTable.Count - 1)
                    {
                        break;
                    }
                }
            }
            AttachedSrc.WriteLine("</table>");

            return AttachedSrc.ToTrim("");
        }


        // 설명 html
        public string MakeDescHtmlTable_OneCol(NameValueCollection nvTable, string TRHeight = "26", string HeadBackColor = "#efefef", string ITemTitleBG = "#F9F9F9", string ItemTitleStyle = "padding:5 3 3 3;font-size:11px;", string ItemTitleAlign = "center", string ItemTitleVAlign = "top", string ItemDataBG = "", string ItemDataStyle = "padding:5 3 3 3;font-size:11px;", string ItemDataAlign = "left", string ItemDataVAlign = "top")
        {
            // Puts each entry on two full-width rows, the name row first and then the value row;
            // an empty collection gives a table with no rows.
            StringWriter AttachedSrc = new StringWriter();

            AttachedSrc.WriteLine("");
            AttachedSrc.WriteLine("<table width=\"100%\" border=\"1\" cellspacing=\"0\" bordercolordark=\"white\" bordercolorlight=\"#999999\">");

            for (int i = 0; i < nvTable.Count; i++)
            {
                string ItemName = "&nbsp;";
                string ItemData = "&nbsp;";

                // The &nbsp; defaults above are overwritten here, and the null and empty checks
                // that follow bring them back.
                ItemName = nvTable.GetKey(i);
                ItemData = nvTable.Get(i);


                if (ItemName == null || ItemName == "")
                    ItemName = "&nbsp;";
                if (ItemData == null || ItemData == "")
                    ItemData = "&nbsp;";

                AttachedSrc.WriteLine("  <TR height=" + TRHeight + ">");
                AttachedSrc.Write("      <td bgcolor=\"" + ITemTitleBG + "\" align=\"" + ItemTitleAlign + "\"  valign=\"" + ItemTitleVAlign + "\"");
                if (ItemTitleStyle != "")
                    AttachedSrc.Write(" style=\"" + ItemTitleStyle + "\"");
                AttachedSrc.WriteLine(">" + ItemName + "</td>");
                AttachedSrc.WriteLine("</tr>");

                AttachedSrc.WriteLine("  <TR height=" + TRHeight + ">");
                AttachedSrc.Write("      <td bgcolor=\"" + ItemDataBG + "\" align=\"" + ItemDataAlign + "\" valign=\"" + ItemDataVAlign + "\"");
                if (ItemDataStyle != "")
                    AttachedSrc.Write(" style=\"" + ItemDataStyle + "\"");
                AttachedSrc.WriteLine(">" + ItemData + "</td>");
                AttachedSrc.WriteLine("</tr>");
            }

            AttachedSrc.WriteLine("</table>");

            return AttachedSrc.ToTrim("");
        }



        /// <summary>
        /// The &lt;img&gt; is wrapped in an anchor only when Link is not empty, and Style adds a
        /// style attribute.
        /// </summary>
        public string HrefImage(string ImageUrl, string Link, string Style = "")
        {
            StringWriter AttachedSrc = new StringWriter();

            if (Link != "")
            {
                AttachedSrc.Write("<a href=\"" + Link + "\">");
            }

            AttachedSrc.Write("<img src=\"" + ImageUrl + "\" border=\"0\" ");
            if (Style != "")
            {
                AttachedSrc.Write(" style=\"" + Style + "\"");

            }
            AttachedSrc.Write(">");

            if (Link != "")
            {
                AttachedSrc.Write("</a>");
            }


            // The trailing space after border="0" plus the space before style would give a double
            // space; the Replace collapses it, and it also collapses any double spaces inside
            // ImageUrl, Link or Style.
            return AttachedSrc.ToTrim("").Replace("  ", " ");
        }


        /// <summary>
        /// The default Color is Color.Empty, whose IsEmpty is true, so by default no color is
        /// written.
        /// </summary>
        public string Href(string Txt, string Link, string Style = "", System.Drawing.Color Clr = new System.Drawing.Color())
        {
            StringWriter AttachedSrc = new StringWriter();


            if (Link != "")
            {
                AttachedSrc.Write("<a href=\"" + Link + "\">");
            }

            // The span is written when a color or a Style is given; with only a Style, the empty
            // color's R, G and B are 0, so "color:RGB(0, 0, 0);" comes before Style.
            if (Clr.IsEmpty == false || Style != "")
            {
                AttachedSrc.Write("<span style=\"color:RGB(" + Clr.R.ToString() + ", " + Clr.G + ", " + Clr.B + ");" + Style + "\">");
            }

            AttachedSrc.Write(Txt);


            if (Clr.IsEmpty == false || Style != "")
            {
                AttachedSrc.Write("</span>");
            }

            if (Link != "")
            {
                AttachedSrc.Write("</a>");
            }

            return AttachedSrc.ToTrim("");
        }
        #endregion

        #region WriteTitle
        /// <summary>
        /// Builds an outer div shown as a table, with the given width and height even when they are
        /// empty, and an inner table-cell div that centers the image and the &lt;h1&gt; title
        /// vertically.
        /// </summary>
        public string WriteTitle(string m_Image, string Title, string TitleWidth = "", string TitleHeight = "", string Color = "", string FontSize = "", bool Bold = false, string TitleSapce = "5px", string StyleOutSide = "", string StyleInSide = "")
        {
            StringWriter AttachedSrc = new StringWriter();


            AttachedSrc.Write("<div style=\"");
            AttachedSrc.Write("width:" + TitleWidth + ";");
            AttachedSrc.Write("height:" + TitleHeight + ";");
            AttachedSrc.Write("display:table;");
            AttachedSrc.Write("overflow:hidden;");
            // StyleOutSide and StyleInSide are added after the built properties, so a rule
            // repeated in them comes later in the style text.
            AttachedSrc.Write(StyleOutSide);
            AttachedSrc.WriteLine("\">");


            AttachedSrc.Write("\t<div style=\"");
            AttachedSrc.Write("display:table-cell; vertical-align:middle;");
            if (FontSize != "")
                AttachedSrc.Write("font-size:" + FontSize + ";");
            if (Bold)
                AttachedSrc.Write("font-weight:bold;");
            if (Color != "")
                AttachedSrc.Write("color:" + Color + ";");
            AttachedSrc.Write(StyleInSide);
            AttachedSrc.WriteLine("\">");

            AttachedSrc.Write("<img src=\"" + m_Image + "\"  alt=\"Site Title Image\" align=absmiddle style=\"padding-right:" + TitleSapce + "\">");
            AttachedSrc.WriteLine("<h1>" + Title + "</h1>");
            AttachedSrc.Write("</div>");
            AttachedSrc.Write("</div>");


            return AttachedSrc.ToTrim("");
        }
        #endregion

        #region Script_EmailCheckFunction, Script_InputCheck

        /// <summary>
        /// Emits the text of a JavaScript function with the given name; it returns true only when
        /// the address matches the pattern and has a '.' somewhere in it.
        /// </summary>
        public string Script_EmailCheckFunction(string fncName = "checkEmailFormat")
        {
            StringWriter AttachedSrc = new StringWriter();


            AttachedSrc.WriteLine("function " + fncName + "(email_address)  ");
            AttachedSrc.WriteLine("    {  ");
            AttachedSrc.WriteLine("        var format = /^[_0-9a-zA-Z-]+(\\.[_0-9a-zA-Z-]+)*@[0-9a-zA-Z-]+(\\.[0-9a-zA-Z-]+)*$/;  ");
            AttachedSrc.WriteLine("        if (email_address.search(format) != -1)  ");
            AttachedSrc.WriteLine("        {  ");
            AttachedSrc.WriteLine("            if (email_address.indexOf('.') >=0)  ");
            AttachedSrc.WriteLine("              {  ");
            AttachedSrc.WriteLine("                  return true;  ");
            AttachedSrc.WriteLine("              }else{  ");
            AttachedSrc.WriteLine("                  return false;  ");
            AttachedSrc.WriteLine("              }  ");
            AttachedSrc.WriteLine("        }  ");
            AttachedSrc.WriteLine("        else  ");
            AttachedSrc.WriteLine("        {  ");
            AttachedSrc.WriteLine("            return false;  ");
            AttachedSrc.WriteLine("        }  ");
            AttachedSrc.WriteLine("    }  ");
            AttachedSrc.WriteLine("  ");
            // Returns ToString, not ToTrim, so the trailing blank line and spaces are kept.
            return AttachedSrc.ToString();
        }
        /// <summary>
        /// Emits statements, not a function, to paste into a caller's JavaScript function; frm is
        /// inserted as a JavaScript expression, and objname and ErrorMessage go inside double
        /// quotes with no escaping.
        /// </summary>
        public string Script_InputCheck(string frm, string objname, string ErrorMessage, bool ReturnFalse = false, MoreInputCheck more = MoreInputCheck.None)
        {
            StringWriter AttachedSrc = new StringWriter();

            AttachedSrc.WriteLine("        if (" + frm + ".elements[\"" + objname + "\"].value == '') {");
            AttachedSrc.WriteLine("            alert(\"" + ErrorMessage + "\");");
            AttachedSrc.WriteLine("            " + frm + ".elements[\"" + objname + "\"].focus();");
            // ReturnFalse picks "return false;" so the enclosing function gives false; otherwise a
            // bare return is emitted.
            if (ReturnFalse)
            {
                AttachedSrc.WriteLine("            return false;");
            }
            else
            {
                AttachedSrc.WriteLine("            return;");
            }
            AttachedSrc.WriteLine("        }");
            AttachedSrc.WriteLine("");

            // For Mail, a second check calls checkEmailFormat by that fixed name, whatever name
            // Script_EmailCheckFunction was given.
            if (more == MoreInputCheck.Mail)
            {
                AttachedSrc.WriteLine("       if (!checkEmailFormat(" + frm + ".elements[\"" + objname + "\"].value)) {");
                AttachedSrc.WriteLine("            alert(\"" + ErrorMessage + "\");");
                AttachedSrc.WriteLine("            " + frm + ".elements[\"" + objname + "\"].focus();");
                if (ReturnFalse)
                {
                    AttachedSrc.WriteLine("            return false;");
                }
                else
                {
                    AttachedSrc.WriteLine("            return;");
                }
                AttachedSrc.WriteLine("        }");
            }

            return AttachedSrc.ToString();
        }
        #endregion

        #region TransUploadHtml, isValidUploadable
        /// <summary>
        /// Html IFrame 에서 웹과 경로가 다른 내용을 반환한다.
        /// </summary>
        /// <param name="WebPath">Web 의 경로 Root</param>
        /// <param name="LocalHtmlFile">로컬에서 열느ㄴ HTML</param>
        /// <param name="Html">소스</param>
        /// <returns></returns>
        public TransUploadHtmlResult TransUploadHtml(string RawServer, string WebPath, string LocalHtmlFile, string Html, int BodyCheckMode)
        {
            // Http 주소로 절대경로가 구성된다.


            TransUploadHtmlResult ret = new TransUploadHtmlResult();
            // ret starts with empty HTML and an empty file list, so a caller can read both even
            // when nothing was rewritten.
            ret.ResultHtml = "";
            ret.hFiles = new List<TransedItem>();

            StringWriter TmpWriter = new StringWriter();			// HTML 을 원하는 방식으로 작성한다.


            // http://localhost/Site/File/10041000007911/updtfile23012.htm
            // file:///C:/data/Site/File/10041000007911/updtfile23012.htm

            bool UsingAttributeParameterText = false;
            string m_Parameter = "";
            string m_LastParamName = "";



            // 절대경로 구함
            string LocalWebPath = iasm.File.GetFilePath(LocalHtmlFile);


            #region Html의 body 만 구합
            // check body...
            if (BodyCheckMode == 0)
            {
                // BodyCheckMode 0 keeps only the body: the text is cut at </body> when that is
                // found past index 0, and then the head is reduced below.
                if (Html.indexOfEx("</body>") > 0)
                {
                    Html = Html.Substring(0, Html.indexOfEx("</body>"));
                }
                int indexByStart = Html.indexOfEx("<body");
                if (indexByStart >= 0)
                {
                    // The '>' is searched after "<body", so the body tag's attributes are skipped
                    // along with the head.
                    int indexByFinish = Html.IndexOf(">", indexByStart + 1);

                    if (indexByFinish >= 0)
                    {
                        StringWriter SourceWrite = new StringWriter();

                        string SourceDivided = Html.Substring(0, indexByFinish);

                        // RawServer with any trailing '/' removed is the prefix deleted from the
                        // kept style, script and link blocks.
                        string ex_link = RawServer.RemoveRight("/");

                        // Only <style>, <script> and <link> blocks found before the body tag's '>'
                        // are kept, in that group order, each on its own line.
                        if (SourceDivided.indexOfEx("<style") >= 0)
                        {
                            string[] cssText = SourceDivided.SubstringList("<style", "</style>", true, true);
                            if (cssText != null)
                            {
                                for (int c = 0; c < cssText.Length; c++)
                                    SourceWrite.WriteLine(cssText[c].ReplaceEx(ex_link, "", false));
                            }
                        }

                        if (SourceDivided.indexOfEx("<script") >= 0)
                        {
                            string[] javaText = SourceDivided.SubstringList("<script", "</script>", true, true);
                            if (javaText != null)
                            {
                                for (int c = 0; c < javaText.Length; c++)
                                    SourceWrite.WriteLine(javaText[c].ReplaceEx(ex_link, "", false));
                            }
                        }

                        if (SourceDivided.indexOfEx("<link") >= 0)
                        {
                            string[] linkText = SourceDivided.SubstringList("<link", ">", true, true);
                            if (linkText != null)
                            {
                                for (int c = 0; c < linkText.Length; c++)
                                    SourceWrite.WriteLine(linkText[c].ReplaceEx(ex_link, "", false));

                            }
                        }
                        // new text create...
                        Html = SourceWrite.ToTrim("") + "\r\n" + Html.Substring(indexByFinish + 1);
                    }
                }
            }
            #endregion



            // Walks the HTML one character at a time and gathers runs between delimiters in
            // m_Parameter; outside an attribute value each character is copied to the output right
            // away.
            for (int i = 0; i < Html.Length; i++)
            {
                string CurrentString = Html.Substring(i, 1);

                // tag 안이 아닌경우는 그냥 Pass...
                if (!UsingAttributeParameterText)
                {
                    TmpWriter.Write(CurrentString);
                }

                // >, <, =, " 인 경우 파라미터만 가져와 파일이 있는지 확인해본다.
                // " 는 문서식이고 < > 는 tag 임.. 파일명을 구한다.
                if (CurrentString == " " || CurrentString == ">" || CurrentString == "<" || (CurrentString == "=" && !UsingAttributeParameterText) || CurrentString == "\r" || CurrentString == "\n")
                {
                    // 파일의 파라미터를 가지고 있으면...
                    if (UsingAttributeParameterText)
                    {
                        // By default the original value text plus its delimiter is written back,
                        // so a value that isn't rewritten comes through unchanged.
                        string ParameterTrans = m_Parameter + CurrentString;
                        string ParamValue = m_Parameter.Replace("\"", "").Replace("'", "");
                        // ParameterTranss keeps the value without quotes, before the local folder
                        // is trimmed, and becomes the first field of the recorded item.
                        string ParameterTranss = ParamValue;


                        // style values are written back as they were, without any path handling.
                        if (m_LastParamName == "style")
                        {
                            // style 인경우에는 무조건 Writing 해버림
                            TmpWriter.Write(m_Parameter + CurrentString);
                        }
                        else
                        {
                            // local image root를 제거해서 상대경로로 바꿈
                            ParamValue = ParamValue.RemoveLeft(LocalWebPath);
                            if (iasm.File.GetFilePath(ParamValue.RemoveLeft("file:///")).Replace("/", "\\").AddRight("\\").ToTrimLower() == WebPath.ToTrimLower())
                            {
                            }
                            else
                            {
                                if (isValidUploadable(ParamValue))
                                {
                                    #region 설정경로 -> (file:///로 끝나는 놈 indexByNot < 0(Not Find), (index > 0 and < ":/ 보다 크다))
                                    if (WebPath.indexOfEx("\\") >= 0)
                                    {
                                        if (ParamValue.Left("file:///".Length).ToTrimLower() == "file:///" || ParamValue.indexOfEx(":/") >= 0)
                                        {
                                            ParamValue = ParamValue.RemoveLeft("file:///");
                                            string ParamPath = WebPath.AddRight(@"\") + iasm.File.GetFileName(ParamValue);
                                            System.Uri SetURI = new Uri(ParamPath);
                                            ParameterTrans = "\"" + SetURI.AbsoluteUri + "\"" + CurrentString;
                                        }
                                        else
                                        {
                                        }
                                    }
                                    else
                                    {
                                        // Any other WebPath is used as a URL prefix, joined
                                        // through AddRight("/") in front of the value; the
                                        // rewritten value is always double-quoted, whatever quotes
                                        // it had before.
                                        ParameterTrans = "\"" + WebPath.AddRight(@"/") + ParamValue + "\"" + CurrentString;
                                    }
                                    #endregion
                                    // Records the value before trimming, the rewritten text
                                    // without its delimiter, and the final value, for each value
                                    // that passed isValidUploadable and was not already in
                                    // WebPath's folder.
                                    ret.hFiles.Add(new TransedItem(ParameterTranss, ParameterTrans.RemoveRight(CurrentString), ParamValue));
                                }
                            }
                            TmpWriter.Write(ParameterTrans);
                        }
                        UsingAttributeParameterText = false;
                    }


                    // param href, src 인지 확인한다. = 인 경우에 이쪽으로 오고 그 이전 것을 찾아본다.
                    if (CurrentString == "=" && (m_Parameter.ToLower() == "href" || m_Parameter.ToLower() == "src" || m_Parameter.ToLower() == "background" || m_Parameter.ToLower() == "style"))
                    {
                        // 위 부분에 오면 파라미터를
                        UsingAttributeParameterText = true;
                    }

                    // The ended run is kept as the last parameter name so that, at the value's
                    // delimiter, a style value can be told apart.
                    m_LastParamName = m_Parameter.ToLower();
                    m_Parameter = "";
                }
                else
                {
                    // "" 로 되어 있는 파일명을 구한다.
                    m_Parameter += CurrentString;
                }
            }

            ret.ResultHtml = TmpWriter.ToString();

            return ret;
        }


        /// <summary>
        /// 일반 웹 페이지 HTML 에 들어갈수 있는지 확합
        /// </summary>
        /// <param name="TagPart"></param>
        /// <returns></returns>
        public bool isValidUploadable(string TagPart)
        {
            // Returns false for "#" and for values that start with '/', '#' or '{', or with the
            // javascript:, mailto:, sms:, tel:, http:, https: or ftp: prefixes; anything else,
            // such as "img/a.png" or "C:/a.png", is treated as a local file reference.
            bool ret = false;

            if (TagPart == "#")
                return ret;
            else if (TagPart.Left(1) == "/")
                return ret;
            else if (TagPart.Left(1) == "#")
                return ret;
            else if (TagPart.Left(1) == "{")
                return ret;


            else if (TagPart.Left(11).ToTrimLower() == "javascript:")
                return ret;
            else if (TagPart.Left(7).ToTrimLower() == "mailto:")
                return ret;
            else if (TagPart.Left(4).ToTrimLower() == "sms:")
                return ret;
            else if (TagPart.Left(4).ToTrimLower() == "tel:")
                return ret;
            else if (TagPart.Left(5).ToTrimLower() == "http:")
                return ret;
            else if (TagPart.Left(6).ToTrimLower() == "https:")
                return ret;
            else if (TagPart.Left(4).ToTrimLower() == "ftp:")
                return ret;
            else
            {
                ret = true;
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// 개발 서버 주소와 공통 스타일시트 링크를 제거한다.
        /// </summary>
        /// <param name="ret"></param>
        /// <param name="SiteKey"></param>
        /// <returns></returns>
        public string ClearDevTag(string ret, string SiteKey)
        {
            // Removes a fixed server prefix, then exact link tags for a common stylesheet, the
            // site stylesheet under /Project/SiteKey and a font stylesheet, each in unquoted,
            // quoted and self-closing forms; link tags written any other way are left alone.
            ret = ret.ReplaceEx("http://new.sitehost.example", "", false);
            ret = ret.ReplaceEx("<link REL=StyleSheet TYPE=text/css HREF=\"/include/css/commonStyle.css\">", "", false);
            ret = ret.ReplaceEx("<link REL=\"StyleSheet\" TYPE=\"text/css\" HREF=\"/include/css/commonStyle.css\">", "", false);
            ret = ret.ReplaceEx("<link REL=\"StyleSheet\" TYPE=\"text/css\" HREF=\"/include/css/commonStyle.css\" />", "", false);
            ret = ret.ReplaceEx("<link REL=StyleSheet TYPE=text/css HREF=\"/Project/" + SiteKey + "/Site.css\">", "", false);
            ret = ret.ReplaceEx("<link REL=\"StyleSheet\" TYPE=\"text/css\" HREF=\"/Project/" + SiteKey + "/Site.css\">", "", false);
            ret = ret.ReplaceEx("<link REL=\"StyleSheet\" TYPE=\"text/css\" HREF=\"/Project/" + SiteKey + "/Site.css\" />", "", false);
            ret = ret.ReplaceEx("<link REL=StyleSheet TYPE=text/css HREF=\"/include/css/Font/NanumGothic.css\">", "", false);
            ret = ret.ReplaceEx("<link REL=\"StyleSheet\" TYPE=\"text/css\" HREF=\"/include/css/Font/NanumGothic.css\">", "", false);
            ret = ret.ReplaceEx("<link REL=\"StyleSheet\" TYPE=\"text/css\" HREF=\"/include/css/Font/NanumGothic.css\" />", "", false);
            return ret;
        }
    }
}
