/*
 * Maps enum values to display text through static GetCommCodeDesc overloads on the partial
 * COMMCODEINFO class, with one overload for each enum type used here, picked by the compiler from
 * the argument's static type. Each overload starts from an empty string, overwrites it inside a
 * switch over the enum's members, and returns it. A value that matches no case, such as an integer
 * cast to the enum that names no member, comes back as the empty string rather than throwing. The
 * overloads share no state and need no call order, so every call is an independent lookup. Where
 * text is present it is mostly Korean, and a few entries are short English labels such as "1Byte"
 * or "BCD".
 */
namespace LibrarySolution
{
    public static partial class COMMCODEINFO
    {
        /// <summary>
        /// Overload resolution picks this method only when the argument's static type is
        /// LinkConditions. A value typed as System.Enum or object binds to none of these overloads.
        /// The constant literal 0 converts implicitly to every enum type, so GetCommCodeDesc(0) is
        /// ambiguous among the overloads and does not compile.
        /// </summary>
        public static string GetCommCodeDesc(LinkConditions code)
        {
            // The switch has no default branch, so this initial assignment is what makes retStr
            // definitely assigned at the return; without it the method would not compile. Every
            // overload below opens the same way.
            string retStr = "";

                switch (code)
                {
                    case LinkConditions.Bit:
                        retStr = "";
                        break;
                    case LinkConditions.Cycling:
                        retStr = "";
                        break;   
                
                }
 
            return retStr;
        }
        /// <summary>
        /// LinkRunningTypes spells ON and OFF in capitals, while BitCondition further down uses On
        /// and Off. They are separate enum types, so each call lands in its own overload whatever
        /// the spelling.
        /// </summary>
        public static string GetCommCodeDesc(LinkRunningTypes code)
        {
            string retStr = "";

                switch (code)
                {
                    case LinkRunningTypes.ON:
                        retStr = "";
                        break;
                    case LinkRunningTypes.OFF:
                        retStr = "";
                        break;
                    case LinkRunningTypes.Reverse:
                        retStr = "";
                        break;
               
                }
 
            return retStr;
        }
        /// <summary>
        /// LinkCommTypes has Read and Write as its two cases. A cast from another enum keeps only
        /// the underlying number and then matches whichever case here shares that number, if one
        /// does.
        /// </summary>
        public static string GetCommCodeDesc(LinkCommTypes code)
        {
            string retStr = "";

                switch (code)
                {
                    case LinkCommTypes.Read:
                        retStr = "";
                        break;
                    case LinkCommTypes.Write:
                        retStr = "";
                        break;   
                
                }
 
            return retStr;
        }

        /// <summary>
        /// AlarmDataType.Bit and LinkConditions.Bit share a member name but are distinct types, so
        /// each call reaches its own overload. Converting between them takes an explicit cast,
        /// which carries the numeric value across rather than the name.
        /// </summary>
        public static string GetCommCodeDesc(AlarmDataType code)
        {
            string retStr = "";

            switch (code)
            {
                case AlarmDataType.Bit:
                    retStr = "";
                    break;
                case AlarmDataType.Word:
                    retStr = "";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// Each ByteDataType text gives signedness, value range and width in bytes, and the range
        /// follows from the width. For example, the 2-byte TShort covers -2^15 = -32768 to 2^15 - 1
        /// = 32767, and the 2-byte TUShort covers 0 to 2^16 - 1 = 65535.
        /// </summary>
        public static string GetCommCodeDesc(ByteDataType code)
        {
            string retStr = "";

            switch (code)
            {
                // None maps to the Korean word for unknown. It is the one ByteDataType member here
                // whose result is text, not a range, and it is non-empty, unlike an unmatched
                // value.
                case ByteDataType.None:
                    retStr = "알수없음";
                    break;
                
                // One byte is 8 bits, so the signed range is -2^7 = -128 to 2^7 - 1 = 127. The
                // unsigned TUbyte case below covers 0 to 2^8 - 1 = 255.
                case ByteDataType.Tbyte:
                    retStr = "부호 있는 정수 (-128 ~ 127) / 1byte";
                    break;
                
                case ByteDataType.TUbyte:
                    retStr = "부호 없는 정수 (0 ~ 255) / 1byte";
                    break;
               
                case ByteDataType.TShort:
                    retStr = "부호 있는 정수 (-32768 ~ 32767) / 2byte";
                    break;
               
                case ByteDataType.TUShort:
                    retStr = "부호 없는 정수 (0 ~ 65535) / 2byte";
                    break;
                
                // Four bytes give 32 bits: the signed range is -2^31 = -2,147,483,648 to 2^31 - 1
                // = 2,147,483,647. From the 4-byte entries on, the numbers carry thousands
                // separators, while the 1- and 2-byte entries have none.
                case ByteDataType.Tint:
                    retStr = "부호 있는 정수 (-2,147,483,648 ~ 2,147,483,647) / 4byte";
                    break;
              
                // Unsigned 32-bit maximum: 2^32 - 1 = 4,294,967,295.
                case ByteDataType.Tuint:
                    retStr = "부호 없는 정수 (0 ~ 4,294,967,295) / 4byte";
                    break;
            
                // Eight bytes give 64 bits, so the signed range runs from -2^63 to 2^63 - 1, the
                // two numbers shown.
                case ByteDataType.TLong:
                    retStr = "부호 있는 정수 (-9,223,372,036,854,775,808 ~ 9,223,372,036,854,775,807) / 8byte";
                    break;
            
                // The unsigned 64-bit maximum is 2^64 - 1 = 18,446,744,073,709,551,615, the
                // largest value in this table.
                case ByteDataType.TUlong:
                    retStr = "부호 없는 정수 (0 ~ 18,446,744,073,709,551,615)  / 8byte";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// SchedulerRunType has five cases: three bit actions (BitON, Bitoff, Bitreverse), then
        /// Word and Script. Member casing is kept exactly as the enum declares it, because case
        /// labels must match member names exactly.
        /// </summary>
        public static string GetCommCodeDesc(SchedulerRunType code)
        {
            string retStr = "";

            switch (code)
            {
                case SchedulerRunType.BitON:
                    retStr = "";
                    break;
                case SchedulerRunType.Bitoff:
                    retStr = "";
                    break;
                case SchedulerRunType.Bitreverse:
                    retStr = "";
                    break;
                case SchedulerRunType.Word:
                    retStr = "";
                    break;
                case SchedulerRunType.Script:
                    retStr = "";
                    break;


            }

            return retStr;
        }
        /// <summary>
        /// AlarmDeviceType lists BIT16, BIT32 and BIT64 as its cases. The switch matches on the
        /// numeric member values, so their order here does not affect the result.
        /// </summary>
        public static string GetCommCodeDesc(AlarmDeviceType code)
        {
            string retStr = "";

            switch (code)
            {
                case AlarmDeviceType.BIT16:
                    retStr = "";
                    break;
                case AlarmDeviceType.BIT32:
                    retStr = "";
                    break;
                case AlarmDeviceType.BIT64:
                    retStr = "";
                    break;
            }

            return retStr;
        }
        /// <summary>
        /// MarchineColorType is spelled as the enum declares it. Its Mono member is distinct from
        /// ImageColor.MONO further down; the two are different types with their own overloads.
        /// </summary>
        public static string GetCommCodeDesc(MarchineColorType code)
        {
            string retStr = "";

            switch (code)
            {
                case MarchineColorType.Mono:
                    retStr = "";
                    break;
                case MarchineColorType.TrueColor:
                    retStr = "";
                    break;
            }

            return retStr;
        }
        /// <summary>
        /// AuthUser has three cases, Beginners, Intermediate and Advanced. Each returns its
        /// assigned string and nothing else; no level is compared to another here.
        /// </summary>
        public static string GetCommCodeDesc(AuthUser code)
        {
            string retStr = "";

            switch (code)
            {
                case AuthUser.Beginners:
                    retStr = "";
                    break;
                case AuthUser.Intermediate:
                    retStr = "";
                    break;
                case AuthUser.Advanced:
                    retStr = "";
                    break;
            }

            return retStr;
        }
        /// <summary>
        /// MailServerTypes has two cases, IP and SMTP. This lookup only names them and does not
        /// check any address or server setting.
        /// </summary>
        public static string GetCommCodeDesc(MailServerTypes code)
        {
            string retStr = "";

            switch (code)
            {
                case MailServerTypes.IP:
                    retStr = "";
                    break;
                case MailServerTypes.SMTP:
                    retStr = "";
                    break;
               
            }

            return retStr;
        }
        
        /// <summary>
        /// BitCondition uses On and Off in mixed case. A LinkRunningTypes value is a different type
        /// and cannot be passed here without a cast.
        /// </summary>
        public static string GetCommCodeDesc(BitCondition code)
        {
            string retStr = "";

            switch (code)
            {
                case BitCondition.On:
                    retStr = "";
                    break;
                case BitCondition.Off:
                    retStr = "";
                    break;
               
            }

            return retStr;
        }

        /// <summary>
        /// The two AnimationControl texts are Korean for control by address and control by time,
        /// and they match the member names.
        /// </summary>
        public static string GetCommCodeDesc(AnimationControl code)
        {
            string retStr = "";

            switch (code)
            {
                case AnimationControl.ControlByAddress:
                    retStr = "주소에 의한 제어";
                    break;
                case AnimationControl.ControlByTime:
                    retStr = "시간에 의한 제어";
                    break;
            }

            return retStr;
        }
        

        /// <summary>
        /// TimeJumpType.Dependence returns Korean for setting by dependency, and TimeBase returns
        /// Korean for setting with time as the reference.
        /// </summary>
        public static string GetCommCodeDesc(TimeJumpType code)
        {
            string retStr = "";

            switch (code)
            {
                case TimeJumpType.Dependence:
                    retStr = "종속성으로 설정";
                    break;
                case TimeJumpType.TimeBase:
                    retStr = "시간으로 기준 설정";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// GraphicRealTrendLineType has two cases, Line and DotLine. The result is text only; no
        /// line style is drawn or applied here.
        /// </summary>
        public static string GetCommCodeDesc(GraphicRealTrendLineType code)
        {
            string retStr = "";

            switch (code)
            {
                case GraphicRealTrendLineType.Line:
                    retStr = "";
                    break;
                case GraphicRealTrendLineType.DotLine:
                    retStr = "";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// TrendStartLocation spells its members RightToLeft and LefttoRight, with different
        /// casing. Case labels must use the exact spelling, so a rename in the enum must be
        /// repeated here.
        /// </summary>
        public static string GetCommCodeDesc(TrendStartLocation code)
        {
            string retStr = "";

            switch (code)
            {
                case TrendStartLocation.RightToLeft:
                    retStr = "";
                    break;
                case TrendStartLocation.LefttoRight:
                    retStr = "";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// TrendXaxisDirect and the TrendYaxisDirect overload below are separate types with their
        /// own member sets, ToptoBottom/BottomtoTop and LeftToRight/RighttoLeft.
        /// </summary>
        public static string GetCommCodeDesc(TrendXaxisDirect code)
        {
            string retStr = "";

            switch (code)
            {
                case TrendXaxisDirect.ToptoBottom:
                    retStr = "";
                    break;
                case TrendXaxisDirect.BottomtoTop:
                    retStr = "";
                    break;
            }

            return retStr;
        }

        public static string GetCommCodeDesc(TrendYaxisDirect code)
        {
            string retStr = "";

            switch (code)
            {
                case TrendYaxisDirect.LeftToRight:
                    retStr = "";
                    break;
                case TrendYaxisDirect.RighttoLeft:
                    retStr = "";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// LoggingConditionType has three cases: Time, Device and Condition. It is independent of
        /// the LoggingTimeType, LoggingWeekType and LoggingDeviceType overloads that follow; each
        /// needs its own call.
        /// </summary>
        public static string GetCommCodeDesc(LoggingConditionType code)
        {
            string retStr = "";

            switch (code)
            {
                case LoggingConditionType.Time:
                    retStr = "";
                    break;
                case LoggingConditionType.Device:
                    retStr = "";
                    break;
                case LoggingConditionType.Condition:
                    retStr = "";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// LoggingTimeType has seven cases: Min, Hour, Day, Week, Month, Year and One. A value cast
        /// from a number that none of these carries returns the empty string.
        /// </summary>
        public static string GetCommCodeDesc(LoggingTimeType code)
        {
            string retStr = "";

            switch (code)
            {
                case LoggingTimeType.Min:
                    retStr = "";
                    break;
                case LoggingTimeType.Hour:
                    retStr = "";
                    break;
                case LoggingTimeType.Day:
                    retStr = "";
                    break;
                case LoggingTimeType.Week:
                    retStr = "";
                    break;
                case LoggingTimeType.Month:
                    retStr = "";
                    break;
                case LoggingTimeType.Year:
                    retStr = "";
                    break;
                case LoggingTimeType.One:
                    retStr = "";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// LoggingWeekType has one case per weekday, seven in all, starting from SunDay, which is
        /// spelled that way in the enum.
        /// </summary>
        public static string GetCommCodeDesc(LoggingWeekType code)
        {
            string retStr = "";

            switch (code)
            {
                case LoggingWeekType.SunDay:
                    retStr = "";
                    break;
                case LoggingWeekType.Monday:
                    retStr = "";
                    break;
                case LoggingWeekType.Tuesday:
                    retStr = "";
                    break;
                case LoggingWeekType.Wednesday:
                    retStr = "";
                    break;
                case LoggingWeekType.Thursday:
                    retStr = "";
                    break;
                case LoggingWeekType.Friday:
                    retStr = "";
                    break;
                case LoggingWeekType.Saturday:
                    retStr = "";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// LoggingDeviceType.Bit is a third distinct Bit member after the LinkConditions and
        /// AlarmDataType ones. The argument's declared type decides which overload receives it.
        /// </summary>
        public static string GetCommCodeDesc(LoggingDeviceType code)
        {
            string retStr = "";

            switch (code)
            {
                case LoggingDeviceType.Bit:
                    retStr = "";
                    break;
                case LoggingDeviceType.Word:
                    retStr = "";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// LoggingBackUpLocation includes a None member next to InternalMemory, USB and CF. Its
        /// backup locations are a separate type from RecordSaveLocation, whose members are similar
        /// but whose texts are filled in further down.
        /// </summary>
        public static string GetCommCodeDesc(LoggingBackUpLocation code)
        {
            string retStr = "";

            switch (code)
            {
                case LoggingBackUpLocation.None:
                    retStr = "";
                    break;
                case LoggingBackUpLocation.InternalMemory:
                    retStr = "";
                    break;
                case LoggingBackUpLocation.USB:
                    retStr = "";
                    break;
                case LoggingBackUpLocation.CF:
                    retStr = "";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// LoggingTrendDisplayCondition spells its first member OnlyDiplay. The case label must
        /// keep that spelling to match the enum.
        /// </summary>
        public static string GetCommCodeDesc(LoggingTrendDisplayCondition code)
        {
            string retStr = "";

            switch (code)
            {
                case LoggingTrendDisplayCondition.OnlyDiplay:
                    retStr = "";
                    break;
                case LoggingTrendDisplayCondition.Condition:
                    retStr = "";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// LoggingTrendDisplayOrder has two cases, OldtoNew and NewtoOld. This lookup returns text
        /// only and does not sort anything.
        /// </summary>
        public static string GetCommCodeDesc(LoggingTrendDisplayOrder code)
        {
            string retStr = "";

            switch (code)
            {
                case LoggingTrendDisplayOrder.OldtoNew:
                    retStr = "";
                    break;
                case LoggingTrendDisplayOrder.NewtoOld:
                    retStr = "";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// The four PiePannelShape texts are Korean for circle, half circle, quarter and
        /// three-quarter shapes. The ¼ and ¾ are single Unicode fraction characters, so like the
        /// Korean text they depend on the source file keeping an encoding that preserves them.
        /// </summary>
        public static string GetCommCodeDesc(PiePannelShape code)
        {
            string retStr = "";

            switch (code)
            {
                case PiePannelShape.Ellipse:
                    retStr = "원형의 모양을 나타냄.";
                    break;
                case PiePannelShape.Half:
                    retStr = "반원모양을 나타냄.";
                    break;
                case PiePannelShape.Quarter:
                    retStr = "¼ 형태를 나타냄.";
                    break;
                case PiePannelShape.QuarterThree:
                    retStr = "¾형태를 나타냄.";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// RecipeEditor_Sub has three cases: Open, Save and SaveAs.
        /// </summary>
        public static string GetCommCodeDesc(RecipeEditor_Sub code)
        {
            string retStr = "";

            switch (code)
            {
                case RecipeEditor_Sub.Open:
                    retStr = "";
                    break;
                case RecipeEditor_Sub.Save:
                    retStr = "";
                    break;
                case RecipeEditor_Sub.SaveAs:
                    retStr = "";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// FileManager_Sub shares PageDown, PageUp, LineDown and LineUp with Filelist_Sub below. It
        /// adds two copy directions, Install and Delete, while Filelist_Sub has a single Copy.
        /// Identical names across the two types still go to separate overloads.
        /// </summary>
        public static string GetCommCodeDesc(FileManager_Sub code)
        {
            string retStr = "";

            switch (code)
            {
                case FileManager_Sub.PageDown:
                    retStr = "";
                    break;
                case FileManager_Sub.PageUp:
                    retStr = "";
                    break;
                case FileManager_Sub.LineDown:
                    retStr = "";
                    break;
                case FileManager_Sub.LineUp:
                    retStr = "";
                    break;
                case FileManager_Sub.CopyLeftRight:
                    retStr = "";
                    break;
                case FileManager_Sub.CopyRightLeft:
                    retStr = "";
                    break;
                case FileManager_Sub.Install:
                    retStr = "";
                    break;
                case FileManager_Sub.Delete:
                    retStr = "";
                    break;
            }

            return retStr;
        }

        public static string GetCommCodeDesc(Filelist_Sub code)
        {
            string retStr = "";

            switch (code)
            {
                case Filelist_Sub.PageDown:
                    retStr = "";
                    break;
                case Filelist_Sub.PageUp:
                    retStr = "";
                    break;
                case Filelist_Sub.LineDown:
                    retStr = "";
                    break;
                case Filelist_Sub.LineUp:
                    retStr = "";
                    break;
                case Filelist_Sub.Copy:
                    retStr = "";
                    break;
               
            }

            return retStr;
        }

        /// <summary>
        /// Multimedia_Sub lists twelve cases: playback control (Play through BeforePlayList), Mute,
        /// a RecordStart/RecordStop pair and a TitleBarShow/TitleBarHide pair.
        /// </summary>
        public static string GetCommCodeDesc(Multimedia_Sub code)
        {
            string retStr = "";

            switch (code)
            {
                case Multimedia_Sub.Play:
                    retStr = "";
                    break;
                case Multimedia_Sub.Stop:
                    retStr = "";
                    break;
                case Multimedia_Sub.Pause:
                    retStr = "";
                    break;
                case Multimedia_Sub.NextPlay:
                    retStr = "";
                    break;
                case Multimedia_Sub.BeforePlay:
                    retStr = "";
                    break;
                case Multimedia_Sub.NewPlayList:
                    retStr = "";
                    break;
                case Multimedia_Sub.BeforePlayList:
                    retStr = "";
                    break;
                case Multimedia_Sub.Mute:
                    retStr = "";
                    break;
                case Multimedia_Sub.RecordStart:
                    retStr = "";
                    break;
                case Multimedia_Sub.RecordStop:
                    retStr = "";
                    break;
                case Multimedia_Sub.TitleBarShow:
                    retStr = "";
                    break;
                case Multimedia_Sub.TitleBarHide:
                    retStr = "";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// Another_Sub has four cases: two language-change members (VectorLangChange,
        /// BitmapLangChange) and Login and LogOut.
        /// </summary>
        public static string GetCommCodeDesc(Another_Sub code)
        {
            string retStr = "";

            switch (code)
            {
                case Another_Sub.VectorLangChange:
                    retStr = "";
                    break;
                case Another_Sub.BitmapLangChange:
                    retStr = "";
                    break;
                case Another_Sub.Login:
                    retStr = "";
                    break;
                case Another_Sub.LogOut:
                    retStr = "";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// ControlKey_Sub has four cases: Clear, Back_Space, Enter and ESC.
        /// </summary>
        public static string GetCommCodeDesc(ControlKey_Sub code)
        {
            string retStr = "";

            switch (code)
            {
                case ControlKey_Sub.Clear:
                    retStr = "";
                    break;
                case ControlKey_Sub.Back_Space:
                    retStr = "";
                    break;
                case ControlKey_Sub.Enter:
                    retStr = "";
                    break;
                case ControlKey_Sub.ESC:
                    retStr = "";
                    break;
            }

            return retStr;
        }
        
        /// <summary>
        /// PLCLargeCommand has Basic_Comm and Apply_Comm. The text for an individual command comes
        /// from the PLCBasicComm or PLCApplyComm overloads below, which take different enum types,
        /// so it needs a separate call.
        /// </summary>
        public static string GetCommCodeDesc(PLCLargeCommand code)
        {
            string retStr = "";

            switch (code)
            {
                case PLCLargeCommand.Basic_Comm:
                    retStr = "";
                    break;
                case PLCLargeCommand.Apply_Comm:
                    retStr = "";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// PLCBasicComm has 28 cases, each mapped to a Korean sentence about that instruction's
        /// effect on the running operation result. Most names end in _S for the contact operand (S)
        /// or _D for the output device, as the texts refer to them.
        /// </summary>
        public static string GetCommCodeDesc(PLCBasicComm code)
        {
            string retStr = "";

            switch (code)
            {
                // The NOP text says it performs no processing and is usable only in a mnemonic
                // program.
                case PLCBasicComm.NOP:
                    retStr = "무처리 명령 : 니모닉 프로그램에서만 사용 가능";
                    break;
                // LOAD_S's text: when contact (S) is ON, the matching output bit becomes 1.
                // LOADP_S and LOADF_S below describe the result turning ON only at the moment (S)
                // switches OFF to ON or ON to OFF, respectively.
                case PLCBasicComm.LOAD_S:
                    retStr = "접점(S)가 ON 일 때 해당 출력 비트의 값이 1이 됩니다.";
                    break;
                case PLCBasicComm.LOADN_S:
                    retStr = "(S)비트의 값이 ON 에서 OFF 일 때 연산 결과가 OFF 에서 ON 이 됩니다.";
                    break;
                case PLCBasicComm.LOADP_S:
                    retStr = "(S)접점이 OFF 에서 ON 되는 순간 연산 결과가 ON 이 됩니다.";
                    break;
                case PLCBasicComm.LOADF_S:
                    retStr = "(S)접점이 ON 에서 OFF 되는 순간 연산 결과가 ON 이 됩니다.";
                    break;
                // AND_S combines the previous operation result with contact (S) by AND and keeps
                // that as the new result. For example, a previous result of ON with (S) OFF gives
                // OFF, and only ON with ON gives ON.
                case PLCBasicComm.AND_S:
                    retStr = "이전의 연산 결과와 지정 접점(S)를 AND 연산하여 그것을 연산 결과로 합니다";
                    break;
                case PLCBasicComm.ANDN_S:
                    retStr = "이전의 연산 결과와 지정 접점(S)를 AND NOT 연산하여 그것을 연산 결과로 합�";
                    break;
                case PLCBasicComm.ANDP_S:
                    retStr = "ANDP 는 상승 펄스일 때 이전의 연산 결과와 지정 접점(S)를 AND 연산하여 그것";
                    break;
                case PLCBasicComm.ANDF_S:
                    retStr = "ANDF 는 하강 펄스 시 이전의 연산 결과와 지정 접점(S)를 AND 연산하여 그것을";
                    break;
                // ANDL's text describes an AND between two blocks rather than between the result
                // and a single contact. ORL further down is its OR counterpart.
                case PLCBasicComm.ANDL:
                    retStr = "블록과 블록 간의 AND 연산합니다.";
                    break;
                // OR_S combines the previous result with contact (S) by OR. For example, a
                // previous result of OFF with (S) ON gives ON, and only OFF with OFF gives OFF.
                case PLCBasicComm.OR_S:
                    retStr = "이전의 연산 결과와 지정 접점(S)를 OR 연산하여 그것을 연산 결과로 합니다.";
                    break;
                case PLCBasicComm.ORN_S:
                    retStr = "이전의 연산 결과와 지정 접점(S)를 ORN 연산하여 그것을 연산 결과로 합니다";
                    break;
                case PLCBasicComm.ORP_S:
                    retStr = "ORP 는 상승 펄스 일 때, 이전의 연산 결과와 지정 접점(S)를 OR 혹은 ORN 연산�";
                    break;
                case PLCBasicComm.ORF_S:
                    retStr = "ORF 는 하강 펄스 일 때, 이전의 연산 결과와 지정 접점(S)를 OR 혹은 ORN 연산�";
                    break;
                case PLCBasicComm.ORL:
                    retStr = "블록과 블록간의 OR 연산합니다.";
                    break;
                // OUT_D's text: the result computed up to the OUT command is written to the (S)
                // device.
                case PLCBasicComm.OUT_D:
                    retStr = "OUT 명령까지의 연산 결과를 (S)디바이스로 출력합니다.";
                    break;
                // The text gives the operand ranges: group number yyy from 0 to 255 and step
                // number xx from 0 to 99, so there are 256 × 100 = 25,600 possible group/step
                // pairs. SET_Syyy_xx_D below states the same ranges.
                case PLCBasicComm.OUT_Syyy_xx_D:
                    retStr = "yyy: 조 번호(0~255 까지)/xx: 스텝 번호(0~99 까지)";
                    break;
                // OUTP_D and OUTF_D both describe an output contact that stays ON for only one
                // scan when the preceding result changes state.
                case PLCBasicComm.OUTP_D:
                    retStr = "OUTP 까지의 연산 결과가 OFFÆON 으로 될 때 출력 접점이 한 스캔 동안만 ON 되�";
                    break;
                case PLCBasicComm.OUTF_D:
                    retStr = "OUTF 까지의 연산 결과가 ONÆOFF 로 될 때 출력 접점이 한 스캔 동안만 ON 되고";
                    break;
                // SET_D's text opens by saying that once set, the output keeps its set state even
                // after the input condition goes OFF. RST_D below describes turning the contact
                // OFF when its input comes ON.
                case PLCBasicComm.SET_D:
                    retStr = "1. 한번 SET 된 이후에는 입력 조건이 OFF 되어도 SET 상태를 유지합니다. / 2. RS";
                    break;
                case PLCBasicComm.SET_Syyy_xx_D:
                    retStr = "yyy : 조 번호(0~255 까지)/xx : 스텝 번호(0~99 까지)";
                    break;
                case PLCBasicComm.RST_D:
                    retStr = "입력 조건이 ON 되면 해당 지정 접점을 OFF 시켜 입력이 OFF 되어도 해당 지정";
                    break;
                // ALT_D's text describes the output being inverted each time the input changes,
                // with continued execution on every operation cycle.
                case PLCBasicComm.ALT_D:
                    retStr = "입력이 OFFÆON 으로 변할 때 마다 출력이 반전되고 연산 주기마다 연속 실행�";
                    break;
                // NOT's text opens by saying it inverts the input and passes it on.
                case PLCBasicComm.NOT:
                    retStr = "1. 입력을 반전하여 넘겨줍니다. / 2. A 접점 회로를 B접점 회로로, B 접점 회�";
                    break;
                // The three stack instructions differ as their texts state: MPUSH stores the
                // result so far on the stack, MLOAD reads the stored value, and MPOP reads it and
                // then deletes it. So after MPUSH, MLOAD can read the same value again, while a
                // read after MPOP no longer finds it.
                case PLCBasicComm.MPUSH:
                    retStr = "현재까지의 연산 결과가 스텍에 저장됩니다.";
                    break;
                case PLCBasicComm.MLOAD:
                    retStr = "스텍에 저장된 값을 읽어 옵니다.";
                    break;
                case PLCBasicComm.MPOP:
                    retStr = "스텍의 데이터를 읽고 나서 삭제합니다.";
                    break;
                // The END text says it ends the program.
                case PLCBasicComm.END:
                    retStr = "프로그램을 종료합니다.";
                    break;
            }

            return retStr;
        }

        public static string GetCommCodeDesc(PLCApplyComm code)
        {
            string retStr = "";

            return retStr;
        }
        /// <summary>
        /// ModelFontKinds has ALL as a member alongside VectorFont and BitmapFont.
        /// </summary>
        public static string GetCommCodeDesc(ModelFontKinds code)
        {
            string retStr = "";

            switch (code)
            {
                case ModelFontKinds.ALL:
                    retStr = "";
                    break;
                case ModelFontKinds.VectorFont:
                    retStr = "";
                    break;
                case ModelFontKinds.BitmapFont:
                    retStr = "";
                    break;
            }

            return retStr;
        }

       
        /// <summary>
        /// AnimationConditionAddressType has Bit and Word cases. The word variant's addressing mode
        /// is looked up separately through AnimationConditionWordType below.
        /// </summary>
        public static string GetCommCodeDesc(AnimationConditionAddressType code)
        {
            string retStr = "";

            switch (code)
            {
                case AnimationConditionAddressType.Bit:
                    retStr = "";
                    break;
                case AnimationConditionAddressType.Word:
                    retStr = "";
                    break;
            }

            return retStr;
        }
        public static string GetCommCodeDesc(AnimationConditionWordType code)
        {
            string retStr = "";

            switch (code)
            {
                case AnimationConditionWordType.Direct:
                    retStr = "";
                    break;
                case AnimationConditionWordType.InDirect:
                    retStr = "";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// The three PointMoveControlType texts state the allowed movement: X-axis coordinates
        /// only, Y-axis coordinates only, or both X and Y.
        /// </summary>
        public static string GetCommCodeDesc(PointMoveControlType code)
        {
            string retStr = "";

            switch (code)
            {
                case PointMoveControlType.X:
                    retStr = "X축 좌표로만 이동 가능";
                    break;
                case PointMoveControlType.Y:
                    retStr = "Y축 좌표로만 이동 가능";
                    break;
                case PointMoveControlType.XY:
                    retStr = "X, Y축 좌표로 이동 가능";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// PointMoveImageChangeType has two cases, LocalChange and AutoChange.
        /// </summary>
        public static string GetCommCodeDesc(PointMoveImageChangeType code)
        {
            string retStr = "";

            switch (code)
            {
                case PointMoveImageChangeType.LocalChange:
                    retStr = "";
                    break;
                case PointMoveImageChangeType.AutoChange:
                    retStr = "";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// MultimediaTypes has seven cases: file and folder variants for CF card, USB and FTP, plus
        /// Internal.
        /// </summary>
        public static string GetCommCodeDesc(MultimediaTypes code)
        {
            string retStr = "";

            switch (code)
            {
                case MultimediaTypes.CFCard:
                    retStr = "";
                    break;
                case MultimediaTypes.CFCardFolder:
                    retStr = "";
                    break;
                case MultimediaTypes.USBFile:
                    retStr = "";
                    break;
                case MultimediaTypes.USBFolder:
                    retStr = "";
                    break;
                case MultimediaTypes.FTPFile:
                    retStr = "";
                    break;
                case MultimediaTypes.FTPFolder:
                    retStr = "";
                    break;
                case MultimediaTypes.Internal:
                    retStr = "";
                    break;
            }

            return retStr;
        }

        public static string GetCommCodeDesc(MultimediaRepeatKind code)
        {
            string retStr = "";

            switch (code)
            {
                case MultimediaRepeatKind.OnePlay:
                    retStr = "";
                    break;
                case MultimediaRepeatKind.RepeatPlay:
                    retStr = "";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// Each RecordSaveLocation text names where a recording is stored. Internal uses the main
        /// unit's user memory area. CFCard and USB use the /GLP/VIDEO/BACKUP folder on the card or
        /// memory inserted in the main unit. FTP names the same folder path without a device.
        /// </summary>
        public static string GetCommCodeDesc(RecordSaveLocation code)
        {
            string retStr = "";

            switch (code)
            {
                case RecordSaveLocation.Internal:
                    retStr = "본체의 사용자 메모리 영역에 저장.";
                    break;
                case RecordSaveLocation.CFCard:
                    retStr = "본체에 삽입된 CF카드 내의 /GLP/VIDEO/BACKUP폴더에 저장.";
                    break;
                case RecordSaveLocation.USB:
                    retStr = "본체에 삽입된 USB 메모리 내의 /GLP/VIDEO/BACKUP폴더에 저장.";
                    break;
                case RecordSaveLocation.FTP:
                    retStr = "/GLP/VIDEO/BACKUP폴더에 저장";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// QCIF and QVGA appear in both RecordScreenSizes and RecordMovieScreenSizes, which also
        /// has VGA. The qualifying enum type, not the member name, decides which overload runs.
        /// </summary>
        public static string GetCommCodeDesc(RecordScreenSizes code)
        {
            string retStr = "";

            switch (code)
            {
                case RecordScreenSizes.QCIF:
                    retStr = "";
                    break;
                case RecordScreenSizes.QVGA:
                    retStr = "";
                    break;
            }

            return retStr;
        }
        
        /// <summary>
        /// RecordFrameCounts has two cases, Frame15 and Frame30. The text is returned as is; no
        /// frame rate is set here.
        /// </summary>
        public static string GetCommCodeDesc(RecordFrameCounts code)
        {
            string retStr = "";

            switch (code)
            {
                case RecordFrameCounts.Frame15:
                    retStr = "";
                    break;
                case RecordFrameCounts.Frame30:
                    retStr = "";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// RecordBitRates has three cases: KB256, KB512 and KB1024.
        /// </summary>
        public static string GetCommCodeDesc(RecordBitRates code)
        {
            string retStr = "";

            switch (code)
            {
                case RecordBitRates.KB256:
                    retStr = "";
                    break;
                case RecordBitRates.KB512:
                    retStr = "";
                    break;
                case RecordBitRates.KB1024:
                    retStr = "";
                    break;
            }

            return retStr;
        }

        public static string GetCommCodeDesc(RecordMovieScreenSizes code)
        {
            string retStr = "";

            switch (code)
            {
                case RecordMovieScreenSizes.QCIF:
                    retStr = "";
                    break;
                case RecordMovieScreenSizes.QVGA:
                    retStr = "";
                    break;
                case RecordMovieScreenSizes.VGA:
                    retStr = "";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// OptionListDisplayTypes has Listbox and DropDownBox. The data source and sort order are
        /// separate enums with their own overloads below.
        /// </summary>
        public static string GetCommCodeDesc(OptionListDisplayTypes code)
        {
            string retStr = "";

            switch (code)
            {
                case OptionListDisplayTypes.Listbox:
                    retStr = "";
                    break;
                case OptionListDisplayTypes.DropDownBox:
                    retStr = "";
                    break;
            }

            return retStr;
        }

        public static string GetCommCodeDesc(OptionListDataTypes code)
        {
            string retStr = "";

            switch (code)
            {
                case OptionListDataTypes.Static:
                    retStr = "";
                    break;
                case OptionListDataTypes.LoggingDate:
                    retStr = "";
                    break;
                case OptionListDataTypes.UserAdmin:
                    retStr = "";
                    break;
            }

            return retStr;
        }

        public static string GetCommCodeDesc(OptionListOrderBy code)
        {
            string retStr = "";

            switch (code)
            {
                case OptionListOrderBy.Asc:
                    retStr = "";
                    break;
                case OptionListOrderBy.Desc:
                    retStr = "";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// CommModes has two cases, Master and Slave.
        /// </summary>
        public static string GetCommCodeDesc(CommModes code)
        {
            string retStr = "";

            switch (code)
            {
                case CommModes.Master:
                    retStr = "";
                    break;
                case CommModes.Slave:
                    retStr = "";
                    break;
            }

            return retStr;
        }
        
        /// <summary>
        /// The AddressInputFlag texts mix Korean sentences and size labels. ASCII describes
        /// launching the screen for entering a string address, Bit1 says it represents one bit, and
        /// Number is Korean for number kind.
        /// </summary>
        public static string GetCommCodeDesc(AddressInputFlag code)
        {
            //갯수:8
            string retStr = "";

            switch (code)
            {
                case AddressInputFlag.ASCII:
                    retStr = "문자열의 주소를 입력하는 화면을 구동 합니다.";
                    break;
                case AddressInputFlag.Bit1:
                    retStr = "1 비트를 나타냅니다.";
                    break;
                // The size labels convert as 4 bits for a nibble, 2 bytes = 16 bits for a word and
                // 4 bytes = 32 bits for a double word. Byte1 and Byte8 carry plain English labels.
                case AddressInputFlag.Bit4:
                    retStr = "Nibble(4Bit)";
                    break;
                case AddressInputFlag.Byte1:
                    retStr = "1Byte";
                    break;
                case AddressInputFlag.Byte2:
                    retStr = "2Byte(워드)";
                    break;
                // The Byte4 text here has a space between the two Korean words, while the
                // AddressSize overload's Byte4 text does not. The two results for Byte4 are
                // therefore not equal strings, and Bit1 also differs between the two overloads.
                case AddressInputFlag.Byte4:
                    retStr = "4Byte(더블 워드)";
                    break;
                case AddressInputFlag.Byte8:
                    retStr = "8Byte";
                    break;
                case AddressInputFlag.Number:
                    retStr = "숫자종류";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// Most PointStyleFlag members map to a Korean shape description: none, open, filled and
        /// sharp arrows, diamond, rectangle, filled circle and open circle. Start is the only
        /// listed member whose text is empty.
        /// </summary>
        public static string GetCommCodeDesc(PointStyleFlag code)
        {
            string retStr = "";

            switch (code)
            {
                case PointStyleFlag.None:
                    retStr = "점모양이 없는 상태";
                    break;
                case PointStyleFlag.OpenArrow:
                    retStr = "열린모양의 화살표";
                    break;
                case PointStyleFlag.FillArrow:
                    retStr = "꽉찬모양의 화살표";
                    break;
                case PointStyleFlag.SharpArrow:
                    retStr = "날카로운 모양의 화살표";
                    break;
                case PointStyleFlag.Diamond:
                    retStr = "마름모 모양";
                    break;
                case PointStyleFlag.Rectangle:
                    retStr = "사각형 모양";
                    break;
                case PointStyleFlag.FillCircle:
                    retStr = "꽉찬 원모양";
                    break;
                case PointStyleFlag.OpenCircle:
                    retStr = "원 가운데가 채워지지 않은 모양의 화살표";
                    break;
                case PointStyleFlag.Start:
                    retStr = "";
                    break;

            }

            return retStr;
        }

        /// <summary>
        /// ShadowDirectionTypes has eight directions. The PiePannelShapeLoaction overload further
        /// down also has eight, but uses names such as BottomRight where this one uses RightBottom,
        /// so the names are not interchangeable.
        /// </summary>
        public static string GetCommCodeDesc(ShadowDirectionTypes code)
        {
            string retStr = "";

            switch (code)
            {
                case ShadowDirectionTypes.RightBottom:
                    retStr = "";
                    break;
                case ShadowDirectionTypes.Bottom:
                    retStr = "";
                    break;
                case ShadowDirectionTypes.LeftBottom:
                    retStr = "";
                    break;
                case ShadowDirectionTypes.Right:
                    retStr = "";
                    break;
                case ShadowDirectionTypes.Left:
                    retStr = "";
                    break;
                case ShadowDirectionTypes.TopRight:
                    retStr = "";
                    break;
                case ShadowDirectionTypes.Top:
                    retStr = "";
                    break;
                case ShadowDirectionTypes.TopLeft:
                    retStr = "";
                    break;


            }

            return retStr;
        }
        
        /// <summary>
        /// The NumberDisplayType texts are labels only: unsigned decimal, signed decimal, BCD,
        /// binary, octal, hexadecimal and real number. No number is formatted or converted here.
        /// </summary>
        public static string GetCommCodeDesc(NumberDisplayType code)
        {
            string retStr = "";

            switch (code)
            {
                case NumberDisplayType.UnSignedDec:
                    retStr = "부호가 없는 십진수";
                    break;
                case NumberDisplayType.SignedDec:
                    retStr = "부호가 있는 십진수";
                    break;
                case NumberDisplayType.BCD:
                    retStr = "BCD";
                    break;
                case NumberDisplayType.Binary:
                    retStr = "2진수";
                    break;
                case NumberDisplayType.Octal:
                    retStr = "8진수";
                    break;
                case NumberDisplayType.Hex:
                    retStr = "16진수";
                    break;
                case NumberDisplayType.Real_number:
                    retStr = "실수";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// AddressSize covers six widths from 1 bit to 8 bytes, each with a short label. Bit1's
        /// label is the English "1Bit".
        /// </summary>
        public static string GetCommCodeDesc(AddressSize code)
        {
            string retStr = "";

            switch (code)
            {
                case AddressSize.Bit1:
                    retStr = "1Bit";
                    break;
                case AddressSize.Bit4:
                    retStr = "Nibble(4Bit)";
                    break;
                case AddressSize.Byte1:
                    retStr = "1Byte";
                    break;
                case AddressSize.Byte2:
                    retStr = "2Byte(워드)";
                    break;
                case AddressSize.Byte4:
                    retStr = "4Byte(더블워드)";
                    break;
                case AddressSize.Byte8:
                    retStr = "8Byte";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// TagDataType distinguishes where a tag's data came from: Default for data created by
        /// default, System for data the system registered, and NewAdd for newly added data.
        /// </summary>
        public static string GetCommCodeDesc(TagDataType code)
        {
            string retStr = "";

            switch (code)
            {
                case TagDataType.Default:
                    retStr = "기본으로 생성하는 데이터";
                    break;
                case TagDataType.System:
                    retStr = "시스템에서 등록한 데이터";
                    break;
                case TagDataType.NewAdd:
                    retStr = "새롭게 추가한 데이터";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// AddressTargetType texts: device address, communication-type structure address, and DB
        /// address.
        /// </summary>
        public static string GetCommCodeDesc(AddressTargetType code)
        {
            string retStr = "";
            switch (code)
            {
                case AddressTargetType.DeviceAddress:
                    retStr = "디바이스 주소";
                    break;
                case AddressTargetType.StructAddress:
                    retStr = "통신형 구조체 주소";
                    break;
                case AddressTargetType.DBAddress:
                    retStr = "DB 주소";
                    break;
                
            }
            return retStr;
        }

        /// <summary>
        /// ScreenType has five cases: an Unknown member and four window kinds.
        /// </summary>
        public static string GetCommCodeDesc(ScreenType code)
        {
            string retStr = "";
            switch (code)
            {
                case ScreenType.Unknown:
                    retStr = "";
                    break;
                case ScreenType.BaseWindow:
                    retStr = "";
                    break;
                case ScreenType.OpenWindows:
                    retStr = "";
                    break;
                case ScreenType.OverlapWindows:
                    retStr = "";
                    break;
                case ScreenType.KeyWindows:
                    retStr = "";
                    break;
            }
            return retStr;
        }

        /// <summary>
        /// DisplayType has four cases: Device, Current, CurrentUp and CurrentDown.
        /// </summary>
        public static string GetCommCodeDesc(DisplayType code)
        {
            string retStr = "";

            switch (code)
            {
                case DisplayType.Device:
                    retStr = "";
                    break;
                case DisplayType.Current:
                    retStr = "";
                    break;
                case DisplayType.CurrentUp:
                    retStr = "";
                    break;
                case DisplayType.CurrentDown:
                    retStr = "";
                    break;
            }
            return retStr;
        }
        public static string GetCommCodeDesc(ScreenOutputLocations code)
        {
            string retStr = "";

            switch (code)
            {
                case ScreenOutputLocations.File:
                    retStr = "";
                    break;
                case ScreenOutputLocations.Print:
                    retStr = "";
                    break;
            }
            return retStr;
        }
        /// <summary>
        /// ImageColor lists None last among its cases. Order inside a switch does not matter,
        /// because each value matches at most one label.
        /// </summary>
        public static string GetCommCodeDesc(ImageColor code)
        {
            string retStr = "";

            switch (code)
            {
                case ImageColor.MONO:
                    retStr = "";
                    break;
                case ImageColor.Color256:
                    retStr = "";
                    break;
                case ImageColor.Color24bit:
                    retStr = "";
                    break;
                case ImageColor.None:
                    retStr = "";
                    break;
            }
            return retStr;
        }

        /// <summary>
        /// PiePannelShapeLoaction is spelled as the enum declares it. Its eight positions go round
        /// clockwise from Left in the order listed.
        /// </summary>
        public static string GetCommCodeDesc(PiePannelShapeLoaction code)
        {
            string retStr = "";

            switch (code)
            {
                case PiePannelShapeLoaction.Left:
                    retStr = "";
                    break;
                case PiePannelShapeLoaction.TopLeft:
                    retStr = "";
                    break;
                case PiePannelShapeLoaction.Top:
                    retStr = "";
                    break;
                case PiePannelShapeLoaction.TopRight:
                    retStr = "";
                    break;
                case PiePannelShapeLoaction.Right:
                    retStr = "";
                    break;
                case PiePannelShapeLoaction.BottomRight:
                    retStr = "";
                    break;
                case PiePannelShapeLoaction.Bottom:
                    retStr = "";
                    break;
                case PiePannelShapeLoaction.BottomLeft:
                    retStr = "";
                    break;
            }
            return retStr;
        }

        public static string GetCommCodeDesc(MultimediaKinds code)
        {
            string retStr = "";

            switch (code)
            {
                case MultimediaKinds.Movie:
                    retStr = "";
                    break;
                case MultimediaKinds.Video:
                    retStr = "";
                    break;
            }
            return retStr;
        }

        /// <summary>
        /// DeviceSignType has a BCD member, as NumberDisplayType does, but they are different
        /// types. Only the NumberDisplayType overload returns the text "BCD".
        /// </summary>
        public static string GetCommCodeDesc(DeviceSignType code)
        {
            string retStr = "";

            switch (code)
            {
                case DeviceSignType.Sign:
                    retStr = "";
                    break;
                case DeviceSignType.UnSign:
                    retStr = "";
                    break;
                case DeviceSignType.BCD:
                    retStr = "";
                    break;
            }
            return retStr;
        }

        /// <summary>
        /// Baud has eleven cases, from B300 to B115200. The value is only named here; no serial
        /// setting is applied.
        /// </summary>
        public static string GetCommCodeDesc(Baud code)
        {
            string retStr = "";

            switch (code)
            {
                case Baud.B300:
                    retStr = "";
                    break;
                case Baud.B600:
                    retStr = "";
                    break;
                case Baud.B900:
                    retStr = "";
                    break;
                case Baud.B1200:
                    retStr = "";
                    break;
                case Baud.B2400:
                    retStr = "";
                    break;
                case Baud.B4800:
                    retStr = "";
                    break;
                case Baud.B9600:
                    retStr = "";
                    break;
                case Baud.B19200:
                    retStr = "";
                    break;
                case Baud.B38400:
                    retStr = "";
                    break;
                case Baud.B57600:
                    retStr = "";
                    break;
                case Baud.B115200:
                    retStr = "";
                    break;
            }

            return retStr;
        }

        public static string GetCommCodeDesc(ContinueTypes code)
        {
            string retStr = "";

            switch (code)
            {
                case ContinueTypes.Others:
                    retStr = "";
                    break;
                case ContinueTypes.Continue:
                    retStr = "";
                    break;
            }
            return retStr;
        }

        /// <summary>
        /// BitWindowsPopupTypes spells its second member Overlab, and the case label must keep that
        /// spelling to compile against the enum.
        /// </summary>
        public static string GetCommCodeDesc(BitWindowsPopupTypes code)
        {
            string retStr = "";

            switch (code)
            {
                case BitWindowsPopupTypes.Popup:
                    retStr = "";
                    break;
                case BitWindowsPopupTypes.Overlab:
                    retStr = "";
                    break;
            }

            return retStr;
        }

        public static string GetCommCodeDesc(WordWindowCondition code)
        {
            string retStr = "";

            switch (code)
            {
                case WordWindowCondition.StateCondition:
                    retStr = "";
                    break;
                case WordWindowCondition.Direct:
                    retStr = "";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// GraphStartLocation has two cases, Clockwise and Counter_Clockwise.
        /// </summary>
        public static string GetCommCodeDesc(GraphStartLocation code)
        {
            string retStr = "";

            switch (code)
            {
                case GraphStartLocation.Clockwise:
                    retStr = "";
                    break;
                case GraphStartLocation.Counter_Clockwise:
                    retStr = "";
                    break;
            }
            return retStr;
        }

        /// <summary>
        /// TableHeaderTitleTypes has two cases, StaticText and LangsTable.
        /// </summary>
        public static string GetCommCodeDesc(TableHeaderTitleTypes code)
        {
            string retStr = "";

            switch (code)
            {
                case TableHeaderTitleTypes.StaticText:
                    retStr = "";
                    break;
                case TableHeaderTitleTypes.LangsTable:
                    retStr = "";
                    break;
            }
            return retStr;
        }
        
    }
}
