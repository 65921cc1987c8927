/*
 * Collects, for each vector-font text element of a screen object, which font files must be packed
 * and which characters each one needs. It also trims a TrueType font down to a chosen set of
 * characters by driving the fontforge command-line tool through a hidden cmd.exe.
 * CoreVectoCharDisplayCheck copies each newly used font into the output folder under a numbered
 * .FNT name and records it in SelectFontList and DataTextFilterinfos. It then passes that font's
 * filter entry to the VectorCaseCheckFunc overloads, together with character groups, header
 * strings or resource-table keys. CoreFontStringConvert writes a script, runs it on a temporary
 * copy and puts the tool's result in place of the font file, and every copy here goes through
 * FontFileCopy, which polls until the destination size matches the source. The shared autoEvent
 * field is created at the start of a conversion and set to null at its end, and the output handler
 * signals it when the cmd prompt for the tool folder appears.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Threading;
using System.Collections;
using System.Windows.Forms;

using LibrarySolution;
using sydetro;

namespace ClientSolution
{
    public partial class MainWindow
    {

        /// <summary>
        /// Walks the CharDisplay properties found on CheckData and, for each one drawn with a
        /// vector font, resolves its font file, registers it for output and passes its character
        /// needs to VectorCaseCheckFunc. The ref lists and VectorOutput build up across calls:
        /// SelectFontList order fixes each font's file number and key, DataTextFilterinfos holds
        /// one entry per font name, and TotalResourceData receives resource-table references. For
        /// the types that are cast below, Type must match CheckData's runtime class, or the cast
        /// throws InvalidCastException.
        /// </summary>
        private void CoreVectoCharDisplayCheck(string FilePath, GraphicsCommStruct CheckData, ref List<VectorFontFilterInfo> DataTextFilterinfos, ref List<string> SelectFontList
            , ref SortedList<int, List<int>> TotalResourceData, ObjectList Type, List<string> OrginFontList, ref VectorCaseCheck VectorOutput, bool isVectorTableAllCopy = false)
        {
            // A null object has no properties to scan, so no list or output changes.
            if (CheckData is null) return;
            List<sydetro.Type.PropertyTypeList> tempPropertys = new List<sydetro.Type.PropertyTypeList>();
            // Fills tempPropertys with property entries of CheckData matched against CharDisplay;
            // an entry whose Target is not actually a CharDisplay is skipped by the as-cast below.
            sydetro.Type.COMMDEFINE.GetPropertyListByType(tempPropertys, CheckData, typeof(CharDisplay), true);
            if (tempPropertys.Count > 0)
            {
                foreach (sydetro.Type.PropertyTypeList rt in tempPropertys)
                {
                    CharDisplay check = rt.Target as CharDisplay;
                    if (check is null) continue;
                    // Only vector fonts are handled; elements with any other font type leave every
                    // list unchanged.
                    if (check.FontType == FontTypes.Vector)
                    {

                        VectorFontDisplay Vfont = check.VectorFont;

                        // A blank name, a name missing from FontMap, or a mapped path with no file
                        // on disk each skips the element silently and leaves its VectorFontKey as
                        // it was.
                        if (Vfont.FontName.ToTrim() == "") continue;
                        string FontName = Vfont.FontName;
                        if (!FontMap.ContainsKey(FontName)) continue;
                        string OrginFontpath = FontMap[FontName].ToTrim();
                        if (!sydetro.iasm.File.FileExist(OrginFontpath)) continue;
                        // FontFileName is overwritten with the upper-cased file name of the mapped
                        // path, so every later lookup uses that form; a mapped path ending in
                        // myfont.ttf gives MYFONT.TTF.
                        Vfont.FontFileName = sydetro.iasm.File.GetFileName(OrginFontpath).ToUpper();
                        // This lookup is an exact, case-sensitive comparison, so it finds an entry
                        // only if that entry was stored under the upper-cased name.
                        VectorFontFilterInfo TextFonts = DataTextFilterinfos.Find(Check => Check.FontName == Vfont.FontFileName);
                        // OutCondtion stays true unless the font is already in OrginFontList; in
                        // that case no file is copied and no characters are gathered for it.
                        bool OutCondtion = true;
                        if (!OrginFontList.Contains(Vfont.FontFileName))
                        {
                            // Registration happens once per font name, so a later element using
                            // the same font reuses the earlier file and filter entry.
                            if (!SelectFontList.Contains(Vfont.FontFileName))
                            {
                                SelectFontList.Add(Vfont.FontFileName);

                                // The file number is the new list count: the first registered font
                                // gets 1, the second 2, and so on. That number goes through
                                // ToHexFileName with the .FNT extension and is appended directly
                                // to FilePath, which therefore has to end with a separator.
                                string ConvertPath = FilePath + SelectFontList.Count.ToInteger().ToHexFileName(".FNT");
                                // A file that already exists at that path is kept as it is; only a
                                // missing one is copied from the mapped source.
                                if (!sydetro.iasm.File.FileExist(ConvertPath))
                                    FontFileCopy(OrginFontpath, ConvertPath);
                                // A new filter entry ties the upper-cased font name to its
                                // numbered output path; an entry found earlier is reused and keeps
                                // its old path.
                                if (TextFonts == null)
                                {
                                    TextFonts = new VectorFontFilterInfo();
                                    TextFonts.FontName = Vfont.FontFileName;
                                    TextFonts.FontPath = ConvertPath;
                                    DataTextFilterinfos.Add(TextFonts);
                                }
                            }
                        }
                        else OutCondtion = false;
                        // The key is the 1-based position in SelectFontList, compared without
                        // regard to case; if this font is second in the list, the key is 2. A font
                        // skipped through OrginFontList and absent from SelectFontList makes
                        // FindIndex return -1, so its key is 0.
                        Vfont.VectorFontKey = (uint)(SelectFontList.FindIndex(Check => Check.ToLower() == Vfont.FontFileName.ToLower()) + 1);
                        if (OutCondtion)
                        {
                            // TextFonts is null when the font was already in SelectFontList but no
                            // DataTextFilterinfos entry carries its name; in that case no
                            // character needs are recorded.
                            if (TextFonts != null)
                            {
                                // ForceContain is recorded first for every element that reaches
                                // this point, whatever its type; types not listed in the switch
                                // below get nothing more.
                                VectorCaseCheckFunc(VectorCaseCheckTypes.ForceContain, ref VectorOutput, ref TextFonts);
                                switch (Type)
                                {
                                    // Static and scrolling vector text add only digits and
                                    // upper-case letters, with no lower-case letters and no
                                    // Spceial group.
                                    case ObjectList.VectorStatic:
                                    case ObjectList.VectorScroll:
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.Number, ref VectorOutput, ref TextFonts);
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.AlphabetsUpper, ref VectorOutput, ref TextFonts);
                                        break;
                                    case ObjectList.GraphicASCIIInput:
                                    // For both input and data display objects, the Character input
                                    // type breaks out of the switch after ForceContain alone; only
                                    // the other input types add the four groups.
                                    case ObjectList.Data:
                                        //전용 숫자는 예외 한다.
                                        if (Type == ObjectList.GraphicASCIIInput)
                                        {
                                            // These casts rely on Type naming the runtime class:
                                            // GraphicASCIIInput for the input case and
                                            // GraphicASCIIDisplay for Data.
                                            GraphicASCIIInput GrpATextInput = (GraphicASCIIInput)CheckData;
                                            if (GrpATextInput.inputType == TextInputType.Character)
                                                break;
                                        }
                                        else if (Type == ObjectList.Data)
                                        {
                                            GraphicASCIIDisplay GrpADataView = (GraphicASCIIDisplay)CheckData;
                                            if (GrpADataView.inputType == TextInputType.Character)
                                                break;
                                        }

                                        VectorCaseCheckFunc(VectorCaseCheckTypes.Number, ref VectorOutput, ref TextFonts);
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.AlphabetsUpper, ref VectorOutput, ref TextFonts);
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.AlphabetsLower, ref VectorOutput, ref TextFonts);
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.Spceial, ref VectorOutput, ref TextFonts);
                                        break;
                                    // History objects add all four groups with no further
                                    // condition.
                                    case ObjectList.History:
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.Number, ref VectorOutput, ref TextFonts);
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.AlphabetsUpper, ref VectorOutput, ref TextFonts);
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.AlphabetsLower, ref VectorOutput, ref TextFonts);
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.Spceial, ref VectorOutput, ref TextFonts);
                                        break;
                                    // Log tables handle their column headers first. With Static
                                    // headers, each StaticText string goes to the string overload.
                                    // With Dynamic headers, each header's resource table key and
                                    // index key go to the TotalResourceData overload, unless
                                    // isVectorTableAllCopy is set. After the headers, all four
                                    // groups are added.
                                    case ObjectList.ActionLogTableView:
                                        GraphicLogTable GrpLogTable = (GraphicLogTable)CheckData;

                                        switch (GrpLogTable.TableSetting.HeaderType)
                                        {
                                            case TableHeaderTitleTypes.Static:
                                                foreach (TableHeaderSetting Strheader in GrpLogTable.TableSetting.ColumnHeaderText)
                                                    VectorCaseCheckFunc(ref TextFonts, Strheader.StaticText);
                                                break;
                                            case TableHeaderTitleTypes.Dynamic:
                                                if (!isVectorTableAllCopy)
                                                {
                                                    foreach (TableHeaderSetting RefHeader in GrpLogTable.TableSetting.ColumnHeaderText)
                                                        VectorCaseCheckFunc(ref TotalResourceData, RefHeader.ResourceTableKey, RefHeader.ResourceTableIndexKey);
                                                }
                                                break;
                                        }

                                        VectorCaseCheckFunc(VectorCaseCheckTypes.Number, ref VectorOutput, ref TextFonts);
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.AlphabetsUpper, ref VectorOutput, ref TextFonts);
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.AlphabetsLower, ref VectorOutput, ref TextFonts);
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.Spceial, ref VectorOutput, ref TextFonts);

                                        break;
                                    // System log tables follow the same header rules as action log
                                    // tables and read their headers from
                                    // TableSetting.ColumnHeaderText.
                                    case ObjectList.SystemLogTableView:
                                        GraphicSystemLoggingTable GrpSLoggingTable = (GraphicSystemLoggingTable)CheckData;

                                        switch (GrpSLoggingTable.TableSetting.HeaderType)
                                        {
                                            case TableHeaderTitleTypes.Static:
                                                foreach (TableHeaderSetting Strheader in GrpSLoggingTable.TableSetting.ColumnHeaderText)
                                                    VectorCaseCheckFunc(ref TextFonts, Strheader.StaticText);
                                                break;
                                            case TableHeaderTitleTypes.Dynamic:
                                                if (!isVectorTableAllCopy)
                                                {
                                                    foreach (TableHeaderSetting RefHeader in GrpSLoggingTable.TableSetting.ColumnHeaderText)
                                                        VectorCaseCheckFunc(ref TotalResourceData, RefHeader.ResourceTableKey, RefHeader.ResourceTableIndexKey);
                                                }
                                                break;
                                        }

                                        VectorCaseCheckFunc(VectorCaseCheckTypes.Number, ref VectorOutput, ref TextFonts);
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.AlphabetsUpper, ref VectorOutput, ref TextFonts);
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.AlphabetsLower, ref VectorOutput, ref TextFonts);
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.Spceial, ref VectorOutput, ref TextFonts);

                                        break;
                                    // The alarm explorer reads its headers from Table rather than
                                    // TableSetting and adds only three groups; the Spceial group
                                    // is not requested here.
                                    case ObjectList.AlarmExplorer:
                                        GraphicAlarmExplorer GrpAExplorer = (GraphicAlarmExplorer)CheckData;

                                        switch (GrpAExplorer.Table.HeaderType)
                                        {
                                            case TableHeaderTitleTypes.Static:
                                                foreach (TableHeaderSetting Strheader in GrpAExplorer.Table.ColumnHeaderText)
                                                    VectorCaseCheckFunc(ref TextFonts, Strheader.StaticText);
                                                break;
                                            case TableHeaderTitleTypes.Dynamic:
                                                if (!isVectorTableAllCopy)
                                                {
                                                    foreach (TableHeaderSetting RefHeader in GrpAExplorer.Table.ColumnHeaderText)
                                                        VectorCaseCheckFunc(ref TotalResourceData, RefHeader.ResourceTableKey, RefHeader.ResourceTableIndexKey);
                                                }
                                                break;
                                        }

                                        VectorCaseCheckFunc(VectorCaseCheckTypes.Number, ref VectorOutput, ref TextFonts);
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.AlphabetsUpper, ref VectorOutput, ref TextFonts);
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.AlphabetsLower, ref VectorOutput, ref TextFonts);

                                        break;
                                    // Alarm history follows the same header rules, then adds all
                                    // four groups.
                                    case ObjectList.AlarmHistory:

                                        GraphicLogAlarm GrpAHistory = (GraphicLogAlarm)CheckData;

                                        switch (GrpAHistory.Table.HeaderType)
                                        {
                                            case TableHeaderTitleTypes.Static:
                                                foreach (TableHeaderSetting Strheader in GrpAHistory.Table.ColumnHeaderText)
                                                    VectorCaseCheckFunc(ref TextFonts, Strheader.StaticText);
                                                break;
                                            case TableHeaderTitleTypes.Dynamic:
                                                if (!isVectorTableAllCopy)
                                                {
                                                    foreach (TableHeaderSetting RefHeader in GrpAHistory.Table.ColumnHeaderText)
                                                        VectorCaseCheckFunc(ref TotalResourceData, RefHeader.ResourceTableKey, RefHeader.ResourceTableIndexKey);
                                                }
                                                break;
                                        }
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.Number, ref VectorOutput, ref TextFonts);
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.AlphabetsUpper, ref VectorOutput, ref TextFonts);
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.AlphabetsLower, ref VectorOutput, ref TextFonts);
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.Spceial, ref VectorOutput, ref TextFonts);
                                        break;
                                    // Row headers are scanned only when UseRow is set, and column
                                    // headers only when UseColumn is set, each by its own header
                                    // type; the four groups are added in every case.
                                    case ObjectList.Table:

                                        GraphicTableList GrpTable = (GraphicTableList)CheckData;

                                        if (GrpTable.Table.UseRow)
                                        {
                                            switch (GrpTable.Table.RowHeaderType)
                                            {
                                                case TableHeaderTitleTypes.Static:
                                                    foreach (TableHeaderSetting Strheader in GrpTable.Table.RowHeaderText)
                                                        VectorCaseCheckFunc(ref TextFonts, Strheader.StaticText);
                                                    break;
                                                case TableHeaderTitleTypes.Dynamic:
                                                    if (!isVectorTableAllCopy)
                                                    {
                                                        foreach (TableHeaderSetting RefHeader in GrpTable.Table.RowHeaderText)
                                                            VectorCaseCheckFunc(ref TotalResourceData, RefHeader.ResourceTableKey, RefHeader.ResourceTableIndexKey);
                                                    }
                                                    break;
                                            }
                                        }
                                        if (GrpTable.Table.UseColumn)
                                        {
                                            switch (GrpTable.Table.ColHeaderType)
                                            {
                                                case TableHeaderTitleTypes.Static:
                                                    foreach (TableHeaderSetting Strheader in GrpTable.Table.ColumnHeaderText)
                                                        VectorCaseCheckFunc(ref TextFonts, Strheader.StaticText);
                                                    break;
                                                case TableHeaderTitleTypes.Dynamic:
                                                    if (!isVectorTableAllCopy)
                                                    {
                                                        foreach (TableHeaderSetting RefHeader in GrpTable.Table.ColumnHeaderText)
                                                            VectorCaseCheckFunc(ref TotalResourceData, RefHeader.ResourceTableKey, RefHeader.ResourceTableIndexKey);
                                                    }
                                                    break;
                                            }
                                        }
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.Number, ref VectorOutput, ref TextFonts);
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.AlphabetsUpper, ref VectorOutput, ref TextFonts);
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.AlphabetsLower, ref VectorOutput, ref TextFonts);
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.Spceial, ref VectorOutput, ref TextFonts);
                                        break;
                                    // The table editor repeats the table rules against
                                    // GraphicTableListEditor.
                                    case ObjectList.TableEditor:

                                        GraphicTableListEditor GrpTableEditor = (GraphicTableListEditor)CheckData;

                                        if (GrpTableEditor.Table.UseRow)
                                        {
                                            switch (GrpTableEditor.Table.RowHeaderType)
                                            {
                                                case TableHeaderTitleTypes.Static:
                                                    foreach (TableHeaderSetting Strheader in GrpTableEditor.Table.RowHeaderText)
                                                        VectorCaseCheckFunc(ref TextFonts, Strheader.StaticText);
                                                    break;
                                                case TableHeaderTitleTypes.Dynamic:
                                                    if (!isVectorTableAllCopy)
                                                    {
                                                        foreach (TableHeaderSetting RefHeader in GrpTableEditor.Table.RowHeaderText)
                                                            VectorCaseCheckFunc(ref TotalResourceData, RefHeader.ResourceTableKey, RefHeader.ResourceTableIndexKey);
                                                    }
                                                    break;
                                            }
                                        }
                                        if (GrpTableEditor.Table.UseColumn)
                                        {
                                            switch (GrpTableEditor.Table.ColHeaderType)
                                            {
                                                case TableHeaderTitleTypes.Static:
                                                    foreach (TableHeaderSetting Strheader in GrpTableEditor.Table.ColumnHeaderText)
                                                        VectorCaseCheckFunc(ref TextFonts, Strheader.StaticText);
                                                    break;
                                                case TableHeaderTitleTypes.Dynamic:
                                                    if (!isVectorTableAllCopy)
                                                    {
                                                        foreach (TableHeaderSetting RefHeader in GrpTableEditor.Table.ColumnHeaderText)
                                                            VectorCaseCheckFunc(ref TotalResourceData, RefHeader.ResourceTableKey, RefHeader.ResourceTableIndexKey);
                                                    }
                                                    break;
                                            }
                                        }
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.Number, ref VectorOutput, ref TextFonts);
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.AlphabetsUpper, ref VectorOutput, ref TextFonts);
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.AlphabetsLower, ref VectorOutput, ref TextFonts);
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.Spceial, ref VectorOutput, ref TextFonts);
                                        break;
                                    // Embedded media adds needs only when a title bar is shown;
                                    // without one, only the ForceContain call above applies.
                                    case ObjectList.ImageEmbedded:
                                        GraphicMultimedia GrpMmedia = (GraphicMultimedia)CheckData;

                                        if (GrpMmedia.TitleBarInfo.UseTitleBar)
                                        {
                                            // File number and file location each add all four
                                            // groups, so when both are on the same groups are
                                            // passed twice.
                                            if (GrpMmedia.TitleBarInfo.ViewFileNumber)
                                            {
                                                VectorCaseCheckFunc(VectorCaseCheckTypes.Number, ref VectorOutput, ref TextFonts);
                                                VectorCaseCheckFunc(VectorCaseCheckTypes.AlphabetsUpper, ref VectorOutput, ref TextFonts);
                                                VectorCaseCheckFunc(VectorCaseCheckTypes.AlphabetsLower, ref VectorOutput, ref TextFonts);
                                                VectorCaseCheckFunc(VectorCaseCheckTypes.Spceial, ref VectorOutput, ref TextFonts);
                                            }
                                            if (GrpMmedia.TitleBarInfo.ViewMoiveFileLocation)
                                            {
                                                VectorCaseCheckFunc(VectorCaseCheckTypes.Number, ref VectorOutput, ref TextFonts);
                                                VectorCaseCheckFunc(VectorCaseCheckTypes.AlphabetsUpper, ref VectorOutput, ref TextFonts);
                                                VectorCaseCheckFunc(VectorCaseCheckTypes.AlphabetsLower, ref VectorOutput, ref TextFonts);
                                                VectorCaseCheckFunc(VectorCaseCheckTypes.Spceial, ref VectorOutput, ref TextFonts);
                                            }
                                            // File names are gathered only for movies: from every
                                            // play item of every play data entry whose location is
                                            // one of the four listed. PDF items add nothing.
                                            if (GrpMmedia.TitleBarInfo.ViewFileName)
                                            {
                                                switch (GrpMmedia.MultimediaKind)
                                                {
                                                    case MultimediaKinds.Movie:
                                                        foreach (MultimediaItems mt in GrpMmedia.MovieInfo.AllPlayData)
                                                        {
                                                            foreach (PlayList si in mt.PlayInfo)
                                                            {
                                                                switch (si.MediaLocation)
                                                                {
                                                                    case MultimediaTypes.Local:
                                                                    case MultimediaTypes.NFS:
                                                                    case MultimediaTypes.CIFS:
                                                                    case MultimediaTypes.HTTP:
                                                                        VectorCaseCheckFunc(ref TextFonts, si.FileName);
                                                                        break;
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    case MultimediaKinds.PDF:
                                                        break;
                                                }
                                            }

                                            // The description text is passed as a string when
                                            // ViewDesc is set.
                                            if (GrpMmedia.TitleBarInfo.ViewDesc)
                                                VectorCaseCheckFunc(ref TextFonts, GrpMmedia.TitleBarInfo.Desc);
                                        }

                                        break;
                                    // Text option lists pass each static entry's DisplayData as a
                                    // string, and Digit and Angle lists add the four groups
                                    // instead. Any other data type adds nothing.
                                    case ObjectList.OptionList:
                                        GraphicOptionList GrpOptionList = (GraphicOptionList)CheckData;


                                        switch (GrpOptionList.DisplayDataType)
                                        {
                                            case OptionListDataTypes.Text:

                                                foreach (OptionListDataListInfo OptionData in GrpOptionList.StaticDataList)
                                                    VectorCaseCheckFunc(ref TextFonts, OptionData.DisplayData);
                                                break;
                                            case OptionListDataTypes.Digit:
                                            case OptionListDataTypes.Angle:
                                                VectorCaseCheckFunc(VectorCaseCheckTypes.Number, ref VectorOutput, ref TextFonts);
                                                VectorCaseCheckFunc(VectorCaseCheckTypes.AlphabetsUpper, ref VectorOutput, ref TextFonts);
                                                VectorCaseCheckFunc(VectorCaseCheckTypes.AlphabetsLower, ref VectorOutput, ref TextFonts);
                                                VectorCaseCheckFunc(VectorCaseCheckTypes.Spceial, ref VectorOutput, ref TextFonts);
                                                break;
                                        }

                                        break;
                                    // Buttons add all four groups unconditionally.
                                    case ObjectList.Button:
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.Number, ref VectorOutput, ref TextFonts);
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.AlphabetsUpper, ref VectorOutput, ref TextFonts);
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.AlphabetsLower, ref VectorOutput, ref TextFonts);
                                        VectorCaseCheckFunc(VectorCaseCheckTypes.Spceial, ref VectorOutput, ref TextFonts);
                                        break;
                                }

                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Rewrites the TrueType file at ttfFilePath so that it keeps only the glyphs for the
        /// characters in Datas. It writes a fontforge script into the tool folder and runs it from
        /// a hidden cmd.exe on a copy named temp.ttf. When the tool succeeds, the original is
        /// deleted and the tool's tempresult.ttf is copied in its place. If the tool leaves no
        /// result file, the original is not touched and the temporary files are removed.
        /// </summary>
        private void CoreFontStringConvert(string ttfFilePath, List<char> Datas)
        {

            // A fresh event is created for each run so that pp_OutputDataReceived has an instance
            // to signal; the field is set back to null on both return paths.
            autoEvent = new AutoResetEvent(false);
            // Any script left from an earlier run is deleted first. The script name and the temp
            // file names below are fixed, so two conversions cannot run at the same time without
            // clashing.
            string scriptFilePath = LibrarySolution.PROJECTDEFINE.FontForgePath + @"\scriptfile.pe";
            if (sydetro.iasm.File.FileExist(scriptFilePath))
                sydetro.iasm.File.DeleteFile(scriptFilePath);
            StringBuilder SText = new StringBuilder();
            // The script opens the file given as its first argument ($1), which the command sent
            // to cmd below sets to temp.ttf.
            SText.Append($"#!/usr/local/bin/fontforge\r\n");
            SText.Append($"Open($1)\r\n");
            List<string> CodeList = new List<string>();

            // Each char becomes one code point token, so 'A' gives 0u0041; a char repeated in
            // Datas stays as separate, repeated tokens.
            for (int i = 0; i < Datas.Count; i++)
                CodeList.Add(EncodeNonAsciiCharacters(Datas[i]));


            bool Bconvert = false;
            // When the space character is requested, its glyph is copied here and pasted back into
            // 0u0020 after the clear step below.
            if (CodeList.Contains("0u0020"))
            {
                Bconvert = true;
                SText.Append($"Select(0u0020)\r\n");
                SText.Append($"Copy()\r\n");
                SText.Append($"SelectNone()\r\n");
            }

            // Tokens are sent five at a time per SelectMoreSingletons call, and ConvertCount is
            // Count / 5 + 1. With 12 tokens it is 3, giving ranges of 5, 5 and 2. With 10 tokens,
            // the third range starts at 10 with length 0, which GetRange allows and the empty
            // check below skips.
            int MargeCount = 5;
            int StartIndex = 0;

            int ConvertCount = ((CodeList.Count / MargeCount) + 1);
            for (int i = 0; i < ConvertCount; i++)
            {
                int EndIndex = StartIndex + MargeCount;
                int CountValue;

                // Once the end would reach or pass the list end, the range is cut to what remains.
                // With exactly 5 tokens, EndIndex is 5, so CountValue is 5 - 0 = 5.
                if (!(EndIndex < CodeList.Count)) CountValue = CodeList.Count - StartIndex;
                else CountValue = MargeCount;

                List<string> StringList = CodeList.GetRange(StartIndex, CountValue);
                if (StringList.Count != 0)
                {
                    // Tokens are joined with commas and no trailing comma, for example
                    // 0u0041,0u0042.
                    string SingetonStrs = "";

                    int iTemp = 0;
                    foreach (string text in StringList)
                    {
                        if (iTemp == StringList.Count - 1)
                            SingetonStrs += text;
                        else
                            SingetonStrs += text + ",";

                        iTemp++;
                    }

                    SText.Append($"SelectMoreSingletons({SingetonStrs});\r\n");
                }

                StartIndex += MargeCount;
            }

            // Inverting the built-up selection and clearing it removes every glyph not in the
            // list. With an empty Datas nothing was selected, so the inversion covers all glyphs
            // and all of them are cleared.
            SText.Append($"SelectInvert();\r\n");
            SText.Append($"Clear();\r\n");

            if (Bconvert)
            {
                SText.Append($"SelectNone()\r\n");
                SText.Append($"Select(0u0020)\r\n");
                SText.Append($"Paste()\r\n");
            }

            // $1:r is the first argument with its extension removed, so temp.ttf yields
            // tempresult.ttf, the name checked after the tool exits.
            SText.Append($@"Generate($1:r + ""result.ttf"")");
            // Saved as ASCII; every line built above, including the hex code point tokens, is
            // plain ASCII.
            sydetro.iasm.File.SaveText(scriptFilePath, SText.ToString(), Encoding.ASCII);
            // These names must agree with the script: tempFilename is the argument passed to
            // fontforge, and the result name is derived from it by the Generate line.
            string tempFilename = @"temp.ttf";
            string tempTravelpath = LibrarySolution.PROJECTDEFINE.FontForgePath + @"\" + tempFilename;
            string tempResultFilename = @"tempresult.ttf";
            string tempResultTravelpath = LibrarySolution.PROJECTDEFINE.FontForgePath + @"\" + tempResultFilename;

            // The source is copied into the tool folder under a fixed name. The original is kept
            // until the tool has produced its result.
            FontFileCopy(ttfFilePath, tempTravelpath);

            ProcessStartInfo info = new ProcessStartInfo();
            Process p = new Process();

            // Both handlers are attached before Start and removed at the end of the method by
            // equal delegates.
            p.ErrorDataReceived += new DataReceivedEventHandler(pp_ErrorDataReceived);
            p.OutputDataReceived += new DataReceivedEventHandler(pp_OutputDataReceived);

            //이건 Window속성에서 파일연결>실행할 프로그램 에 표시된 고유 프로그램명칭 입니다.
            info.FileName = "cmd.exe";

            // The shell runs hidden. With UseShellExecute false, its standard output, error and
            // input are redirected, so commands can be written to it and its lines arrive through
            // the handlers.
            info.WindowStyle = ProcessWindowStyle.Hidden;
            info.CreateNoWindow = true;


            //아래 3가지 모두 true 여야 합니다.
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardInput = true;
            info.RedirectStandardError = true;

            p.StartInfo.Verb = "runas";
            info.Verb = "runas";

            p.StartInfo = info;


            p.Start();

            //데이타 받기 시작
            p.EnableRaisingEvents = true;
            // Asynchronous reading starts right after Start, so output and error lines reach
            // pp_OutputDataReceived and pp_ErrorDataReceived while commands are being written.
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            //프로시저로 명령 보내기
            p.StandardInput.WriteLine(@"C:");
            p.StandardInput.WriteLine(@"cd """ + LibrarySolution.PROJECTDEFINE.FontForgePath + @"""");
            // cmd resolves the tool name from the current folder or PATH. The script and temp file
            // are given as relative names, which resolve in the tool folder only because of the cd
            // above.
            p.StandardInput.WriteLine($@"fontforge -script scriptfile.pe ""{tempFilename}""");

            // The empty line makes cmd print its prompt again once the tool has returned, and exit
            // then ends cmd, which WaitForExit waits for.
            p.StandardInput.WriteLine(@"");
            p.StandardInput.WriteLine(@"exit");



            //명령 완료 대기
            p.WaitForExit();
            // WaitForExit with no timeout also waits for the redirected asynchronous readers to
            // reach end of stream, so the handlers have finished before the cleanup below.
            p.StandardInput.Close();
            p.Close();

            // No result file means the tool produced nothing; the temporary copy and the script
            // are removed and ttfFilePath keeps its old content.
            if (!sydetro.iasm.File.FileExist(tempResultTravelpath))
            {
                sydetro.iasm.File.DeleteFile(tempTravelpath);
                sydetro.iasm.File.DeleteFile(scriptFilePath);
                autoEvent = null;
                return;
            }

            // The result is known to exist at this point, so this loop ends on its first check.
            while (true)
            {
                if (sydetro.iasm.File.FileExist(tempResultTravelpath))
                {

                    break;
                }
            }

            // Deletion of the original is retried until the file is gone, and this blocks for as
            // long as the file cannot be deleted.
            while (true)
            {
                if (!sydetro.iasm.File.FileExist(ttfFilePath))
                {

                    break;
                }
                sydetro.iasm.File.DeleteFile(ttfFilePath);
            }

            // The result is copied under the original path, and FontFileCopy returns only once the
            // copy matches the result's size.
            FontFileCopy(tempResultTravelpath, ttfFilePath);

            // Each temporary file is deleted and then polled until it no longer exists, in this
            // order: temp copy, result, script.
            sydetro.iasm.File.DeleteFile(tempTravelpath);
            while (true)
            {
                if (!sydetro.iasm.File.FileExist(tempTravelpath))
                {

                    break;
                }
            }

            sydetro.iasm.File.DeleteFile(tempResultTravelpath);
            while (true)
            {
                if (!sydetro.iasm.File.FileExist(tempResultTravelpath))
                {

                    break;
                }
            }

            sydetro.iasm.File.DeleteFile(scriptFilePath);
            while (true)
            {
                if (!sydetro.iasm.File.FileExist(scriptFilePath))
                {

                    break;
                }
            }

            // Removing the handlers with new delegates works because delegate equality compares
            // target and method; this runs after p.Close().
            p.ErrorDataReceived -= new DataReceivedEventHandler(pp_ErrorDataReceived);
            p.OutputDataReceived -= new DataReceivedEventHandler(pp_OutputDataReceived);
            autoEvent = null;
        }

        /// <summary>
        /// The event is released only when a line exactly equals the cmd prompt for the tool
        /// folder. A change in prompt text or folder path means the event is never set.
        /// </summary>
        private void pp_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            // e.Data is null when the stream ends, and null never equals the prompt string, so the
            // end-of-stream call does not set the event.
            if (e.Data == (LibrarySolution.PROJECTDEFINE.FontForgePath + ">"))
                autoEvent.Set();
            // Each output line is echoed to debug output only when isFenbemexDeveloper is set.
            if (LibrarySolution.PROJECTDEFINE.isFenbemexDeveloper)
            {
                Debug.WriteLine(e.Data);
            }
        }

        /// <summary>
        /// Error lines are only echoed to debug output under the same flag; they affect neither the
        /// event nor the result.
        /// </summary>
        private void pp_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (LibrarySolution.PROJECTDEFINE.isFenbemexDeveloper)
            {
                Debug.WriteLine(e.Data);
            }
        }

        /// <summary>
        /// Copies source to dest, overwriting by default, then polls until dest exists and its size
        /// equals the source size read before the copy. There is no timeout: the method returns
        /// only once dest exists with that size.
        /// </summary>
        private void FontFileCopy(string source, string dest, bool overwrite = true)
        {
            long sourceSize = sydetro.iasm.File.GetFileSize(source);
            sydetro.iasm.File.CopyFile(source, dest, overwrite);
            while (true)
            {
                if (sydetro.iasm.File.FileExist(dest))
                {
                    long sourceSize2 = sydetro.iasm.File.GetFileSize(dest);
                    if (sourceSize2 == sourceSize)
                        break;
                }
            }
        }

        /// <summary>
        /// Turns one UTF-16 char into the token form the script uses: 0u followed by its code in at
        /// least four lower-case hex digits. A char is at most 0xFFFF, so the result is always six
        /// characters: ' ' gives 0u0020 and 'é' gives 0u00e9. ASCII chars are encoded the same way.
        /// </summary>
        private string EncodeNonAsciiCharacters(char value)
        {
            string strVariable = "0u";
            return strVariable + ((int)value).ToString("x4");
        }
    }
}
