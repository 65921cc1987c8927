/*
 * Prepares a project's output folder for bitmap fonts and builds sample model and device settings.
 * ProjectBitmapFontSave copies each needed bitmap font file into the folder once, converts static
 * texts into bytes for each font language, and deletes .mot files that no screen object or
 * resource table uses. It walks every object on every screen and passes it to
 * CoreBitmapCharSettingCheck or CoreBitmapCharDisplayCheck by object type. Both helpers share one
 * list of selected font file names and one language-to-code map, and that list later decides which
 * files survive the cleanup. SampleModel and SampleDevice return hard-coded model and PLC device
 * definitions, with their address layouts built inline or by small factory helpers.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using DevExpress;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.NavBar;
using DevExpress.Xpf.Ribbon;
using Microsoft.Win32;
using sydetro;
using sydetro.Base;
using sydetro.Type;
using System.Windows.Media.Media3D;
using System.Windows.Documents;
using System.Windows.Markup;

namespace ClientSolution
{
	public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged,System.Windows.Markup.IComponentConnector,System.Windows.Markup.IStyleConnector
	{
       
        /// <summary>
        /// Collects the bitmap fonts that Pdata needs into the folder FilePath and refreshes the
        /// byte form of bitmap-font texts in place on the project's objects. It runs in a fixed
        /// order: resource-table fonts first, then the language map, then a walk over all screen
        /// objects, and finally the .mot cleanup. FilePath is joined to file names by plain string
        /// concatenation, so it must end with a directory separator for the copies to land inside
        /// the folder that Directory.GetFiles later scans.
        /// </summary>
        public void ProjectBitmapFontSave(LibrarySolution.ProjectData Pdata, string FilePath)
        {
            // One try block covers every step, so the first exception ends the whole save. For
            // example, a failed font copy in the screen walk means the .mot cleanup never runs and
            // stale files stay in the folder.
            try
            {
                // The upper-cased names gathered here also serve as the keep-list for the deletion
                // loop at the end. Every name added by the resource-table pass or by either helper
                // protects a file of that name from deletion.
                List<string> SelectFontList = new List<string>(); //폰트가 중복되지 않도록
                // Fonts from the bitmap font resource table are copied only when
                // CheckUseResourceTable reports that the project uses the table for bitmap fonts;
                // otherwise this step is skipped and only fonts referenced by objects are
                // collected.
                if (CheckUseResourceTable(Pdata, LibrarySolution.FontTypes.BitmapFont))
                {
                    if (Pdata.CommonSetting.ResoruceSetting.BitmapFontTableLangs.Count > 0)
                    {
                        foreach (LibrarySolution.LanguageInfo FontInfo in Pdata.CommonSetting.ResoruceSetting.BitmapFontTableLangs)
                        {
                            // The source path comes from the font name and language of each table
                            // entry. Only the file name part, upper-cased, is used for the
                            // duplicate test and the destination name.
                            string CopyPath = LibrarySolution.FontFunc.GetResourceFontFilePath(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, FontInfo.FontName, FontInfo.Lang);
                            string CopyFileName = sydetro.iasm.File.GetFileName(CopyPath).ToUpper();

                            // Two table entries that resolve to the same file name in any letter
                            // case are handled once, so a second language sharing a font file
                            // causes no second copy.
                            if (!SelectFontList.Contains(CopyFileName))
                            {
                                SelectFontList.Add(CopyFileName);
                                // A destination file that already exists is left in place rather
                                // than copied again, so repeated saves copy only the fonts that
                                // are missing.
                                if (!sydetro.iasm.File.FileExist(FilePath + CopyFileName, true))
                                    FontFileCopy(CopyPath, FilePath + CopyFileName, true);
                            }
                        }
                    }
                }
                // Maps each bitmap font language to its language code. The helpers use this map to
                // pick the code passed to FontFunc.BitmapFonttoBytes, and a text whose language is
                // absent here gets no byte conversion at all.
                SortedList<string, int> BitmapDatas = new SortedList<string, int>();
                foreach (LibrarySolution.LanguageInfo FontItem in Pdata.CommonSetting.ResoruceSetting.BitmapFontList)
                {
                    // When BitmapFontList holds the same Lang twice, the first entry's LangCode
                    // wins and later ones are ignored instead of throwing on a duplicate key.
                    if (!BitmapDatas.ContainsKey(FontItem.Lang))
                        BitmapDatas.Add(FontItem.Lang, FontItem.LangCode);
                }
                // Every object on every screen is visited, and objects are dispatched by the
                // ObjectList value derived from each item, not by its runtime class.
                foreach (LibrarySolution.ScreenData Screen in Pdata.AllScreens)
                {
                    foreach (LibrarySolution.GraphicsCommStruct Item in Screen.AllObjects)
                    {
                        LibrarySolution.ObjectList ObjectType = (LibrarySolution.ObjectList)LibrarySolution.ObjectFunc.GetObjectObjectList(Item);
                        switch (ObjectType)
                        {
                            // Object types in this group carry CharSetting properties, so their
                            // text and font come from CharSetting.Data and CharSetting.Display.
                            case LibrarySolution.ObjectList.document:
                            case LibrarySolution.ObjectList.graphic_displays:
                            case LibrarySolution.ObjectList.parts:
                            case LibrarySolution.ObjectList.action_object:
                            case LibrarySolution.ObjectList.basic_library:
                            case LibrarySolution.ObjectList.Graphic_Switch:
                            case LibrarySolution.ObjectList.Graphic_Lamp:
                            case LibrarySolution.ObjectList.Graphic_Led:
                            case LibrarySolution.ObjectList.Graphic_Message:
                            case LibrarySolution.ObjectList.Graphic_MultiLine:
                            case LibrarySolution.ObjectList.Graphic_SegmentNumber:
                            case LibrarySolution.ObjectList.Graphic_SingleLine:
                            case LibrarySolution.ObjectList.Graphic_DayWeekSelector:
                            case LibrarySolution.ObjectList.Graphic_MonthDaySelector:
                                {
                                    CoreBitmapCharSettingCheck(FilePath, SelectFontList, BitmapDatas, Item, ObjectType);
                                }
                                break;
                            // This second group gets the same handling as the group above, through
                            // the same CharSetting-based check.
                            case LibrarySolution.ObjectList.Graphic_ListEdit:
                            case LibrarySolution.ObjectList.Graphic_ListDisplay:
                            case LibrarySolution.ObjectList.Graphic_ListEditJumper:
                            case LibrarySolution.ObjectList.Graphic_OptionListEdit:
                            case LibrarySolution.ObjectList.Graphic_OptionListEditJumper:
                            case LibrarySolution.ObjectList.Graphic_OptionListDisplayJump:
                            case LibrarySolution.ObjectList.Graphic_OptionListMultiItemDisplay:
                            case LibrarySolution.ObjectList.Graphic_OptionListMultiItemEdit:
                            case LibrarySolution.ObjectList.GraphicPointMove:
                            case LibrarySolution.ObjectList.Graphic_Chart:
                            case LibrarySolution.ObjectList.Graphic_BarGraph:
                                {
                                    CoreBitmapCharSettingCheck(FilePath, SelectFontList, BitmapDatas, Item, ObjectType);
                                }
                                break;
                            // These types hold CharDisplay properties; table headers and option
                            // list entries on some of them are also converted inside
                            // CoreBitmapCharDisplayCheck.
                            case LibrarySolution.ObjectList.GraphicAlarmExplorer:
                            case LibrarySolution.ObjectList.GraphicLogAlarm:
                            case LibrarySolution.ObjectList.Graphic_AlarmBar:
                            case LibrarySolution.ObjectList.Graphic_TrendChart:
                            case LibrarySolution.ObjectList.GraphicTableList:
                            case LibrarySolution.ObjectList.GraphicTableListEditor:
                            case LibrarySolution.ObjectList.Graphic_Expression:
                            case LibrarySolution.ObjectList.Graphic_Keypad:
                            case LibrarySolution.ObjectList.Graphic_StaticText:
                            case LibrarySolution.ObjectList.Graphic_StatusMessage:
                            case LibrarySolution.ObjectList.GraphicNumberInput:
                            case LibrarySolution.ObjectList.GraphicNumberDisplay:
                            case LibrarySolution.ObjectList.Graphic_RtcEditor:
                            case LibrarySolution.ObjectList.Graphic_RtcCalendar: 
                            case LibrarySolution.ObjectList.Graphic_OptionListDisplay:
                            case LibrarySolution.ObjectList.GraphicLogTable:
                            case LibrarySolution.ObjectList.GraphicSystemLoggingTable:
                                {
                                    CoreBitmapCharDisplayCheck(FilePath, SelectFontList, BitmapDatas, Item, ObjectType);
                                }
                                break;
                            // The types listed from here on are passed over with no font work. Any
                            // type not named anywhere in this switch is skipped as well, since the
                            // switch has no default branch.
                            case LibrarySolution.ObjectList.Graphic_DevCommon: break;
                            case LibrarySolution.ObjectList.Graphic_RecipeElementTable: break;
                            case LibrarySolution.ObjectList.Graphic_SoundGuide: break;
                            case LibrarySolution.ObjectList.Graphic_Sound: break;
                            case LibrarySolution.ObjectList.Graphic_FileViewer: break;
                            case LibrarySolution.ObjectList.Graphic_RemoteView: break;
                            case LibrarySolution.ObjectList.Graphic_Sqlite: break;
                            case LibrarySolution.ObjectList.Graphic_ExecuteProgram: break;
                            case LibrarySolution.ObjectList.Graphic_Camera: break;
                            case LibrarySolution.ObjectList.Graphic_Etc: break;

                        }
                    }
                }
                // The cleanup must come after every collection step, because any .mot file in
                // FilePath whose name is not in SelectFontList at this point is deleted. Running
                // it earlier would remove fonts that later objects still need.
                string[] BitmapFiles = System.IO.Directory.GetFiles(FilePath, "*.mot");
                foreach (string Item in BitmapFiles)
                {
                    // The keep-list holds upper-case names, so both sides are trimmed and
                    // lower-cased here, which makes the match case-insensitive. For example,
                    // "Font1.mot" on disk matches the listed "FONT1.MOT".
                    string keyName = ExtensionString.ToTrimLower(iasm.File.GetFileName(Item));
                    if (!SelectFontList.Exists(data => ExtensionString.ToTrimLower(data) == keyName))
                    {
                        // Deletion happens only for files absent from the keep-list, which
                        // includes files left over from earlier saves that no object references
                        // any more.
                        iasm.File.DeleteFile(Item);
                    }
                }
            }
            catch(Exception exx)
            {
                // Errors are reported to the user through a message box instead of being rethrown,
                // so callers cannot tell from this method whether the save succeeded.
                MessageBoxEx.Show("폰트 저장 \r\n" + exx.Message, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
       
        /// <summary>
        /// Handles objects whose text settings are CharSetting values. For each enabled bitmap-font
        /// setting it refreshes StaticTextBytes, fills in a missing font file name, and makes sure
        /// that font file is copied and listed. The ObjectType argument takes no part in the work
        /// here.
        /// </summary>
        private void CoreBitmapCharSettingCheck(string FilePath,List<string> SelectFontList, SortedList<string, int> BitmapDatas, LibrarySolution.GraphicsCommStruct CheckData, LibrarySolution.ObjectList ObjectType)
        {
            List<PropertyTypeList> PropertyDatas = new List<PropertyTypeList>();
            // Gathers every property of CheckData whose type is CharSetting into PropertyDatas;
            // each entry's Target holds the property value checked below.
            COMMDEFINE.GetPropertyListByType(PropertyDatas, CheckData, typeof(LibrarySolution.CharSetting), true);
            if (PropertyDatas.Count > 0)
            {
                foreach (PropertyTypeList Item in PropertyDatas)
                {
                    LibrarySolution.CharSetting CharData = Item.Target as LibrarySolution.CharSetting;
                    // A setting is skipped when it is null, disabled, has no Display, uses a font
                    // type other than bitmap, or has no Data. Only settings that pass all five
                    // checks reach the conversion.
                    if (CharData == null) continue;
                    if (CharData.UseChar == false) continue;
                    if (CharData.Display == null) continue;
                    if (CharData.Display.FontType != LibrarySolution.FontTypes.BitmapFont) continue;
                    if (CharData.Data == null) continue;
                    // Only static text, year-month time, code-convert text and language text are
                    // converted; a Tag data type needs no stored bytes, and any other type falls
                    // through with nothing done.
                    switch (CharData.Data.Bitmap.DataType)
                    {
                        case LibrarySolution.CharDataType.static_text:
                        case LibrarySolution.CharDataType.time_year_month:
                        case LibrarySolution.CharDataType.code_convert_text:
                        case LibrarySolution.CharDataType.language_text:
                            {
                                // StaticTextBytes is rebuilt only when the setting's FontLang has
                                // an entry in BitmapDatas. A setting with an unknown language
                                // keeps whatever bytes it had, but its font file is still
                                // collected below.
                                if (BitmapDatas.ContainsKey(CharData.Display.BitmapFont.FontLang))
                                    CharData.Data.Bitmap.StaticTextBytes = LibrarySolution.FontFunc.BitmapFonttoBytes(BitmapDatas[CharData.Display.BitmapFont.FontLang].ToInteger(), CharData.Data.Bitmap.StaticText);
                                // A missing font file name is filled in with the default before
                                // the source path is built. This writes into the setting's
                                // BitmapFont, so the default stays on the project data after this
                                // call.
                                if (CharData.Display.BitmapFont.FontFileName.IsNullOrEmpty())
                                    LibrarySolution.FontFunc.DeFaultFontFileName(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, CharData.Display.BitmapFont);
                                string CopyPath = LibrarySolution.FontFunc.GetTotalFileFIle(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, CharData.Display.BitmapFont.FontFileName);
                                string CopyFileName = sydetro.iasm.File.GetFileName(CopyPath).ToUpper();
                                // The duplicate test shares SelectFontList with the resource-table
                                // pass and with the other helper, so a font used by many objects
                                // is listed and copied once in the whole save.
                                if (!SelectFontList.Contains(CopyFileName))
                                {
                                    SelectFontList.Add(CopyFileName);
                                    if (!sydetro.iasm.File.FileExist(FilePath + CharData.Display.BitmapFont.FontFileName, true))
                                        FontFileCopy(CopyPath, FilePath + CharData.Display.BitmapFont.FontFileName.ToUpper(), true);
                                }
                            }
                            break;
                        case LibrarySolution.CharDataType.Tag: break;
                    }
                }
            }
        }

        /// <summary>
        /// Handles objects whose font choice lives in CharDisplay properties. For bitmap displays
        /// it converts static header or list texts into bytes, picking which collection to convert
        /// from ObjectType, and then collects the display's font file the same way
        /// CoreBitmapCharSettingCheck does.
        /// </summary>
        private void CoreBitmapCharDisplayCheck(string FilePath,List<string> SelectFontList, SortedList<string, int> BitmapDatas, LibrarySolution.GraphicsCommStruct CheckData, LibrarySolution.ObjectList ObjectType)
        {
            List<PropertyTypeList> PropertyDatas = new List<PropertyTypeList>();
            COMMDEFINE.GetPropertyListByType(PropertyDatas, CheckData, typeof(LibrarySolution.CharDisplay), true);
            if (PropertyDatas.Count > 0)
            {
                foreach (PropertyTypeList Item in PropertyDatas)
                {
                    LibrarySolution.CharDisplay Display = Item.Target as LibrarySolution.CharDisplay;
                    if (Display == null) continue;
                    // A system font display needs no files or bytes, so only the BitmapFont case
                    // does any work.
                    switch (Display.FontType)
                    {
                        case LibrarySolution.FontTypes.SystemFont:
                            {
                            }
                            break;
                        case LibrarySolution.FontTypes.BitmapFont:
                            {
                                // All byte conversions in this branch use the display's FontLang,
                                // and they run only when that language is in BitmapDatas. The font
                                // file step further down runs either way.
                                if (BitmapDatas.ContainsKey(Display.BitmapFont.FontLang))
                                {
                                    // For a log table, column header texts are converted only when
                                    // the table's header type is StaticText; tag headers are left
                                    // alone.
                                    if (ObjectType == LibrarySolution.ObjectList.GraphicLogTable)
                                    {
                                        var RealData = (LibrarySolution.GraphicLogTable)CheckData;
                                        // A break in these null checks exits the whole FontType
                                        // switch for this property, so the font file steps further
                                        // down are skipped for this display as well.
                                        if (RealData == null) break;
                                        if (RealData.TableSetting == null) break;
                                        switch (RealData.TableSetting.HeaderType)
                                        {
                                            case LibrarySolution.TableHeaderTitleTypes.StaticText:
                                                foreach (LibrarySolution.TableHeaderSetting HeaderItem in RealData.TableSetting.ColumnHeaderText)
                                                    HeaderItem.StaticTextBytes = LibrarySolution.FontFunc.BitmapFonttoBytes(BitmapDatas[Display.BitmapFont.FontLang].ToInteger(), HeaderItem.StaticText);
                                                break;
                                            case LibrarySolution.TableHeaderTitleTypes.tag: break;
                                        }
                                    }
                                    else if (ObjectType == LibrarySolution.ObjectList.GraphicSystemLoggingTable)
                                    {
                                        // Follows the same rules as the log table: column header
                                        // texts are converted only for StaticText headers, and a
                                        // missing TableSetting ends the work for this display.
                                        var RealData = (LibrarySolution.GraphicSystemLoggingTable)CheckData;
                                        if (RealData == null) break;
                                        if (RealData.TableSetting == null) break;
                                        switch (RealData.TableSetting.HeaderType)
                                        {
                                            case LibrarySolution.TableHeaderTitleTypes.StaticText:
                                                foreach (LibrarySolution.TableHeaderSetting HeaderItem in RealData.TableSetting.ColumnHeaderText)
                                                    HeaderItem.StaticTextBytes = LibrarySolution.FontFunc.BitmapFonttoBytes(BitmapDatas[Display.BitmapFont.FontLang].ToInteger(), HeaderItem.StaticText);
                                                break;
                                            case LibrarySolution.TableHeaderTitleTypes.tag: break;
                                        }
                                    }
                                    else if (ObjectType == LibrarySolution.ObjectList.GraphicAlarmExplorer)
                                    {
                                        // Alarm objects keep their headers under Table instead of
                                        // TableSetting, but the StaticText rule is the same.
                                        var RealData = (LibrarySolution.GraphicAlarmExplorer)CheckData;
                                        if (RealData == null) break;
                                        if (RealData.Table == null) break;
                                        switch (RealData.Table.HeaderType)
                                        {
                                            case LibrarySolution.TableHeaderTitleTypes.StaticText:
                                                foreach (LibrarySolution.TableHeaderSetting HeaderItem in RealData.Table.ColumnHeaderText)
                                                    HeaderItem.StaticTextBytes = LibrarySolution.FontFunc.BitmapFonttoBytes(BitmapDatas[Display.BitmapFont.FontLang].ToInteger(), HeaderItem.StaticText);
                                                break;
                                            case LibrarySolution.TableHeaderTitleTypes.tag: break;
                                        }
                                    }
                                    else if (ObjectType == LibrarySolution.ObjectList.GraphicLogAlarm)
                                    {
                                        var RealData = (LibrarySolution.GraphicLogAlarm)CheckData;
                                        if (RealData == null) break;
                                        if (RealData.Table == null) break;
                                        switch (RealData.Table.HeaderType)
                                        {
                                            case LibrarySolution.TableHeaderTitleTypes.StaticText:
                                                foreach (LibrarySolution.TableHeaderSetting HeaderItem in RealData.Table.ColumnHeaderText)
                                                    HeaderItem.StaticTextBytes = LibrarySolution.FontFunc.BitmapFonttoBytes(BitmapDatas[Display.BitmapFont.FontLang].ToInteger(), HeaderItem.StaticText);
                                                break;
                                            case LibrarySolution.TableHeaderTitleTypes.tag: break;
                                        }
                                    }
                                    else if (ObjectType == LibrarySolution.ObjectList.GraphicTableList)
                                    {
                                        var RealData = (LibrarySolution.GraphicTableList)CheckData;
                                        if (RealData == null) break;
                                        if (RealData.Table == null) break;
                                        // In a table list, row and column headers are checked on
                                        // their own. Each set is converted only when it is enabled
                                        // and its own header type is StaticText, so one object may
                                        // have rows converted, columns converted, both or neither.
                                        if (RealData.Table.UseRow && RealData.Table.RowHeaderType == LibrarySolution.TableHeaderTitleTypes.StaticText)
                                        {
                                            foreach (LibrarySolution.TableHeaderSetting HeaderItem in RealData.Table.RowHeaderText)
                                                HeaderItem.StaticTextBytes = LibrarySolution.FontFunc.BitmapFonttoBytes(BitmapDatas[Display.BitmapFont.FontLang].ToInteger(), HeaderItem.StaticText);
                                        }
                                        if (RealData.Table.UseColumn && RealData.Table.ColHeaderType == LibrarySolution.TableHeaderTitleTypes.StaticText)
                                        {
                                            foreach (LibrarySolution.TableHeaderSetting HeaderItem in RealData.Table.ColumnHeaderText)
                                                HeaderItem.StaticTextBytes = LibrarySolution.FontFunc.BitmapFonttoBytes(BitmapDatas[Display.BitmapFont.FontLang].ToInteger(), HeaderItem.StaticText);
                                        }
                                    }
                                    else if (ObjectType == LibrarySolution.ObjectList.GraphicTableListEditor)
                                    {
                                        var RealData = (LibrarySolution.GraphicTableListEditor)CheckData;
                                        if (RealData == null) break;
                                        // Same row and column rules as the table list, applied to
                                        // the editor's table.
                                        if (RealData.Table.UseRow && RealData.Table.RowHeaderType == LibrarySolution.TableHeaderTitleTypes.StaticText)
                                        {
                                            foreach (LibrarySolution.TableHeaderSetting HeaderItem in RealData.Table.RowHeaderText)
                                                HeaderItem.StaticTextBytes = LibrarySolution.FontFunc.BitmapFonttoBytes(BitmapDatas[Display.BitmapFont.FontLang].ToInteger(), HeaderItem.StaticText);
                                        }
                                        if (RealData.Table.UseColumn && RealData.Table.ColHeaderType == LibrarySolution.TableHeaderTitleTypes.StaticText)
                                        {
                                            foreach (LibrarySolution.TableHeaderSetting HeaderItem in RealData.Table.ColumnHeaderText)
                                                HeaderItem.StaticTextBytes = LibrarySolution.FontFunc.BitmapFonttoBytes(BitmapDatas[Display.BitmapFont.FontLang].ToInteger(), HeaderItem.StaticText);
                                        }
                                    }
                                    else if (ObjectType == LibrarySolution.ObjectList.Graphic_OptionListDisplay)
                                    {
                                        // This object is read as a GraphicOptionList. Only static
                                        // entries have stored text to convert; tag and
                                        // recipe_index sources supply their values elsewhere, so
                                        // they are skipped.
                                        var RealData = (LibrarySolution.GraphicOptionList)CheckData;
                                        if (RealData == null) break;
                                        switch (RealData.DisplayDataType)
                                        {
                                            case LibrarySolution.OptionListDataTypes.static_data:
                                                foreach (LibrarySolution.OptionListDataListInfo HeaderItem in RealData.StaticDataList)
                                                    HeaderItem.DisplayDataBitmapFont = LibrarySolution.FontFunc.BitmapFonttoBytes(BitmapDatas[Display.BitmapFont.FontLang].ToInteger(), HeaderItem.DisplayData);
                                                break;
                                            case LibrarySolution.OptionListDataTypes.tag: break;
                                            case LibrarySolution.OptionListDataTypes.recipe_index: break;
                                        }
                                    }
                                    else if (ObjectType == LibrarySolution.ObjectList.GraphicPointMove)
                                    {
                                        var RealData = (LibrarySolution.GraphicPointMove)CheckData;
                                        if (RealData == null) break;
                                        foreach (LibrarySolution.CharSetting HeaderItem in RealData.GraphicLayer.Char)
                                        {
                                            if (HeaderItem.Display.FontType == LibrarySolution.FontTypes.BitmapFont)
                                                HeaderItem.Data.Bitmap.StaticTextBytes = LibrarySolution.FontFunc.BitmapFonttoBytes(BitmapDatas[Display.BitmapFont.FontLang].ToInteger(), HeaderItem.Data.Bitmap.StaticText);
                                        }
                                    }
                                }
                                // As in CoreBitmapCharSettingCheck, a missing font file name gets
                                // the default and is written back into the display's BitmapFont
                                // before the source path is resolved.
                                if (Display.BitmapFont.FontFileName.IsNullOrEmpty())
                                    LibrarySolution.FontFunc.DeFaultFontFileName(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, Display.BitmapFont);
                                string CopyPath = LibrarySolution.FontFunc.GetTotalFileFIle(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, Display.BitmapFont.FontFileName);
                                string CopyFileName = sydetro.iasm.File.GetFileName(CopyPath).ToUpper();
                                // The file name added to the shared list here is what protects
                                // this font from the .mot cleanup in ProjectBitmapFontSave.
                                if (!SelectFontList.Contains(CopyFileName))
                                {
                                    SelectFontList.Add(CopyFileName);
                                    if (!sydetro.iasm.File.FileExist(FilePath + Display.BitmapFont.FontFileName, true))
                                        FontFileCopy(CopyPath, FilePath + Display.BitmapFont.FontFileName.ToUpper(), true);
                                }
                            }
                            break;
                    }

                }
            }
        }
        /// <summary>
        /// Builds and returns a list holding one hard-coded model with 800x600 resolution,
        /// descriptions in two languages, station numbers turned off, and nine address devices.
        /// Three devices are built inline, five come from CreatePLCInfo and one from
        /// Create3PLCInfo.
        /// </summary>
        public List<LibrarySolution.ModelSetting> SampleModel()
        {
            List<LibrarySolution.ModelSetting> ModelDatas = new List<LibrarySolution.ModelSetting>();
            LibrarySolution.ModelSetting Model = new LibrarySolution.ModelSetting();
            // ReferenceComm is created first because its station number fields are set further
            // down; setting them on a null reference would throw.
            Model.ReferenceComm = new LibrarySolution.RefComSetting();
            Model.SeriesName = "Miledor-N1";
            Model.ModelName = "NewModel";
            Model.ModelID = 17;
            Model.ResolutionsWidth = 800;
            Model.ResolutionsHeight = 600;
            Model.Colors = "RGB123";
            Model.Memory = "200MB";
            // The descriptions are keyed by culture names, one entry for "ko-kr" and one for
            // "en-us".
            HwCommList<LibrarySolution.NameValueData> ModelDescriptions = new HwCommList<LibrarySolution.NameValueData>();
            LibrarySolution.NameValueData KoreaString = new LibrarySolution.NameValueData();
            KoreaString.Name = "ko-kr"; 
            KoreaString.Value = "신규로 개발될 모델 입니다.";
            LibrarySolution.NameValueData EngString = new LibrarySolution.NameValueData();
            EngString.Name = "en-us";
            EngString.Value = "This is new integration Model";
            ModelDescriptions.Add(KoreaString);
            ModelDescriptions.Add(EngString);
            Model.LangDescription = ModelDescriptions;
            // Station numbers are off for this model, and the minimum and maximum are both zero to
            // match.
            Model.ReferenceComm.UseStationNo = false;
            Model.ReferenceComm.StationNoMin = 0;
            Model.ReferenceComm.StationNoMax = 0;

            // The UB device has two address elements, so elementCount is 2 and pElementFormat has
            // the placeholders {0} and {1}, one per element entry added below.
            LibrarySolution.PLCDeviceInfo ub = new LibrarySolution.PLCDeviceInfo();
            ub.devCode = 31; ub.devName = "UB";  ub.devCount = 1; ub.bUseEdit = true; ub.bUseBody = false; ub.pDescrition = "INTERAL BIT DEVICE"; ub.elementCount = 2; ub.pElementFormat = ":{0}/{1}=";ub.bUseFirstElementDisplay = true;
            LibrarySolution.PlcElementInfo ubInfo = new LibrarySolution.PlcElementInfo();
            // The first element uses jinso 10, four characters and the range 0 to 6047, the
            // largest value with four digits being 6047 here. The second element uses jinso 16,
            // one character and the range 0 to 15.
            ubInfo.jinso = 10; ubInfo.increaseRate = 1; ubInfo.elementLength = 4; ubInfo.bUseZeroFill = false; ubInfo.bUseSimple = true; ubInfo.pElementRangeMin.Add(0); ubInfo.pElementRangeMax.Add(6047);
            ub.pElementInfo.Add(ubInfo);
            LibrarySolution.PlcElementInfo ub2Info = new LibrarySolution.PlcElementInfo();
            ub2Info.jinso = 16; ub2Info.increaseRate = 1; ub2Info.elementLength = 1; ub2Info.bUseZeroFill = false; ub2Info.bUseSimple = true; ub2Info.pElementRangeMin.Add(0); ub2Info.pElementRangeMax.Add(15);
            ub.pElementInfo.Add(ub2Info);
            // Devices are added in the order UB, SB, UW, then the helper-built ones, and that
            // order is how they appear in AddressSetting.
            Model.AddressSetting.Add(ub);
            LibrarySolution.PLCDeviceInfo sb = new LibrarySolution.PLCDeviceInfo();
            // SB has the same two-element shape as UB but a smaller first range, 0 to 1999, and
            // the format "{0}{1}" with no separators.
            sb.devCode = 30; sb.devName = "SB";  sb.devCount = 1; sb.bUseEdit = true; sb.bUseBody = false; sb.pDescrition = "SYSTEM BIT DEVICE"; sb.elementCount = 2; sb.pElementFormat = "{0}{1}";sb.bUseFirstElementDisplay = true;
            LibrarySolution.PlcElementInfo sbInfo = new LibrarySolution.PlcElementInfo();
            sbInfo.jinso = 10; sbInfo.increaseRate = 1; sbInfo.elementLength = 4; sbInfo.bUseZeroFill = false; sbInfo.bUseSimple = true; sbInfo.pElementRangeMin.Add(0); sbInfo.pElementRangeMax.Add(1999);
            sb.pElementInfo.Add(sbInfo);
            LibrarySolution.PlcElementInfo sb2Info = new LibrarySolution.PlcElementInfo();
            sb2Info.jinso = 16; sb2Info.increaseRate = 1; sb2Info.elementLength = 1; sb2Info.bUseZeroFill = false; sb2Info.bUseSimple = true; sb2Info.pElementRangeMin.Add(0); sb2Info.pElementRangeMax.Add(15);
            sb.pElementInfo.Add(sb2Info);
            Model.AddressSetting.Add(sb);
            LibrarySolution.PLCDeviceInfo uw = new LibrarySolution.PLCDeviceInfo();
            // UW has a single element, so elementCount is 1 and its format is just "{0}". Its
            // devCount is 3, while UB and SB use 1.
            uw.devCode = 95; uw.devName = "UW"; uw.devCount = 3; uw.bUseEdit = true; uw.bUseBody = false; uw.pDescrition = "INTERNAL WORD DEVICE"; uw.elementCount = 1; uw.pElementFormat = "{0}";uw.bUseFirstElementDisplay = true;
            LibrarySolution.PlcElementInfo uwInfo = new LibrarySolution.PlcElementInfo();
            uwInfo.jinso = 10; uwInfo.increaseRate = 1; uwInfo.elementLength = 4; uwInfo.bUseZeroFill = false; uwInfo.bUseSimple = true; uwInfo.pElementRangeMin.Add(0); uwInfo.pElementRangeMax.Add(6047);
            uw.pElementInfo.Add(uwInfo);
            Model.AddressSetting.Add(uw);
            // The five calls differ only in device code, name and format string. The formats place
            // colons differently around the same two placeholders, for example "{0}:{1}" against
            // ":{0}:{1}:".
            Model.AddressSetting.Add(this.CreatePLCInfo(80, "QA1", "{0}{1}"));
            Model.AddressSetting.Add(this.CreatePLCInfo(81, "QB2", "{0}:{1}"));
            Model.AddressSetting.Add(this.CreatePLCInfo(82, "QC3", "{0}:{1}:"));
            Model.AddressSetting.Add(this.CreatePLCInfo(83, "QD4", ":{0}:{1}"));
            Model.AddressSetting.Add(this.CreatePLCInfo(84, "QE5", ":{0}:{1}:"));
            // This device comes from Create3PLCInfo, so its format needs three placeholders, {0},
            // {1} and {2}, to match the three element entries that the helper adds.
            Model.AddressSetting.Add(this.Create3PLCInfo(85, "11Qaaaa5", "{0}:{1}//{2}"));
            //모델을추가.
            ModelDatas.Add(Model);
            return ModelDatas;
        }
        /// <summary>
        /// Creates a device with three address elements: a first one with jinso 10, four characters
        /// and range 0 to 1999, then two identical ones with jinso 16, one character and range 0 to
        /// 15. elementCount is set to 3 to match these entries, and devCount is 1.
        /// </summary>
        private LibrarySolution.PLCDeviceInfo Create3PLCInfo(byte devCode, string devName, string pElementFormat)
        {
            LibrarySolution.PLCDeviceInfo Info = new LibrarySolution.PLCDeviceInfo();
            Info.devCode = devCode;
            Info.devName = devName;
            Info.devCount = 1;
            Info.bUseEdit = true;
            Info.bUseBody = false;
            Info.pDescrition = "SYSTEM WORD DEVICE";
            // The caller's format string must hold as many placeholders as elementCount, here
            // three.
            Info.elementCount = 3;
            Info.pElementFormat = pElementFormat;
            Info.bUseFirstElementDisplay = true;
            LibrarySolution.PlcElementInfo sbInfo = new LibrarySolution.PlcElementInfo();
            sbInfo.jinso = 10;
            sbInfo.increaseRate = 1;
            sbInfo.elementLength = 4;
            sbInfo.bUseZeroFill = false;
            sbInfo.bUseSimple = true;
            sbInfo.pElementRangeMin.Add(0);
            sbInfo.pElementRangeMax.Add(1999);
            Info.pElementInfo.Add(sbInfo);
            LibrarySolution.PlcElementInfo sb2Info = new LibrarySolution.PlcElementInfo();
            sb2Info.jinso = 16;
            sb2Info.increaseRate = 1;
            sb2Info.elementLength = 1;
            sb2Info.bUseZeroFill = false;
            sb2Info.bUseSimple = true;
            sb2Info.pElementRangeMin.Add(0);
            sb2Info.pElementRangeMax.Add(15);
            Info.pElementInfo.Add(sb2Info);

            // The third element copies the settings of the second, giving two trailing
            // one-character parts after the four-character first part.
            LibrarySolution.PlcElementInfo sb3Info = new LibrarySolution.PlcElementInfo();
            sb3Info.jinso = 16;
            sb3Info.increaseRate = 1;
            sb3Info.elementLength = 1;
            sb3Info.bUseZeroFill = false;
            sb3Info.bUseSimple = true;
            sb3Info.pElementRangeMin.Add(0);
            sb3Info.pElementRangeMax.Add(15);
            Info.pElementInfo.Add(sb3Info);

            return Info;
        }
        /// <summary>
        /// Creates a two-element device with the same first and second element layout as
        /// Create3PLCInfo but no third element. elementCount is 2 and devCount is 3, so each device
        /// from this helper differs from the three-element one in both counts.
        /// </summary>
        private LibrarySolution.PLCDeviceInfo CreatePLCInfo(byte devCode, string devName, string pElementFormat)
        {
            LibrarySolution.PLCDeviceInfo Info = new LibrarySolution.PLCDeviceInfo();
            Info.devCode = devCode;
            Info.devName = devName;
            // devCount is 3 here, against 1 in Create3PLCInfo and in the inline UB and SB devices.
            Info.devCount = 3;
            Info.bUseEdit = true;
            Info.bUseBody = false;
            Info.pDescrition = "SYSTEM WORD DEVICE";
            Info.elementCount = 2;
            Info.pElementFormat = pElementFormat;
            Info.bUseFirstElementDisplay = true;
            LibrarySolution.PlcElementInfo sbInfo = new LibrarySolution.PlcElementInfo();
            sbInfo.jinso = 10;
            sbInfo.increaseRate = 1;
            sbInfo.elementLength = 4;
            sbInfo.bUseZeroFill = false;
            sbInfo.bUseSimple = true;
            sbInfo.pElementRangeMin.Add(0);
            sbInfo.pElementRangeMax.Add(1999);
            Info.pElementInfo.Add(sbInfo);
            LibrarySolution.PlcElementInfo sb2Info = new LibrarySolution.PlcElementInfo();
            sb2Info.jinso = 16;
            sb2Info.increaseRate = 1;
            sb2Info.elementLength = 1;
            sb2Info.bUseZeroFill = false;
            sb2Info.bUseSimple = true;
            sb2Info.pElementRangeMin.Add(0);
            sb2Info.pElementRangeMax.Add(15);
            Info.pElementInfo.Add(sb2Info);
            return Info;
        }
        /// <summary>
        /// Returns two device settings in a fixed order: the Modbus-style master first, then the
        /// one from Create_MK_200S.
        /// </summary>
        public List<LibrarySolution.DeviceSetting> SampleDevice()
        {
            List<LibrarySolution.DeviceSetting> Datas = new List<LibrarySolution.DeviceSetting>();
            Datas.Add(this.Create_ModbusMaster01()); 
            Datas.Add(this.Create_MK_200S());
            return Datas;
        }
        /// <summary>
        /// Builds a device setting with model ID 3, station numbers 0 to 255, and four
        /// single-element address devices. Each device has a five-character range from 1 to 65536
        /// with jinso 10 and bUseBody true.
        /// </summary>
        private LibrarySolution.DeviceSetting Create_ModbusMaster01()
        {
            LibrarySolution.DeviceSetting Info = new LibrarySolution.DeviceSetting();
            Info.PlcModelID = 3;
            Info.PlcModelName = "ModbusMaster01";
            // Unlike the sample model, station numbers are turned on here, with the range 0 to
            // 255.
            Info.UseStationNo = true;
            Info.StationNoMin = 0;
            Info.StationNoMax = 255;

            // device02, code 17, is added before device01, code 16, so AddressSetting runs in the
            // order 17, 16, 82, 99 rather than in variable-name order.
            LibrarySolution.PLCDeviceInfo device02 = new LibrarySolution.PLCDeviceInfo();
            device02.devCode = 17;
            device02.devName = "0";
            device02.devCount = 1;
            device02.bUseEdit = true;
            device02.bUseBody = true;
            device02.pDescrition = "출력 릴레이";
            device02.elementCount = 1;
            device02.pElementFormat = "{0}";
            device02.bUseFirstElementDisplay = true;
            LibrarySolution.PlcElementInfo dev02 = new LibrarySolution.PlcElementInfo();
            dev02.jinso = 10;
            dev02.increaseRate = 1;
            // elementLength 5 fits the maximum 65536, which has five digits, and the range starts
            // at 1 instead of 0.
            dev02.elementLength = 5;
            dev02.bUseZeroFill = false;
            dev02.bUseSimple = true;
            dev02.pElementRangeMin.Add(1);
            dev02.pElementRangeMax.Add(65536);
            device02.pElementInfo.Add(dev02);
            Info.AddressSetting.Add(device02);

            // device01 is built like device02 apart from its code, its name "1" and its
            // description.
            LibrarySolution.PLCDeviceInfo device01 = new LibrarySolution.PLCDeviceInfo();
            device01.devCode = (byte)16;
            device01.devName = "1";
            device01.devCount = 1;
            device01.bUseEdit = true;
            device01.bUseBody = true;
            device01.pDescrition = "입력 릴레이";
            device01.elementCount = 1;
            device01.pElementFormat = "{0}";
            device01.bUseFirstElementDisplay = true;
            LibrarySolution.PlcElementInfo dev01 = new LibrarySolution.PlcElementInfo();
            dev01.jinso = 10;
            dev01.increaseRate = 1;
            dev01.elementLength = 5;
            dev01.bUseZeroFill = false;
            dev01.bUseSimple = true;
            dev01.pElementRangeMin.Add(1);
            dev01.pElementRangeMax.Add(65536);
            device01.pElementInfo.Add(dev01);
            Info.AddressSetting.Add(device01);

            // The third and fourth devices, codes 82 and 99, repeat the same element layout and
            // differ only in code, name and description.
            LibrarySolution.PLCDeviceInfo device03 = new LibrarySolution.PLCDeviceInfo();
            device03.devCode = (byte)82;
            device03.devName = "3";
            device03.devCount = 1;
            device03.bUseEdit = true;
            device03.bUseBody = true;
            device03.pDescrition = "내부레지스터";
            device03.elementCount = 1;
            device03.pElementFormat = "{0}";
            device03.bUseFirstElementDisplay = true;
            LibrarySolution.PlcElementInfo dev03 = new LibrarySolution.PlcElementInfo();
            dev03.jinso = 10;
            dev03.increaseRate = 1;
            dev03.elementLength = 5;
            dev03.bUseZeroFill = false;
            dev03.bUseSimple = true;
            dev03.pElementRangeMin.Add(1);
            dev03.pElementRangeMax.Add(65536);
            device03.pElementInfo.Add(dev03);
            Info.AddressSetting.Add(device03);

            LibrarySolution.PLCDeviceInfo device04 = new LibrarySolution.PLCDeviceInfo();
            device04.devCode = (byte)99;
            device04.devName = "4";
            device04.devCount = 1;
            device04.bUseEdit = true;
            device04.bUseBody = true;
            device04.pDescrition = "데이터 레지스터";
            device04.elementCount = 1;
            device04.pElementFormat = "{0}";
            device04.bUseFirstElementDisplay = true;
            LibrarySolution.PlcElementInfo dev04 = new LibrarySolution.PlcElementInfo();
            dev04.jinso = 10;
            dev04.increaseRate = 1;
            dev04.elementLength = 5;
            dev04.bUseZeroFill = false;
            dev04.bUseSimple = true;
            dev04.pElementRangeMin.Add(1);
            dev04.pElementRangeMax.Add(65536);
            device04.pElementInfo.Add(dev04);
            Info.AddressSetting.Add(device04);


            // The returned setting holds the four address devices in the order they were added
            // above.
            return Info;
        }
    }
}
