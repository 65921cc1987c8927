/*
 * Validates one graphic object on a screen as part of the main window class. It checks the
 * object's animation conditions, fill and background images, tag addresses, interlock conditions,
 * character resources, security fallback window and script references. Each check takes the same
 * context: type label, display name, real name, project, screen and object. For every problem
 * found, it builds a message with CreateErrorMeg, records it through AddErrorObject under
 * "Validate" and tags the returned entry with that context. Each method returns true once it has
 * recorded at least one error. The interlock checks pass every address to ObjectAddressErrorCheck;
 * the other methods work alone and share no fields.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpf.Ribbon;
using LibrarySolution;
using sydetro;

namespace ClientSolution
{
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {
        /// <summary>
        /// Checks the move and rotate animations of an object, each only when its Use flag is on.
        /// For each animation, a missing settings object, an invalid condition address or an empty
        /// value list adds one error entry. A single animation can add two entries, one for the
        /// address and one for the empty list, and both animations are checked independently.
        /// </summary>
        bool ObjectAnimationErrorCheck(string Type, string ObjectName, string ObjectRealName, ProjectData project, ScreenData CheckData, GraphicsCommStruct CheckItem)
        {
            // Starts false and is only ever set to true, so any single recorded error makes the
            // whole check report failure.
            bool HasError = false;
            // Objects without an animation layer have nothing to check here, so the method returns
            // false without recording anything.
            AnimaionLayer CheckTarget = ObjectFunc.GetAnimaionLayerItem(CheckItem);
            if (CheckTarget == null) return HasError;
            // The graphics layer is fetched only to supply the ObjectKey stored on each error
            // entry.
            GraphicsLayer Graphic = ObjectFunc.GetGraphicsLayerItem(CheckItem);
            // The same flag and message string are reused by every address check below; each check
            // reads the flag right after its own call.
            bool UseAddress = false;
            string address = "";
            // Move settings are validated only when move animation is switched on; a disabled
            // animation with stale or missing data passes.
            if (CheckTarget.UseMoveAni == true)
            {
                // The animation is enabled but has no settings object, which is reported as "no
                // condition entered" and skips the deeper checks.
                if (CheckTarget.MoveAni == null)
                {
                    HasError = true;
                    var AddItem = AddErrorObject(LibrarySolution.ErrorType.Error, "", "", CreateErrorMeg(ObjectName, ObjectRealName, iasm.Module.GetAppResource("__SYS_1037", "이동 애니메이션"), iasm.Module.GetAppResource("__SYS_1038", "조건이 입력 되지 않았습니다."), null), "Validate", CheckData);
                    // These tags store the check context on the entry under fixed string keys,
                    // spelling included. Code that reads the entry back must use the same key
                    // strings.
                    AddItem.SetTag("Type", Type);
                    AddItem.SetTag("obejctdata", CheckItem);
                    AddItem.SetTag("screen", CheckData);
                    AddItem.SetTag("objectkey", Graphic.ObjectKey);
                    AddItem.SetTag("project", project);
                }
                else
                {
                    // Which address gets validated depends on the condition's device type. Device
                    // types other than Bit and Word fall through with no address check.
                    switch (CheckTarget.MoveAni.ConditionInfo.DeviceType)
                    {
                        case AnimationConditionAddressType.Bit:
                            // The helper reports a problem through the ref flag and returns the
                            // text that becomes the error detail. A true flag means one error
                            // entry with that text.
                            address = AddressFunc.InvaildCheckAddressDataString(project, CheckTarget.MoveAni.ConditionInfo.Bit_Address, ref UseAddress);
                            if (UseAddress == true)
                            {
                                HasError = true;
                                var AddItem = AddErrorObject(LibrarySolution.ErrorType.Error, "", "", CreateErrorMeg(ObjectName, ObjectRealName, iasm.Module.GetAppResource("__SYS_1039", "이동 애니메이션(비트디바이스)"), address, null), "Validate", CheckData);
                                AddItem.SetTag("Type", Type);
                                AddItem.SetTag("obejctdata", CheckItem);
                                AddItem.SetTag("screen", CheckData);
                                AddItem.SetTag("objectkey", Graphic.ObjectKey);
                                AddItem.SetTag("project", project);
                            }
                            break;
                        // Word conditions are checked further only for the Direct kind, which has
                        // its own address field.
                        case AnimationConditionAddressType.Word:
                            switch (CheckTarget.MoveAni.ConditionInfo.Word_Condition)
                            {
                                // Direct word conditions keep their address in Word_DirectAddress
                                // rather than Bit_Address, so that field is the one validated.
                                case AnimationConditionWordType.Direct:
                                    address = AddressFunc.InvaildCheckAddressDataString(project, CheckTarget.MoveAni.ConditionInfo.Word_DirectAddress, ref UseAddress);
                                    if (UseAddress == true)
                                    {
                                        HasError = true;
                                        var AddItem = AddErrorObject(LibrarySolution.ErrorType.Error, "", "", CreateErrorMeg(ObjectName, ObjectRealName, iasm.Module.GetAppResource("__SYS_1040", "이동 애니메이션(워드디바이스)"), address, null), "Validate", CheckData);
                                        AddItem.SetTag("Type", Type);
                                        AddItem.SetTag("obejctdata", CheckItem);
                                        AddItem.SetTag("screen", CheckData);
                                        AddItem.SetTag("objectkey", Graphic.ObjectKey);
                                        AddItem.SetTag("project", project);
                                    }
                                    break;
                                // Linked word conditions carry no direct address here, so nothing
                                // is validated for them.
                                case AnimationConditionWordType.WORD_LINK:
                                    break;
                            }
                            break;
                    }
                    // The check runs after the address check, whatever its result. A move
                    // animation with no position entries is reported even when its condition
                    // address is valid. The category text is empty for this message.
                    if (CheckTarget.MoveAni.PointsInfo.Count == 0)
                    {
                        HasError = true;
                        var AddItem = AddErrorObject(LibrarySolution.ErrorType.Error, "", "", CreateErrorMeg(ObjectName, ObjectRealName, "", iasm.Module.GetAppResource("__SYS_1041", "위치정보 항목이 1개도 없습니다."), null), "Validate", CheckData);
                        AddItem.SetTag("Type", Type);
                        AddItem.SetTag("obejctdata", CheckItem);
                        AddItem.SetTag("screen", CheckData);
                        AddItem.SetTag("objectkey", Graphic.ObjectKey);
                        AddItem.SetTag("project", project);
                    }
                }
            }
            // Rotation is checked in the same steps as movement: missing settings, then the bit or
            // direct word address, then an empty rotation value list. Each step has its own
            // resource keys.
            if (CheckTarget.UseRotateAni == true)
            {
                if (CheckTarget.RotateAni == null)
                {
                    HasError = true;
                    var AddItem = AddErrorObject(LibrarySolution.ErrorType.Error, "", "", CreateErrorMeg(ObjectName, ObjectRealName, iasm.Module.GetAppResource("__SYS_1042", "회전 애니메이션"), iasm.Module.GetAppResource("__SYS_1038", "조건이 입력 되지 않았습니다."), null), "Validate", CheckData);
                    AddItem.SetTag("Type", Type);
                    AddItem.SetTag("obejctdata", CheckItem);
                    AddItem.SetTag("screen", CheckData);
                    AddItem.SetTag("objectkey", Graphic.ObjectKey);
                    AddItem.SetTag("project", project);
                }
                else
                {
                    // The device-type switch mirrors the move case, except that it reads
                    // RotateAni.ConditionInfo.
                    switch (CheckTarget.RotateAni.ConditionInfo.DeviceType)
                    {
                        case AnimationConditionAddressType.Bit:
                            address = AddressFunc.InvaildCheckAddressDataString(project, CheckTarget.RotateAni.ConditionInfo.Bit_Address, ref UseAddress);
                            if (UseAddress == true)
                            {
                                HasError = true;
                                var AddItem = AddErrorObject(LibrarySolution.ErrorType.Error, "", "", CreateErrorMeg(ObjectName, ObjectRealName, iasm.Module.GetAppResource("__SYS_1043", "회전 애니메이션(비트디바이스)"), address, null), "Validate", CheckData);
                                AddItem.SetTag("Type", Type);
                                AddItem.SetTag("obejctdata", CheckItem);
                                AddItem.SetTag("screen", CheckData);
                                AddItem.SetTag("objectkey", Graphic.ObjectKey);
                                AddItem.SetTag("project", project);
                            }
                            break;
                        case AnimationConditionAddressType.Word:
                            switch (CheckTarget.RotateAni.ConditionInfo.Word_Condition)
                            {
                                case AnimationConditionWordType.Direct:
                                    address = AddressFunc.InvaildCheckAddressDataString(project, CheckTarget.RotateAni.ConditionInfo.Word_DirectAddress, ref UseAddress);
                                    if (UseAddress == true)
                                    {
                                        HasError = true;
                                        var AddItem = AddErrorObject(LibrarySolution.ErrorType.Error, "", "", CreateErrorMeg(ObjectName, ObjectRealName, iasm.Module.GetAppResource("__SYS_1044", "회전 애니메이션(워드디바이스)"), address, null), "Validate", CheckData);
                                        AddItem.SetTag("Type", Type);
                                        AddItem.SetTag("obejctdata", CheckItem);
                                        AddItem.SetTag("screen", CheckData);
                                        AddItem.SetTag("objectkey", Graphic.ObjectKey);
                                        AddItem.SetTag("project", project);
                                    }
                                    break;
                                case AnimationConditionWordType.WORD_LINK:
                                    break;
                            }
                            break;
                    }
                    // A rotate animation with an empty RotateValues list is reported whatever the
                    // result of its address check.
                    if (CheckTarget.RotateAni.RotateValues.Count == 0)
                    {
                        HasError = true;
                        var AddItem = AddErrorObject(LibrarySolution.ErrorType.Error, "", "", CreateErrorMeg(ObjectName, ObjectRealName, "", iasm.Module.GetAppResource("__SYS_1045", "회전정보 항목이 1개도 없습니다."), null), "Validate", CheckData);
                        AddItem.SetTag("Type", Type);
                        AddItem.SetTag("obejctdata", CheckItem);
                        AddItem.SetTag("screen", CheckData);
                        AddItem.SetTag("objectkey", Graphic.ObjectKey);
                        AddItem.SetTag("project", project);
                    }
                }
            }

            // Returns true if any of the move or rotate branches recorded an error.
            return HasError;
        }
        /// <summary>
        /// Checks that every image-based fill and background entry has an image chosen. It adds one
        /// error per failing entry, so two fill entries with ResourceKey 0 produce two separate
        /// error rows.
        /// </summary>
        bool ObjectBackFillErrorCheck(string Type, string ObjectName, string ObjectRealName, ProjectData project, ScreenData CheckData, GraphicsCommStruct CheckItem)
        {
            bool HasError = false;
            // Objects without a graphics layer return false with nothing recorded.
            GraphicsLayer CheckTarget = ObjectFunc.GetGraphicsLayerItem(CheckItem);
            if (CheckTarget == null) return HasError;
            // Fill entries are checked first and backgrounds second; an empty list is skipped.
            if (CheckTarget.FigureFill.Count != 0)
            {
                for (int j = 0; j < CheckTarget.FigureFill.Count; j++)
                {
                    FillSetting Check = CheckTarget.FigureFill[j];
                    // Only image modes and part-library mode need a chosen resource; any other
                    // fill mode is never reported.
                    switch (Check.FillMode)
                    {
                        case FillMode.IMAGE_STRETCH:
                        case FillMode.VectorImageFile:
                        case FillMode.AnimationFile:
                        case FillMode.DefaultLibrary:
                            // For stretched image, vector image, animation file and default
                            // library modes, a ResourceKey of 0 is reported as no image selected.
                            if (Check.ResourceKey == 0)
                            {
                                var AddItem = AddErrorObject(LibrarySolution.ErrorType.Error, "", "", CreateErrorMeg(ObjectName, ObjectRealName, iasm.Module.GetAppResource("__SYS_1046", "채우기"), iasm.Module.GetAppResource("__SYS_1047", "이미지를 선택하지 않았습니다."), null), "Validate", CheckData);
                                AddItem.SetTag("Type", Type);
                                AddItem.SetTag("obejctdata", CheckItem);
                                AddItem.SetTag("screen", CheckData);
                                AddItem.SetTag("objectkey", CheckTarget.ObjectKey);
                                AddItem.SetTag("project", project);
                                HasError = true;
                            }
                            break;
                        // Part-library fills keep their selection in PartLibraryKey instead of
                        // ResourceKey, so 0 there is the missing case.
                        case FillMode.PART_LIBRARY:
                            if (Check.PartLibraryKey == 0)
                            {
                                var AddItem = AddErrorObject(LibrarySolution.ErrorType.Error, "", "", CreateErrorMeg(ObjectName, ObjectRealName, iasm.Module.GetAppResource("__SYS_1046", "채우기"), iasm.Module.GetAppResource("__SYS_1047", "이미지를 선택하지 않았습니다."), null), "Validate", CheckData);
                                AddItem.SetTag("Type", Type);
                                AddItem.SetTag("obejctdata", CheckItem);
                                AddItem.SetTag("screen", CheckData);
                                AddItem.SetTag("objectkey", CheckTarget.ObjectKey);
                                AddItem.SetTag("project", project);
                                HasError = true;
                            }
                            break;
                    }
                }
            }
            // Background entries follow the same mode rules as fill entries and differ only in the
            // category text, which uses resource key __SYS_1048.
            if (CheckTarget.Background.Count != 0)
            {
                for (int j = 0; j < CheckTarget.Background.Count; j++)
                {
                    FillSetting Check = CheckTarget.Background[j];
                    switch (Check.FillMode)
                    {
                        case FillMode.IMAGE_STRETCH:
                        case FillMode.VectorImageFile:
                        case FillMode.AnimationFile:
                        case FillMode.DefaultLibrary:
                            if (Check.ResourceKey == 0)
                            {
                                var AddItem = AddErrorObject(LibrarySolution.ErrorType.Error, "", "", CreateErrorMeg(ObjectName, ObjectRealName, iasm.Module.GetAppResource("__SYS_1048", "배경"), iasm.Module.GetAppResource("__SYS_1047", "이미지를 선택하지 않았습니다."), null), "Validate", CheckData);
                                AddItem.SetTag("Type", Type);
                                AddItem.SetTag("obejctdata", CheckItem);
                                AddItem.SetTag("screen", CheckData);
                                AddItem.SetTag("objectkey", CheckTarget.ObjectKey);
                                AddItem.SetTag("project", project);
                                HasError = true;
                            }
                            break;
                        case FillMode.PART_LIBRARY:
                            if (Check.PartLibraryKey == 0)
                            {
                                var AddItem = AddErrorObject(LibrarySolution.ErrorType.Error, "", "", CreateErrorMeg(ObjectName, ObjectRealName, iasm.Module.GetAppResource("__SYS_1048", "배경"), iasm.Module.GetAppResource("__SYS_1047", "이미지를 선택하지 않았습니다."), null), "Validate", CheckData);
                                AddItem.SetTag("Type", Type);
                                AddItem.SetTag("obejctdata", CheckItem);
                                AddItem.SetTag("screen", CheckData);
                                AddItem.SetTag("objectkey", CheckTarget.ObjectKey);
                                AddItem.SetTag("project", project);
                                HasError = true;
                            }
                            break;
                    }
                }
            }
            // True if at least one fill or background entry lacked its image.
            return HasError;
        }
        /// <summary>
        /// Validates one address and reports at most one error. Only TAG addresses are checked. A
        /// failing tag check yields either a "tag does not exist" error or an "address is not
        /// valid" error, depending on the empty flag the helper sets. tabName is optional and is
        /// turned into the category text for the invalid-address message.
        /// </summary>
        bool ObjectAddressErrorCheck(string Type, string ObjectName, string ObjectRealName, ProjectData project, ScreenData CheckData, GraphicsCommStruct CheckItem, AddressData Data, string tabName= "")
        {
            bool HasError = false;
            // A null address means nothing is configured, so the result is false rather than an
            // error.
            if (Data == null) return HasError;
            // Device and COMM_WORD addresses are accepted here without any check; only TAG reaches
            // the helper.
            switch (Data.AddressType)
            {
                case AddressTargetType.TAG:
                    bool EmptyData = false;
                    // The helper returns false for a failing address and sets EmptyData to tell
                    // the two failure kinds apart.
                    if (AddressFunc.InvaildCheckAddressData(project, Data, ref EmptyData) == false)
                    {
                        // The tab label is computed before the branch but is used only in the
                        // invalid-address message; the missing-tag message uses the fixed tag
                        // category instead.
                        string TabStr = GetTabName(tabName);

                        // When EmptyData is set, the failure is reported as a missing tag under
                        // the tag category, whatever tab the caller named.
                        if (EmptyData)
                        {
                            var AddItem = AddErrorObject(LibrarySolution.ErrorType.Error, "", "", CreateErrorMeg(ObjectName, ObjectRealName, iasm.Module.GetAppResource("__SYS_0377", "태그"), iasm.Module.GetAppResource("__SYS_1049", "태그가 존재하지 않습니다."), null), "Validate", CheckData);

                            AddItem.SetTag("Type", Type);
                            AddItem.SetTag("obejctdata", CheckItem);
                            AddItem.SetTag("screen", CheckData);
                            AddItem.SetTag("project", project);
                            HasError = true;
                        }
                        else
                        {
                            // Otherwise the address exists but does not validate, and the message
                            // is filed under the caller's tab label.
                            var AddItem = AddErrorObject(LibrarySolution.ErrorType.Error, "", "", CreateErrorMeg(ObjectName, ObjectRealName, TabStr, iasm.Module.GetAppResource("__SYS_0001", "주소값이 올바르지 않습니다."), null), "Validate", CheckData);


                            AddItem.SetTag("Type", Type);
                            AddItem.SetTag("obejctdata", CheckItem);
                            AddItem.SetTag("obejctkey", CheckItem);
                            AddItem.SetTag("screen", CheckData);
                            AddItem.SetTag("project", project);
                            HasError = true;
                        }
                    }
                    break;
                // These empty cases make Device and COMM_WORD addresses return false.
                case AddressTargetType.Device:
                    break;
                case AddressTargetType.COMM_WORD:
                    break;
            }
            return HasError;
        }

        /// <summary>
        /// Checks the addresses behind the visible interlock condition. Each address is passed to
        /// ObjectAddressErrorCheck with the same tab label. The result is true if any of those
        /// calls recorded an error, and every address is checked even after one fails.
        /// </summary>
        private bool ObjectInterlockVisibleErrorCheck(string Type, string ObjectName, string ObjectRealName, ProjectData project, ScreenData CheckData, GraphicsCommStruct CheckItem, CommonSetting Common)
        {
            bool Return = false;

            // The condition is validated only when the visible setting exists and its condition is
            // switched on.
            if (Common.CMVisible != null && Common.CMVisible.UseCondition)
            {
                if (Common.CMVisible.Condition != null)
                {
                    // Bit on/off and TAG conditions keep their single address in BitAddress.
                    if (Common.CMVisible.Condition.TransType == TranslateType.BitOn || Common.CMVisible.Condition.TransType == TranslateType.BitOff || Common.CMVisible.Condition.TransType == TranslateType.TAG)
                    {
                        // Bit on/off and TAG conditions contribute exactly one address check.
                        bool res = ObjectAddressErrorCheck(Type, ObjectName, ObjectRealName, project, CheckData, CheckItem, Common.CMVisible.Condition.BitAddress, "인터락");
                        if (res) Return = true;
                    }
                    else if (Common.CMVisible.Condition.TransType == TranslateType.BIT_MULTI)
                    {
                        // Multi-bit conditions check each listed address in turn. For example,
                        // three entries with the second invalid give one error row and a true
                        // result.
                        for (int i = 0; i < Common.CMVisible.Condition.MultiBitaddress.Count; i++)
                        {
                            bool res = ObjectAddressErrorCheck(Type, ObjectName, ObjectRealName, project, CheckData, CheckItem, Common.CMVisible.Condition.MultiBitaddress[i].Address, "인터락");
                            if (res) Return = true;
                        }
                    }
                    else if (Common.CMVisible.Condition.TransType == TranslateType.NUMBER)
                    {
                        // Numeric conditions take their address from each entry's AddressInfo. An
                        // empty list checks nothing and leaves the result false.
                        for (int i = 0; i < Common.CMVisible.Condition.NumberCondition.Count; i++)
                        {
                            bool res = ObjectAddressErrorCheck(Type, ObjectName, ObjectRealName, project, CheckData, CheckItem, Common.CMVisible.Condition.NumberCondition[i].AddressInfo.Address, "인터락");
                            if (res) Return = true;
                        }
                    }
                }
            }

            return Return;
        }
        /// <summary>
        /// Same checks as the visible interlock but for the enable condition in CMEnable. It uses
        /// the same tab label and the same rule: the result is true if any address reports an
        /// error.
        /// </summary>
        private bool ObjectInterlockEnableErrorCheck(string Type, string ObjectName, string ObjectRealName, ProjectData project, ScreenData CheckData, GraphicsCommStruct CheckItem, CommonSetting Common)
        {
            bool Return = false;

            // A missing or disabled enable condition means no addresses are checked and the result
            // is false.
            if (Common.CMEnable != null && Common.CMEnable.UseCondition)
            {
                if (Common.CMEnable.Condition != null)
                {
                    if (Common.CMEnable.Condition.TransType == TranslateType.BitOn || Common.CMEnable.Condition.TransType == TranslateType.BitOff || Common.CMEnable.Condition.TransType == TranslateType.TAG)
                    {
                        bool res = ObjectAddressErrorCheck(Type, ObjectName, ObjectRealName, project, CheckData, CheckItem, Common.CMEnable.Condition.BitAddress, "인터락");
                        if (res) Return = true;
                    }
                    else if (Common.CMEnable.Condition.TransType == TranslateType.BIT_MULTI)
                    {
                        for (int i = 0; i < Common.CMEnable.Condition.MultiBitaddress.Count; i++)
                        {
                            bool res = ObjectAddressErrorCheck(Type, ObjectName, ObjectRealName, project, CheckData, CheckItem, Common.CMEnable.Condition.MultiBitaddress[i].Address, "인터락");
                            if (res) Return = true;
                        }
                    }
                    else if (Common.CMEnable.Condition.TransType == TranslateType.NUMBER)
                    {
                        for (int i = 0; i < Common.CMEnable.Condition.NumberCondition.Count; i++)
                        {
                            bool res = ObjectAddressErrorCheck(Type, ObjectName, ObjectRealName, project, CheckData, CheckItem, Common.CMEnable.Condition.NumberCondition[i].AddressInfo.Address, "인터락");
                            if (res) Return = true;
                        }
                    }
                }
            }
            return Return;
        }
        /// <summary>
        /// Checks each active character setting of an object for missing resources. For vector
        /// fonts, only resource-table text is checked. For bitmap fonts, resource-table text is
        /// checked against the bitmap table, and direct or script text is checked for a font
        /// defined on the object. The checkEmptyText argument is not read here.
        /// </summary>
        bool ObjectCharErrorCheck(string Type, string ObjectName, string ObjectRealName, ProjectData project, ScreenData CheckData, GraphicsCommStruct CheckItem, bool checkEmptyText)
        {
            bool HasError = false;
            // Objects without a graphics layer have no character settings to check.
            GraphicsLayer CheckTarget = ObjectFunc.GetGraphicsLayerItem(CheckItem);
            if (CheckTarget == null) return HasError;
            if (CheckTarget.Char.Count != 0)
            {
                for (int j = 0; j < CheckTarget.Char.Count; j++)
                {
                    CharSetting Check = CheckTarget.Char[j];
                    
                    // Disabled character entries are skipped entirely, even if they point at
                    // missing resources.
                    if (Check.UseChar)
                    {
                        // Font types other than Vector and Bitmap fall through without any check.
                        switch(Check.Display.FontType)
                        {
                            case FontTypes.Vector:
                                switch(Check.Data.Vector.DataType)
                                {
                                    // Resource text must exist in the vector table under both the
                                    // table key and the index key. A false result adds one error
                                    // for that entry.
                                    case CharDataType.RESOURCE:
                                        var ret = LanguageFunc.ExistVectorResourceData(project, Check.Data.Vector.VectorTableKey, Check.Data.Vector.VetorTableIndexKey);
                                        if (ret == false)
                                        {
                                            var AddItem = AddErrorObject(LibrarySolution.ErrorType.Error, "", "", CreateErrorMeg(ObjectName, ObjectRealName, iasm.Module.GetAppResource("__SYS_0600", "문자"), iasm.Module.GetAppResource("__SYS_1052", "리소스 정보가 존재 하지 않습니다."), null), "Validate", CheckData);
                                            AddItem.SetTag("Type", Type);
                                            AddItem.SetTag("obejctdata", CheckItem);
                                            AddItem.SetTag("screen", CheckData);
                                            AddItem.SetTag("objectkey", CheckTarget.ObjectKey);
                                            AddItem.SetTag("project", project);
                                            HasError = true;
                                        }
                                        break;
                                    // Vector text entered directly or produced by script needs no
                                    // table lookup, so these modes are never reported.
                                    case CharDataType.DIRECT_INPUT:
                                    case CharDataType.SCRIPT:
                                        break;
                                }
                                break;
                            case FontTypes.Bitmap:
                                switch(Check.Data.Bitmap.DataType)
                                {
                                    case CharDataType.RESOURCE:
                                        var ret = LanguageFunc.ExistBitmapResourceData(project, Check.Data.Bitmap.BitmapTableKey, Check.Data.Bitmap.BitmapTableIndexKey);
                                        if(ret == false)
                                        {
                                            var AddItem = AddErrorObject(LibrarySolution.ErrorType.Error, "", "", CreateErrorMeg(ObjectName, ObjectRealName, iasm.Module.GetAppResource("__SYS_0600", "문자"), iasm.Module.GetAppResource("__SYS_1052", "리소스 정보가 존재 하지 않습니다."), null), "Validate", CheckData);
                                            AddItem.SetTag("Type", Type);
                                            AddItem.SetTag("obejctdata", CheckItem);
                                            AddItem.SetTag("screen", CheckData);
                                            AddItem.SetTag("objectkey", CheckTarget.ObjectKey);
                                            AddItem.SetTag("project", project);
                                            HasError = true;
                                        }
                                        break;
                                    case CharDataType.DIRECT_INPUT:
                                    case CharDataType.SCRIPT:
                                        // Bitmap fonts need glyphs even for free text, so direct
                                        // and script text is checked for an existing bitmap font
                                        // instead of a table entry.
                                        bool ret2 = LanguageFunc.ExistBitmapFont(project, Check);
                                        if (!ret2)
                                        {
                                            var AddItem = AddErrorObject(LibrarySolution.ErrorType.Error, "", "", CreateErrorMeg(ObjectName, ObjectRealName, iasm.Module.GetAppResource("__SYS_0107", "비트맵 폰트"), iasm.Module.GetAppResource("__SYS_1054", "비트맵 폰트 속성에 폰트가 존재하지 않습니다."), null), "Validate", CheckData);
                                            AddItem.SetTag("Type", Type);
                                            AddItem.SetTag("obejctdata", CheckItem);
                                            AddItem.SetTag("screen", CheckData);
                                            AddItem.SetTag("objectkey", CheckTarget.ObjectKey);
                                            AddItem.SetTag("project", project);
                                            HasError = true;
                                        }
                                        break;
                                }
                                break;
                        }
                    }
                }
            }
            return HasError;
        }
        /// <summary>
        /// Checks that the fallback window for unauthorized access points at an existing window
        /// screen. Nothing is checked when AuthItem is null or its fallback window is off.
        /// </summary>
        bool ObjectSecurityScreenErrorCheck(string Type, string ObjectName, string ObjectRealName, ProjectData project, ScreenData CheckData, ObjectAuth AuthItem, GraphicsCommStruct value = null)
        {
            bool HasError = false;

            if (AuthItem != null)
            {
                if (AuthItem.UseNoAuthWindow)
                {
                    // The window ID is looked up among window-type screens only. A false result
                    // means no such window was found.
                    var ret = ScreenFunc.ScreenNoExist(project, AuthItem.NoAuthWindowID, ScreenType.Window);
                    if (ret == false)
                    {
                        // An error is recorded only when the object was passed in. Without it the
                        // method returns false even though the window is missing.
                        if(value != null)
                        {
                            var AddItem = AddErrorObject(LibrarySolution.ErrorType.Error, "", "", CreateErrorMeg(ObjectName, ObjectRealName, iasm.Module.GetAppResource("__SYS_0601", "보안"), iasm.Module.GetAppResource("__SYS_1055", "권한없음시 윈도우화면이 존재 하지 않습니다."), null), "Validate", CheckData);
                            AddItem.SetTag("Type", Type);
                            AddItem.SetTag("obejctdata", value);
                            AddItem.SetTag("screen", CheckData);
                            AddItem.SetTag("project", project);
                            HasError = true;
                        }
                    }
                }
            }
            return HasError;
        }
        /// <summary>
        /// Checks that the input and output scripts referenced by ID exist in the project. The
        /// CheckIn and CheckOut arguments decide which of the two is checked. Each missing script
        /// adds its own error, so both can be reported for one object.
        /// </summary>
        bool ObjectScriptErrorCheck(string Type, string ObjectName, string ObjectRealName, ProjectData project, ScreenData CheckData, GraphicsCommStruct CheckItem, CommonSetting Common, bool CheckIn, bool CheckOut)
        {
            bool HasError = false;
            // Any exception inside the checks is caught below and ends the method, returning
            // whatever HasError held at that point.
            try
            {
                if (CheckIn)
                {
                    if (Common.CMInputScript != null)
                    {
                        if (Common.CMInputScript.UseScriptID)
                        {
                            // Only script IDs flagged with UseScriptID are looked up; otherwise
                            // the input script setting is ignored.
                            int ScriptId = Common.CMInputScript.ScriptID;
                            bool exist = false;
                            // Linear search by ScriptID that stops at the first match. For ID 7
                            // with items whose IDs are 3 and 7, it ends on the second item with
                            // exist true.
                            for (int i = 0; i < project.AllScript.Items.Count; i++)
                            {
                                ScriptData script = project.AllScript.Items[i];
                                if (script.ScriptID == ScriptId)
                                {
                                    exist = true;
                                    break;
                                }
                            }

                            if (!exist)
                            {
                                var AddItem = AddErrorObject(LibrarySolution.ErrorType.Error, "", "", CreateErrorMeg(ObjectName, ObjectRealName, iasm.Module.GetAppResource("__SYS_0183", "스크립트"), iasm.Module.GetAppResource("__SYS_1056", "입력 스크립트가 존재 하지 않습니다."), null), "Validate", CheckData);
                                AddItem.SetTag("Type", Type);
                                AddItem.SetTag("obejctdata", CheckItem);
                                AddItem.SetTag("screen", CheckData);
                                AddItem.SetTag("project", project);
                                HasError = true;
                            }
                        }
                    }
                }

                // The output script check runs regardless of the input result and uses the same
                // linear search over project.AllScript.Items.
                if (CheckOut)
                {
                    if (Common.CMOutputScript != null)
                    {
                        if (Common.CMOutputScript.UseScriptID)
                        {
                            int ScriptId = Common.CMOutputScript.ScriptID;
                            bool exist = false;
                            for (int i = 0; i < project.AllScript.Items.Count; i++)
                            {
                                ScriptData script = project.AllScript.Items[i];
                                if (script.ScriptID == ScriptId)
                                {
                                    exist = true;
                                    break;
                                }
                            }

                            if (!exist)
                            {
                                var AddItem = AddErrorObject(LibrarySolution.ErrorType.Error, "", "", CreateErrorMeg(ObjectName, ObjectRealName, iasm.Module.GetAppResource("__SYS_0183", "스크립트"), iasm.Module.GetAppResource("__SYS_1057", "출력 스크립트가 존재 하지 않습니다."), null), "Validate", CheckData);
                                AddItem.SetTag("Type", Type);
                                AddItem.SetTag("obejctdata", CheckItem);
                                AddItem.SetTag("screen", CheckData);
                                AddItem.SetTag("project", project);
                                HasError = true;
                            }
                        }
                    }
                }
            }
            catch(System.Exception)
            {

            }
            // True if the input or output script, or both, was missing before any exception ended
            // the checks.
            return HasError;
        }
    }
}
