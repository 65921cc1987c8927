/*
 * Searches a project's recipe, logging, tag, script and system-logging settings for every place
 * that uses the device address in AddrData, and adds each hit to the find results. Every method
 * except the script search passes each configured address to CoreAddressCheck with the searched
 * AddrData, the FindAddress mode, a location label and isTotalCompare. A non-null result counts as
 * a match, and ConvertFromSettingCheckClassinfo turns it into a FindReplaceItem. The script search
 * instead looks for the address's display text on each script line. Each item gets tags naming its
 * double-click handler and, in most cases, a movetype, and goes to AddSearchResult under
 * SearchMode.Find, or SearchMode.FindSecond when isFindSecond is true. The methods keep nothing
 * between calls and only append results, so they can run in any order.
 */
using System.ComponentModel;
using System.IO;
using System;
using System.Windows;
using System.Windows.Interop;
using sydetro;
using LibrarySolution;
using System.Net.NetworkInformation;
using System.Windows.Controls;
using ICSharpCode.AvalonEdit.Highlighting;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Ribbon;
using ICSharpCode.AvalonEdit;
using sydetro.Type;
using System.Linq;
using System.Reflection;
using System.Drawing;
using GarphicDrawingPannelLibrary;
using Size = System.Windows.Size;
using Path = System.IO.Path;

namespace ClientSolution
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {
        /// <summary>
        /// 레시피 전송시 주소 확인.
        /// </summary>
        /// <param name="Pdata"></param>
        /// <param name="AddrData"></param>
        /// <param name="isTotalCompare"></param>
        /// <param name="isFindSecond"></param>
        public void RecipeFindAddress(ProjectData Pdata, AddressData AddrData, bool isTotalCompare, bool isFindSecond = false)
        {
            // The recipe settings object. Its UseWriteStart, UseReadStart and UseControlDevice
            // flags decide which of its addresses count as in use and get searched below.
            RecipeSetting Recipe = Pdata.Recipe;
            /* 설정 검증 */
            string sLocation = sydetro.iasm.Module.GetAppResource("__SYS_0375", "레시피", "", "", "");
            // One Result variable is reused for every check. Each match is converted and added
            // before the next CoreAddressCheck call overwrites it, so nothing carries over from
            // one check to the next.
            ObjectCheckClassinfo Result = null;

            // The write-start address is searched only when write start is enabled. An address
            // left in a disabled setting therefore never shows up as a hit.
            if (Recipe.UseWriteStart)
            {//사용 시
                // CoreAddressCheck receives the general recipe label in sLocation. The location
                // shown on the result row is a separate recipe-properties label, passed to
                // ConvertFromSettingCheckClassinfo just below.
                Result = this.CoreAddressCheck(Pdata, AddrData, Recipe.WriteStartAddress, ObjectCheckMode.FindAddress, sLocation, isTotalCompare);
                if (Result != null)
                {
                    // The empty index string and the number 0 mark a project-wide recipe setting
                    // rather than a numbered recipe. The last argument is the label naming which
                    // field matched, here the write-start device.
                    FindReplaceItem insert = ConvertFromSettingCheckClassinfo(Result, Pdata, this.MouseDoubleClick_Recipe, sydetro.iasm.Module.GetAppResource("__SYS_0650", "레시피 속성", "", "", ""),
                                                                              "",
                                                                              0,
                                                                            sydetro.iasm.Module.GetAppResource("__SYS_0651", "쓰기 시작 디바이스", "", "", ""));

                    // The movetype "setting" marks a hit in the shared recipe settings. Individual
                    // recipe entries further down use "item" instead, so the result item itself
                    // records which kind of place matched.
                    insert.SetTag("movetype", "setting");
                    // isFindSecond only chooses which result list gets the item. The item is built
                    // the same way in both cases, and this same choice repeats after every match
                    // in the file.
                    if (!isFindSecond)
                    {
                        AddSearchResult(SearchMode.Find, insert);
                    }
                    else
                    {
                        this.AddSearchResult(SearchMode.FindSecond, insert);
                    }
                }
            }
            // Read start is checked independently of write start. If both flags are on and both
            // fields hold the searched address, two separate results are added, one per label.
            if (Recipe.UseReadStart)
            {
                //사용 시
                Result = this.CoreAddressCheck(Pdata, AddrData, Recipe.ReadStartAddress, ObjectCheckMode.FindAddress, sLocation, isTotalCompare);
                // A match here is labelled as the read-start device. Otherwise it is handled
                // exactly like the write-start hit above.
                if (Result != null)
                {
                    FindReplaceItem insert = ConvertFromSettingCheckClassinfo(Result, Pdata, this.MouseDoubleClick_Recipe, sydetro.iasm.Module.GetAppResource("__SYS_0650", "레시피 속성", "", "", ""),
                                                                              "",
                                                                              0,
                                                                            sydetro.iasm.Module.GetAppResource("__SYS_0652", "읽기 시작 디바이스", "", "", ""));
                    insert.SetTag("movetype", "setting");
                    if (!isFindSecond)
                    {
                        AddSearchResult(SearchMode.Find, insert);
                    }
                    else
                    {
                        this.AddSearchResult(SearchMode.FindSecond, insert);
                    }
                }
            }

            // The work, number and block addresses serve recipe transfer in either direction. They
            // are searched when at least one of the two flags is on. With both flags off they are
            // skipped even if they hold addresses.
            if (Recipe.UseWriteStart || Recipe.UseReadStart)
            {//둘중 하나라도 사용하면
                // The work-area device is checked first among the shared addresses. The order of
                // these checks only decides the order in which results are appended.
                Result = this.CoreAddressCheck(Pdata, AddrData, Recipe.RecipeWorkAddress, ObjectCheckMode.FindAddress, sLocation, isTotalCompare);
                if (Result != null)
                {
                    FindReplaceItem insert = ConvertFromSettingCheckClassinfo(Result, Pdata, this.MouseDoubleClick_Recipe, sydetro.iasm.Module.GetAppResource("__SYS_0650", "레시피 속성", "", "", ""),
                                                                              "",
                                                                              0,
                                                                        sydetro.iasm.Module.GetAppResource("__SYS_0653", "레시피 작업 영역 디바이스", "", "", ""));
                    insert.SetTag("movetype", "setting");
                    if (!isFindSecond)
                    {
                        AddSearchResult(SearchMode.Find, insert);
                    }
                    else
                    {
                        this.AddSearchResult(SearchMode.FindSecond, insert);
                    }
                }

                // The recipe-number device is searched under the same either-direction condition
                // as the work-area device.
                Result = this.CoreAddressCheck(Pdata, AddrData, Recipe.RecipeNoAddress, ObjectCheckMode.FindAddress, sLocation, isTotalCompare);
                if (Result != null)
                {
                    FindReplaceItem insert = ConvertFromSettingCheckClassinfo(Result, Pdata, this.MouseDoubleClick_Recipe, sydetro.iasm.Module.GetAppResource("__SYS_0650", "레시피 속성", "", "", ""),
                                                                              "",
                                                                              0,
                                                                         sydetro.iasm.Module.GetAppResource("__SYS_0654", "레시피 번호 지정 디바이스", "", "", ""));
                    insert.SetTag("movetype", "setting");
                    if (!isFindSecond)
                    {
                        AddSearchResult(SearchMode.Find, insert);
                    }
                    else
                    {
                        this.AddSearchResult(SearchMode.FindSecond, insert);
                    }
                }

                // The block-number device follows the same pattern. Each of these three checks
                // adds its own result, so one address reused in several fields gives several rows.
                Result = this.CoreAddressCheck(Pdata, AddrData, Recipe.RecipeBlockAddress, ObjectCheckMode.FindAddress, sLocation, isTotalCompare);
                if (Result != null)
                {
                    FindReplaceItem insert = ConvertFromSettingCheckClassinfo(Result, Pdata, this.MouseDoubleClick_Recipe, sydetro.iasm.Module.GetAppResource("__SYS_0650", "레시피 속성", "", "", ""),
                                                                              "",
                                                                              0,
                                                                        sydetro.iasm.Module.GetAppResource("__SYS_0655", "블록 번호 지정 디바이스", "", "", ""));
                    insert.SetTag("movetype", "setting");
                    if (!isFindSecond)
                    {
                        AddSearchResult(SearchMode.Find, insert);
                    }
                    else
                    {
                        this.AddSearchResult(SearchMode.FindSecond, insert);
                    }
                }
                // The control-device checks are nested inside the either-direction block. They
                // need UseControlDevice and also UseWriteStart or UseReadStart. UseControlDevice
                // on its own finds nothing here.
                if (Recipe.UseControlDevice)
                {//제어 디바이스 사용
                    // The transfer-complete indicator device is the first of the four control
                    // devices searched.
                    Result = this.CoreAddressCheck(Pdata, AddrData, Recipe.PrintCompleteAddress, ObjectCheckMode.FindAddress, sLocation, isTotalCompare);
                    if (Result != null)
                    {
                        FindReplaceItem insert = ConvertFromSettingCheckClassinfo(Result, Pdata, this.MouseDoubleClick_Recipe, sydetro.iasm.Module.GetAppResource("__SYS_0650", "레시피 속성", "", "", ""),
                                                                              "",
                                                                              0,
                                        sydetro.iasm.Module.GetAppResource("__SYS_0656", "전송 완료 표시 디바이스", "", "", ""));
                        insert.SetTag("movetype", "setting");
                        if (!isFindSecond)
                        {
                            AddSearchResult(SearchMode.Find, insert);
                        }
                        else
                        {
                            this.AddSearchResult(SearchMode.FindSecond, insert);
                        }
                    }

                    // The transfer-error indicator device follows, with its own label so the
                    // result row says which control field matched.
                    Result = this.CoreAddressCheck(Pdata, AddrData, Recipe.PrintErrorAddress, ObjectCheckMode.FindAddress, sLocation, isTotalCompare);
                    if (Result != null)
                    {
                        FindReplaceItem insert = ConvertFromSettingCheckClassinfo(Result, Pdata, this.MouseDoubleClick_Recipe, sydetro.iasm.Module.GetAppResource("__SYS_0650", "레시피 속성", "", "", ""),
                                                                              "",
                                                                              0,
                                                                        sydetro.iasm.Module.GetAppResource("__SYS_0657", "전송 중 에러 표시 디바이스", "", "", ""));
                        insert.SetTag("movetype", "setting");
                        if (!isFindSecond)
                        {
                            AddSearchResult(SearchMode.Find, insert);
                        }
                        else
                        {
                            this.AddSearchResult(SearchMode.FindSecond, insert);
                        }
                    }

                    // The backup-start device is searched only under the same control-device
                    // condition.
                    Result = this.CoreAddressCheck(Pdata, AddrData, Recipe.PrintBackupStartAddress, ObjectCheckMode.FindAddress, sLocation, isTotalCompare);
                    if (Result != null)
                    {
                        FindReplaceItem insert = ConvertFromSettingCheckClassinfo(Result, Pdata, this.MouseDoubleClick_Recipe, sydetro.iasm.Module.GetAppResource("__SYS_0650", "레시피 속성", "", "", ""),
                                                                              "",
                                                                              0,
                                                                        sydetro.iasm.Module.GetAppResource("__SYS_0658", "백업시작 디바이스", "", "", ""));
                        insert.SetTag("movetype", "setting");
                        if (!isFindSecond)
                        {
                            AddSearchResult(SearchMode.Find, insert);
                        }
                        else
                        {
                            this.AddSearchResult(SearchMode.FindSecond, insert);
                        }
                    }

                    // The backup-complete device is the last control device. It is reported with
                    // the shared recipe-properties location like the three before it.
                    Result = this.CoreAddressCheck(Pdata, AddrData, Recipe.PrintBackupCompleteAddress, ObjectCheckMode.FindAddress, sLocation, isTotalCompare);
                    if (Result != null)
                    {
                        FindReplaceItem insert = ConvertFromSettingCheckClassinfo(Result, Pdata, this.MouseDoubleClick_Recipe, sydetro.iasm.Module.GetAppResource("__SYS_0650", "레시피 속성", "", "", ""),
                                                                              "",
                                                                              0,
                                                                         sydetro.iasm.Module.GetAppResource("__SYS_0659", "백업완료 디바이스", "", "", ""));
                        insert.SetTag("movetype", "setting");
                        if (!isFindSecond)
                        {
                            AddSearchResult(SearchMode.Find, insert);
                        }
                        else
                        {
                            this.AddSearchResult(SearchMode.FindSecond, insert);
                        }
                    }
                }
            }

            // RecipeWorkWriteAddress sits outside every flag check. It is searched on each call,
            // whatever the Use flags say.
            Result = this.CoreAddressCheck(Pdata, AddrData, Recipe.RecipeWorkWriteAddress, ObjectCheckMode.FindAddress, sLocation, isTotalCompare);
            if (Result != null)
            {
                FindReplaceItem insert = ConvertFromSettingCheckClassinfo(Result, Pdata, this.MouseDoubleClick_Recipe, sydetro.iasm.Module.GetAppResource("__SYS_0650", "레시피 속성", "", "", ""),
                                                                              "",
                                                                              0,
                                                        sydetro.iasm.Module.GetAppResource("__SYS_0660", "작업영역 -> 레시피 쓰기 디바이스", "", "", ""));
                insert.SetTag("movetype", "setting");
                if (!isFindSecond)
                {
                    AddSearchResult(SearchMode.Find, insert);
                }
                else
                {
                    this.AddSearchResult(SearchMode.FindSecond, insert);
                }
            }

            /* 각 레시피 본체당 주소 검증 */
            if (Recipe.DefaultRecipes.Count != 0)
            {//아이템이 존재 시
                // Each default recipe is checked by its own WriteStartAddress only. An empty
                // DefaultRecipes list adds no results.
                foreach (RecipeItem i in Recipe.DefaultRecipes)
                {
                    Result = this.CoreAddressCheck(Pdata, AddrData, i.WriteStartAddress, ObjectCheckMode.FindAddress, sLocation, isTotalCompare);
                    if (Result != null)
                    {
                        // Here the location is the general recipe label, and the index is the
                        // recipe's ID followed by the suffix label. For example, RecipeID 5 gives
                        // "5" plus that suffix. The number stays 0, so the recipe is identified
                        // through the "recipe" tag instead.
                        FindReplaceItem insert = ConvertFromSettingCheckClassinfo(Result, Pdata, this.MouseDoubleClick_Recipe, sydetro.iasm.Module.GetAppResource("__SYS_0375", "레시피", "", "", ""),
                                                                                  i.RecipeID.ToString() + sydetro.iasm.Module.GetAppResource("__SYS_0552", "번", "", "", ""),
                                                                                  0,
                                                                            sydetro.iasm.Module.GetAppResource("__SYS_0201", "디바이스", "", "", ""));

                        // The movetype "item" together with the "recipe" tag carries the matching
                        // RecipeItem object itself. Whatever reads the result therefore gets the
                        // exact recipe, not just its displayed ID.
                        insert.SetTag("movetype", "item");
                        insert.SetTag("recipe", i);
                        if (!isFindSecond)
                        {
                            AddSearchResult(SearchMode.Find, insert);
                        }
                        else
                        {
                            this.AddSearchResult(SearchMode.FindSecond, insert);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 로깅 주소 찾기
        /// </summary>
        /// <param name="Pdata"></param>
        /// <param name="AddrData"></param>
        /// <param name="isTotalCompare"></param>
        /// <param name="isFindSecond"></param>
        public void LoggingFindAddress(ProjectData Pdata, AddressData AddrData, bool isTotalCompare, bool isFindSecond = false)
        {
            // The logging label passed to CoreAddressCheck for every logging check below. It is
            // fetched with the same key as FindLocation, which is used for the displayed location.
            string sLocation = sydetro.iasm.Module.GetAppResource("__SYS_0376", "로깅", "", "", "");
            /* 공통 설정 주소 확인 */
            LogSetting Logging = Pdata.Logging;

            // Result is shared by every check in the loop and overwritten by each CoreAddressCheck
            // call. Each non-null value is consumed immediately.
            ObjectCheckClassinfo Result = null;

            /* 로깅별 설정 확인 */
            if (Logging.LogItems.Count != 0)
            {//로깅이 하나라도 있을 시
                // The handler name and all labels are fetched once before the loop, because every
                // logging item uses the same texts. MouseRunPage holds the same value as
                // MouseDoubleClick_Logging, which some calls below use directly.
                String MouseRunPage = this.MouseDoubleClick_Logging;
                string FindIndexBackUp = sydetro.iasm.Module.GetAppResource("__SYS_0552", "번", "", "", "");
                string FindLocation = sydetro.iasm.Module.GetAppResource("__SYS_0376", "로깅", "", "", "");
                string FindName = sydetro.iasm.Module.GetAppResource("__SYS_0200", "주기(디바이스)", "", "", "");
                string CondName = sydetro.iasm.Module.GetAppResource("__SYS_0201", "디바이스", "", "", "");
                string CondPayloadAName = sydetro.iasm.Module.GetAppResource("__SYS_0642", "조건 - 워드디바이스 - 피연산자A 디바이스", "", "", "");
                string CondPayloadBName = sydetro.iasm.Module.GetAppResource("__SYS_0643", "조건 - 워드디바이스 - 피연산자B 디바이스", "", "", "");
                string CondPayloadCName = sydetro.iasm.Module.GetAppResource("__SYS_0644", "조건 - 워드디바이스 - 피연산자C 디바이스", "", "", "");
                string CtrlADName = sydetro.iasm.Module.GetAppResource("__SYS_0661", "제어 - 진행 표시", "", "", "");
                string CtrlBName = sydetro.iasm.Module.GetAppResource("__SYS_0662", "제어 - 정지", "", "", "");
                string CtrlCName = sydetro.iasm.Module.GetAppResource("__SYS_0663", "제어 - 영역삭제", "", "", "");
                string CtrlDName = sydetro.iasm.Module.GetAppResource("__SYS_0664", "제어 - 영역삭제 완료", "", "", "");
                string CtrlEName = sydetro.iasm.Module.GetAppResource("__SYS_0665", "제어 - 영역삭제 풀", "", "", "");
                // For each logging item, the default device is always searched. The condition
                // devices depend on the condition type. The five control devices and the two
                // backup devices are searched for every item.
                foreach (LoggingItem i in Logging.LogItems)
                {
                    /* 기본 설정 */

                    string InsertIndex = i.LoggingIndex.ToString() + FindIndexBackUp;
                    // For LoggingIndex 3, InsertIndex is "3" followed by the suffix label and
                    // InsertNum is 3. Every per-item hit below carries both values, so a result
                    // shows which logging item matched.
                    int InsertNum = i.LoggingIndex;

                    // The default device is searched for every item, whatever its condition type.
                    Result = this.CoreAddressCheck(Pdata, AddrData, i.DefaultSetting.Device, ObjectCheckMode.FindAddress, sLocation, isTotalCompare);
                    if (Result != null)
                    {//일치하는게 있으면
                        // The default-device hit uses its own fixed label rather than one of the
                        // labels fetched before the loop. Otherwise it is built like the other
                        // per-item hits.
                        FindReplaceItem insert = ConvertFromSettingCheckClassinfo(Result, Pdata, this.MouseDoubleClick_Logging, FindLocation,
                                                                          InsertIndex,
                                                                          InsertNum,
                                                                        sydetro.iasm.Module.GetAppResource("__SYS_0666", "[기본] 디바이스", "", "", ""));
                        insert.SetTag("movetype", "item");
                        if (!isFindSecond)
                        {
                            AddSearchResult(SearchMode.Find, insert);
                        }
                        else
                        {
                            this.AddSearchResult(SearchMode.FindSecond, insert);
                        }
                    }

                    // Only the device fields that belong to the selected condition type are
                    // searched. Default adds nothing, Period checks the period device, and
                    // Condition branches again on bit or word device. Fields of the unselected
                    // types are ignored even if they still hold addresses.
                    switch (i.ConditionSetting.LoggingType)
                    {
                        case LoggingConditionType.Default://기본
                            break;
                        case LoggingConditionType.Period://주기
                            // In period mode the device sits one level deeper, in
                            // ConditionSetting.Device.Device. A match here is labelled with the
                            // period-device text in FindName.
                            Result = this.CoreAddressCheck(Pdata, AddrData, i.ConditionSetting.Device.Device, ObjectCheckMode.FindAddress, sLocation, isTotalCompare);
                            if (Result != null)
                            {//일치하는게 있으면
                                FindReplaceItem insert = ConvertFromSettingCheckClassinfo(Result, Pdata, MouseRunPage, FindLocation,
                                                                              InsertIndex,
                                                                              InsertNum,
                                                                            FindName);
                                insert.SetTag("movetype", "item");
                                if (!isFindSecond)
                                {
                                    AddSearchResult(SearchMode.Find, insert);
                                }
                                else
                                {
                                    this.AddSearchResult(SearchMode.FindSecond, insert);
                                }
                            }
                            break;
                        case LoggingConditionType.Condition:
                            // The inner switch chooses by the condition's device kind. A
                            // ConditionType other than BitDevice or WordDevice matches no case and
                            // adds no condition results.
                            switch (i.ConditionSetting.Condition.ConditionType)
                            {//조건별 체크
                                case LoggingDeviceType.BitDevice:
                                    // A bit condition has a single device to search, reported with
                                    // the general device label in CondName.
                                    Result = this.CoreAddressCheck(Pdata, AddrData, i.ConditionSetting.Condition.BitDevice, ObjectCheckMode.FindAddress, sLocation, isTotalCompare);
                                    if (Result != null)
                                    {//일치하는게 있으면
                                        FindReplaceItem insert = ConvertFromSettingCheckClassinfo(Result, Pdata, MouseRunPage, FindLocation,
                                                                              InsertIndex,
                                                                              InsertNum,
                                                                            CondName);
                                        insert.SetTag("movetype", "item");
                                        if (!isFindSecond)
                                        {
                                            AddSearchResult(SearchMode.Find, insert);
                                        }
                                        else
                                        {
                                            this.AddSearchResult(SearchMode.FindSecond, insert);
                                        }
                                    }
                                    break;
                                case LoggingDeviceType.WordDevice:
                                    // A word condition may compare up to three operands. Each
                                    // operand is either a constant or a device address, so each
                                    // one is examined separately below.
                                    NumberTranser NumTran = i.ConditionSetting.Condition.WordDevice;

                                    // All three operands start as null. When NumberArea is
                                    // missing, start and end stay unchecked while the middle value
                                    // is still examined.
                                    NumberData StData = null, MidData = null, EndData = null;
                                    // Start and end come only from NumberArea, while the middle
                                    // value is read straight from the transfer object. That is why
                                    // only the first two depend on this null check.
                                    if (NumTran.NumberArea != null)
                                    {
                                        StData = NumTran.NumberArea.StartValue;
                                        EndData = NumTran.NumberArea.EndValue;
                                    }
                                    MidData = NumTran.MiddleValue;

                                    if (StData != null) //시작 체크
                                    {
                                        // Only an operand whose ValueType is Address holds a
                                        // device to search. A constant operand is skipped, so a
                                        // condition comparing against plain numbers yields no hit
                                        // for that operand.
                                        if (StData.ValueType == NumberValueType.Address)
                                        {
                                            Result = this.CoreAddressCheck(Pdata, AddrData, StData.ValueAddress, ObjectCheckMode.FindAddress, sLocation, isTotalCompare);
                                            if (Result != null)
                                            {//일치하는게 있으면
                                                // A start-operand hit is labelled as operand A. The
                                                // middle and end operands below map to B and C in
                                                // that order.
                                                FindReplaceItem insert = ConvertFromSettingCheckClassinfo(Result, Pdata, MouseRunPage, FindLocation,
                                                                              InsertIndex,
                                                                              InsertNum,
                                                                            CondPayloadAName);
                                                insert.SetTag("movetype", "item");
                                                if (!isFindSecond)
                                                {
                                                    AddSearchResult(SearchMode.Find, insert);
                                                }
                                                else
                                                {
                                                    this.AddSearchResult(SearchMode.FindSecond, insert);
                                                }
                                            }
                                        }
                                    }
                                    if (MidData != null) //중간 체크
                                    {
                                        // The middle operand follows the same rule: it is searched
                                        // only when it is an address, and it is reported as
                                        // operand B.
                                        if (MidData.ValueType == NumberValueType.Address)
                                        {
                                            Result = this.CoreAddressCheck(Pdata, AddrData, MidData.ValueAddress, ObjectCheckMode.FindAddress, sLocation, isTotalCompare);
                                            if (Result != null)
                                            {//일치하는게 있으면
                                                FindReplaceItem insert = ConvertFromSettingCheckClassinfo(Result, Pdata, MouseRunPage, FindLocation,
                                                                              InsertIndex,
                                                                              InsertNum,
                                                                            CondPayloadBName);
                                                insert.SetTag("movetype", "item");
                                                if (!isFindSecond)
                                                {
                                                    AddSearchResult(SearchMode.Find, insert);
                                                }
                                                else
                                                {
                                                    this.AddSearchResult(SearchMode.FindSecond, insert);
                                                }
                                            }
                                        }
                                    }
                                    if (EndData != null) //끝 체크
                                    {
                                        // The end operand is searched only when it is an address,
                                        // and it is reported as operand C. This completes the
                                        // word-condition checks for this item.
                                        if (EndData.ValueType == NumberValueType.Address)
                                        {
                                            Result = this.CoreAddressCheck(Pdata, AddrData, EndData.ValueAddress, ObjectCheckMode.FindAddress, sLocation, isTotalCompare);
                                            if (Result != null)
                                            {//일치하는게 있으면
                                                FindReplaceItem insert = ConvertFromSettingCheckClassinfo(Result, Pdata, MouseRunPage, FindLocation,
                                                                              InsertIndex,
                                                                              InsertNum,
                                                                            CondPayloadCName);
                                                insert.SetTag("movetype", "item");
                                                if (!isFindSecond)
                                                {
                                                    AddSearchResult(SearchMode.Find, insert);
                                                }
                                                else
                                                {
                                                    this.AddSearchResult(SearchMode.FindSecond, insert);
                                                }
                                            }
                                        }
                                    }
                                    break;
                            }
                            // This break ends the Condition case. Control then reaches the checks
                            // that apply to every logging item, whatever branch was taken above.
                            break;
                    }

                    /* 제어 디바이스 주소 확인 */
                    Result = this.CoreAddressCheck(Pdata, AddrData, i.ControlDevice_Progress, ObjectCheckMode.FindAddress, sLocation, isTotalCompare);
                    // The five control devices, for progress, stop, area delete, area-delete
                    // complete and area full, are searched for every logging item. Each hit uses
                    // its own label, CtrlADName through CtrlEName.
                    if (Result != null)
                    {//일치하는게 있으면
                        FindReplaceItem insert = ConvertFromSettingCheckClassinfo(Result, Pdata, MouseRunPage, FindLocation,
                                                                          InsertIndex,
                                                                          InsertNum,
                                                                        CtrlADName);
                        insert.SetTag("movetype", "item");
                        if (!isFindSecond)
                        {
                            AddSearchResult(SearchMode.Find, insert);
                        }
                        else
                        {
                            this.AddSearchResult(SearchMode.FindSecond, insert);
                        }
                    }
                    // Stop device check. It is independent of the progress check above, so one
                    // address used in both fields gives two rows.
                    Result = this.CoreAddressCheck(Pdata, AddrData, i.ControlDevice_Stop, ObjectCheckMode.FindAddress, sLocation, isTotalCompare);
                    if (Result != null)
                    {//일치하는게 있으면
                        FindReplaceItem insert = ConvertFromSettingCheckClassinfo(Result, Pdata, MouseRunPage, FindLocation,
                                                                          InsertIndex,
                                                                          InsertNum,
                                                                        CtrlBName);
                        insert.SetTag("movetype", "item");
                        if (!isFindSecond)
                        {
                            AddSearchResult(SearchMode.Find, insert);
                        }
                        else
                        {
                            this.AddSearchResult(SearchMode.FindSecond, insert);
                        }
                    }
                    // Area-delete device check. It uses the same item index and number as the
                    // other per-item hits.
                    Result = this.CoreAddressCheck(Pdata, AddrData, i.ControlDevice_AreaDelete, ObjectCheckMode.FindAddress, sLocation, isTotalCompare);
                    if (Result != null)
                    {//일치하는게 있으면
                        FindReplaceItem insert = ConvertFromSettingCheckClassinfo(Result, Pdata, MouseRunPage, FindLocation,
                                                                          InsertIndex,
                                                                          InsertNum,
                                                                        CtrlCName);
                        insert.SetTag("movetype", "item");
                        if (!isFindSecond)
                        {
                            AddSearchResult(SearchMode.Find, insert);
                        }
                        else
                        {
                            this.AddSearchResult(SearchMode.FindSecond, insert);
                        }
                    }
                    // Area-delete-complete device check.
                    Result = this.CoreAddressCheck(Pdata, AddrData, i.ControlDevice_AreaDeleteComplate, ObjectCheckMode.FindAddress, sLocation, isTotalCompare);
                    if (Result != null)
                    {//일치하는게 있으면
                        FindReplaceItem insert = ConvertFromSettingCheckClassinfo(Result, Pdata, MouseRunPage, FindLocation,
                                                                          InsertIndex,
                                                                          InsertNum,
                                                                        CtrlDName);
                        insert.SetTag("movetype", "item");
                        if (!isFindSecond)
                        {
                            AddSearchResult(SearchMode.Find, insert);
                        }
                        else
                        {
                            this.AddSearchResult(SearchMode.FindSecond, insert);
                        }
                    }
                    // Area-full device check. It is the last control device searched for this
                    // item.
                    Result = this.CoreAddressCheck(Pdata, AddrData, i.ControlDevice_AreaFull, ObjectCheckMode.FindAddress, sLocation, isTotalCompare);
                    if (Result != null)
                    {//일치하는게 있으면
                        FindReplaceItem insert = ConvertFromSettingCheckClassinfo(Result, Pdata, MouseRunPage, FindLocation,
                                                                          InsertIndex,
                                                                          InsertNum,
                                                                        CtrlEName);
                        insert.SetTag("movetype", "item");
                        if (!isFindSecond)
                        {
                            AddSearchResult(SearchMode.Find, insert);
                        }
                        else
                        {
                            this.AddSearchResult(SearchMode.FindSecond, insert);
                        }
                    }


                    /* 백업 설정 */
                    Result = this.CoreAddressCheck(Pdata, AddrData, i.BackupSetting.BackupRunDevice, ObjectCheckMode.FindAddress, sLocation, isTotalCompare);
                    // The backup devices are read from each item's BackupSetting. Hits are
                    // labelled with the common logging-settings label, an empty index and number
                    // 0, so the result row does not show which item's backup setting matched.
                    if (Result != null)
                    {//일치하는게 있으면
                        FindReplaceItem insert = ConvertFromSettingCheckClassinfo(Result, Pdata, this.MouseDoubleClick_Logging, sydetro.iasm.Module.GetAppResource("__SYS_0667", "로깅 공통 설정", "", "", ""),
                                                                          "",
                                                                          0,
                                                                        sydetro.iasm.Module.GetAppResource("__SYS_0668", "백업 실행 디바이스", "", "", ""));
                        insert.SetTag("movetype", "item");
                        if (!isFindSecond)
                        {
                            AddSearchResult(SearchMode.Find, insert);
                        }
                        else
                        {
                            this.AddSearchResult(SearchMode.FindSecond, insert);
                        }
                    }
                    // The backup-complete device is treated the same way as the backup-run device:
                    // common-settings label, no index and number 0.
                    Result = this.CoreAddressCheck(Pdata, AddrData, i.BackupSetting.BackupCompleteDevice, ObjectCheckMode.FindAddress, sLocation, isTotalCompare);
                    if (Result != null)
                    {//일치하는게 있으면
                        FindReplaceItem insert = ConvertFromSettingCheckClassinfo(Result, Pdata, this.MouseDoubleClick_Logging, sydetro.iasm.Module.GetAppResource("__SYS_0667", "로깅 공통 설정", "", "", ""),
                                                                          "",
                                                                          0,
                                                                        sydetro.iasm.Module.GetAppResource("__SYS_0632", "백업 완료 디바이스", "", "", ""));
                        insert.SetTag("movetype", "item");
                        if (!isFindSecond)
                        {
                            AddSearchResult(SearchMode.Find, insert);
                        }
                        else
                        {
                            this.AddSearchResult(SearchMode.FindSecond, insert);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 태그 주소 찾기
        /// </summary>
        /// <param name="Pdata"></param>
        /// <param name="AddrData"></param>
        /// <param name="isTotalCompare"></param>
        /// <param name="isFindSecond"></param>
        public void TagFindAddress(ProjectData Pdata, AddressData AddrData, bool isTotalCompare, bool isFindSecond = false)
        {
            // Tags are stored as groups, each holding its own list of sub-items. Both levels are
            // walked below.
            TagDataList AllTags = Pdata.AllTag;
            string sLocation = sydetro.iasm.Module.GetAppResource("__SYS_0377", "태그", "", "", "");

            ObjectCheckClassinfo Result = null;

            // The suffix appended after the one-based tag number in each result's display name.
            string FindIndexBackUp = sydetro.iasm.Module.GetAppResource("__SYS_0552", "번", "", "", "");
            if (AllTags.AllTagList.Count != 0)
            {//아이템이 존재 시
                // The outer loop walks the tag groups and the inner loop walks the tags in each
                // group. Every tag is checked once per call.
                foreach (TagData i in AllTags.AllTagList)
                {//그룹 리스트
                    foreach (TagDataSubItem j in i.TagItem)
                    {//하위 태그 리스트
                        //여기서 주소가 존재하는 대상이 있는지 확인 해야 함.
                        AddressData pass = new AddressData();
                        // Each tag is wrapped in a new AddressData whose DeviceAddress carries the
                        // tag's channel, station, device code and address. UseTag, TagID and the
                        // group key are also set, so the tag is handed to CoreAddressCheck in the
                        // same form as any other configured address.
                        pass.Device = new DeviceAddress();
                        pass.Device.UseTag = true;
                        pass.Device.TagID = j.TagID;
                        pass.Device.TagGroupKey = i.GroupKey;
                        pass.Device.ChannelNo = j.ChannelNo;
                        pass.Device.StationNo = j.StationNo;
                        pass.Device.DevCode = j.DevCode;
                        pass.Device.DevAddress = j.DeviceAddress;
                        // All tag hits use the tag label both for the check and as the displayed
                        // location.
                        Result = this.CoreAddressCheck(Pdata, AddrData, pass, ObjectCheckMode.FindAddress, sLocation, isTotalCompare);
                        if (Result != null)
                        {
                            // The group name becomes the index and TagID the number. The displayed
                            // name adds one to TagID, so TagID 0 appears as the tag name followed
                            // by "1" and the suffix label.
                            FindReplaceItem insert = ConvertFromSettingCheckClassinfo(Result, Pdata, this.MouseDoubleClick_Tag, sLocation,
                                                                                      i.GroupName,
                                                                                      j.TagID,
                                                                                      j.TagName + " " + (j.TagID + 1).ToString() + FindIndexBackUp);
                            // Tag results are marked as settings and also carry the group key.
                            // Together with TagID, this identifies which tag in which group
                            // matched.
                            insert.SetTag("movetype", "setting");
                            insert.SetTag("group", i.GroupKey);
                            if (!isFindSecond)
                            {
                                AddSearchResult(SearchMode.Find, insert);
                            }
                            else
                            {
                                this.AddSearchResult(SearchMode.FindSecond, insert);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 스크립트 주소 찾기
        /// </summary>
        /// <param name="Pdata"></param>
        /// <param name="AddrData"></param>
        /// <param name="isTotalCompare"></param>
        /// <param name="isFindSecond"></param>
        public void ScirptFindAddress(ProjectData Pdata, AddressData AddrData, bool isTotalCompare, bool isFindSecond = false)
        {
            //성능 이슈가 있을 수 있음.. 높을경우 비교검색 방식으로 진행 시 제고해야 할수도 있음.
            string sLocation = sydetro.iasm.Module.GetAppResource("__SYS_0183", "스크립트", "", "", "");
            // The search needle is "@[" followed by the lower-cased display form of the address.
            // For example, if GetAddressDisplay returned "D100", the needle would be "@[d100".
            // Lines are compared as text rather than through CoreAddressCheck.
            string TargetAddress = "@[" + LibrarySolution.AddressFunc.GetAddressDisplay(Pdata, AddrData, false, "").ToLower();
            // The display form is kept in its original case here, because it is what the result
            // row shows as DeviceAddr.
            string Displayer = LibrarySolution.AddressFunc.GetAddressDisplay(Pdata, AddrData, false, "");
            //모든 스크립트 검증
            if (Pdata.AllScript.Items.Count != 0)
            {
                // Every script in the project is scanned line by line. An empty script list adds
                // nothing.
                foreach (ScriptData i in Pdata.AllScript.Items)
                {
                    // CRLF pairs are turned into LF before splitting, so a script gives the same
                    // lines whether it was saved with CRLF or LF line ends.
                    var script = i.ScriptText.ReplaceEx("\r\n", "\n", false).Split("\n");
                    // i2 is the zero-based line number. It is stored in the result's "index" tag
                    // to mark which line matched.
                    for (int i2 = 0; i2 < script.Length; i2++)
                    {
                        //선언부 한줄씩 체크
                        string piece = script[i2].ToLower();
                        // Both the line and the needle are lower-cased, so the match ignores case.
                        // A line holding the address several times still yields only one result.
                        if (piece.Contains(TargetAddress))
                        {
                            // The script item is built by hand rather than through
                            // ConvertFromSettingCheckClassinfo, because a text match produces no
                            // check result. Tag name, object name and description are left empty.
                            FindReplaceItem insert = new FindReplaceItem();
                            insert.DeviceAddr = Displayer;
                            insert.TagName = "";//태그명은 없음.
                            insert.Location = sLocation;
                            insert.ObjectName = "";
                            insert.Description = "";
                            // These tags carry everything needed to reach the hit: the project,
                            // the script double-click handler name, the matching line number and
                            // the ScriptData that holds it.
                            insert.SetTag("projectdata", Pdata);
                            insert.SetTag("type", this.MouseDoubleClick_Scirpt);
                            insert.SetTag("index", i2);
                            insert.SetTag("scriptdata", i);
                            if (!isFindSecond)
                            {
                                AddSearchResult(SearchMode.Find, insert);
                            }
                            else
                            {
                                this.AddSearchResult(SearchMode.FindSecond, insert);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 시스템 로깅 찾기
        /// </summary>
        /// <param name="Pdata"></param>
        /// <param name="AddrData"></param>
        /// <param name="isTotalCompare"></param>
        /// <param name="isFindSecond"></param>
        public void SystemLoggingFindAddress(ProjectData Pdata, AddressData AddrData, bool isTotalCompare, bool isFindSecond = false)
        {
            // The system logging settings. Their backup run device is the only address this method
            // searches.
            SystemLogSetting SysLog = Pdata.SystemLogging;
            string sLocation = sydetro.iasm.Module.GetAppResource("__SYS_0378", "시스템 로깅", "", "", "");

            ObjectCheckClassinfo Result = null;
            // When system logging is disabled, nothing is searched and no result is added.
            if (SysLog.UseSystemLogging)
            {//시스템 로깅 사용시
                // The backup run device is searched only when BackupLocation is anything other
                // than SaveDeviceType.PLC. With a PLC backup location, this method adds nothing
                // even when system logging is enabled.
                if (SysLog.BackupLocation != SaveDeviceType.PLC)
                {
                    Result = this.CoreAddressCheck(Pdata, AddrData, SysLog.BackUpRunDevice, ObjectCheckMode.FindAddress, sLocation, isTotalCompare);
                    if (Result != null)
                    {
                        // Unlike the other searches in this file, this item gets no movetype tag.
                        // It carries only what ConvertFromSettingCheckClassinfo sets, with an
                        // empty index and number 0.
                        FindReplaceItem insert = ConvertFromSettingCheckClassinfo(Result, Pdata, this.MouseDoubleClick_SystemLogging, sydetro.iasm.Module.GetAppResource("__SYS_0378", "시스템 로깅", "", "", ""),
                                                                                  "",
                                                                                  0,
                                                                                 sydetro.iasm.Module.GetAppResource("__SYS_0669", "백업실행디바이스", "", "", ""));
                        if (!isFindSecond)
                        {
                            AddSearchResult(SearchMode.Find, insert);
                        }
                        else
                        {
                            this.AddSearchResult(SearchMode.FindSecond, insert);
                        }
                    }

                }
            }
        }
    }
}
