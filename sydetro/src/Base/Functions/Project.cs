/*
 * Reads .sln solution files and .csproj project files as plain text, lists what they contain, and
 * edits the language .resx entries inside them. The file also holds form layout, lookup and
 * scheduling helpers that are not tied to that work. GetProjectFromSin turns a solution into
 * project file paths. GetFilesFromProject lists a project's items, optionally as four-field
 * records. Both UpdateProject methods read those records to find localizable forms, then remove or
 * insert language .resx elements in the project text, back the file up and save it. NormalizeForm
 * stores its controls in the header panel's Tag so the Resize handler can lay them out later.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using sydetro;
using sydetro.Type;
using sydetro.Win.Tool.UI;

using CMX = sydetro.Type.MessageBoxEx;
using IO = System.IO;

namespace sydetro.Base.Functions
{
    /// <summary>
    /// Instance helpers built on CBase. Most members call the shared iasm helpers rather than
    /// keeping their own state; the two pens are the only fields.
    /// </summary>
    public class Project : CBase
    {
        /// <summary>
        /// Only the pens' colors are read, by the paint handlers: a light gray and a white. The pen
        /// width is never used.
        /// </summary>
        private Pen TPen = new Pen(Color.FromArgb(213, 213, 213), (float)1);
        private Pen TWPen = new Pen(Color.FromArgb(255, 255, 255), (float)1);

        public Project()
        {

        }

        /// <summary>
        /// Passes the root object to the CBase constructor; no other setup is done here.
        /// </summary>
        public Project(CRoot pClass)
            : base(pClass)
        {

        }

        /// <summary>
        /// Returns one entry per distinct project path found in the solution, with key and value
        /// both set to the combined path.
        /// </summary>
        public NameValueCollection GetProjectFromSin(string TargetSin)
        {
            //솔루션 경로
            string SolutionPath = iasm.File.GetFilePath(TargetSin);
            //프로젝트 파일정보
            NameValueCollection rt = new NameValueCollection();
            //파일 텍스트
            string FileText = iasm.File.OpenText(TargetSin);
            //프로젝트 자르기
            NameValueCollection stPrj = new NameValueCollection();

            // Each project line in a solution reads Project("{type}") = "Name", "Path", "{id}", so
            // this marker sits just before the project name.
            string ft = ") = \"";
            int j = 0;
            while (true)
            {
                // The scan starts at the last match plus the marker length, so each project line
                // is taken once.
                j = FileText.IndexOf(ft, j);
                if (j < 0) { break; }
                // The slice runs from the marker to the next EndProject. If no EndProject follows,
                // the match is skipped but the scan still moves on.
                int fe = FileText.IndexOf("EndProject", j);
                if (fe >= 0)
                {
                    string tPrj = (FileText.Substring(j, fe - j));
                    // Using the slice as its own key makes a repeated project block collapse into
                    // one entry.
                    stPrj.Set(tPrj, tPrj);
                }
                j += ft.Length;
            }

            for (int l = 0; l < stPrj.Count; l++)
            {
                // The slice starts at ') = "', so splitting on quotes gives [0] ') = ', [1] the
                // name, [2] '", "' and [3] the relative project path.
                string[] arrPrj = stPrj[l].Split('\"');
                // The relative path is resolved against the solution's folder, which is where the
                // solution format measures it from.
                string ft2 = iasm.File.Combine(SolutionPath, arrPrj[3]);
                rt.Set(ft2, ft2);
            }

            return rt;
        }

        /// <summary>
        /// Returns the path of every Compile item, in file order, resolved against the project's
        /// folder. Duplicates are kept.
        /// </summary>
        public StringCollection GetFilesFromProject(string csprojFile)
        {
            StringCollection rt = new StringCollection();
            //Root경로
            string InRootDir = iasm.File.GetFilePath(csprojFile);
            //해당 프로젝트 파일을 읽는다
            string cjsprojFile = csprojFile;
            string ProjectFile = iasm.File.OpenText(cjsprojFile);
            int IndexMode = 0;
            int FileCount = 0;
            string ftComple = "Compile Include=\"";
            if (IndexMode == 1) ftComple = "EmbeddedResource Include=\"";

            int r = 0;
            while (true)
            {
                int i1 = ProjectFile.IndexOf(ftComple, r);
                if (i1 < 0) { break; }
                // The closing quote is searched from one character past the opening quote, and the
                // text between the two quotes becomes the Include value.
                int i2 = ProjectFile.IndexOf("\"", i1 + ftComple.Length + 1);
                string ft = ProjectFile.Substring(i1 + ftComple.Length, i2 - i1 - ftComple.Length);
                string FilePath = iasm.File.Combine(InRootDir, ft);
                string FileName = iasm.File.GetFileName(FilePath);
                string FileLowerName = FileName.ToTrimLower();
                string FileExt = iasm.File.GetFileExtension(FilePath, true).ToTrimLower();
                string FileNameOnly = iasm.File.GetFileOnlyName(FilePath).ToTrimLower();

                // The next search starts after the closing quote, so each Include is read once.
                r = i2 + 1;

                rt.Add(FilePath);
                FileCount++;
            }

            return rt;
        }

        /// <summary>
        /// 특별 폴더에 대한 파일리스트 작성
        /// </summary>
        public bool GetFilesFromProject(StringCollection stFiles, string pPath, bool isAllFile = true,
            string[] skipFile = null, bool IncludeRESX = true, bool IncludeMultiLangRESX = true,
            bool includeFileMode = false, bool includeLink = false, bool includeXaml = false)
        {
            // Appends to stFiles rather than replacing it, so a caller can gather several folders
            // into one collection.
            bool rt = false;
            if (pPath == "") return rt;
            // The folder must end with a backslash, because the Include values below are combined
            // with it as relative paths.
            pPath = pPath.AddRight("\\");
            if (iasm.File.DirectoryExist(pPath) == false) return rt;
            // Only the first .csproj in the folder is read, in whatever order Directory.GetFiles
            // returns them.
            string[] ExistsProject = IO.Directory.GetFiles(pPath, "*.csproj");
            if (ExistsProject == null || ExistsProject.Length == 0) return rt;
            string tPrj = ExistsProject[0];

            string pPrjInfo = iasm.File.OpenText(tPrj); //csproj 파일읽기

            int IndexMode = 0;  //0:Compile Mode 1:EmbededResource 2:None 3:Page
            int FileCount = 0;  //폴더에 집어넣은 파일 개수

            // These flags mark which extra passes (EmbeddedResource, None, Page) have already run.
            // Each item type is therefore scanned at most once.
            bool b1 = false;
            bool b2 = false;
            bool b3 = false;
            int r = 0;
            while (true)
            {
                // Each outer pass picks the element name to search for from IndexMode, then the
                // inner loop walks every match of it.
                string ft2 = "Compile Include=\"";
                if (IndexMode == 1)
                {
                    ft2 = "EmbeddedResource Include=\"";
                }
                else if (IndexMode == 2)
                {
                    ft2 = "None Include=\"";
                }
                else if (IndexMode == 3)
                {
                    ft2 = "Page Include=\"";
                }

                int k = 0;
                while (true)
                {
                    int i1 = pPrjInfo.IndexOf(ft2, k);
                    if (i1 < 0) { break; }
                    int i2 = pPrjInfo.IndexOf("\"", i1 + ft2.Length + 1);
                    string ft = pPrjInfo.Substring(i1 + ft2.Length, i2 - i1 - ft2.Length);
                    string FilePath = iasm.File.Combine(pPath, ft);
                    // An Include containing "..\" points outside the project folder and is marked
                    // as a linked file with "1".
                    string LinkFile = "0";
                    if (ft.indexOfEx("..\\") >= 0) LinkFile = "1";
                    // Compile items map to 0, or to 2 when linked. EmbeddedResource maps to 3 and
                    // None maps to 1. Page items keep 0. ProjectTransModeText and
                    // ProjectTransModeColor use these numbers.
                    int ITransMode = 0;
                    if (IndexMode == 0)
                    {
                        if (LinkFile == "1")    //상위프로젝트참조
                        {
                            ITransMode = 2;
                        }
                        else
                        {
                            ITransMode = 0;
                        }
                    }
                    else if (IndexMode == 1)
                    {
                        ITransMode = 3;
                    }
                    else if (IndexMode == 2)
                    {
                        ITransMode = 1;
                    }
                    // The record holds link flag, full path, raw Include text and trans mode,
                    // joined by Var.spField. The UpdateProject methods split it back into four
                    // parts in that order.
                    string tdata = LinkFile.ToString() + Var.spField + FilePath + Var.spField + ft + Var.spField + ITransMode.ToString();
                    // Without includeFileMode the entry is just the full path, and no other
                    // information is kept.
                    if (includeFileMode == false) tdata = FilePath;

                    string FileName = iasm.File.GetFileName(FilePath);
                    string FileLowerName = FileName.ToTrimLower();
                    string FileExt = iasm.File.GetFileExtension(FilePath, true).ToTrimLower();
                    string FileNameOnly = iasm.File.GetFileOnlyName(FilePath).ToTrimLower();

                    // The next search starts after this item's closing quote. This is set before
                    // the filters below, so a continue still moves the scan forward.
                    k = i2 + 1;



                    // In filtered mode, designer files, AssemblyInfo.cs, resource classes and
                    // resources, and names in skipFile are dropped. XAML, .resx and .cs files are
                    // kept under their own rules, and any other extension is left out.
                    if (isAllFile == false)
                    {
                        if (FileLowerName.Right(12) == ".designer.cs") { continue; }
                        else if (FileLowerName == "assemblyinfo.cs") { continue; }
                        else if (FileLowerName.Right(11) == "resource.cs") { continue; }
                        else if (FileLowerName.Right(13) == "resource.resx" || FileLowerName == "resources.resx") { continue; }
                        else if (iasm.Identify.isExistInArray(skipFile, FileLowerName)) { continue; }
                        else if (FileExt == "xaml")
                        {
                            if (includeXaml)
                            {
                                stFiles.Add(tdata);
                                FileCount++;
                            }
                        }
                        else if (FileExt == "resx")
                        {
                            //Form.Designer.cs 파일이므로 제외.
                            if (FileLowerName.IndexOf(".Screen") >= 0) { }
                            else if (FileNameOnly.IndexOf(".") >= 0)
                            {
                                // The last dot-separated part of the name without extension is
                                // tested as a language code. For main.ko.resx that part is ko.
                                string[] TargetN = FileNameOnly.Split('.');
                                string ck = iasm.Module.GetLanguageName(TargetN[TargetN.Length - 1], true);
                                // A non-empty language name marks a language variant. It is added
                                // only when IncludeMultiLangRESX is set, while a dotted name with
                                // no language is added as usual.
                                if (ck != "")
                                {
                                    if (IncludeMultiLangRESX)
                                    {
                                        stFiles.Add(tdata);
                                        FileCount++;
                                    }
                                }
                                else
                                {
                                    stFiles.Add(tdata);
                                    FileCount++;
                                }
                            }
                            else
                            {
                                stFiles.Add(tdata);
                                FileCount++;
                            }

                        }
                        else if (FileExt == "cs")
                        {
                            stFiles.Add(tdata);
                            FileCount++;
                        }


                    }
                    else
                    {
                        // With isAllFile set, every item of the current type is added with no
                        // filtering.
                        stFiles.Add(tdata);
                        FileCount++;
                    }


                }
                // The Compile pass always runs first. After it the passes move in the order
                // EmbeddedResource, None, Page, skipping any that are not requested, and the loop
                // ends once no pass is left.
                if (IncludeRESX && b1 == false)
                {
                    b1 = true;
                    IndexMode = 1;
                }
                else if (includeLink && b2 == false)
                {
                    b2 = true;
                    IndexMode = 2;
                }
                else if (includeXaml && b3 == false)
                {
                    b3 = true;
                    IndexMode = 3;
                }
                else
                {
                    break;
                }
            }
            return rt;
        }

        /// <summary>
        /// 컨버팅 모드의 텍스트를 표시합니다.
        /// </summary>
        /// <param name="TransMode"></param>
        /// <returns></returns>
        private string ProjectTransModeText(int TransMode)
        {
            // Turns a trans mode number from GetFilesFromProject into the label shown in the debug
            // box. Any number outside 0 to 3 gives an empty string.
            string rt = "";
            if (TransMode == 0)
            {
                rt = "프로젝트파일";
            }
            else if (TransMode == 1)
            {
                rt = "컴파일없음";
            }
            else if (TransMode == 2)
            {
                rt = "파일Link";
            }
            else if (TransMode == 3)
            {
                rt = "Resx파일";
            }
            return rt;
        }

        /// <summary>
        /// 프로젝트 파일 컬러
        /// </summary>
        /// <param name="TransMode"></param>
        /// <returns></returns>
        private Color ProjectTransModeColor(int TransMode)
        {
            // Black is the default, so a number outside 0 to 3 draws like a plain project file.
            Color rt = Color.Black;
            if (TransMode == 0)
            {
                rt = Color.Black;
            }
            else if (TransMode == 1)
            {
                rt = Color.Gray;
            }
            else if (TransMode == 2)
            {
                rt = Color.SteelBlue;
            }
            else if (TransMode == 3)
            {
                rt = Color.Green;
            }
            return rt;
        }

        /// <summary>
        /// 자동으로 Resx.???LANGS.resx 파일 에 대한 changeml을 만드는 프로젝트 파일 업데이터
        /// </summary>
        /// <param name="tProjectPath">프로젝트 폴더</param>
        /// <param name="rtxDebug">디버그 리치박스</param>
        /// <param name="TargetLang">수정할 리소스 목록</param>
        public bool UpdateProjectResx(string tProjectPath, bool ShowMessageBox = true, RichTextBoxEx rtxDebug = null, string[] TargetLang = null)
        {
            // Removes language .resx EmbeddedResource elements that depend on localizable forms.
            // It returns true only when the changed project text has been written back.
            bool bResult = false;
            tProjectPath = tProjectPath.AddRight("\\");
            if (tProjectPath == "") return bResult;
            if (iasm.File.DirectoryExist(tProjectPath) == false) return bResult;
            StringCollection DelFiles = new StringCollection();
            // The arguments give filtered four-field records for Compile and None items only
            // (EmbeddedResource and Page passes are off). Each source file can then be checked for
            // a localizable .resx.
            iasm.Project.GetFilesFromProject(DelFiles, tProjectPath, false, null, false, false, true, true, false);
            if (rtxDebug != null) rtxDebug.Text = "";
            string[] Files = IO.Directory.GetFiles(tProjectPath, "*.csproj"); if (Files == null || Files.Length == 0) return bResult;
            string tPath = Files[0];
            //SourceRoot경로
            string PrjFileName = iasm.File.GetFileName(tPath);
            string PRJTEXT = iasm.File.OpenText(tPath); if (PRJTEXT == "") return bResult;
            // Line endings are reduced to "\n" so that the character-by-character tag walks below
            // see a single newline character.
            PRJTEXT = PRJTEXT.ReplaceEx("\r\n", "\n");

            int Mcnt = 0;
            if (rtxDebug != null) rtxDebug.AppendLine("대상폴더:" + tProjectPath);
            if (rtxDebug != null) rtxDebug.AppendLine("프로젝트:" + tPath);
            if (rtxDebug != null) rtxDebug.AppendLine("Comple(0)/None(1)/Link(2)/Resx(3)");
            for (int i = 0; i < DelFiles.Count; i++)
            {
                string TText = DelFiles[i];

                // The fields come back in the order written by GetFilesFromProject: link flag,
                // full path, Include text and trans mode.
                string[] TExt = TText.Split(Var.spField);
                int iTransMode = TExt[0].ToInteger();
                string tDefault = TExt[1]; /* 소스 파일 */
                string tRelative = TExt[2]; /* 상대 직접 지정 */
                int iTransMode2 = TExt[3].ToInteger();

                string SourceRootPath = iasm.File.GetFilePath(tDefault);
                string SourceFileOnlyName = iasm.File.GetFileOnlyName(tDefault);
                string SourceFileName = iasm.File.GetFileName(tDefault);
                // The form's own resource is the same folder and base name with .resx, for example
                // Main.cs leads to Main.resx.
                string xFileRESX = SourceRootPath + SourceFileOnlyName + ".resx";
                // Only the $this.Localizable metadata block is cut out. A True value inside it
                // marks a form whose language resources are handled below.
                string FencingRESX = iasm.File.OpenText(xFileRESX).Substring("<metadata name=\"$this.Localizable\"", "</metadata>", true);
                bool isRESX = FencingRESX.indexOfEx("<value>True</value>") >= 0;

                if (rtxDebug != null) rtxDebug.AppendText("[" + ProjectTransModeText(iTransMode2) + "] ", ProjectTransModeColor(iTransMode2));
                if (isRESX)
                {
                    if (rtxDebug != null) rtxDebug.AppendLine(tRelative, Color.Red);
                    // Every project element that names this source file in DependentUpon is a
                    // candidate, whatever its element type.
                    string strFindString = "<DependentUpon>" + SourceFileName + "</DependentUpon>";
                    int iSearchOffset = PRJTEXT.indexOfEx(strFindString);
                    while (true)
                    {
                        if (iSearchOffset < 0) { break; }
                        int iFindRawCode = 0;
                        int j = iSearchOffset;
                        int iStartOffset = -1;  //<Comple Include="1.cs"
                        string iStartCode = "";
                        // The walk moves left from the DependentUpon tag, adding one for each "</"
                        // and taking one for each other "<". The first time the count reaches -1
                        // it has hit the unmatched opening tag of the item that contains it.
                        while (true)
                        {
                            j--;
                            if (j < 0) { break; }   //제대로 된 검색이아님
                            string j1 = PRJTEXT.Substring(j, 1);
                            if (j1 == "<")
                            {
                                string j2 = PRJTEXT.Substring(j + 1, 1);
                                if (j2 == "/")
                                {
                                    iFindRawCode++;
                                }
                                else
                                {
                                    iFindRawCode--;
                                }
                            }
                            if (iFindRawCode == -1)    //-1을 검색하면 그것은 시작점의 TAG
                            {
                                iStartOffset = j;
                                // The tag name is the text after "<" up to the first space. For
                                // <EmbeddedResource Include="..."> it gives EmbeddedResource.
                                iStartCode = iasm.Convert.Substring(PRJTEXT, iStartOffset + 1, " ", false, true);
                                break;
                            }
                        }

                        iFindRawCode = 0;
                        // The forward walk starts after the whole DependentUpon string, so that
                        // tag's own closing tag is never counted.
                        j = iSearchOffset + strFindString.Length;
                        int iEndOffset = -1;    //</Comple>
                        string iEndCode = "";
                        while (true)
                        {
                            j++;
                            if (j >= PRJTEXT.Length) { break; }//제대로 된 검색이아님
                            string j1 = PRJTEXT.Substring(j, 1);
                            if (j1 == "<")
                            {
                                string j2 = PRJTEXT.Substring(j + 1, 1);
                                if (j2 == "/")
                                {
                                    iFindRawCode++;
                                }
                                else
                                {
                                    iFindRawCode--;
                                }
                            }

                            // A count of 1 means an unmatched closing tag, which is the end of the
                            // containing item.
                            if (iFindRawCode == 1)    //1을 검색하면 그것은 끝점의 TAG
                            {
                                iEndCode = iasm.Convert.Substring(PRJTEXT, j + 2, ">", false, true);
                                // The end offset covers "</", the name and ">". For
                                // </EmbeddedResource>, with the name 16 long, it is j + 19, just
                                // past ">".
                                iEndOffset = j + iEndCode.Length + 3;
                                break;
                            }
                        }

                        if (iStartOffset >= 0 && iEndOffset >= 0)
                        {
                            // Only EmbeddedResource items are removed; Compile, None or other
                            // items that name the form are left in place.
                            if (iStartCode.ToTrimLower() == "embeddedresource")
                            {
                                string RmText = PRJTEXT.Substring(iStartOffset, iEndOffset - iStartOffset);
                                string RmRESX = RmText.Substring("Include=\"", "\"");
                                string RmLangCode = iasm.Module.GetLanguageFileStr(RmRESX); //[Lang] of Name.[Lang].resx
                                bool RmSuccess = false;
                                // A resource with no language code in its Include is never
                                // removed. With TargetLang given, codes listed in it are kept and
                                // all other codes are removed.
                                if (RmLangCode != "")
                                {
                                    if (TargetLang != null)
                                    {
                                        if (iasm.Identify.isExistInArray(TargetLang, RmLangCode) == false)
                                        {
                                            RmSuccess = true;
                                        }
                                    }
                                    else
                                    {
                                        RmSuccess = true;
                                    }
                                }

                                if (RmSuccess)
                                {
                                    string srcFront = PRJTEXT.Substring(0, iStartOffset);
                                    string srcLast = PRJTEXT.Substring(iEndOffset);
                                    PRJTEXT = srcFront + srcLast;
                                    // After the cut, the offset is set so that the search below
                                    // restarts at iStartOffset, the point where the removed text
                                    // began. Text that has moved into that gap is therefore not
                                    // skipped.
                                    iSearchOffset = iStartOffset - strFindString.Length;
                                    Mcnt++;
                                    if (rtxDebug != null) rtxDebug.AppendLine(RmText, Color.Black);
                                }
                            }
                        }
                        // The search always resumes past the current match, so the loop ends when
                        // no further DependentUpon for this file remains.
                        iSearchOffset = PRJTEXT.indexOfEx(strFindString, iSearchOffset + strFindString.Length);
                    }

                }
                else
                {
                    if (rtxDebug != null) rtxDebug.AppendLine(tRelative, Color.Silver);
                }
            }

            if (Mcnt > 0)
            {
                // When ShowMessageBox is set, anything but Yes leaves the file untouched and
                // returns false. Without it, the file is saved without asking.
                if (ShowMessageBox && CMX.Show(PrjFileName + " 프로젝트에 총 " + Mcnt.ToString() + "개의 파일이 변경 되었습니다. 정말 " + tPath + " 파일에 저장하시겠습니까?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return bResult;
                // The backup sits in a PRJBACKUP folder beside the project, named project name,
                // underscore, current time, then the original extension.
                string BackupFilename = iasm.File.GetFilePath(tPath) + "PRJBACKUP\\" + iasm.File.GetFileOnlyName(tPath) + "_" + DateTime.Now.ToStringFileName(true, false) + "." + iasm.File.GetFileExtension(tPath, true);
                iasm.File.CreateDirectory(BackupFilename);
                // The copy is made before SaveText, so the old project text exists on disk before
                // it is overwritten.
                iasm.File.CopyFile(tPath, BackupFilename, true);
                iasm.File.SaveText(tPath, PRJTEXT);
                if (ShowMessageBox) CMX.Show(PrjFileName + " 파일을 내용을 추가한후 저장 하였습니다.");
                bResult = true;
            }
            else
            {
                if (ShowMessageBox) CMX.Show(PrjFileName + " 파일에 변경된 내용이 없습니다.");
            }
            return bResult;
        }

        #region "설계"

        /// <summary>
        /// Updates the project none resx.
        /// </summary>
        /// <param name="tProjectPath">The t project path.</param>
        /// <param name="ShowMessageBox">if set to <c>true</c> [show message box].</param>
        /// <param name="rtxDebug">The RTX debug.</param>
        /// <param name="TargetLang">The target lang.</param>
        /// <returns></returns>
        public bool UpdateProjectNoneResx(string tProjectPath, bool ShowMessageBox = true, RichTextBoxEx rtxDebug = null, string[] TargetLang = null)
        {
            // Adds project elements for language .resx files of localizable forms, and for a fixed
            // set of main resource files, that exist on disk but are not yet in the project. It
            // returns true only when the project was saved.
            bool bResult = false;
            tProjectPath = tProjectPath.AddRight("\\");
            if (tProjectPath == "") return bResult;
            if (iasm.File.DirectoryExist(tProjectPath) == false) return bResult;
            StringCollection DelFiles = new StringCollection();
            // The file list is gathered the same way as in UpdateProjectResx, so only Compile and
            // None items are checked for localizable forms.
            iasm.Project.GetFilesFromProject(DelFiles, tProjectPath, false, null, false, false, true, true, false);
            if (rtxDebug != null) rtxDebug.Text = "";
            string[] Files = IO.Directory.GetFiles(tProjectPath, "*.csproj"); if (Files == null || Files.Length == 0) return bResult;
            string tPath = Files[0];
            string PrjFileName = iasm.File.GetFileName(tPath);
            string PRJTEXT = iasm.File.OpenText(tPath); if (PRJTEXT == "") return bResult;
            PRJTEXT = PRJTEXT.ReplaceEx("\r\n", "\n");

            int Mcnt = 0;
            if (rtxDebug != null) rtxDebug.AppendLine("대상폴더:" + tProjectPath);
            if (rtxDebug != null) rtxDebug.AppendLine("프로젝트:" + tPath);
            if (rtxDebug != null) rtxDebug.AppendLine("Comple(0)/None(1)/Link(2)/Resx(3)");
            for (int i = 0; i < DelFiles.Count; i++)
            {
                string TText = DelFiles[i];

                string[] TExt = TText.Split(Var.spField);
                int iTransMode = TExt[0].ToInteger();
                string tDefault = TExt[1]; /* 소스 파일 */
                string tRelative = TExt[2]; /* 상대 직접 지정 */
                int iTransMode2 = TExt[3].ToInteger();

                string SourceRootPath = iasm.File.GetFilePath(tDefault);
                string SourceFileName = iasm.File.GetFileName(tDefault);
                string SourceFileOnlyName = iasm.File.GetFileOnlyName(tDefault);
                string xFileRESX = SourceRootPath + SourceFileOnlyName + ".resx";
                string FencingRESX = iasm.File.OpenText(xFileRESX).Substring("<metadata name=\"$this.Localizable\"", "</metadata>", true);
                bool isRESX = FencingRESX.indexOfEx("<value>True</value>") >= 0;

                if (rtxDebug != null) rtxDebug.AppendText("[" + ProjectTransModeText(iTransMode2) + "] ", ProjectTransModeColor(iTransMode2));
                if (isRESX)
                {

                    //대상폴더의 모든 파일에 대해 파일 명 비교후 신규 Resx파일 추가
                    //이때 resx는 파일명.[Lang].resx 코드
                    string[] RESXF = IO.Directory.GetFiles(SourceRootPath, SourceFileOnlyName + ".*.resx");
                    // Counts are kept per source file so the debug box can report how many
                    // language files were added for each form.
                    int RESXFCount = RESXF.Length;
                    int AddingCnt = 0;
                    //PRJ에 추가된 파일 명
                    List<string> PRJAddTexts = new List<string>();
                    int i2 = 0;
                    while (i2 < RESXF.Length)
                    {
                        string tASPRX = RESXF[i2];    //파일명.ko.resx
                        string tQASRXCode = iasm.Module.GetLanguageFileStr(tASPRX); //[ko] of Name.[Lang].resx
                        // Here, unlike in UpdateProjectResx, a language listed in TargetLang is
                        // skipped, so only languages outside it are added.
                        if (TargetLang != null && iasm.Identify.isExistInArray(TargetLang, tQASRXCode)) { i2++; continue; }

                        string tQASRX = SourceFileOnlyName + "." + tQASRXCode + ".resx"; //비교는 파일명만 비교함 파일명.ko.resx
                        // When the source file sits in a subfolder, the new Include keeps that
                        // folder. For Forms\Main.cs and ko it becomes Forms\Main.ko.resx.
                        if (tRelative.indexOfEx("\\") >= 0) tQASRX = iasm.File.GetFilePath(tRelative) + SourceFileOnlyName + "." + iasm.Module.GetLanguageFileStr(tASPRX) + ".resx";
                        // This is a plain text search, so any occurrence of the name anywhere in
                        // the project counts as already included.
                        if (PRJTEXT.indexOfEx(tQASRX) >= 0) { i2++; continue; } //이미 포함되어 있다면 건너뜀

                        Mcnt++;
                        AddingCnt++;

                        // The source file's own Include is located by its quoted relative path.
                        // The new element is placed just above that item's line.
                        int StartOf = PRJTEXT.indexOfEx("\"" + tRelative + "\"");
                        string PrefTab = "";
                        if (StartOf >= 0)
                        {
                            int SS0 = StartOf;
                            // The walk goes left to the start of the line. SS0 keeps the leftmost
                            // "<" on it, so PrefTab becomes the indentation in front of the tag.
                            while (true)
                            {
                                StartOf--;
                                string SS1 = PRJTEXT.Substring(StartOf, 1);
                                if (SS1 == "\n") break;
                                if (SS1 == "<")
                                {
                                    SS0 = StartOf;
                                }
                            }
                            PrefTab = PRJTEXT.Substring(StartOf + 1, SS0 - StartOf - 1);
                            // FF ends before the newline and LF starts with it. The inserted block
                            // begins with "\n" and has its last "\n" removed, so it fills whole
                            // lines between the previous line and the source item.
                            string FF = PRJTEXT.Substring(0, StartOf);
                            string LF = PRJTEXT.Substring(StartOf);
                            System.IO.StringWriter stAdd = new System.IO.StringWriter();
                            stAdd.Write("\n");
                            // A form listed as a None item gets a None resource. Other forms get
                            // an EmbeddedResource, both with DependentUpon naming the form file.
                            if (iTransMode2 == 1)
                            {
                                stAdd.Write(PrefTab + "<None Include=\"" + tQASRX + "\">\n");
                                stAdd.Write(PrefTab + "  <DependentUpon>" + SourceFileName + "</DependentUpon>\n");
                                stAdd.Write(PrefTab + "</None>\n");
                            }
                            else
                            {
                                stAdd.Write(PrefTab + "<EmbeddedResource Include=\"" + tQASRX + "\">\n");
                                if (iTransMode2 == 2)
                                {
                                    // For a linked form, the Link text of its Compile element is
                                    // reused. The Link Forms\Main.cs with code ko becomes
                                    // Forms\Main.ko.resx.
                                    string TT = PRJTEXT.Substring(StartOf, PRJTEXT.indexOfEx("</Compile>", StartOf) - StartOf).Substring("<Link>", "</Link>", false, false);
                                    string ttCSQASLX = TT.RemoveRight(".cs") + "." + iasm.Module.GetLanguageFileStr(tASPRX) + ".resx";
                                    stAdd.Write(PrefTab + "  <Link>" + ttCSQASLX + "</Link>\n");
                                }
                                stAdd.Write(PrefTab + "  <DependentUpon>" + SourceFileName + "</DependentUpon>\n");
                                stAdd.Write(PrefTab + "</EmbeddedResource>\n");
                            }
                            PRJTEXT = FF + stAdd.ToString().RemoveRight("\n") + LF;

                        }

                        // Each entry is numbered with the running total for the whole project, not
                        // a count within this form.
                        PRJAddTexts.Add(" " + Mcnt.ToString() + ". " + tASPRX);

                        i2++;

                    }
                    if (AddingCnt > 0)
                    {
                        if (rtxDebug != null) rtxDebug.AppendLine(tRelative + "*다국어 대상 => " + AddingCnt.ToString() + "개 파일 작업됨");
                        // The added file names are listed in gray only when something was added
                        // for this form.
                        if (rtxDebug != null) for (int i3 = 0; i3 < PRJAddTexts.Count; i3++) rtxDebug.AppendLine(PRJAddTexts[i3], Color.Gray);
                    }
                    else
                    {
                        if (rtxDebug != null) rtxDebug.AppendLine(tRelative + "*다국어 대상이나 모두 삽입되어 있음", Color.Silver);
                    }
                }
                else
                {
                    if (rtxDebug != null) rtxDebug.AppendLine(tRelative, Color.Silver);
                }
            }

            //중심 메인 리소스 추가
            string[] cDir = { "Resources", "Resources", "Library\\Resources", "..\\..\\..\\..\\FenbeMex\\ServerClientSoution\\Library\\Resources" };
            // Pairs with cDir by index; each folder and base name is handled only if the project
            // already references that main .resx.
            string[] cRESX = { "VelraniaResource.resx", "AppResource.resx", "AppGlobalResource.resx", "AppGlobalResource.resx" };
            for (int i = 0; i < cRESX.Length; i++)
            {
                string tDir = cDir[i];
                string mRESX = cRESX[i];

                // tPrefDir is the folder on disk where the language variants of the main resource
                // are looked for.
                string tPrefDir = iasm.File.Combine(tProjectPath, tDir).AddRight("\\");
                string tFileOnly = iasm.File.GetFileOnlyName(mRESX);
                int iFindIndex = PRJTEXT.indexOfEx("\"" + tDir + "\\" + mRESX);
                if (iFindIndex >= 0)
                {
                    string SrRelative = tDir;
                    bool IsLinkType = false;
                    // A folder reaching above the project is treated as linked, and its new
                    // elements receive a Link derived from the existing one.
                    if (tDir.indexOfEx("..\\") >= 0) IsLinkType = true;

                    string[] mfiles = IO.Directory.GetFiles(tPrefDir, tFileOnly + ".*.resx");
                    for (int i2 = 0; i2 < mfiles.Length; i2++)
                    {
                        string tfile = mfiles[i2];
                        string tDFile = iasm.File.GetFileName(tfile);
                        // A variant is added only when the quoted folder and file name do not
                        // appear anywhere in the project text.
                        if (PRJTEXT.indexOfEx("\"" + tDir + "\\" + tDFile) < 0)
                        {
                            Mcnt++;
                            bool isNoneMode = false;
                            // As in the form case, new elements go right above the line of the
                            // main resource's own item.
                            int StartOf = PRJTEXT.indexOfEx("\"" + tDir + "\\" + mRESX + "\"");
                            string PrefTab = "";
                            if (StartOf >= 0)
                            {
                                int SS0 = StartOf;
                                while (true)
                                {
                                    StartOf--;
                                    string SS1 = PRJTEXT.Substring(StartOf, 1);
                                    if (SS1 == "\n") break;
                                    if (SS1 == "<")
                                    {
                                        SS0 = StartOf;
                                        // Whether the main resource is a None item is read from
                                        // its own tag while walking left along its line. The new
                                        // variants then copy that element type.
                                        if (PRJTEXT.Substring(StartOf, 5).ToTrimLower() == "<none") isNoneMode = true;
                                    }
                                }
                                PrefTab = PRJTEXT.Substring(StartOf + 1, SS0 - StartOf - 1);
                                string FF = PRJTEXT.Substring(0, StartOf);
                                string LF = PRJTEXT.Substring(StartOf);
                                System.IO.StringWriter stAdd = new System.IO.StringWriter();
                                stAdd.Write("\n");
                                if (isNoneMode)
                                {
                                    //대상추가.
                                    stAdd.Write(PrefTab + "<None Include=\"" + tDir + "\\" + tDFile + "\" />\n");
                                }
                                else
                                {
                                    stAdd.Write(PrefTab + "<EmbeddedResource Include=\"" + tDir + "\\" + tDFile + "\">\n");
                                    if (IsLinkType)
                                    {
                                        string TT = PRJTEXT.Substring(StartOf, PRJTEXT.indexOfEx("</EmbeddedResource>", StartOf) - StartOf).Substring("<Link>", "</Link>", false, false);
                                        // The existing Link loses ".resx" and gains the language
                                        // code. For Res\AppResource.resx and ko this gives
                                        // Res\AppResource.ko.resx.
                                        string ttCSQASLX = TT.RemoveRight(".resx") + "." + iasm.Module.GetLanguageFileStr(tfile) + ".resx";
                                        stAdd.Write(PrefTab + "<Link>" + ttCSQASLX + "</Link>");
                                    }
                                    else
                                    {
                                        // Elements that are not linked are marked with SubType
                                        // Designer.
                                        stAdd.Write(PrefTab + "  <SubType>Designer</SubType>\n");
                                    }
                                    stAdd.Write(PrefTab + "</EmbeddedResource>\n");
                                }
                                if (rtxDebug != null) rtxDebug.AppendText("[메인리소스] " + tDFile + " 메인 리소스 포함", Color.Black);
                                PRJTEXT = FF + stAdd.ToString().RemoveRight("\n") + LF;
                            }
                        }

                    }




                }
            }




            if (Mcnt > 0)
            {
                if (ShowMessageBox && CMX.Show(PrjFileName + " 프로젝트에 총 " + Mcnt.ToString() + "개의 파일이 추가되었습니다. 정말 " + tPath + " 파일에 저장하시겠습니까?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return bResult;
                string BackupFilename = iasm.File.GetFilePath(tPath) + "PRJBACKUP\\" + iasm.File.GetFileOnlyName(tPath) + "_" + DateTime.Now.ToStringFileName(true, false) + "." + iasm.File.GetFileExtension(tPath, true);
                iasm.File.CreateDirectory(BackupFilename);
                iasm.File.CopyFile(tPath, BackupFilename, true);
                // The "\n" endings are turned back into "\r\n" before saving.
                iasm.File.SaveText(tPath, PRJTEXT.ReplaceEx("\n", "\r\n"));
                if (ShowMessageBox) CMX.Show(PrjFileName + " 파일을 내용을 추가한후 저장 하였습니다.");
                bResult = true;
            }
            else
            {
                if (ShowMessageBox) CMX.Show(PrjFileName + " 파일에 변경된 내용이 없습니다.");
            }
            return bResult;
        }

        #endregion    

        /// <summary>
        /// Prepares a form's header panel and, if given, its bottom panel: it hooks border
        /// painting, sizes a square icon and places the labels. Only the right-aligned layout
        /// subscribes to later resizes.
        /// </summary>
        public void NormalizeForm(
            Panel PanHeader,
            PictureBox picIcon,
            Label lblTitle,
            Label lblDesc,
            Label lblDesc2 = null,
            Panel PanBottom = null,
            string ProgramID = "",
            string AppID = "",
            HorizontalAlignment TopAlign = HorizontalAlignment.Left,
            int Space = 3,
            bool isAutoSize = false,
            bool includeBorder_Header = true,
            bool includeBorder_Bottom = true)
        {
            if (includeBorder_Header)
                PanHeader.Paint += new PaintEventHandler(PanHeader_Paint_NormalizeForm);

            // The panels are undocked and set 100 wide while being arranged, then docked again at
            // the end.
            PanHeader.Dock = DockStyle.None;
            PanHeader.Size = new Size(100, PanHeader.Height);
            if (PanBottom != null)
            {
                if (includeBorder_Bottom)
                    PanBottom.Paint += new PaintEventHandler(PanBottom_Paint_NormalizeForm);
                PanBottom.Dock = DockStyle.None;
                PanBottom.Size = new Size(100, PanBottom.Height);
            }

            // The gap between icon and text is one and a half times Space, cut to an integer. A
            // Space of 3 gives 4.
            int S1 = (int)(Space * 1.5f);
            picIcon.SizeMode = PictureBoxSizeMode.Zoom;
            // The icon is a square that fills the header height minus Space above and below. A 60
            // high header with Space 3 gives a 54 pixel icon.
            picIcon.Width = picIcon.Height = PanHeader.Height - Space * 2;
            if (TopAlign == HorizontalAlignment.Right)
            {
                if (lblTitle != null)
                {
                    lblTitle.Left = Space;
                    lblTitle.AutoSize = isAutoSize;
                }
                if (lblDesc != null)
                {
                    lblDesc.Left = Space;
                    lblDesc.AutoSize = isAutoSize;
                }
                if (lblDesc2 != null)
                {
                    lblDesc2.Left = Space;
                    lblDesc2.AutoSize = isAutoSize;
                }
                picIcon.Top = Space;

                // The Resize handler reads this array by position, so the order of items must stay
                // in step with PanHeader_Resize_NormalizeForm.
                PanHeader.Tag = new object[] { PanHeader, picIcon, lblTitle, lblDesc, lblDesc2, PanBottom, ProgramID, AppID, TopAlign, Space };
                // The handler is hooked after Tag is set. The redocking at the end widens the
                // panel when its parent is wider than 100, and that raises Resize while the array
                // is ready.
                PanHeader.Resize += new EventHandler(PanHeader_Resize_NormalizeForm);

                if (lblTitle != null) lblTitle.TextAlign = ContentAlignment.MiddleRight;
                if (lblDesc != null) lblDesc.TextAlign = ContentAlignment.MiddleRight;
                if (lblDesc2 != null) lblDesc2.TextAlign = ContentAlignment.MiddleRight;
            }
            else
            {
                picIcon.Left = Space;
                picIcon.Top = Space;
                if (lblTitle != null)
                {
                    lblTitle.Left = picIcon.Right + S1;
                    // Left alignment uses fixed tops of 7, 42 and 62 pixels, and the description
                    // labels are set 4 pixels further right than the title.
                    lblTitle.Top = 7;
                }
                if (lblDesc != null)
                {
                    lblDesc.Left = picIcon.Right + S1 + 4;
                    lblDesc.Top = 42;
                }
                if (lblDesc2 != null)
                {
                    lblDesc2.Left = picIcon.Right + S1 + 4;
                    lblDesc2.Top = 62;
                }
            }

            // Docking last gives the panels their final width after the layout above is done.
            PanHeader.Dock = DockStyle.Top;
            if (PanBottom != null) PanBottom.Dock = DockStyle.Bottom;
        }

        private void PanHeader_Resize_NormalizeForm(object sender, EventArgs e)
        {
            Panel tpanHeader = (Panel)sender;
            // The items are read back in the order NormalizeForm stored them; the label and bottom
            // slots may be null.
            object[] ot = (object[])tpanHeader.Tag;
            Panel myPanHeader = (Panel)ot[0];
            PictureBox myPicIcon = (PictureBox)ot[1];
            Label mylblTitle = null;
            if (ot[2] != null) mylblTitle = (Label)ot[2];
            Label mylblDesc = null;
            if (ot[3] != null) mylblDesc = (Label)ot[3];
            Label mylblDesc2 = null;
            if (ot[4] != null) mylblDesc2 = (Label)ot[4];
            Panel myPanBottom = null;
            if (ot[5] != null) myPanBottom = (Panel)ot[5];
            string myProgramID = (string)ot[6];
            string myAppID = (string)ot[7];
            HorizontalAlignment myTopAlign = (HorizontalAlignment)ot[8];
            int mySpace = (int)ot[9];
            int mySpaceS = (int)(mySpace * 1.5f);
            // The icon is pinned to the right edge. With width 400, icon 54 and Space 3, Left is
            // 400 - 54 - 3 - 5 = 338.
            myPicIcon.Left = myPanHeader.Width - myPicIcon.Width - mySpace - 5;
            //여기서 부터는 Right에서만
            if (mylblTitle != null)
            {
                if (mylblTitle.AutoSize)
                {
                    if (myTopAlign == HorizontalAlignment.Left)
                    {
                        mylblTitle.Left = myPicIcon.Right + mySpaceS;
                    }
                    else
                    {
                        mylblTitle.Left = myPicIcon.Left - mySpaceS - mylblTitle.Width;
                    }
                }
                else
                {
                    // A label that does not size itself is stretched up to the gap before the
                    // icon. With the numbers above its width is 338 - 4 - 3 = 331.
                    mylblTitle.Width = myPicIcon.Left - mySpaceS - mySpace;
                }
            }
            if (mylblDesc != null)
            {
                if (mylblDesc.AutoSize)
                {
                    if (myTopAlign == HorizontalAlignment.Left)
                    {
                        mylblDesc.Left = myPicIcon.Right + mySpaceS;
                    }
                    else
                    {
                        mylblDesc.Left = myPicIcon.Left - mySpaceS - mylblDesc.Width;
                    }
                }
                else
                {
                    // This copies the title's width, or stretches to the gap before the icon when
                    // there is no title label.
                    mylblDesc.Width = mylblTitle != null ? mylblTitle.Width : myPicIcon.Left - mySpaceS - mySpace;
                }
            }
        }
        public void PanHeader_Paint_NormalizeForm(object sender, PaintEventArgs e)
        {
            Control cs = (Control)sender;
            // All sides but the bottom have zero width, so only a 2 pixel white line is drawn
            // along the header's bottom edge.
            ControlPaint.DrawBorder(e.Graphics, cs.ClientRectangle, TPen.Color, 0, ButtonBorderStyle.Solid, TPen.Color, 0, ButtonBorderStyle.Solid, TPen.Color, 0, ButtonBorderStyle.Solid, TWPen.Color, 2, ButtonBorderStyle.Solid);
        }
        public void PanBottom_Paint_NormalizeForm(object sender, PaintEventArgs e)
        {
            Control cs = (Control)sender;
            // A 2 pixel white top line is drawn first, then a 1 pixel gray line over its upper
            // half. The result is a gray line resting on a white one.
            ControlPaint.DrawBorder(e.Graphics, cs.ClientRectangle, TWPen.Color, 0, ButtonBorderStyle.None, TWPen.Color, 2, ButtonBorderStyle.Solid, TWPen.Color, 0, ButtonBorderStyle.None, TWPen.Color, 0, ButtonBorderStyle.None);
            ControlPaint.DrawBorder(e.Graphics, cs.ClientRectangle, TPen.Color, 0, ButtonBorderStyle.None, TPen.Color, 1, ButtonBorderStyle.Solid, TPen.Color, 0, ButtonBorderStyle.None, TPen.Color, 0, ButtonBorderStyle.None);
        }
        public string GetInputModeDesc(InputMode mode)
        {
            // Returns the Korean description for each input mode. A mode not listed in the switch
            // gives an empty string.
            string rt = "";
            switch (mode)
            {
                case InputMode.NotSelect: rt = "없음"; break;
                case InputMode.Normal: rt = "문자열 입력"; break;
                case InputMode.ResidentCodeMode: rt = "주민번호 입력"; break;
                case InputMode.TelInputMode: rt = "전화번호 입력"; break;
                case InputMode.HpInputMode: rt = "핸드폰번호 입력"; break;
                case InputMode.EmailInputMode: rt = "메일주소 입력"; break;
                case InputMode.NumberInputMode: rt = "숫자 입력 [DB 형식에 따름]"; break;
                case InputMode.PostInputMode: rt = "우편번호 입력"; break;
                case InputMode.GpsLocationMode: rt = "GPS 위치 입력"; break;
                case InputMode.DateTime_FULL: rt = "일자 형식 [0000년 90월 90일 90시 90분 90초]"; break;
                case InputMode.DateTime_TIMEMINS: rt = "일자 형식 [90:90]"; break;
                case InputMode.DateTime_TIMEMIN: rt = "일자 입력 [90시90분]"; break;
                case InputMode.DateTime_DATE: rt = "일자 입력 [0000년90월90일]"; break;
                case InputMode.DateTime_FULLS: rt = "일자 입력 [0000년90월90일 90시90분]"; break;
                case InputMode.DateTime_TIME: rt = "일자 입력 [90시90분90초]"; break;
                case InputMode.DateTime_DATEMONTH: rt = "일자 입력 [0000년90월]"; break;
                case InputMode.Percent: rt = "Percent 입력 [0~100%]"; break;
                case InputMode.NumberMaskMode: rt = "숫자 입력 [MASK방식]"; break;
                case InputMode.StringMaskMode: rt = "문자열 입력 [마스크4자리]"; break;
                case InputMode.OneBtnMode: rt = "버튼 모드"; break;
                case InputMode.ColorSelector: rt = "색상 선택"; break;
                case InputMode.CheckBox: rt = "Yes / No 형태 [CheckBox]"; break;
                case InputMode.ComboSelect: rt = "목록중 선택 형태 [ComboBox]"; break;
                case InputMode.MultiCheck: rt = "멀티 선택 형태 [CheckedComboBox]"; break;
                case InputMode.NormalMemo: rt = "문자 메모 입력 [엔터 포함 문자]"; break;
                case InputMode.ImagePointer: rt = "포인트 선택기"; break;
                case InputMode.LabelDescripter: rt = "라벨 표시기"; break;
                case InputMode.AttachFile: rt = "파일 첨부기"; break;
                case InputMode.AttachSign: rt = "사인 첨부기"; break;
            }
            return rt;
        }
        /// <summary>
        /// Name/value list of all input modes except NotSelect and OneBtnMode, each value once. The
        /// value is the enum's number as a string.
        /// </summary>
        public List<NameValue> MakeDataManageList()
        {
            List<NameValue> rt = new List<NameValue>();
            // Enum.GetValues returns values sorted by their numbers, so names sharing one value
            // end up next to each other. The check against the previous element relies on that
            // order.
            Array Ar = Enum.GetValues(typeof(InputMode));
            for (int i = 0; i < Ar.Length; i++)
            {
                InputMode tm = (InputMode)Ar.GetValue(i);
                if (tm == InputMode.OneBtnMode || tm == InputMode.NotSelect) { continue; }
                if (i > 0 && Ar.GetValue(i - 1).Equals(tm)) { continue; } // another spelling of the value just listed
                rt.Add(new NameValue(GetInputModeDesc(tm), ((int)tm).ToString()));
            }

            return rt;
        }
        /// <summary>
        /// Fetches one long-term care facility's public detail page by code and type, and scrapes
        /// its fields out of the HTML between fixed text markers.
        /// </summary>
        public LongTermData ELCMS_LongTermData(string codeid, string typeid)
        {
            LongTermData rt = new LongTermData();
            //장기요양기관 정보를 가져온다

            string url = "http://www.longtermcare.or.kr/portal/nypd/nypd_OrgMgmt.do?method=selectOrg&longTermAdminSym="
                + codeid + "&searchAdminPttnCd=" + typeid;
            // The request is made up to five times in all, stopping at the first reply that is not
            // blank.
            int trying = 5; int tryingcnt = 1;
            string htm;
            while (true)
            {
                htm = iasm.Net.GetHttpText(url, iasm.Convert.HanEncoding(), "", "", true, 10, "", false, false, ForcedThread.AutoSelect);
                if (htm.ToTrim() != "") break;
                if (tryingcnt >= trying) break;
                tryingcnt++;
            }


            //장기요양기관 상세정보(기관명 [기관기호])
            string TCTD = htm.Substring("장기요양기관 상세정보(", ")");
            int iBracket = TCTD.indexOfEx("[");
            rt.Name = iBracket >= 0 ? TCTD.Substring(0, iBracket).ToTrim() : "";
            rt.Code = iBracket >= 0 ? TCTD.Substring(iBracket).Replace("[", "").Replace("]", "") : "";
            rt.TypeID = typeid;
            rt.Address = htm.Substring("<td colspan=\"3\">", "</td>").ReplaceEx("\r\n", "\n").ReplaceEx("\n", "").ToTrim();
            // An address that begins with a bracketed part is split. "(12345) Main St" gives Post
            // "12345" and Address " Main St", with its leading space kept.
            if (rt.Address.Left(1) == "(" && rt.Address.indexOfEx(")") >= 0)
            {
                rt.Post = rt.Address.Substring("(", ")");
                rt.Address = rt.Address.Substring(rt.Address.indexOfEx(")") + 1);
            }
            rt.Tel = htm.Substring("전화번호</th>", "</td>").ReplaceEx("<td>", "").ReplaceEx("\r\n", "\n").ReplaceEx("\n", "").ToTrim();
            rt.DateAssign = htm.Substring("지정일자</th>", "</td>").ReplaceEx("<td>", "").ReplaceEx("\r\n", "\n").ReplaceEx("\n", "").ToDateTime();
            rt.DateInstall = htm.Substring("설치신고일자</th>", "</td>").ReplaceEx("<td>", "").ReplaceEx("\r\n", "\n").ReplaceEx("\n", "").ToDateTime();
            rt.Homepage = htm.Substring("홈페이지 새창 열림\">", "</a>").ReplaceEx("<td>", "").ReplaceEx("\r\n", "\n").ReplaceEx("\n", "");
            // A homepage given as "." means none and is cleared.
            if (rt.Homepage == ".") rt.Homepage = "";
            if (rt.Homepage != "")
                rt.Homepage = rt.Homepage.AddLeft("http://");

            string t1 = htm.Substring("정원(A)</th>", "</td>").ReplaceEx("<td>", "").ReplaceEx("\r\n", "\n").ReplaceEx("\n", "").ReplaceEx("명", "").ToTrim();
            // Success depends only on the capacity field being a number. Its "명" suffix is removed
            // before the check.
            if (t1 != "" && iasm.Identify.IsNumber(t1))
            {
                rt.Success = true;
            }
            else
            {
                rt.Success = false;
            }
            rt.inmatesMax = t1.ToInteger();

            string t2 = htm.Substring("현원(B)</th>", "</td>");
            // The current count is the parsed male count plus the parsed female count, each read
            // between "남:" or "여:" and "명".
            rt.inmatesMan = t2.Substring("남:", "명").ToTrim().ToInteger();
            rt.inmatesWoman = t2.Substring("여:", "명").ToTrim().ToInteger();
            rt.inmatesCurrent = rt.inmatesMan + rt.inmatesWoman;

            return rt;
        }

        public string GetVelraniaSourcePath()
        {
            string tRet = "";
            // Frame 0 is this method itself. Its source file path comes from debug symbols, and
            // the method then moves up two folders from that file's folder.
            System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(true);
            System.Diagnostics.StackFrame sf = st.GetFrame(0);

            //velrania 소스위치
            tRet = iasm.File.GetFilePath(sf.GetFileName());
            //Object에서 두단계 빠져나옴
            tRet = iasm.File.RemoveLastFilePath(tRet);
            tRet = iasm.File.RemoveLastFilePath(tRet);

            return tRet;
        }

        public string GetProjectSouceRootPath(string LastDirChange = "")
        {
            string rt = "";
            // A configured solution source root takes priority. Only when it is blank is the
            // caller's source location used.
            if (iasm.PGMINFO.SolutionSourceRoot.ToTrim() == "")
            {
                try
                {
                    rt = "";
                    System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(true);
                    // Frame 1 is the caller, so the path comes from the calling method's source
                    // file, one folder up. Any failure leaves the result empty.
                    System.Diagnostics.StackFrame sf = st.GetFrame(1);

                    rt = iasm.File.GetFilePath(sf.GetFileName());
                    rt = iasm.File.RemoveLastFilePath(rt);
                }
                catch
                {
                }
            }
            else
            {
                rt = iasm.PGMINFO.SolutionSourceRoot;
            }

            //마지막 폴더가 Design이...
            if (LastDirChange != "" && rt != "")
            {
                string lastDir = iasm.File.GetFileLastPath(rt);
                if (lastDir != "")
                {
                    if (lastDir.ToTrimLower() != LastDirChange.ToTrimLower())
                    {
                        rt = iasm.File.RemoveLastFilePath(rt) + LastDirChange + "\\";
                    }
                }
            }
            return rt;
        }

        public bool isReportAreaTime(DataRow UserRow)
        {
            bool rt = false;
            DateTime tNow = DateTime.Now;
            // DayOfWeek numbers Sunday as 0 through Saturday as 6. On a Wednesday the columns read
            // are useReport3, useReportTimeS3 and useReportTimeE3.
            int CWeek = (int)tNow.DayOfWeek;

            //일보 금일 전송여부
            bool sr = UserRow["useReport" + CWeek.ToTrim()].ToBool();
            //일보 금일 전송시간 범위
            string str = UserRow["useReportTimeS" + CWeek.ToTrim()].ToTrim("");
            string enr = UserRow["useReportTimeE" + CWeek.ToTrim()].ToTrim("");

            if (!sr) return rt;

            string[] arrsr = str.Split(':');
            string[] arrenr = enr.Split(':');

            // Both times must be exactly five characters with one colon, as in "09:00". Any other
            // form means no report window.
            if (str.Length != 5 || enr.Length != 5 || arrsr.Length != 2 || arrenr.Length != 2) return rt;

            DateTime t1 = new DateTime(tNow.Year, tNow.Month, tNow.Day, arrsr[0].ToInteger(), arrsr[1].ToInteger(), 0);
            DateTime t2 = new DateTime(tNow.Year, tNow.Month, tNow.Day, arrenr[0].ToInteger(), arrenr[1].ToInteger(), 0);

            //현재시간이 t1 에서 t2 시간 안에 존재하는지여부
            if (t2.Subtract(tNow).TotalSeconds >= 0 && tNow.Subtract(t1).TotalSeconds >= 0) rt = true;

            return rt;
        }
        /// <summary>
        /// 일관 응용 프로그램 설정 파일을 적용합니다.
        /// </summary>
        /// <returns></returns>
        public static bool ApplyDataSetup(string tFile, string tRootFile, bool isServer)
        {
            bool bResult = false;
            // Each archive has a version text stored beside it. The archive is unpacked only when
            // that text differs from the copy recorded under AppDataRoot.
            if (iasm.File.FileExist(tFile, true))
            {
                string LocalFile = iasm.File.GetFileName(tFile);

                string tLocalText = LocalFile + ".txt";

                string ti1 = iasm.File.OpenText(tFile + ".txt");
                string ti2 = iasm.File.OpenText(iasm.PGMINFO.AppDataRoot + tLocalText);
                if (ti1 != ti2)
                {
                    // The first archive is unpacked into AppDataRoot, and the version is recorded
                    // only when the unpacking succeeds.
                    if (iasm.Zip.UnZip(tFile, iasm.PGMINFO.AppDataRoot, true, true, false, false).unZipSuccess)
                    {
                        // An archive with no version text is recorded as 1.0.0.1. Unless that file
                        // is later created with different text, it is not unpacked again.
                        if (ti1 == "") ti1 = "1.0.0.1";
                        iasm.File.SaveText(iasm.PGMINFO.AppDataRoot + tLocalText, ti1);
                    }
                }
            }
            if (iasm.File.FileExist(tRootFile, true))
            {
                string LocalFile = iasm.File.GetFileName(tRootFile);

                string tLocalText = LocalFile + ".txt";

                string ti1 = iasm.File.OpenText(tRootFile + ".txt");
                string ti2 = iasm.File.OpenText(iasm.PGMINFO.AppDataRoot + tLocalText);
                if (ti1 != ti2)
                {
                    // The root archive is unpacked at the root of drive C, and its version marker
                    // is still kept under AppDataRoot.
                    if (iasm.Zip.UnZip(tRootFile, "c:\\", true, true, false, false).unZipSuccess)
                    {
                        if (ti1 == "") ti1 = "1.0.0.1";
                        iasm.File.SaveText(iasm.PGMINFO.AppDataRoot + tLocalText, ti1);
                    }
                }
            }
            return bResult;
        }
    }
}
