/*
 * Builds a tile-style launcher page as HTML text, then drives the hosted WebBrowser that shows it.
 * The markup methods all append to one caller-owned StringWriter and return rr.ToTrim(), so they
 * must be called in nesting order. Header opens a page div that Footer closes, PageStart opens two
 * region divs that PageEnd closes, and each GroupStart opens a tile-group div that GroupEnd
 * closes, with Tile, ShortCut and Notice written inside. GT turns relative asset names into links
 * for the stylesheets, scripts and images. The remaining methods change the loaded page by setting
 * inner HTML or calling its script functions, and they drop any failure.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;

using sydetro.Base;
using sydetro.Base.Socket;
using sydetro.Type;

namespace sydetro.Base.Functions
{
    public class Win8Tile : CBase
    {
        /// <summary>
        /// Added to anchors that must stay in the current view, because Header writes a base
        /// element with target _blank, which makes every link open a new window unless the anchor
        /// sets its own target.
        /// </summary>
        public string self = @" target=""_self"" ";

        public Win8Tile()
        {
        }

        public Win8Tile(CRoot pClass) : base(pClass)
        {
        }

        public string GT(string path, bool isweb, string source, bool isuri=true)
        {
            string retval = "";
            string fromSep = @"\";
            string toSep = @"\";

            if (isweb)
            {
                fromSep = @"\";
                toSep = @"/";
            }
            else
            {
                fromSep = @"/";
                toSep = @"\";
            }

            // No separator is inserted between the two parts, so path must already end in one;
            // "C:\site" would give "C:\sitecss\modern.css".
            retval = path + source.Replace(fromSep, toSep).Replace("/", @"\");
            if (isuri)
            {
                Uri newPath = new Uri(retval);
                retval = newPath.AbsoluteUri;
            }

            return retval;
        }

        /// <summary>
        /// Applies zoomPercent through the ActiveX browser's ExecWB; 100 is skipped entirely. Any
        /// exception, including an ActiveXInstance that cannot be cast to SHDocVw.WebBrowser, is
        /// caught and dropped, so a zoom failure does not reach the caller.
        /// </summary>
        public void SetZoom(WebBrowser wb, int zoomPercent)
        {
            if (zoomPercent != 100)
            {
                try
                {
                    SHDocVw.WebBrowser browser = (SHDocVw.WebBrowser)wb.ActiveXInstance;
                    int zoomCommand = 63;
                    int execOption = 2;
                    // The percentage is boxed as the input argument; the output argument is not
                    // read afterwards.
                    object myObject = zoomPercent;
                    object outObject = IntPtr.Zero;
                    browser.ExecWB((SHDocVw.OLECMDID)zoomCommand, (SHDocVw.OLECMDEXECOPT)execOption, ref myObject, ref outObject);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Writes the start of the document: head metadata, the stylesheet and script links
        /// resolved through GT, the title, the background, optional small-tile CSS, a few script
        /// globals, and the hidden description panel with its buttons. The body and the page div
        /// are left open, and Footer closes them.
        /// </summary>
        public string Header(StringWriter rr, string path, bool isweb, string Title, string bgImage, bool isScrollRight, bool isSmallTile, Win8TileAlign tileAlign, int DescTopMargin=0, Win8Link LinkType=Win8Link.None)
        {
            rr.WriteLine(@"<!DOCTYPE html>");
            rr.WriteLine(@"<html xmlns=""http://www.w3.org/1999/html"">");
            rr.WriteLine(@"<head>");
            rr.WriteLine(@"    <meta charset=""utf-8"">");
            rr.WriteLine(@"    <meta name=""viewport"" content=""target-densitydpi=device-dpi, width=device-width, initial-scale=1.0, maximum-scale=1"">");
            rr.WriteLine(@"    <meta http-equiv=""X-UA-Compatible"" content=""IE=9"" />");
            rr.WriteLine(@"    <meta name=""description"" content=""FenbeMex UI CSS"">");
            rr.WriteLine(@"    <meta name=""author"" content=""Sample Author"">");
            rr.WriteLine(@"    <meta name=""keywords"" content=""FenbeMex UI Framework"">");
            rr.WriteLine(@"");
            rr.WriteLine(@"    <base target=""_blank"">");
            rr.WriteLine(@"    <link href=""" + GT(path, isweb, @"css/modern.css") + @""" rel=""stylesheet"">");
            rr.WriteLine(@"    <link href=""" + GT(path, isweb, @"css/theme-dark.css") + @""" rel=""stylesheet"">");
            rr.WriteLine(@"    <script src=""" + GT(path, isweb, @"js/jquery-1.8.2.min.js") + @"""></script>");
            rr.WriteLine(@"    <script src=""" + GT(path, isweb, @"js/jquery.mousewheel.min.js") + @"""></script>");
            rr.WriteLine(@"    <script src=""" + GT(path, isweb, @"js/github.info.js") + @"""></script>");
            rr.WriteLine(@"    <script src=""" + GT(path, isweb, @"js/tile-slider.js") + @"""></script>");
            rr.WriteLine(@"    <script src=""" + GT(path, isweb, @"js/carousel.js") + @"""></script>");

            rr.WriteLine(@"");
            rr.WriteLine(@"    <title>" + Title + @"</title>");
            rr.WriteLine(@"    <style>");
            rr.WriteLine(@"        body {");
            rr.WriteLine(@"            background: #1d1d1d;");
            // When both background declarations are valid the later one wins, so the bgImage
            // picture over black, fixed and repeated horizontally, is what applies.
            rr.WriteLine(@"            background: url(""" + GT(path, isweb, bgImage) + @""") repeat-x left top #000000 fixed;");
            rr.WriteLine(@"        }");

            // Small tiles shrink to 120px squares and double tiles to 250px. Icons shrink to 56px
            // and grow to 64px on hover, with negative margins of half each size, so the offset
            // goes from -28px to -32px as the icon grows.
            if (isSmallTile)
            {
                rr.WriteLine(@".tile.icon  > .tile-content  > img {");
                rr.WriteLine(@"      width: 56px;");
                rr.WriteLine(@"      height: 56px;");
                rr.WriteLine(@"      margin-left: -28px;");
                rr.WriteLine(@"      margin-top: -28px;");
                rr.WriteLine(@"}");
                rr.WriteLine(@"");
                rr.WriteLine(@".tile.icon  > .tile-content  > img:hover {");
                rr.WriteLine(@"      width: 64px;");
                rr.WriteLine(@"      height: 64px;");
                rr.WriteLine(@"      margin-left: -32px;");
                rr.WriteLine(@"      margin-top: -32px;");
                rr.WriteLine(@"}");
                rr.WriteLine(@"");
                rr.WriteLine(@".tile {");
                rr.WriteLine(@"  width: 120px;");
                rr.WriteLine(@"  height: 120px;");
                rr.WriteLine(@"}");
                rr.WriteLine(@".tile.double {");
                rr.WriteLine(@"  width: 250px;");
                rr.WriteLine(@"}");
                rr.WriteLine(@".tile.double-vertical {");
                rr.WriteLine(@"  height: 250px;");
                rr.WriteLine(@"}");
            }

            rr.WriteLine(@"    </style>");
            rr.WriteLine(@"");
            rr.WriteLine(@"   <script>");
            // LinkType and tileAlign are written as numbers through ExtensionObject.ToInteger.
            // defWidth follows the tile width chosen above, 120 for small tiles and otherwise 150.
            // All of these globals are declared before fenbemex.js is included below.
            rr.WriteLine(@"      var LinkType=" + ExtensionObject.ToInteger(LinkType) + @";");
            if (isSmallTile)
            {
                rr.WriteLine(@"        var defWidth = 120;");
            }
            else
            {
                rr.WriteLine(@"        var defWidth = 150;");
            }
            rr.WriteLine(@"        var automode = " + ExtensionObject.ToInteger(tileAlign) + @";   //0=Not Select(중첩-단순히 Flat:Left상태) , 1=One Line, 2=넓이 자동 계산");
            rr.WriteLine(@"        var slideTime = 'slow';");
            rr.WriteLine(@"    </script>");
            rr.WriteLine(@"    <script src=""" + GT(path, isweb, @"js/fenbemex.js") + @"""></script>");
            rr.WriteLine(@"    </head>");
            rr.WriteLine(@"");
            rr.WriteLine(@"    <body class=""modern-ui"" onresize=""Resize(false);"" onload=""Resize(true);"">");
            rr.WriteLine(@"");
            // A DescTopMargin of 0 adds no margin, while 30 appends "margin-top:30px". The panel
            // always starts hidden.
            rr.WriteLine(@"    <div ID=""DescArea"" style=""width:100%;display:none;" + (DescTopMargin==0 ? "" : "margin-top:" + DescTopMargin.ToString() + "px" ) + @""">");
            rr.WriteLine(@"        <div ID=""DescMain"" style=""width:100%;"">");
            rr.WriteLine(@"            <div ID=""DescTopButtons"" style=""width:100%;"">");

            // RunAfterShow gets a padded box holding only the close button. Any other link type
            // gets a centred 620px box with the DoRun button placed before the close button.
            if (LinkType == Win8Link.RunAfterShow)
            {
                rr.WriteLine(@"                <div style=""padding:10px;height:110px;"">");
            }
            else
            {
                rr.WriteLine(@"                <div style=""margin:0 auto;width:620px;height:110px;"">");
                rr.WriteLine(@"                    <div id=""LinkConfirm"" style=""padding-top:20px;padding-right:20px;float:left;""><a " + self + @" href=""javascript:DoRun();"" id=""runpgm"" class=""modalbutton"" img=""" + GT(path, isweb, @"image/run.png") + @""" style=""z-index:6000;""></a></div>");
            }

            rr.WriteLine(@"                        <div id=""LinkClose"" style=""padding-top:20px;float:left;""><a " + self + @" href=""javascript:DoClose(this);"" id=""closepgm"" class=""modalbutton"" img=""" + GT(path, isweb, @"image/close.png") + @""" style=""z-index:6000;""></a></div>");
            rr.WriteLine(@"                </div>");
            rr.WriteLine(@"            </div>");
            rr.WriteLine(@"            <div id=""DescHelp"" style=""border-bottom: 1px solid black;background: url('" + GT(path, isweb, @"image/bghelp.jpg") + @"') repeat;padding:5px;"">");
            rr.WriteLine(@"              <div id=""DescText"" class=""modaldesc"">");
            rr.WriteLine(@"              </div>");
            rr.WriteLine(@"            </div>");
            rr.WriteLine(@"         </div>");
            rr.WriteLine(@"    </div>");
            rr.WriteLine(@"");
            // Left open here; Footer's first closing div ends it.
            rr.WriteLine(@"<div class=""page secondary fixed-header"">");
            rr.WriteLine(@"");

            return rr.ToTrim();
        }

        /// <summary>
        /// Closes the page div that Header left open, then the body and html elements. It must be
        /// the last markup call on the writer.
        /// </summary>
        public string Footer(StringWriter rr, string path, bool isWeb)
        {
            rr.WriteLine(@"</div><br><br>");
            rr.WriteLine(@"</body>");
            rr.WriteLine(@"</html>");

            return rr.ToTrim();
        }

        /// <summary>
        /// Writes the page header and opens the tile region. With useSearch, it can add a
        /// navigation bar, a background picker, a group jump list and a search box, each behind its
        /// own flag or null check. Without useSearch, only the picker can appear, and only when
        /// Win8TileShowPicSelectNotInMax is also true. The user block and the h1 title are always
        /// written.
        /// </summary>
        public string PageStart(StringWriter rr, string path, bool isWeb, string TopTitle, string bgImage, string bigName, string smallName, string tImage, string PageMoreStyle = @"margin-top:-20px;", bool useSearch=false, bool Win8TileShowPicSelectNotInMax=false, NameValueCollection mGroup = null, NameValueCollection mBackimage = null, bool ShowSearch = true, bool ShowConfig = true, bool ShowTopMenu = true, string TopStyle = "")
        {
            rr.WriteLine(@"    <div class=""page-header"" style=""" + TopStyle + @""">");
            rr.WriteLine(@"        <div class=""page-header-content"">");
            if (useSearch)
            {
                if (ShowTopMenu)
                {
                    rr.WriteLine(@"            <div style=""position:absolute;top:5px;left:117px;"">");
                    rr.WriteLine(@"                ");
                    rr.WriteLine(@"                <div style=""float:left;padding-right:5px;""><a " + self + @" href=""javascript:ScrollTo(0,0);""><i class=""icon-home hanfont"" style=""color:white;"">맨앞</i></a></div>");
                    rr.WriteLine(@"                <div style=""float:left;padding-right:5px;""><a " + self + @" href=""javascript:Wheel(7,false);""><i class=""icon-arrow-left hanfont"" style=""color:white;""></i></a></div>");
                    rr.WriteLine(@"                <div style=""float:left;padding-right:5px;""><a " + self + @" href=""javascript:Wheel(7,true);""><i class=""icon-arrow-right hanfont"" style=""color:white;""></i></a></div>");
                    // Settings is the only entry in this bar with its own switch. Home, the two
                    // scroll arrows and exit are written whenever ShowTopMenu is true.
                    if (ShowConfig) rr.WriteLine(@"                <div style=""float:left;padding-right:5px;""><a " + self + @" href=""javascript:DoRun('TT_ToolConfig');""><i class=""icon-wrench hanfont"" style=""color:white;"">환경설정</i></a></div>");
                    rr.WriteLine(@"                <div style=""float:left;padding-right:5px;""><a " + self + @" href=""javascript:DoRun('TT_DefToolExit');""><i class=""icon-exit hanfont"" style=""color:white;"">종료</i></a></div>");
                    rr.WriteLine(@"            </div>");
                }

                if (mBackimage != null)
                {
                    rr.WriteLine(@"            <div style=""position:absolute;top:100px;left:118px;"">");
                    // Writes one icon per key, in collection order. The key that equals bgImage
                    // after trimming and lowercasing is drawn yellow, and the others white. Each
                    // icon calls ChangeBack with its key, its 1-based index and the total. With
                    // three keys and the second one matching, that is ChangeBack('key', 2, 3) on
                    // the yellow icon with id bg2.
                    for (int m = 0; m < mBackimage.Count; m++)
                    {
                        string retval = mBackimage.GetKey(m);
                        string newColor = "white";
                        if (bgImage.ToTrimLower() == retval.ToTrimLower())
                            newColor = "yellow";
                        rr.WriteLine(@"            <div style=""float:left;padding-right:3px;""><a " + self + @" href=""javascript:ChangeBack('" + retval + "', " + (m + 1).ToString() + "," + (mBackimage.Count).ToString() + ");\" onfocus=\"this.blur();\"><i id=\"bg" + (m + 1).ToString() + @""" class=""icon-grid-view hanfont"" style=""color:" + newColor + @";""></i></a></div>");
                    }
                    rr.WriteLine(@"            </div>");
                    rr.WriteLine(@"            <div id=""StatusNotify"" style=""position:absolute;top:124px;right:40px;"">");
                    rr.WriteLine(@"            </div>");
                }

                rr.WriteLine(@"            <div style=""position:absolute;top:5px;right:25px;"">");

                if (mGroup != null)
                {
                    rr.WriteLine(@"                <div style=""width:90px;float:left;padding-top:5px;"">");
                    rr.WriteLine(@"                    <i class=""icon-enter hanfont"" style=""color:white;"">바로가기</i>");
                    rr.WriteLine(@"                </div>");
                    rr.WriteLine(@"                <div class=""input-control select"" style=""float:left;padding-right:15px;width:200px;"">");
                    rr.WriteLine(@"                    <select id=""cmbGroup"" onChange=""javascript:DoGroup();"" class=""hanfont"" style=""font-size:12px;"">");

                    // Keys become option values and values become the visible text. A value whose
                    // first four characters are "@br@", compared after trimming and lowercasing,
                    // loses those characters and gets an empty option written before it. For
                    // example, "@br@Sales" yields a blank option followed by one showing "Sales".
                    for (int m = 0; m < mGroup.Count; m++)
                    {
                        string retval1 = mGroup.GetKey(m);
                        string retval2 = mGroup.Get(m);

                        if (retval2.Left(4).ToTrimLower() == "@br@")
                        {
                            retval2 = retval2.Substring(4);
                            rr.WriteLine(@"                        <option value=""""></option>");
                        }

                        rr.WriteLine(@"                        <option value=""" + retval1 + @""">" + retval2 + @"</option>");
                    }

                    rr.WriteLine(@"                    </select>");
                    rr.WriteLine(@"                </div>");
                }

                if (ShowSearch)
                {
                    rr.WriteLine(@"                <div style=""width:25px;float:left;padding-top:5px;"">");
                    rr.WriteLine(@"                    <i class=""icon-search"" style=""color:white;""></i>");
                    rr.WriteLine(@"                </div>");
                    rr.WriteLine(@"                <div class=""input-control text span3"" style=""float:left;"">");
                    // Every key release in the box calls the page's searchCheck with 1.
                    rr.WriteLine(@"                    <input id=""searchtext"" name=""searchtext"" type=""text"" onkeyup=""javascript:searchCheck(1);""/>");
                    rr.WriteLine(@"                </div>");
                }

                rr.WriteLine(@"            </div>");
                rr.WriteLine(@"");
            }
            else
            {
                // The same picker as in the search layout, placed 2px higher (98 instead of 100),
                // with its status placeholder also moved up 2px (122 instead of 124).
                if (mBackimage != null & Win8TileShowPicSelectNotInMax)
                {
                    rr.WriteLine(@"            <div style=""position:absolute;top:98px;left:118px;"">");
                    for (int m=0;m<mBackimage.Count;m++)
                    {
                        string retval = mBackimage.GetKey(m);
                        string newColor = "white";
                        if (bgImage.ToTrimLower() == retval.ToTrimLower())
                            newColor = "yellow";
                        rr.WriteLine(@"            <div style=""float:left;padding-right:3px;""><a " + self + @" href=""javascript:ChangeBack('" + retval + "', " + (m + 1).ToString() + "," + (mBackimage.Count).ToString() + ");\" onfocus=\"this.blur();\"><i id=\"bg" + (m+1).ToString() +@""" class=""icon-grid-view hanfont"" style=""color:" + newColor + @";""></i></a></div>");
                    }
                    rr.WriteLine(@"            </div>");
                    rr.WriteLine(@"            <div id=""StatusNotify"" style=""position:absolute;top:122px;right:40px;"">");
                    rr.WriteLine(@"            </div>");
                }
            }

            rr.WriteLine(@"            <div class=""user-login"">");
            rr.WriteLine(@"                <a " + self + " href=\"#\">");
            rr.WriteLine(@"                    <div class=""name"">");
            rr.WriteLine(@"                        <span class=""first-name"">" + bigName + "</span>");
            rr.WriteLine(@"                        <span class=""last-name"">" + smallName + "</span>");
            rr.WriteLine(@"                    </div>");
            // An empty tImage writes no avatar. Otherwise GT gets an empty path and isuri false,
            // so the image string is used as passed apart from separator replacement.
            if (tImage != "")
            {
                rr.WriteLine(@"                  <div class=""avatar"">");
                rr.WriteLine(@"                   <img src=""" + GT("", isWeb, tImage, false) + @"""/>");
                rr.WriteLine(@"                </div>");
            }
            rr.WriteLine(@"                </a>");
            rr.WriteLine(@"            </div>");
            rr.Write(@"<h1 style=""margin-left:-4px;"">");
            rr.Write(@"            " + TopTitle);
            rr.Write(@"</h1>");
            rr.WriteLine(@"        </div>");
            rr.WriteLine(@"    </div>");
            // Both region divs stay open here so groups can be written into them; PageEnd closes
            // them.
            rr.WriteLine(@"    <div class=""page-region"" style=""" + PageMoreStyle + @""">");
            rr.WriteLine(@"    <div class=""page-region-content tiles"">");
            return rr.ToTrim();
        }
        
        /// <summary>
        /// A shorter header with no menus and no user block. The title block is written only when
        /// TopTitle is not empty, and the same two region divs are left open for PageEnd.
        /// </summary>
        public string PageStart(StringWriter rr, string path, bool isWeb, string TopTitle="", string PageMoreStyle = @"margin-top:-20px;")
        {
            rr.WriteLine(@"    <div class=""page-header "">");
            if (TopTitle != "")
            {
                rr.WriteLine(@"        <div class=""page-header-content"">");
                rr.Write(@"<h1 style=""margin-left:-4px;"">");
                rr.Write(@"            " + TopTitle);
                rr.Write(@"</h1>");
                rr.WriteLine(@"        </div>");
            }
            rr.WriteLine(@"    </div>");
            rr.WriteLine(@"    <div class=""page-region"" style=""" + PageMoreStyle + @""">");
            rr.WriteLine(@"    <div class=""page-region-content tiles"">");
            return rr.ToTrim();
        }

        /// <summary>
        /// Closes the page-region-content and page-region divs that either PageStart overload left
        /// open.
        /// </summary>
        public string PageEnd(StringWriter rr, string path, bool isWeb)
        {
            rr.WriteLine(@"    </div>");
            rr.WriteLine(@"    </div>");

            return rr.ToTrim();
        }

        /// <summary>
        /// Opens a tile-group div whose style comes from styleWW (322px wide by default) and adds
        /// an h2 only when GroupTitle is not empty. GroupEnd must follow to close it.
        /// </summary>
        public string GroupStart(StringWriter rr, string path, bool isWeb, string GroupTitle, string styleWW = "width: 322px;")
        {
            rr.WriteLine(@"<div class=""tile-group"" style=""" + styleWW + @""">");
            if (GroupTitle!="") rr.WriteLine(@"                 <h2>" + GroupTitle + @"</h2>");
            return rr.ToTrim();
        }

        /// <summary>
        /// Gives the group the id GroupKey. When either title is set, it adds a full-width header
        /// row with an optional left label under groupLeftID, the h2 in a div with id GroupKey plus
        /// "TitleTable", and the h6 in GroupKey plus "RightTable". TitleisHan and RightisHan add
        /// the hanfont class.
        /// </summary>
        public string GroupStart(StringWriter rr, string path, bool isWeb, string GroupKey, string GroupTitle, string GroupTitleStyle, bool TitleisHan, string RightTitle, string RightTitleStyle, bool RightisHan, bool RightisNewLine, string groupLeftID = "", string groupLeftText = "", string styleWW = "width: 322px;", string TitleAreaStyle="", bool RightDisplay=true)
        {
            rr.WriteLine(@"<div id=""" + GroupKey + @""" class=""tile-group"" style=""" + styleWW + @""">");
            if (GroupTitle != "" || RightTitle != "")
            {
                rr.WriteLine(@"<div style=""width:100%;"">");
                if (groupLeftText != "")
                {
                    rr.WriteLine(@"<div id=""" + groupLeftID + @""" class=""pagename""><i class=""icon-comments-3""></i>" + groupLeftText + "</div>");
                }
                string RightTable = "";
                // The right title is written only when RightTitle is set. With RightisNewLine it
                // has no style and comes after a full-width title div. Otherwise it floats right
                // and gets display:none when RightDisplay is false.
                if (RightTitle != "") RightTable = @"<div id=""" + GroupKey + @"RightTable"" " + (RightisNewLine ? "" : @"style=""float:right;margin-top:13px;margin-right:11px;" + (RightDisplay ? "" : "display:none") + @"""") + @"><h6" + (RightisHan ? @" class=""hanfont"" " : "") + @" style=""" + RightTitleStyle + @""">" + (RightTitle == "" ? "&nbsp;" : RightTitle) + @"</h6></div>";
                rr.WriteLine(@"<div id=""" + GroupKey + @"TitleTable"" style=""" + (RightisNewLine ? "width:100%;" : "") + @"float:left;" + TitleAreaStyle + @"""><h2" + (TitleisHan ? @" class=""hanfont""" : "") + @" style=""" + GroupTitleStyle + @""">" + GroupTitle + @"</h2></div>" + RightTable);
                rr.WriteLine(@"</div>");
            }
            return rr.ToTrim();
        }

        /// <summary>
        /// Writes the same kind of header row as the long GroupStart without opening a tile-group,
        /// so no GroupEnd is needed; the row div takes the id GroupKey. Unlike GroupStart, the
        /// right h6 is always written with the row and shows &amp;nbsp; when RightTitle is empty.
        /// </summary>
        public string GroupTitle(StringWriter rr, string path, bool isWeb, string GroupKey, string GroupTitle, string GroupTitleStyle, bool TitleisHan, string RightTitle, string RightTitleStyle, bool RightisHan, bool RightisNewLine, string groupLeftID = "", string groupLeftText = "")
        {
            if (GroupTitle != "" || RightTitle != "")
            {
                rr.WriteLine(@"<div id=""" + GroupKey + @""" style=""width:100%;"">");
                if (groupLeftText != "")
                {
                    rr.WriteLine(@"<div id=""" + groupLeftID + @""" class=""pagename""><i class=""icon-comments-3""></i>" + groupLeftText + "</div>");
                }
                rr.WriteLine(@"<div style=""" + (RightisNewLine ? "width:100%;" : "") + @"float:left;""><h2" + (TitleisHan ? @" class=""hanfont""" : "") + @" style=""" + GroupTitleStyle + @""">" + GroupTitle + @"</h2></div>" + (RightisNewLine ? "" : "") + @"<div " + (RightisNewLine ? "" : @"style=""float:right;margin-top:13px;margin-right:11px;""") + @"><h6" + (RightisHan ? @" class=""hanfont"" " : "") + @" style=""" + RightTitleStyle + @""">" + (RightTitle == "" ? "&nbsp;" : RightTitle) + @"</h6></div>");
                rr.WriteLine(@"</div>");
            }
            return rr.ToTrim();
        }

        /// <summary>
        /// Closes one tile-group div, so each GroupStart needs exactly one matching call.
        /// </summary>
        public string GroupEnd(StringWriter rr, string path, bool isWeb)
        {
            rr.WriteLine(@"    </div>");
            return rr.ToTrim();
        }

        /// <summary>
        /// Writes one tile: an optional wrapping link, a div carrying the tile, size, selection and
        /// colour classes, the image area, and a brand bar with title, badge and bottom icon.
        /// </summary>
        public string Tile(StringWriter rr, string path, bool isWeb, string Key, Win8TileColor bgColor, Win8TileBackMode isTransBack, string HrefSrc, string ButtonTitle, string ButtonDesc, string ButtonImage, string ImgStyle, bool isDoubleSize, bool isSelected, string BottomCnt="", bool isBottomActivity = false, string BottomiConSrc="", bool isuri=false)
        {
            // The colour class comes from the enum member name. For blue, Trans gives
            // "tp-color-blue", HalfTrans gives "bg-color-blue-trans", and any other mode gives
            // "bg-color-blue".
            string BackColor = "";
            if (isTransBack == Win8TileBackMode.Trans)
            {
                BackColor = @"tp-color-" + bgColor.ToString();
            }
            else
            {
                BackColor = @"bg-color-" + bgColor.ToString() + (isTransBack == Win8TileBackMode.HalfTrans ? @"-trans" : "");
            }


            // An empty HrefSrc writes no opening anchor, and the matching check below also skips
            // the closing one, so the tags stay paired.
            if (HrefSrc != "") rr.WriteLine(@"<a href=""" + HrefSrc + @""" " + self + @" >");
            rr.WriteLine(@"<div " + (Key=="" ? "" : @"ID=""" + Key +  @""" ") + @"class=""tile " + (isDoubleSize?"double ":"" ) + (isSelected ? "selected " : "") + BackColor + @" icon""  title=""" + ButtonDesc + @""">");
            rr.WriteLine(@"    <div class=""tile-content"" style=""" + ImgStyle + @""">");
            // Only the main image honours isuri. The bottom icon below always goes through GT with
            // isuri true, so its joined path must form an absolute URI.
            if (ButtonImage!="") rr.WriteLine(@"        <img src=""" + GT(path, isWeb, ButtonImage, isuri) + @"""/>");
            rr.WriteLine(@"    </div>");
            rr.WriteLine(@"    <div class=""brand"">");
            if (ButtonTitle != "")
            {
                // A title with neither a badge nor a bottom icon is centred with 15px padding on
                // each side; otherwise the span has no inline style.
                if (BottomCnt == "" && BottomiConSrc == "")
                {
                    rr.WriteLine(@"        <span class=""name hanfont"" style=""text-align:center;margin-left:0px;margin-right:0px;padding-left:15px;padding-right:15px;"">" + ButtonTitle + @"</span>");
                }
                else
                {
                    rr.WriteLine(@"        <span class=""name hanfont"">" + ButtonTitle + @"</span>");
                }
            }

            // isBottomActivity adds the activity class to the badge.
            if (BottomCnt != "") rr.WriteLine(@"        <div class=""badge" + (isBottomActivity?" activity":"") + @""">" + BottomCnt + "</div>");
            if (BottomiConSrc != "") rr.WriteLine(@"        <img class=""icon"" src=""" + GT(path, isWeb, BottomiConSrc) + @"""/>");
            rr.WriteLine(@"    </div>");
            rr.WriteLine(@"</div>");


            if (HrefSrc != "") rr.WriteLine(@"</a>");

            return rr.ToTrim();
        }

        /// <summary>
        /// Writes a shortcut whose click runs HrefSrc as script, with an icon-iconName glyph and
        /// the title. The badge span is always present, hidden with display:none when Counts is
        /// empty, so the markup has the same parts whether or not a count shows.
        /// </summary>
        public string ShortCut(StringWriter rr, string path, bool isWeb, string Key, string HrefSrc, string ButtonTitle, string ButtonDesc, string iconName, string Counts = "", Win8TileColor CountbgColor = Win8TileColor.blue)
        {

            rr.WriteLine(@"<a onclick=""" + HrefSrc + @""" class=""shortcut"" ID=""" + Key + @""" title=""" + ButtonDesc + @""">");
            rr.WriteLine(@"                    <span class=""icon"">");
            rr.WriteLine(@"                        <i class=""icon-" + iconName + @"""></i>");
            rr.WriteLine(@"                    </span>");
            rr.WriteLine(@"                    <span class=""label hanfont"" style=""line-height:120%"">");
            rr.WriteLine(@"                        " + ButtonTitle);
            rr.WriteLine(@"                    </span>");
            if (Counts != "")
            {
                rr.WriteLine(@"                    <span class=""badge bg-color-" + CountbgColor.ToString() + @""">" + Counts + "</span>");
            }
            else
            {
                rr.WriteLine(@"                    <span class=""badge bg-color-" + CountbgColor.ToString() + @""" style=""display:none;""></span>");
            }
            rr.WriteLine(@"                </a>");
            return rr.ToTrim();
        }

        /// <summary>
        /// Writes a coloured notice box, optionally wrapped in a link, with an optional close link,
        /// icon and image, followed by the bold title and the description text. Icon and image
        /// paths go through GT with the given isuri.
        /// </summary>
        public string Notice(StringWriter rr, string path, bool isWeb, string Key, string HrefSrc, Win8TileColor BGColor, string ButtonTitle, string ButtonDesc, bool showClose = false, string iconImg="", string image="", string style = "", bool isuri=false)
        {
            if (HrefSrc != "") rr.WriteLine(@"<a href=""" + HrefSrc + @""" " + self + @" >");
            rr.WriteLine(@"                            <div class=""notices"" style=""" + style + @""">");
            rr.WriteLine(@"                                <div class=""bg-color-" + BGColor.ToString() + @""">");
            if (showClose) rr.WriteLine(@"                                    <a " + self + @" href=""#"" class=""close""></a>");
            if (iconImg != "") rr.WriteLine(@"                                    <div class=""notice-icon""><img src=""" + GT(path, isWeb, iconImg, isuri) + @""" /></div>");
            if (image != "") rr.WriteLine(@"                                    <div class=""notice-image""><img src=""" + GT(path, isWeb, image , isuri) + @""" /></div>");
            rr.WriteLine(@"                                    <div class=""notice-header fg-color-white"" style=""font-weight:bold;"">" + ButtonTitle + @"</div>");
            rr.WriteLine(@"                                    <div class=""notice-text"">" + ButtonDesc + @"</div>");
            rr.WriteLine(@"                                </div>");
            rr.WriteLine(@"                            </div>");

            if (HrefSrc != "") rr.WriteLine(@"</a>");
            return rr.ToTrim();
        }
        /// <summary>
        /// Replaces the inner HTML of the element that Document.All finds under tid. The work runs
        /// in a delegate passed to m_br.InvokeEx. Any exception inside it, such as from a missing
        /// element or document, is caught and dropped, so the call then has no effect.
        /// </summary>
        public void SetInnerHTML(WebBrowser m_br, string tid, string innerHTML)
        {
            m_br.InvokeEx(() =>
            {
                try
                {
                    m_br.Document.All[tid].InnerHtml = innerHTML;
                }
                catch
                {
                }
            }, AggregateExceptionHandle.MessageBox);
        }

        /// <summary>
        /// Calls the page's BlockingCommand script function with isBlocking through
        /// Document.InvokeScript, using the same InvokeEx and empty-catch pattern; the methods
        /// below follow it too.
        /// </summary>
        public void BlockingCommand(WebBrowser m_br, bool isBlocking)
        {
            m_br.InvokeEx(() =>
            {
                try
                {
                    m_br.Document.InvokeScript("BlockingCommand", new object[] { isBlocking });
                }
                catch
                {
                }
            }, AggregateExceptionHandle.MessageBox);
        }

        /// <summary>
        /// Passes only the table id; the page script decides how the rows are removed.
        /// </summary>
        public void TableRemoveAllRow(WebBrowser m_br, string tid)
        {
            m_br.InvokeEx(() =>
            {
                try
                {
                    m_br.Document.InvokeScript("TableRemoveAllRow", new object[] { tid });
                }
                catch
                {
                }
            }, AggregateExceptionHandle.MessageBox);
        }

        /// <summary>
        /// The row markup reaches the script as a plain string after the table id.
        /// </summary>
        public void TableAddRow(WebBrowser m_br, string tid, string html)
        {
            m_br.InvokeEx(() =>
            {
                try
                {
                    m_br.Document.InvokeScript("TableAddRow", new object[] { tid, html });
                }
                catch
                {
                }
            }, AggregateExceptionHandle.MessageBox);
        }

        /// <summary>
        /// Key and the new count text are passed to the script in that order, and the count stays a
        /// string.
        /// </summary>
        public void UpdateShortCutCount(WebBrowser m_br, string Key, string newCount)
        {
            m_br.InvokeEx(() =>
            {
                try
                {
                    m_br.Document.InvokeScript("UpdateShortCutCount", new object[] { Key, newCount });
                }
                catch
                {
                }
            }, AggregateExceptionHandle.MessageBox);
        }

        /// <summary>
        /// Any of the three values the caller leaves out reaches the script as the literal text
        /// "*none*", while an empty string is passed on like any other value.
        /// </summary>
        public void UpdateShortCutStatus(WebBrowser m_br, string Key, string namehtml="*none*", string iconname="*none*", string newCount="*none*")
        {
            m_br.InvokeEx(() =>
            {
                try
                {
                    m_br.Document.InvokeScript("UpdateShortCutStatus", new object[] { Key, namehtml, iconname, newCount });
                }
                catch
                {
                }
            }, AggregateExceptionHandle.MessageBox);
        }
    }
}
