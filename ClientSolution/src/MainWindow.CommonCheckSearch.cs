/*
 * Searches a project's common settings and screen objects for places that use a given device
 * address, and turns each hit into a row of the find/replace result list.
 * ProjectSettingFindAddress walks each enabled address in the common settings and passes it to
 * CoreAddressCheck, which returns a filled ObjectCheckClassinfo on a match and null otherwise.
 * Each hit is converted by ConvertFromSettingCheckClassinfo and handed to AddSearchResult, with
 * target 1 by default or target 2 when isFindSecond is set. Screen objects go through
 * CoreAddressDataCheck, CoreNumberDataCheck and CoreBoolConditionList, whose hits are converted by
 * ConvertFromObjectCheckClassinfo. CoreBoolConditionList gathers its hits into a caller-supplied
 * ObjectCheckClass and builds each hit's location label from a shared StringBuilder prefix.
 */
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Ribbon;
using sydetro;
using LibrarySolution;
using Serilog;
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;

namespace ClientSolution
{
    public partial class MainWindow : DXRibbonWindow
    {
        #region [투명 ECO]
        /// <summary>
        /// Checks the addresses of the project's common settings in a fixed order: screen,
        /// security, vector font language, bitmap font language, global scripts, then serial and
        /// USB barcode. Each address is checked only when its own enable flag is on, so a disabled
        /// setting holding the searched address yields no row. Every hit is reported at once rather
        /// than collected, and nothing is returned.
        /// </summary>
        public void ProjectSettingFindAddress(ProjectData Pdata, AddressData AddrData, bool isTotalCompare, bool isFindSecond = false)
        {
            ProjectDataComm SettingItem = Pdata.CommonSetting;

            // The project-properties title is passed to CoreAddressCheck as the hit's location.
            // The rows built here ignore that field and use their own location and description
            // arguments instead.
            string MainType = sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성");
            // Reused by every check below; each block reads it right after its own
            // CoreAddressCheck call, so a value left over from an earlier block is never reported
            // twice.
            ObjectCheckClassinfo CheckDevice = null;
            #region [화면설정]
            if(SettingItem.ScreenSetting != null)
            {
                // The four screen addresses are considered only when screen change is enabled as a
                // whole; each one is then gated again by its own flag.
                if (SettingItem.ScreenSetting.UseScreenChange)
                {
                    if (SettingItem.ScreenSetting.UseScreenChangeAddress)
                    {
                        // The searched address goes in as Value and the setting's address as
                        // CompareAddr, so the display text and tag name of a hit describe the
                        // searched address.
                        CheckDevice = CoreAddressCheck(Pdata, AddrData, SettingItem.ScreenSetting.ScreenChangeAddress, ObjectCheckMode.FindAddress, MainType, isTotalCompare);
                        if (CheckDevice != null)
                        {
                            // Every hit in this method passes MouseDoubleClick_ProjectSetting as
                            // the type tag together with a fixed index tag: 3 for screen settings,
                            // 4 for security, 6 for both language devices, 8 for global scripts
                            // and 10 for barcodes. The name argument stays empty except for
                            // scripts.
                            FindReplaceItem Item = ConvertFromSettingCheckClassinfo(CheckDevice, Pdata, MouseDoubleClick_ProjectSetting, sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성"), "", 3, sydetro.iasm.Module.GetAppResource("__SYS_0671", "화면 설정 - 화면 전환 디바이스"));
                            // The same branch appears after every hit: target 1 when isFindSecond
                            // is false, target 2 otherwise.
                            if (isFindSecond == false) AddSearchResult(1, Item);
                            else AddSearchResult(2, Item);
                        }
                    }
                    if (SettingItem.ScreenSetting.UseScreenWriteAddress)
                    {
                        CheckDevice = CoreAddressCheck(Pdata, AddrData, SettingItem.ScreenSetting.ScreenWriteAddress, ObjectCheckMode.FindAddress, MainType, isTotalCompare);
                        if (CheckDevice != null)
                        {
                            FindReplaceItem Item = ConvertFromSettingCheckClassinfo(CheckDevice, Pdata, MouseDoubleClick_ProjectSetting, sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성"), "", 3, sydetro.iasm.Module.GetAppResource("__SYS_0672", "화면 설정 - 현재 화면 디바이스"));
                            if (isFindSecond == false) AddSearchResult(1, Item);
                            else AddSearchResult(2, Item); ;
                        }
                    }
                    if (SettingItem.ScreenSetting.UseGlobalScreenAddress1)
                    {
                        CheckDevice = CoreAddressCheck(Pdata, AddrData, SettingItem.ScreenSetting.GlobalScreenAddress1, ObjectCheckMode.FindAddress, MainType, isTotalCompare);
                        if (CheckDevice != null)
                        {
                            FindReplaceItem Item = ConvertFromSettingCheckClassinfo(CheckDevice, Pdata, MouseDoubleClick_ProjectSetting, sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성"), "", 3, sydetro.iasm.Module.GetAppResource("__SYS_0673", "화면 설정 - 전역 윈도우1 디바이스"));
                            if (isFindSecond == false) AddSearchResult(1, Item);
                            else AddSearchResult(2, Item);
                        }
                    }
                    if (SettingItem.ScreenSetting.UseGlobalScreenAddress2)
                    {
                        CheckDevice = CoreAddressCheck(Pdata, AddrData, SettingItem.ScreenSetting.GlobalScreenAddress2, ObjectCheckMode.FindAddress, MainType, isTotalCompare);
                        if (CheckDevice != null)
                        {
                            FindReplaceItem Item = ConvertFromSettingCheckClassinfo(CheckDevice, Pdata, MouseDoubleClick_ProjectSetting, sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성"), "", 3, sydetro.iasm.Module.GetAppResource("__SYS_0674", "화면 설정 - 전역 윈도우2 디바이스"));
                            if (isFindSecond == false) AddSearchResult(1, Item);
                            else AddSearchResult(2, Item);
                        }
                    }
                }
            }
            #endregion
            #region [보안설정]
            // AllAuth is read without a null test, unlike ScreenSetting and BarCodeSetting.
            if (SettingItem.AllAuth.UseHMIUser)
            {
                CheckDevice = CoreAddressCheck(Pdata, AddrData, SettingItem.AllAuth.SecurityAdress, ObjectCheckMode.FindAddress, MainType, isTotalCompare);
                if (CheckDevice != null)
                {
                    FindReplaceItem Item = ConvertFromSettingCheckClassinfo(CheckDevice, Pdata, MouseDoubleClick_ProjectSetting, sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성"), "", 4, sydetro.iasm.Module.GetAppResource("__SYS_0675", "보안 설정 - 제어 주소"));
                    if (isFindSecond == false) AddSearchResult(1, Item);
                    else AddSearchResult(2, Item);
                }
            }
            #endregion
            #region [벡터폰트]
            // The vector font and bitmap font language devices are checked independently, so one
            // searched address can yield two rows with the same index tag 6.
            if (SettingItem.ResoruceSetting.UseDeviceLang)
            {
                CheckDevice = CoreAddressCheck(Pdata, AddrData, SettingItem.ResoruceSetting.LangDevice, ObjectCheckMode.FindAddress, MainType, isTotalCompare);
                if(CheckDevice != null)
                {
                    FindReplaceItem Item = ConvertFromSettingCheckClassinfo(CheckDevice, Pdata, MouseDoubleClick_ProjectSetting, sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성"), "", 6, 
                        sydetro.iasm.Module.GetAppResource("__SYS_0676", "언어 설정 - 벡터폰트 다국어 테이블 언어 전환"));
                    if (isFindSecond == false) AddSearchResult(1, Item);
                    else AddSearchResult(2, Item);
                }
            }
            #endregion
            #region [비트맵폰트]
            if (SettingItem.ResoruceSetting.UseBitmapFontDeviceLang)
            {
                CheckDevice = CoreAddressCheck(Pdata, AddrData, SettingItem.ResoruceSetting.BitmapFontLangDevice, ObjectCheckMode.FindAddress, MainType, isTotalCompare);
                if (CheckDevice != null)
                {
                    FindReplaceItem Item = ConvertFromSettingCheckClassinfo(CheckDevice, Pdata, MouseDoubleClick_ProjectSetting, sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성"), "", 6, 
                        sydetro.iasm.Module.GetAppResource("__SYS_0677", "언어 설정 - 비트맵 폰트 다국어 테이블 언어 전환"));
                    if (isFindSecond == false) AddSearchResult(1, Item);
                    else AddSearchResult(2, Item);
                }
            }
            #endregion
            #region [전역스크립트]
            // An empty script list skips the loop. Every script is checked, because scripts have
            // no enable flag here.
            if (SettingItem.GlobalScript.Count != 0)
            {
                foreach (GlobalScriptSetting ScriptItem in SettingItem.GlobalScript)
                {
                    // Gives a 1-based number for the row name: the third script gives "3" followed
                    // by the number-suffix resource. IndexOf finds the first equal entry, so if
                    // the same entry appears twice, both rows show the first position.
                    int ScriptIndex = SettingItem.GlobalScript.IndexOf(ScriptItem) + 1;
                    // The script device is checked without a null test of its own; any null
                    // handling rests with CoreAddressCheck and AddressFunc.DeviceAddressCompare.
                    CheckDevice = CoreAddressCheck(Pdata, AddrData, ScriptItem.Device, ObjectCheckMode.FindAddress, MainType, isTotalCompare);
                    if (CheckDevice != null)
                    {
                        FindReplaceItem Item = ConvertFromSettingCheckClassinfo(CheckDevice, Pdata, MouseDoubleClick_ProjectSetting, sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성"), ScriptIndex.ToString() + sydetro.iasm.Module.GetAppResource("__SYS_0552", "번"), 8, 
                            sydetro.iasm.Module.GetAppResource("__SYS_0678", "전역 스크립트 설정 - 스크립트"));
                        if (isFindSecond == false) AddSearchResult(1, Item);
                        else AddSearchResult(2, Item);
                    }
                }
            }
            #endregion
            #region [바코드]
            // The serial and USB barcode blocks have the same shape. For each, the save address is
            // checked when UseBarCode is on, and the read address only when UseReadAddress is also
            // on.
            if (SettingItem.BarCodeSetting != null)
            {
                if (SettingItem.BarCodeSetting.SerialBarcodeSetting != null)
                {
                    if (SettingItem.BarCodeSetting.SerialBarcodeSetting.UseBarCode)
                    {
                        CheckDevice = CoreAddressCheck(Pdata, AddrData, SettingItem.BarCodeSetting.SerialBarcodeSetting.SaveAddress, ObjectCheckMode.FindAddress, MainType, isTotalCompare);
                        if (CheckDevice != null)
                        {
                            FindReplaceItem Item = ConvertFromSettingCheckClassinfo(CheckDevice, Pdata, MouseDoubleClick_ProjectSetting, sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성"), "", 10, 
                                sydetro.iasm.Module.GetAppResource("__SYS_0679", "특수기기 설정 - 시리얼 바코드 - 데이터 저장 디바이스"));
                            if (isFindSecond == false) AddSearchResult(1, Item);
                            else AddSearchResult(2, Item);
                        }
                        // This test sits inside the UseBarCode branch, so a read address is never
                        // searched while the barcode itself is disabled.
                        if (SettingItem.BarCodeSetting.SerialBarcodeSetting.UseReadAddress)
                        {
                            CheckDevice = CoreAddressCheck(Pdata, AddrData, SettingItem.BarCodeSetting.SerialBarcodeSetting.ReadAddress, ObjectCheckMode.FindAddress, MainType, isTotalCompare);
                            if (CheckDevice != null)
                            {
                                FindReplaceItem Item = ConvertFromSettingCheckClassinfo(CheckDevice, Pdata, MouseDoubleClick_ProjectSetting, sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성"), "", 10, 
                                    sydetro.iasm.Module.GetAppResource("__SYS_0680", "특수기기 설정 - 시리얼 바코드 -  읽기 완료 디바이스"));
                                if (isFindSecond == false) AddSearchResult(1, Item);
                                else AddSearchResult(2, Item);
                            }
                        }
                    }
                }
                // Runs whether or not the serial block found anything, so a single address can be
                // reported for both barcode kinds.
                if (SettingItem.BarCodeSetting.UsbBarcodeSetting != null)
                {
                    if (SettingItem.BarCodeSetting.UsbBarcodeSetting.UseBarCode)
                    {
                        CheckDevice = CoreAddressCheck(Pdata, AddrData, SettingItem.BarCodeSetting.UsbBarcodeSetting.SaveAddress, ObjectCheckMode.FindAddress, MainType, isTotalCompare);
                        if (CheckDevice != null)
                        {
                            FindReplaceItem Item = ConvertFromSettingCheckClassinfo(CheckDevice, Pdata, MouseDoubleClick_ProjectSetting, sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성"), "", 10, 
                                sydetro.iasm.Module.GetAppResource("__SYS_0681", "특수기기 설정 - USB 바코드 - 데이터 저장 디바이스"));
                            if (isFindSecond == false) AddSearchResult(1, Item);
                            else AddSearchResult(2, Item);
                        }
                        if (SettingItem.BarCodeSetting.UsbBarcodeSetting.UseReadAddress)
                        {
                            CheckDevice = CoreAddressCheck(Pdata, AddrData, SettingItem.BarCodeSetting.UsbBarcodeSetting.ReadAddress, ObjectCheckMode.FindAddress, MainType, isTotalCompare);
                            if (CheckDevice != null)
                            {
                                FindReplaceItem Item = ConvertFromSettingCheckClassinfo(CheckDevice, Pdata, MouseDoubleClick_ProjectSetting, sydetro.iasm.Module.GetAppResource("__SYS_0670", "프로젝트 속성"), "", 10, 
                                    sydetro.iasm.Module.GetAppResource("__SYS_0681", "특수기기 설정 - USB 바코드 - 데이터 저장 디바이스"));
                                if (isFindSecond == false) AddSearchResult(1, Item);
                                else AddSearchResult(2, Item);
                            }
                        }
                    }
                }
            }
            #endregion
        }


        /// <summary>
        /// Reports every hit in an ObjectCheckClass for one screen object, in list order. All rows
        /// share the same screen, key, screen location and object name and differ only in the
        /// per-hit data. A null result or an empty list adds nothing.
        /// </summary>
        private void CoreCommSeetingSearchResult(ProjectData Pdata,ScreenData Screen, int Key, string ScreenLocation, string Name, ObjectCheckClass Result, bool isFindSecond)
        {
            if (Result == null) return;
            if (Result.items.Count == 0) return;
            for(int i =0;i<Result.items.Count;i++)
            {
                ObjectCheckClassinfo CheckItem = Result.items[i];
                FindReplaceItem Item = ConvertFromObjectCheckClassinfo(Pdata, Screen, Key, ScreenLocation, Name, CheckItem);
                if (isFindSecond == false) AddSearchResult(1, Item);
                else AddSearchResult(2, Item);
            }
        }

        /// <summary>
        /// Reports one hit for a screen object. Result is not tested for null here; both callers in
        /// this code call it only after a non-null check.
        /// </summary>
        private void CoreCommSeetingSearchResultSingle(ProjectData Pdata, ScreenData Screen, int Key, string ScreenLocation, string Name, ObjectCheckClassinfo Result, bool isFindSecond)
        {
            ObjectCheckClassinfo CheckItem = Result;
            FindReplaceItem Item = ConvertFromObjectCheckClassinfo(Pdata, Screen, Key, ScreenLocation, Name, CheckItem);

            if (isFindSecond == false) AddSearchResult(1, Item);
            else AddSearchResult(2, Item);

        }

        /// <summary>
        /// Builds the row for a screen-object hit. The hit's own Location, meaning the text naming
        /// where inside the object the address sits, becomes the row's Description, while the
        /// screen location fills the row's Location. The tags record the fixed type "screenfind"
        /// plus the project, screen and object key, so the row carries enough to point back to the
        /// object.
        /// </summary>
        private FindReplaceItem ConvertFromObjectCheckClassinfo(ProjectData Pdata, ScreenData Screen, int Key, string ScreenLocation, string Name, ObjectCheckClassinfo CheckItem)
        {
            FindReplaceItem Item = new FindReplaceItem();
            Item.DeviceAddr = CheckItem.DeviceName;
            Item.TagName = CheckItem.TagName;
            Item.Location = ScreenLocation;
            Item.ObjectName = Name;
            Item.Description = CheckItem.Location;

            Item.SetTag("type", "screenfind");
            Item.SetTag("projectdata", Pdata);
            Item.SetTag("screen", Screen);
            Item.SetTag("objectkey", Key);
            return Item;
        }

        /// <summary>
        /// Builds the row for a settings hit. Unlike the screen version, CheckItem.Location is not
        /// used: the caller supplies location, name and description directly, and the tags hold the
        /// caller's type and index instead of a screen and key.
        /// </summary>
        private FindReplaceItem ConvertFromSettingCheckClassinfo(ObjectCheckClassinfo CheckItem,  ProjectData Pdata, string Type, string Location, string Name, int Index, string Desc)
        {
            FindReplaceItem Item = new FindReplaceItem();
            Item.DeviceAddr = CheckItem.DeviceName;
            Item.TagName = CheckItem.TagName;
            Item.Location = Location;
            Item.ObjectName = Name;
            Item.Description = Desc;

            Item.SetTag("projectdata", Pdata);
            Item.SetTag("type", Type);
            Item.SetTag("index", Index);
            return Item;
        }



        /// <summary>
        /// Tests one address and returns a filled info object on a hit or null on no hit. For any
        /// mode other than the two handled below, it returns the new, unfilled object, not null. In
        /// both handled modes the display text and tag name are taken from Value, never from
        /// CompareAddr.
        /// </summary>
        public ObjectCheckClassinfo CoreAddressCheck(ProjectData Pdata, AddressData Value, AddressData CompareAddr, ObjectCheckMode WorkType, string Location, bool isTotalCompare)
        {
            ObjectCheckClassinfo ret = new ObjectCheckClassinfo();
            switch (WorkType)
            {
                // Validity mode ignores CompareAddr and isTotalCompare. The AddressFunc call
                // reports through the ref flag whether Value is flagged, and returns the text
                // stored as Desc.
                case ObjectCheckMode.InvaildCheck:
                    // Starts false so that Value counts as flagged only if the AddressFunc call
                    // sets the flag.
                    bool tmpReturn = false;
                    string tmpTitle = "";
                    tmpTitle = AddressFunc.InvaildCheckAddressDataString(Pdata, Value, ref tmpReturn);
                    if (tmpReturn)
                    {
                        ret.DeviceName = AddressFunc.GetAddressDisplay(Pdata, Value, false);
                        ret.TagName = AddressFunc.GetTagName(Pdata, Value, true);
                        ret.Location = Location;
                        ret.Desc = tmpTitle;
                    }
                    else
                    {
                        ret = null;
                    }
                    break;
                case ObjectCheckMode.FindAddress:
                    // isTotalCompare is passed straight to AddressFunc.DeviceAddressCompare, which
                    // decides how strictly the two addresses must agree. No Desc is set on a match
                    // in this mode.
                    if (AddressFunc.DeviceAddressCompare(Value, CompareAddr, isTotalCompare))
                    {
                        ret.DeviceName = AddressFunc.GetAddressDisplay(Pdata, Value, false);
                        ret.TagName = AddressFunc.GetTagName(Pdata, Value, true);
                        ret.Location = Location;
                    }
                    else
                    {
                        ret = null;
                    }
                    break;
                default:
                    break;
            }
            return ret;
        }


        /// <summary>
        /// Checks one address of a screen object and reports a hit at once as a single row. Type
        /// selects find or validity mode, as in CoreAddressCheck.
        /// </summary>
        private void CoreAddressDataCheck(AddressData Addressdata, string Location, ProjectData Pdata, ScreenData Screen, int ObjectKey, string ScreenLocation, string RealObjectName, bool isFindSecond, AddressData CompareAddr, ObjectCheckMode Type, bool isTotalCompare)
        {
            // Location labels the hit inside the object. ScreenLocation and RealObjectName go to
            // the row, and the hit's Location becomes the row's Description.
            ObjectCheckClassinfo Result = CoreAddressCheck(Pdata, Addressdata, CompareAddr, Type, Location, isTotalCompare);
            if (Result != null)
                CoreCommSeetingSearchResultSingle(Pdata, Screen, ObjectKey, ScreenLocation, RealObjectName, Result, isFindSecond);
        }
        /// <summary>
        /// Like CoreAddressDataCheck, but for a value that may be a constant or a device address. A
        /// null NumberData, or one whose ValueType is anything other than DeviceAddress, is skipped
        /// without a row.
        /// </summary>
        private void CoreNumberDataCheck(NumberData NumberData, string Location, ProjectData Pdata, ScreenData Screen, int ObjectKey, string ScreenLocation, string RealObjectName, bool isFindSecond, AddressData CompareAddr, ObjectCheckMode Type, bool isTotalCompare)
        {
            if (NumberData != null)
            {
                if (NumberData.ValueType == NumberValueType.DeviceAddress)
                {
                    ObjectCheckClassinfo CheckRet = CoreAddressCheck(Pdata, NumberData.ValueAddress, CompareAddr, Type, Location, isTotalCompare);
                    if (CheckRet != null)
                    {
                        CoreCommSeetingSearchResultSingle(Pdata, Screen, ObjectKey, ScreenLocation, RealObjectName, CheckRet, isFindSecond);
                    }
                }
            }
        }

        /// <summary>
        /// Adds to ret.items every address in one condition that hits, and does not report rows
        /// itself; the caller decides how to show them, for example through
        /// CoreCommSeetingSearchResult. StrBuilder holds the caller's location prefix and is
        /// changed in place: the condition-type label is appended to it, so a caller that reuses
        /// the builder sees the longer text afterwards.
        /// </summary>
        public void CoreBoolConditionList(ref ObjectCheckClass ret, ProjectData Pdata, ObjectCheckMode WorkType, AddressData AddrData, bool isTotalCompare, BoolConditionList Checkitem, StringBuilder StrBuilder)
        {
            switch (Checkitem.TransType)
            {
                // Bit on and bit off each check the single BitAddress, and the hit is labelled
                // prefix + type label.
                case TranslateType.BitOn:
                    StrBuilder.Append(sydetro.iasm.Module.GetAppResource("__SYS_0180", "비트ON"));
                    ObjectCheckClassinfo ResutOn = CoreAddressCheck(Pdata, Checkitem.BitAddress, AddrData, WorkType, StrBuilder.ToString(), isTotalCompare);
                    if (ResutOn != null)
                        ret.items.Add(ResutOn);
                    break;
                case TranslateType.BitOff:
                    StrBuilder.Append(sydetro.iasm.Module.GetAppResource("__SYS_0181", "비트OFF"));
                    ObjectCheckClassinfo ResutOff = CoreAddressCheck(Pdata, Checkitem.BitAddress, AddrData, WorkType, StrBuilder.ToString(), isTotalCompare);
                    if (ResutOff != null)
                        ret.items.Add(ResutOff);
                    break;
                case TranslateType.MultiBit:
                    StrBuilder.Append(sydetro.iasm.Module.GetAppResource("__SYS_0682", "멀티비트"));
                    // Every multi-bit entry is checked with the same label, so the hits give no
                    // position; an empty list adds the label to StrBuilder but yields no hits.
                    if (Checkitem.MultiBitaddress.Count != 0)
                    {
                        foreach (MultiBitInfo Item in Checkitem.MultiBitaddress)
                        {
                            ObjectCheckClassinfo Result1 = CoreAddressCheck(Pdata, Item.Address, AddrData, WorkType, StrBuilder.ToString(), isTotalCompare);
                            if (Result1 != null)
                                ret.items.Add(Result1);
                        }
                    }
                    break;
                case TranslateType.Word:
                    // The area label is appended once before the loop; each operand below copies
                    // the builder into a new StringBuilder, so the per-entry suffixes never build
                    // up in the caller's prefix.
                    StrBuilder.Append(sydetro.iasm.Module.GetAppResource("__SYS_0594", "영역"));
                    if (Checkitem.NumberCondition.Count != 0)
                    {
                        foreach (NumberTranser Item in Checkitem.NumberCondition)
                        {
                            // 1-based position of the entry, found with IndexOf; if equal entries
                            // repeat, they share the first position.
                            string index = (Checkitem.NumberCondition.IndexOf(Item) + 1).ToString();
                            // Up to four addresses per entry are checked, each only when its
                            // holder is present: the base device, then operand B from MiddleValue,
                            // then operand A from NumberArea.StartValue, then operand C from
                            // NumberArea.EndValue.
                            if (Item.AddressInfo != null)
                            {
                                if (Item.AddressInfo.Address != null)
                                {
                                    StringBuilder ChString = new StringBuilder();
                                    ChString.Append(StrBuilder.ToString());
                                    // For the second entry this gives prefix + area label + " - 2"
                                    // + number suffix + " - " + base-device label.
                                    ChString.Append(" - " + index + sydetro.iasm.Module.GetAppResource("__SYS_0552", "번") + " - " + sydetro.iasm.Module.GetAppResource("__SYS_0521", "기준디바이스"));
                                    ObjectCheckClassinfo tmpResult1 = CoreAddressCheck(Pdata, Item.AddressInfo.Address, AddrData, WorkType, ChString.ToString(), isTotalCompare);
                                    if (tmpResult1 != null)
                                        ret.items.Add(tmpResult1);
                                }
                            }
                            if (Item.MiddleValue != null)
                            {
                                NumberData Number = Item.MiddleValue;
                                // A constant operand has no address to match and is skipped; only
                                // DeviceAddress values are checked.
                                if (Number.ValueType == NumberValueType.DeviceAddress)
                                {
                                    StringBuilder tmpChString = new StringBuilder();
                                    tmpChString.Append(StrBuilder.ToString());
                                    tmpChString.Append(" - " + index + sydetro.iasm.Module.GetAppResource("__SYS_0552", "번") + " - " + sydetro.iasm.Module.GetAppResource("__SYS_0683", "피연산자B"));
                                    ObjectCheckClassinfo tmpResult2 = CoreAddressCheck(Pdata, Number.ValueAddress, AddrData, WorkType, tmpChString.ToString(), isTotalCompare);
                                    if (tmpResult2 != null)
                                        ret.items.Add(tmpResult2);
                                }
                            }
                            if (Item.NumberArea != null)
                            {
                                // Start and end are checked separately, so an area with one bound
                                // null still has its other bound checked.
                                if (Item.NumberArea.StartValue != null)
                                {
                                    NumberData Number = Item.NumberArea.StartValue;
                                    if (Number.ValueType == NumberValueType.DeviceAddress)
                                    {
                                        StringBuilder ChString = new StringBuilder();
                                        ChString.Append(StrBuilder.ToString());
                                        ChString.Append(" - " + index + sydetro.iasm.Module.GetAppResource("__SYS_0552", "번") + " - " + sydetro.iasm.Module.GetAppResource("__SYS_0684", "피연산자A"));
                                        ObjectCheckClassinfo tmpResult1 = CoreAddressCheck(Pdata, Number.ValueAddress, AddrData, WorkType, ChString.ToString(), isTotalCompare);
                                        if (tmpResult1 != null)
                                            ret.items.Add(tmpResult1);
                                    }
                                }
                                if (Item.NumberArea.EndValue != null)
                                {
                                    NumberData Number = Item.NumberArea.EndValue;
                                    if (Number.ValueType == NumberValueType.DeviceAddress)
                                    {
                                        StringBuilder ChString = new StringBuilder();
                                        ChString.Append(StrBuilder.ToString());
                                        ChString.Append(" - " + index + sydetro.iasm.Module.GetAppResource("__SYS_0552", "번") + " - " + sydetro.iasm.Module.GetAppResource("__SYS_0685", "피연산자C"));
                                        ObjectCheckClassinfo tmpResult1 = CoreAddressCheck(Pdata, Number.ValueAddress, AddrData, WorkType, ChString.ToString(), isTotalCompare);
                                        if (tmpResult1 != null)
                                            ret.items.Add(tmpResult1);
                                    }
                                }
                            }
                        }
                    }
                    break;
                // Any other translate type adds no label and no hits.
                default:
                    break;
            }
        }



        #endregion
    }
}
