/*
 * Builds display text for operand/operator condition data held in a NumberTranser, validates it,
 * repairs it against the project and evaluates single comparisons. Each operand (StartValue as A,
 * MiddleValue as B, EndValue as C) is a device address, the DefalutDevice placeholder shown as
 * "$V", or a literal. isCheckOperType decides whether C takes part. TransOperData branches on that
 * result, and isCheckedErrorOper takes the same choice as a flag. TransOperData rewrites invalid
 * addresses in place, while isCheckedErrorOper only reports the first problem in a message box.
 * The serializable classes at the end hold lists of shape items with screen, project path and
 * media data and two hash codes.
 */
namespace LibrarySolution
{
    using sydetro;
    using sydetro.Type;
    using System;
    using System.Collections.Generic;
    using System.Windows;

    public static class OperFunc
    {
        /// <summary>
        /// Produces "A opA B opB C" by joining five parts with single spaces, so the result always
        /// holds four separators even when parts are empty. For example, with A, opA and B set and
        /// C unused, the result is "A opA B" followed by two spaces. A null Value gives "" rather
        /// than a string of spaces.
        /// </summary>
        public static string RefreshOper(ProjectData Pdata, NumberTranser Value)
        {
            // Starts as "" rather than null, so the null check before the operator lookup only
            // fails if a helper returns null.
            string device_aName = "";
            string commentA = "";
            if (Value == null)
            {
                return "";
            }
            // The operator names come from the OperationTerms code list. Both operator lookups
            // below match on the integer value, so the Name of the first entry with an equal value
            // wins.
            List<NameValue> commCodeListNameValue = COMMCODEINFO.GetCommCodeListNameValue(typeof(OperationTerms));
            // A null NumberArea leaves both A and its operator empty, but B is still rendered from
            // MiddleValue.
            if (Value.NumberArea != null)
            {
                // Unlike C below, A is rendered without checking UseValue.
                if (Value.NumberArea.StartValue != null)
                {
                    if (Value.NumberArea.StartValue.ValueType == NumberValueType.Device)
                    {
                        // A Device operand with no address stays empty instead of failing.
                        if (Value.NumberArea.StartValue.ValueAddress != null)
                        {
                            device_aName = AddressFunc.GetAddressDisplay(Pdata, Value.NumberArea.StartValue.ValueAddress, true, "");
                        }
                    }
                    else if (Value.NumberArea.StartValue.ValueType == NumberValueType.DefalutDevice)
                    {
                        // The DefalutDevice operand has no address of its own and is always shown
                        // with the fixed token "$V".
                        device_aName = "$V";
                    }
                    else
                    {
                        // Any other value type is treated as literal number data and converted
                        // from its stored bytes.
                        device_aName = DisplayFunc.BytesToStringNumberData(Value.NumberArea.StartValue);
                    }
                }
                // The operator name is looked up even when A is empty, so an operator can appear
                // with no A text before it.
                if (device_aName != null)
                {
                    foreach (NameValue value2 in commCodeListNameValue)
                    {
                        if (Value.NumberArea.StartOperator.ToInteger() == value2.Value.ToInteger())
                        {
                            commentA = value2.Name;
                            break;
                        }
                    }
                }
            }
            string device_bName = "";
            // B has no operator of its own; its text is resolved with the same three-way rule as
            // A.
            if (Value.MiddleValue != null)
            {
                if (Value.MiddleValue.ValueType == NumberValueType.Device)
                {
                    if (Value.MiddleValue.ValueAddress != null)
                    {
                        device_bName = AddressFunc.GetAddressDisplay(Pdata, Value.MiddleValue.ValueAddress, true, "");
                    }
                }
                else if (Value.MiddleValue.ValueType == NumberValueType.DefalutDevice)
                {
                    device_bName = "$V";
                }
                else
                {
                    device_bName = DisplayFunc.BytesToStringNumberData(Value.MiddleValue);
                }
            }
            string device_cName = "";
            string commentB = "";
            if (Value.NumberArea != null)
            {
                if (Value.NumberArea.EndValue != null)
                {
                    // C and its operator appear only when EndValue.UseValue is set, which is how a
                    // two-operand condition hides the third part.
                    if (Value.NumberArea.EndValue.UseValue)
                    {
                        if (Value.NumberArea.EndValue.ValueType == NumberValueType.Device)
                        {
                            if (Value.NumberArea.EndValue.ValueAddress != null)
                            {
                                device_cName = AddressFunc.GetAddressDisplay(Pdata, Value.NumberArea.EndValue.ValueAddress, true, "");
                            }
                        }
                        else if (Value.NumberArea.EndValue.ValueType == NumberValueType.DefalutDevice)
                        {
                            device_cName = "$V";
                        }
                        else
                        {
                            device_cName = DisplayFunc.BytesToStringNumberData(Value.NumberArea.EndValue);
                        }
                        if (device_cName != null)
                        {
                            foreach (NameValue value2 in commCodeListNameValue)
                            {
                                if (Value.NumberArea.EndOperator.ToInteger() == value2.Value.ToInteger())
                                {
                                    commentB = value2.Name;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // Empty parts keep their separators, so callers that compare or trim this text should
            // expect extra spaces.
            return (device_aName + " " + commentA + " " + device_bName + " " + commentB + " " + device_cName);
        }

        /// <summary>
        /// Returns true when the condition is invalid, after showing one error message; it returns
        /// false when every check passes. Checks run in a fixed order: operand presence and device
        /// addresses first, then the single-reference-device rule, then the need for at least one
        /// non-fixed operand. Only the first failure is reported. NumberArea must be non-null
        /// because it is dereferenced without a check.
        /// </summary>
        public static bool isCheckedErrorOper(bool istwoOper, NumberTranser CheckData, ProjectData Pdata)
        {
            // istwoOper selects the A/B checks. Otherwise A, B and C are all required and checked.
            if (istwoOper)
            {
                bool isError = false;
                string InvaildChar = "";
                // A missing StartValue is reported with the same message as a bad A address.
                if (CheckData.NumberArea.StartValue != null)
                {
                    // Addresses are checked only for Device operands that are in use. Literal and
                    // DefalutDevice operands skip the project lookup.
                    if (CheckData.NumberArea.StartValue.UseValue && CheckData.NumberArea.StartValue.ValueType == NumberValueType.Device)
                    {
                        // The helper reports failure through the ref isError flag. That flag is
                        // the only result this method acts on.
                        InvaildChar = AddressFunc.InvaildCheckAddressDataString(Pdata, CheckData.NumberArea.StartValue.ValueAddress, ref isError);
                        if (isError)
                        {
                            MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0007", "A 연산자의 디바이스 주소가 올바르지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error, -1);
                            return true;
                        }
                    }
                }
                else
                {
                    MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0007", "A 연산자의 디바이스 주소가 올바르지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error, -1);
                    return true;
                }
                if (CheckData.MiddleValue != null)
                {
                    if (CheckData.MiddleValue.UseValue && CheckData.MiddleValue.ValueType == NumberValueType.Device)
                    {
                        InvaildChar = AddressFunc.InvaildCheckAddressDataString(Pdata, CheckData.MiddleValue.ValueAddress, ref isError);
                        if (isError)
                        {
                            MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0008", "B 연산자의 디바이스 주소가 올바르지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error, -1);
                            return true;
                        }
                    }
                }
                else
                {
                    MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0008", "B 연산자의 디바이스 주소가 올바르지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error, -1);
                    return true;
                }
                // At most one operand may be the DefalutDevice placeholder. For two operands, this
                // is a direct test of both.
                if ((CheckData.NumberArea.StartValue.ValueType == NumberValueType.DefalutDevice) && (CheckData.MiddleValue.ValueType == NumberValueType.DefalutDevice))
                {
                    MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0009", "연산자 조건식에서 기준 디바이스는 한개만 설정할 수 있습니다."), MessageBoxButton.OK, MessageBoxImage.Error, -1);
                    return true;
                }
                // A condition built only from Fixed literals is rejected. At least one side must
                // reference a device or the placeholder.
                if ((CheckData.NumberArea.StartValue.ValueType == NumberValueType.Fixed) && (CheckData.MiddleValue.ValueType == NumberValueType.Fixed))
                {
                    MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0010", "연산자에서 최소 한개 또는 그 이상의 디바이스 값이 필요합니다."), MessageBoxButton.OK, MessageBoxImage.Error, -1);
                    return true;
                }
            }
            else
            {
                bool isError = false;
                string InvaildChar = "";
                // The three-operand branch repeats the A and B checks. It then adds the same
                // presence and address checks for C under its own message key.
                if (CheckData.NumberArea.StartValue != null)
                {
                    if (CheckData.NumberArea.StartValue.UseValue && CheckData.NumberArea.StartValue.ValueType == NumberValueType.Device)
                    {
                        InvaildChar = AddressFunc.InvaildCheckAddressDataString(Pdata, CheckData.NumberArea.StartValue.ValueAddress, ref isError);
                        if (isError)
                        {
                            MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0007", "A 연산자의 디바이스 주소가 올바르지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error, -1);
                            return true;
                        }
                    }
                }
                else
                {
                    MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0007", "A 연산자의 디바이스 주소가 올바르지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error, -1);
                    return true;
                }
                if (CheckData.MiddleValue != null)
                {
                    if (CheckData.MiddleValue.UseValue && CheckData.MiddleValue.ValueType == NumberValueType.Device)
                    {
                        InvaildChar = AddressFunc.InvaildCheckAddressDataString(Pdata, CheckData.MiddleValue.ValueAddress, ref isError);
                        if (isError)
                        {
                            MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0008", "B 연산자의 디바이스 주소가 올바르지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error, -1);
                            return true;
                        }
                    }
                }
                else
                {
                    MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0008", "B 연산자의 디바이스 주소가 올바르지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error, -1);
                    return true;
                }
                if (CheckData.NumberArea.EndValue != null)
                {
                    if (CheckData.NumberArea.EndValue.UseValue && CheckData.NumberArea.EndValue.ValueType == NumberValueType.Device)
                    {
                        InvaildChar = AddressFunc.InvaildCheckAddressDataString(Pdata, CheckData.NumberArea.EndValue.ValueAddress, ref isError);
                        if (isError)
                        {
                            MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0011", "C 연산자의 디바이스 주소가 올바르지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error, -1);
                            return true;
                        }
                    }
                }
                else
                {
                    MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0011", "C 연산자의 디바이스 주소가 올바르지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error, -1);
                    return true;
                }
                // Each counter becomes 0 or 1, so the sum is the number of DefalutDevice operands.
                // For example, with A and C DefalutDevice and B Device, the sum is 2 and the
                // condition is rejected.
                int StartD, enD, middleD;
                StartD = enD = middleD = 0;
                if (CheckData.NumberArea.StartValue.ValueType == NumberValueType.DefalutDevice) StartD++;
                if (CheckData.NumberArea.EndValue.ValueType == NumberValueType.DefalutDevice) enD++;
                if (CheckData.MiddleValue.ValueType == NumberValueType.DefalutDevice) middleD++;
                if ((StartD + enD + middleD) > 1)
                {
                    MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0009", "연산자 조건식에서 기준 디바이스는 한개만 설정할 수 있습니다."), MessageBoxButton.OK, MessageBoxImage.Error, -1);
                    return true;
                }
                // These type tests ignore UseValue. An operand whose UseValue is off still counts
                // by its ValueType here.
                if ((CheckData.NumberArea.StartValue.ValueType == NumberValueType.Fixed) && (CheckData.NumberArea.EndValue.ValueType == NumberValueType.Fixed) && (CheckData.MiddleValue.ValueType == NumberValueType.Fixed))
                {
                    MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0010", "연산자에서 최소 한개 또는 그 이상의 디바이스 값이 필요합니다."), MessageBoxButton.OK, MessageBoxImage.Error, -1);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Decides whether a condition uses two or three operands. TwoOper is returned when
        /// NumberArea is null. When both A and C exist, ThreeOper requires both to be in use. When
        /// either is missing, the result depends only on C existing: a null A with a non-null C
        /// gives ThreeOper whatever C's UseValue is.
        /// </summary>
        public static OperTypes isCheckOperType(NumberTranser Data)
        {
            OperTypes result = OperTypes.TwoOper;
            if (Data.NumberArea == null) return result;

            if (Data.NumberArea.StartValue != null && Data.NumberArea.EndValue != null)
            {
                if (Data.NumberArea.StartValue.UseValue && Data.NumberArea.EndValue.UseValue)
                {
                    result = OperTypes.ThreeOper;
                }
                else
                {
                    result = OperTypes.TwoOper;
                }
            }
            else
            {
                if (Data.NumberArea.EndValue == null)
                {
                    result = OperTypes.TwoOper;
                }
                else
                {
                    result = OperTypes.ThreeOper;
                }
            }
            return result;
        }

        /// <summary>
        /// Mutates CheckData in place so it only refers to addresses the project accepts. Anything
        /// rejected is replaced by an empty DeviceAddress of type DeviceAddress. The output address
        /// is handled first. Then a missing NumberArea is created empty. Otherwise the operands are
        /// repaired according to isCheckOperType. Device operands must carry non-null ValueAddress
        /// and Device objects, since both are dereferenced without checks.
        /// </summary>
        public static void TransOperData(ProjectData project, NumberTranser CheckData)
        {
            if (CheckData.AddressInfo != null)
            {
                // An address is kept only when the project contains it and it passes the
                // address-only check. In that case just its DeviceCount is corrected through
                // DevCountInvalidChange.
                if (AddressFunc.isProjectDataContainAddress(project, CheckData.AddressInfo.Address))
                {
                    if (AddressFunc.CheckAddressDataOnlyAddress(project, CheckData.AddressInfo.Address))
                    {
                        CheckData.AddressInfo.DeviceCount = AddressFunc.DevCountInvalidChange(project, CheckData.AddressInfo.Address, CheckData.AddressInfo.DeviceCount);
                     }
                    else
                    {
                        // On rejection, the count is reset to 1 along with the address, so a stale
                        // count is not left against an empty device.
                        CheckData.AddressInfo.DeviceCount = 1;
                        CheckData.AddressInfo.Address.Device = new DeviceAddress();
                        CheckData.AddressInfo.Address.AddressType = AddressTargetType.DeviceAddress;
                    }
                }
                else
                {
                    CheckData.AddressInfo.DeviceCount = 1;
                    CheckData.AddressInfo.Address.Device = new DeviceAddress();
                    CheckData.AddressInfo.Address.AddressType = AddressTargetType.DeviceAddress;
                }
            }
            if (CheckData.NumberArea == null)
            {
                // A freshly created NumberArea has no operands to repair, so the switch runs only
                // for existing areas.
                CheckData.NumberArea = new NumberAreaValue();
            }
            else
            {
                // TwoOper repairs A and B; ThreeOper also repairs C. In the two-operand case an
                // unused C is left untouched even if it holds a bad address.
                switch (isCheckOperType(CheckData))
                {
                    case OperTypes.TwoOper:
                        if (CheckData.NumberArea.StartValue != null && CheckData.NumberArea.StartValue.ValueType == NumberValueType.Device)
                        {
                            // A tagged device address is always discarded here, whether or not the
                            // project knows the tag.
                            if (CheckData.NumberArea.StartValue.ValueAddress.Device.UseTag)
                            {
                                // For A in the two-operand case, the whole ValueAddress object is
                                // replaced rather than only its Device. Every other operand keeps
                                // its AddressData and gets a new Device.
                                CheckData.NumberArea.StartValue.ValueAddress = new AddressData();
                                CheckData.NumberArea.StartValue.ValueAddress.Device = new DeviceAddress();
                                CheckData.NumberArea.StartValue.ValueAddress.AddressType = AddressTargetType.DeviceAddress;
                            }
                            else
                            {
                                if (AddressFunc.isProjectDataContainAddress(project, CheckData.NumberArea.StartValue.ValueAddress))
                                {
                                    // The empty branch is the accept path: a known, valid address
                                    // is left as it is.
                                    if (AddressFunc.CheckAddressDataOnlyAddress(project, CheckData.NumberArea.StartValue.ValueAddress))
                                    { }
                                    else
                                    {
                                        CheckData.NumberArea.StartValue.ValueAddress.Device = new DeviceAddress();
                                        CheckData.NumberArea.StartValue.ValueAddress.AddressType = AddressTargetType.DeviceAddress;
                                    }
                                }
                                else
                                {
                                    CheckData.NumberArea.StartValue.ValueAddress.Device = new DeviceAddress();
                                    CheckData.NumberArea.StartValue.ValueAddress.AddressType = AddressTargetType.DeviceAddress;
                                }
                            }
                        }
                        // B is repaired with the same rule as A: tags are dropped, and unknown or
                        // failing addresses are reset.
                        if (CheckData.MiddleValue != null && CheckData.MiddleValue.ValueType == NumberValueType.Device)
                        {
                            if (CheckData.MiddleValue.ValueAddress.Device.UseTag)
                            {
                                CheckData.MiddleValue.ValueAddress.Device = new DeviceAddress();
                                CheckData.MiddleValue.ValueAddress.AddressType = AddressTargetType.DeviceAddress;
                            }
                            else
                            {
                                if (AddressFunc.isProjectDataContainAddress(project, CheckData.MiddleValue.ValueAddress))
                                {
                                    if (AddressFunc.CheckAddressDataOnlyAddress(project, CheckData.MiddleValue.ValueAddress))
                                    { }
                                    else
                                    {
                                        CheckData.MiddleValue.ValueAddress.Device = new DeviceAddress();
                                        CheckData.MiddleValue.ValueAddress.AddressType = AddressTargetType.DeviceAddress;
                                    }
                                }
                                else
                                {
                                    CheckData.MiddleValue.ValueAddress.Device = new DeviceAddress();
                                    CheckData.MiddleValue.ValueAddress.AddressType = AddressTargetType.DeviceAddress;
                                }
                            }
                        }
                        break;
                    case OperTypes.ThreeOper:
                        if (CheckData.NumberArea.StartValue != null && CheckData.NumberArea.StartValue.ValueType == NumberValueType.Device)
                        {
                            if (CheckData.NumberArea.StartValue.ValueAddress.Device.UseTag)
                            {
                                CheckData.NumberArea.StartValue.ValueAddress.Device = new DeviceAddress();
                                CheckData.NumberArea.StartValue.ValueAddress.AddressType = AddressTargetType.DeviceAddress;
                            }
                            else
                            {
                                if (AddressFunc.isProjectDataContainAddress(project, CheckData.NumberArea.StartValue.ValueAddress))
                                {
                                    if (AddressFunc.CheckAddressDataOnlyAddress(project, CheckData.NumberArea.StartValue.ValueAddress))
                                    { }
                                    else
                                    {
                                        CheckData.NumberArea.StartValue.ValueAddress.Device = new DeviceAddress();
                                        CheckData.NumberArea.StartValue.ValueAddress.AddressType = AddressTargetType.DeviceAddress;
                                    }
                                }
                                else
                                {
                                    CheckData.NumberArea.StartValue.ValueAddress.Device = new DeviceAddress();
                                    CheckData.NumberArea.StartValue.ValueAddress.AddressType = AddressTargetType.DeviceAddress;
                                }
                            }
                        }
                        if (CheckData.MiddleValue != null && CheckData.MiddleValue.ValueType == NumberValueType.Device)
                        {
                            if (CheckData.MiddleValue.ValueAddress.Device.UseTag)
                            {
                                CheckData.MiddleValue.ValueAddress.Device = new DeviceAddress();
                                CheckData.MiddleValue.ValueAddress.AddressType = AddressTargetType.DeviceAddress;
                            }
                            else
                            {
                                if (AddressFunc.isProjectDataContainAddress(project, CheckData.MiddleValue.ValueAddress))
                                {
                                    if (AddressFunc.CheckAddressDataOnlyAddress(project, CheckData.MiddleValue.ValueAddress))
                                    { }
                                    else
                                    {
                                        CheckData.MiddleValue.ValueAddress.Device = new DeviceAddress();
                                        CheckData.MiddleValue.ValueAddress.AddressType = AddressTargetType.DeviceAddress;
                                    }
                                }
                                else
                                {
                                    CheckData.MiddleValue.ValueAddress.Device = new DeviceAddress();
                                    CheckData.MiddleValue.ValueAddress.AddressType = AddressTargetType.DeviceAddress;
                                }
                            }
                        }
                        // C is only reached in the three-operand case, where it follows the same
                        // tag and project rules.
                        if (CheckData.NumberArea.EndValue != null && CheckData.NumberArea.EndValue.ValueType == NumberValueType.Device)
                        {
                            if (CheckData.NumberArea.EndValue.ValueAddress.Device.UseTag)
                            {
                                CheckData.NumberArea.EndValue.ValueAddress.Device = new DeviceAddress();
                                CheckData.NumberArea.EndValue.ValueAddress.AddressType = AddressTargetType.DeviceAddress;
                            }
                            else
                            {
                                if (AddressFunc.isProjectDataContainAddress(project, CheckData.NumberArea.EndValue.ValueAddress))
                                {
                                    if (AddressFunc.CheckAddressDataOnlyAddress(project, CheckData.NumberArea.EndValue.ValueAddress))
                                    { }
                                    else
                                    {
                                        CheckData.NumberArea.EndValue.ValueAddress.Device = new DeviceAddress();
                                        CheckData.NumberArea.EndValue.ValueAddress.AddressType = AddressTargetType.DeviceAddress;
                                    }
                                }
                                else
                                {
                                    CheckData.NumberArea.EndValue.ValueAddress.Device = new DeviceAddress();
                                    CheckData.NumberArea.EndValue.ValueAddress.AddressType = AddressTargetType.DeviceAddress;
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Only two distinct values exist. COMPARE, Middle_temp and 범위 equal TwoOper (0), while
        /// OUT_RANGE and 일반 equal ThreeOper (1). Because of these aliases, a switch or comparison
        /// cannot tell the names apart, and ToString on a value may yield any of the names that
        /// share it.
        /// </summary>
        public enum OperTypes
        {
            TwoOper = 0,
            ThreeOper = 1,
            COMPARE = TwoOper,
            Middle_temp = TwoOper,
            OUT_RANGE = ThreeOper,
            범위 = TwoOper,
            일반 = ThreeOper
        }

        /// <summary>
        /// Evaluates Value1 against Value2 with the given operator. For example, (3,
        /// Less_than_or_Equal_to, 3) gives true. Operators outside the six listed cases give false.
        /// Equality is exact on doubles, so 0.1 + 0.2 compared to 0.3 with Equal is false. A NaN
        /// operand makes every case false except IsNot.
        /// </summary>
        public static bool OperCheck(double Value1, OperationTerms Operator, double Value2)
        {
            bool result = false;
            switch (Operator)
            {
                case OperationTerms.Less_than: //<
                    result = (Value1 < Value2);
                    break;
                case OperationTerms.Less_than_or_Equal_to: //<=
                    result = (Value1 <= Value2);
                    break;
                case OperationTerms.Equal: //=
                    result = (Value1 == Value2);
                    break;
                case OperationTerms.IsNot: //!=
                    result = (Value1 != Value2);
                    break;
                case OperationTerms.Greater_than: //>
                    result = (Value1 > Value2);
                    break;
                case OperationTerms.Greater_than_or_Equal_to: //>=
                    result = (Value1 >= Value2);
                    break;
                default:
                    break;
            }
            return result;
        }
    }
	
	/// <summary>
	/// Holds a set of shape items together with the screen, project path and media records they
	/// use, so they can be serialized as one unit.
	/// </summary>
	[Serializable]
    public class ClipShapeExItems
    {
        public ScreenData ScData;
        public ProjectPathData PPath;
        /// <summary>
        /// The lists are initialized empty, so callers can add items without a null check.
        /// </summary>
        public List<ClipShapeExItem> items = new List<ClipShapeExItem>();
        public List<MediaInfo> MediaInfos = new List<MediaInfo>();
        public int ProjectHashCode = 0;
        /// <summary>
        /// The two hash code fields have different defaults, 0 and -1.
        /// </summary>
        public int ScreenDataHashCode = -1;
    }
    [System.Serializable]
    public class ClipShapeExItem
    {
        /// <summary>
        /// When isGroup is set, the item's list holds more than one graphics entry under this
        /// single key.
        /// </summary>
        public int Key;
        public bool isGroup = false;
        public List<GraphicsCommStruct> items = new List<GraphicsCommStruct>();
    }
    [Serializable]
    public class MediaInfo
    {
        /// <summary>
        /// Pairs a bitmap with its color record, so both travel together when the items are
        /// serialized.
        /// </summary>
        public BitmapData FileInfo;
        public LibiraryKeyInfo Colorinfo; // 이미지 컬러 정보.
    }
}
