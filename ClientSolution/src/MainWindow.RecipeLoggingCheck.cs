/*
 * Validates a project's recipe, logging and system logging settings. Each check method casts the
 * shared HwCommStruct target to its own settings type and uses that setting's flags to decide
 * which device addresses are in use. Each address in use goes through
 * AddressFunc.InvaildCheckAddressDataString, and each reported failure becomes an ErrorItem whose
 * bracketed, localized message ends in the text the check returned. The methods only ever set
 * e.ValidateError to true, so several checks can share one args object and give a combined result.
 * The SriptErrorMessage overloads add script errors to the same AddError list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using static sydetro.iasm;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;
using Microsoft.Win32;

using LibrarySolution;
using sydetro;
using sydetro.Type;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Ribbon;

namespace ClientSolution
{
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {
        #region 확인테이블 체크 - RecipeValidDataCheck
        /// <summary>
        /// Checks the recipe settings carried by target, which must be a RecipeSetting or the cast
        /// below throws InvalidCastException. Each address is checked only when its enabling flag
        /// is set. Write start needs UseWriteStart and read start needs UseReadStart. The work,
        /// number and block devices need either of those flags, and the backup devices also need
        /// UseControlDevice. Every default recipe's write start address is checked regardless of
        /// these flags.
        /// </summary>
        private void RecipeValidDataCheck(ProjectData project, HwCommStruct target, ref COMMDEFINE.ManualValidatingArgs e)
        {
            #region 레시피 셋팅

            RecipeSetting recipe = (RecipeSetting)target;
            // Every error raised here stores this value under the "Type" tag. The "recipetype" tag
            // then separates common-setting errors ("system") from per-recipe errors ("item").
            string Tag = "recipe";

            #region 쓰기 시작
            if (recipe.UseWriteStart)
            {
                bool errorResult = false;
                string CheckDeivce = "";
                // The call reports failure through errorResult. When it is true, the returned
                // string becomes the device part of the message, giving text such as "[<recipe
                // common>]  - <write start device> : <returned text>", with two spaces because " "
                // and " - " are appended back to back.
                CheckDeivce = AddressFunc.InvaildCheckAddressDataString(project, recipe.WriteStartAddress, ref errorResult);
                if (errorResult)
                {
                    // e is a ref argument, so this flag reaches the caller. No path in these
                    // methods sets it back to false, so one failed address marks the whole
                    // validation as failed.
                    e.ValidateError = true;
                    StringBuilder errorMsg = new StringBuilder();
                    errorMsg.Append("[" + Module.GetAppResource("__SYS_0650", "레시피 공통속성", "", "", "") + "]");
                    errorMsg.Append(" ");
                    errorMsg.Append(" - ");
                    errorMsg.Append(Module.GetAppResource("__SYS_0651", "쓰기 시작 디바이스", "", "", ""));
                    errorMsg.Append(" : ");
                    errorMsg.Append(CheckDeivce);
                    // AddError returns the new ErrorItem. SetTag then attaches the project and the
                    // RecipeSetting object itself, so the error carries the objects it refers to
                    // as well as its text.
                    ErrorItem item = this.AddError(ErrorType.Error, "", "", errorMsg.ToString(), "Validate");
                    item.SetTag("Type", Tag);
                    item.SetTag("project", project);
                    item.SetTag("recipe", recipe);
                    item.SetTag("recipetype", "system");
                }
            }
            #endregion

            #region 읽기 시작
            // This is the same check as write start, applied to ReadStartAddress and reported
            // under the read start label. With both flags on and both addresses rejected, one
            // recipe produces two separate errors.
            if (recipe.UseReadStart)
            {
                bool errorResult = false;
                string CheckDeivce = "";
                CheckDeivce = AddressFunc.InvaildCheckAddressDataString(project, recipe.ReadStartAddress, ref errorResult);
                if (errorResult)
                {
                    e.ValidateError = true;
                    StringBuilder errorMsg = new StringBuilder();
                    errorMsg.Append("[" + Module.GetAppResource("__SYS_0650", "레시피 공통속성", "", "", "") + "]");
                    errorMsg.Append(" ");
                    errorMsg.Append(" - ");
                    errorMsg.Append(Module.GetAppResource("__SYS_0652", "읽기 시작 디바이스", "", "", ""));
                    errorMsg.Append(" : ");
                    errorMsg.Append(CheckDeivce);
                    ErrorItem item = this.AddError(ErrorType.Error, "", "", errorMsg.ToString(), "Validate");
                    item.SetTag("Type", Tag);
                    item.SetTag("project", project);
                    item.SetTag("recipe", recipe);
                    item.SetTag("recipetype", "system");
                }
            }
            #endregion

            #region 컨트롤 디바이스
            // The work area, recipe number and block number devices are validated when either
            // direction is enabled. With both UseWriteStart and UseReadStart off, no address in
            // this region is checked, including the backup devices below.
            if (recipe.UseWriteStart || recipe.UseReadStart)
            {
                #region 레서피 작업영역 디바이스
                bool errorResult = false;
                string CheckDeivce = "";
                CheckDeivce = AddressFunc.InvaildCheckAddressDataString(project, recipe.RecipeWorkAddress, ref errorResult);
                if (errorResult)
                {
                    e.ValidateError = true;
                    StringBuilder errorMsg = new StringBuilder();
                    errorMsg.Append("[" + Module.GetAppResource("__SYS_0650", "레시피 공통속성", "", "", "") + "]");
                    errorMsg.Append(" ");
                    errorMsg.Append(" - ");
                    errorMsg.Append(Module.GetAppResource("__SYS_1028", "레서피 작업영역 디바이스", "", "", ""));
                    errorMsg.Append(" : ");
                    errorMsg.Append(CheckDeivce);
                    ErrorItem item = this.AddError(ErrorType.Error, "", "", errorMsg.ToString(), "Validate");
                    item.SetTag("Type", Tag);
                    item.SetTag("project", project);
                    item.SetTag("recipe", recipe);
                    item.SetTag("recipetype", "system");
                }
                #endregion
                #region 레서피 번호 지정 디바이스
                
                CheckDeivce = AddressFunc.InvaildCheckAddressDataString(project, recipe.RecipeNoAddress, ref errorResult);
                if (errorResult)
                {
                    e.ValidateError = true;
                    StringBuilder errorMsg = new StringBuilder();
                    errorMsg.Append("[" + Module.GetAppResource("__SYS_0650", "레시피 공통속성", "", "", "") + "]");
                    errorMsg.Append(" ");
                    errorMsg.Append(" - ");
                    errorMsg.Append(Module.GetAppResource("__SYS_1029", "레서피 번호 지정 디바이스", "", "", ""));
                    errorMsg.Append(" : ");
                    errorMsg.Append(CheckDeivce);
                    ErrorItem item = this.AddError(ErrorType.Error, "", "", errorMsg.ToString(), "Validate");
                    item.SetTag("Type", Tag);
                    item.SetTag("project", project);
                    item.SetTag("recipe", recipe);
                    item.SetTag("recipetype", "system");
                }
                #endregion
                #region 블록 번호 지정 디바이스
                
                CheckDeivce = AddressFunc.InvaildCheckAddressDataString(project, recipe.RecipeBlockAddress, ref errorResult);
                if (errorResult)
                {
                    e.ValidateError = true;
                    StringBuilder errorMsg = new StringBuilder();
                    errorMsg.Append("[" + Module.GetAppResource("__SYS_0650", "레시피 공통속성", "", "", "") + "]");
                    errorMsg.Append(" ");
                    errorMsg.Append(" - ");
                    errorMsg.Append(Module.GetAppResource("__SYS_0655", "블록 번호 지정 디바이스", "", "", ""));
                    errorMsg.Append(" : ");
                    errorMsg.Append(CheckDeivce);
                    ErrorItem item = this.AddError(ErrorType.Error, "", "", errorMsg.ToString(), "Validate");
                    item.SetTag("Type", Tag);
                    item.SetTag("project", project);
                    item.SetTag("recipe", recipe);
                    item.SetTag("recipetype", "system");
                }
                
                #endregion
                #region 레지ㅓ 백업
                // Backup start and completion devices are checked only when UseControlDevice is
                // set and, through the enclosing condition, at least one of UseWriteStart or
                // UseReadStart is also set.
                if (recipe.UseControlDevice)
                {
                    #region 백업 실행 디바이스
                    // This uses the same label resource as the per-item logging backup run device
                    // check. The leading recipe common bracket and the "recipe" Type tag tell the
                    // two apart.
                    CheckDeivce = AddressFunc.InvaildCheckAddressDataString(project, recipe.PrintBackupStartAddress, ref errorResult);
                    if (errorResult)
                    {
                        e.ValidateError = true;
                        StringBuilder errorMsg = new StringBuilder();
                        errorMsg.Append("[" + Module.GetAppResource("__SYS_0650", "레시피 공통속성", "", "", "") + "]");
                        errorMsg.Append(" ");
                        errorMsg.Append(" - ");
                        errorMsg.Append(Module.GetAppResource("__SYS_0631", "백업 실행 디바이스", "", "", ""));
                        errorMsg.Append(" : ");
                        errorMsg.Append(CheckDeivce);
                        ErrorItem item = this.AddError(ErrorType.Error, "", "", errorMsg.ToString(), "Validate");
                        item.SetTag("Type", Tag);
                        item.SetTag("project", project);
                        item.SetTag("recipe", recipe);
                        item.SetTag("recipetype", "system");
                    }
                    #endregion
                    #region 백업 완료
                    // The completion device is checked even when the run device above failed, so
                    // one recipe can report both backup devices at once.
                    CheckDeivce = AddressFunc.InvaildCheckAddressDataString(project, recipe.PrintBackupCompleteAddress, ref errorResult);
                    if (errorResult)
                    {
                        e.ValidateError = true;
                        StringBuilder errorMsg = new StringBuilder();
                        errorMsg.Append("[" + Module.GetAppResource("__SYS_0650", "레시피 공통속성", "", "", "") + "]");
                        errorMsg.Append(" ");
                        errorMsg.Append(" - ");
                        errorMsg.Append(Module.GetAppResource("__SYS_2490", "백업 완료 표시 디바이스", "", "", ""));
                        errorMsg.Append(" : ");
                        errorMsg.Append(CheckDeivce);
                        ErrorItem item = this.AddError(ErrorType.Error, "", "", errorMsg.ToString(), "Validate");
                        item.SetTag("Type", Tag);
                        item.SetTag("project", project);
                        item.SetTag("recipe", recipe);
                        item.SetTag("recipetype", "system");
                    }
                    #endregion
                }

                #endregion
            }
            #endregion

            #region 기본 레시피
            // Default recipes are checked whatever the start flags are. Each failure names the
            // recipe by ID and name, e.g. ID 3 named "A" gives "[3<number suffix> A ]  - <device>
            // : <returned text>", with a space before the closing bracket.
            if (recipe.DefaultRecipes.Count != 0)
            {
                foreach (RecipeItem ritem in recipe.DefaultRecipes)
                {
                    bool errorResult = false;
                    string CheckDeivce = "";
                    CheckDeivce = AddressFunc.InvaildCheckAddressDataString(project, ritem.WriteStartAddress, ref errorResult);
                    if (errorResult)
                    {
                        e.ValidateError = true;
                        StringBuilder errorMsg = new StringBuilder();
                        errorMsg.Append("[");
                        errorMsg.Append(ritem.RecipeID.ToString() + Module.GetAppResource("__SYS_0552", "번", "", "", ""));
                        errorMsg.Append(" ");
                        errorMsg.Append(ritem.RecipeName);
                        errorMsg.Append(" ]");
                        errorMsg.Append(" - ");
                        errorMsg.Append(Module.GetAppResource("__SYS_0201", "디바이스", "", "", ""));
                        errorMsg.Append(" : ");
                        errorMsg.Append(CheckDeivce);
                        ErrorItem item = this.AddError(ErrorType.Error, "", "", errorMsg.ToString(), "Validate");
                        item.SetTag("Type", Tag);
                        item.SetTag("project", project);
                        item.SetTag("recipe", recipe);
                        // Only per-recipe errors carry the "recipeitem" tag. The common-setting
                        // errors above tag only the project and the RecipeSetting.
                        item.SetTag("recipeitem", ritem);
                        item.SetTag("recipetype", "item");
                    }
                }

            }
            #endregion

            #endregion
        }
        #endregion

        #region 확인테이블 체크 - Check_LoggingDataCheck
        /// <summary>
        /// Checks the logging settings in target, which must be a LogSetting. It first reads two
        /// reference values for the project's TargetMachine: a total buffer size range in units of
        /// 1024 bytes, and a maximum logger count. When at least one logging item exists, it sums
        /// the buffer sizes of the slots the items use and compares the sum with that range. It
        /// then checks each item's default, condition and backup devices.
        /// </summary>
        private void Check_LoggingDataCheck(ProjectData project, HwCommStruct target, ref COMMDEFINE.ManualValidatingArgs e)
        {
           
            LogSetting log = (LogSetting)target;
            // Logging errors are tagged "logging" and split further by "loggingtype": "setting"
            // for the buffer total and "item" for per-item devices.
            string Tag = "logging";

            bool errorResult = false;
            string CheckDeivce = "";
            int logmax = 0;
            SortedList<string, LibrarySolution.ReferenceStruct> TempList;
            // The LSETT common settings of the target machine supply both reference values read
            // below: the buffer size range through GetRefNumberArea and the maximum logger count
            // through GetRefDefalut.
            TempList = LibrarySolution.ReferenceFileFunc.Get_CommonSetting_KeyList(project.TargetMachine, LibrarySolution.RefCommSetting.LSETT);
            List<int> TempSizeRead = LibrarySolution.ReferenceFileFunc.GetRefNumberArea(TempList, LibrarySolution.ReferenceFileFunc.COMMON_LOGGING_BUFFERSIZETOTALMAX);

            // logmax stays 0 when the reference default is null, empty or not numeric. It is
            // changed only when the reference value is a numeric string.
            string MaxRefer = LibrarySolution.ReferenceFileFunc.GetRefDefalut(TempList, LibrarySolution.ReferenceFileFunc.COMMON_LOGGING_MAXCOUNTER);
            if (!MaxRefer.IsNullOrEmpty())
            {
                if (MaxRefer.isNumber())
                {
                    logmax = MaxRefer.ToInteger();
                }
            }



            // With no logging items, neither the buffer total nor any device is checked, so an
            // empty item list produces no errors in this method.
            if (log.LogItems.Count != 0)
            {
                #region 버퍼 리스트 검증
                UInt32 buffersize = 0;
                // The code requires the buffer info list to hold exactly logmax entries. On any
                // mismatch the list is cleared and init_LogSetting rebuilds it, so validation can
                // modify the project's logging settings as a side effect. When logmax is 0, any
                // non-empty list triggers this rebuild.
                if (log.Setting.BufferSetting.Bufferinfos.Count != logmax) //init을 다시 해야한다
                {
                    log.Setting.BufferSetting.Bufferinfos.Clear();
                    ObjectInitFunc.init_LogSetting(project); // 리스트 재생성
                }
                #region 버퍼 사이즈 총 합
                // The sum is taken only when the list still has entries after the possible
                // rebuild. Otherwise buffersize stays 0 and is compared with the range as zero
                // bytes.
                if (log.Setting.BufferSetting.Bufferinfos.Count > 0)
                {
                    LoggingBufferInfo info;
                    // LoggingIndex is used as a 1-based slot number, so an item with LoggingIndex
                    // 2 reads Bufferinfos[1]. Only the slots that items use are summed: items at
                    // indexes 1 and 3 with sizes 4096 and 8192 give buffersize 12288.
                    foreach (LoggingItem item in log.LogItems)
                    {
                        //실제 config에서 설정된 log index 를 가져온다
                        info = log.Setting.BufferSetting.Bufferinfos[item.LoggingIndex - 1];
                        // 버퍼사이즈의 합계를 산출한다.
                        buffersize += info.BufferSize;
                    }
                }
                // TempSizeRead holds the lower and upper limits as its first two entries. When the
                // reference supplies no list, or an empty one, the total is not checked.
                if (TempSizeRead != null)
                {
                    if (TempSizeRead.Count != 0)
                    {
                        // Both limits are inclusive and scaled by 1024 into bytes. With limits [4,
                        // 64] the total must lie between 4096 and 65536, so 12288 passes and 70000
                        // produces an error.
                        if (((buffersize >= TempSizeRead[0] * 1024) && (buffersize <= TempSizeRead[1] * 1024)))
                        {
                            //정상
                        }
                        else
                        {
                            // 범위초과
                            string CurSize = buffersize.ToString("#,##0") + "Bytes";
                            // The limits are formatted like the current size, with thousands
                            // separators and a "Bytes" suffix, so a lower limit of 4 appears as
                            // "4,096Bytes" and the message reads like "70,000Bytes(4,096Bytes ~
                            // 65,536Bytes)".
                            string minSize = (TempSizeRead[0] * 1024).ToString("#,##0") + "Bytes";
                            string maxSize = (TempSizeRead[1] * 1024).ToString("#,##0") + "Bytes";

                            e.ValidateError = true;
                            StringBuilder errorMsg = new StringBuilder();
                            errorMsg.Append(Module.GetAppResource("__SYS_0667", "로깅 공통 설정", "", "", ""));
                            errorMsg.Append(" ");
                            errorMsg.Append(" : ");
                            errorMsg.Append("현재 사이즈 " + CurSize + "(" + minSize + " ~ " + maxSize + ")");
                            // The buffer total error passes an empty index to AddError and carries
                            // no item tag, because it concerns the sum over all items rather than
                            // one logger.
                            ErrorItem item = this.AddError(ErrorType.Error, "", "", errorMsg.ToString(), "Validate");
                            item.SetTag("Type", Tag);
                            item.SetTag("project", project);
                            item.SetTag("loggingtype", "setting");

                        }
                    }
                }
                #endregion
                #endregion
                #region 로깅 아이템 검증
                // Each item goes through three stages that can each add an error. The default
                // device is checked always, condition devices depending on the condition type, and
                // backup devices depending on the backup flags. One item can therefore report
                // several errors.
                foreach (LoggingItem item in log.LogItems)
                {
                    #region [1] 기본 

                    #region 주소 확인
                    // The default device is checked for every item, whatever its condition or
                    // backup settings are.
                    CheckDeivce = AddressFunc.InvaildCheckAddressDataString(project, item.DefaultSetting.Device, ref errorResult);
                    if (errorResult)
                    {
                        e.ValidateError = true;
                        StringBuilder errorMsg = new StringBuilder();
                        errorMsg.Append("[");
                        errorMsg.Append(item.LoggingIndex.ToString() + Module.GetAppResource("__SYS_0552", "번", "", "", ""));
                        errorMsg.Append(" ");
                        errorMsg.Append(Module.GetAppResource("__SYS_0376", "로깅", "", "", ""));
                        errorMsg.Append("]");
                        errorMsg.Append(" - ");
                        errorMsg.Append(Module.GetAppResource("__SYS_0666", "[기본] 디바이스", "", "", ""));
                        errorMsg.Append(" : ");
                        errorMsg.Append(CheckDeivce);
                        // Per-item errors pass the LoggingIndex text as the second AddError
                        // argument, where setting-level errors pass an empty string. They are
                        // tagged with "loggingtype" "item". The LogSetting object itself is not
                        // tagged.
                        ErrorItem eitem = this.AddError(ErrorType.Error, item.LoggingIndex.ToString(), "", errorMsg.ToString(), "Validate");
                        eitem.SetTag("Type", Tag);
                        eitem.SetTag("project", project);
                        eitem.SetTag("loggingtype", "item");

                    }
                    #endregion



                    #endregion

                    #region [2] 조건
                    // MANUAL needs no device. Device checks the single cycle device, and Condition
                    // checks devices according to its bit or word sub-type. Any other value
                    // reaches default and checks nothing.
                    switch (item.ConditionSetting.LoggingType)
                    {
                        case LoggingConditionType.MANUAL:
                            break;
                        case LoggingConditionType.Device:
                            #region 타이머
                            // For the Device condition type, the cycle device held in
                            // ConditionSetting.Device is checked. Its message puts a bracketed
                            // condition label before the cycle label.
                            CheckDeivce = AddressFunc.InvaildCheckAddressDataString(project, item.ConditionSetting.Device.Device, ref errorResult);
                            if (errorResult)
                            {
                                e.ValidateError = true;
                                StringBuilder errorMsg = new StringBuilder();
                                errorMsg.Append("[");
                                errorMsg.Append(item.LoggingIndex.ToString() + Module.GetAppResource("__SYS_0552", "번", "", "", ""));
                                errorMsg.Append(" ");
                                errorMsg.Append(Module.GetAppResource("__SYS_0376", "로깅", "", "", ""));
                                errorMsg.Append("]");
                                errorMsg.Append(" - ");
                                errorMsg.Append("[");
                                errorMsg.Append(Module.GetAppResource("__SYS_0453", "조건", "", "", ""));
                                errorMsg.Append("]");
                                errorMsg.Append(" ");
                                errorMsg.Append(Module.GetAppResource("__SYS_0200", "주기(디바이스)", "", "", ""));
                                errorMsg.Append(" : ");
                                errorMsg.Append(CheckDeivce);
                                ErrorItem eitem = this.AddError(ErrorType.Error, item.LoggingIndex.ToString(), "", errorMsg.ToString(), "Validate");
                                eitem.SetTag("Type", Tag);
                                eitem.SetTag("project", project);
                                eitem.SetTag("loggingtype", "item");

                            }
                            #endregion
                            break;
                        case LoggingConditionType.Condition:
                            #region 디바이스
                            // Only Bit and Word sub-types are handled. Any other condition
                            // sub-type leaves the switch without adding an error.
                            switch (item.ConditionSetting.Condition.ConditionType)
                            {
                                case LoggingDeviceType.Bit:
                                    #region 비트디바이스
                                    // A bit condition has a single device to check, BitDevice.
                                    CheckDeivce = AddressFunc.InvaildCheckAddressDataString(project, item.ConditionSetting.Condition.BitDevice, ref errorResult);
                                    if (errorResult)
                                    {
                                        e.ValidateError = true;
                                        StringBuilder errorMsg = new StringBuilder();
                                        errorMsg.Append("[");
                                        errorMsg.Append(item.LoggingIndex.ToString() + Module.GetAppResource("__SYS_0552", "번", "", "", ""));
                                        errorMsg.Append(" ");
                                        errorMsg.Append(Module.GetAppResource("__SYS_0376", "로깅", "", "", ""));
                                        errorMsg.Append("]");
                                        errorMsg.Append(" - ");
                                        errorMsg.Append("[");
                                        errorMsg.Append(Module.GetAppResource("__SYS_0453", "조건", "", "", ""));
                                        errorMsg.Append("]");
                                        errorMsg.Append(" ");
                                        errorMsg.Append(Module.GetAppResource("__SYS_0201", "디바이스", "", "", ""));
                                        errorMsg.Append(" : ");
                                        errorMsg.Append(CheckDeivce);
                                        ErrorItem eitem = this.AddError(ErrorType.Error, item.LoggingIndex.ToString(), "", errorMsg.ToString(), "Validate");
                                        eitem.SetTag("Type", Tag);
                                        eitem.SetTag("project", project);
                                        eitem.SetTag("loggingtype", "item");

                                    }
                                    #endregion
                                    break;
                                case LoggingDeviceType.Word:
                                    #region 워드디바이스

                                    #region 조건중간값
                                    // Each word operand is checked only when it is non-null and
                                    // its ValueType is Device; operands of any other ValueType are
                                    // skipped. The middle value is reported with the operand B
                                    // label, the start value with operand A and the end value with
                                    // operand C.
                                    if (item.ConditionSetting.Condition.WordDevice.MiddleValue != null)
                                    {
                                        if (item.ConditionSetting.Condition.WordDevice.MiddleValue.ValueType == NumberValueType.Device)
                                        {
                                            CheckDeivce = AddressFunc.InvaildCheckAddressDataString(project, item.ConditionSetting.Condition.WordDevice.MiddleValue.ValueAddress, ref errorResult);
                                            if (errorResult)
                                            {
                                                e.ValidateError = true;
                                                StringBuilder errorMsg = new StringBuilder();
                                                errorMsg.Append("[");
                                                errorMsg.Append(item.LoggingIndex.ToString() + Module.GetAppResource("__SYS_0552", "번", "", "", ""));
                                                errorMsg.Append(" ");
                                                errorMsg.Append(Module.GetAppResource("__SYS_0376", "로깅", "", "", ""));
                                                errorMsg.Append("]");
                                                errorMsg.Append(" - ");
                                                errorMsg.Append("[");
                                                errorMsg.Append(Module.GetAppResource("__SYS_0453", "조건", "", "", ""));
                                                errorMsg.Append("]");
                                                errorMsg.Append(" ");
                                                errorMsg.Append(Module.GetAppResource("__SYS_0643", "조건 - 워드디바이스 - 피연산자B 디바이스", "", "", ""));
                                                errorMsg.Append(" : ");
                                                errorMsg.Append(CheckDeivce);
                                                ErrorItem eitem = this.AddError(ErrorType.Error, item.LoggingIndex.ToString(), "", errorMsg.ToString(), "Validate");
                                                eitem.SetTag("Type", Tag);
                                                eitem.SetTag("project", project);
                                                eitem.SetTag("loggingtype", "item");

                                            }
                                        }
                                    }
                                    #endregion
                                    #region 조건 시작값 및 종료값 
                                    // A null NumberArea skips both the start and end operands. A
                                    // non-null area checks each of them separately, with its own
                                    // null test.
                                    if (item.ConditionSetting.Condition.WordDevice.NumberArea != null)
                                    {
                                        #region 시작값또는 범위중 첫번째(START)
                                        if (item.ConditionSetting.Condition.WordDevice.NumberArea.StartValue != null)
                                        {
                                            if (item.ConditionSetting.Condition.WordDevice.NumberArea.StartValue.ValueType == NumberValueType.Device)
                                            {
                                                CheckDeivce = AddressFunc.InvaildCheckAddressDataString(project, item.ConditionSetting.Condition.WordDevice.NumberArea.StartValue.ValueAddress, ref errorResult);
                                                if (errorResult)
                                                {
                                                    e.ValidateError = true;
                                                    StringBuilder errorMsg = new StringBuilder();
                                                    errorMsg.Append("[");
                                                    errorMsg.Append(item.LoggingIndex.ToString() + Module.GetAppResource("__SYS_0552", "번", "", "", ""));
                                                    errorMsg.Append(" ");
                                                    errorMsg.Append(Module.GetAppResource("__SYS_0376", "로깅", "", "", ""));
                                                    errorMsg.Append("]");
                                                    errorMsg.Append(" - ");
                                                    errorMsg.Append("[");
                                                    errorMsg.Append(Module.GetAppResource("__SYS_0453", "조건", "", "", ""));
                                                    errorMsg.Append("]");
                                                    errorMsg.Append(" ");
                                                    errorMsg.Append(Module.GetAppResource("__SYS_0642", "조건 - 워드디바이스 - 피연산자A 디바이스", "", "", ""));
                                                    errorMsg.Append(" : ");
                                                    errorMsg.Append(CheckDeivce);
                                                    ErrorItem eitem = this.AddError(ErrorType.Error, item.LoggingIndex.ToString(), "", errorMsg.ToString(), "Validate");
                                                    eitem.SetTag("Type", Tag);
                                                    eitem.SetTag("project", project);
                                                    eitem.SetTag("loggingtype", "item");

                                                }
                                            }
                                        }
                                        #endregion
                                        #region 범위중 두번째(END)
                                        if (item.ConditionSetting.Condition.WordDevice.NumberArea.EndValue != null)
                                        {
                                            if (item.ConditionSetting.Condition.WordDevice.NumberArea.EndValue.ValueType == NumberValueType.Device)
                                            {
                                                CheckDeivce = AddressFunc.InvaildCheckAddressDataString(project, item.ConditionSetting.Condition.WordDevice.NumberArea.EndValue.ValueAddress, ref errorResult);
                                                if (errorResult)
                                                {
                                                    e.ValidateError = true;
                                                    StringBuilder errorMsg = new StringBuilder();
                                                    errorMsg.Append("[");
                                                    errorMsg.Append(item.LoggingIndex.ToString() + Module.GetAppResource("__SYS_0552", "번", "", "", ""));
                                                    errorMsg.Append(" ");
                                                    errorMsg.Append(Module.GetAppResource("__SYS_0376", "로깅", "", "", ""));
                                                    errorMsg.Append("]");
                                                    errorMsg.Append(" - ");
                                                    errorMsg.Append("[");
                                                    errorMsg.Append(Module.GetAppResource("__SYS_0453", "조건", "", "", ""));
                                                    errorMsg.Append("]");
                                                    errorMsg.Append(" ");
                                                    errorMsg.Append(Module.GetAppResource("__SYS_0644", "조건 - 워드디바이스 - 피연산자C 디바이스", "", "", ""));
                                                    errorMsg.Append(" : ");
                                                    errorMsg.Append(CheckDeivce);
                                                    ErrorItem eitem = this.AddError(ErrorType.Error, item.LoggingIndex.ToString(), "", errorMsg.ToString(), "Validate");
                                                    eitem.SetTag("Type", Tag);
                                                    eitem.SetTag("project", project);
                                                    eitem.SetTag("loggingtype", "item");

                                                }
                                            }
                                        }
                                        #endregion
                                    }
                                    #endregion

                                    #endregion
                                    break;
                            }
                            #endregion
                            break;
                        default:
                            break;
                    }
                    #endregion

                    #region [3] 백업
                    // Backup devices are checked only when BackupSetting exists and both UseBackUp
                    // and UseBackupControl are set. Turning off either flag skips the run and
                    // completion device checks.
                    if (item.BackupSetting != null)
                    {
                        if (item.BackupSetting.UseBackUp)
                        {
                            if (item.BackupSetting.UseBackupControl)
                            {
                                #region 백업 실행 디바이스
                                CheckDeivce = AddressFunc.InvaildCheckAddressDataString(project, item.BackupSetting.BackupRunDevice, ref errorResult);
                                if (errorResult)
                                {
                                    e.ValidateError = true;
                                    StringBuilder errorMsg = new StringBuilder();
                                    errorMsg.Append("[");
                                    errorMsg.Append(item.LoggingIndex.ToString() + Module.GetAppResource("__SYS_0552", "번", "", "", ""));
                                    errorMsg.Append(" ");
                                    errorMsg.Append(Module.GetAppResource("__SYS_0376", "로깅", "", "", ""));
                                    errorMsg.Append("]");
                                    errorMsg.Append(" - ");
                                    errorMsg.Append("[");
                                    errorMsg.Append(Module.GetAppResource("__SYS_1942", "백업", "", "", ""));
                                    errorMsg.Append("]");
                                    errorMsg.Append(" ");
                                    errorMsg.Append(Module.GetAppResource("__SYS_0631", "백업 실행 디바이스", "", "", ""));
                                    errorMsg.Append(" : ");
                                    errorMsg.Append(CheckDeivce);
                                    ErrorItem eitem = this.AddError(ErrorType.Error, item.LoggingIndex.ToString(), "", errorMsg.ToString(), "Validate");
                                    eitem.SetTag("Type", Tag);
                                    eitem.SetTag("project", project);
                                    eitem.SetTag("loggingtype", "item");

                                }
                                #endregion
                                #region 백업 완료 디바이스
                                CheckDeivce = AddressFunc.InvaildCheckAddressDataString(project, item.BackupSetting.BackupCompleteDevice, ref errorResult);
                                if (errorResult)
                                {
                                    e.ValidateError = true;
                                    StringBuilder errorMsg = new StringBuilder();
                                    errorMsg.Append("[");
                                    errorMsg.Append(item.LoggingIndex.ToString() + Module.GetAppResource("__SYS_0552", "번", "", "", ""));
                                    errorMsg.Append(" ");
                                    errorMsg.Append(Module.GetAppResource("__SYS_0376", "로깅", "", "", ""));
                                    errorMsg.Append("]");
                                    errorMsg.Append(" - ");
                                    errorMsg.Append("[");
                                    errorMsg.Append(Module.GetAppResource("__SYS_1942", "백업", "", "", ""));
                                    errorMsg.Append("]");
                                    errorMsg.Append(" ");
                                    errorMsg.Append(Module.GetAppResource("__SYS_2490", "백업 완료 표시 디바이스", "", "", ""));
                                    errorMsg.Append(" : ");
                                    errorMsg.Append(CheckDeivce);
                                    ErrorItem eitem = this.AddError(ErrorType.Error, item.LoggingIndex.ToString(), "", errorMsg.ToString(), "Validate");
                                    eitem.SetTag("Type", Tag);
                                    eitem.SetTag("project", project);
                                    eitem.SetTag("loggingtype", "item");

                                }
                                #endregion
                            }
                        }
                    }
                    #endregion



                }
                #endregion

            }

        }
        #endregion



        #region 확인테이블 체크 - Check_SystemLoggingDataCheck
        /// <summary>
        /// Checks the system logging settings in target, which must be a SystemLogSetting. Nothing
        /// is checked while UseSystemLogging is off. When it is on, the backup run device is
        /// checked only for non-DEVICE backup locations without automatic backup, and an empty
        /// LoggingList is always an error.
        /// </summary>
        private void Check_SystemLoggingDataCheck(ProjectData project, HwCommStruct target, ref COMMDEFINE.ManualValidatingArgs e)
        {

            SystemLogSetting log = (SystemLogSetting)target;
            string Tag = "systemlogging";

            if (log.UseSystemLogging)
            {
                bool errorResult = false;
                string CheckDeivce = "";
                #region 백업 실행 디바이스
                // Both conditions must hold for the check to run. A backup location of DEVICE, or
                // UseAutoBackup turned on, skips the run device check entirely.
                if (log.BackupLocation != SaveDeviceType.DEVICE && !log.UseAutoBackup)
                {
                    CheckDeivce = AddressFunc.InvaildCheckAddressDataString(project, log.BackUpRunDevice, ref errorResult);
                    if (errorResult)
                    {
                        e.ValidateError = true;
                        StringBuilder errorMsg = new StringBuilder();
                        errorMsg.Append("[");
                        errorMsg.Append(Module.GetAppResource("__SYS_0378", "시스템 로깅", "", "", ""));
                        errorMsg.Append("]");
                        errorMsg.Append(" - ");
                        errorMsg.Append(Module.GetAppResource("__SYS_0631", "백업 실행 디바이스", "", "", ""));
                        errorMsg.Append(" : ");
                        errorMsg.Append(CheckDeivce);
                        // System logging errors are tagged only with "Type" and "project", with no
                        // sub-type tag such as "loggingtype".
                        ErrorItem item = this.AddError(ErrorType.Error, "", "", errorMsg.ToString(), "Validate");
                        item.SetTag("Type", Tag);
                        item.SetTag("project", project);

                    }
                }
                #endregion
                #region 로그 대상
                // This error has no device text after the colon. Its resource message asks for at
                // least one logging target, and it is raised whatever the backup settings are.
                if (log.LoggingList.Count == 0)
                {
                    e.ValidateError = true;
                    StringBuilder errorMsg = new StringBuilder();
                    errorMsg.Append("[");
                    errorMsg.Append(Module.GetAppResource("__SYS_0378", "시스템 로깅", "", "", ""));
                    errorMsg.Append("]");
                    errorMsg.Append(" - ");
                    errorMsg.Append(Module.GetAppResource("__SYS_2929", "로깅 대상 기능", "", "", ""));
                    errorMsg.Append(" : ");
                    errorMsg.Append(Module.GetAppResource("__SYS_1036", "최소 1개 이상 로그 대상 기능을 선택 해야 합니다.", "", "", ""));
                    ErrorItem item = this.AddError(ErrorType.Error, "", "", errorMsg.ToString(), "Validate");
                    item.SetTag("Type", Tag);
                    item.SetTag("project", project);

                }

                #endregion
            }


        }
        #endregion


        #region 스크립트 검증
        /// <summary>
        /// Adds a script error under the "Script" category at the given position. Line and Column
        /// are passed to AddError as text and also stored as integer tags next to the ScriptData.
        /// </summary>
        private void SriptErrorMessage(ScriptData data, ErrorType Head, int Line, int Column, string message)
        {
            ErrorItem item = this.AddError(Head, Line.ToString(), Column.ToString(), message, "Script");
            item.SetTag("scriptdata", data);
            item.SetTag("errorline", Line);
            item.SetTag("errorcolumn", Column);
        }

        /// <summary>
        /// Works like the ScriptData overload but files the error under "ConditionScript" and tags
        /// the UserConditionScript, so condition script errors have a category of their own.
        /// </summary>
        private void SriptErrorMessage(UserConditionScript data, ErrorType Head, int Line, int Column, string message)
        {
            ErrorItem item = this.AddError(Head, Line.ToString(), Column.ToString(), message, "ConditionScript");
            item.SetTag("scriptdata", data);
            item.SetTag("errorline", Line);
            item.SetTag("errorcolumn", Column);
        }

        /// <summary>
        /// Adds a Warring-type entry under "Script" with empty position fields and no tags, so the
        /// entry has no line, column or script data attached.
        /// </summary>
        private void SriptErrorMessage(string ErrorMessage)
        {
            this.AddError(ErrorType.Warring, "", "", ErrorMessage, "Script");
        }
        #endregion

    }
}
