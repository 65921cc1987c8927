/*
 * Part of the main window that works out whether a project draws text from multi-language resource
 * tables, and gathers what is needed to build vector font output. CheckUseResourceTable scans flow
 * alarms, history alarms, every CharSetting in the project and, for vector fonts, the header
 * settings of table-like screen objects, and returns true at the first use it finds. The
 * VectorCaseCheckFunc overloads merge characters into a VectorFontFilterInfo's Datas list without
 * duplicates, or record table key and index pairs in a SortedList. CoreVectoCharSettingCheck walks
 * the CharSettings of one graphic and assigns each used font a numbered key and file. It then
 * feeds static text or table references into those overloads, and the lists passed by ref collect
 * results across repeated calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.ComponentModel;
using System.Windows.Threading;
using System.IO;
using System.IO.Ports;
using System.Drawing;


using System.Runtime.CompilerServices;
using System.Windows.Media.Effects;
using System.ComponentModel.DataAnnotations;

using sydetro;
using static sydetro.ExtensionNumber;
using static sydetro.ExtensionColor;
using static sydetro.ExtensionString;
using static sydetro.ExtensionObject;
using static sydetro.ExtensionControl;
using static sydetro.iasm;
using System.Windows.Markup;
using sydetro.Type;
using Message = System.Windows.Forms.Message;
using LibrarySolution;

using MessageBox = System.Windows.MessageBox;
using DevExpress.Xpf.Ribbon;
using System.Drawing.Imaging;
using static ClientSolution.MainWindow;


namespace ClientSolution
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {
        #region function
        /// <summary>
        /// Returns true when the project uses a resource table for the given font type, and returns
        /// as soon as one use is found. The flow alarm and history alarm checks do not look at
        /// FontType, so either can return true for both Bmp and VectorFont. FontType only narrows
        /// the CharSetting check and the screen object scan.
        /// </summary>
        private bool CheckUseResourceTable(ProjectData Pdata, FontTypes FontType)
        {
            bool isResult = false;

            // The flow alarm can count only when at least one vector or bitmap table language is
            // configured; the history alarm and later checks run regardless of this condition.
            if (Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos.Count != 0 || Pdata.CommonSetting.ResoruceSetting.BitmapFontTableLangs.Count != 0)
            {
                //Alarm
                if (Pdata.FlowAlarm.Items.Count != 0)
                {
                    // Both vector and bitmap alarm fonts are accepted here, whatever FontType was
                    // requested.
                    if (Pdata.FlowAlarm.FontType == FontTypes.VectorFont || Pdata.FlowAlarm.FontType == FontTypes.Bmp)
                    {
                        // -1 is the "no table selected" value for the table index and key fields
                        // checked throughout this file.
                        if (Pdata.FlowAlarm.MultiLanguageTableIndex != -1)
                        {
                            isResult = true;
                            return isResult;
                        }
                    }
                }
            }

            //HistoryAlarm
            if (Pdata.HistoryAlarm.GroupData.Count != 0)
            {
                // A history alarm counts only when it has a table key and at least one condition;
                // alarms without conditions are skipped even if they have a key.
                foreach (var Group in Pdata.HistoryAlarm.GroupData)
                {
                    if (Group.AlarmList.Count != 0)
                    {
                        foreach (var Alarm in Group.AlarmList)
                        {
                            if (Alarm.VectorTableKey != -1)
                            {
                                if (Alarm.Conditions.Count != 0)
                                {
                                    isResult = true;
                                    return isResult;
                                }
                            }
                        }
                    }
                }
            }

            //CharSetting Check
            List<PropertyTypeList> Temp = new List<PropertyTypeList>();
            // Collects every CharSetting object reachable from the project data into Temp, each
            // wrapped in a PropertyTypeList whose Target is the setting.
            COMMDEFINE.GetPropertyListByType(Temp, Pdata, typeof(CharSetting), true);
            // Here a match only breaks out of this loop instead of returning. isResult stays true,
            // and the screen scan below can only set it to true again, so the final result is
            // still true.
            foreach (var x in Temp)
            {
                var data = x.Target as CharSetting;
                if (data != null)
                {
                    if (data.Data != null)
                    {
                        if (data.UseChar)
                        {
                            // A setting counts only when its display font type equals the
                            // requested FontType, its data for that font kind is table-sourced,
                            // and its table key is not -1.
                            if (FontType == FontTypes.VectorFont)
                            {
                                if (data.Display != null)
                                {
                                    if (data.Display.FontType == FontTypes.VectorFont)
                                    {
                                        if (data.Data.Vector != null)
                                        {
                                            if (data.Data.Vector.DataType == CharDataType.table)
                                            {
                                                if (data.Data.Vector.VectorTableKey != -1)
                                                {
                                                    isResult = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                            else if (FontType == FontTypes.Bmp)
                            {
                                if (data.Display != null)
                                {
                                    if (data.Display.FontType == FontTypes.Bmp)
                                    {
                                        if (data.Data.Bitmap != null)
                                        {
                                            if (data.Data.Bitmap.DataType == CharDataType.table)
                                            {
                                                if (data.Data.Bitmap.BitmapTableKey != -1)
                                                {
                                                    isResult = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //Find GraphicObject
            switch (FontType)
            {
                // Only the vector font case inspects screen objects. It checks whether any
                // table-like object uses vector font header titles.
                case FontTypes.VectorFont:
                    foreach (var x in Pdata.AllScreens)
                    {
                        foreach (var pb in x.AllObjects)
                        {
                            // GetObjectObjectList classifies the object. Each case then casts it
                            // to the matching graphic class and skips it if the cast or its table
                            // settings are null.
                            var Obj = ObjectFunc.GetObjectObjectList(pb);
                            switch (Obj)
                            {
                                //LogTable
                                case ObjectList.LogTable:
                                    {
                                        var data = pb as GraphicLogTable;
                                        // Inside the switch, continue moves the inner foreach on
                                        // to the next object instead of leaving the switch.
                                        if (data == null) continue;
                                        if (data.TableSetting == null) continue;
                                        if (data.TableSetting.HeaderType == TableHeaderTitleTypes.vectorFont)
                                        {
                                            isResult = true;
                                            return isResult;
                                        }
                                    }
                                    break;
                                //SystemLoggingTable
                                case ObjectList.SystemLoggingTable:
                                    {
                                        var data = pb as GraphicSystemLoggingTable;
                                        if (data == null) continue;
                                        if (data.TableSetting == null) continue;
                                        if (data.TableSetting.HeaderType == TableHeaderTitleTypes.vectorFont)
                                        {
                                            isResult = true;
                                            return isResult;
                                        }
                                    }
                                    break;
                                //AlarmExplorer
                                case ObjectList.AlarmExplorer:
                                    {
                                        var data = pb as GraphicAlarmExplorer;
                                        if (data == null) continue;
                                        if (data.Table == null) continue;
                                        if (data.Table.HeaderType == TableHeaderTitleTypes.vectorFont)
                                        {
                                            isResult = true;
                                            return isResult;
                                        }
                                    }
                                    break;
                                //LogAlarm
                                case ObjectList.LogAlarm:
                                    {
                                        var data = pb as GraphicLogAlarm;
                                        if (data == null) continue;
                                        if (data.Table == null) continue;
                                        if (data.Table.HeaderType == TableHeaderTitleTypes.vectorFont)
                                        {
                                            isResult = true;
                                            return isResult;
                                        }
                                    }
                                    break;
                                //TableList
                                case ObjectList.TableList:
                                    {
                                        var data = pb as GraphicTableList;
                                        if (data == null) continue;
                                        if (data.Table == null) continue;
                                        // For a table list the row header counts only when rows
                                        // are enabled, and the column header only when columns are
                                        // enabled.
                                        if (data.Table.UseRow)
                                        {
                                            if (data.Table.RowHeaderType == TableHeaderTitleTypes.vectorFont)
                                            {
                                                isResult = true;
                                                return isResult;
                                            }
                                        }
                                        if (data.Table.UseColumn)
                                        {
                                            if (data.Table.ColHeaderType == TableHeaderTitleTypes.vectorFont)
                                            {
                                                isResult = true;
                                                return isResult;
                                            }
                                        }
                                    }
                                    break;
                                //TableListEditor
                                case ObjectList.TableListEditor:
                                    {
                                        var data = pb as GraphicTableListEditor;
                                        if (data == null) continue;
                                        // A table list editor follows the same row and column rule
                                        // as the table list above.
                                        if (data.Table.UseRow)
                                        {
                                            if (data.Table.RowHeaderType == TableHeaderTitleTypes.vectorFont)
                                            {
                                                isResult = true;
                                                return isResult;
                                            }
                                        }
                                        if (data.Table.UseColumn)
                                        {
                                            if (data.Table.ColHeaderType == TableHeaderTitleTypes.vectorFont)
                                            {
                                                isResult = true;
                                                return isResult;
                                            }
                                        }
                                    }
                                    break;
                                default:
                                    break;
                            }

                        }
                    }

                    break;
                // For bitmap fonts no screen objects are examined, so the result comes only from
                // the alarm and CharSetting checks.
                case FontTypes.Bmp:

                    break;
                default:
                    break;
            }

            // False when none of the checks found a table use.
            return isResult;
        }

        /// <summary>
        /// Merges one predefined character set into FindData.Datas. The matching flag on
        /// VectorOutput is set afterwards, so later calls with the same VectorOutput skip that set.
        /// ForceContain has no flag and is merged on every call, although characters already
        /// present are still not added twice.
        /// </summary>
        public static void VectorCaseCheckFunc(VectorCaseCheckTypes Type, ref VectorCaseCheck VectorOutput, ref VectorFontFilterInfo FindData)
        {
            switch (Type)
            {
                case VectorCaseCheckTypes.Number:
                    if (!VectorOutput.isVectorCaseNumber)
                    {
                        foreach (var x in VectorCaseNumber)
                        {
                            // List.Find returns default(char), which is '\0', when no element
                            // matches. A '\0' result is therefore treated as "x is not yet in
                            // Datas".
                            var data = FindData.Datas.Find(Check => Check == x);
                            if (data == '\0') FindData.Datas.Add(x);
                        }
                        // The flag is set only after the whole set has been merged, which marks
                        // this set as done for this VectorOutput.
                        VectorOutput.isVectorCaseNumber = true;
                    }
                    break;
                case VectorCaseCheckTypes.AlphabetsUpper:
                    if (!VectorOutput.isVectorCaseAlphabetsUpper)
                    {
                        foreach (var x in VectorCaseAlphabetsUpper)
                        {
                            var data = FindData.Datas.Find(Check => Check == x);
                            if (data == '\0') FindData.Datas.Add(x);
                        }
                        VectorOutput.isVectorCaseAlphabetsUpper = true;
                    }
                    break;
                case VectorCaseCheckTypes.AlphabetsLower:
                    if (!VectorOutput.isVectorCaseAlphabetsLower)
                    {
                        foreach (var x in VectorCaseAlphabetsLower)
                        {
                            var data = FindData.Datas.Find(Check => Check == x);
                            if (data == '\0') FindData.Datas.Add(x);
                        }
                        VectorOutput.isVectorCaseAlphabetsLower = true;
                    }
                    break;
                // Same merge-then-flag pattern for the Spceial set.
                case VectorCaseCheckTypes.Spceial:
                    if (!VectorOutput.isVectorCaseSpceial)
                    {
                        foreach (var x in VectorCaseSpceial)
                        {
                            var data = FindData.Datas.Find(Check => Check == x);
                            if (data == '\0') FindData.Datas.Add(x);
                        }
                        VectorOutput.isVectorCaseSpceial = true;
                    }
                    break;
                // No flag guards this set, so it is merged whenever this type is requested.
                case VectorCaseCheckTypes.ForceContain:
                    foreach (var x in VectorCaseForceContain)
                    {
                        var data = FindData.Datas.Find(Check => Check == x);
                        if (data == '\0') FindData.Datas.Add(x);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Adds each character of Text that is not already in Datas, keeping first-seen order. A
        /// null FindData or null Text leaves everything unchanged. Example: Datas ['A'] with Text
        /// "ABA" becomes ['A','B'].
        /// </summary>
        public static void VectorCaseCheckFunc(ref VectorFontFilterInfo FindData, string Text)
        {
            if (FindData != null)
            {
                if (Text != null)
                {
                    foreach (var x in Text)
                    {
                        if (!FindData.Datas.Exists(Check => Check == x)) FindData.Datas.Add(x);
                    }
                }
            }
        }

        /// <summary>
        /// Records which index keys are used in each vector table. Starting empty, (3,5) gives
        /// {3:[5]}; (3,5) again changes nothing; (3,7) gives {3:[5,7]}. A table key of -1 is
        /// ignored, but the index key itself is not checked.
        /// </summary>
        public static void VectorCaseCheckFunc(ref SortedList<int, List<int>> TotalResourceData, int VectorTableKey, int VetorTableIndexKey)
        {
            if (VectorTableKey != -1)
            {
                if (TotalResourceData.ContainsKey(VectorTableKey))
                {
                    var data = TotalResourceData[VectorTableKey];
                    // Adds the index only if that table's list does not already contain it, so
                    // each list holds distinct values.
                    if (!data.Exists(Check => Check == VetorTableIndexKey)) TotalResourceData[VectorTableKey].Add(VetorTableIndexKey);
                }
                else
                {
                    // The first reference to a table creates its list with the single index.
                    TotalResourceData.Add(VectorTableKey, new List<int>() { VetorTableIndexKey });
                }
            }
        }

        //ALl case of Vector
        public static void VectorCaseCheckFunc(ref VectorFontFilterInfo FindData)
        {
            ///숫자
            foreach (var x in VectorCaseNumber)
            {
                // This overload merges all five character sets (numbers, upper and lower case
                // letters, Spceial and ForceContain) in one pass. It ignores the VectorCaseCheck
                // flags and does not set them. The same '\0' miss test decides whether each
                // character is added.
                var data = FindData.Datas.Find(Check => Check == x);
                if (data == '\0') FindData.Datas.Add(x);
            }

            foreach (var x in VectorCaseAlphabetsUpper)
            {
                var data = FindData.Datas.Find(Check => Check == x);
                if (data == '\0') FindData.Datas.Add(x);
            }
            foreach (var x in VectorCaseAlphabetsLower)
            {
                var data = FindData.Datas.Find(Check => Check == x);
                if (data == '\0') FindData.Datas.Add(x);
            }
            //특수문자
            foreach (var x in VectorCaseSpceial)
            {
                var data = FindData.Datas.Find(Check => Check == x);
                if (data == '\0') FindData.Datas.Add(x);
            }
            //강제적 포함
            foreach (var x in VectorCaseForceContain)
            {
                // ForceContain is merged last, with the same duplicate check as the other sets.
                var data = FindData.Datas.Find(Check => Check == x);
                if (data == '\0') FindData.Datas.Add(x);
            }
        }

        #endregion
        #region  Vector
        /// <summary>
        /// For one graphic, handles every CharSetting with UseChar set and a vector font display.
        /// For direct-text data types it resolves the font file through FontMap and sets
        /// FontFileName and VectorFontKey. It registers fonts not in OrginFontList in
        /// SelectFontList, DataTextFilterinfos and FilePath, then collects the setting's static
        /// text characters. For table data it records the table key and index unless
        /// isVectorTableAllCopy is true. Bitmap displays are ignored.
        /// </summary>
        private void CoreVectoCharSettingCheck(string FilePath, GraphicsCommStruct CheckData, ref List<VectorFontFilterInfo> DataTextFilterinfos, ref List<string> SelectFontList, ref SortedList<int, List<int>> TotalResourceData, List<string> OrginFontList, bool isVectorTableAllCopy)
        {
            // A null graphic contributes nothing and leaves all the ref lists unchanged.
            if (CheckData == null) return;

            List<PropertyTypeList> TempList = new List<PropertyTypeList>();

            // Gathers every CharSetting inside this graphic, the same way CheckUseResourceTable
            // does for the whole project.
            COMMDEFINE.GetPropertyListByType(TempList, CheckData, typeof(CharSetting), true);

            if (TempList.Count > 0)
            {
                foreach (var x in TempList)
                {
                    var Temp = x.Target as CharSetting;
                    if (Temp == null) continue;

                    if (Temp.UseChar)
                    {

                        // Each continue in this loop, including those inside the switch, skips the
                        // current CharSetting and moves to the next one.
                        if (Temp.Display == null) continue;
                        switch (Temp.Display.FontType)
                        {
                            case FontTypes.VectorFont:
                                if (Temp.Data == null) continue;
                                if (Temp.Display.VectorFont == null) continue;

                                var Vfont = Temp.Display.VectorFont;

                                // A blank font name means no font is chosen, so the setting is
                                // skipped.
                                if (Vfont.FontName.ToTrim() == "") continue;

                                // These four data types carry text directly and are handled alike;
                                // the table type is handled separately below.
                                switch (Temp.Data.Vector.DataType)
                                {
                                    case CharDataType.direct:
                                    case CharDataType.StaticTextLible:
                                    case CharDataType.ClockTimeDateData:
                                    case CharDataType.TassenabellyReel:
                                        {

                                            // FontMap is looked up by the display's font name; its
                                            // value is cast to string and used as a font file
                                            // path.
                                            if (FontMap.ContainsKey(Vfont.FontName) == true)
                                            {
                                                if (((string)FontMap[Vfont.FontName]).ToTrim() != null)
                                                {
                                                    var ExisFontFilePath = ((string)FontMap[Vfont.FontName]).ToTrim();
                                                    // break leaves the switch case. If the mapped file
                                                    // does not exist, this setting gets no new
                                                    // FontFileName or key and adds no characters.
                                                    if (iasm.File.FileExist(ExisFontFilePath, true) == false) break;

                                                    // From here the upper-case file name, not the
                                                    // display font name, identifies the font in every
                                                    // list below.
                                                    Vfont.FontFileName = iasm.File.GetFileName(ExisFontFilePath).ToUpper();

                                                    // The filter info may already exist from an earlier
                                                    // call, because DataTextFilterinfos is shared across
                                                    // graphics.
                                                    var FindFontInfo = DataTextFilterinfos.Find(Check => Check.FontName == Vfont.FontFileName);

                                                    bool isFindFontCheck = true;
                                                    // Fonts in OrginFontList are not registered or given
                                                    // a file here, and their characters are not
                                                    // collected, since isFindFontCheck becomes false.
                                                    if (OrginFontList.Contains(Vfont.FontFileName) == false)
                                                    {
                                                        if (SelectFontList.Contains(Vfont.FontFileName) == false)
                                                        {
                                                            SelectFontList.Add(Vfont.FontFileName);

                                                            // The file name is built from the list count just
                                                            // after the add, so it matches the key computed
                                                            // below. Example: with SelectFontList empty, adding
                                                            // "A.TTF" gives count 1, so the name is built from 1
                                                            // and the key becomes index 0 + 1 = 1.
                                                            string FileName = SelectFontList.Count.ToInteger().ToHexFileName(".FNT");
                                                            var FinalFontPath = FilePath + FileName;
                                                            // The font file is placed at the numbered path only
                                                            // when nothing exists there yet, so later calls do
                                                            // not replace it.
                                                            if (iasm.File.FileExist(FinalFontPath, true) == false) FontFileCopy(ExisFontFilePath, FinalFontPath, true);

                                                            // A filter info is created only when the font is
                                                            // newly added and none exists yet. FontPath points
                                                            // to the numbered file in FilePath.
                                                            if (FindFontInfo == null)
                                                            {
                                                                FindFontInfo = new VectorFontFilterInfo();
                                                                FindFontInfo.FontName = Vfont.FontFileName;
                                                                FindFontInfo.FontPath = FinalFontPath;

                                                                DataTextFilterinfos.Add(FindFontInfo);

                                                            }

                                                        }
                                                    }
                                                    else
                                                    {
                                                        isFindFontCheck = false;
                                                    }

                                                    // The key is the font's 1-based position in
                                                    // SelectFontList, matched without regard to case. If
                                                    // the font is absent, as can happen for an
                                                    // OrginFontList font, FindIndex returns -1 and the
                                                    // key becomes 0.
                                                    Vfont.VectorFontKey = (uint)(SelectFontList.FindIndex(Check => Check.ToLower() == Vfont.FontFileName.ToLower()) + 1);

                                                    // If no filter info exists for an already selected
                                                    // font, FindFontInfo is null and the called overload
                                                    // returns without changes because it checks for
                                                    // null.
                                                    if (isFindFontCheck)
                                                    {
                                                        // Only the StaticText of this setting is collected;
                                                        // the predefined character sets are merged through
                                                        // the other overloads.
                                                        VectorCaseCheckFunc(ref FindFontInfo, Temp.Data.Vector.StaticText);
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    case CharDataType.table:
                                        // When isVectorTableAllCopy is true, no table key or index
                                        // references are recorded for this setting.
                                        if (isVectorTableAllCopy == false)
                                        {
                                            // Adds this setting's table key and index pair to
                                            // TotalResourceData; a key of -1 is ignored inside the
                                            // overload.
                                            VectorCaseCheckFunc(ref TotalResourceData, Temp.Data.Vector.VectorTableKey, Temp.Data.Vector.VetorTableIndexKey);
                                        }

                                        break;
                                }

                                break;
                        }
                    }


                }
            }
        }
        #endregion
    }
}
