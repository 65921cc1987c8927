/*
 * Maps protocol and drawing enum values to display text, and runs a send-then-parse exchange for
 * the first download handshake commands. The GetCommCodeDesc overloads are independent switches,
 * and each returns its starting text for any value it does not list. Each Do_ method serializes
 * its request with ToBytes and lets an optional EditByteFunction rewrite the outgoing bytes. It
 * then raises OnCommCommandEvent with a CommCommandEventArgs and reads the outcome flags and reply
 * packet that the handler leaves on that same args object. A successful reply is parsed into a new
 * response object with FromBytes, passed to DoDBWork and returned in a typed result; the
 * forced-send method stops after raising the event.
 */
using sydetro;
using sydetro.Base.Extension;
using sydetro.Type;
using static sydetro.Type.COMMDEFINE;
using System;

namespace LibrarySolution
{
    public static partial class COMMCODEINFO
    {
        /// <summary>
        /// Every listed hatch style yields empty text, so a caller cannot tell a listed value from
        /// an unlisted one; give a case real text to have it shown.
        /// </summary>
        static public string GetCommCodeDesc(HatchType code)
        {
            // The starting value is also the fallback. The switch has no default branch, so any
            // value not listed, including one cast from an out-of-range integer, returns it
            // unchanged.
            string desc = "";
            switch (code)
            {
                case HatchType.HORIZONTAL: desc = ""; break;
                case HatchType.VERTICAL: desc = ""; break;
                case HatchType.FORWARDDIAGONAL: desc = ""; break;
                case HatchType.BACKWARDDIAGONAL: desc = ""; break;
                case HatchType.LARGEGRID: desc = ""; break;
                case HatchType.DIAGONALCROSS: desc = ""; break;
                case HatchType.PERCENT05: desc = ""; break;
                case HatchType.PERCENT10: desc = ""; break;
                case HatchType.PERCENT20: desc = ""; break;
                case HatchType.PERCENT25: desc = ""; break;
                case HatchType.PERCENT30: desc = ""; break;
                case HatchType.PERCENT40: desc = ""; break;
                case HatchType.PERCENT50: desc = ""; break;
                case HatchType.PERCENT60: desc = ""; break;
                case HatchType.PERCENT70: desc = ""; break;
                case HatchType.PERCENT75: desc = ""; break;
                case HatchType.PERCENT80: desc = ""; break;
                case HatchType.PERCENT90: desc = ""; break;
                case HatchType.LIGHTDOWNWARDDIAGONAL: desc = ""; break;
                case HatchType.LIGHTUPWARDDIAGONAL: desc = ""; break;
            }
            return desc;
        }


        /// <summary>
        /// Same pattern for mask modes; all three listed cases keep the empty text.
        /// </summary>
        static public string GetCommCodeDesc(MaskMode code)
        {
            string desc = "";
            switch (code)
            {
                case MaskMode.None: desc = ""; break;
                case MaskMode.Xor: desc = ""; break;
                case MaskMode.And: desc = ""; break;
            }
            return desc;
        }


        /// <summary>
        /// Only Pattern, NormalImageFile, AnimationFile, DefaultLibrary and PartsLibrary carry
        /// text; the other five listed modes return the empty fallback.
        /// </summary>
        static public string GetCommCodeDesc(FillMode code)
        {
            string desc = "";
            switch (code)
            {
                case FillMode.None: desc = ""; break;
                case FillMode.SolidFill: desc = ""; break;
                case FillMode.Gradient: desc = ""; break;
                case FillMode.Pattern: desc = "정의된 패턴형식으로 그립니다."; break;
                case FillMode.NormalImageFile: desc = "파일 검색을 통한 이미지 추가 방법"; break;
                case FillMode.VectorImageFile: desc = ""; break;
                case FillMode.AnimationFile: desc = "이미지 형식의 애니메이션"; break;
                case FillMode.DefaultLibrary: desc = "이미지라이브러리에서 가져 옵니다."; break;
                case FillMode.PartsLibrary: desc = "사용자가 작화를 통하여 저장한 이미지 파일을 불러온다."; break;
                case FillMode.BaseShape: desc = ""; break;
            }
            return desc;
        }


        /// <summary>
        /// Returns a short localized label for each of the three speeds.
        /// </summary>
        static public string GetCommCodeDesc(AnimationSpeed code)
        {
            string desc = "";
            switch (code)
            {
                case AnimationSpeed.Fast: desc = "빠름"; break;
                case AnimationSpeed.Normal: desc = "보통"; break;
                case AnimationSpeed.Slow: desc = "느림"; break;
            }
            return desc;
        }


        /// <summary>
        /// Reports only the storage width, so several types share a label: type_short, type_ushort
        /// and type_halffloat all return "16 bit", and the text cannot be mapped back to one type.
        /// </summary>
        static public string GetCommCodeDesc(TranslateNumberType code)
        {
            string desc = "";
            switch (code)
            {
                // type_byte is the only 8-bit entry; a numeric type added to the enum returns
                // empty text until a case is added here.
                case TranslateNumberType.type_byte: desc = "8 bit"; break;
                case TranslateNumberType.type_short: desc = "16 bit"; break;
                case TranslateNumberType.type_ushort: desc = "16 bit"; break;
                case TranslateNumberType.type_halffloat: desc = "16 bit"; break;
                case TranslateNumberType.type_int: desc = "32 bit"; break;
                case TranslateNumberType.type_uint: desc = "32 bit"; break;
                case TranslateNumberType.type_float: desc = "32 bit"; break;
                case TranslateNumberType.type_long: desc = "64 bit"; break;
                case TranslateNumberType.type_ulong: desc = "64 bit"; break;
                case TranslateNumberType.type_double: desc = "64 bit"; break;
            }
            return desc;
        }


        /// <summary>
        /// Fixed has no text, so only Device and DefalutDevice produce a label; the member name
        /// must stay spelled as the enum declares it for this to compile.
        /// </summary>
        static public string GetCommCodeDesc(NumberValueType code)
        {
            string desc = "";
            switch (code)
            {
                case NumberValueType.Device: desc = "디바이스로 해석"; break;
                case NumberValueType.DefalutDevice: desc = "기준디바이스"; break;
                case NumberValueType.Fixed: desc = ""; break;
            }
            return desc;
        }


        /// <summary>
        /// Both directions map to empty text.
        /// </summary>
        static public string GetCommCodeDesc(ClockDirection code)
        {
            string desc = "";
            switch (code)
            {
                case ClockDirection.Clockwise: desc = ""; break;
                case ClockDirection.CounterClockwise: desc = ""; break;
            }
            return desc;
        }


        /// <summary>
        /// Each of the four layout modes returns a full-sentence explanation rather than a short
        /// label.
        /// </summary>
        static public string GetCommCodeDesc(ImageLayoutMode code)
        {
            string desc = "";
            switch (code)
            {
                case ImageLayoutMode.None: desc = "이미지를 늘려 출력 영역을 채우지 않습니다. 이미지가 출력 영역보다 큰 경우 출력 영역을 벗어난 부분은 표시되지 않습니다. 이미지가 출력 영역보다 작으면 출력 영역의 빈 영역이 표시됩니다."; break;
                case ImageLayoutMode.Fill: desc = "출력 영역에 맞게 이미지 배율을 조정합니다. 이미지의 높이와 너비의 배율이 동일하지 않은 경우 이미지는 세로 또는 가로로 늘어납니다."; break;
                case ImageLayoutMode.Uniform: desc = "출력 영역 안에 이미지가 완전히 들어오도록 이미지 배율을 조정합니다. 이미지의 높이와 너비의 비율이 출력 영역의 높이와 너비의 비율과 동일하지 않으면 이미지의 출력 영역에 여백이 남습니다. 가로 세로 비율은 유지됩니다."; break;
                case ImageLayoutMode.UniformToFill: desc = "이미지의 원래 가로 세로 비율을 유지하면서 출력 영역을 완전하게 채우도록 이미지를 조정합니다. 이미지의 가로 세로 비율을 유지하려면 이미지를 잘라야 할 수 있습니다. 잘린 부분은 표시되지 않습니다."; break;
            }
            return desc;
        }


        /// <summary>
        /// Both byte orders map to empty text.
        /// </summary>
        static public string GetCommCodeDesc(EndianType code)
        {
            string desc = "";
            switch (code)
            {
                case EndianType.LittleEndian: desc = ""; break;
                case EndianType.BigEndian: desc = ""; break;
            }
            return desc;
        }


        /// <summary>
        /// Each of the seven number formats gets a label; BCD is returned as the literal acronym.
        /// </summary>
        static public string GetCommCodeDesc(NumberTypes code)
        {
            string desc = "";
            switch (code)
            {
                case NumberTypes.SignDecimal: desc = "부호가 있는 십진"; break;
                case NumberTypes.UnSignDecimal: desc = "부호가 없는 십진"; break;
                case NumberTypes.Octal: desc = "8진수"; break;
                case NumberTypes.HexDecimal: desc = "16진수"; break;
                case NumberTypes.Binary: desc = "2진수"; break;
                case NumberTypes.BCD: desc = "BCD"; break;
                case NumberTypes.RealNumber: desc = "실수"; break;
            }
            return desc;
        }


        /// <summary>
        /// Each of the four translation kinds returns a label.
        /// </summary>
        static public string GetCommCodeDesc(TranslateType code)
        {
            string desc = "";
            switch (code)
            {
                case TranslateType.BitOn: desc = "비트ON"; break;
                case TranslateType.BitOff: desc = "OFF 비트"; break;
                case TranslateType.MultiBit: desc = "다중비트"; break;
                case TranslateType.Word: desc = "워드 조건"; break;
            }
            return desc;
        }


        /// <summary>
        /// Region is the only case with localized text; the three bit-based cases return English
        /// names with the casing shown, which differs between Onbit and OffBit.
        /// </summary>
        static public string GetCommCodeDesc(InterlockControlType code)
        {
            string desc = "";
            switch (code)
            {
                case InterlockControlType.OnBit: desc = "Onbit"; break;
                case InterlockControlType.OffBit: desc = "OffBit"; break;
                case InterlockControlType.Region: desc = "영역"; break;
                case InterlockControlType.MultiBit: desc = "MultiBit"; break;
            }
            return desc;
        }


        /// <summary>
        /// All six process types map to empty text.
        /// </summary>
        static public string GetCommCodeDesc(ActionProcessType code)
        {
            string desc = "";
            switch (code)
            {
                case ActionProcessType.Bit: desc = ""; break;
                case ActionProcessType.Word: desc = ""; break;
                case ActionProcessType.Multi: desc = ""; break;
                case ActionProcessType.Screen: desc = ""; break;
                case ActionProcessType.Special: desc = ""; break;
                case ActionProcessType.Nphase: desc = ""; break;
            }
            return desc;
        }


        /// <summary>
        /// Each of the three script term kinds returns a label, None included.
        /// </summary>
        static public string GetCommCodeDesc(ScriptTermsType code)
        {
            string desc = "";
            switch (code)
            {
                case ScriptTermsType.None: desc = "없음"; break;
                case ScriptTermsType.Staticscript: desc = "전역 스크립트 아이디"; break;
                case ScriptTermsType.Internalscript: desc = "자체 스크립트 Text"; break;
            }
            return desc;
        }


        /// <summary>
        /// Returns the comparison operator symbol for each term, so the result can sit between two
        /// operands in an expression string; for example, Less_than_or_Equal_to gives "&lt;=" and
        /// IsNot gives "!=".
        /// </summary>
        static public string GetCommCodeDesc(OperationTerms code)
        {
            string desc = "";
            switch (code)
            {
                case OperationTerms.Less_than: desc = "<"; break;
                case OperationTerms.Less_than_or_Equal_to: desc = "<="; break;
                case OperationTerms.Equal: desc = "=="; break;
                case OperationTerms.IsNot: desc = "!="; break;
                case OperationTerms.Greater_than: desc = ">"; break;
                case OperationTerms.Greater_than_or_Equal_to: desc = ">="; break;
            }
            return desc;
        }


        /// <summary>
        /// Each of the three marking directions returns a label.
        /// </summary>
        static public string GetCommCodeDesc(MarkingDirection code)
        {
            string desc = "";
            switch (code)
            {
                case MarkingDirection.BoarderIn: desc = "외곽선안으로"; break;
                case MarkingDirection.BoardMiddle: desc = "외각선 중간"; break;
                case MarkingDirection.BoarderOut: desc = "외곽선밖으로"; break;
            }
            return desc;
        }


        /// <summary>
        /// Eight marking shapes; ThreeQuerterCircle returns text with the single-character fraction
        /// symbol, while QuerterCircle spells its fraction with a slash.
        /// </summary>
        static public string GetCommCodeDesc(MarkingShape code)
        {
            string desc = "";
            switch (code)
            {
                case MarkingShape.UpRectangle: desc = "사각위쪽"; break;
                case MarkingShape.DownRectangle: desc = "사각아래쪽"; break;
                case MarkingShape.LeftRectangle: desc = "사각좌측"; break;
                case MarkingShape.RightRectangle: desc = "사각우측"; break;
                case MarkingShape.Circle: desc = "원"; break;
                case MarkingShape.HalfCircle: desc = "반원"; break;
                case MarkingShape.ThreeQuerterCircle: desc = "¾ 원"; break;
                case MarkingShape.QuerterCircle: desc = "1/4 원"; break;
            }
            return desc;
        }


        /// <summary>
        /// Returns the enum name itself as text for each of the four byte orders; for example, CDAB
        /// gives "CDAB".
        /// </summary>
        static public string GetCommCodeDesc(ByteSwapType code)
        {
            string desc = "";
            switch (code)
            {
                case ByteSwapType.ABCD: desc = "ABCD"; break;
                case ByteSwapType.CDAB: desc = "CDAB"; break;
                case ByteSwapType.BADC: desc = "BADC"; break;
                case ByteSwapType.DCBA: desc = "DCBA"; break;
            }
            return desc;
        }


        /// <summary>
        /// Returns a spaced English form of each condition name; for example, WordValue gives "Word
        /// Value".
        /// </summary>
        static public string GetCommCodeDesc(ScriptConditionType code)
        {
            string desc = "";
            switch (code)
            {
                case ScriptConditionType.None: desc = "None"; break;
                case ScriptConditionType.Bit: desc = "Bit"; break;
                case ScriptConditionType.WordValue: desc = "Word Value"; break;
                case ScriptConditionType.WordChanged: desc = "Word Changed"; break;
                case ScriptConditionType.Schedule: desc = "Schedule"; break;
            }
            return desc;
        }


        /// <summary>
        /// Returns each trigger name unchanged as text.
        /// </summary>
        static public string GetCommCodeDesc(BitTriggerType code)
        {
            string desc = "";
            switch (code)
            {
                case BitTriggerType.Up: desc = "Up"; break;
                case BitTriggerType.Down: desc = "Down"; break;
                case BitTriggerType.On: desc = "On"; break;
                case BitTriggerType.Off: desc = "Off"; break;
                case BitTriggerType.Reverse: desc = "Reverse"; break;
            }
            return desc;
        }


        /// <summary>
        /// Returns the schedule layout with slashes between fields; for example, WHM gives "W/H/M".
        /// </summary>
        static public string GetCommCodeDesc(ScriptScheduleType code)
        {
            string desc = "";
            switch (code)
            {
                case ScriptScheduleType.YMDHMS: desc = "Y/M/D/H/M/S"; break;
                case ScriptScheduleType.WHM: desc = "W/H/M"; break;
            }
            return desc;
        }


        /// <summary>
        /// Returns AND or OR as written.
        /// </summary>
        static public string GetCommCodeDesc(ScriptConditionLogicType code)
        {
            string desc = "";
            switch (code)
            {
                case ScriptConditionLogicType.AND: desc = "AND"; break;
                case ScriptConditionLogicType.OR: desc = "OR"; break;
            }
            return desc;
        }


        /// <summary>
        /// Returns true for each of the 22 listed HwCommCode values and false for any other value,
        /// because isError starts false and the switch has no default.
        /// </summary>
        static public bool isErrorPacket(HwCommCode code)
        {
            bool isError = false;
            switch (code)
            {
                case HwCommCode.SW_DownloadStart: isError = true; break;
                case HwCommCode.HW_DownloadStartResponse: isError = true; break;
                case HwCommCode.Sw_FileSendStart: isError = true; break;
                case HwCommCode.Hw_RequestPassword: isError = true; break;
                case HwCommCode.Sw_SendPassword: isError = true; break;
                case HwCommCode.Hw_PasswordValid: isError = true; break;
                case HwCommCode.Sw_ReadyToSend: isError = true; break;
                case HwCommCode.Hw_ReadyToReceive: isError = true; break;
                case HwCommCode.SW_SendFilePacket: isError = true; break;
                case HwCommCode.HW_SendFileAck: isError = true; break;
                case HwCommCode.SW_OneFileSendComplete: isError = true; break;
                case HwCommCode.Hw_OneFileReceiveComplete: isError = true; break;
                case HwCommCode.Sw_FileSendComplte: isError = true; break;
                case HwCommCode.Hw_FileReceiveComplte: isError = true; break;
                case HwCommCode.Hw_ReadyToReceive_Ack: isError = true; break;
                case HwCommCode.Sw_UploadStart: isError = true; break;
                case HwCommCode.HW_UploadStartResponse: isError = true; break;
                case HwCommCode.Sw_RequestFile: isError = true; break;
                case HwCommCode.Sw_ReadDeviceInfo: isError = true; break;
                case HwCommCode.HW_ReadDeviceInfoResponse: isError = true; break;
                case HwCommCode.Sw_WriteDeviceInfo: isError = true; break;
                case HwCommCode.HW_WriteDeviceInfoResponse: isError = true; break;
            }
            return isError;
        }

        /// <summary>
        /// Sends the download-start request and parses the reply into a
        /// Comm_HW_DownloadStartResponse. Every early exit returns result with ErrorMessage set and
        /// without setting isSuccess to true, so callers should check isSuccess before reading
        /// Result.
        /// </summary>
        static public LibrarySolution.Result_SW_DownloadStart Do_SW_DownloadStart(Comm_SW_DownloadStart data, Func<bool, byte[], byte[]> EditByteFunction = null, object m_MoreData = null)
        {
            LibrarySolution.Result_SW_DownloadStart result = new Result_SW_DownloadStart();
            // Serializes the request in Real mode, with 0 as the second argument; a non-empty
            // ErrorData list stops the call before anything is raised or sent.
            ToByteResultALL resultB = data.ToBytes(CommWorkMode.Real, 0);
            if (resultB.ErrorData.Count > 0)
            {
                // Builds one line per error in the form "index. Field(DisplayText) = message",
                // numbered from 1; two errors give lines starting "1. " and "2. ".
                var sw = new System.IO.StringWriter();
                for (int zSub = 0; zSub < resultB.ErrorData.Count; zSub++)
                {
                    var resultdata = resultB.ErrorData[zSub];
                    sw.WriteLine((zSub + 1) + ". " + resultdata.PropertyData.Field + "(" + resultdata.PropertyData.DisplayText + ") = " + resultdata.ErrorMessage);
                }
                result.ErrorMessage = sw.ToTrim();
                return result;
            }
            byte[] resultBytes = resultB.Result;
            // The hook is called with true for the outgoing bytes; a null return keeps the
            // serialized bytes, and any other array replaces them.
            if (EditByteFunction != null)
            {
                byte[] resultBytesEditByteFunction = EditByteFunction(true, resultBytes);
                if (resultBytesEditByteFunction != null) resultBytes = resultBytesEditByteFunction;
            }
            // The response object is created before the event is raised and is handed to the args,
            // so the handler and the later FromBytes call work on the same instance.
            result.Result = new Comm_HW_DownloadStartResponse();
            // Passes 100 and the one-element list {101}. The reply check below compares the
            // response code against that same 101, and 100 is passed again to DoDBWork. data is
            // passed twice, as the second and the last argument.
            CommCommandEventArgs res = new CommCommandEventArgs("SmartDesigner", data, HwCommType.e_Request, 100, resultBytes, new ushort[] { 101 }, result.Result, m_MoreData, data);
            // The handler reports back through fields of res that are read after this call:
            // isSimulation, isSuccess, ErrorMessage, SendPacket and ResponsedPacket.
            OnCommCommandEvent(res);
            // Simulation is checked first and counts as success without parsing, so result.Result
            // stays an unfilled object and SendPacket and ResponsedPacket are not copied.
            if (res.isSimulation)
            {
                result.isSuccess = true;
                return result;
            }
            // Reached only when not simulating; the handler's own message is passed through
            // unchanged.
            if (res.isSuccess == false)
            {
                result.ErrorMessage = res.ErrorMessage;
                return result;
            }
            byte[] resB = null;
            // If the data block or its byte array is absent, resB stays null and is still passed
            // through the hook and into FromBytes.
            if (res.ResponsedPacket.Data != null && res.ResponsedPacket.Data.Byte != null)
            {
                // A reply with code 101 whose payload is the single byte 1 is reported as
                // "ProtocolError" before parsing, and its packets are not copied to result. A
                // single byte 0, or any longer payload, goes on to parsing. This check appears
                // only in this method.
                if (res.ResponsedPacket.Code == 101 && res.ResponsedPacket.Data.Byte.Length == 1 && res.ResponsedPacket.Data.Byte[0] == 1)
                {
                    result.ErrorMessage = "ProtocolError";
                    return result;
                }
                resB = res.ResponsedPacket.Data.Byte;
            }
            // Packets are copied as soon as a reply is in hand, so a caller can inspect the raw
            // exchange even when parsing fails below.
            result.SendPacket = res.SendPacket;
            result.ResponsedPacket = res.ResponsedPacket;
            // The hook is called a second time, with false, for the incoming bytes; it may receive
            // null, and a null return keeps resB.
            if (EditByteFunction != null)
            {
                byte[] resBEditByteFunction = EditByteFunction(false, resB);
                if (resBEditByteFunction != null) resB = resBEditByteFunction;
            }
            // Parses in Receive mode into the object created before the event, filling the same
            // instance that result.Result already points to.
            FromByteResultALL resultB1 = result.Result.FromBytes(CommWorkMode.Receive, resB);
            // A parse failure prefers the per-field ErrorData lines, in the same numbered format
            // as the send-side errors. It falls back to the single ErrorMessage when that list is
            // empty.
            if (resultB1.isSuccess == false)
            {
                if (resultB1.ErrorData.Count > 0)
                {
                    var sw = new System.IO.StringWriter();
                    for (int zSub = 0; zSub < resultB1.ErrorData.Count; zSub++)
                    {
                        var resultdata = resultB1.ErrorData[zSub];
                        sw.WriteLine((zSub + 1) + ". " + resultdata.PropertyData.Field + "(" + resultdata.PropertyData.DisplayText + ") = " + resultdata.ErrorMessage);
                    }
                    result.ErrorMessage = sw.ToTrim();
                }
                else
                {
                    result.ErrorMessage = resultB1.ErrorMessage;
                }
                return result;
            }
            // DoDBWork runs only after a successful parse, with the same e_Request type and code
            // 100 used for the send; the last argument is 0.
            DoDBWork(result.Result, HwCommType.e_Request, 100, 0);
            result.isSuccess = true;
            return result;
        }

        /// <summary>
        /// Follows the same serialize, hook, event and parse sequence as Do_SW_DownloadStart, using
        /// 102 with {103} and parsing into Comm_Hw_RequestPassword. It has no single-byte
        /// protocol-error check, so every non-simulated successful reply goes on to FromBytes.
        /// </summary>
        static public LibrarySolution.Result_Sw_FileSendStart Do_Sw_FileSendStart(Comm_Sw_FileSendStart data, Func<bool, byte[], byte[]> EditByteFunction = null, object m_MoreData = null)
        {
            LibrarySolution.Result_Sw_FileSendStart result = new Result_Sw_FileSendStart();
            ToByteResultALL resultB = data.ToBytes(CommWorkMode.Real, 0);
            if (resultB.ErrorData.Count > 0)
            {
                var sw = new System.IO.StringWriter();
                for (int zSub = 0; zSub < resultB.ErrorData.Count; zSub++)
                {
                    var resultdata = resultB.ErrorData[zSub];
                    sw.WriteLine((zSub + 1) + ". " + resultdata.PropertyData.Field + "(" + resultdata.PropertyData.DisplayText + ") = " + resultdata.ErrorMessage);
                }
                result.ErrorMessage = sw.ToTrim();
                return result;
            }
            byte[] resultBytes = resultB.Result;
            if (EditByteFunction != null)
            {
                byte[] resultBytesEditByteFunction = EditByteFunction(true, resultBytes);
                if (resultBytesEditByteFunction != null) resultBytes = resultBytesEditByteFunction;
            }
            result.Result = new Comm_Hw_RequestPassword();
            CommCommandEventArgs res = new CommCommandEventArgs("SmartDesigner", data, HwCommType.e_Request, 102, resultBytes, new ushort[] { 103 }, result.Result, m_MoreData, data);
            OnCommCommandEvent(res);
            if (res.isSimulation)
            {
                result.isSuccess = true;
                return result;
            }
            if (res.isSuccess == false)
            {
                result.ErrorMessage = res.ErrorMessage;
                return result;
            }
            byte[] resB = null;
            // Without the ProtocolError branch, the reply bytes are taken whenever the data block
            // and its byte array are both present.
            if (res.ResponsedPacket.Data != null && res.ResponsedPacket.Data.Byte != null) resB = res.ResponsedPacket.Data.Byte;
            result.SendPacket = res.SendPacket;
            result.ResponsedPacket = res.ResponsedPacket;
            if (EditByteFunction != null)
            {
                byte[] resBEditByteFunction = EditByteFunction(false, resB);
                if (resBEditByteFunction != null) resB = resBEditByteFunction;
            }
            // A reply payload of the single byte 1 reaches FromBytes here, unlike in
            // Do_SW_DownloadStart, so the Comm_Hw_RequestPassword parser alone decides whether
            // such a reply is accepted.
            FromByteResultALL resultB1 = result.Result.FromBytes(CommWorkMode.Receive, resB);
            if (resultB1.isSuccess == false)
            {
                if (resultB1.ErrorData.Count > 0)
                {
                    var sw = new System.IO.StringWriter();
                    for (int zSub = 0; zSub < resultB1.ErrorData.Count; zSub++)
                    {
                        var resultdata = resultB1.ErrorData[zSub];
                        sw.WriteLine((zSub + 1) + ". " + resultdata.PropertyData.Field + "(" + resultdata.PropertyData.DisplayText + ") = " + resultdata.ErrorMessage);
                    }
                    result.ErrorMessage = sw.ToTrim();
                }
                else
                {
                    result.ErrorMessage = resultB1.ErrorMessage;
                }
                return result;
            }
            // DoDBWork receives 102, the same code used on the request.
            DoDBWork(result.Result, HwCommType.e_Request, 102, 0);
            result.isSuccess = true;
            return result;
        }

        /// <summary>
        /// Same sequence for the password step, using 104 with {105} and parsing into
        /// Comm_PasswordValid. isSuccess only means the exchange and the parse succeeded; the
        /// method does not inspect the parsed content, so the outcome of the password check must be
        /// read from result.Result.
        /// </summary>
        static public LibrarySolution.Result_Sw_SendPassword Do_Sw_SendPassword(Comm_SendPassword data, Func<bool, byte[], byte[]> EditByteFunction = null, object m_MoreData = null)
        {
            LibrarySolution.Result_Sw_SendPassword result = new Result_Sw_SendPassword();
            ToByteResultALL resultB = data.ToBytes(CommWorkMode.Real, 0);
            if (resultB.ErrorData.Count > 0)
            {
                var sw = new System.IO.StringWriter();
                for (int zSub = 0; zSub < resultB.ErrorData.Count; zSub++)
                {
                    var resultdata = resultB.ErrorData[zSub];
                    sw.WriteLine((zSub + 1) + ". " + resultdata.PropertyData.Field + "(" + resultdata.PropertyData.DisplayText + ") = " + resultdata.ErrorMessage);
                }
                result.ErrorMessage = sw.ToTrim();
                return result;
            }
            byte[] resultBytes = resultB.Result;
            if (EditByteFunction != null)
            {
                byte[] resultBytesEditByteFunction = EditByteFunction(true, resultBytes);
                if (resultBytesEditByteFunction != null) resultBytes = resultBytesEditByteFunction;
            }
            result.Result = new Comm_PasswordValid();
            // The request code here is 104 and the only expected response code is 105; DoDBWork
            // below receives 104 as well.
            CommCommandEventArgs res = new CommCommandEventArgs("SmartDesigner", data, HwCommType.e_Request, 104, resultBytes, new ushort[] { 105 }, result.Result, m_MoreData, data);
            OnCommCommandEvent(res);
            if (res.isSimulation)
            {
                result.isSuccess = true;
                return result;
            }
            if (res.isSuccess == false)
            {
                result.ErrorMessage = res.ErrorMessage;
                return result;
            }
            byte[] resB = null;
            if (res.ResponsedPacket.Data != null && res.ResponsedPacket.Data.Byte != null) resB = res.ResponsedPacket.Data.Byte;
            result.SendPacket = res.SendPacket;
            result.ResponsedPacket = res.ResponsedPacket;
            if (EditByteFunction != null)
            {
                byte[] resBEditByteFunction = EditByteFunction(false, resB);
                if (resBEditByteFunction != null) resB = resBEditByteFunction;
            }
            FromByteResultALL resultB1 = result.Result.FromBytes(CommWorkMode.Receive, resB);
            if (resultB1.isSuccess == false)
            {
                if (resultB1.ErrorData.Count > 0)
                {
                    var sw = new System.IO.StringWriter();
                    for (int zSub = 0; zSub < resultB1.ErrorData.Count; zSub++)
                    {
                        var resultdata = resultB1.ErrorData[zSub];
                        sw.WriteLine((zSub + 1) + ". " + resultdata.PropertyData.Field + "(" + resultdata.PropertyData.DisplayText + ") = " + resultdata.ErrorMessage);
                    }
                    result.ErrorMessage = sw.ToTrim();
                }
                else
                {
                    result.ErrorMessage = resultB1.ErrorMessage;
                }
                return result;
            }
            // Database work happens only after a reply was received and parsed, never in
            // simulation or on any error path.
            DoDBWork(result.Result, HwCommType.e_Request, 104, 0);
            result.isSuccess = true;
            return result;
        }

        /// <summary>
        /// Same sequence for the ready-to-send step, using 106 with {107} and parsing into
        /// Comm_Hw_ReadyToReceive.
        /// </summary>
        static public LibrarySolution.Result_Sw_ReadyToSend Do_Sw_ReadyToSend(Comm_ReadyToSend data, Func<bool, byte[], byte[]> EditByteFunction = null, object m_MoreData = null)
        {
            LibrarySolution.Result_Sw_ReadyToSend result = new Result_Sw_ReadyToSend();
            ToByteResultALL resultB = data.ToBytes(CommWorkMode.Real, 0);
            if (resultB.ErrorData.Count > 0)
            {
                var sw = new System.IO.StringWriter();
                for (int zSub = 0; zSub < resultB.ErrorData.Count; zSub++)
                {
                    var resultdata = resultB.ErrorData[zSub];
                    sw.WriteLine((zSub + 1) + ". " + resultdata.PropertyData.Field + "(" + resultdata.PropertyData.DisplayText + ") = " + resultdata.ErrorMessage);
                }
                result.ErrorMessage = sw.ToTrim();
                return result;
            }
            byte[] resultBytes = resultB.Result;
            if (EditByteFunction != null)
            {
                byte[] resultBytesEditByteFunction = EditByteFunction(true, resultBytes);
                if (resultBytesEditByteFunction != null) resultBytes = resultBytesEditByteFunction;
            }
            // Comm_Hw_ReadyToReceive is also the input type of Do_Hw_ReadyToReceive_ForcedSend
            // below, which sends with code 107, the value expected here as the response.
            result.Result = new Comm_Hw_ReadyToReceive();
            CommCommandEventArgs res = new CommCommandEventArgs("SmartDesigner", data, HwCommType.e_Request, 106, resultBytes, new ushort[] { 107 }, result.Result, m_MoreData, data);
            OnCommCommandEvent(res);
            if (res.isSimulation)
            {
                result.isSuccess = true;
                return result;
            }
            if (res.isSuccess == false)
            {
                result.ErrorMessage = res.ErrorMessage;
                return result;
            }
            byte[] resB = null;
            if (res.ResponsedPacket.Data != null && res.ResponsedPacket.Data.Byte != null) resB = res.ResponsedPacket.Data.Byte;
            result.SendPacket = res.SendPacket;
            result.ResponsedPacket = res.ResponsedPacket;
            if (EditByteFunction != null)
            {
                byte[] resBEditByteFunction = EditByteFunction(false, resB);
                if (resBEditByteFunction != null) resB = resBEditByteFunction;
            }
            FromByteResultALL resultB1 = result.Result.FromBytes(CommWorkMode.Receive, resB);
            if (resultB1.isSuccess == false)
            {
                if (resultB1.ErrorData.Count > 0)
                {
                    var sw = new System.IO.StringWriter();
                    for (int zSub = 0; zSub < resultB1.ErrorData.Count; zSub++)
                    {
                        var resultdata = resultB1.ErrorData[zSub];
                        sw.WriteLine((zSub + 1) + ". " + resultdata.PropertyData.Field + "(" + resultdata.PropertyData.DisplayText + ") = " + resultdata.ErrorMessage);
                    }
                    result.ErrorMessage = sw.ToTrim();
                }
                else
                {
                    result.ErrorMessage = resultB1.ErrorMessage;
                }
                return result;
            }
            DoDBWork(result.Result, HwCommType.e_Request, 106, 0);
            result.isSuccess = true;
            return result;
        }

        /// <summary>
        /// Sends a Comm_Hw_ReadyToReceive with code 107 without waiting for or parsing a reply. The
        /// expected-response list and the response object are both null, so the result carries only
        /// the outgoing bytes and the handler's success flag.
        /// </summary>
        static public HwSendCommResult Do_Hw_ReadyToReceive_ForcedSend(Comm_Hw_ReadyToReceive data, Func<bool, byte[], byte[]> EditByteFunction = null, object m_MoreData = null)
        {
            HwSendCommResult result = new HwSendCommResult();
            // Serialization errors return before SendByte is assigned, so on that path SendByte
            // holds whatever HwSendCommResult starts with.
            ToByteResultALL resultB = data.ToBytes(CommWorkMode.Real, 0);
            if (resultB.ErrorData.Count > 0)
            {
                var sw = new System.IO.StringWriter();
                for (int zSub = 0; zSub < resultB.ErrorData.Count; zSub++)
                {
                    var resultdata = resultB.ErrorData[zSub];
                    sw.WriteLine((zSub + 1) + ". " + resultdata.PropertyData.Field + "(" + resultdata.PropertyData.DisplayText + ") = " + resultdata.ErrorMessage);
                }
                result.ErrorMessage = sw.ToTrim();
                return result;
            }
            byte[] resultBytes = resultB.Result;
            if (EditByteFunction != null)
            {
                byte[] resultBytesEditByteFunction = EditByteFunction(true, resultBytes);
                if (resultBytesEditByteFunction != null) resultBytes = resultBytesEditByteFunction;
            }
            // SendByte is set before the event is raised, so it holds the bytes after the outgoing
            // hook even when the handler then reports failure.
            result.SendByte = resultBytes;
            // With no response list or response object there is no reply to match, and the hook is
            // never called with false in this method.
            CommCommandEventArgs res = new CommCommandEventArgs("SmartDesigner", data, HwCommType.e_Request, 107, resultBytes, null, null, m_MoreData, data);
            OnCommCommandEvent(res);
            // Simulation and real success both end with isSuccess true; only a handler failure
            // sets ErrorMessage.
            if (res.isSimulation)
            {
                result.isSuccess = true;
                return result;
            }
            if (res.isSuccess == false)
            {
                result.ErrorMessage = res.ErrorMessage;
                return result;
            }
            // No DoDBWork call follows, unlike the request methods above, so a forced send leaves
            // no database record through this path.
            result.isSuccess = true;
            return result;
        }
    }
}
