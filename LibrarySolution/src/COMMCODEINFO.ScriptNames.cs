/*
 * Turns enum values used by the library into display strings, with one GetCommCodeName overload
 * per enum type, so callers pick the mapping through the argument's static type. Each overload
 * starts from an empty result, reads sydetro.iasm.Language, and then sets the result in a switch
 * on the code. Some cases return a fixed English literal, and others return whatever
 * sydetro.iasm.Module.GetAppResource gives back for a resource key and a Korean text. No outer
 * switch has a default branch, so a value with no case returns the empty string.
 */
namespace LibrarySolution
{
  using System;

  public static partial class COMMCODEINFO
  {
    /// <summary>
    /// Maps a hatch pattern to a literal that matches its enum member name, for example PERCENT25
    /// gives "PERCENT25"; the text does not go through a resource lookup, so it is the same in
    /// every language.
    /// </summary>
    public static string GetCommCodeName(HatchType code)
    {
      // The empty string is what the caller gets for any value not listed below, such as an
      // integer cast to HatchType that has no case.
      var result = "";
      string language = sydetro.iasm.Language;
      switch (code)
      {
        case HatchType.HORIZONTAL:
          result = "HORIZONTAL";
          break;

        case HatchType.VERTICAL:
          result = "VERTICAL";
          break;

        case HatchType.FORWARDDIAGONAL:
          result = "FORWARDDIAGONAL";
          break;

        case HatchType.BACKWARDDIAGONAL:
          result = "BACKWARDDIAGONAL";
          break;

        case HatchType.LARGEGRID:
          result = "LARGEGRID";
          break;

        case HatchType.DIAGONALCROSS:
          result = "DIAGONALCROSS";
          break;

        case HatchType.PERCENT05:
          result = "PERCENT05";
          break;

        case HatchType.PERCENT10:
          result = "PERCENT10";
          break;

        case HatchType.PERCENT20:
          result = "PERCENT20";
          break;

        case HatchType.PERCENT25:
          result = "PERCENT25";
          break;

        case HatchType.PERCENT30:
          result = "PERCENT30";
          break;

        case HatchType.PERCENT40:
          result = "PERCENT40";
          break;

        case HatchType.PERCENT50:
          result = "PERCENT50";
          break;

        case HatchType.PERCENT60:
          result = "PERCENT60";
          break;

        case HatchType.PERCENT70:
          result = "PERCENT70";
          break;

        case HatchType.PERCENT75:
          result = "PERCENT75";
          break;

        case HatchType.PERCENT80:
          result = "PERCENT80";
          break;

        case HatchType.PERCENT90:
          result = "PERCENT90";
          break;

        case HatchType.LIGHTDOWNWARDDIAGONAL:
          result = "LIGHTDOWNWARDDIAGONAL";
          break;

        case HatchType.LIGHTUPWARDDIAGONAL:
          result = "LIGHTUPWARDDIAGONAL";
          break;
      }

      // Returns either one of the case literals or the initial empty string; null is never
      // returned from this overload.
      return result;
    }

    /// <summary>
    /// Maps a mask mode to a resource text; Xor and And use the separate keys __SYS_0510 and
    /// __SYS_0511, and None uses __SYS_0156.
    /// </summary>
    public static string GetCommCodeName(MaskMode code)
    {
      var result = "";

      string language = sydetro.iasm.Language;
      switch (code)
      {
        case MaskMode.None:
          // Passes the key together with a Korean text; the returned string is used as it comes
          // back from GetAppResource, with no further trimming or checking here.
          result = sydetro.iasm.Module.GetAppResource("__SYS_0156", "없음", "", "", "");
          break;

        case MaskMode.Xor:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0510", "전경 투명", "", "", "");
          break;

        case MaskMode.And:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0511", "배경 투명", "", "", "");
          break;
      }

      return result;
    }

    /// <summary>
    /// Maps each fill mode to a resource lookup, so every listed FillMode value produces
    /// localized-style text rather than an English literal.
    /// </summary>
    public static string GetCommCodeName(FillMode code)
    {
      var result = "";
      string language = sydetro.iasm.Language;
      switch (code)
      {
        case FillMode.None:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0512", "채우기없음", "", "", "");
          break;

        case FillMode.SolidFill:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0513", "단색", "", "", "");
          break;

        case FillMode.Gradient:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0514", "그라데이션", "", "", "");
          break;

        case FillMode.Pattern:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0515", "패턴", "", "", "");
          break;

        case FillMode.NormalImageFile:
          // NormalImageFile uses key __SYS_0046, which lies outside the __SYS_0512 to __SYS_0520
          // run used by the other fill modes; changing that resource entry affects whatever else
          // reads __SYS_0046.
          result = sydetro.iasm.Module.GetAppResource("__SYS_0046", "이미지", "", "", "");
          break;

        case FillMode.VectorImageFile:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0516", "벡터 이미지", "", "", "");
          break;

        case FillMode.AnimationFile:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0517", "GIF 애니메이션", "", "", "");
          break;

        case FillMode.DefaultLibrary:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0518", "이미지 라이브러리", "", "", "");
          break;

        case FillMode.PartsLibrary:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0519", "파츠 라이브러리", "", "", "");
          break;

        case FillMode.BaseShape:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0520", "기본모양", "", "", "");
          break;
      }

      return result;
    }

    /// <summary>
    /// Maps animation speed to a fixed English word that matches the member name; no resource
    /// lookup is involved.
    /// </summary>
    public static string GetCommCodeName(AnimationSpeed code)
    {
      var result = "";
      string language = sydetro.iasm.Language;
      switch (code)
      {
        case AnimationSpeed.Fast:
          result = "Fast";
          break;

        case AnimationSpeed.Normal:
          result = "Normal";
          break;

        case AnimationSpeed.Slow:
          result = "Slow";
          break;
      }

      return result;
    }

    /// <summary>
    /// Maps a numeric data type to a capitalized literal that does not always mirror the member
    /// name, for example type_uint gives "Uint", type_ulong gives "Ulong" and type_halffloat gives
    /// "HalfFloat".
    /// </summary>
    public static string GetCommCodeName(TranslateNumberType code)
    {
      var result = "";

      // The extra brace block only scopes the switch; the switch and its empty-string fallback
      // behave the same as in the other overloads.
      string language = sydetro.iasm.Language;
      {
        switch (code)
        {
          case TranslateNumberType.type_byte:
            result = "Byte";
            break;

          case TranslateNumberType.type_short:
            result = "Short";
            break;

          case TranslateNumberType.type_ushort:
            result = "UShort";
            break;

          case TranslateNumberType.type_halffloat:
            result = "HalfFloat";
            break;

          case TranslateNumberType.type_int:
            result = "Int";
            break;

          case TranslateNumberType.type_uint:
            result = "Uint";
            break;

          case TranslateNumberType.type_float:
            result = "Float";
            break;

          case TranslateNumberType.type_long:
            result = "Long";
            break;

          case TranslateNumberType.type_ulong:
            result = "Ulong";
            break;

          case TranslateNumberType.type_double:
            result = "Double";
            break;
        }
      }

      return result;
    }

    /// <summary>
    /// Maps the source of a numeric value (a device, a reference device, or a fixed value) to
    /// resource text through keys __SYS_0201, __SYS_0521 and __SYS_0299.
    /// </summary>
    public static string GetCommCodeName(NumberValueType code)
    {
      var result = "";

      string language = sydetro.iasm.Language;
      {
        switch (code)
        {
          case NumberValueType.Device:
            result = sydetro.iasm.Module.GetAppResource("__SYS_0201", "디바이스", "", "", "");
            break;

          case NumberValueType.DefalutDevice:
            result = sydetro.iasm.Module.GetAppResource("__SYS_0521", "기준디바이스", "", "", "");
            break;

          case NumberValueType.Fixed:
            result = sydetro.iasm.Module.GetAppResource("__SYS_0299", "고정값", "", "", "");
            break;
        }
      }

      return result;
    }

    /// <summary>
    /// Maps rotation direction to resource text, with Clockwise on __SYS_0352 and CounterClockwise
    /// on __SYS_0353.
    /// </summary>
    public static string GetCommCodeName(ClockDirection code)
    {
      var result = "";
      string language = sydetro.iasm.Language;
      switch (code)
      {
        case ClockDirection.Clockwise:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0352", "시계방향", "", "", "");
          break;

        case ClockDirection.CounterClockwise:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0353", "반시계방향", "", "", "");
          break;
      }

      return result;
    }

    /// <summary>
    /// Maps image layout mode to a literal equal to the member name, so UniformToFill gives
    /// "UniformToFill".
    /// </summary>
    public static string GetCommCodeName(ImageLayoutMode code)
    {
      var result = "";

      string language = sydetro.iasm.Language;
      switch (code)
      {
        case ImageLayoutMode.None:
          result = "None";
          break;

        case ImageLayoutMode.Fill:
          result = "Fill";
          break;

        case ImageLayoutMode.Uniform:
          result = "Uniform";
          break;

        case ImageLayoutMode.UniformToFill:
          result = "UniformToFill";
          break;
      }

      return result;
    }

    /// <summary>
    /// Maps byte order to the literal "LittleEndian" or "BigEndian"; any other value yields the
    /// empty string.
    /// </summary>
    public static string GetCommCodeName(EndianType code)
    {
      var result = "";
      string language = sydetro.iasm.Language;
      switch (code)
      {
        case EndianType.LittleEndian:
          result = "LittleEndian";
          break;

        case EndianType.BigEndian:
          result = "BigEndian";
          break;
      }

      return result;
    }

    /// <summary>
    /// Maps a number display format to text; every case except BCD goes through GetAppResource, and
    /// BCD is resolved from the language string instead.
    /// </summary>
    public static string GetCommCodeName(NumberTypes code)
    {
      var result = "";
      string language = sydetro.iasm.Language;
      switch (code)
      {
        case NumberTypes.SignDecimal:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0319", "부호 있는 10진수", "", "", "");
          break;

        case NumberTypes.UnSignDecimal:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0318", "부호 없는 10진수", "", "", "");
          break;

        case NumberTypes.Octal:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0321", "8진수", "", "", "");
          break;

        case NumberTypes.HexDecimal:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0322", "16진수", "", "", "");
          break;

        case NumberTypes.Binary:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0320", "2진수", "", "", "");
          break;

        // BCD has no resource key; it is chosen by matching the language against two spellings
        // each of en-US and ko-KR, with a default for anything else.
        case NumberTypes.BCD:
          {
            // All three branches, including the default, assign "BCD", so the result is "BCD"
            // whatever language is set, even when Language is null (a switch on a null string
            // takes the default branch).
            switch (language)
            {
              case "en-US":
              case "en-us":
                result = "BCD";
                break;
              case "ko-KR":
              case "ko-kr":
                result = "BCD";
                break;
              default:
                result = "BCD";
                break;
            }
          }

          break;

        case NumberTypes.RealNumber:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0323", "실수", "", "", "");
          break;
      }

      return result;
    }

    /// <summary>
    /// Maps a translate condition type to resource text; BitOn and BitOff share keys __SYS_0523 and
    /// __SYS_0524 with BitTriggerType.On and Off further down, so editing those entries changes
    /// both displays.
    /// </summary>
    public static string GetCommCodeName(TranslateType code)
    {
      var result = "";
      string language = sydetro.iasm.Language;
      switch (code)
      {
        case TranslateType.BitOn:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0523", "비트 ON", "", "", "");
          break;
        case TranslateType.BitOff:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0524", "비트 OFF", "", "", "");
          break;
        case TranslateType.MultiBit:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0525", "다중 비트", "", "", "");
          break;
        case TranslateType.Word:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0526", "워드 조건", "", "", "");
          break;
      }

      return result;
    }

    /// <summary>
    /// Maps an interlock control type to a literal that matches its member name, for example Region
    /// gives "Region".
    /// </summary>
    public static string GetCommCodeName(InterlockControlType code)
    {
      var result = "";
      string language = sydetro.iasm.Language;
      switch (code)
      {
        case InterlockControlType.OnBit:
          result = "OnBit";
          break;

        case InterlockControlType.OffBit:
          result = "OffBit";
          break;

        case InterlockControlType.Region:
          result = "Region";
          break;

        case InterlockControlType.MultiBit:
          result = "MultiBit";
          break;
      }

      return result;
    }

    /// <summary>
    /// Maps an action processing type to a literal equal to the member name; Nphase keeps its
    /// casing exactly as written.
    /// </summary>
    public static string GetCommCodeName(ActionProcessType code)
    {
      var result = "";
      string language = sydetro.iasm.Language;
      switch (code)
      {
        case ActionProcessType.Bit:
          result = "Bit";
          break;

        case ActionProcessType.Word:
          result = "Word";
          break;

        case ActionProcessType.Multi:
          result = "Multi";
          break;

        case ActionProcessType.Screen:
          result = "Screen";
          break;

        case ActionProcessType.Special:
          result = "Special";
          break;

        case ActionProcessType.Nphase:
          result = "Nphase";
          break;
      }

      return result;
    }

    /// <summary>
    /// Maps a script terms type to its member name as a literal, so None gives the visible text
    /// "None" rather than an empty string.
    /// </summary>
    public static string GetCommCodeName(ScriptTermsType code)
    {
      var result = "";

      var language = sydetro.iasm.Language;
      switch (code)
      {
        case ScriptTermsType.None:
          result = "None";
          break;

        case ScriptTermsType.Staticscript:
          result = "Staticscript";
          break;

        case ScriptTermsType.Internalscript:
          result = "Internalscript";
          break;
      }

      return result;
    }

    /// <summary>
    /// Maps a comparison operator to its symbol, for example Less_than_or_Equal_to gives "&lt;="
    /// and IsNot gives "!=".
    /// </summary>
    public static string GetCommCodeName(OperationTerms code)
    {
      var result = "";
      var language = sydetro.iasm.Language;
      switch (code)
      {
        case OperationTerms.Less_than:
          // Unlike the other lookups, these calls pass an empty key and the operator symbol; the
          // result is whatever GetAppResource returns for that pair.
          result = sydetro.iasm.Module.GetAppResource("", "<", "", "", "");
          break;

        case OperationTerms.Less_than_or_Equal_to:
          result = sydetro.iasm.Module.GetAppResource("", "<=", "", "", "");
          break;

        case OperationTerms.Equal:
          result = sydetro.iasm.Module.GetAppResource("", "==", "", "", "");
          break;

        case OperationTerms.IsNot:
          result = sydetro.iasm.Module.GetAppResource("", "!=", "", "", "");
          break;

        case OperationTerms.Greater_than:
          result = sydetro.iasm.Module.GetAppResource("", ">", "", "", "");
          break;

        case OperationTerms.Greater_than_or_Equal_to:
          result = sydetro.iasm.Module.GetAppResource("", ">=", "", "", "");
          break;
      }

      return result;
    }

    /// <summary>
    /// Maps where a marking sits relative to a border (inside, middle, outside) to resource keys
    /// __SYS_0533 to __SYS_0535, in that order.
    /// </summary>
    public static string GetCommCodeName(MarkingDirection code)
    {
      var result = "";
      string language = sydetro.iasm.Language;
      switch (code)
      {
        case MarkingDirection.BoarderIn:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0533", "안쪽", "", "", "");
          break;

        case MarkingDirection.BoardMiddle:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0534", "중간", "", "", "");
          break;

        case MarkingDirection.BoarderOut:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0535", "바깥쪽", "", "", "");
          break;
      }

      return result;
    }

    /// <summary>
    /// Maps a marking shape to a literal equal to its member name, spelling included, so
    /// ThreeQuerterCircle gives "ThreeQuerterCircle".
    /// </summary>
    public static string GetCommCodeName(MarkingShape code)
    {
      var result = "";
      string language = sydetro.iasm.Language;
      switch (code)
      {
        case MarkingShape.UpRectangle:
          result = "UpRectangle";
          break;

        case MarkingShape.DownRectangle:
          result = "DownRectangle";
          break;

        case MarkingShape.LeftRectangle:
          result = "LeftRectangle";
          break;

        case MarkingShape.RightRectangle:
          result = "RightRectangle";
          break;

        case MarkingShape.Circle:
          result = "Circle";
          break;

        case MarkingShape.HalfCircle:
          result = "HalfCircle";
          break;

        case MarkingShape.ThreeQuerterCircle:
          result = "ThreeQuerterCircle";
          break;

        case MarkingShape.QuerterCircle:
          result = "QuerterCircle";
          break;
      }

      return result;
    }

    /// <summary>
    /// Maps a byte swap order to its four-letter pattern; for example CDAB gives "CDAB", so the
    /// text shows the resulting byte order directly.
    /// </summary>
    public static string GetCommCodeName(ByteSwapType code)
    {
      var result = "";
      string language = sydetro.iasm.Language;
      switch (code)
      {
        case ByteSwapType.ABCD:
          result = "ABCD";
          break;

        case ByteSwapType.CDAB:
          result = "CDAB";
          break;

        case ByteSwapType.BADC:
          result = "BADC";
          break;

        case ByteSwapType.DCBA:
          result = "DCBA";
          break;
      }

      return result;
    }

    /// <summary>
    /// Maps a script condition type to an English literal; WordValue and WordChanged give two-word
    /// texts ("Word Compare", "Word Changed") that differ from their member names.
    /// </summary>
    public static string GetCommCodeName(ScriptConditionType code)
    {
      var result = "";
      string language = sydetro.iasm.Language;
      switch (code)
      {
        case ScriptConditionType.None:
          result = "None";
          break;

        case ScriptConditionType.Bit:
          result = "Bit";

          break;

        case ScriptConditionType.WordValue:
          result = "Word Compare";

          break;

        case ScriptConditionType.WordChanged:
          result = "Word Changed";

          break;

        case ScriptConditionType.Schedule:
          result = "Schedule";

          break;
      }

      return result;
    }

    /// <summary>
    /// Maps a bit trigger type to resource text; Up and Down use edge keys __SYS_0456 and
    /// __SYS_0457, and Reverse uses __SYS_3085.
    /// </summary>
    public static string GetCommCodeName(BitTriggerType code)
    {
      var result = "";
      string language = sydetro.iasm.Language;
      switch (code)
      {
        case BitTriggerType.Up:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0456", "상승 에지", "", "", "");
          break;

        case BitTriggerType.Down:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0457", "하강 에지", "", "", "");
          break;

        // On and Off reuse the same keys and Korean texts as TranslateType.BitOn and BitOff, so
        // both enums show identical labels for these states.
        case BitTriggerType.On:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0523", "비트 ON", "", "", "");
          break;

        case BitTriggerType.Off:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0524", "비트 OFF", "", "", "");
          break;

        case BitTriggerType.Reverse:
          result = sydetro.iasm.Module.GetAppResource("__SYS_3085", "에지", "", "", "");
          break;
      }

      return result;
    }

    /// <summary>
    /// Maps a schedule type to resource text: YMDHMS uses key __SYS_0149 and WHM uses __SYS_3086.
    /// </summary>
    public static string GetCommCodeName(ScriptScheduleType code)
    {
      var result = "";
      string language = sydetro.iasm.Language;
      switch (code)
      {
        case ScriptScheduleType.YMDHMS:
          result = sydetro.iasm.Module.GetAppResource("__SYS_0149", "날짜/시간", "", "", "");
          break;

        case ScriptScheduleType.WHM:
          result = sydetro.iasm.Module.GetAppResource("__SYS_3086", "요일/시간", "", "", "");
          break;
      }

      return result;
    }

    /// <summary>
    /// Maps a logic combiner to "AND" or "OR"; None and any unlisted value both give the empty
    /// string.
    /// </summary>
    public static string GetCommCodeName(ScriptConditionLogicType code)
    {
      var result = "";
      string language = sydetro.iasm.Language;
      switch (code)
      {
        // None has its own case but assigns nothing, so it returns the initial empty string rather
        // than a word such as "None" as ScriptTermsType does.
        case ScriptConditionLogicType.None:
          break;
        case ScriptConditionLogicType.AND:
          result = "AND";
          break;

        case ScriptConditionLogicType.OR:
          result = "OR";
          break;

      }

      // The empty result for None lets a caller join condition texts without adding a connector
      // word.
      return result;
    }
  }
}
