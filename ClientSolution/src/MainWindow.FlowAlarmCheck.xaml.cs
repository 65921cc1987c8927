/*
 * Validates one flow alarm setting of a project and records each problem it finds as an error item
 * in the window's error list. Check_FlowAlarmValidDataCheck first checks the optional alarm save
 * device. It then walks the setting's items in order and checks each item's device address, its
 * numeric alarm condition when the setting's device type is Number, the multi-language table for
 * the setting's font type, and its sound settings. Every failed check sets ValidateError on the
 * shared argument and calls AddError with a message built from app resources, plus tags naming the
 * project, the item and whether the error belongs to the setting or to an item. Some condition
 * failures skip the rest of that item's checks, so an item can report fewer errors than it has
 * problems.
 */
namespace ClientSolution
{
    using DevExpress.Xpf.Docking;
    using DevExpress.Xpf.Docking.Base;
    using DevExpress.Xpf.Ribbon;
    using sydetro;
    using sydetro.Type;
    using LibrarySolution;
    using Microsoft.Win32;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO.Ports;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;

    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged, IComponentConnector, IStyleConnector
    {
        /// <summary>
        /// Takes the HwCommStruct as the flow alarm setting to check. Errors are appended through
        /// AddError rather than returned, and e is passed by ref so the caller sees ValidateError.
        /// The method only ever sets ValidateError to true, so a value already true on entry stays
        /// true, and a setting with no failures leaves it unchanged.
        /// </summary>
        private void Check_FlowAlarmValidDataCheck(ProjectData project, HwCommStruct target, ref COMMDEFINE.ManualValidatingArgs e)
        {
            // A direct cast: a target of any other type throws InvalidCastException here instead
            // of being skipped.
            FlowAlarmSetting setting = (FlowAlarmSetting) target;
            // Tag value stored as "Type" on every error this method adds, shared by setting-level
            // and item-level errors alike.
            string type = "flowalarm";
            // Result flag of InvaildCheckAddressDataString, reused for every address check below.
            // Each check reads it right after its own call to decide whether to add an error.
            bool initdev = false;
            // Holds the text returned by the latest address check. That text goes into the message
            // after the " - " separator and is overwritten by each later check.
            string strerrormsg = "";
            // The save device is checked only when saving is turned on, so an unset save device is
            // ignored while the option is off.
            if (setting.FlowAlarmUseSave)
            {
                strerrormsg = AddressFunc.InvaildCheckAddressDataString(project, setting.FlowAlarmSaveDevice, ref initdev);
                // A set flag means the address check failed; the returned string then describes
                // the problem and is appended to the message.
                if (initdev)
                {
                    // Marks the whole validation as failed; the error item added next carries the
                    // details.
                    e.ValidateError = true;
                    StringBuilder message = new StringBuilder();
                    // Each message is built by joining texts from iasm.Module.GetAppResource,
                    // looked up by key, with separators. The setting-level form is the flow alarm
                    // label, " : ", the field name, " - " and the detail.
                    message.Append(iasm.Module.GetAppResource("__SYS_0622", "흐름 알람", "", "", ""));
                    message.Append(" : ");
                    message.Append(iasm.Module.GetAppResource("__SYS_0623", "알람 저장 디바이스", "", "", ""));
                    message.Append(" - ");
                    message.Append(strerrormsg);
                    // Setting-level error: the item key passed to AddError is empty because no
                    // item is involved, unlike the item errors below, which pass the item index.
                    ErrorItem error = AddError(ErrorType.Error, "", "", message.ToString(), "Validate");
                    error.SetTag("Type", type);
                    error.SetTag("project", project);
                    // flowalarmtype "0" marks an error on the setting itself. Every item-level
                    // error in the loop uses "1" and also carries the FlowAlarmItem tag, which
                    // this error lacks.
                    error.SetTag("flowalarmtype", "0");
                }
            }
            // An empty item list skips all per-item checks, so only the save device can yield an
            // error.
            if (setting.Items.Count != 0)
            {
                // Items are checked in list order, and every error for one item is added before
                // the next item starts.
                for (int i = 0; i < setting.Items.Count; i++)
                {
                    // Checkitem is taken fresh in each iteration, so the Exists lambda in the
                    // sound check compares sound keys against this item's SoundIndex.
                    FlowAlarmItem Checkitem = setting.Items[i];
                    // The item's device is checked first and for every device type. A failure here
                    // adds an error but does not stop the item's remaining checks.
                    strerrormsg = AddressFunc.InvaildCheckAddressDataString(project, Checkitem.Device, ref initdev);
                    if (initdev)
                    {
                        e.ValidateError = true;
                        StringBuilder message = new StringBuilder();
                        message.Append(iasm.Module.GetAppResource("__SYS_0622", "흐름 알람", "", "", ""));
                        message.Append(" ");
                        // The visible item number is one-based. For i = 2 the message shows 3
                        // followed by the __SYS_0552 text, while AddError below receives the
                        // zero-based "2".
                        message.Append((i + 1).ToString() + iasm.Module.GetAppResource("__SYS_0552", "번", "", "", ""));
                        message.Append(" ");
                        message.Append(" : ");
                        message.Append(iasm.Module.GetAppResource("__SYS_0201", "디바이스", "", "", ""));
                        message.Append(" - ");
                        message.Append(strerrormsg);
                        // The second argument is the zero-based item index as a string, which
                        // matches the error back to setting.Items[i]; the FlowAlarmItem tag
                        // carries the item object itself.
                        ErrorItem error = AddError(ErrorType.Error, i.ToString(), "", message.ToString(), "Validate");
                        error.SetTag("Type", type);
                        error.SetTag("project", project);
                        error.SetTag("FlowAlarmItem", Checkitem);
                        error.SetTag("flowalarmtype", "1");
                    }
                    // The condition checks depend on the setting-wide DeviceType, not on the item,
                    // so every item of one setting goes through the same branch.
                    switch (setting.DeviceType)
                    {
                        // Bool items carry no numeric condition to check, so they move straight on
                        // to the font and sound checks.
                        case AlarmDataType.Bool:
                            break;

                        // Number items need a condition with a NumberArea. The operator type then
                        // decides how many operands may or must be devices, and operands of type
                        // Address are checked as addresses afterwards.
                        case AlarmDataType.Number:
                        {
                            // A missing condition is reported, and continue moves to the next item
                            // of the for loop. That skips this item's operand, font and sound
                            // checks.
                            if (Checkitem.Condition == null)
                            {
                                e.ValidateError = true;
                                StringBuilder message = new StringBuilder();
                                message.Append(iasm.Module.GetAppResource("__SYS_0622", "흐름 알람", "", "", ""));
                                message.Append(" ");
                                message.Append((i + 1).ToString() + iasm.Module.GetAppResource("__SYS_0552", "번", "", "", ""));
                                message.Append(" ");
                                message.Append(" : ");
                                message.Append(iasm.Module.GetAppResource("__SYS_1009", "알람조건", "", "", ""));
                                message.Append(" - ");
                                message.Append(iasm.Module.GetAppResource("__SYS_1010", "조건이 입력되지 않았습니다.", "", "", ""));
                                ErrorItem error = AddError(ErrorType.Error, i.ToString(), "", message.ToString(), "Validate");
                                error.SetTag("Type", type);
                                error.SetTag("project", project);
                                error.SetTag("FlowAlarmItem", Checkitem);
                                error.SetTag("flowalarmtype", "1");
                                continue;
                            }
                            else if (Checkitem.Condition.NumberArea == null)
                            {
                                // A condition without a NumberArea gets the same message as a
                                // missing condition and likewise skips the rest of this item's
                                // checks.
                                e.ValidateError = true;
                                StringBuilder message = new StringBuilder();
                                message.Append(iasm.Module.GetAppResource("__SYS_0622", "흐름 알람", "", "", ""));
                                message.Append(" ");
                                message.Append((i + 1).ToString() + iasm.Module.GetAppResource("__SYS_0552", "번", "", "", ""));
                                message.Append(" ");
                                message.Append(" : ");
                                message.Append(iasm.Module.GetAppResource("__SYS_1009", "알람조건", "", "", ""));
                                message.Append(" - ");
                                message.Append(iasm.Module.GetAppResource("__SYS_1010", "조건이 입력되지 않았습니다.", "", "", ""));
                                ErrorItem error = AddError(ErrorType.Error, i.ToString(), "", message.ToString(), "Validate");
                                error.SetTag("Type", type);
                                error.SetTag("project", project);
                                error.SetTag("FlowAlarmItem", Checkitem);
                                error.SetTag("flowalarmtype", "1");
                                continue;
                            }
                            else
                            {
                                // Only COMPARE and OUT_RANGE have operand-count rules. Any other
                                // operator type returned by OperFunc.isCheckOperType goes straight
                                // to the address checks with no count check.
                                switch (OperFunc.isCheckOperType(Checkitem.Condition))
                                {
                                    // For a compare, the operands are StartValue and MiddleValue,
                                    // and EndValue is not looked at. Both Device fails with
                                    // __SYS_0009, both Static fails with __SYS_0010, and one
                                    // Device with one Static passes. Pairs involving any other
                                    // value type, such as Address, also pass this step.
                                    case OperFunc.OperTypes.COMPARE:
                                        if ((Checkitem.Condition.NumberArea.StartValue.ValueType == NumberValueType.Device) && (Checkitem.Condition.MiddleValue.ValueType == NumberValueType.Device))
                                        {
                                            e.ValidateError = true;
                                            StringBuilder message = new StringBuilder();
                                            message.Append(iasm.Module.GetAppResource("__SYS_0622", "흐름 알람", "", "", ""));
                                            message.Append(" ");
                                            message.Append((i + 1).ToString() + iasm.Module.GetAppResource("__SYS_0552", "번", "", "", ""));
                                            message.Append(" ");
                                            message.Append(" : ");
                                            message.Append(iasm.Module.GetAppResource("__SYS_1009", "알람조건", "", "", ""));
                                            message.Append(" - ");
                                            message.Append(iasm.Module.GetAppResource("__SYS_0009", "연산자 조건식에서 기준 디바이스는 한개만 설정할 수 있습니다.", "", "", ""));
                                            ErrorItem error = AddError(ErrorType.Error, i.ToString(), "", message.ToString(), "Validate");
                                            error.SetTag("Type", type);
                                            error.SetTag("project", project);
                                            error.SetTag("FlowAlarmItem", Checkitem);
                                            error.SetTag("flowalarmtype", "1");
                                            // continue inside this nested switch still targets the
                                            // enclosing for loop, so the item's address, font and
                                            // sound checks are skipped.
                                            continue;
                                        }
                                        else if ((Checkitem.Condition.NumberArea.StartValue.ValueType == NumberValueType.Static) && (Checkitem.Condition.MiddleValue.ValueType == NumberValueType.Static))
                                        {
                                            e.ValidateError = true;
                                            StringBuilder message = new StringBuilder();
                                            message.Append(iasm.Module.GetAppResource("__SYS_0622", "흐름 알람", "", "", ""));
                                            message.Append(" ");
                                            message.Append((i + 1).ToString() + iasm.Module.GetAppResource("__SYS_0552", "번", "", "", ""));
                                            message.Append(" ");
                                            message.Append(" : ");
                                            message.Append(iasm.Module.GetAppResource("__SYS_1009", "알람조건", "", "", ""));
                                            message.Append(" - ");
                                            message.Append(iasm.Module.GetAppResource("__SYS_0010", "연산자에서 최소 한개 또는 그 이상의 디바이스 값이 필요합니다.", "", "", ""));
                                            ErrorItem error = AddError(ErrorType.Error, i.ToString(), "", message.ToString(), "Validate");
                                            error.SetTag("Type", type);
                                            error.SetTag("project", project);
                                            error.SetTag("FlowAlarmItem", Checkitem);
                                            error.SetTag("flowalarmtype", "1");
                                            continue;
                                        }
                                        // A mixed Device/Static pair, or any pair matching neither
                                        // rule, reaches here and goes on to the operand address
                                        // checks.
                                        break;

                                    // For an out-of-range condition all three operands take part:
                                    // StartValue, EndValue and MiddleValue.
                                    case OperFunc.OperTypes.OUT_RANGE:
                                    {
                                        // Counts Device operands. Start Device, End Device and
                                        // Middle Static gives 2, which fails with __SYS_0009.
                                        // Start Device, End Static and Middle Static gives 1,
                                        // which passes.
                                        int deviceCount = 0;
                                        if (Checkitem.Condition.NumberArea.StartValue.ValueType == NumberValueType.Device)
                                        {
                                            deviceCount++;
                                        }
                                        if (Checkitem.Condition.NumberArea.EndValue.ValueType == NumberValueType.Device)
                                        {
                                            deviceCount++;
                                        }
                                        if (Checkitem.Condition.MiddleValue.ValueType == NumberValueType.Device)
                                        {
                                            deviceCount++;
                                        }
                                        if (deviceCount > 1)
                                        {
                                            e.ValidateError = true;
                                            StringBuilder message = new StringBuilder();
                                            message.Append(iasm.Module.GetAppResource("__SYS_0622", "흐름 알람", "", "", ""));
                                            message.Append(" ");
                                            message.Append((i + 1).ToString() + iasm.Module.GetAppResource("__SYS_0552", "번", "", "", ""));
                                            message.Append(" ");
                                            message.Append(" : ");
                                            message.Append(iasm.Module.GetAppResource("__SYS_1009", "알람조건", "", "", ""));
                                            message.Append(" - ");
                                            message.Append(iasm.Module.GetAppResource("__SYS_0009", "연산자 조건식에서 기준 디바이스는 한개만 설정할 수 있습니다.", "", "", ""));
                                            ErrorItem error = AddError(ErrorType.Error, i.ToString(), "", message.ToString(), "Validate");
                                            error.SetTag("Type", type);
                                            error.SetTag("project", project);
                                            error.SetTag("FlowAlarmItem", Checkitem);
                                            error.SetTag("flowalarmtype", "1");
                                            continue;
                                        }
                                        else if (((Checkitem.Condition.NumberArea.StartValue.ValueType == NumberValueType.Static) && (Checkitem.Condition.NumberArea.EndValue.ValueType == NumberValueType.Static)) && (Checkitem.Condition.MiddleValue.ValueType == NumberValueType.Static))
                                        {
                                            // Reached only with at most one Device; when all three
                                            // are Static the count is 0 and the check fails with
                                            // __SYS_0010. A count of 0 with an Address operand,
                                            // such as Start Static, End Address, Middle Static,
                                            // matches neither branch and passes.
                                            e.ValidateError = true;
                                            StringBuilder message = new StringBuilder();
                                            message.Append(iasm.Module.GetAppResource("__SYS_0622", "흐름 알람", "", "", ""));
                                            message.Append(" ");
                                            message.Append((i + 1).ToString() + iasm.Module.GetAppResource("__SYS_0552", "번", "", "", ""));
                                            message.Append(" ");
                                            message.Append(" : ");
                                            message.Append(iasm.Module.GetAppResource("__SYS_1009", "알람조건", "", "", ""));
                                            message.Append(" - ");
                                            message.Append(iasm.Module.GetAppResource("__SYS_0010", "연산자에서 최소 한개 또는 그 이상의 디바이스 값이 필요합니다.", "", "", ""));
                                            ErrorItem error = AddError(ErrorType.Error, i.ToString(), "", message.ToString(), "Validate");
                                            error.SetTag("Type", type);
                                            error.SetTag("project", project);
                                            error.SetTag("FlowAlarmItem", Checkitem);
                                            error.SetTag("flowalarmtype", "1");
                                            continue;
                                        }
                                        // Out-of-range conditions that pass continue to the
                                        // operand address checks below.
                                        break;
                                    }
                                }
                                // Operand checks run only for operands whose value type is
                                // Address. Their messages use key __SYS_1011 for MiddleValue,
                                // __SYS_1012 for StartValue and __SYS_1013 for EndValue.
                                if (Checkitem.Condition.MiddleValue != null)
                                {
                                    if (Checkitem.Condition.MiddleValue.ValueType == NumberValueType.Address)
                                    {
                                        // Unlike the count checks, an address failure here adds an
                                        // error without continue. Later operands and the font and
                                        // sound checks still run, so one item may report several
                                        // errors.
                                        strerrormsg = AddressFunc.InvaildCheckAddressDataString(project, Checkitem.Condition.MiddleValue.ValueAddress, ref initdev);
                                        if (initdev)
                                        {
                                            e.ValidateError = true;
                                            StringBuilder message = new StringBuilder();
                                            message.Append(iasm.Module.GetAppResource("__SYS_0622", "흐름 알람", "", "", ""));
                                            message.Append(" ");
                                            message.Append((i + 1).ToString() + iasm.Module.GetAppResource("__SYS_0552", "번", "", "", ""));
                                            message.Append(" ");
                                            message.Append(" : ");
                                            message.Append(iasm.Module.GetAppResource("__SYS_1011", "알람조건 - 피연산자B", "", "", ""));
                                            message.Append(" - ");
                                            message.Append(strerrormsg);
                                            ErrorItem error = AddError(ErrorType.Error, i.ToString(), "", message.ToString(), "Validate");
                                            error.SetTag("Type", type);
                                            error.SetTag("project", project);
                                            error.SetTag("FlowAlarmItem", Checkitem);
                                            error.SetTag("flowalarmtype", "1");
                                        }
                                    }
                                }
                                if (Checkitem.Condition.NumberArea != null)
                                {
                                    // Each bound is skipped when null and checked only when its
                                    // type is Address, so a Device or Static bound never reaches
                                    // the address check here.
                                    if (Checkitem.Condition.NumberArea.StartValue != null)
                                    {
                                        if (Checkitem.Condition.NumberArea.StartValue.ValueType == NumberValueType.Address)
                                        {
                                            strerrormsg = AddressFunc.InvaildCheckAddressDataString(project, Checkitem.Condition.NumberArea.StartValue.ValueAddress, ref initdev);
                                            if (initdev)
                                            {
                                                e.ValidateError = true;
                                                StringBuilder message = new StringBuilder();
                                                message.Append(iasm.Module.GetAppResource("__SYS_0622", "흐름 알람", "", "", ""));
                                                message.Append(" ");
                                                message.Append((i + 1).ToString() + iasm.Module.GetAppResource("__SYS_0552", "번", "", "", ""));
                                                message.Append(" ");
                                                message.Append(" : ");
                                                message.Append(iasm.Module.GetAppResource("__SYS_1012", "알람조건 - 피연산자A", "", "", ""));
                                                message.Append(" - ");
                                                message.Append(strerrormsg);
                                                ErrorItem error = AddError(ErrorType.Error, i.ToString(), "", message.ToString(), "Validate");
                                                error.SetTag("Type", type);
                                                error.SetTag("project", project);
                                                error.SetTag("FlowAlarmItem", Checkitem);
                                                error.SetTag("flowalarmtype", "1");
                                            }
                                        }
                                    }
                                    // EndValue is checked even for a compare condition, whose
                                    // count rule above ignores it.
                                    if (Checkitem.Condition.NumberArea.EndValue != null)
                                    {
                                        if (Checkitem.Condition.NumberArea.EndValue.ValueType == NumberValueType.Address)
                                        {
                                            strerrormsg = AddressFunc.InvaildCheckAddressDataString(project, Checkitem.Condition.NumberArea.EndValue.ValueAddress, ref initdev);
                                            if (initdev)
                                            {
                                                e.ValidateError = true;
                                                StringBuilder message = new StringBuilder();
                                                message.Append(iasm.Module.GetAppResource("__SYS_0622", "흐름 알람", "", "", ""));
                                                message.Append(" ");
                                                message.Append((i + 1).ToString() + iasm.Module.GetAppResource("__SYS_0552", "번", "", "", ""));
                                                message.Append(" ");
                                                message.Append(" : ");
                                                message.Append(iasm.Module.GetAppResource("__SYS_1013", "알람조건 - 피연산자C", "", "", ""));
                                                message.Append(" - ");
                                                message.Append(strerrormsg);
                                                ErrorItem error = AddError(ErrorType.Error, i.ToString(), "", message.ToString(), "Validate");
                                                error.SetTag("Type", type);
                                                error.SetTag("project", project);
                                                error.SetTag("FlowAlarmItem", Checkitem);
                                                error.SetTag("flowalarmtype", "1");
                                            }
                                        }
                                    }
                                }
                            }
                            // Ends the Number case; Number items that pass every condition check
                            // go on to the font check.
                            break;
                        }
                    }
                    // The font check reads only setting-wide values, FontType and
                    // MultiLanguageTableIndex, so a missing table yields the same error once per
                    // item. For three items that is three errors, with indexes "0", "1" and "2".
                    switch (setting.FontType)
                    {
                        // Vector fonts need the vector-font resource table at
                        // MultiLanguageTableIndex, tested by
                        // LanguageFunc.ExistVectorFontResourceTable.
                        case FontTypes.Vector:
                            if (!LanguageFunc.ExistVectorFontResourceTable(project, setting.MultiLanguageTableIndex))
                            {
                                e.ValidateError = true;
                                StringBuilder message = new StringBuilder();
                                message.Append(iasm.Module.GetAppResource("__SYS_0622", "흐름 알람", "", "", ""));
                                message.Append(" ");
                                message.Append((i + 1).ToString() + iasm.Module.GetAppResource("__SYS_0552", "번", "", "", ""));
                                message.Append(" ");
                                message.Append(" : ");
                                message.Append(iasm.Module.GetAppResource("__SYS_0502", "다국어 테이블", "", "", ""));
                                message.Append(" - ");
                                message.Append(iasm.Module.GetAppResource("__SYS_1014", "다국어 정보가 존재하지 않습니다.", "", "", ""));
                                ErrorItem error = AddError(ErrorType.Error, i.ToString(), "", message.ToString(), "Validate");
                                error.SetTag("Type", type);
                                error.SetTag("project", project);
                                error.SetTag("FlowAlarmItem", Checkitem);
                                error.SetTag("flowalarmtype", "1");
                            }
                            break;

                        // Bitmap fonts are tested against the bitmap-font table instead and are
                        // reported with keys __SYS_1015 and __SYS_1016. Any other FontType value
                        // has no check.
                        case FontTypes.Bitmap:
                            if (!LanguageFunc.ExistBitmapFontResourceTable(project, setting.MultiLanguageTableIndex))
                            {
                                e.ValidateError = true;
                                StringBuilder message = new StringBuilder();
                                message.Append(iasm.Module.GetAppResource("__SYS_0622", "흐름 알람", "", "", ""));
                                message.Append(" ");
                                message.Append((i + 1).ToString() + iasm.Module.GetAppResource("__SYS_0552", "번", "", "", ""));
                                message.Append(" ");
                                message.Append(" : ");
                                message.Append(iasm.Module.GetAppResource("__SYS_1015", "비트맵 다국어 테이블", "", "", ""));
                                message.Append(" - ");
                                message.Append(iasm.Module.GetAppResource("__SYS_1016", "비트맵 폰트 다국어 정보가 존재하지 않습니다.", "", "", ""));
                                ErrorItem error = AddError(ErrorType.Error, i.ToString(), "", message.ToString(), "Validate");
                                error.SetTag("Type", type);
                                error.SetTag("project", project);
                                error.SetTag("FlowAlarmItem", Checkitem);
                                error.SetTag("flowalarmtype", "1");
                            }
                            break;
                    }
                    // Sound checks use each item's own SoundInfo. OnlySound and
                    // OnlyTrainValveSignDeviceSound need no extra checks, and sound types not
                    // listed here are not checked.
                    switch (Checkitem.SoundInfo.Type)
                    {
                        case AlramSoundType.OnlySound:
                        case AlramSoundType.OnlyTrainValveSignDeviceSound:
                            break;

                        // Only OnlyOneSound validates a sound source and a stop device. The source
                        // is checked first according to SoundIndexType, then the stop device is
                        // checked whatever the index type.
                        case AlramSoundType.OnlyOneSound:
                            switch (Checkitem.SoundInfo.SoundIndexType)
                            {
                                // Direct means the item names a sound by key, so the project's
                                // sound list must be non-empty and contain an entry whose SoundKey
                                // equals SoundIndex. Both failures give the same message, so an
                                // empty list and an unknown key look alike in the error list.
                                case AlramSoundIndexTypes.Direct:
                                {
                                    // Checking for an empty list first means the Exists lookup
                                    // below runs only when there is at least one sound.
                                    if (project.SoundInfos.items.Count == 0)
                                    {
                                        e.ValidateError = true;
                                        StringBuilder message = new StringBuilder();
                                        message.Append(iasm.Module.GetAppResource("__SYS_0622", "흐름 알람", "", "", ""));
                                        message.Append(" ");
                                        message.Append((i + 1).ToString() + iasm.Module.GetAppResource("__SYS_0552", "번", "", "", ""));
                                        message.Append(" ");
                                        message.Append(" : ");
                                        message.Append(iasm.Module.GetAppResource("__SYS_1017", "소리설정 - 직접입력", "", "", ""));
                                        message.Append(" - ");
                                        message.Append(iasm.Module.GetAppResource("__SYS_1018", "소리파일이 존재 하지 않습니다.", "", "", ""));
                                        ErrorItem error = AddError(ErrorType.Error, i.ToString(), "", message.ToString(), "Validate");
                                        error.SetTag("Type", type);
                                        error.SetTag("project", project);
                                        error.SetTag("FlowAlarmItem", Checkitem);
                                        error.SetTag("flowalarmtype", "1");
                                    }
                                    else if (!project.SoundInfos.items.Exists(data => data.SoundKey == Checkitem.SoundInfo.SoundIndex))
                                    {
                                        e.ValidateError = true;
                                        StringBuilder message = new StringBuilder();
                                        message.Append(iasm.Module.GetAppResource("__SYS_0622", "흐름 알람", "", "", ""));
                                        message.Append(" ");
                                        message.Append((i + 1).ToString() + iasm.Module.GetAppResource("__SYS_0552", "번", "", "", ""));
                                        message.Append(" ");
                                        message.Append(" : ");
                                        message.Append(iasm.Module.GetAppResource("__SYS_1017", "소리설정 - 직접입력", "", "", ""));
                                        message.Append(" - ");
                                        message.Append(iasm.Module.GetAppResource("__SYS_1018", "소리파일이 존재 하지 않습니다.", "", "", ""));
                                        ErrorItem error = AddError(ErrorType.Error, i.ToString(), "", message.ToString(), "Validate");
                                        error.SetTag("Type", type);
                                        error.SetTag("project", project);
                                        error.SetTag("FlowAlarmItem", Checkitem);
                                        error.SetTag("flowalarmtype", "1");
                                    }
                                    break;
                                }
                                // InDirect means the sound is chosen through a device, so the
                                // device address is checked instead of the sound list.
                                case AlramSoundIndexTypes.InDirect:
                                {
                                    strerrormsg = AddressFunc.InvaildCheckAddressDataString(project, Checkitem.SoundInfo.SoundIndexDevice, ref initdev);
                                    if (initdev)
                                    {
                                        e.ValidateError = true;
                                        StringBuilder message = new StringBuilder();
                                        message.Append(iasm.Module.GetAppResource("__SYS_0622", "흐름 알람", "", "", ""));
                                        message.Append(" ");
                                        message.Append((i + 1).ToString() + iasm.Module.GetAppResource("__SYS_0552", "번", "", "", ""));
                                        message.Append(" ");
                                        message.Append(" : ");
                                        message.Append(iasm.Module.GetAppResource("__SYS_0625", "소리설정 - 간접입력 디바이스", "", "", ""));
                                        message.Append(" - ");
                                        message.Append(strerrormsg);
                                        ErrorItem error = AddError(ErrorType.Error, i.ToString(), "", message.ToString(), "Validate");
                                        error.SetTag("Type", type);
                                        error.SetTag("project", project);
                                        error.SetTag("FlowAlarmItem", Checkitem);
                                        error.SetTag("flowalarmtype", "1");
                                    }
                                    break;
                                }
                            }
                            // Runs after either index type, and also when SoundIndexType matches
                            // neither case, so every OnlyOneSound item has its stop device
                            // checked.
                            strerrormsg = AddressFunc.InvaildCheckAddressDataString(project, Checkitem.SoundInfo.SoundStopDevice, ref initdev);
                            if (initdev)
                            {
                                e.ValidateError = true;
                                StringBuilder message = new StringBuilder();
                                message.Append(iasm.Module.GetAppResource("__SYS_0622", "흐름 알람", "", "", ""));
                                message.Append(" ");
                                message.Append((i + 1).ToString() + iasm.Module.GetAppResource("__SYS_0552", "번", "", "", ""));
                                message.Append(" ");
                                message.Append(" : ");
                                message.Append(iasm.Module.GetAppResource("__SYS_0624", "소리설정 - 소리 출력 정지 디바이스", "", "", ""));
                                message.Append(" - ");
                                message.Append(strerrormsg);
                                ErrorItem error = AddError(ErrorType.Error, i.ToString(), "", message.ToString(), "Validate");
                                error.SetTag("Type", type);
                                error.SetTag("project", project);
                                error.SetTag("FlowAlarmItem", Checkitem);
                                error.SetTag("flowalarmtype", "1");
                            }
                            break;
                    }
                }
            }
        }
    }
}
