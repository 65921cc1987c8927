/*
 * Static helpers for bitmap fonts held in a BitmapFontinfo catalog. They find entries by language,
 * font name, dot size or file name, build file paths, turn text into bytes with a code page chosen
 * by language code, and copy a text bitmap into a draw buffer. Every lookup filters Infos by
 * language, compared trimmed and case-insensitive; font name is compared exactly in some methods
 * and case-insensitively in others, so the same inputs can match different entries. Found paths
 * are PROJECTDEFINE.AppBitmapFontPath plus folder, a backslash and the file name.
 * DeFaultFontFileName builds on FindBitmapFontSize and FineFontFileName, and the class keeps no
 * state of its own.
 */
using sydetro;
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
namespace LibrarySolution
{
    public static class FontFunc
    {
        public static void Init()
        {
            return;

        }
        public static Size GetBitmapFontSize(String Text, BitmapFontDisplay BitmapFontInfo)
        {
            Size TotalFontSize = new Size();
            BitmapFontSubItem Info = GetBitmapFontSubItem(PROJECTDEFINE.BitmapFontInfo, BitmapFontInfo);
            TotalFontSize.Width = 10;
            TotalFontSize.Height = 10;

            return TotalFontSize;
        }
        public static HwCommList<byte> BitmapFonttoBytes(Int32 LanguageCode, String Value)
        {
            // Starts as an empty list, so a null Value or a language code not handled below
            // returns no bytes rather than null.
            HwCommList<byte> InputData = new HwCommList<byte>(null);

            if (Value == null)
                return InputData;


            // Each handled language code picks one code page. The whole string is encoded at once,
            // so multi-byte characters come out as several bytes in that code page's order.
            if (LanguageCode == 26)
            {
                System.Text.Encoding encode = System.Text.Encoding.GetEncoding(51949);
                InputData = encode.GetBytes(Value).ToHwCommList();
            }
            else if (LanguageCode == 16)
            {
                System.Text.Encoding encode = System.Text.Encoding.GetEncoding(932);
                InputData = encode.GetBytes(Value).ToHwCommList();
            }
            else if (LanguageCode == 17)
            {
                System.Text.Encoding encode = System.Text.Encoding.GetEncoding(936);
                InputData = encode.GetBytes(Value).ToHwCommList();
            }
            else if (LanguageCode == 12)
            {
                // ASCII encoding writes '?' for any character above 0x7F.
                System.Text.Encoding encode = System.Text.Encoding.ASCII;
                InputData = encode.GetBytes(Value).ToHwCommList();
            }
            else if (LanguageCode == 7)
            {
                System.Text.Encoding encode = System.Text.Encoding.GetEncoding(855);
                InputData = encode.GetBytes(Value).ToHwCommList();
            }
            else if (LanguageCode == 29)
            {
                System.Text.Encoding encode = System.Text.Encoding.GetEncoding(1258);
                InputData = encode.GetBytes(Value).ToHwCommList();
            }
            else if (LanguageCode == 22)
            {
                System.Text.Encoding encode = System.Text.Encoding.GetEncoding(860);
                InputData = encode.GetBytes(Value).ToHwCommList();
            }
            return InputData;
        }

        public static void DeFaultFontFileName(BitmapFontinfo item, BitmapFontDisplay info)
        {
            // Language is compared trimmed and upper-cased, but the font name must match exactly,
            // including case.
            List<BitmapFontSubItem> LanguageData = item.Infos.FindAll(data => data.LangName.ToTrimUpper() == info.FontLang.ToTrimUpper() && data.FontName == info.FontName);
            // Exactly one entry for this language and font means its file is used as is; with none
            // or several, the file is picked by dot size.
            if (LanguageData.Count != 1)
            {
                // A half vertical scale prefers an 8x8 font and falls back to 8x16 if the catalog
                // has none; any other scale always uses 8x16. FontFileName becomes empty when no
                // entry of the chosen size exists.
                if (info.SizeY == 0.5)
                {
                    String FontFilePath = "";
                    if (FindBitmapFontSize(item, info.FontLang, info.FontName, 8, 8, ref FontFilePath) == true)
                    {
                        info.FontFileName = FineFontFileName(item, info, 8, 8);
                    }
                    else
                    {
                        info.FontFileName = FineFontFileName(item, info, 8, 16);
                    }

                }
                else
                {
                    info.FontFileName = FineFontFileName(item, info, 8, 16);
                }
            }
            else
            {
                info.FontFileName = LanguageData[0].FontFileName;
            }
        }
        public static String GetResourceFontFilePath(BitmapFontinfo item, String FontName, String FontLang)
        {
            String ReturnData = "";
            // A null catalog returns an empty string, without the base font path.
            if (item == null)
                return ReturnData;

            List<BitmapFontSubItem> LanguageData = item.Infos.FindAll(data => data.LangName.ToTrimUpper() == FontLang.ToTrimUpper() && data.FontName == FontName);
            // With several matches, the first 8x16 entry wins. With none, ReturnData stays empty
            // and the result is only the base path with no file.
            if (LanguageData.Count != 1)
            {
                foreach (var data in LanguageData)
                {
                    if (data.FontSizeWidth == 8 && data.FontSizeHeight == 16)
                    {
                        ReturnData = data.FolderName + @"\" + data.FontFileName;
                        break;
                    }
                }
            }
            else
            {
                ReturnData = LanguageData[0].FolderName + @"\" + LanguageData[0].FontFileName;
            }
            return PROJECTDEFINE.AppBitmapFontPath + ReturnData;
        }
        /// <summary>
        /// Returns the first entry whose width and height equal SizeX and SizeY exactly, or an
        /// empty string. The font name must match case for case.
        /// </summary>
        public static String FineFontFileName(BitmapFontinfo items, BitmapFontDisplay info, Single SizeX, Single SizeY)
        {
            String ReturnData = "";
            List<BitmapFontSubItem> LanguageData = items.Infos.FindAll(data => data.LangName.ToTrimUpper() == info.FontLang.ToTrimUpper() && data.FontName == info.FontName);
            if (LanguageData.Count == 0)
                return ReturnData;

            foreach (var data in LanguageData)
            {
                if (data.FontSizeWidth == SizeX && data.FontSizeHeight == SizeY)
                {
                    ReturnData = data.FontFileName;
                    break;
                }
            }
            return ReturnData;
        }
        public static String GetFontFilePath(BitmapFontinfo items, BitmapFontDisplay info)
        {
            // Narrows in three steps, by language, then font name (case-insensitive), then the
            // file name already set on info, and returns an empty string as soon as any step finds
            // nothing.
            List<BitmapFontSubItem> LanguageData = items.Infos.FindAll(data => data.LangName.ToTrimLower() == info.FontLang.ToTrimLower());
            if (LanguageData.Count == 0)
                return "";

            List<BitmapFontSubItem> FontNameData = LanguageData.FindAll(data => data.FontName.ToTrimLower() == info.FontName.ToTrimLower());
            if (FontNameData.Count == 0)
                return "";

            BitmapFontSubItem FontFileData = FontNameData.Find(data => data.FontFileName.ToTrimLower() == info.FontFileName.ToTrimLower());
            if (FontFileData == null)
                return "";

            return PROJECTDEFINE.AppBitmapFontPath + FontFileData.FolderName + @"\" + FontFileData.FontFileName;
        }

        public static String GetTotalFileFIle(BitmapFontinfo items, String RealFileName = "")
        {
            String FilePath = "";
            if (items.Infos.Count == 0)
                return FilePath;

            // File names are lower-cased but not trimmed here, unlike the other lookups. With the
            // default empty RealFileName, only an entry whose file name is empty can match.
            if (items.Infos.Exists(data => data.FontFileName.ToLower() == RealFileName.ToLower()))
            {
                // Find returns the first matching entry, the same one Exists saw.
                BitmapFontSubItem FontFileData = items.Infos.Find(data => data.FontFileName.ToLower() == RealFileName.ToLower());
                FilePath = PROJECTDEFINE.AppBitmapFontPath + FontFileData.FolderName + @"\" + FontFileData.FontFileName;
            }
            return FilePath;
        }

        /// <summary>
        /// Takes the first entry for the language and font whatever its dot size, so the catalog's
        /// order decides which size is returned.
        /// </summary>
        public static String GetFontFilePath(BitmapFontinfo items, String FontName, String FontLang)
        {
            List<BitmapFontSubItem> LanguageData = items.Infos.FindAll(data => data.LangName.ToTrimLower() == FontLang.ToTrimLower());
            if (LanguageData.Count == 0)
                return "";

            List<BitmapFontSubItem> FontNameData = LanguageData.FindAll(data => data.FontName.ToTrimLower() == FontName.ToTrimLower());
            if (FontNameData.Count == 0)
                return "";

            return PROJECTDEFINE.AppBitmapFontPath + FontNameData[0].FolderName + @"\" + FontNameData[0].FontFileName;
        }

        public static BitmapFontSubItem GetBitmapFontSubItem(BitmapFontinfo items, BitmapFontDisplay info)
        {

            // Matches by file name alone, trimmed and case-insensitive, and returns the first hit
            // or null.
            if (items.Infos.Exists(data => data.FontFileName.ToTrimLower() == info.FontFileName.ToTrimLower()))
            {
                return items.Infos.Find(data => data.FontFileName.ToTrimLower() == info.FontFileName.ToTrimLower());
            }

            return null;
        }

        public static List<BitmapFontSubItem> GetBitmapFontSubItems(BitmapFontinfo items, BitmapFontDisplay info)
        {
            // Same filter as DeFaultFontFileName: trimmed, case-insensitive language and an exact
            // font name.
            return items.Infos.FindAll(data => data.LangName.ToTrimUpper() == info.FontLang.ToTrimUpper() && data.FontName == info.FontName);
        }


        public static Boolean HighQualityFontCheck(ProjectData Pdata, BitmapFontinfo item, BitmapFontDisplay info, ref String FontFileName)
        {
            Boolean ReturnData = false;

            // Scale factors become dot sizes over an 8x16 base: SizeX 2 and SizeY 2 give 16 by 32.
            Single SizeX = 8 * info.SizeX;
            Single SizeY = 16 * info.SizeY;
            List<BitmapFontSubItem> ItemData = item.Infos.FindAll(data => data.LangName.ToTrimUpper() == info.FontLang.ToTrimUpper() && data.FontName == info.FontName);
            if (ItemData.Count == 0)
                return ReturnData;


            // Only the first entry of the exact size is examined; the loop breaks after it whether
            // or not it qualifies.
            foreach (var data in ItemData)
            {
                if (data.FontSizeWidth == SizeX && data.FontSizeHeight == SizeY)
                {
                    // Both dimensions must be larger than 8x16. For 1.5 by 1 the size is 12 by 16,
                    // the height is not above 16, and the result is false.
                    if (data.FontSizeWidth > 8 && data.FontSizeHeight > 16)
                    {
                        Boolean ExistsCheck = false;
                        if (Pdata.TargetMachine.ReferenceComm.BitmapFonts != null)
                        {
                            // The font counts as present on the target machine only if an entry
                            // there has the same language code, font code and file name (trimmed,
                            // case-insensitive).
                            foreach (var Item in (List<BitmapFontSubItem>)Pdata.TargetMachine.ReferenceComm.BitmapFonts.Infos)
                            {
                                if (data.LangCode == Item.LangCode && data.FontCode == Item.FontCode && data.FontFileName.ToTrimLower() == Item.FontFileName.ToTrimLower())
                                {
                                    ExistsCheck = true;
                                    break;
                                }
                            }
                        }

                        // FontFileName is written only on success; on false the caller's value is
                        // left as it was.
                        if (ExistsCheck)
                        {
                            FontFileName = data.FontFileName;
                            ReturnData = true;
                        }
                    }
                    break;
                }
            }
            return ReturnData;
        }
        public static Boolean CheckFixDotFont(BitmapFontinfo items, BitmapFontDisplay info)
        {
            String FontFilePath = "";
            // True when the catalog has a 6x8 entry for this language and font; the file name
            // found is thrown away.
            return FindBitmapFontSize(items, info.FontLang, info.FontName, 6, 8, ref FontFilePath);
        }
        public static List<NameValue> CreateBitmapFontSizeList(Boolean isRemoveHalf = true)
        {
            List<NameValue> BitmapFontSizeXList = new List<NameValue>();
            // The optional "0.5" entry goes first, so the list stays in ascending order before
            // scales 1 to 8.
            if (isRemoveHalf == false)
                BitmapFontSizeXList.Add(new NameValue("0.5", "0.5"));
            for (int i = 1; i < 9; i++)
                BitmapFontSizeXList.Add(new NameValue(i.ToString(), i));
            return BitmapFontSizeXList;
        }
        /// <summary>
        /// 기본 가로 배율 (8 도트 기준). 8 도트 폭 항목이 없으면 첫 항목의 폭으로 정한다.
        /// </summary>
        public static Single DeFaultFontSizeX(BitmapFontinfo items, String FontLang, String FontName)
        {
            List<BitmapFontSubItem> FontData = items.Infos.FindAll(data => data.LangName.ToTrimLower() == FontLang.ToTrimLower() && data.FontName.ToTrimLower() == FontName.ToTrimLower());
            // An empty match or any 8-dot-wide entry gives scale 1. Font name is case-insensitive
            // here.
            if (FontData.Count == 0 || FontData.Exists(data => data.FontSizeWidth == 8)) return 1;
            // When no entry is 8 dots wide, the first entry sets the scale: a 16-wide entry gives
            // 2, a 12-wide one gives 1.5.
            return FontData[0].FontSizeWidth / 8f;
        }
        /// <summary>
        /// 기본 세로 배율 (16 도트 기준). 고정 도트 폰트(6x8)는 8 도트 높이라 0.5가 된다.
        /// </summary>
        public static Single DeFaultFontSizeY(BitmapFontinfo items, String FontLang, String FontName, Boolean UseFixDotFont)
        {
            // The fixed-dot flag returns 0.5 without looking at the catalog.
            if (UseFixDotFont) return 0.5f;
            List<BitmapFontSubItem> FontData = items.Infos.FindAll(data => data.LangName.ToTrimLower() == FontLang.ToTrimLower() && data.FontName.ToTrimLower() == FontName.ToTrimLower());
            if (FontData.Count == 0 || FontData.Exists(data => data.FontSizeHeight == 16)) return 1;
            // Only reached when no entry is 16 dots high: a first entry 24 high gives 1.5, one 32
            // high gives 2.
            return FontData[0].FontSizeHeight / 16f;
        }
        public static Boolean FindBitmapFontSize(BitmapFontinfo items, String FontLang, String FontName, Single SizeX, Single SizeY, ref String FontFileName, Boolean OnlyY = false)
        {

            Boolean ReturnData = false;
            // Returns false at the first empty stage: catalog, language match, then font name
            // match.
            if (items.Infos.Count == 0)
                return ReturnData;

            List<BitmapFontSubItem> LanguageData = items.Infos.FindAll(data => data.LangName.ToTrimLower() == FontLang.ToTrimLower());
            if (LanguageData.Count == 0)
                return ReturnData;

            List<BitmapFontSubItem> FontNameData = LanguageData.FindAll(data => data.FontName.ToTrimLower() == FontName.ToTrimLower());
            if (FontNameData.Count == 0)
                return ReturnData;

            foreach (var data in FontNameData)
            {
                // With OnlyY, width is ignored and the first entry of the requested height wins;
                // otherwise both sizes must match exactly. Sizes are compared as exact Single
                // values, which works for whole-dot sizes such as 8 or 16.
                if (OnlyY)
                {
                    if (data.FontSizeHeight == SizeY)
                    {
                        ReturnData = true;
                        // FontFileName is set only on a match; on false the caller's value stays.
                        FontFileName = data.FontFileName;
                        break;
                    }

                }
                else
                {
                    if (data.FontSizeWidth == SizeX && data.FontSizeHeight == SizeY)
                    {
                        ReturnData = true;
                        FontFileName = data.FontFileName;
                        break;
                    }
                }

            }

            return ReturnData;
        }
        public static Boolean BitmapFontExistBitmapFontList(ProjectData Pdata, BitmapFontDisplay ValueData)
        {
            Boolean ReturnData = false;
            if (Pdata == null)
                return false;

            if (ValueData == null)
                return false;

            // Looks for the display's language and font name, both trimmed and case-insensitive,
            // in the project's resource font list. An empty list gives false.
            if (Pdata.CommonSetting.ResoruceSetting.BitmapFontList.Count != 0)
            {
                foreach (var data in Pdata.CommonSetting.ResoruceSetting.BitmapFontList)
                {
                    if (ValueData.FontLang.ToTrimLower() == data.Lang.ToTrimLower() && ValueData.FontName.ToTrimLower() == data.FontName.ToTrimLower())
                    {
                        ReturnData = true;
                        break;
                    }
                }
            }

            return ReturnData;
        }

        public static LanguageInfo VectorFontNewAdd(Dictionary<String, String> FontMap, String FontType, String LanguageName)
        {
            LanguageInfo ReturnData = new LanguageInfo();
            String TempFontName = "";
            Boolean SettingCheck = false;
            // Keys are compared trimmed and case-insensitive, but the key's own spelling is kept
            // as FontName so it can index FontMap below.
            foreach (var data in FontMap.Keys)
            {
                if (data.ToTrimLower() == FontType.ToTrimLower())
                {
                    TempFontName = data;
                    SettingCheck = true;
                    break;
                }
            }
            if (SettingCheck)
            {
                ReturnData.FontName = TempFontName;
                ReturnData.Lang = LanguageName;
                ReturnData.LangCode = LanguageFunc.FindLanguageInfomation(ReturnData.Lang).LanguageCode;
                String FullFileName = FontMap[ReturnData.FontName];

                // The font file name is the result of GetFileName on the mapped path, upper-cased,
                // and is left unset when that path is null or empty.
                if (FullFileName.IsNullOrEmpty() == false)
                    ReturnData.FontFileName = sydetro.iasm.File.GetFileName(FullFileName).ToUpper();

                return ReturnData;
            }
            else
            {
                // Returns null rather than an empty LanguageInfo when no key matches, so callers
                // must check for null.
                ReturnData = null;
                return ReturnData;
            }
        }

        /// <summary>
        /// Copies a text bitmap into drawRegionData in place, both stored as rows of bytes with
        /// their own stride. textInRegion picks how the two regions compare in size, and
        /// verticalAlign and horizontalAlign are byte offsets added straight to an index.
        /// </summary>
        public static void CopyTextArrayToDrawArray(Byte[] drawRegionData, Byte[] textRegionData, Int32 textInRegion, Int32 verticalAlign, Int32 horizontalAlign,
            Int32 textRegionHeight, Int32 textRegionStride, Int32 drawRegionHeight, Int32 drawRegionStride, Thickness margin)
        {
            Byte[] dd = new Byte[drawRegionData.Count()];

            // Mode 0: the whole text block goes inside the draw area. Source byte k (row i) is
            // written to k plus i times the stride gap plus both offsets. For example, with text
            // stride 4 and draw stride 10, the first byte of row 1 (k = 4) lands at 4 + 6 = 10,
            // which is the start of draw row 1, before offsets.
            if (textInRegion == 0)
            {
                Int32 textRegionDataIndex = 0;
                for (int i = 0; i < textRegionHeight; i++)
                {
                    for (int j = 0; j < textRegionStride; j++)
                    {
                        // Writes that would fall past either array are skipped, and the source
                        // index advances only when a byte is copied.
                        if(drawRegionData.Count() > (textRegionDataIndex + ((drawRegionStride - textRegionStride) * i) + verticalAlign + horizontalAlign))
                        {
                            if(textRegionData.Count() > textRegionDataIndex)
                            {
                                drawRegionData[textRegionDataIndex + ((drawRegionStride - textRegionStride) * i) + verticalAlign + horizontalAlign]
                                = textRegionData[textRegionDataIndex];
                                textRegionDataIndex++;
                            }
                            
                        }
                    }
                }
            }
            else if (textInRegion == 1)
            {
                Int32 drawRegionDataIndex = 0;
                for (int i = 0; i < drawRegionHeight; i++)
                {
                    for (int j = 0; j < drawRegionStride; j++)
                    {

                        if (textRegionData.Count() > (drawRegionDataIndex + ((textRegionStride - drawRegionStride) * i) + verticalAlign + horizontalAlign))
                        {
                            if (drawRegionData.Count() > drawRegionDataIndex)
                            {
                                drawRegionData[drawRegionDataIndex]
                                = textRegionData[drawRegionDataIndex + ((textRegionStride - drawRegionStride) * i) + verticalAlign + horizontalAlign];
                                drawRegionDataIndex++;
                            }
                        }
                    }
                }
            }
            else if (textInRegion == 2)
            {
                Int32 textRegionDataIndex = 0;
                for (int i = 0; i < drawRegionHeight; i++)
                {
                    for (int j = 0; j < textRegionStride; j++)
                    {

                        if (textRegionData.Count() > (textRegionDataIndex + verticalAlign))
                        {
                            if (drawRegionData.Count() > (textRegionDataIndex + ((drawRegionStride - textRegionStride) * i) + horizontalAlign))
                            {
                                drawRegionData[textRegionDataIndex + ((drawRegionStride - textRegionStride) * i) + horizontalAlign]
                                    = textRegionData[textRegionDataIndex + verticalAlign];
                                textRegionDataIndex++;
                            }
                        }
                    }
                }
            }
            else if (textInRegion == 3)
            {
                Int32 drawRegionDataIndex = 0;
                for (int i = 0; i < textRegionHeight; i++)
                {
                    for (int j = 0; j < drawRegionStride; j++)
                    {
                        if (drawRegionData.Count() > (drawRegionDataIndex + verticalAlign))
                        {
                            if (textRegionData.Count() > (drawRegionDataIndex + ((textRegionStride - drawRegionStride) * i) + horizontalAlign))
                            {
                                drawRegionData[drawRegionDataIndex + verticalAlign]
                                = textRegionData[drawRegionDataIndex + ((textRegionStride - drawRegionStride) * i) + horizontalAlign];
                                drawRegionDataIndex++;
                            }
                            
                        }
                    }
                }
            }



            Int32 top = (Int32)margin.Top;
            Int32 bottom = (Int32)margin.Bottom;
            Int32 left = (Int32)margin.Left * 4;
            Int32 right = (Int32)margin.Right * 4;
        }
    }
}
