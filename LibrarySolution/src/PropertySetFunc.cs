/*
 * Copies per-property defaults and limits from reference entries onto drawing-object settings.
 * Each entry is a ReferenceStruct found through ReferenceFileFunc in a SortedList keyed by string.
 * Init_* methods seed new or newly created settings from each entry's Default string. TransFunc_*
 * methods reconcile existing values: an entry with IsEnable false forces its Default, and an
 * enabled entry keeps the value unless it falls outside a two-item range or an allowed list in
 * RangeOrList. Small bool, colour, number, enum and byte-number checkers do the per-field work,
 * and the composite fill, character, line, effect, security, interlock, offset, script, date-time,
 * word-function and logging methods call them field by field. Several TransFunc methods hand off
 * to their Init counterpart when a sub-object is null, and the character methods read the target
 * machine's FontKind to decide which vector and bitmap font parts may exist.
 */
using sydetro;
using sydetro.Type;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
namespace LibrarySolution
{
    /// <summary>
    /// Static helpers with no fields, so callers share no state through this class and may call the
    /// methods in any order; every effect lands on the objects passed in, and in a few places on
    /// the project's bitmap list or image folder.
    /// </summary>
    public static class PropertySetFunc
    {
        /// <summary>
        /// The body is empty, so calling it has no effect; the class keeps no state that would need
        /// setting up.
        /// </summary>
        public static void Init()
        { 

        }

        /// <summary>
        /// Builds a new CharSetting whose font parts match a font kind. With ForceSelected false
        /// the kind comes from the target machine's ReferenceComm.FontKind and Type is ignored;
        /// with ForceSelected true the Type argument decides and Pdata is not read at all. ALL
        /// creates vector and bitmap data and display objects and selects Vector as the display
        /// FontType; VectorFont or BitmapFont creates only its own pair and FontType; any other
        /// kind leaves both font parts null and FontType as the constructor set it.
        /// </summary>
        public static CharSetting CoreCharSettingFontType(ProjectData Pdata, bool ForceSelected = false,
            ModelFontKinds Type = ModelFontKinds.ALL)
        {
            CharSetting result = new CharSetting();
            // Data and Display must exist before the switch writes into them; these checks create
            // them only if the CharSetting constructor left them null.
            if (result.Data == null) 
                result.Data = new CharData();
            if (result.Display == null) result.Display = new CharDisplay();
            if(ForceSelected == false)
            {
                // Example: a machine whose FontKind is BitmapFont yields Data.Bitmap and
                // Display.BitmapFont set, Data.Vector and Display.VectorFont null, and FontType
                // Bitmap.
                switch (Pdata.TargetMachine.ReferenceComm.FontKind)
                {
                    case ModelFontKinds.ALL:
                        result.Data.Vector = new VectorFontData();
                        result.Data.Bitmap = new BitmapFontData();
                        result.Display.VectorFont = new VectorFontDisplay();
                        result.Display.BitmapFont = new BitmapFontDisplay();
                        // When both kinds are available the vector font is the starting selection;
                        // callers may change it later through CHAR_FONTTYPE.
                        result.Display.FontType = FontTypes.Vector;
                        break;
                    case ModelFontKinds.VectorFont:
                        result.Data.Vector = new VectorFontData();
                        result.Display.VectorFont = new VectorFontDisplay();
                        result.Display.FontType = FontTypes.Vector;
                        break;
                    case ModelFontKinds.BitmapFont:
                        result.Data.Bitmap = new BitmapFontData();
                        result.Display.BitmapFont = new BitmapFontDisplay();
                        result.Display.FontType = FontTypes.Bitmap;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Type defaults to ALL, so a call with ForceSelected true and no Type produces
                // both font parts, the same as an ALL machine.
                switch (Type)
                {
                    case ModelFontKinds.ALL:
                        result.Data.Vector = new VectorFontData();
                        result.Data.Bitmap = new BitmapFontData();
                        result.Display.VectorFont = new VectorFontDisplay();
                        result.Display.BitmapFont = new BitmapFontDisplay();
                        result.Display.FontType = FontTypes.Vector;
                        break;
                    case ModelFontKinds.VectorFont:
                        result.Data.Vector = new VectorFontData();
                        result.Display.VectorFont = new VectorFontDisplay();
                        result.Display.FontType = FontTypes.Vector;
                        break;
                    case ModelFontKinds.BitmapFont:
                        result.Data.Bitmap = new BitmapFontData();
                        result.Display.BitmapFont = new BitmapFontDisplay();
                        result.Display.FontType = FontTypes.Bitmap;
                        break;
                    default:
                        break;
                }
            }
            return result;
        }
      
        /// <summary>
        /// Returns the entry's Default parsed with ExtensionString.ToBool when an entry exists for
        /// Data and its Default is non-empty; in every other case Value comes back unchanged.
        /// Unlike TransFunc_BoolCheck it ignores IsEnable, since seeding always takes the default,
        /// and it does not test Data for null before the lookup.
        /// </summary>
        public static bool Init_BoolCheck(NameValue Data , SortedList<string , ReferenceStruct> DrawDataRefs , bool Value)
        {
            bool result = Value;
         
            // The lookup result decides everything: no entry means the caller's value stands.
            ReferenceStruct Refinfo = ReferenceFileFunc.GetRefInfo(DrawDataRefs, Data);
            if (Refinfo != null)
            {
                if (!sydetro.ExtensionString.IsNullOrEmpty(Refinfo.Default))
                {
                    result = sydetro.ExtensionString.ToBool(Refinfo.Default);
                }
            }
            return result;
        }

        /// <summary>
        /// Reconciles an existing flag. A null key, a missing entry or an enabled entry return
        /// CurrentValue untouched; only an entry with IsEnable false changes it, to its Default.
        /// Example: CurrentValue true with a disabled entry whose Default parses to false returns
        /// false.
        /// </summary>
        public static bool TransFunc_BoolCheck(NameValue Value, SortedList<string, ReferenceStruct> DrawDataRefs,
            bool CurrentValue)
        {
            bool result = CurrentValue;
            if (Value != null)
            {
                ReferenceStruct Refinfo = ReferenceFileFunc.GetRefInfo(DrawDataRefs, Value);
                if (Refinfo != null)
                {
                    // An enabled entry leaves the flag as the user set it; booleans have no range
                    // or list to check against.
                    if (Refinfo.IsEnable == true)
                    {
                    }
                    else
                    {
                        if (!sydetro.ExtensionString.IsNullOrEmpty(Refinfo.Default))
                            result = sydetro.ExtensionString.ToBool(Refinfo.Default);
                        else
                        {
                            // 값을 변경 하지 못하게 막는 경우에는  Default 값으로 설정 하지 않는 경우가 있다
                            // 값을 읽을수 없는 경우 False로 처리 한다. 
                            result = false;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Parses the entry's Default as an ARGB string through
        /// ExtensionDrawing.ToStringARGBToColor and returns that colour. A null key, an empty or
        /// missing Default, or a parse that throws all return Value unchanged, so a bad default
        /// never stops initialisation.
        /// </summary>
        public static System.Drawing.Color Init_ColorCheck(ProjectData Pdata  , SortedList<string, ReferenceStruct> DrawDataRefs, NameValue Data,
            System.Drawing.Color Value)
        {
            System.Drawing.Color result = Value;

            if (Data != null)
            {
                string DataDefalut = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, Data);
                if (!sydetro.ExtensionString.IsNullOrEmpty(DataDefalut))
                {
                    // Any parse exception is swallowed on purpose here: the passed colour remains
                    // the result.
                    try
                    {
                        result = sydetro.ExtensionDrawing.ToStringARGBToColor(DataDefalut);
                    }
                    catch
                    {
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Reconciles a colour under two policies chosen by the machine's ColorType. On a Mono
        /// machine a colour that equals Black or White is kept, and any other colour is replaced by
        /// a parsable Default whether or not the entry is enabled. On other machines an enabled
        /// entry keeps the colour and a disabled one takes its Default. Missing keys, missing
        /// entries, empty defaults and parse failures all keep CurrentValue.
        /// </summary>
        public static System.Drawing.Color TransFunc_ColorCheck(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, NameValue Value, 
            System.Drawing.Color CurrentValue)
        {
            System.Drawing.Color result = CurrentValue;

            if(Pdata.TargetMachine.ReferenceComm.ColorType == MarchineColorType.Mono)
            {
                // System.Drawing.Color equality also compares whether a colour is a named known
                // colour, so a black built from ARGB values does not match Color.Black here and
                // goes on to the Default check.
                if (CurrentValue == System.Drawing.Color.Black || CurrentValue == System.Drawing.Color.White)
                { 
                    return CurrentValue;
                }
                else
                {
                    // Example: on a Mono machine CurrentValue Red with a Default that parses to
                    // black returns that black; with an empty Default Red is returned as is.
                    if(Value!= null)
                    { 
                        ReferenceStruct Refinfo = ReferenceFileFunc.GetRefInfo(DrawDataRefs, Value);
                        if(Refinfo!= null)
                        {
                            // The Mono branch skips the IsEnable test, so even an editable entry
                            // cannot keep a colour other than black or white when a usable Default
                            // exists.
                            if (!sydetro.ExtensionString.IsNullOrEmpty(Refinfo.Default))
                            {
                                try
                                {
                                    result = sydetro.ExtensionDrawing.ToStringARGBToColor(Refinfo.Default);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
 
            }
            else
            { 
                if (Value != null)
                {
                    ReferenceStruct Refinfo = ReferenceFileFunc.GetRefInfo(DrawDataRefs, Value);
                    if (Refinfo != null)
                    {
                        // Non-mono machines follow the usual rule: enabled entries keep the
                        // current colour.
                        if (Refinfo.IsEnable == true)
                        {
                        }
                        else
                        {
                            if (!sydetro.ExtensionString.IsNullOrEmpty(Refinfo.Default))
                            {
                                try
                                {
                                    result = sydetro.ExtensionDrawing.ToStringARGBToColor(Refinfo.Default);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        public static double Init_NumberCheck(NameValue Data, SortedList<string, ReferenceStruct> DrawDataRefs,
            double Value)
        {
            double result = Value;

            ReferenceStruct Refinfo = ReferenceFileFunc.GetRefInfo(DrawDataRefs, Data);
            if (Refinfo != null)
            {
                if (!sydetro.ExtensionString.IsNullOrEmpty(Refinfo.Default))
                {
                    if (sydetro.ExtensionString.isNumber(Refinfo.Default))
                        result = sydetro.ExtensionString.ToInteger(Refinfo.Default);
                }
            }
            return result;
        }

        /// <summary>
        /// Reconciles a number. For an enabled entry whose RangeOrList holds exactly two items,
        /// those items are inclusive bounds in either order: a value inside is kept, a value
        /// outside becomes the numeric Default, or the lower bound when the Default is empty or not
        /// numeric. Enabled entries with any other item count keep the value. Disabled entries take
        /// a numeric Default and otherwise keep the value. Example: RangeOrList [100, 10],
        /// CurrentValue 150, Default "abc" gives 10.
        /// </summary>
        public static double TransFunc_NumberCheck(NameValue Value, SortedList<string, ReferenceStruct> DrawDataRefs,
            double CurrentValue)
        {
            double result = CurrentValue;
            if (Value != null)
            {
                ReferenceStruct Refinfo = ReferenceFileFunc.GetRefInfo(DrawDataRefs, Value);
                if (Refinfo != null)
                {
                    if (Refinfo.IsEnable == true)
                    {
                        // Only a two-item list is read as a range; a list of one or three items
                        // skips all checking and the current value is kept.
                        if (Refinfo.RangeOrList.Count == 2)
                        {
                            int temmin = sydetro.ExtensionObject.ToInteger(Refinfo.RangeOrList[0]);
                            int temmax = sydetro.ExtensionObject.ToInteger(Refinfo.RangeOrList[1]);
                            // Min and Max make the stored order of the two bounds irrelevant, so
                            // [100, 10] and [10, 100] describe the same range.
                            int min  = Math.Min(temmin , temmax);
                            int max = Math.Max(temmin, temmax);
                            // The int bounds are compared with a double, so a fractional value
                            // such as 10.5 with bounds 10 and 11 counts as inside.
                            if (min <= CurrentValue && max >= CurrentValue)
                            {
                            }
                            else
                            {
                                // The Default is preferred over the bound when it is numeric; it
                                // is not itself checked against the range.
                                if (!sydetro.ExtensionString.IsNullOrEmpty(Refinfo.Default))
                                {
                                    if (sydetro.ExtensionString.isNumber(Refinfo.Default))
                                        result = sydetro.ExtensionString.ToDouble(Refinfo.Default);
                                    else
                                        result = min;
                                }
                                else
                                {
                                    result = min;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A disabled entry forces its numeric Default; a non-numeric Default
                        // leaves the current value.
                        if (!sydetro.ExtensionString.IsNullOrEmpty(Refinfo.Default))
                        {
                            if (sydetro.ExtensionString.isNumber(Refinfo.Default))
                            {
                                result = sydetro.ExtensionString.ToDouble(Refinfo.Default);
                            }
                        }
                    }
                }
            }
            return result;
        }




        /// <summary>
        /// Encodes a numeric Default into a byte list for ValueType with
        /// DisplayFunc.StringNumberDataToBytes and returns it; otherwise returns Value. The Count
        /// check below dereferences the result, so Value must be non-null when no numeric default
        /// applies.
        /// </summary>
        public static HwCommList<byte> Init_NumberCheckBytes(NameValue Data, SortedList<string, ReferenceStruct> DrawDataRefs,
                    HwCommList<byte> Value,ByteDataType ValueType = ByteDataType.Tint)
        {
            HwCommList<byte> result = Value;

            ReferenceStruct Refinfo = ReferenceFileFunc.GetRefInfo(DrawDataRefs, Data);
            if (Refinfo != null)
            {
                if (!sydetro.ExtensionString.IsNullOrEmpty(Refinfo.Default))
                {
                    if (sydetro.ExtensionString.isNumber(Refinfo.Default))
                        result = DisplayFunc.StringNumberDataToBytes(ValueType, Refinfo.Default);
                }
            }
            // An empty list, whether passed in or produced by the encoder, is replaced by the
            // encoding of "0" for ValueType.
            if (result.Count == 0)
                result = DisplayFunc.StringNumberDataToBytes(ValueType, "0");
            return result;
        }


        /// <summary>
        /// Reconciles a number stored as bytes. CurrentValue is first decoded under ValueType to a
        /// double, then checked like TransFunc_NumberCheck; new bytes are produced only when the
        /// value changes or a disabled entry supplies its Default, otherwise the caller's list
        /// instance is returned. ValueType must describe how CurrentValue was encoded, since the
        /// same type decodes and re-encodes it.
        /// </summary>
        public static HwCommList<byte> TransFunc_NumberCheckBytes(NameValue Value, SortedList<string, ReferenceStruct> DrawDataRefs,
           HwCommList<byte> CurrentValue, ByteDataType ValueType = ByteDataType.Tint)
        {
            HwCommList<byte> result = CurrentValue;
            // Stays 0 for ByteDataType.None and any unlisted type, so the range test then checks
            // zero against the bounds.
            double CurrentIntValue = 0;
            // Each case decodes the bytes to a string with BytesToStringNumberData and parses it
            // with the parser whose width matches the type.
            switch (ValueType)
            {
                case ByteDataType.None:
                    break;
                // Tbyte and TUbyte are parsed as int and then cast to sbyte or byte; under
                // unchecked conversion a decoded 200 becomes -56 for Tbyte before the range test.
                case ByteDataType.Tbyte:
                    CurrentIntValue = (sbyte)sydetro.ExtensionString.ToInteger(DisplayFunc.BytesToStringNumberData(ValueType, CurrentValue));
                    break;
                case ByteDataType.TUbyte:
                    CurrentIntValue = (byte)sydetro.ExtensionString.ToInteger(DisplayFunc.BytesToStringNumberData(ValueType, CurrentValue));
                    break;
                case ByteDataType.TShort:
                    CurrentIntValue = sydetro.ExtensionString.ToShort(DisplayFunc.BytesToStringNumberData(ValueType, CurrentValue));
                    break;
                case ByteDataType.TUShort:
                    CurrentIntValue = sydetro.ExtensionString.ToUShort(DisplayFunc.BytesToStringNumberData(ValueType, CurrentValue));
                    break;
                case ByteDataType.Tint:
                    CurrentIntValue = sydetro.ExtensionString.ToInteger(DisplayFunc.BytesToStringNumberData(ValueType, CurrentValue));
                    break;
                case ByteDataType.Tuint:
                    CurrentIntValue = sydetro.ExtensionString.ToUInteger(DisplayFunc.BytesToStringNumberData(ValueType, CurrentValue));
                    break;
                case ByteDataType.TLong:
                    CurrentIntValue = sydetro.ExtensionString.ToLong(DisplayFunc.BytesToStringNumberData(ValueType, CurrentValue));
                    break;
                case ByteDataType.TUlong:
                    CurrentIntValue = sydetro.ExtensionString.ToULong(DisplayFunc.BytesToStringNumberData(ValueType, CurrentValue));
                    break;
                default:
                    break;
            }


            if (Value != null)
            {
                ReferenceStruct Refinfo = ReferenceFileFunc.GetRefInfo(DrawDataRefs, Value);
                if (Refinfo != null)
                {
                    if (Refinfo.IsEnable == true)
                    {
                        // As in TransFunc_NumberCheck, only a two-item RangeOrList is read as
                        // bounds; other counts keep the bytes untouched.
                        if (Refinfo.RangeOrList.Count == 2)
                        {
                            int temmin = sydetro.ExtensionObject.ToInteger(Refinfo.RangeOrList[0]);
                            int temmax = sydetro.ExtensionObject.ToInteger(Refinfo.RangeOrList[1]);
                            int min = Math.Min(temmin, temmax);
                            int max = Math.Max(temmin, temmax);
                            // The bounds are inclusive, as in TransFunc_NumberCheck, so a value
                            // equal to min or max is kept.
                            if (min <= CurrentIntValue && max >= CurrentIntValue)
                            {
                            }
                            else
                            {
                                // The Default is parsed with ToInteger here, so an out-of-range
                                // value is replaced by a whole number even for wide types, or by
                                // min when the Default is empty or not numeric.
                                if (!sydetro.ExtensionString.IsNullOrEmpty(Refinfo.Default))
                                {
                                    if (sydetro.ExtensionString.isNumber(Refinfo.Default))
                                        CurrentIntValue = sydetro.ExtensionString.ToInteger(Refinfo.Default);
                                    else
                                        CurrentIntValue = min;
                                }
                                else
                                {
                                    CurrentIntValue = min;
                                }
                                // Re-encoding happens only on this out-of-range path, from the
                                // number's ToString form; an in-range value keeps the original
                                // list.
                                result = DisplayFunc.StringNumberDataToBytes(ValueType, CurrentIntValue.ToString());

                            }
                        }
                    }
                    else
                    {
                        // A disabled entry encodes its numeric Default string directly, without
                        // any range test.
                        if (!sydetro.ExtensionString.IsNullOrEmpty(Refinfo.Default))
                        {
                            if (sydetro.ExtensionString.isNumber(Refinfo.Default))
                                result = DisplayFunc.StringNumberDataToBytes(ValueType, Refinfo.Default);
                        }
                    }
                }
            }
            return result;
        }



        /// <summary>
        /// Returns the entry's numeric Default as an int, else Value; a null key also returns
        /// Value. The number is not checked against the members of the caller's enum, which casts
        /// the int straight back.
        /// </summary>
        public static int Init_EnumCheck(NameValue Data , SortedList<string, ReferenceStruct> DrawDataRefs, int Value)
        {
            int result = Value;

            if (Data != null)
            {
                ReferenceStruct Refinfo = ReferenceFileFunc.GetRefInfo(DrawDataRefs, Data);
                if (Refinfo != null)
                {
                    if (!sydetro.ExtensionString.IsNullOrEmpty(Refinfo.Default))
                    {
                        // A non-numeric Default is ignored, so a textual enum name in the
                        // reference has no effect.
                        if (sydetro.ExtensionString.isNumber(Refinfo.Default))
                        {
                            result = sydetro.ExtensionString.ToInteger(Refinfo.Default);
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Reconciles an enum value. For an enabled entry RangeOrList is the set of allowed values:
        /// a listed value is kept, an unlisted one becomes the numeric Default, and a missing or
        /// non-numeric Default keeps the unlisted value. An empty list sends every enabled entry to
        /// the Default. A disabled entry takes its numeric Default outright. Example: list [0, 2],
        /// CurrentValue 1, Default "2" gives 2.
        /// </summary>
        public static int TransFunc_EnumCheck(NameValue Value, SortedList<string, ReferenceStruct> DrawDataRefs, int CurrentValue)
        {
            int result = CurrentValue;

            if (Value != null)
            {
                ReferenceStruct Refinfo = ReferenceFileFunc.GetRefInfo(DrawDataRefs, Value);
                if (Refinfo != null)
                {
                    if(Refinfo.IsEnable == true)
                    { 
                        bool DataExit = false;
                        // Linear scan that stops at the first match; duplicates in the list do not
                        // matter.
                        foreach (int EnumDatasIndex in Refinfo.RangeOrList)
                        {
                            if (CurrentValue == EnumDatasIndex)
                            {
                                DataExit = true;
                                break;
                            }
                        }
                        // The Default replacing an unlisted value is not itself checked against
                        // the list.
                        if (DataExit == false)
                        {
                            if (!sydetro.ExtensionString.IsNullOrEmpty(Refinfo.Default))
                            {
                                if (sydetro.ExtensionString.isNumber(Refinfo.Default))
                                    result = sydetro.ExtensionString.ToInteger(Refinfo.Default);
                            }
                        }
                    }
                    else
                    {
                        if (!sydetro.ExtensionString.IsNullOrEmpty(Refinfo.Default))
                        {
                            if (sydetro.ExtensionString.isNumber(Refinfo.Default))
                                result = sydetro.ExtensionString.ToInteger(Refinfo.Default);
                        }
                    }
                }
            }
            return result;
        }

        public static void Init_FillSetting(ProjectData PData , FillSetting Data, SortedList<string, ReferenceStruct> DrawDataRefs,
     NameValue groupbox,
     NameValue type,
     NameValue soildfill,
     NameValue Gradient,
     NameValue Pattern, NameValue PatternForeColor, NameValue PatternBackColor,
     NameValue DefaultLibrary, NameValue ImageImageStrech, NameValue VectorImageStrech, NameValue DefaultLibeStrech,
     NameValue IMAGE_PROJECTFIND, NameValue IMAGE_FIND,
     NameValue VECTOR_PROJECTFIND, NameValue VECTOR_FIND,
     NameValue GIF_PROJECTFIND, NameValue GIF_FIND, NameValue GIF_EDIT,
     NameValue DEFALUTLIB,
     NameValue PART_PROJECTFIND, NameValue PART_FIND, NameValue BASESHAPEFRAMECOLOR,
     NameValue BASESHAPEFLATECOLOR, NameValue BASESHAPETYPE,
     NameValue MASK_GROUPBOX,
     NameValue MASK_TYPE,
     NameValue MASK_Pattern,
     NameValue BLINK_GROUPBOX,
     NameValue BLINK_USEED,
     NameValue BLINK_SPEED)
        {
            // Each block below applies one default only when its key is non-null and its Default
            // non-empty; otherwise the field keeps its current value.
            if (type != null)
            {
                string FillModeData = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, type);
                if (!sydetro.ExtensionString.IsNullOrEmpty(FillModeData))
                    Data.FillMode = (FillMode)(sydetro.ExtensionString.ToInteger(FillModeData));
            }

            if (soildfill != null)
            {
                string SolidColor = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, soildfill);
                if (!sydetro.ExtensionString.IsNullOrEmpty(SolidColor))
                {
                    try
                    {
                        Data.SolidColor = sydetro.ExtensionDrawing.ToStringARGBToColor(SolidColor);
                    }
                    catch
                    {
                    }
                }
            }

            // Pattern is created before any pattern key is read so the hatch and colour writes
            // below have a target.
            if (Data.Pattern == null)
               Data.Pattern = new PatternSetting();
            // Hatch type comes from the Pattern key; fore and back colours follow, each parsed as
            // ARGB with failures ignored.
            if (Pattern != null)
            {
                string Pat = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, Pattern);
                if (!sydetro.ExtensionString.IsNullOrEmpty(Pat))
                    Data.Pattern.HatchType = (HatchType)(sydetro.ExtensionString.ToInteger(Pat));
            }
            if (PatternForeColor != null)
            {
                string SolidColor = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, PatternForeColor);
                if (!sydetro.ExtensionString.IsNullOrEmpty(SolidColor))
                {
                    try
                    {
                        Data.Pattern.ForeColor = sydetro.ExtensionDrawing.ToStringARGBToColor(SolidColor);
                    }
                    catch
                    {
                    }
                }
            }
            if (PatternBackColor != null)
            {
                string SolidColor = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, PatternBackColor);
                if (!sydetro.ExtensionString.IsNullOrEmpty(SolidColor))
                {
                    try
                    {
                        Data.Pattern.BackColor = sydetro.ExtensionDrawing.ToStringARGBToColor(SolidColor);
                    }
                    catch
                    {
                    }
                }
            }

            // Resolves the default-library image: the reference default is reduced to its real
            // file name, trimmed and lower-cased, and looked up in the global
            // PROJECTDEFINE.ImageLibraryFileListData table to get the library file path. Nothing
            // happens when the table is null or lacks that name.
            if (DefaultLibrary != null)
            {
                string Organname = sydetro.iasm.File.GetFileRealName( ReferenceFileFunc.GetRefDefalut(DrawDataRefs, DefaultLibrary));
                if (PROJECTDEFINE.ImageLibraryFileListData != null)
                {
                    if (PROJECTDEFINE.ImageLibraryFileListData.ContainsKey(sydetro.ExtensionString.ToTrimLower(Organname)))
                    {
                        string LibraryFileData = (String)PROJECTDEFINE.ImageLibraryFileListData[sydetro.ExtensionString.ToTrimLower(Organname)];
                        bool SameFile = false;
                        BitmapData NewBitmapFiles = new BitmapData();
                        // ProjectIMGFileExitsCheck reports whether the project already holds this
                        // image; when it returns true, the NewBitmapFiles it fills by ref is
                        // reused and nothing is added.
                        if (ProjectDataFuncEx.ProjectIMGFileExitsCheck(LibraryFileData, PData, ref NewBitmapFiles, false))
                        {
                            SameFile = true;
                        }
                        else
                        {
                            // Default 파일도 AlignIMGData 를 진행한다.
                            SameFile = false;
                            // A new image gets the next number from AlignIMGNo and is appended to
                            // PData.AllBitmap, which changes the shared project data.
                            NewBitmapFiles = ProjectDataFuncEx.CreateBitmapData(ProjectDataFuncEx.AlignIMGNo(PData), FillMode.DefaultLibrary, LibraryFileData, "");
                            PData.AllBitmap.Add(NewBitmapFiles);

                        }
                        // The fill refers to its image only by ImageKey, so this must follow the
                        // choice between the existing and the new BitmapData.
                        Data.ResourceKey = NewBitmapFiles.ImageKey;
                        ProjectPathData PPath = ProjectDataFuncEx.GetProjectPath(PData);
                        string ImageFilePath = PPath.Path_Image + NewBitmapFiles.ImageFileName;
                        // Only a newly registered image is written: when the library file exists,
                        // ConvertImageSave converts it into the project's image folder using the
                        // project's image colour setting and the target machine's resolution as
                        // the size.
                        if (SameFile == false)
                        {
                            if (sydetro.iasm.File.FileExist(LibraryFileData, true))
                                 LeadTools.ConvertImageSave(LibraryFileData, ImageFilePath,PData.CommonSetting.AssistanceSetting.ImageColor,
                                     new System.Windows.Size((double)PData.TargetMachine.ResolutionsWidth, (double)PData.TargetMachine.ResolutionsHeight));
                        }
                    }
                }
            }
            // Image, vector and default-library layouts are three separate fields, each set from
            // its own key's integer default.
            if (ImageImageStrech != null)
            {
                string ImageType = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ImageImageStrech);
                if (!sydetro.ExtensionString.IsNullOrEmpty(ImageType))
                    Data.ImageLayout = (ImageLayoutMode)(sydetro.ExtensionString.ToInteger(ImageType));
            }
            if (VectorImageStrech != null)
            {
                string VectorImageType = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, VectorImageStrech);
                if (!sydetro.ExtensionString.IsNullOrEmpty(VectorImageType))
                    Data.VectorLayout = (ImageLayoutMode)(sydetro.ExtensionString.ToInteger(VectorImageType));

            }
            if (DefaultLibeStrech != null)
            {
                string DefaultLibeStrechType = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, DefaultLibeStrech);
                if (!sydetro.ExtensionString.IsNullOrEmpty(DefaultLibeStrechType))
                    Data.DefalutLibLayout = (ImageLayoutMode)(sydetro.ExtensionString.ToInteger(DefaultLibeStrechType));

            }
            // Frame and flat colours of the base shape are parsed as ARGB independently; a bad
            // string for one does not affect the other.
            if (BASESHAPEFRAMECOLOR != null)
            {
                string FrameColor = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, BASESHAPEFRAMECOLOR);
                if (!sydetro.ExtensionString.IsNullOrEmpty(FrameColor))
                {
                    try
                    {
                        Data.BaseShapeFrameColor = sydetro.ExtensionDrawing.ToStringARGBToColor(FrameColor);
                    }
                    catch
                    {
                    }
                }
            }

            if (BASESHAPEFLATECOLOR != null)
            {
                string BaseshapeFlateColor = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, BASESHAPEFLATECOLOR);
                if (!sydetro.ExtensionString.IsNullOrEmpty(BaseshapeFlateColor))
                {
                    try
                    {
                        Data.BaseShapeFlateColor = sydetro.ExtensionDrawing.ToStringARGBToColor(BaseshapeFlateColor);
                    }
                    catch
                    {
                    }
                }
            }

            if (BASESHAPETYPE != null) 
            {
                string BaseshapeType = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, BASESHAPETYPE);
                if (!sydetro.ExtensionString.IsNullOrEmpty(BaseshapeType))
                    Data.BaseShapeType = (BaseShapes)(sydetro.ExtensionString.ToInteger(BaseshapeType));
            }

            // Mask is created before its type and hatch defaults are read, in the same way as
            // Pattern above.
            if (Data.Mask == null)
                  Data.Mask = new MaskSetting();
            if (MASK_TYPE != null)
            {
                string MaskType = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, MASK_TYPE);
                if (!sydetro.ExtensionString.IsNullOrEmpty(MaskType))
                    Data.Mask.MaskType = (MaskMode)(sydetro.ExtensionString.ToInteger(MaskType));
            }

            if (MASK_Pattern != null)
            {
                string LineMaskType= ReferenceFileFunc.GetRefDefalut(DrawDataRefs, MASK_Pattern);
                if (!sydetro.ExtensionString.IsNullOrEmpty(LineMaskType))
                    Data.Mask.HatchType = (HatchType)(sydetro.ExtensionString.ToInteger(LineMaskType));
            }
            if (Data.BlinkEffect == null)
                Data.BlinkEffect = new BlinkSetting();
            // When the default turns blinking on, BlinkEffect is replaced by a new BlinkSetting
            // before UseBlink is set, so any speed stored earlier is reset; a false default only
            // clears UseBlink on the existing object.
            if (BLINK_USEED != null)
            {
                string BlinkUsed = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, BLINK_USEED);
                if (!sydetro.ExtensionString.IsNullOrEmpty(BlinkUsed))
                {
                    bool data = sydetro.ExtensionString.ToBool(BlinkUsed);
                    if(data == true)
                        Data.BlinkEffect = new BlinkSetting();
                    Data.BlinkEffect.UseBlink = data;
                }
            }

            // The speed default is applied whether blinking is on or off, cast straight to
            // SetBlinkSpeed.
            if (Data.BlinkEffect != null)
            {
                if (BLINK_SPEED != null)
                {
                    string BlinkSpeed = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, BLINK_SPEED);
                    if (!sydetro.ExtensionString.IsNullOrEmpty(BlinkSpeed))
                        Data.BlinkEffect.BlinkSpeed = (SetBlinkSpeed)(sydetro.ExtensionString.ToInteger(BlinkSpeed));
                }
            }
        }


        /// <summary>
        /// Reconciles an existing FillSetting field by field through TransFunc_EnumCheck and
        /// TransFunc_ColorCheck. Unlike Init_FillSetting it leaves the default-library image and
        /// pattern colours alone, skips Pattern and Mask when they are null instead of creating
        /// them, and creates only BlinkEffect when missing.
        /// </summary>
        public static void TransFunc_FillSetting(ProjectData PData , FillSetting Data, SortedList<string, ReferenceStruct> DrawDataRefs,
       NameValue groupbox,
       NameValue type,
       NameValue soildfill,
       NameValue Gradient,
       NameValue Pattern, NameValue PatternForeColor, NameValue PatternBackColor,
       NameValue DefaultLibrary, NameValue ImageImageStrech, NameValue VectorImageStrech, NameValue DefaultLibeStrech,
       NameValue IMAGE_PROJECTFIND, NameValue IMAGE_FIND,
       NameValue VECTOR_PROJECTFIND, NameValue VECTOR_FIND,
       NameValue GIF_PROJECTFIND, NameValue GIF_FIND, NameValue GIF_EDIT,
       NameValue DEFALUTLIB,
       NameValue PART_PROJECTFIND, NameValue PART_FIND, NameValue BASESHAPEFRAMECOLOR,
       NameValue BASESHAPEFLATECOLOR, NameValue BASESHAPETYPE,
       NameValue MASK_GROUPBOX,
       NameValue MASK_TYPE,
       NameValue MASK_Pattern,
       NameValue BLINK_GROUPBOX,
       NameValue BLINK_USEED,
       NameValue BLINK_SPEED)
        {

            // FillMode is settled first because the PartLibraryKey reset below depends on the
            // final mode.
            Data.FillMode = (FillMode)TransFunc_EnumCheck(type, DrawDataRefs, (int)Data.FillMode);

            if (Data.Pattern != null)
            {
                if (Pattern != null)
                    Data.Pattern.HatchType = (HatchType)TransFunc_EnumCheck(Pattern, DrawDataRefs, (int)Data.Pattern.HatchType);
            }

            // Any mode other than PartsLibrary drops the parts-library reference by setting
            // PartLibraryKey to 0.
            if (Data.FillMode != FillMode.PartsLibrary)
                Data.PartLibraryKey = 0;


            // Colours go through TransFunc_ColorCheck, so on a Mono machine a colour other than
            // black or white can be replaced by its default even when the entry is enabled.
            Data.SolidColor = TransFunc_ColorCheck(PData , DrawDataRefs, soildfill, Data.SolidColor);

            // Each layout mode is reconciled against its own allowed list; a layout not in the
            // list falls back to that key's default.
            Data.ImageLayout = (ImageLayoutMode)TransFunc_EnumCheck(ImageImageStrech, DrawDataRefs, (int)Data.ImageLayout);
            Data.VectorLayout = (ImageLayoutMode)TransFunc_EnumCheck(VectorImageStrech, DrawDataRefs, (int)Data.VectorLayout);
            Data.DefalutLibLayout = (ImageLayoutMode)TransFunc_EnumCheck(DefaultLibeStrech, DrawDataRefs, (int)Data.DefalutLibLayout);

            

            Data.BaseShapeFrameColor = TransFunc_ColorCheck(PData, DrawDataRefs, BASESHAPEFRAMECOLOR, Data.BaseShapeFrameColor);
            Data.BaseShapeFlateColor = TransFunc_ColorCheck(PData, DrawDataRefs, BASESHAPEFLATECOLOR, Data.BaseShapeFlateColor);
            Data.BaseShapeType = (BaseShapes)TransFunc_EnumCheck(BASESHAPETYPE, DrawDataRefs, (int)Data.BaseShapeType);

            if (Data.Mask != null)
            {
                Data.Mask.MaskType = (MaskMode)TransFunc_EnumCheck(MASK_TYPE, DrawDataRefs, (int)Data.Mask.MaskType);
                 Data.Mask.HatchType = (HatchType)TransFunc_EnumCheck(MASK_Pattern, DrawDataRefs, (int)Data.Mask.HatchType);

            }

            // BlinkEffect is created when missing so the speed always has a target; UseBlink
            // itself is not reconciled here.
            if (Data.BlinkEffect == null)
                Data.BlinkEffect = new BlinkSetting();

          
            if (Data.BlinkEffect != null)
            {
                if (Data.BlinkEffect != null)
                    Data.BlinkEffect.BlinkSpeed = (SetBlinkSpeed)TransFunc_EnumCheck(BLINK_SPEED, DrawDataRefs, (int)Data.BlinkEffect.BlinkSpeed);
            }
        }

        /// <summary>
        /// Seeds a CharSetting from defaults: UseChar and the display FontType first, then the
        /// vector part and the bitmap part as the machine's FontKind allows, and blink settings
        /// last. Data.Data and Data.Display must already exist; only the font sub-objects and Blink
        /// are created here.
        /// </summary>
        public static void Init_CharSetting(ProjectData PData,CharSetting Data, SortedList<string, ReferenceStruct> DrawDataRefs,
            NameValue CHAR_USEED,
        NameValue CHAR_FONTTYPE, NameValue CHAR_VETOR_DATATYPE,
        NameValue CHAR_VETOR_FONTNAME, NameValue CHAR_VETOR_FONTSIZE, NameValue CHAR_VETOR_FONTHSTRECH, NameValue CHAR_VETOR_FONTFORECOLOR, NameValue CHAR_VETOR_FONTBACKCOLOR,
        NameValue CHAR_VETOR_HORI, NameValue CHAR_VETOR_VERTI, NameValue CHAR_VETOR_BOLD, NameValue CHAR_VETOR_FONTITALIC,
         NameValue CHAR_VETOR_STRIKETHOUGHT, NameValue CHAR_VETOR_UNDERLINE, NameValue CHAR_VETOR_MARGIN,
        NameValue CHAR_BITMAP_DATATYPE,
        NameValue CHAR_BITMAP_FONTNAME, NameValue CHAR_BITMAP_FONTSIZEX, NameValue CHAR_BITMAP_FONTSIZEY, NameValue CHAR_BITMAP_FONTFORECOLOR, NameValue CHAR_BITMAP_FONTBACKCOLOR,
        NameValue CHAR_BITMAP_HORI, NameValue CHAR_BITMAP_VERTI, NameValue CHAR_BITMAP_SAMLLFONTSIZE, NameValue CHAR_BITMAP_LARGEFONTSIZE, NameValue CHAR_BITMAP_MARGIN,
        NameValue CHAR_BLINK_GROUPBOX, NameValue CHAR_BLINK_USEED, NameValue CHAR_SPEED)
        {
            if (CHAR_USEED != null)
            {
                string UseChar = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, CHAR_USEED);
                if (!sydetro.ExtensionString.IsNullOrEmpty(UseChar))
                    Data.UseChar = sydetro.ExtensionString.ToBool(UseChar);
            }

            if (CHAR_FONTTYPE != null)
            {
                string FontType = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, CHAR_FONTTYPE);
                // The FontType read here is not adjusted to the machine's font kind, unlike in
                // Init_CharDisplay.
                if (!sydetro.ExtensionString.IsNullOrEmpty(FontType))
                    Data.Display.FontType = (FontTypes)(sydetro.ExtensionString.ToInteger(FontType));
            }

            // FontKind ALL enters both this block and the bitmap block below; a kind other than
            // ALL, VectorFont or BitmapFont enters neither.
            if (PData.TargetMachine.ReferenceComm.FontKind == ModelFontKinds.ALL || PData.TargetMachine.ReferenceComm.FontKind == ModelFontKinds.VectorFont)
            {
                if (Data.Data.Vector == null)
                    Data.Data.Vector = new VectorFontData();

                // DataType is seeded only when its key is given; Init_EnumCheck would otherwise
                // return the current value anyway.
                if (CHAR_VETOR_DATATYPE != null)
                    Data.Data.Vector.DataType = (CharDataType)Init_EnumCheck(CHAR_VETOR_DATATYPE, DrawDataRefs, (int)Data.Data.Vector.DataType);

                // The display object must exist before Init_CharDisplay_VectorDisplay runs,
                // because that method returns without effect on a null font.
                if (Data.Display.VectorFont == null)
                    Data.Display.VectorFont = new VectorFontDisplay();
                    
                Init_CharDisplay_VectorDisplay(PData, Data.Display.VectorFont, DrawDataRefs, CHAR_FONTTYPE, CHAR_VETOR_FONTNAME, CHAR_VETOR_FONTSIZE, CHAR_VETOR_FONTHSTRECH, CHAR_VETOR_FONTFORECOLOR,
                                                     CHAR_VETOR_FONTBACKCOLOR, CHAR_VETOR_HORI, CHAR_VETOR_VERTI, CHAR_VETOR_BOLD, CHAR_VETOR_FONTITALIC, CHAR_VETOR_STRIKETHOUGHT,
                                                     CHAR_VETOR_UNDERLINE, CHAR_VETOR_MARGIN);


            }
            if (PData.TargetMachine.ReferenceComm.FontKind == ModelFontKinds.ALL || PData.TargetMachine.ReferenceComm.FontKind == ModelFontKinds.BitmapFont)
            {
                if (Data.Data.Bitmap == null)
                    Data.Data.Bitmap = new BitmapFontData();

                if (CHAR_BITMAP_DATATYPE != null)
                    Data.Data.Bitmap.DataType = (CharDataType)Init_EnumCheck(CHAR_BITMAP_DATATYPE, DrawDataRefs, (int)Data.Data.Bitmap.DataType);


                if (Data.Display.BitmapFont == null)
                    Data.Display.BitmapFont = new BitmapFontDisplay();


                // The bitmap display is created first for the same reason, since
                // Init_CharDisplay_BitmapDisplay also returns on a null font.
                Init_CharDisplay_BitmapDisplay(PData, Data.Display.BitmapFont, DrawDataRefs, CHAR_BITMAP_FONTNAME, CHAR_BITMAP_FONTSIZEX, CHAR_BITMAP_FONTSIZEY, CHAR_BITMAP_FONTFORECOLOR,
                                                   CHAR_BITMAP_FONTBACKCOLOR, CHAR_BITMAP_HORI, CHAR_BITMAP_VERTI, CHAR_BITMAP_SAMLLFONTSIZE, CHAR_BITMAP_LARGEFONTSIZE,
                                                   CHAR_BITMAP_MARGIN);
            }

            // Blink is created before UseBlink is read so the bool check has a target.
            if (Data.Display.Blink == null)
                Data.Display.Blink = new BlinkSetting();
            if (CHAR_BLINK_USEED != null)
                Data.Display.Blink.UseBlink = Init_BoolCheck(CHAR_BLINK_USEED, DrawDataRefs, Data.Display.Blink.UseBlink);

            // CHAR_SPEED is passed even when null; Init_EnumCheck then returns the current speed.
            if (Data.Display.Blink != null)
                Data.Display.Blink.BlinkSpeed = (SetBlinkSpeed)Init_EnumCheck(CHAR_SPEED, DrawDataRefs, (int)Data.Display.Blink.BlinkSpeed);


        }



        /// <summary>
        /// Reconciles an existing CharSetting with the machine's FontKind in three passes. The
        /// switch creates and seeds any font part the kind needs but lacks, and nulls any part it
        /// excludes. FontType is then forced to the only allowed type, or checked against
        /// CHAR_FONTTYPE for ALL. Finally each surviving part is reconciled field by field with the
        /// TransFunc helpers, so a part created in the first pass is seeded and reconciled in the
        /// same call.
        /// </summary>
        public static void TransFunc_CharSetting(ProjectData Pdata, CharSetting Data, SortedList<string, ReferenceStruct> DrawDataRefs,
               NameValue CHAR_USEED,
               NameValue CHAR_FONTTYPE, NameValue CHAR_VETOR_DATATYPE,
               NameValue CHAR_VETOR_FONTNAME, NameValue CHAR_VETOR_FONTSIZE, NameValue CHAR_VETOR_FONTHSTRECH, NameValue CHAR_VETOR_FONTFORECOLOR, NameValue CHAR_VETOR_FONTBACKCOLOR,
               NameValue CHAR_VETOR_HORI, NameValue CHAR_VETOR_VERTI, NameValue CHAR_VETOR_BOLD, NameValue CHAR_VETOR_FONTITALIC,
                NameValue CHAR_VETOR_STRIKETHOUGHT, NameValue CHAR_VETOR_UNDERLINE, NameValue CHAR_VETOR_MARGIN,
               NameValue CHAR_BITMAP_DATATYPE,
               NameValue CHAR_BITMAP_FONTNAME, NameValue CHAR_BITMAP_FONTSIZEX, NameValue CHAR_BITMAP_FONTSIZEY, NameValue CHAR_BITMAP_FONTFORECOLOR, NameValue CHAR_BITMAP_FONTBACKCOLOR,
               NameValue CHAR_BITMAP_HORI, NameValue CHAR_BITMAP_VERTI, NameValue CHAR_BITMAP_SAMLLFONTSIZE, NameValue CHAR_BITMAP_LARGEFONTSIZE, NameValue CHAR_BITMAP_MARGIN,
               NameValue CHAR_BLINK_GROUPBOX, NameValue CHAR_BLINK_USEED, NameValue CHAR_SPEED)
        {
            switch (Pdata.TargetMachine.ReferenceComm.FontKind)
            {
                // For ALL both parts are kept; missing ones are created and seeded, and DataType
                // is seeded only at creation since the reconcile pass below handles existing
                // values.
                case ModelFontKinds.ALL:
                    if (Data.Data.Vector == null)
                    {
                        Data.Data.Vector = new VectorFontData();
                        if (CHAR_VETOR_DATATYPE != null)
                            Data.Data.Vector.DataType = (CharDataType)Init_EnumCheck(CHAR_VETOR_DATATYPE, DrawDataRefs, (int)Data.Data.Vector.DataType);
                    }
                    if (Data.Display.VectorFont == null)
                    {
                        Data.Display.VectorFont = new VectorFontDisplay();
                        Init_CharDisplay_VectorDisplay(Pdata, Data.Display.VectorFont, DrawDataRefs, CHAR_FONTTYPE, CHAR_VETOR_FONTNAME, CHAR_VETOR_FONTSIZE, CHAR_VETOR_FONTHSTRECH, CHAR_VETOR_FONTFORECOLOR,
                                                     CHAR_VETOR_FONTBACKCOLOR, CHAR_VETOR_HORI, CHAR_VETOR_VERTI, CHAR_VETOR_BOLD, CHAR_VETOR_FONTITALIC, CHAR_VETOR_STRIKETHOUGHT,
                                                     CHAR_VETOR_UNDERLINE, CHAR_VETOR_MARGIN);

                    }


                    if (Data.Data.Bitmap == null)
                    {
                        Data.Data.Bitmap = new BitmapFontData();
                        if (CHAR_BITMAP_DATATYPE != null)
                            Data.Data.Bitmap.DataType = (CharDataType)Init_EnumCheck(CHAR_BITMAP_DATATYPE, DrawDataRefs, (int)Data.Data.Bitmap.DataType);
                    }

                    if (Data.Display.BitmapFont == null)
                    {
                        Data.Display.BitmapFont = new BitmapFontDisplay();
                        Init_CharDisplay_BitmapDisplay(Pdata, Data.Display.BitmapFont, DrawDataRefs, CHAR_BITMAP_FONTNAME, CHAR_BITMAP_FONTSIZEX, CHAR_BITMAP_FONTSIZEY, CHAR_BITMAP_FONTFORECOLOR,
                                                    CHAR_BITMAP_FONTBACKCOLOR, CHAR_BITMAP_HORI, CHAR_BITMAP_VERTI, CHAR_BITMAP_SAMLLFONTSIZE, CHAR_BITMAP_LARGEFONTSIZE,
                                                    CHAR_BITMAP_MARGIN);
                    }
                    
                    break;
                // A VectorFont machine drops both bitmap objects before the vector objects are
                // ensured.
                case ModelFontKinds.VectorFont:
                    Data.Data.Bitmap = null;

                    Data.Display.BitmapFont = null;
                    
                    if (Data.Data.Vector == null)
                    {
                        Data.Data.Vector = new VectorFontData();
                        if (CHAR_VETOR_DATATYPE != null)
                            Data.Data.Vector.DataType = (CharDataType)Init_EnumCheck(CHAR_VETOR_DATATYPE, DrawDataRefs, (int)Data.Data.Vector.DataType);
                    }

                    if (Data.Display.VectorFont == null)
                    {
                        Data.Display.VectorFont = new VectorFontDisplay();

                  
                        Init_CharDisplay_VectorDisplay(Pdata, Data.Display.VectorFont, DrawDataRefs, CHAR_FONTTYPE, CHAR_VETOR_FONTNAME, CHAR_VETOR_FONTSIZE, CHAR_VETOR_FONTHSTRECH, CHAR_VETOR_FONTFORECOLOR,
                                                    CHAR_VETOR_FONTBACKCOLOR, CHAR_VETOR_HORI, CHAR_VETOR_VERTI, CHAR_VETOR_BOLD, CHAR_VETOR_FONTITALIC, CHAR_VETOR_STRIKETHOUGHT,
                                                    CHAR_VETOR_UNDERLINE, CHAR_VETOR_MARGIN);

                    }
                    break;
                // A BitmapFont machine mirrors the vector case: both vector objects are dropped
                // and the bitmap pair is ensured.
                case ModelFontKinds.BitmapFont:
                    Data.Data.Vector = null;

                    Data.Display.VectorFont = null;
                    if (Data.Data.Bitmap == null)
                    {
                        Data.Data.Bitmap = new BitmapFontData();
                        if (CHAR_BITMAP_DATATYPE != null)
                            Data.Data.Bitmap.DataType = (CharDataType)Init_EnumCheck(CHAR_BITMAP_DATATYPE, DrawDataRefs, (int)Data.Data.Bitmap.DataType);
                    }

                    if (Data.Display.BitmapFont == null)
                    {
                        Data.Display.BitmapFont = new BitmapFontDisplay();
                        Init_CharDisplay_BitmapDisplay(Pdata, Data.Display.BitmapFont, DrawDataRefs, CHAR_BITMAP_FONTNAME, CHAR_BITMAP_FONTSIZEX, CHAR_BITMAP_FONTSIZEY, CHAR_BITMAP_FONTFORECOLOR,
                                                    CHAR_BITMAP_FONTBACKCOLOR, CHAR_BITMAP_HORI, CHAR_BITMAP_VERTI, CHAR_BITMAP_SAMLLFONTSIZE, CHAR_BITMAP_LARGEFONTSIZE,
                                                    CHAR_BITMAP_MARGIN);
                    }
                    break;
                default:
                    break;
            }






            // FontType must agree with the parts that survived the switch, so a single-kind
            // machine forces its type without reading the reference.
            if (Pdata.TargetMachine.ReferenceComm.FontKind == ModelFontKinds.VectorFont)
            {
                if (Data.Display.FontType != FontTypes.Vector)
                    Data.Display.FontType = FontTypes.Vector;
            }
            else if (Pdata.TargetMachine.ReferenceComm.FontKind == ModelFontKinds.BitmapFont)
            {
                if (Data.Display.FontType != FontTypes.Bitmap)
                    Data.Display.FontType = FontTypes.Bitmap;
            }
            else
            {
                // Only for ALL, or an unrecognised kind, is FontType checked against the
                // reference's allowed list and Default.
                Data.Display.FontType = (FontTypes)TransFunc_EnumCheck(CHAR_FONTTYPE, DrawDataRefs, (int)Data.Display.FontType);
            }




            // The vector reconcile pass needs both the data and the display objects; a missing
            // display skips the field checks but still updates DataType.
            if (Pdata.TargetMachine.ReferenceComm.FontKind == ModelFontKinds.ALL || Pdata.TargetMachine.ReferenceComm.FontKind == ModelFontKinds.VectorFont)
            {
                if (Data.Data.Vector != null)
                {
                    if (Data.Data.Vector != null)
                        Data.Data.Vector.DataType = (CharDataType)TransFunc_EnumCheck(CHAR_VETOR_DATATYPE, DrawDataRefs, (int)Data.Data.Vector.DataType);


                    if (Data.Display.VectorFont != null)
                    {
                        TransFunc_CharDisplay_VectorDisplay(Pdata, Data.Display.VectorFont, DrawDataRefs, CHAR_FONTTYPE, CHAR_VETOR_FONTNAME, CHAR_VETOR_FONTSIZE, CHAR_VETOR_FONTHSTRECH, CHAR_VETOR_FONTFORECOLOR,
                                                         CHAR_VETOR_FONTBACKCOLOR, CHAR_VETOR_HORI, CHAR_VETOR_VERTI, CHAR_VETOR_BOLD, CHAR_VETOR_FONTITALIC, CHAR_VETOR_STRIKETHOUGHT,
                                                         CHAR_VETOR_UNDERLINE, CHAR_VETOR_MARGIN);
                    }
                }
               
            }
            // Bitmap DataType and display are reconciled independently, each only when its object
            // exists.
            if (Pdata.TargetMachine.ReferenceComm.FontKind == ModelFontKinds.ALL || Pdata.TargetMachine.ReferenceComm.FontKind == ModelFontKinds.BitmapFont)
            {
                if (Data.Data.Bitmap != null)
                    Data.Data.Bitmap.DataType = (CharDataType)TransFunc_EnumCheck(CHAR_BITMAP_DATATYPE, DrawDataRefs, (int)Data.Data.Bitmap.DataType);
                if (Data.Display.BitmapFont != null)
                {
                    TransFunc_CharDisplay_BitmapDisplay(Pdata, Data.Display.BitmapFont, DrawDataRefs, CHAR_BITMAP_FONTNAME, CHAR_BITMAP_FONTSIZEX, CHAR_BITMAP_FONTSIZEY, CHAR_BITMAP_FONTFORECOLOR,
                                                        CHAR_BITMAP_FONTBACKCOLOR, CHAR_BITMAP_HORI, CHAR_BITMAP_VERTI, CHAR_BITMAP_SAMLLFONTSIZE, CHAR_BITMAP_LARGEFONTSIZE,
                                                        CHAR_BITMAP_MARGIN);
                }
               
            }

        }
        /// <summary>
        /// Works on a CharDisplay alone, without the character data objects. Seeds FontType from
        /// its default and, when CHAR_FONTTYPE is given, forces it to the machine's single kind for
        /// VectorFont or BitmapFont machines. It then ensures and seeds the vector and bitmap
        /// display parts the kind allows, and finally Blink. The three blink keys are optional and
        /// default to null.
        /// </summary>
        public static void Init_CharDisplay(ProjectData PData, CharDisplay Display, SortedList<string, ReferenceStruct> DrawDataRefs,
            NameValue CHAR_FONTTYPE,
        NameValue CHAR_VETOR_FONTNAME, NameValue CHAR_VETOR_FONTSIZE, NameValue CHAR_VETOR_FONTHSTRECH, NameValue CHAR_VETOR_FONTFORECOLOR, NameValue CHAR_VETOR_FONTBACKCOLOR,
        NameValue CHAR_VETOR_HORI, NameValue CHAR_VETOR_VERTI, NameValue CHAR_VETOR_BOLD, NameValue CHAR_VETOR_FONTITALIC,
         NameValue CHAR_VETOR_STRIKETHOUGHT, NameValue CHAR_VETOR_UNDERLINE, NameValue CHAR_VETOR_MARGIN,
        NameValue CHAR_BITMAP_FONTNAME, NameValue CHAR_BITMAP_FONTSIZEX, NameValue CHAR_BITMAP_FONTSIZEY, NameValue CHAR_BITMAP_FONTFORECOLOR, NameValue CHAR_BITMAP_FONTBACKCOLOR,
        NameValue CHAR_BITMAP_HORI, NameValue CHAR_BITMAP_VERTI, NameValue CHAR_BITMAP_SAMLLFONTSIZE, NameValue CHAR_BITMAP_LARGEFONTSIZE, NameValue CHAR_BITMAP_MARGIN,
        NameValue CHAR_BLINK_GROUPBOX = null, NameValue CHAR_BLINK_USEED = null, NameValue CHAR_SPEED = null)
        {
            if (CHAR_FONTTYPE != null)
            {
                string FontType = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, CHAR_FONTTYPE);
                if (!sydetro.ExtensionString.IsNullOrEmpty(FontType))
                    Display.FontType = (FontTypes)(sydetro.ExtensionString.ToInteger(FontType));

                // Example: a VectorFont machine whose default names the bitmap type ends with
                // FontType Vector; on an ALL machine the default stands.
                switch (PData.TargetMachine.ReferenceComm.FontKind)
                {
                    case ModelFontKinds.ALL:
                        break;
                    case ModelFontKinds.VectorFont:
                        if (Display.FontType != FontTypes.Vector)
                            Display.FontType = FontTypes.Vector;
                        break;
                    case ModelFontKinds.BitmapFont:
                        if (Display.FontType != FontTypes.Bitmap)
                            Display.FontType = FontTypes.Bitmap;
                        break;
                    default:
                        break;
                }
            }

            // ALL seeds both display parts; a kind outside the three known values seeds neither.
            if (PData.TargetMachine.ReferenceComm.FontKind == ModelFontKinds.ALL || PData.TargetMachine.ReferenceComm.FontKind == ModelFontKinds.VectorFont)
            {
                if (Display.VectorFont == null)
                    Display.VectorFont = new VectorFontDisplay();

                Init_CharDisplay_VectorDisplay(PData, Display.VectorFont, DrawDataRefs, CHAR_FONTTYPE, CHAR_VETOR_FONTNAME, CHAR_VETOR_FONTSIZE, CHAR_VETOR_FONTHSTRECH, CHAR_VETOR_FONTFORECOLOR,
                                                     CHAR_VETOR_FONTBACKCOLOR, CHAR_VETOR_HORI, CHAR_VETOR_VERTI, CHAR_VETOR_BOLD, CHAR_VETOR_FONTITALIC, CHAR_VETOR_STRIKETHOUGHT,
                                                     CHAR_VETOR_UNDERLINE, CHAR_VETOR_MARGIN);


            }
            if (PData.TargetMachine.ReferenceComm.FontKind == ModelFontKinds.ALL || PData.TargetMachine.ReferenceComm.FontKind == ModelFontKinds.BitmapFont)
            {
                if (Display.BitmapFont == null)
                    Display.BitmapFont = new BitmapFontDisplay();

                Init_CharDisplay_BitmapDisplay(PData, Display.BitmapFont, DrawDataRefs, CHAR_BITMAP_FONTNAME, CHAR_BITMAP_FONTSIZEX, CHAR_BITMAP_FONTSIZEY, CHAR_BITMAP_FONTFORECOLOR,
                                                   CHAR_BITMAP_FONTBACKCOLOR, CHAR_BITMAP_HORI, CHAR_BITMAP_VERTI, CHAR_BITMAP_SAMLLFONTSIZE, CHAR_BITMAP_LARGEFONTSIZE,
                                                   CHAR_BITMAP_MARGIN);
            }
            // Blink is ensured before either blink key is read, so an absent blink key still
            // leaves a usable BlinkSetting.
            if(Display.Blink == null)
                Display.Blink = new BlinkSetting();
            if (CHAR_BLINK_USEED != null)
                Display.Blink.UseBlink = Init_BoolCheck(CHAR_BLINK_USEED, DrawDataRefs, Display.Blink.UseBlink);

            if (Display.Blink != null)
                Display.Blink.BlinkSpeed = (SetBlinkSpeed)Init_EnumCheck(CHAR_SPEED, DrawDataRefs, (int)Display.Blink.BlinkSpeed);


        }

        /// <summary>
        /// Same reconciliation as TransFunc_CharSetting, but only on the display: missing font
        /// displays are created and seeded, displays the machine's kind excludes are nulled,
        /// FontType is forced or checked, and each remaining display is reconciled. The three blink
        /// keys are accepted but not read.
        /// </summary>
        public static void TransFunc_CharDisplay(ProjectData Pdata,CharDisplay Display, SortedList<string, ReferenceStruct> DrawDataRefs,
            NameValue CHAR_FONTTYPE,
        NameValue CHAR_VETOR_FONTNAME, NameValue CHAR_VETOR_FONTSIZE, NameValue CHAR_VETOR_FONTHSTRECH, NameValue CHAR_VETOR_FONTFORECOLOR, NameValue CHAR_VETOR_FONTBACKCOLOR,
        NameValue CHAR_VETOR_HORI, NameValue CHAR_VETOR_VERTI, NameValue CHAR_VETOR_BOLD, NameValue CHAR_VETOR_FONTITALIC,
         NameValue CHAR_VETOR_STRIKETHOUGHT, NameValue CHAR_VETOR_UNDERLINE, NameValue CHAR_VETOR_MARGIN,
        NameValue CHAR_BITMAP_FONTNAME, NameValue CHAR_BITMAP_FONTSIZEX, NameValue CHAR_BITMAP_FONTSIZEY, NameValue CHAR_BITMAP_FONTFORECOLOR, NameValue CHAR_BITMAP_FONTBACKCOLOR,
        NameValue CHAR_BITMAP_HORI, NameValue CHAR_BITMAP_VERTI, NameValue CHAR_BITMAP_SAMLLFONTSIZE, NameValue CHAR_BITMAP_LARGEFONTSIZE, NameValue CHAR_BITMAP_MARGIN,
        NameValue CHAR_BLINK_GROUPBOX = null, NameValue CHAR_BLINK_USEED = null, NameValue CHAR_SPEED = null)
        {
            switch (Pdata.TargetMachine.ReferenceComm.FontKind)
            {
                // For ALL both displays are ensured; the bitmap one is handled first, though the
                // two steps do not depend on each other.
                case ModelFontKinds.ALL:


                    if (Display.BitmapFont == null)
                    {
                        Display.BitmapFont = new BitmapFontDisplay();
                        Init_CharDisplay_BitmapDisplay(Pdata, Display.BitmapFont, DrawDataRefs, CHAR_BITMAP_FONTNAME, CHAR_BITMAP_FONTSIZEX, CHAR_BITMAP_FONTSIZEY, CHAR_BITMAP_FONTFORECOLOR,
                                                    CHAR_BITMAP_FONTBACKCOLOR, CHAR_BITMAP_HORI, CHAR_BITMAP_VERTI, CHAR_BITMAP_SAMLLFONTSIZE, CHAR_BITMAP_LARGEFONTSIZE,
                                                    CHAR_BITMAP_MARGIN);
                    }

                    if (Display.VectorFont == null)
                    {
                        Display.VectorFont = new VectorFontDisplay();
                        Init_CharDisplay_VectorDisplay(Pdata, Display.VectorFont, DrawDataRefs, CHAR_FONTTYPE, CHAR_VETOR_FONTNAME, CHAR_VETOR_FONTSIZE, CHAR_VETOR_FONTHSTRECH, CHAR_VETOR_FONTFORECOLOR,
                                                     CHAR_VETOR_FONTBACKCOLOR, CHAR_VETOR_HORI, CHAR_VETOR_VERTI, CHAR_VETOR_BOLD, CHAR_VETOR_FONTITALIC, CHAR_VETOR_STRIKETHOUGHT,
                                                     CHAR_VETOR_UNDERLINE, CHAR_VETOR_MARGIN);

                    }
                    break;
                // A VectorFont machine drops the bitmap display before ensuring the vector one.
                case ModelFontKinds.VectorFont:
                    Display.BitmapFont = null;

                    if (Display.VectorFont == null)
                    {
                        Display.VectorFont = new VectorFontDisplay();
                        Init_CharDisplay_VectorDisplay(Pdata, Display.VectorFont, DrawDataRefs, CHAR_FONTTYPE, CHAR_VETOR_FONTNAME, CHAR_VETOR_FONTSIZE, CHAR_VETOR_FONTHSTRECH, CHAR_VETOR_FONTFORECOLOR,
                                                    CHAR_VETOR_FONTBACKCOLOR, CHAR_VETOR_HORI, CHAR_VETOR_VERTI, CHAR_VETOR_BOLD, CHAR_VETOR_FONTITALIC, CHAR_VETOR_STRIKETHOUGHT,
                                                    CHAR_VETOR_UNDERLINE, CHAR_VETOR_MARGIN);

                    }
                    break;
                // A BitmapFont machine drops the vector display before ensuring the bitmap one.
                case ModelFontKinds.BitmapFont:

                    Display.VectorFont = null;

                    if (Display.BitmapFont == null)
                    {
                        Display.BitmapFont = new BitmapFontDisplay();
                        Init_CharDisplay_BitmapDisplay(Pdata, Display.BitmapFont, DrawDataRefs, CHAR_BITMAP_FONTNAME, CHAR_BITMAP_FONTSIZEX, CHAR_BITMAP_FONTSIZEY, CHAR_BITMAP_FONTFORECOLOR,
                                                    CHAR_BITMAP_FONTBACKCOLOR, CHAR_BITMAP_HORI, CHAR_BITMAP_VERTI, CHAR_BITMAP_SAMLLFONTSIZE, CHAR_BITMAP_LARGEFONTSIZE,
                                                    CHAR_BITMAP_MARGIN);
                    }



                    break;
                default:
                    break;
            }

            // This block must come after the switch so FontType matches the displays that now
            // exist.
            if (Pdata.TargetMachine.ReferenceComm.FontKind == ModelFontKinds.VectorFont)
            {
                if (Display.FontType != FontTypes.Vector)
                    Display.FontType = FontTypes.Vector;
            }
            else if (Pdata.TargetMachine.ReferenceComm.FontKind == ModelFontKinds.BitmapFont)
            {
                if (Display.FontType != FontTypes.Bitmap)
                    Display.FontType = FontTypes.Bitmap;
            }
            else
            {
                Display.FontType = (FontTypes)TransFunc_EnumCheck(CHAR_FONTTYPE, DrawDataRefs, (int)Display.FontType);
            }




      
                // Newly created displays are reconciled here as well, right after being seeded.
                if (Pdata.TargetMachine.ReferenceComm.FontKind == ModelFontKinds.ALL || Pdata.TargetMachine.ReferenceComm.FontKind == ModelFontKinds.VectorFont)
                {
                    if (Display.VectorFont != null)
                    {
                        TransFunc_CharDisplay_VectorDisplay(Pdata , Display.VectorFont, DrawDataRefs, CHAR_FONTTYPE, CHAR_VETOR_FONTNAME, CHAR_VETOR_FONTSIZE, CHAR_VETOR_FONTHSTRECH, CHAR_VETOR_FONTFORECOLOR,
                                                         CHAR_VETOR_FONTBACKCOLOR, CHAR_VETOR_HORI, CHAR_VETOR_VERTI, CHAR_VETOR_BOLD, CHAR_VETOR_FONTITALIC, CHAR_VETOR_STRIKETHOUGHT,
                                                         CHAR_VETOR_UNDERLINE, CHAR_VETOR_MARGIN);
                    }
                }
            
       
            if (Pdata.TargetMachine.ReferenceComm.FontKind == ModelFontKinds.ALL || Pdata.TargetMachine.ReferenceComm.FontKind == ModelFontKinds.BitmapFont)
            {
                if (Display.BitmapFont != null)
                {
                    TransFunc_CharDisplay_BitmapDisplay(Pdata, Display.BitmapFont, DrawDataRefs, CHAR_BITMAP_FONTNAME, CHAR_BITMAP_FONTSIZEX, CHAR_BITMAP_FONTSIZEY, CHAR_BITMAP_FONTFORECOLOR,
                                                        CHAR_BITMAP_FONTBACKCOLOR, CHAR_BITMAP_HORI, CHAR_BITMAP_VERTI, CHAR_BITMAP_SAMLLFONTSIZE, CHAR_BITMAP_LARGEFONTSIZE,
                                                        CHAR_BITMAP_MARGIN);
                }
            }
        

        }


        /// <summary>
        /// Seeds a VectorFontDisplay. The font name comes from its default and is then checked
        /// case-insensitively, using ToTrimLower, against the machine's VectorFonts list with the
        /// first listed font as fallback. Size, stretch, colours, alignment, style flags and margin
        /// follow, each from its own key. It returns without changes when PData or VectorFont is
        /// null.
        /// </summary>
        public static void Init_CharDisplay_VectorDisplay(ProjectData PData, VectorFontDisplay VectorFont,
            SortedList<string, ReferenceStruct> DrawDataRefs,
           NameValue CHAR_FONTTYPE,
      NameValue CHAR_VETOR_FONTNAME, NameValue CHAR_VETOR_FONTSIZE, NameValue CHAR_VETOR_FONTHSTRECH, NameValue CHAR_VETOR_FONTFORECOLOR, NameValue CHAR_VETOR_FONTBACKCOLOR,
      NameValue CHAR_VETOR_HORI, NameValue CHAR_VETOR_VERTI, NameValue CHAR_VETOR_BOLD, NameValue CHAR_VETOR_FONTITALIC,
       NameValue CHAR_VETOR_STRIKETHOUGHT, NameValue CHAR_VETOR_UNDERLINE, NameValue CHAR_VETOR_MARGIN)
        {
            if (PData == null)
                return;
             if (VectorFont == null)
                  return;

            // An empty default leaves the existing FontName, which the check below then validates.
            if (CHAR_VETOR_FONTNAME != null)
            {
                string FontName = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, CHAR_VETOR_FONTNAME);
         
                if (!sydetro.ExtensionString.IsNullOrEmpty(FontName))
                    VectorFont.FontName = FontName;
            }

           // The name check is skipped when the target machine or its ReferenceComm is null, so
           // the name from the default stays unchecked.
           if(PData.TargetMachine != null)
           {
                if( PData.TargetMachine.ReferenceComm != null)
                {
                    if(sydetro.ExtensionString.IsNullOrEmpty(VectorFont.FontName))
                    {
                        // When FontName is empty this takes index 0, the first entry. It throws
                        // when VectorFonts is empty, and the Count guard below does not cover
                        // this branch.
                        VectorFont.FontName =  PData.TargetMachine.ReferenceComm.VectorFonts[0];
                    }
                    else // Default 폰트 정보가 없으면 강제로 15번 폰트 전체가 아니고 , 첫번째 폰트 이다.
                    {
                        // A non-empty name missing from VectorFonts is replaced by the first
                        // listed font, but only when the list has entries; with an empty list the
                        // unknown name remains.
                        if (PData.TargetMachine.ReferenceComm.VectorFonts.Exists(s => sydetro.ExtensionString.ToTrimLower(s) == sydetro.ExtensionString.ToTrimLower(VectorFont.FontName)) ==false )
                        {
                            if (PData.TargetMachine.ReferenceComm.VectorFonts.Count()  != 0)
                               VectorFont.FontName = PData.TargetMachine.ReferenceComm.VectorFonts[0];
                    
                        }
                    }
                }
           }
            // FontSizes goes through Init_NumberCheck, which parses with ToInteger, so the default
            // size arrives as a whole number.
            if (CHAR_VETOR_FONTSIZE != null)
            {
                VectorFont.FontSizes = Init_NumberCheck(CHAR_VETOR_FONTSIZE, DrawDataRefs, VectorFont.FontSizes);
            }
            if (CHAR_VETOR_FONTHSTRECH != null)
            {
                // The double from Init_NumberCheck is cast back to uint for FontHStretch.
                VectorFont.FontHStretch = (uint)Init_NumberCheck(CHAR_VETOR_FONTHSTRECH, DrawDataRefs, VectorFont.FontHStretch);
            }
            if (CHAR_VETOR_FONTFORECOLOR != null)
            {

                // Colours are seeded with Init_ColorCheck, so a malformed ARGB default leaves the
                // colour as it was.
                VectorFont.ForeColor = Init_ColorCheck(PData , DrawDataRefs, CHAR_VETOR_FONTFORECOLOR, VectorFont.ForeColor);
            }
            if (CHAR_VETOR_FONTBACKCOLOR != null)
            {

                VectorFont.BackColor = Init_ColorCheck(PData ,DrawDataRefs, CHAR_VETOR_FONTBACKCOLOR, VectorFont.BackColor);
            }

            // Alignment defaults are passed through as ints and cast to HAlign and VAlign without
            // checking that the number is a defined member.
            if (CHAR_VETOR_HORI != null)
            {
                int HorizontalAlign = Init_EnumCheck(CHAR_VETOR_HORI, DrawDataRefs, (int)VectorFont.HorizontalAlign);
                VectorFont.HorizontalAlign = (HAlign)HorizontalAlign;
            }
            if (CHAR_VETOR_VERTI != null)
            {
                int VertialAlign = Init_EnumCheck(CHAR_VETOR_VERTI, DrawDataRefs, (int)VectorFont.VertialAlign);
                VectorFont.VertialAlign = (VAlign)VertialAlign;
            }
            // Bold, italic, strike-through and underline each take their own boolean default; an
            // empty default keeps the current flag.
            if (CHAR_VETOR_BOLD != null)
            {
                VectorFont.FontBold = Init_BoolCheck(CHAR_VETOR_BOLD, DrawDataRefs, VectorFont.FontBold);
            }

            if (CHAR_VETOR_FONTITALIC != null)
            {
                VectorFont.FontItalic = Init_BoolCheck(CHAR_VETOR_FONTITALIC, DrawDataRefs, VectorFont.FontItalic);
            }
            if (CHAR_VETOR_STRIKETHOUGHT != null)
            {
                VectorFont.StrikeThought = Init_BoolCheck(CHAR_VETOR_STRIKETHOUGHT, DrawDataRefs, VectorFont.StrikeThought);
            }
            if (CHAR_VETOR_UNDERLINE != null)
            {
                VectorFont.UnderLine = Init_BoolCheck(CHAR_VETOR_UNDERLINE, DrawDataRefs, VectorFont.UnderLine);
            }

            // An empty Margin becomes four zeros, so even without a margin default the list has
            // one value per side.
            if (VectorFont.Margin.Count == 0)
                VectorFont.Margin = new HwCommList<double> { 0, 0, 0, 0 };
            if (CHAR_VETOR_MARGIN != null)
            {

                string Margin = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, CHAR_VETOR_MARGIN);
                if (!sydetro.ExtensionString.IsNullOrEmpty(Margin))
                {
                    // Example: a default "1,2,3,4" gives Margin [1, 2, 3, 4]; "1,2,3" splits into
                    // three parts and leaves Margin unchanged.
                    string[] MagicData = sydetro.ExtensionString.Split(Margin, ",");
                    if (MagicData.Length == 4)
                    {
                        VectorFont.Margin = new HwCommList<double> { sydetro.ExtensionString.ToDouble(MagicData[0]), sydetro.ExtensionString.ToDouble(MagicData[1]), sydetro.ExtensionString.ToDouble(MagicData[2]), sydetro.ExtensionString.ToDouble(MagicData[3]), };
                    }
                }
            }
        }

        /// <summary>
        /// Reconciles a VectorFontDisplay. When the machine lists vector fonts and the current name
        /// is not among them, the name becomes the reference default if that default is listed,
        /// else the first listed font; with an empty list the name is kept. The remaining fields
        /// then pass through the TransFunc checkers, and Margin is not reconciled. Pdata and its
        /// TargetMachine.ReferenceComm must be non-null.
        /// </summary>
        public static void TransFunc_CharDisplay_VectorDisplay(ProjectData Pdata,VectorFontDisplay VectorFont, SortedList<string, ReferenceStruct> DrawDataRefs,
            NameValue CHAR_FONTTYPE,
        NameValue CHAR_VETOR_FONTNAME, NameValue CHAR_VETOR_FONTSIZE, NameValue CHAR_VETOR_FONTHSTRECH, NameValue CHAR_VETOR_FONTFORECOLOR, NameValue CHAR_VETOR_FONTBACKCOLOR,
        NameValue CHAR_VETOR_HORI, NameValue CHAR_VETOR_VERTI, NameValue CHAR_VETOR_BOLD, NameValue CHAR_VETOR_FONTITALIC,
         NameValue CHAR_VETOR_STRIKETHOUGHT, NameValue CHAR_VETOR_UNDERLINE, NameValue CHAR_VETOR_MARGIN)
        {
            if (VectorFont == null)
                return;

            if (Pdata.TargetMachine.ReferenceComm.VectorFonts.Count() != 0)
            {
                // Matching uses ToTrimLower on both sides, so case and surrounding spaces do not
                // matter.
                if (Pdata.TargetMachine.ReferenceComm.VectorFonts.Exists(chardata => sydetro.ExtensionString.ToTrimLower(chardata) == sydetro.ExtensionString.ToTrimLower(VectorFont.FontName)) == true)
                {
                    // 폰트가 Kind에 허용되어 있으면 그냥 넘어간다.
                }
                else
                {
                    string DefalutData = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, CHAR_VETOR_FONTNAME);
                    if (!sydetro.ExtensionString.IsNullOrEmpty(DefalutData))
					{
                        // 폰트 리소스에 정의된 폰트는 유지한다 .
                        if (Pdata.TargetMachine.ReferenceComm.VectorFonts.Exists(chardata => sydetro.ExtensionString.ToTrimLower(chardata) == sydetro.ExtensionString.ToTrimLower(DefalutData)) == true)
						{
                            // The default replaces the unlisted name only when the default is
                            // itself a listed font.
                            VectorFont.FontName = DefalutData;
                        }
                        else
						{ 
                            VectorFont.FontName = Pdata.TargetMachine.ReferenceComm.VectorFonts[0];
                        }

                    }
                    else
                    {
                         VectorFont.FontName = Pdata.TargetMachine.ReferenceComm.VectorFonts[0];
                    }
                }
            }
            else
            {
                // 현재 값 그대로 유지한다. 
            }
           
            // Size and stretch are range-checked when the entry is enabled with two bounds, and
            // take the default when it is disabled.
            VectorFont.FontSizes = TransFunc_NumberCheck(CHAR_VETOR_FONTSIZE, DrawDataRefs, VectorFont.FontSizes);
            VectorFont.FontHStretch = (uint)TransFunc_NumberCheck(CHAR_VETOR_FONTHSTRECH, DrawDataRefs, VectorFont.FontHStretch);
            // Colours follow TransFunc_ColorCheck, including its Mono-machine rule.
            VectorFont.ForeColor = TransFunc_ColorCheck(Pdata , DrawDataRefs, CHAR_VETOR_FONTFORECOLOR, VectorFont.ForeColor);
            VectorFont.BackColor = TransFunc_ColorCheck(Pdata,DrawDataRefs, CHAR_VETOR_FONTBACKCOLOR, VectorFont.BackColor);
            VectorFont.HorizontalAlign = (HAlign)TransFunc_EnumCheck(CHAR_VETOR_HORI, DrawDataRefs, (int)VectorFont.HorizontalAlign);
            VectorFont.VertialAlign = (VAlign)TransFunc_EnumCheck(CHAR_VETOR_VERTI, DrawDataRefs, (int)VectorFont.VertialAlign);
            // Style flags change only when their entry is disabled.
            VectorFont.FontBold = TransFunc_BoolCheck(CHAR_VETOR_BOLD, DrawDataRefs, VectorFont.FontBold);
            VectorFont.FontItalic = TransFunc_BoolCheck(CHAR_VETOR_FONTITALIC, DrawDataRefs, VectorFont.FontItalic);
            VectorFont.StrikeThought = TransFunc_BoolCheck(CHAR_VETOR_STRIKETHOUGHT, DrawDataRefs, VectorFont.StrikeThought);
            VectorFont.UnderLine = TransFunc_BoolCheck(CHAR_VETOR_UNDERLINE, DrawDataRefs, VectorFont.UnderLine);
        }

        public static void Init_CharDisplay_BitmapDisplay(ProjectData PData, BitmapFontDisplay BitmapFont, SortedList<string, ReferenceStruct> DrawDataRefs,
            NameValue CHAR_BITMAP_FONTNAME, NameValue CHAR_BITMAP_FONTSIZEX, NameValue CHAR_BITMAP_FONTSIZEY, NameValue CHAR_BITMAP_FONTFORECOLOR, NameValue CHAR_BITMAP_FONTBACKCOLOR,
      NameValue CHAR_BITMAP_HORI, NameValue CHAR_BITMAP_VERTI, NameValue CHAR_BITMAP_SAMLLFONTSIZE, NameValue CHAR_BITMAP_LARGEFONTSIZE, NameValue CHAR_BITMAP_MARGIN)
        {
            if (PData == null)
                return;

            if (BitmapFont == null)
                return;

            if (CHAR_BITMAP_FONTNAME != null)
            {
                // BMP 언어별  폰트를 처리할수 없다 그래서 지금은 , 다른 폰트를 처리 한다. 
                string FontName = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, CHAR_BITMAP_FONTNAME);
                if (!sydetro.ExtensionString.IsNullOrEmpty(FontName))
                {
                    string[] Temdata = sydetro.ExtensionString.Split(FontName, ",");
                    BitmapFont.FontLang = Temdata[0];
                    BitmapFont.FontFileName = Temdata[1];

                }
            }

            BitmapFont.FontLang = "ko-KR";
            BitmapFont.FontName = "JINDODUM";
            BitmapFont.FontFileName = "KORJINDODUM.MOT";


            // SizeX and SizeY are floats; the double from Init_NumberCheck is narrowed back.
            if (CHAR_BITMAP_FONTSIZEX != null)
                BitmapFont.SizeX = (float)Init_NumberCheck(CHAR_BITMAP_FONTSIZEX, DrawDataRefs, BitmapFont.SizeX);
            if (CHAR_BITMAP_FONTSIZEY != null)
                BitmapFont.SizeY = (float)Init_NumberCheck(CHAR_BITMAP_FONTSIZEY, DrawDataRefs, BitmapFont.SizeY);

            // Colours are seeded with Init_ColorCheck, so a bad ARGB default leaves the colour as
            // it was.
            if (CHAR_BITMAP_FONTFORECOLOR != null)
            {
                BitmapFont.ForeColor = Init_ColorCheck(PData, DrawDataRefs, CHAR_BITMAP_FONTFORECOLOR, BitmapFont.ForeColor);
            }
            if (CHAR_BITMAP_FONTBACKCOLOR != null)
            {
                BitmapFont.BackColor = Init_ColorCheck(PData, DrawDataRefs, CHAR_BITMAP_FONTBACKCOLOR, BitmapFont.BackColor);
            }
            if (CHAR_BITMAP_HORI != null)
            {
                BitmapFont.HorisontalAlign = (HAlign)Init_EnumCheck(CHAR_BITMAP_HORI, DrawDataRefs, (int)BitmapFont.HorisontalAlign);
            }

            if (CHAR_BITMAP_VERTI != null)
            {
                BitmapFont.VerticalAlign = (VAlign)Init_EnumCheck(CHAR_BITMAP_VERTI, DrawDataRefs, (int)BitmapFont.VerticalAlign);
            }
            // CHAR_BITMAP_SAMLLFONTSIZE drives UseFixDotFont and CHAR_BITMAP_LARGEFONTSIZE drives
            // HighQualityFont; keep this pairing when editing, as key names and field names
            // differ.
            if (CHAR_BITMAP_SAMLLFONTSIZE != null)
            {
                BitmapFont.UseFixDotFont = Init_BoolCheck(CHAR_BITMAP_SAMLLFONTSIZE, DrawDataRefs, BitmapFont.UseFixDotFont);
            }

            if (CHAR_BITMAP_LARGEFONTSIZE != null)
            {
                BitmapFont.HighQualityFont = Init_BoolCheck(CHAR_BITMAP_LARGEFONTSIZE, DrawDataRefs, BitmapFont.HighQualityFont);
            }


            // An empty Margin becomes four zeros before any default is read, the same as for
            // vector fonts.
            if (BitmapFont.Margin.Count == 0)
                BitmapFont.Margin = new HwCommList<double> { 0, 0, 0, 0 };

            if (CHAR_BITMAP_MARGIN != null)
            {
                string Temdata = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, CHAR_BITMAP_MARGIN);
                if (!sydetro.ExtensionString.IsNullOrEmpty(Temdata))
                {
                    string[] MagicData = sydetro.ExtensionString.Split(Temdata, ",");
                    if (MagicData.Length == 4)
                    {
                        BitmapFont.Margin = new HwCommList<double> { sydetro.ExtensionString.ToDouble(MagicData[0]), sydetro.ExtensionString.ToDouble(MagicData[1]), sydetro.ExtensionString.ToDouble(MagicData[2]), sydetro.ExtensionString.ToDouble(MagicData[3]), };
                    }
                }
            }
        }
        /// <summary>
        /// Reconciles a BitmapFontDisplay. When the project's bitmap font list is non-empty and
        /// FontFunc.BitmapFontExistBitmapFontList reports the current font absent, or when the list
        /// is empty, the font is reset from a reference default of the form "A,B" (FontLang A,
        /// FontFileName B) and the size and quality options go back to 1, 1, false and false. With
        /// no default the font is left alone. Colours and alignment are then reconciled.
        /// </summary>
        public static void TransFunc_CharDisplay_BitmapDisplay(ProjectData Pdata, BitmapFontDisplay BitmapFont, SortedList<string, ReferenceStruct> DrawDataRefs,
            NameValue CHAR_BITMAP_FONTNAME, NameValue CHAR_BITMAP_FONTSIZEX, NameValue CHAR_BITMAP_FONTSIZEY, NameValue CHAR_BITMAP_FONTFORECOLOR, NameValue CHAR_BITMAP_FONTBACKCOLOR,
       NameValue CHAR_BITMAP_HORI, NameValue CHAR_BITMAP_VERTI, NameValue CHAR_BITMAP_SAMLLFONTSIZE, NameValue CHAR_BITMAP_LARGEFONTSIZE, NameValue CHAR_BITMAP_MARGIN)
        {
            // The project-level BitmapFontList decides the branch; the machine's font list is not
            // consulted here.
            if (Pdata.CommonSetting.ResoruceSetting.BitmapFontList.Count() != 0)
            {
                if (FontFunc.BitmapFontExistBitmapFontList(Pdata , BitmapFont) == false)
                {
             
                    string Temdata2 = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, CHAR_BITMAP_FONTNAME);
                    if (!sydetro.ExtensionString.IsNullOrEmpty(Temdata2))
                    {
                        string[] MagicData = sydetro.ExtensionString.Split(Temdata2, ",");
                        BitmapFont.FontLang = MagicData[0];
                        BitmapFont.FontFileName = MagicData[1];
                        // Resetting the font also resets scaling and the fixed-dot and
                        // high-quality flags, so a replacement font never inherits options chosen
                        // for the old one.
                        BitmapFont.SizeX = 1;
                        BitmapFont.SizeY = 1;
                        BitmapFont.UseFixDotFont = false;
                        BitmapFont.HighQualityFont = false;
                    }
                }
            }
            else
            {
                // With no project bitmap fonts at all, a non-empty default resets the font even if
                // the current font would have been valid.
                string Temdata = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, CHAR_BITMAP_FONTNAME);
                if (!sydetro.ExtensionString.IsNullOrEmpty(Temdata))
                {
                    string[] MagicData = sydetro.ExtensionString.Split(Temdata, ",");
                    BitmapFont.FontLang = MagicData[0];
                    BitmapFont.FontFileName = MagicData[1];
                    BitmapFont.UseFixDotFont = false;
                    BitmapFont.SizeX = 1;
                    BitmapFont.SizeY = 1;
                    BitmapFont.HighQualityFont = false;
                }
            }


            // Sizes and the two flags are not range-checked here; only colours and alignment pass
            // through the TransFunc checkers.
            BitmapFont.ForeColor = TransFunc_ColorCheck(Pdata,DrawDataRefs, CHAR_BITMAP_FONTFORECOLOR, BitmapFont.ForeColor);
            BitmapFont.BackColor = TransFunc_ColorCheck(Pdata,DrawDataRefs, CHAR_BITMAP_FONTBACKCOLOR, BitmapFont.BackColor);
            BitmapFont.HorisontalAlign = (HAlign)TransFunc_EnumCheck(CHAR_BITMAP_HORI, DrawDataRefs, (int)BitmapFont.HorisontalAlign);
            BitmapFont.VerticalAlign = (VAlign)TransFunc_EnumCheck(CHAR_BITMAP_VERTI, DrawDataRefs, (int)BitmapFont.VerticalAlign);
        }
        /// <summary>
        /// Ensures Shadow and Blink exist on a CommonEffect and seeds the shadow's use flag,
        /// colour, distance and direction plus blink use and speed, each only when its key is
        /// non-null.
        /// </summary>
        public static void Init_CommonEffect(ProjectData Pdata, CommonEffect Data, SortedList<string, ReferenceStruct> DrawDataRefs,
            NameValue COMMEFFECT_SHADOW_USED, NameValue COMMEFFECT_SHADOW_GROUPBOX, NameValue COMMEFFECT_SHADOW_COLOR,
                                               NameValue COMMEFFECT_SHADOW_DISTANCE, NameValue COMMEFFECT_SHADOW_DIRECT,
                                           NameValue COMMEFFECT_BLINK_GROUPBOX, NameValue COMMEFFECT_BLINK_USEED, NameValue COMMEFFECT_SPEED)
        {
            if (Data.Shadow == null)
                Data.Shadow = new ShadowSetting();
            if (COMMEFFECT_SHADOW_USED != null)
                Data.Shadow.UsedShadow = Init_BoolCheck(COMMEFFECT_SHADOW_USED, DrawDataRefs, Data.Shadow.UsedShadow);
            if (COMMEFFECT_SHADOW_COLOR !=null)
                 Data.Shadow.ShadowColor = Init_ColorCheck(Pdata ,DrawDataRefs, COMMEFFECT_SHADOW_COLOR, Data.Shadow.ShadowColor);
            // ShadowDistance is a float; the double from Init_NumberCheck is narrowed back.
            if (COMMEFFECT_SHADOW_DISTANCE !=null)
                 Data.Shadow.ShadowDistance = (float)Init_NumberCheck(COMMEFFECT_SHADOW_DISTANCE, DrawDataRefs, Data.Shadow.ShadowDistance);
            if (COMMEFFECT_SHADOW_DIRECT !=null)
                 Data.Shadow.ShadowDir = (ShadowDirectionTypes)Init_EnumCheck(COMMEFFECT_SHADOW_DIRECT, DrawDataRefs, (int)Data.Shadow.ShadowDir);

            // Blink is created independently of Shadow, so a call with no blink keys still leaves
            // a BlinkSetting in place.
            if (Data.Blink == null)
                Data.Blink = new BlinkSetting();
            if (COMMEFFECT_BLINK_USEED != null)
                Data.Blink.UseBlink = Init_BoolCheck(COMMEFFECT_BLINK_USEED, DrawDataRefs, Data.Blink.UseBlink);

            if(COMMEFFECT_SPEED !=null)
                Data.Blink.BlinkSpeed = (SetBlinkSpeed)Init_EnumCheck(COMMEFFECT_SPEED, DrawDataRefs, (int)Data.Blink.BlinkSpeed);

        }

        /// <summary>
        /// Reconciles shadow fields only when Shadow already exists and blink fields only when
        /// Blink exists; neither object is created here.
        /// </summary>
        public static void TransFunc_CommonEffect(ProjectData Pdata, CommonEffect Data, SortedList<string, ReferenceStruct> DrawDataRefs,
            NameValue COMMEFFECT_SHADOW_USED, NameValue COMMEFFECT_SHADOW_GROUPBOX, NameValue COMMEFFECT_SHADOW_COLOR,
                                           NameValue COMMEFFECT_SHADOW_DISTANCE, NameValue COMMEFFECT_SHADOW_DIRECT,
                                           NameValue COMMEFFECT_BLINK_GROUPBOX, NameValue COMMEFFECT_BLINK_USEED, NameValue COMMEFFECT_SPEED)
        {
            if (Data.Shadow != null)
            {
                if (COMMEFFECT_SHADOW_USED != null)
                    Data.Shadow.UsedShadow = TransFunc_BoolCheck(COMMEFFECT_SHADOW_USED, DrawDataRefs, Data.Shadow.UsedShadow);
                if (COMMEFFECT_SHADOW_COLOR != null)
                    Data.Shadow.ShadowColor = TransFunc_ColorCheck(Pdata ,DrawDataRefs, COMMEFFECT_SHADOW_COLOR, Data.Shadow.ShadowColor);
                if (COMMEFFECT_SHADOW_DISTANCE != null)
                    Data.Shadow.ShadowDistance = (float)TransFunc_NumberCheck(COMMEFFECT_SHADOW_DISTANCE, DrawDataRefs, Data.Shadow.ShadowDistance);
                if (COMMEFFECT_SHADOW_DIRECT != null)
                    Data.Shadow.ShadowDir = (ShadowDirectionTypes)TransFunc_EnumCheck(COMMEFFECT_SHADOW_DIRECT, DrawDataRefs, (int)Data.Shadow.ShadowDir);
            }


            if (Data.Blink != null)
            {
                // The blink keys are passed without null tests; a null key makes both checkers
                // return the current value.
                Data.Blink.UseBlink = TransFunc_BoolCheck(COMMEFFECT_BLINK_USEED, DrawDataRefs, Data.Blink.UseBlink);
                Data.Blink.BlinkSpeed = (SetBlinkSpeed)TransFunc_EnumCheck(COMMEFFECT_SPEED, DrawDataRefs, (int)Data.Blink.BlinkSpeed);
            }
        }

        public static void Init_KeyPadding(SortedList<string, ReferenceStruct> FindRefData, KeypadSetting Control,
            NameValue _KEYPAD_GROUPBOX,
            NameValue _KEYPAD_USEKEYPAD, NameValue _KEYPAD_SCREENID, NameValue _KEYPAD_SCREENIDBUTTON,
            NameValue _KEYPAD_FIXWINDOWLOCATION_GROUPBOX, NameValue _KEYPAD_FIXWINDOWLOCATION, NameValue _KEYPAD_XPOS, NameValue _KEYPAD_YPOS,
            NameValue _KEYPAD_USEAUTOCURSOR_GROUPBOX, NameValue _KEYPAD_USEAUTOCURSOR, NameValue _KEYPAD_INPUTSEQUENCE, NameValue _KEYPAD_USEGROUP, NameValue _KEYPAD_GROUPNO)
        {
            if (Control == null)
            {
                Control = new KeypadSetting();
                if (_KEYPAD_USEKEYPAD != null)
                {
                    string UseKeypad = ReferenceFileFunc.GetRefDefalut(FindRefData, _KEYPAD_USEKEYPAD);
                    if (!sydetro.ExtensionString.IsNullOrEmpty(UseKeypad))
                        Control.UseKeyPad = sydetro.ExtensionString.ToBool(UseKeypad);
                }
                if (_KEYPAD_SCREENID != null)
                {
                    string ScreenID = ReferenceFileFunc.GetRefDefalut(FindRefData, _KEYPAD_SCREENID);
                    if (!sydetro.ExtensionString.IsNullOrEmpty(ScreenID))
                    {
                        if (sydetro.ExtensionString.isNumber(ScreenID))
                            Control.ScreenID = sydetro.ExtensionString.ToInteger(ScreenID);
                    }
                }
                if (_KEYPAD_FIXWINDOWLOCATION != null)
                {
                    string FixWindowLocation = ReferenceFileFunc.GetRefDefalut(FindRefData, _KEYPAD_FIXWINDOWLOCATION);
                    if (!sydetro.ExtensionString.IsNullOrEmpty(FixWindowLocation))
                    {
                        Control.FixWindowLocation = sydetro.ExtensionString.ToBool(FixWindowLocation);
                    }
                }
                if (_KEYPAD_XPOS != null)
                {
                    string Xpos = ReferenceFileFunc.GetRefDefalut(FindRefData, _KEYPAD_XPOS);
                    if (!sydetro.ExtensionString.IsNullOrEmpty(Xpos))
                    {
                        if (sydetro.ExtensionString.isNumber(Xpos))
                            Control.Xpos = sydetro.ExtensionString.ToInteger(Xpos);
                    }
                }
                if (_KEYPAD_YPOS != null)
                {
                    string Ypos = ReferenceFileFunc.GetRefDefalut(FindRefData, _KEYPAD_YPOS);
                    if (!sydetro.ExtensionString.IsNullOrEmpty(Ypos))
                    {
                        if (sydetro.ExtensionString.isNumber(Ypos))
                            Control.Ypos = sydetro.ExtensionString.ToInteger(Ypos);
                    }
                }

                if (_KEYPAD_USEAUTOCURSOR != null)
                {
                    string UseAutoCursor = ReferenceFileFunc.GetRefDefalut(FindRefData, _KEYPAD_USEAUTOCURSOR);
                    if (!sydetro.ExtensionString.IsNullOrEmpty(UseAutoCursor))
                    {
                        Control.UseAutoCursor = sydetro.ExtensionString.ToBool(UseAutoCursor);
                    }
                }
                if (_KEYPAD_INPUTSEQUENCE != null)
                {
                    string Inputsequence = ReferenceFileFunc.GetRefDefalut(FindRefData, _KEYPAD_INPUTSEQUENCE);
                    if (!sydetro.ExtensionString.IsNullOrEmpty(Inputsequence))
                    {
                        if (sydetro.ExtensionString.isNumber(Inputsequence))
                            Control.InputSequence = sydetro.ExtensionString.ToInteger(Inputsequence);
                    }
                }
                if (_KEYPAD_USEGROUP != null)
                {
                    string UseGroup = ReferenceFileFunc.GetRefDefalut(FindRefData, _KEYPAD_USEGROUP);
                    if (!sydetro.ExtensionString.IsNullOrEmpty(UseGroup))
                    {
                        Control.UseGroup = sydetro.ExtensionString.ToBool(UseGroup);
                    }
                }
                if (_KEYPAD_GROUPNO != null)
                {
                    string Groupno= ReferenceFileFunc.GetRefDefalut(FindRefData, _KEYPAD_GROUPNO);
                    if (!sydetro.ExtensionString.IsNullOrEmpty(Groupno))
                    {
                        if (sydetro.ExtensionString.isNumber(Groupno))
                            Control.GroupNo = sydetro.ExtensionString.ToInteger(Groupno);
                    }
                }
            }
        }
        public static void TransFunc_KeyPadding(SortedList<string, ReferenceStruct> FindRefData, KeypadSetting Control,
                                          NameValue _KEYPAD_GROUPBOX,
                                 NameValue _KEYPAD_USEKEYPAD, NameValue _KEYPAD_SCREENID, NameValue _KEYPAD_SCREENIDBUTTON,
                                 NameValue _KEYPAD_FIXWINDOWLOCATION_GROUPBOX, NameValue _KEYPAD_FIXWINDOWLOCATION, NameValue _KEYPAD_XPOS, NameValue _KEYPAD_YPOS,
                                 NameValue _KEYPAD_USEAUTOCURSOR_GROUPBOX, NameValue _KEYPAD_USEAUTOCURSOR, NameValue _KEYPAD_INPUTSEQUENCE, NameValue _KEYPAD_USEGROUP, NameValue _KEYPAD_GROUPNO)
        {
            if (Control == null)
            {
                Init_KeyPadding(FindRefData, Control, _KEYPAD_GROUPBOX, _KEYPAD_USEKEYPAD, _KEYPAD_SCREENID, _KEYPAD_SCREENIDBUTTON, _KEYPAD_FIXWINDOWLOCATION_GROUPBOX, _KEYPAD_FIXWINDOWLOCATION, _KEYPAD_XPOS, _KEYPAD_YPOS,
                                      _KEYPAD_USEAUTOCURSOR_GROUPBOX, _KEYPAD_USEAUTOCURSOR, _KEYPAD_INPUTSEQUENCE, _KEYPAD_USEGROUP, _KEYPAD_GROUPNO);
            }
            else
            {
                // Boolean fields change only for disabled entries; integer fields are
                // range-checked through TransFunc_NumberCheck and cast back to int, so a two-item
                // range pulls an out-of-range position or number to the default or the lower
                // bound.
                if (_KEYPAD_USEKEYPAD != null)
                    Control.UseKeyPad = TransFunc_BoolCheck(_KEYPAD_USEKEYPAD, FindRefData, Control.UseKeyPad);
                if (_KEYPAD_SCREENID != null)
                    Control.ScreenID = (int)TransFunc_NumberCheck(_KEYPAD_SCREENID, FindRefData, Control.ScreenID);
                if (_KEYPAD_FIXWINDOWLOCATION != null)
                {
                    Control.FixWindowLocation = TransFunc_BoolCheck(_KEYPAD_FIXWINDOWLOCATION, FindRefData, Control.FixWindowLocation);
                }
                if (_KEYPAD_XPOS != null)
                    Control.Xpos = (int)TransFunc_NumberCheck(_KEYPAD_XPOS, FindRefData, Control.Xpos);
                if (_KEYPAD_YPOS != null)
                    Control.Ypos = (int)TransFunc_NumberCheck(_KEYPAD_YPOS, FindRefData, Control.Ypos);

                if (_KEYPAD_USEAUTOCURSOR != null)
                {
                    Control.UseAutoCursor = TransFunc_BoolCheck(_KEYPAD_USEAUTOCURSOR, FindRefData, Control.UseAutoCursor);
                }
                if (_KEYPAD_INPUTSEQUENCE != null)
                    Control.InputSequence = (int)TransFunc_NumberCheck(_KEYPAD_INPUTSEQUENCE, FindRefData, Control.InputSequence);
                if (_KEYPAD_USEGROUP != null)
                    Control.UseGroup = TransFunc_BoolCheck(_KEYPAD_USEGROUP, FindRefData, Control.UseGroup);
                if (_KEYPAD_GROUPNO != null)
                {
                    Control.GroupNo = (int)TransFunc_NumberCheck(_KEYPAD_GROUPNO, FindRefData, Control.GroupNo);
                }
            }
        }
        /// <summary>
        /// Reconciles thickness, dash, style and colour, then ensures Blink exists and reconciles
        /// its speed. LineUse and blink use stay as they are.
        /// </summary>
        public static void TransFunc_LineSetting(ProjectData PData , LineSetting Data, SortedList<string, ReferenceStruct> DrawDataRefs,
                    NameValue useline, NameValue color, NameValue thickness, NameValue dash, NameValue style
                   , NameValue bgroup, NameValue buse, NameValue bspeed)
        {
            // Thickness is a double compared against integer bounds from RangeOrList when the
            // entry is enabled with two items.
            Data.LineThickness = TransFunc_NumberCheck(thickness, DrawDataRefs, Data.LineThickness);
            Data.LineDash = (LineDashType)TransFunc_EnumCheck(dash, DrawDataRefs, (int)Data.LineDash);
            Data.LineStyle = (LineStyleMode)TransFunc_EnumCheck(style, DrawDataRefs, (int)Data.LineStyle);
            // The colour follows TransFunc_ColorCheck, including its Mono-machine rule.
            Data.LineColor = TransFunc_ColorCheck(PData ,DrawDataRefs, color, Data.LineColor);

            if (Data.Blink == null)
                Data.Blink = new BlinkSetting();
            if (Data.Blink != null)
                Data.Blink.BlinkSpeed = (SetBlinkSpeed)TransFunc_EnumCheck(bspeed, DrawDataRefs, (int)Data.Blink.BlinkSpeed);
        }
        public static void Init_LineSetting(ProjectData PData,LineSetting Data,SortedList<string, ReferenceStruct> DrawDataRefs,
                                               NameValue useline , NameValue color , NameValue thickness , NameValue dash ,NameValue style
                                              , NameValue bgroup ,  NameValue buse, NameValue bspeed)
        { 
            if(useline != null)
             {
                 string UseClickableArea = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, useline);
                 if (!sydetro.ExtensionString.IsNullOrEmpty(UseClickableArea))
                     Data.LineUse = sydetro.ExtensionString.ToBool(UseClickableArea);
             }
             if(color != null)
             {
                 string Color = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, color);
                 if (!sydetro.ExtensionString.IsNullOrEmpty(Color))
                 {
                     try
                     {
                         Data.LineColor = sydetro.ExtensionDrawing.ToStringARGBToColor(Color);
                     }
                     catch
                     {
                     }
                 }
             }
            if(thickness != null)
             {
                 string LineThickness = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, thickness);
                 if (!sydetro.ExtensionString.IsNullOrEmpty(LineThickness))
                     Data.LineThickness = sydetro.ExtensionString.ToDouble(LineThickness);
             }
            if(dash != null)
             {
                 string LineDash = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, dash);
                 if (!sydetro.ExtensionString.IsNullOrEmpty(LineDash))
                     Data.LineDash = (LineDashType)(sydetro.ExtensionString.ToInteger(LineDash));
            }
             if(style != null)
             {
                 string LineStyle = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, style);
                 if (!sydetro.ExtensionString.IsNullOrEmpty(LineStyle))
                     Data.LineStyle = (LineStyleMode)(sydetro.ExtensionString.ToInteger(LineStyle));
             }
            

            // Blink is created before the blink keys are read so both writes have a target.
            if (Data.Blink == null)
                Data.Blink = new BlinkSetting();
            if (buse != null)
            {
                string LineBlinkUsed = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, buse);
                if (!sydetro.ExtensionString.IsNullOrEmpty(LineBlinkUsed))
                {
                    bool data = sydetro.ExtensionString.ToBool(LineBlinkUsed);
                    Data.Blink.UseBlink = data;
                }
            }

            if (Data.Blink != null)
            { 
                if (bspeed != null)
                {
                    string LineBlinkSpeed = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, bspeed);
                    if (!sydetro.ExtensionString.IsNullOrEmpty(LineBlinkSpeed))
                        Data.Blink.BlinkSpeed = (SetBlinkSpeed)(sydetro.ExtensionString.ToInteger(LineBlinkSpeed));
                }
            }
        }

        /// <summary>
        /// Acts only when Control exists and has no CMAuth yet: it creates CMAuth and fills it from
        /// defaults, so calling it on a setting that already has CMAuth changes nothing. Ranks come
        /// from the entry's ValueArray1 rather than its Default.
        /// </summary>
        public static void Init_Security_Auth(SortedList<string, ReferenceStruct> FindRefData, CommonSetting Control,
          NameValue _OBJECTAUTH_GROUPBOX,
                              NameValue _OBJECTAUTH_RANK, NameValue _OBJECTAUTH_ONLYONECHECK, NameValue _OBJECTAUTH_USESAVEHIDE
                            , NameValue _OBJECTAUTH_USENOAUTHWINDOW , NameValue _OBJECTAUTH_NOAUTHWINDOWID , NameValue _OBJECTAUTH_NOAUTHWINDOWIDBUTTON)
        {
            if (Control != null)
            {
                if (Control.CMAuth == null)
                {
                    Control.CMAuth = new ObjectAuth();

                    if (_OBJECTAUTH_RANK != null)
                    {
                        ReferenceStruct refinfo = ReferenceFileFunc.GetRefInfo(FindRefData, _OBJECTAUTH_RANK);
                        if (refinfo != null)
                        {
                            if (refinfo.ValueArray1 != null)
                            {
                                if (refinfo.ValueArray1.Count != 0)
                                {
                                    // rk holds every code COMMCODEINFO lists for RankList; a rank
                                    // from the reference is kept only if its number is among them.
                                    List<int> rk = new List<int>();
                                    foreach (NameValue item in COMMCODEINFO.GetCommCodeListNameValue(typeof(RankList)))
                                        rk.Add(sydetro.ExtensionString.ToInteger(item.Value));
                                    // Example: ValueArray1 ["1", "x", "1"] where 1 is a listed
                                    // code adds that rank once; "x" fails isNumber and the repeat
                                    // is skipped by the Exists check.
                                    for (int i = 0; i < refinfo.ValueArray1.Count; i++)
                                    {
                                        string item = refinfo.ValueArray1[i];
                                        if (!sydetro.ExtensionString.IsNullOrEmpty(item))
                                        {
                                            if (sydetro.ExtensionString.isNumber(item))
                                  
                                            { 
                                                 RankList curRank = (RankList)sydetro.ExtensionString.ToInteger(item);
                                                if (rk.Exists(data => data == sydetro.ExtensionObject.ToInteger(curRank)))
                                                {
                                                    if (Control.CMAuth.Rank.Exists(data => data == curRank) == false)
                                                        Control.CMAuth.Rank.Add(curRank);
                                                }
                                            }



                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The remaining flags and the window id are seeded from their defaults the
                    // usual way, the id only when numeric.
                    if (_OBJECTAUTH_ONLYONECHECK != null)
                    {
                        string OnlyOneCheck = ReferenceFileFunc.GetRefDefalut(FindRefData, _OBJECTAUTH_ONLYONECHECK);
                        if (!sydetro.ExtensionString.IsNullOrEmpty(OnlyOneCheck))
                            Control.CMAuth.OnlyOneCheck = sydetro.ExtensionString.ToBool(OnlyOneCheck);
                    }
                    if (_OBJECTAUTH_USESAVEHIDE != null)
                    {
                        string UseSaveHide = ReferenceFileFunc.GetRefDefalut(FindRefData, _OBJECTAUTH_USESAVEHIDE);
                        if (!sydetro.ExtensionString.IsNullOrEmpty(UseSaveHide))
                            Control.CMAuth.UseSaveHide = sydetro.ExtensionString.ToBool(UseSaveHide);
                    }
                    if (_OBJECTAUTH_USENOAUTHWINDOW != null)
                    {
                        string UseNoAuthWindow = ReferenceFileFunc.GetRefDefalut(FindRefData, _OBJECTAUTH_USENOAUTHWINDOW);
                        if (!sydetro.ExtensionString.IsNullOrEmpty(UseNoAuthWindow))
                            Control.CMAuth.UseNoAuthWindow = sydetro.ExtensionString.ToBool(UseNoAuthWindow);
                    }
                    if (_OBJECTAUTH_NOAUTHWINDOWID != null)
                    {
                        string NoAuthWindowID = ReferenceFileFunc.GetRefDefalut(FindRefData, _OBJECTAUTH_NOAUTHWINDOWID);
                        if (!sydetro.ExtensionString.IsNullOrEmpty(NoAuthWindowID))
                        {
                            if (sydetro.ExtensionString.isNumber(NoAuthWindowID))
                                Control.CMAuth.NoAuthWindowID = sydetro.ExtensionString.ToInteger(NoAuthWindowID);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same create-once rule as Init_Security_Auth, for CMClick: defaults are applied only at
        /// the moment CMClick is created.
        /// </summary>
        public static void Init_Security_ClickOption(SortedList<string, ReferenceStruct> FindRefData, CommonSetting Control,
            NameValue _CLICKOPTIONGROUPBOX,
                            NameValue _CLICKOPTION_USEMINCLICKTIME, NameValue _CLICKOPTION_MINCLICKTIME, NameValue _CLICKOPTION_CONFIRMWINDOW
                          , NameValue _CLICKOPTION_CONFIRMWINDOWAUTOHIDE)
        {
            if (Control != null)
            {
                if (Control.CMClick == null)
                {
                    Control.CMClick = new ClickOption();
                    if (_CLICKOPTION_USEMINCLICKTIME != null)
                    {
                        string UserMinClickTime = ReferenceFileFunc.GetRefDefalut(FindRefData, _CLICKOPTION_USEMINCLICKTIME);
                        if (!sydetro.ExtensionString.IsNullOrEmpty(UserMinClickTime))
                            Control.CMClick.UseMinClickTime = sydetro.ExtensionString.ToBool(UserMinClickTime);
                    }
                    if (_CLICKOPTION_MINCLICKTIME != null)
                    {
                        string MinClickTime = ReferenceFileFunc.GetRefDefalut(FindRefData, _CLICKOPTION_MINCLICKTIME);
                        if (!sydetro.ExtensionString.IsNullOrEmpty(MinClickTime))
                        {
                            // MinClickTime and ConfirmWindowAutoHide take their defaults only when
                            // isNumber accepts them.
                            if (sydetro.ExtensionString.isNumber(MinClickTime))
                                Control.CMClick.MinClickTime = sydetro.ExtensionString.ToInteger(MinClickTime);
                        }
                    }
                    if (_CLICKOPTION_CONFIRMWINDOW != null)
                    {
                        string CusHetConfirmWindow = ReferenceFileFunc.GetRefDefalut(FindRefData, _CLICKOPTION_CONFIRMWINDOW);
                        if (!sydetro.ExtensionString.IsNullOrEmpty(CusHetConfirmWindow))
                            Control.CMClick.ConfirmWindow = sydetro.ExtensionString.ToBool(CusHetConfirmWindow);
                    }
                    if (_CLICKOPTION_CONFIRMWINDOWAUTOHIDE != null)
                    {
                        string ConfirmWindowAutoHide = ReferenceFileFunc.GetRefDefalut(FindRefData, _CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                        if (!sydetro.ExtensionString.IsNullOrEmpty(ConfirmWindowAutoHide))
                        {
                            if (sydetro.ExtensionString.isNumber(ConfirmWindowAutoHide))
                                Control.CMClick.ConfirmWindowAutoHide = sydetro.ExtensionString.ToInteger(ConfirmWindowAutoHide);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Creates CMVisible and its Condition only when CMVisible is missing, then seeds
        /// UseCondition, TransType and BitNumber. Area counts are only trimmed in
        /// TransFunc_InterLock_Display.
        /// </summary>
        public static void Init_InterLock_Display(SortedList<string, ReferenceStruct> FindRefData, CommonSetting Control,
        NameValue _INTERLOCK_DISPLAY_GROUPBOX,
                               NameValue _INTERLOCK_DISPLAY_USECONDITION, NameValue _INTERLOCK_DISPLAY_TRANSTYPE, NameValue _INTERLOCK_DISPLAY_BITNUMBER, NameValue _INTERLOCK_DISPLAY_AREANUMBER)
        {
            if (Control != null)
            {
                if (Control.CMVisible == null)
                {
                    Control.CMVisible = new VisibleControl();
                    if (Control.CMVisible.Condition == null)
                        Control.CMVisible.Condition = new BoolConditionList();
                    if (_INTERLOCK_DISPLAY_USECONDITION != null)
                    {
                        string UseCondition = ReferenceFileFunc.GetRefDefalut(FindRefData, _INTERLOCK_DISPLAY_USECONDITION);
                        if (!sydetro.ExtensionString.IsNullOrEmpty(UseCondition))
                            Control.CMVisible.UseCondition = sydetro.ExtensionString.ToBool(UseCondition);
                    }
                    if (_INTERLOCK_DISPLAY_TRANSTYPE != null)
                    {
                        string TransType = ReferenceFileFunc.GetRefDefalut(FindRefData, _INTERLOCK_DISPLAY_TRANSTYPE);
                        if (!sydetro.ExtensionString.IsNullOrEmpty(TransType))
                        {
                            // TransType and BitNumber defaults must be numeric; TransType is cast
                            // to TranslateType without checking it is a defined member.
                            if (sydetro.ExtensionString.isNumber(TransType))
                                Control.CMVisible.Condition.TransType = (TranslateType)sydetro.ExtensionString.ToInteger(TransType);
                        }
                    }
                    if (_INTERLOCK_DISPLAY_BITNUMBER != null)
                    {
                        string BitNumber = ReferenceFileFunc.GetRefDefalut(FindRefData, _INTERLOCK_DISPLAY_BITNUMBER);
                        if (!sydetro.ExtensionString.IsNullOrEmpty(BitNumber))
                        {
                            if (sydetro.ExtensionString.isNumber(BitNumber))
                            {
                                Control.CMVisible.Condition.BitNumber = sydetro.ExtensionString.ToInteger(BitNumber);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of Init_InterLock_Display for the enable condition, working on CMEnable instead
        /// of CMVisible.
        /// </summary>
        public static void Init_InterLock_Control(SortedList<string, ReferenceStruct> FindRefData, CommonSetting Control,
            NameValue _INTERLOCK_CONTROL_GROUPBOX,
                             NameValue _INTERLOCK_CONTROL_USECONDITION, NameValue _INTERLOCK_CONTROL_TRANSTYPE, NameValue _INTERLOCK_CONTROL_BITNUMBER, NameValue _INTERLOCK_CONTROL_AREANUMBER)
        {
            if (Control != null)
            {
                if (Control.CMEnable == null)
                {
                    Control.CMEnable = new EnableControl();
                    if (Control.CMEnable.Condition == null)
                        Control.CMEnable.Condition = new BoolConditionList();
                    if (_INTERLOCK_CONTROL_USECONDITION != null)
                    {
                        string UseCondition = ReferenceFileFunc.GetRefDefalut(FindRefData, _INTERLOCK_CONTROL_USECONDITION);
                        if (!sydetro.ExtensionString.IsNullOrEmpty(UseCondition))
                            Control.CMEnable.UseCondition = sydetro.ExtensionString.ToBool(UseCondition);
                    }
                    if (_INTERLOCK_CONTROL_TRANSTYPE != null)
                    {
                        string TransType = ReferenceFileFunc.GetRefDefalut(FindRefData, _INTERLOCK_CONTROL_TRANSTYPE);
                        if (!sydetro.ExtensionString.IsNullOrEmpty(TransType))
                        {
                            if (sydetro.ExtensionString.isNumber(TransType))
                                Control.CMEnable.Condition.TransType = (TranslateType)sydetro.ExtensionString.ToInteger(TransType);
                        }
                    }
                    if (_INTERLOCK_CONTROL_BITNUMBER != null)
                    {
                        string BitNumber = ReferenceFileFunc.GetRefDefalut(FindRefData, _INTERLOCK_CONTROL_BITNUMBER);
                        if (!sydetro.ExtensionString.IsNullOrEmpty(BitNumber))
                        {
                            if (sydetro.ExtensionString.isNumber(BitNumber))
                            {
                                Control.CMEnable.Condition.BitNumber = sydetro.ExtensionString.ToInteger(BitNumber);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Creates CMOffset if missing, but unlike the auth and click initialisers applies
        /// UseOffSet whether or not CMOffset already existed.
        /// </summary>
        public static void Init_Offset_Setting(SortedList<string, ReferenceStruct> FindRefData, CommonSetting Control,
            NameValue _OFFSET_GROUPBOX,
                                         NameValue _OFFSET_USEOFFSET)
        {
            if (Control != null)
            {
                if (Control.CMOffset == null)
                    Control.CMOffset = new OffsetControl();
                if (_OFFSET_USEOFFSET != null)
                {
                    string UseOffset = ReferenceFileFunc.GetRefDefalut(FindRefData, _OFFSET_USEOFFSET);
                    if (!sydetro.ExtensionString.IsNullOrEmpty(UseOffset))
                        Control.CMOffset.UseOffSet = sydetro.ExtensionString.ToBool(UseOffset);
                }
            }
        }
        /// <summary>
        /// Same shape as Init_Offset_Setting, writing UseRead on the shared CMOffset object.
        /// </summary>
        public static void Init_Offset_Read(SortedList<string, ReferenceStruct> FindRefData, CommonSetting Control,
        NameValue _OFFSET_READ_GROUPBOX,
                                                  NameValue _OFFSET_READ_USEOFFSET)
        {
            if (Control != null)
            {
                if (Control.CMOffset == null)
                    Control.CMOffset = new OffsetControl();
                if (_OFFSET_READ_USEOFFSET != null)
                {
                    string UseOffset = ReferenceFileFunc.GetRefDefalut(FindRefData, _OFFSET_READ_USEOFFSET);
                    if (!sydetro.ExtensionString.IsNullOrEmpty(UseOffset))
                        Control.CMOffset.UseRead = sydetro.ExtensionString.ToBool(UseOffset);
                }
            }
        }
        /// <summary>
        /// Seeds UseWrite and WriteReturn only when CMOffset is null; an existing CMOffset,
        /// possibly created by the setting or read initialisers, is left unchanged. Control must be
        /// non-null.
        /// </summary>
        public static void Init_Offset_Write(SortedList<string, ReferenceStruct> FindRefData, CommonSetting Control,
        NameValue _OFFSET_WRITE_GROUPBOX,
                                                   NameValue _OFFSET_WRITE_USEOFFSET, NameValue _OFFSET_WRITE_DEVICETIME)
        {
            if (Control.CMOffset == null)
            {
                Control.CMOffset = new OffsetControl();
                if (_OFFSET_WRITE_USEOFFSET != null)
                {
                    string UseOffset = ReferenceFileFunc.GetRefDefalut(FindRefData, _OFFSET_WRITE_USEOFFSET);
                    if (!sydetro.ExtensionString.IsNullOrEmpty(UseOffset))
                        Control.CMOffset.UseWrite = sydetro.ExtensionString.ToBool(UseOffset);
                }
                if (_OFFSET_WRITE_DEVICETIME != null)
                {
                    string DeviceTime = ReferenceFileFunc.GetRefDefalut(FindRefData, _OFFSET_WRITE_DEVICETIME);
                    if (!sydetro.ExtensionString.IsNullOrEmpty(DeviceTime))
                    {
                        if (sydetro.ExtensionString.isNumber(DeviceTime))
                            Control.CMOffset.WriteReturn = sydetro.ExtensionString.ToInteger(DeviceTime);
                    }
                }
            }
        }
        /// <summary>
        /// Creates CMInputScript when missing and applies the use-script default whether or not it
        /// existed.
        /// </summary>
        public static void Init_Script_Input(SortedList<string, ReferenceStruct> FindRefData, CommonSetting Control,
            NameValue _SCRIPT_INPUT_GROUPBOX, NameValue _SCRIPT_INPUT_USE)
        {
            if (Control != null)
            {
                if (Control.CMInputScript == null)
                    Control.CMInputScript = new ScriptDatainfo();
                if (_SCRIPT_INPUT_USE != null)
                {
                    string UseScript = ReferenceFileFunc.GetRefDefalut(FindRefData, _SCRIPT_INPUT_USE);
                    if (!sydetro.ExtensionString.IsNullOrEmpty(UseScript))
                        Control.CMInputScript.UseScriptID = sydetro.ExtensionString.ToBool(UseScript);
                }
            }

        }
        /// <summary>
        /// Output-script counterpart of Init_Script_Input, working on CMOutputScript.
        /// </summary>
        public static void Init_Script_Output(SortedList<string, ReferenceStruct> FindRefData, CommonSetting Control,
                                 NameValue _SCRIPT_OUTPUT_GROUPBOX, NameValue _SCRIPT_OUTPUT_USE)
        {
            if (Control != null)
            {
                if (Control.CMOutputScript == null)
                    Control.CMOutputScript = new ScriptDatainfo();
                if (_SCRIPT_OUTPUT_USE != null)
                {
                    string UseScript = ReferenceFileFunc.GetRefDefalut(FindRefData, _SCRIPT_OUTPUT_USE);
                    if (!sydetro.ExtensionString.IsNullOrEmpty(UseScript))
                        Control.CMOutputScript.UseScriptID = sydetro.ExtensionString.ToBool(UseScript);
                }
            }
        }


        /// <summary>
        /// Hands off to Init_Security_Auth when CMAuth is missing; otherwise reconciles it. A
        /// disabled rank entry clears the Rank list and rebuilds it from ValueArray1, filtered by
        /// the RankList codes and free of repeats, while an enabled entry leaves the ranks as
        /// edited.
        /// </summary>
        public static void TransFunc_Security_Auth(SortedList<string, ReferenceStruct> FindRefData, CommonSetting Control,
         NameValue _OBJECTAUTH_GROUPBOX,
                             NameValue _OBJECTAUTH_RANK, NameValue _OBJECTAUTH_ONLYONECHECK, NameValue _OBJECTAUTH_USESAVEHIDE
                           , NameValue _OBJECTAUTH_USENOAUTHWINDOW, NameValue _OBJECTAUTH_NOAUTHWINDOWID, NameValue _OBJECTAUTH_NOAUTHWINDOWIDBUTTON)
        {
            if (Control != null)
            {
                if (Control.CMAuth == null)
                { 
                    Init_Security_Auth(FindRefData, Control, _OBJECTAUTH_GROUPBOX, _OBJECTAUTH_RANK, _OBJECTAUTH_ONLYONECHECK
                                       , _OBJECTAUTH_USESAVEHIDE, _OBJECTAUTH_USENOAUTHWINDOW, _OBJECTAUTH_NOAUTHWINDOWID, _OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                }
                else
                {
                    if (_OBJECTAUTH_RANK != null)
                    {
                        ReferenceStruct refinfo = ReferenceFileFunc.GetRefInfo(FindRefData, _OBJECTAUTH_RANK);
                        if (refinfo != null)
                        {
                            if(refinfo.IsEnable == false)
                            {
                                if (Control.CMAuth.Rank.Count != 0) // 같은 식별자를 다른 방식으로 처리하는 경우 있을수 있으므로 같은 식별자가 모두 사용하지 않으면 초기화 한다. 
                                    Control.CMAuth.Rank.Clear();

                                // With an empty ValueArray1 the clear above leaves no ranks at
                                // all.
                                if (refinfo.ValueArray1.Count != 0)
                                {
                                    List<int> rk = new List<int>();
                                    foreach (NameValue item in COMMCODEINFO.GetCommCodeListNameValue(typeof(RankList)))
                                        rk.Add(sydetro.ExtensionString.ToInteger(item.Value));
                                    for (int i = 0; i < refinfo.ValueArray1.Count; i++)
                                    {
                                        string item = refinfo.ValueArray1[i];
                                        if (!sydetro.ExtensionString.IsNullOrEmpty(item))
                                        {
                                            if (sydetro.ExtensionString.isNumber(item))
                                            {
                                                RankList curRank = (RankList)sydetro.ExtensionString.ToInteger(item);
                                                if (rk.Exists(data => data == sydetro.ExtensionObject.ToInteger(curRank)))
                                                {
                                                    if (Control.CMAuth.Rank.Exists(data => data == curRank) == false)
                                                        Control.CMAuth.Rank.Add(curRank);
                                                }
                                            }
                                        }
                                    }
                                }
                                 
                            }
                            
                        }
                    }
                    // The flags change only for disabled entries, through TransFunc_BoolCheck.
                    if (_OBJECTAUTH_ONLYONECHECK != null)
                        Control.CMAuth.OnlyOneCheck = TransFunc_BoolCheck(_OBJECTAUTH_ONLYONECHECK, FindRefData, Control.CMAuth.OnlyOneCheck);
                    if (_OBJECTAUTH_USESAVEHIDE != null)
                        Control.CMAuth.UseSaveHide = TransFunc_BoolCheck(_OBJECTAUTH_USESAVEHIDE, FindRefData, Control.CMAuth.UseSaveHide);
                    if (_OBJECTAUTH_USENOAUTHWINDOW != null)
                        Control.CMAuth.UseNoAuthWindow = TransFunc_BoolCheck(_OBJECTAUTH_USENOAUTHWINDOW, FindRefData, Control.CMAuth.UseNoAuthWindow);

                    // Int_IntergerCheck follows the same disabled-entry rule for the window id,
                    // with no range check for enabled entries.
                    if (_OBJECTAUTH_NOAUTHWINDOWID != null)
                        Control.CMAuth.NoAuthWindowID = Int_IntergerCheck(_OBJECTAUTH_NOAUTHWINDOWID, FindRefData, Control.CMAuth.NoAuthWindowID);
                }
            }
        }
        /// <summary>
        /// Hands off to Init_Security_ClickOption when CMClick is missing; otherwise flags change
        /// only for disabled entries and the two times are range-checked as ints.
        /// </summary>
        public static void TransFunc_Security_ClickOption(SortedList<string, ReferenceStruct> FindRefData, CommonSetting Control,
            NameValue _CLICKOPTIONGROUPBOX,
                                    NameValue _CLICKOPTION_USEMINCLICKTIME, NameValue _CLICKOPTION_MINCLICKTIME, NameValue _CLICKOPTION_CONFIRMWINDOW
                                  , NameValue _CLICKOPTION_CONFIRMWINDOWAUTOHIDE)
        {
            if (Control != null)
            {
                if (Control.CMClick == null)
                {
                    Init_Security_ClickOption(FindRefData, Control, _CLICKOPTIONGROUPBOX, _CLICKOPTION_USEMINCLICKTIME
                                    ,_CLICKOPTION_MINCLICKTIME, _CLICKOPTION_CONFIRMWINDOW, _CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                }
                else
                {
                    if (_CLICKOPTION_USEMINCLICKTIME != null)
                        Control.CMClick.UseMinClickTime = TransFunc_BoolCheck(_CLICKOPTION_USEMINCLICKTIME, FindRefData, Control.CMClick.UseMinClickTime);
                    if (_CLICKOPTION_MINCLICKTIME != null)
                        Control.CMClick.MinClickTime = (int)TransFunc_NumberCheck(_CLICKOPTION_MINCLICKTIME, FindRefData, Control.CMClick.MinClickTime);
                    if (_CLICKOPTION_CONFIRMWINDOW != null)
                        Control.CMClick.ConfirmWindow = TransFunc_BoolCheck(_CLICKOPTION_CONFIRMWINDOW, FindRefData, Control.CMClick.ConfirmWindow);
                    if (_CLICKOPTION_CONFIRMWINDOWAUTOHIDE != null)
                        Control.CMClick.ConfirmWindowAutoHide = (int)TransFunc_NumberCheck(_CLICKOPTION_CONFIRMWINDOWAUTOHIDE, FindRefData, Control.CMClick.ConfirmWindowAutoHide);
                }
            }
        }
        /// <summary>
        /// Hands off to Init_InterLock_Display when CMVisible is missing. Otherwise it reconciles
        /// UseCondition and TransType, and trims the multi-bit address list and the
        /// number-condition list so they fit BitNumber and the area count.
        /// </summary>
        public static void TransFunc_InterLock_Display(SortedList<string, ReferenceStruct> FindRefData, CommonSetting Control
                                                , NameValue _INTERLOCK_DISPLAY_GROUPBOX, NameValue _INTERLOCK_DISPLAY_USECONDITION
                               , NameValue _INTERLOCK_DISPLAY_TRANSTYPE, NameValue _INTERLOCK_DISPLAY_BITNUMBER, NameValue _INTERLOCK_DISPLAY_AREANUMBER)
        {
            if (Control != null)
            {
                if (Control.CMVisible == null)
                {
                    Init_InterLock_Display(FindRefData, Control, _INTERLOCK_DISPLAY_GROUPBOX, _INTERLOCK_DISPLAY_USECONDITION, _INTERLOCK_DISPLAY_TRANSTYPE, _INTERLOCK_DISPLAY_BITNUMBER, _INTERLOCK_DISPLAY_AREANUMBER);
                }
                else
                {
                    if (_INTERLOCK_DISPLAY_USECONDITION != null)
                    {
                        Control.CMVisible.UseCondition = TransFunc_BoolCheck(_INTERLOCK_DISPLAY_USECONDITION, FindRefData, Control.CMVisible.UseCondition);
                    }

                    if (_INTERLOCK_DISPLAY_TRANSTYPE != null)
                    {
                        ReferenceStruct refinfo = ReferenceFileFunc.GetRefInfo(FindRefData, _INTERLOCK_DISPLAY_TRANSTYPE);
                        if (refinfo != null)
                        {
                            // Enabled TransType entries are checked against the allowed list;
                            // disabled ones take the numeric default directly.
                            if (refinfo.IsEnable == true)
                            {
                                Control.CMVisible.Condition.TransType = (TranslateType)TransFunc_EnumCheck(_INTERLOCK_DISPLAY_TRANSTYPE, FindRefData, (int)Control.CMVisible.Condition.TransType);
                            }
                            else
                            {
                                string TransType = ReferenceFileFunc.GetRefDefalut(FindRefData, _INTERLOCK_DISPLAY_TRANSTYPE);
                                if (!sydetro.ExtensionString.IsNullOrEmpty(TransType))
                                {
                                    if (sydetro.ExtensionString.isNumber(TransType))
                                        Control.CMVisible.Condition.TransType = (TranslateType)sydetro.ExtensionString.ToInteger(TransType);
                                }
                            }
                        }
                    }
                    if (_INTERLOCK_DISPLAY_BITNUMBER != null)
                    {
                        ReferenceStruct refinfo = ReferenceFileFunc.GetRefInfo(FindRefData, _INTERLOCK_DISPLAY_BITNUMBER);
                        if (refinfo != null)
                        {
                            if (refinfo.IsEnable == true)
                            {
                                // For an enabled entry BitNumber is range-checked first, then
                                // MultiBitaddress is trimmed from its end down to BitNumber
                                // entries; a shorter list is left as it is. Example: BitNumber 2
                                // with 5 addresses removes the last 3.
                                Control.CMVisible.Condition.BitNumber = (int)TransFunc_NumberCheck(_INTERLOCK_DISPLAY_BITNUMBER, FindRefData, Control.CMVisible.Condition.BitNumber);
                                if (Control.CMVisible.Condition.BitNumber != Control.CMVisible.Condition.MultiBitaddress.Count)
                                {
                                    if (Control.CMVisible.Condition.BitNumber < Control.CMVisible.Condition.MultiBitaddress.Count)
                                    {
                                        int RemoveCount = Math.Abs(Control.CMVisible.Condition.MultiBitaddress.Count - Control.CMVisible.Condition.BitNumber);
                                        for (int i = 0; i < RemoveCount; i++)
                                        {
                                            // The empty check stops the loop once nothing is left.
                                            // Example: a BitNumber of -1 with 2 addresses gives
                                            // RemoveCount 3; two removals empty the list and the
                                            // third pass breaks.
                                            if (Control.CMVisible.Condition.MultiBitaddress.Count == 0)
                                            {
                                                // 에러 처리 
                                                break;
                                            }
                                            Control.CMVisible.Condition.MultiBitaddress.RemoveAt(Control.CMVisible.Condition.MultiBitaddress.Count - 1);
                                        }

                                    }
                                }

                            }
                            else
                            {
                                // A disabled entry sets BitNumber from its numeric default and
                                // removes every multi-bit address.
                                string BitNumber = ReferenceFileFunc.GetRefDefalut(FindRefData, _INTERLOCK_DISPLAY_BITNUMBER);
                                if (!sydetro.ExtensionString.IsNullOrEmpty(BitNumber))
                                {
                                    if (sydetro.ExtensionString.isNumber(BitNumber))
                                        Control.CMVisible.Condition.BitNumber = sydetro.ExtensionString.ToInteger(BitNumber);
                                }
                                if (Control.CMVisible.Condition.MultiBitaddress.Count != 0)
                                    Control.CMVisible.Condition.MultiBitaddress.Clear();
                            }
                        }
                    }
                    if (_INTERLOCK_DISPLAY_AREANUMBER != null)
                    {
                        ReferenceStruct refinfo = ReferenceFileFunc.GetRefInfo(FindRefData, _INTERLOCK_DISPLAY_AREANUMBER);
                        if (refinfo != null)
                        {
                            // The area count is the enabled entry's Default, not a stored setting;
                            // NumberCondition is trimmed from its end to that count and is never
                            // extended here. Example: Default "1" with 3 conditions removes the
                            // last 2.
                            if (refinfo.IsEnable == true)
                            {
                                if (!sydetro.ExtensionString.IsNullOrEmpty(refinfo.Default))
                                {
                                    if (sydetro.ExtensionString.isNumber(refinfo.Default))
                                    {
                                        int Areacount = sydetro.ExtensionString.ToInteger(refinfo.Default);
                                        if (Areacount < Control.CMVisible.Condition.NumberCondition.Count)
                                        {
                                            int RemoveCount = Control.CMVisible.Condition.NumberCondition.Count - Areacount;
                                            for (int i = 0; i < RemoveCount; i++)
                                            {
                                                if (Control.CMVisible.Condition.NumberCondition.Count == 0)
                                                {
                                                    // 에러 처리 
                                                    break;
                                                }
                                                Control.CMVisible.Condition.NumberCondition.RemoveAt(Control.CMVisible.Condition.NumberCondition.Count - 1);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A disabled area entry removes every number condition.
                                if (Control.CMVisible.Condition.NumberCondition.Count != 0)
                                    Control.CMVisible.Condition.NumberCondition.Clear();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Mirror of TransFunc_InterLock_Display for CMEnable, with the same trimming of
        /// MultiBitaddress by BitNumber and of NumberCondition by the area default.
        /// </summary>
        public static void TransFunc_InterLock_Control(SortedList<string, ReferenceStruct> FindRefData, CommonSetting Control,
        NameValue _INTERLOCK_CONTROL_GROUPBOX,
                               NameValue _INTERLOCK_CONTROL_USECONDITION, NameValue _INTERLOCK_CONTROL_TRANSTYPE, NameValue _INTERLOCK_CONTROL_BITNUMBER, NameValue _INTERLOCK_CONTROL_AREANUMBER)
        {

            if (Control != null)
            {
                if (Control.CMEnable == null)
                {
                    Init_InterLock_Control(FindRefData, Control, _INTERLOCK_CONTROL_GROUPBOX, _INTERLOCK_CONTROL_USECONDITION, _INTERLOCK_CONTROL_TRANSTYPE, _INTERLOCK_CONTROL_BITNUMBER, _INTERLOCK_CONTROL_AREANUMBER);
                }
                else
                {
                    if (_INTERLOCK_CONTROL_USECONDITION != null)
                    {
                        Control.CMEnable.UseCondition = TransFunc_BoolCheck(_INTERLOCK_CONTROL_USECONDITION, FindRefData, Control.CMEnable.UseCondition);
                    }

                    if (_INTERLOCK_CONTROL_TRANSTYPE != null)
                    {
                        ReferenceStruct refinfo = ReferenceFileFunc.GetRefInfo(FindRefData, _INTERLOCK_CONTROL_TRANSTYPE);
                        if (refinfo != null)
                        {
                            if (refinfo.IsEnable == true)
                            {
                                Control.CMEnable.Condition.TransType = (TranslateType)TransFunc_EnumCheck(_INTERLOCK_CONTROL_TRANSTYPE, FindRefData, (int)Control.CMEnable.Condition.TransType);
                            }
                            else
                            {
                                string TransType = ReferenceFileFunc.GetRefDefalut(FindRefData, _INTERLOCK_CONTROL_TRANSTYPE);
                                if (!sydetro.ExtensionString.IsNullOrEmpty(TransType))
                                {
                                    if (sydetro.ExtensionString.isNumber(TransType))
                                        Control.CMEnable.Condition.TransType = (TranslateType)sydetro.ExtensionString.ToInteger(TransType);
                                }
                            }
                        }
                    }
                    if (_INTERLOCK_CONTROL_BITNUMBER != null)
                    {
                        ReferenceStruct refinfo = ReferenceFileFunc.GetRefInfo(FindRefData, _INTERLOCK_CONTROL_BITNUMBER);
                        if (refinfo != null)
                        {
                            if (refinfo.IsEnable == true)
                            {
                                // Range-checked BitNumber bounds the address list: extra addresses
                                // are removed from the end, and a missing one is not added.
                                Control.CMEnable.Condition.BitNumber = (int)TransFunc_NumberCheck(_INTERLOCK_CONTROL_BITNUMBER, FindRefData, Control.CMEnable.Condition.BitNumber);
                                if (Control.CMEnable.Condition.BitNumber != Control.CMEnable.Condition.MultiBitaddress.Count)
                                {
                                    if (Control.CMEnable.Condition.BitNumber < Control.CMEnable.Condition.MultiBitaddress.Count)
                                    {
                                        int RemoveCount = Math.Abs(Control.CMEnable.Condition.MultiBitaddress.Count - Control.CMEnable.Condition.BitNumber);
                                        for (int i = 0; i < RemoveCount; i++)
                                        {
                                            if (Control.CMEnable.Condition.MultiBitaddress.Count == 0)
                                            {
                                                // 에러 처리 
                                                break;
                                            }
                                            Control.CMEnable.Condition.MultiBitaddress.RemoveAt(Control.CMEnable.Condition.MultiBitaddress.Count - 1);
                                        }

                                    }
                               
                                }

                            }
                            else
                            {
                                // A disabled entry sets BitNumber from its numeric default and
                                // removes every multi-bit address.
                                string BitNumber = ReferenceFileFunc.GetRefDefalut(FindRefData, _INTERLOCK_CONTROL_BITNUMBER);
                                if (!sydetro.ExtensionString.IsNullOrEmpty(BitNumber))
                                {
                                    if (sydetro.ExtensionString.isNumber(BitNumber))
                                        Control.CMEnable.Condition.BitNumber = sydetro.ExtensionString.ToInteger(BitNumber);
                                }
                                if (Control.CMEnable.Condition.MultiBitaddress.Count != 0)
                                    Control.CMEnable.Condition.MultiBitaddress.Clear();
                            }
                        }
                    }
                    if (_INTERLOCK_CONTROL_AREANUMBER != null)
                    {
                        ReferenceStruct refinfo = ReferenceFileFunc.GetRefInfo(FindRefData, _INTERLOCK_CONTROL_AREANUMBER);
                        if (refinfo != null)
                        {
                            // Enabled area entries trim NumberCondition to the numeric Default;
                            // disabled ones remove all conditions.
                            if (refinfo.IsEnable == true)
                            {
                                if (!sydetro.ExtensionString.IsNullOrEmpty(refinfo.Default))
                                {
                                    if (sydetro.ExtensionString.isNumber(refinfo.Default))
                                    {
                                        int Areacount = sydetro.ExtensionString.ToInteger(refinfo.Default);
                                        if (Areacount < Control.CMEnable.Condition.NumberCondition.Count)
                                        {
                                            int RemoveCount = Control.CMEnable.Condition.NumberCondition.Count - Areacount;
                                            for (int i = 0; i < RemoveCount; i++)
                                            {
                                                if (Control.CMEnable.Condition.NumberCondition.Count == 0)
                                                {
                                                    // 에러 처리 
                                                    break;
                                                }
                                                Control.CMEnable.Condition.NumberCondition.RemoveAt(Control.CMEnable.Condition.NumberCondition.Count - 1);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (Control.CMEnable.Condition.NumberCondition.Count != 0)
                                    Control.CMEnable.Condition.NumberCondition.Clear();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Hands off to Init_Offset_Setting when CMOffset is missing; otherwise UseOffSet changes
        /// only for a disabled entry.
        /// </summary>
        public static void TransFunc_Offset_Setting(SortedList<string, ReferenceStruct> FindRefData, CommonSetting Control,
          NameValue _OFFSET_GROUPBOX,
                                        NameValue _OFFSET_USEOFFSET)
        {
            if (Control != null)
            {
                if (Control.CMOffset == null)
                {
                    Init_Offset_Setting(FindRefData, Control, _OFFSET_GROUPBOX, _OFFSET_USEOFFSET);
                }
                else
                {
                    if (_OFFSET_USEOFFSET != null)
                        Control.CMOffset.UseOffSet = TransFunc_BoolCheck(_OFFSET_USEOFFSET, FindRefData, Control.CMOffset.UseOffSet);
                }
            }
        }
        /// <summary>
        /// Same pattern as TransFunc_Offset_Setting for UseRead.
        /// </summary>
        public static void TransFunc_Offset_Read(SortedList<string, ReferenceStruct> FindRefData, CommonSetting Control,
        NameValue _OFFSET_READ_GROUPBOX,
                                                 NameValue _OFFSET_READ_USEOFFSET)
        {
            if (Control != null)
            {
                if (Control.CMOffset == null)
                {
                    Init_Offset_Read(FindRefData, Control, _OFFSET_READ_GROUPBOX, _OFFSET_READ_USEOFFSET);
                }
                else
                {
                    if (_OFFSET_READ_USEOFFSET != null)
                        Control.CMOffset.UseRead = TransFunc_BoolCheck(_OFFSET_READ_USEOFFSET, FindRefData, Control.CMOffset.UseRead);
                }
            }
        }
        /// <summary>
        /// Hands off to Init_Offset_Write when CMOffset is missing. Otherwise UseWrite follows the
        /// disabled-entry rule, and WriteReturn is range-checked when its entry is enabled or set
        /// from the numeric default when disabled.
        /// </summary>
        public static void TransFunc_Offset_Writer(SortedList<string, ReferenceStruct> FindRefData, CommonSetting Control,
            NameValue _OFFSET_WRITE_GROUPBOX,
                                                   NameValue _OFFSET_WRITE_USEOFFSET, NameValue _OFFSET_WRITE_DEVICETIME)
        {
            if (Control != null)
            {
                if (Control.CMOffset == null)
                {
                    Init_Offset_Write(FindRefData, Control, _OFFSET_WRITE_GROUPBOX, _OFFSET_WRITE_USEOFFSET, _OFFSET_WRITE_DEVICETIME);
                }
                else
                {
                    if (_OFFSET_WRITE_USEOFFSET != null)
                        Control.CMOffset.UseWrite = TransFunc_BoolCheck(_OFFSET_WRITE_USEOFFSET, FindRefData, Control.CMOffset.UseWrite);
                    if (_OFFSET_WRITE_DEVICETIME != null)
                    {
                        ReferenceStruct refinfo = ReferenceFileFunc.GetRefInfo(FindRefData, _OFFSET_WRITE_DEVICETIME);
                        if (refinfo != null)
                        {
                            if (refinfo.IsEnable == true)
                            {
                                Control.CMOffset.WriteReturn = (int)TransFunc_NumberCheck(_OFFSET_WRITE_DEVICETIME, FindRefData, Control.CMOffset.WriteReturn);
                            }
                            else
                            {
                                if (!sydetro.ExtensionString.IsNullOrEmpty(refinfo.Default))
                                {
                                    if (sydetro.ExtensionString.isNumber(refinfo.Default))
                                        Control.CMOffset.WriteReturn = sydetro.ExtensionString.ToInteger(refinfo.Default);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Hands off to Init_Script_Input when CMInputScript is missing; otherwise UseScriptID
        /// changes only for a disabled entry.
        /// </summary>
        public static void TransFunc_Script_Input(SortedList<string, ReferenceStruct> FindRefData, CommonSetting Control,
           NameValue _SCRIPT_INPUT_GROUPBOX, NameValue _SCRIPT_INPUT_USE)
        {
            if (Control != null)
            {
                if (Control.CMInputScript == null)
                {
                    Init_Script_Input(FindRefData, Control, _SCRIPT_INPUT_GROUPBOX, _SCRIPT_INPUT_USE);
                }
                else
                {
                    if (_SCRIPT_INPUT_USE != null)
                    {
                        if (Control.CMInputScript != null)
                        {
                            Control.CMInputScript.UseScriptID = TransFunc_BoolCheck(_SCRIPT_INPUT_USE, FindRefData, Control.CMInputScript.UseScriptID);
                        }
                    }
                }
            }
        }
        public static void TransFunc_Script_Output(SortedList<string, ReferenceStruct> FindRefData, CommonSetting Control,
           NameValue _SCRIPT_OUTPUT_GROUPBOX, NameValue _SCRIPT_OUTPUT_USE)
        {
            if (Control == null)
            {
                Init_Script_Output(FindRefData, Control, _SCRIPT_OUTPUT_GROUPBOX, _SCRIPT_OUTPUT_USE);
            }
            else
            {
                // With a Control, UseScriptID is reconciled only when CMOutputScript already
                // exists; it is not created here.
                if (_SCRIPT_OUTPUT_USE != null)
                {
                    if (Control.CMOutputScript != null)
                    {
                        Control.CMOutputScript.UseScriptID = TransFunc_BoolCheck(_SCRIPT_OUTPUT_USE, FindRefData, Control.CMOutputScript.UseScriptID);
                    }
                }
            }
        }



        /// <summary>
        /// Seeds the date-time display fields from defaults, each only when its key is non-null;
        /// returns without changes when Data is null.
        /// </summary>
        public static void Init_DateTimeDisplayInfo(ProjectData PData, DateTimeDisplayInfo Data, SortedList<string, ReferenceStruct> DrawDataRefs, NameValue DATETIMETYPE,
            NameValue DISPLAYDATETYPE, NameValue DISPLAYTIMETYPE, NameValue ISDAY, NameValue ISZEROFILL)
        {
            if (Data == null)
                return;
			if (DATETIMETYPE != null)
				Data.DateTimeType = (DisplayDateTimeType)Init_EnumCheck(DATETIMETYPE, DrawDataRefs, (int)Data.DateTimeType);
			if (DISPLAYDATETYPE != null)
                Data.DisplayDateType = (DisplayDateType)Init_EnumCheck(DISPLAYDATETYPE, DrawDataRefs, (int)Data.DisplayDateType);
			if (DISPLAYTIMETYPE != null)
				Data.DisplayTimeType = (DisplayTimeType)Init_EnumCheck(DISPLAYTIMETYPE, DrawDataRefs, (int)Data.DisplayTimeType);
			if (ISDAY != null)
				Data.isDay = Init_BoolCheck(ISDAY, DrawDataRefs, Data.isDay);
			if (ISZEROFILL != null)
				Data.isZeroFill = Init_BoolCheck(ISZEROFILL, DrawDataRefs, Data.isZeroFill);
		}
        /// <summary>
        /// Reconciles the same five fields as Init_DateTimeDisplayInfo; Data must be non-null here,
        /// since there is no early return.
        /// </summary>
        public static void TransFunc_DateTimeDisplayInfo(ProjectData PData, DateTimeDisplayInfo Data, SortedList<string, ReferenceStruct> DrawDataRefs, NameValue DATETIMETYPE,
            NameValue DISPLAYDATETYPE, NameValue DISPLAYTIMETYPE, NameValue ISDAY, NameValue ISZEROFILL)
        {
            if (DATETIMETYPE != null)
                Data.DateTimeType = (DisplayDateTimeType)TransFunc_EnumCheck(DATETIMETYPE, DrawDataRefs, (int)Data.DateTimeType);
            if (DISPLAYDATETYPE != null)
                Data.DisplayDateType = (DisplayDateType)TransFunc_EnumCheck(DISPLAYDATETYPE, DrawDataRefs, (int)Data.DisplayDateType);
            if (DISPLAYTIMETYPE != null)
                Data.DisplayTimeType = (DisplayTimeType)TransFunc_EnumCheck(DISPLAYTIMETYPE, DrawDataRefs, (int)Data.DisplayTimeType);

            if (ISDAY != null)
                Data.isDay = TransFunc_BoolCheck(ISDAY, DrawDataRefs, Data.isDay);
            if (ISZEROFILL != null)
                Data.isZeroFill = TransFunc_BoolCheck(ISZEROFILL, DrawDataRefs, Data.isZeroFill);
        }

        /// <summary>
        /// Seeds a NumberData: it is marked used, ValueType comes from its default, the format is
        /// fixed to Decimal and the static type to DataType, and StaticValue bytes are seeded only
        /// when the value is Fixed.
        /// </summary>
        public static void Init_NumberData(NumberData ValueData, ByteDataType DataType, NameValue ValueType, NameValue StaticValue,
            SortedList<string, ReferenceStruct> DrawDataRefs)
        {
            ValueData.UseValue = true;
            ValueData.ValueType = (NumberValueType)Init_EnumCheck(ValueType, DrawDataRefs, (int)ValueData.ValueType);
            ValueData.NumberDataType = NumberDataType.Decimal;
            // StaticValueType is set before Init_NumberCheckBytes runs because the encoding width
            // comes from it.
            ValueData.StaticValueType = DataType;
            if (ValueData.ValueType == NumberValueType.Fixed)
            {
                ValueData.StaticValue = Init_NumberCheckBytes(StaticValue, DrawDataRefs, ValueData.StaticValue, ValueData.StaticValueType);
            }
        }

        /// <summary>
        /// Reconciles a NumberData. StaticValueType is switched to DataType before the bytes are
        /// checked, so the existing bytes are decoded and, if changed, re-encoded under the new
        /// type; StaticValue is checked whatever ValueType is.
        /// </summary>
        public static void TransFunc_NumberData(NumberData ValueData, ByteDataType DataType, NameValue ValueType, NameValue StaticValue,
            SortedList<string, ReferenceStruct> DrawDataRefs)
        {
            ValueData.ValueType = (NumberValueType)TransFunc_EnumCheck(ValueType, DrawDataRefs, (int)ValueData.ValueType);
            ValueData.StaticValueType = DataType;
            ValueData.StaticValue = TransFunc_NumberCheckBytes(StaticValue, DrawDataRefs, ValueData.StaticValue, ValueData.StaticValueType);
        }

        /// <summary>
        /// Rebuilds a NumberTranser from scratch: AddressInfo, its Address and NumberArea with both
        /// ends are replaced by new objects, so any earlier address or range is discarded. The
        /// address targets a device address, and each end is seeded as a Tint value in Decimal
        /// format, with bytes only when that end is Fixed.
        /// </summary>
        public static void Init_NumberTranser(SortedList<string, ReferenceStruct> DrawDataRefs,
             NameValue NUMBERDATATYPE,
         NameValue START_DATA_KINDS, NameValue START_DATA_STATIC, NameValue END_DATA_KINDS, NameValue END_DATA_STATIC, NumberTranser ValueAddress)
        {
            ValueAddress.AddressInfo = new AddressExtend();
            ValueAddress.AddressInfo.Address = new AddressData();
            ValueAddress.NumberArea = new NumberAreaValue();
            ValueAddress.NumberArea.StartValue = new NumberData();
            ValueAddress.NumberArea.EndValue = new NumberData();

            ValueAddress.AddressInfo.Address.AddressType = AddressTargetType.DeviceAddress;

            // The number format default is read against the freshly created AddressExtend, so an
            // empty default leaves that object's initial format.
            ValueAddress.AddressInfo.NumberDataType = (NumberDataType)Init_EnumCheck(NUMBERDATATYPE, DrawDataRefs, (int)ValueAddress.AddressInfo.NumberDataType);

            ValueAddress.NumberArea.StartValue.ValueType = (NumberValueType)Init_EnumCheck(START_DATA_KINDS, DrawDataRefs, (int)ValueAddress.NumberArea.StartValue.ValueType);
            ValueAddress.NumberArea.StartValue.UseValue = true;
            ValueAddress.NumberArea.StartValue.StaticValueType = ByteDataType.Tint;
            ValueAddress.NumberArea.StartValue.NumberDataType = NumberDataType.Decimal;
            // StaticValueType is set to Tint before this check because Init_NumberCheckBytes
            // encodes with that width.
            if (ValueAddress.NumberArea.StartValue.ValueType == NumberValueType.Fixed)
            {
                ValueAddress.NumberArea.StartValue.StaticValue = Init_NumberCheckBytes(START_DATA_STATIC, DrawDataRefs, ValueAddress.NumberArea.StartValue.StaticValue, ByteDataType.Tint);
            }
            ValueAddress.NumberArea.EndValue.ValueType = (NumberValueType)Init_EnumCheck(END_DATA_KINDS, DrawDataRefs, (int)ValueAddress.NumberArea.EndValue.ValueType);
            ValueAddress.NumberArea.EndValue.UseValue = true;
            ValueAddress.NumberArea.EndValue.StaticValueType = ByteDataType.Tint;
            ValueAddress.NumberArea.EndValue.NumberDataType = NumberDataType.Decimal;
            if (ValueAddress.NumberArea.EndValue.ValueType == NumberValueType.Fixed)
            {
                ValueAddress.NumberArea.EndValue.StaticValue = Init_NumberCheckBytes(END_DATA_STATIC, DrawDataRefs, ValueAddress.NumberArea.EndValue.StaticValue, ByteDataType.Tint);
            }
        }

   /// <summary>
   /// Leaves the button alone when there is no entry, when RangeOrList is empty, or when SmallType
   /// is listed. Otherwise SpecialFunctionID is rebuilt from LargeType and the numeric Default with
   /// SETSpecialFunctionIDByte, its last two bytes 0. Both values are cast to byte, so under
   /// unchecked conversion a LargeType of 300 becomes 44.
   /// </summary>
   public static void GraphicSpecial_TransFunc_EnumTrans(SortedList<string, ReferenceStruct> DrawDataRefs
                                                            , NameValue RefData
                                                            , int LargeType, int SmallType
                                                            , ref GraphicSpecial DrawData)
        {
            ReferenceStruct Refinfo = ReferenceFileFunc.GetRefInfo(DrawDataRefs, RefData);
            if (Refinfo == null)
                return;
            if (Refinfo.RangeOrList.Count == 0)
                return;
            // Linear scan; any match ends the method with the current function id kept.
            for (int i = 0; i < Refinfo.RangeOrList.Count; i++)
            {
                if (SmallType == Refinfo.RangeOrList[i])
                    return;
            }

            // A missing or non-numeric Default leaves the unlisted function id in place.
            if (!sydetro.ExtensionString.IsNullOrEmpty(Refinfo.Default))
            {
                if (sydetro.ExtensionString.isNumber(Refinfo.Default))
                {
                    DrawData.FunctionSetting.Special.Button.SpecialFunctionID
                        = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)LargeType, (byte)sydetro.ExtensionString.ToInteger(Refinfo.Default), 0, 0);        
                }
            }
        }

        /// <summary>
        /// Same rule as GraphicSpecial_TransFunc_EnumTrans, applied to a SpecialFunction's button
        /// instead of one nested in a GraphicSpecial.
        /// </summary>
        public static void GraphicMultiSwitch_TransFunc_EnumTrans(SortedList<string, ReferenceStruct> DrawDataRefs
                                                           , NameValue RefData
                                                           , int LargeType, int SmallType
                                                           , ref SpecialFunction DrawData)
        {
            ReferenceStruct Refinfo = ReferenceFileFunc.GetRefInfo(DrawDataRefs, RefData);
            if (Refinfo == null)
                return;
            if (Refinfo.RangeOrList.Count == 0)
                return;
            for (int i = 0; i < Refinfo.RangeOrList.Count; i++)
            {
                if (SmallType == Refinfo.RangeOrList[i])
                    return;
            }

            if (!sydetro.ExtensionString.IsNullOrEmpty(Refinfo.Default))
            {
                if (sydetro.ExtensionString.isNumber(Refinfo.Default))
                {
                    DrawData.Button.SpecialFunctionID
                        = SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)LargeType, (byte)sydetro.ExtensionString.ToInteger(Refinfo.Default), 0, 0);
                }
            }
        }

        /// <summary>
        /// Reconciles a WordFunction's number type and function type. When the function-type entry
        /// is enabled, it also reshapes NumberValue, ScriptID and SPType according to which
        /// function types the entry allows. A disabled or missing function-type entry leaves those
        /// dependent fields as they were.
        /// </summary>
        public static void TransFunc_WordFunction(WordFunction Data, SortedList<string, ReferenceStruct> DrawDataRefs,
                                        NameValue BASE_DEVICETYPE, NameValue BASE_FUNTIONTYPE, NameValue BASE_DATA_KINDS, NameValue BASE_DATA_STATIC, NameValue BASE_NUMERUP_DATATYPE)
        {
            // The number type is reconciled only when NumberAddress exists; it is not created
            // here.
            if (Data.NumberAddress != null)
            {
                Data.NumberAddress.NumberDataType = (NumberDataType)TransFunc_EnumCheck(BASE_DEVICETYPE, DrawDataRefs, (int)Data.NumberAddress.NumberDataType);
            }
            Data.FuntionType = (WordFunctionType)TransFunc_EnumCheck(BASE_FUNTIONTYPE, DrawDataRefs, (int)Data.FuntionType);

            ReferenceStruct refinfo = ReferenceFileFunc.GetRefInfo(DrawDataRefs, BASE_FUNTIONTYPE);
            if (refinfo != null)
            {
                if (refinfo.IsEnable == true)
                {

                    // FuntioType collects the allowed function types from RangeOrList without
                    // repeats.
                    List<WordFunctionType> FuntioType = new List<WordFunctionType>();
                    for (int i = 0; i < refinfo.RangeOrList.Count; i++)
                    {
                        int WordFunc = refinfo.RangeOrList[i];
                        if (FuntioType.Exists(data => sydetro.ExtensionObject.ToInteger(data) == WordFunc) == false)
                            FuntioType.Add((WordFunctionType)WordFunc);
                    }
                    // If none of AddNumber, MinusNumber and WriteNumber is allowed, NumberValue is
                    // replaced by a fresh NumberData. Otherwise its value kind is reconciled and
                    // the part that kind does not use is reset; this branch reads NumberValue, so
                    // it must already exist.
                    if (FuntioType.Exists(data => data == WordFunctionType.AddNumber) == false &&
                                        FuntioType.Exists(data => data == WordFunctionType.MinusNumber) == false &&
                                        FuntioType.Exists(data => data == WordFunctionType.WriteNumber) == false)
                    {
                        // WordFunctionType에 해당할때만 NumberValue를 구성 한다.
                        Data.NumberValue = new NumberData();
                    }
                    else
                    {
                        Data.NumberValue.ValueType = (NumberValueType)TransFunc_EnumCheck(BASE_DATA_KINDS, DrawDataRefs, (int)Data.NumberValue.ValueType);
                        switch (Data.NumberValue.ValueType)
                        {
                            case NumberValueType.Device:
                                // A device-sourced value keeps no fixed bytes; the static list is
                                // emptied.
                                Data.NumberValue.StaticValue = new HwCommList<byte>();
                                break;
                            case NumberValueType.Fixed:
                                // A fixed value drops any device address and reconciles its bytes
                                // under the current StaticValueType.
                                Data.NumberValue.ValueAddress =new AddressData();
                                Data.NumberValue.StaticValue = TransFunc_NumberCheckBytes(BASE_DATA_STATIC, DrawDataRefs, Data.NumberValue.StaticValue, Data.NumberValue.StaticValueType);
                                break;
                            default:
                                break;
                        }
                    }

                    // ScriptID -1 is set whenever Script is not among the allowed types.
                    if (FuntioType.Exists(data => data == WordFunctionType.Script) == false)
                    {
                       Data.ScriptID = -1;
 
                    }

                    if (FuntioType.Exists(data => data == WordFunctionType.SPAdd) ||
                                       FuntioType.Exists(data => data == WordFunctionType.SPMinus))
                    {
                        Data.SPType = (WordFunctionSP)TransFunc_EnumCheck(BASE_NUMERUP_DATATYPE, DrawDataRefs, (int)Data.SPType);
                    }
                    else
                    {
                        // 워드 동작이 SP에 해당되지 않아도 에디터의 화면 동기화를 위하여 설정 해준다. 
                        Data.SPType = (WordFunctionSP)TransFunc_EnumCheck(BASE_NUMERUP_DATATYPE, DrawDataRefs, (int)Data.SPType);
                    }
                }
                else
                {

                }
            }
       }

        /// <summary>
        /// Replaces NumberAddress and NumberValue with new objects, then seeds the number type and
        /// the function type from numeric defaults. The function type picks what else is seeded:
        /// write, add and minus read the value kind and then a new device address or fixed bytes;
        /// SPAdd and SPMinus read SPType; Script and any other type read nothing more.
        /// </summary>
        public static void Init_WordFunction(WordFunction Data, SortedList<string, ReferenceStruct> DrawDataRefs,
            NameValue BASE_DEVICETYPE, NameValue BASE_FUNTIONTYPE, NameValue BASE_DATA_KINDS, NameValue BASE_DATA_STATIC, NameValue BASE_NUMERUP_DATATYPE)
        {
            Data.NumberAddress = new AddressExtend();

            string NumberDataTypeData = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, BASE_DEVICETYPE);
            if (!sydetro.ExtensionString.IsNullOrEmpty(NumberDataTypeData))
            {
                if (sydetro.ExtensionString.isNumber(NumberDataTypeData))
                    Data.NumberAddress.NumberDataType = (NumberDataType)sydetro.ExtensionString.ToInteger(NumberDataTypeData);
            }

            string WordFuncData = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, BASE_FUNTIONTYPE);
            if (!sydetro.ExtensionString.IsNullOrEmpty(WordFuncData))
            {
                if (sydetro.ExtensionString.isNumber(WordFuncData))
                    Data.FuntionType = (WordFunctionType)sydetro.ExtensionString.ToInteger(WordFuncData);
            }


            // NumberValue is created as Tint before the switch, so fixed bytes below are encoded
            // at that width.
            Data.NumberValue = new NumberData();
            Data.NumberValue.StaticValueType = ByteDataType.Tint;
            // FuntionType must be seeded above before this switch, since it chooses the branch.
            switch (Data.FuntionType)
            {
                case WordFunctionType.WriteNumber:
                case WordFunctionType.AddNumber:
                case WordFunctionType.MinusNumber:
                    string ValueData = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, BASE_DATA_KINDS);
                    if (!sydetro.ExtensionString.IsNullOrEmpty(ValueData))
                    {
                        if (sydetro.ExtensionString.isNumber(ValueData))
                            Data.NumberValue.ValueType = (NumberValueType)sydetro.ExtensionString.ToInteger(ValueData);
                    }

                    // Without a numeric default, ValueType is whatever the new NumberData starts
                    // with, and that value picks the branch.
                    switch (Data.NumberValue.ValueType)
                    {
                        case NumberValueType.Device:
                            Data.NumberValue.ValueAddress = new AddressData();
                            break;
                        // Fixed bytes are encoded only from a numeric default; otherwise
                        // StaticValue stays as the new NumberData created it.
                        case NumberValueType.Fixed:
                            string ValueStratc = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, BASE_DATA_STATIC);
                            if (!sydetro.ExtensionString.IsNullOrEmpty(ValueStratc))
                            {
                                if (sydetro.ExtensionString.isNumber(ValueStratc))
                                    Data.NumberValue.StaticValue = DisplayFunc.StringNumberDataToBytes(Data.NumberValue.StaticValueType, ValueStratc);
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                case WordFunctionType.Script:
                    break;
                // SPAdd and SPMinus read only the SPType default; no number value is seeded for
                // them.
                case WordFunctionType.SPAdd:
                case WordFunctionType.SPMinus:
                    string NumberUpType = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, BASE_NUMERUP_DATATYPE);
                    if (!sydetro.ExtensionString.IsNullOrEmpty(NumberUpType))
                    {
                        if (sydetro.ExtensionString.isNumber(NumberUpType))
                            Data.SPType = (WordFunctionSP)sydetro.ExtensionString.ToInteger(NumberUpType);
                    }
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Seeds a LoggingCondition: LoggingType first, then the time, device and condition parts,
        /// each created when missing. All lookups use the COMMON_SCHEDULER keys defined on
        /// ReferenceFileFunc. A day that ends up 0 is set to 1.
        /// </summary>
        public static void Init_LoggingCondition(LoggingCondition Data, SortedList<string, ReferenceStruct> DrawDataRefs,
            NameValue LOGGINGTYPE, NameValue TIME_TIMETYPE, NameValue TIME_REPEATCOUNTER, NameValue TIME_DAY, NameValue TIME_HOUR, NameValue TIME_MIN, NameValue TIME_SEC,
            NameValue DEVICE_EDGETYPE, NameValue DEVICE_REPEATCOUNTER, NameValue DEVICE_REPEATDAY, NameValue DEVICE_REPEATHOUR, NameValue DEVICE_REPEATMINUTE, NameValue DEVICE_REPEATSEC,
            NameValue CONDITION_CONDITIONTYPE, NameValue CONDITION_EDGETYPE)
        {
            Data.LoggingType = (LoggingConditionType)Init_EnumCheck(ReferenceFileFunc.COMMON_SCHEDULER_LOGGINGTYPE, DrawDataRefs, (int)Data.LoggingType);
            // A newly created time part starts from the current clock, so an absent default leaves
            // the current date and time rather than zeros; Year is narrowed to short and the other
            // parts to byte.
            if (Data.Time == null)
            {
                Data.Time = new LoggingCyclicTime();

                DateTime T1;
                T1 = DateTime.Now;
                Data.Time.Year = (short)T1.Year;
                Data.Time.Month = (byte)T1.Month;
                Data.Time.Day = (byte)T1.Day;
                Data.Time.Hour = (byte)T1.Hour;
                Data.Time.Minute = (byte)T1.Minute;
                Data.Time.Sec = (byte)T1.Second;
            }
            // Defaults are then applied over whatever the time part holds, whether it was just
            // created or already existed.
            Data.Time.TimeType = (LoggingTimeType)Init_EnumCheck(ReferenceFileFunc.COMMON_SCHEDULER_TIME_TIMETYPE, DrawDataRefs, (int)Data.Time.TimeType);
   
            Data.Time.RepeatCounter = (byte)Init_NumberCheck(ReferenceFileFunc.COMMON_SCHEDULER_TIME_REPEATCOUNTER, DrawDataRefs, Data.Time.RepeatCounter);
            Data.Time.Day = (byte)Init_NumberCheck(ReferenceFileFunc.COMMON_SCHEDULER_TIME_DAY, DrawDataRefs, Data.Time.Day);
            // Zero is not a valid day, so it becomes 1; this also catches a byte cast that wraps,
            // as 256 becomes 0 under unchecked conversion.
            if (Data.Time.Day == 0)
                Data.Time.Day = 1;
            Data.Time.Hour = (byte)Init_NumberCheck(ReferenceFileFunc.COMMON_SCHEDULER_TIME_HOUR, DrawDataRefs, Data.Time.Hour);
            Data.Time.Minute = (byte)Init_NumberCheck(ReferenceFileFunc.COMMON_SCHEDULER_TIME_MIN, DrawDataRefs, Data.Time.Minute);
            Data.Time.Sec = (byte)Init_NumberCheck(ReferenceFileFunc.COMMON_SCHEDULER_TIME_SEC, DrawDataRefs, Data.Time.Sec);
            // A newly created device part takes its repeat day, hour, minute and second from the
            // current clock before the defaults are applied.
            if (Data.Device == null)
            {
                Data.Device = new LoggingCyclicDevice();

                DateTime T1;
                T1 = DateTime.Now;
                Data.Device.RepeatDay = (byte)T1.Day;
                Data.Device.RepeatHour = (byte)T1.Hour;
                Data.Device.RepeatMinute = (byte)T1.Minute;
                Data.Device.RepeatSec = (byte)T1.Second;
            }
            if (Data.Device != null)
            {
                Data.Device.EdgeType = (EdgeTrigger)Init_EnumCheck(ReferenceFileFunc.COMMON_SCHEDULER_DEVICE_EDGETYPE, DrawDataRefs, (int)Data.Device.EdgeType);
                Data.Device.RepeatCounter = (byte)Init_NumberCheck(ReferenceFileFunc.COMMON_SCHEDULER_DEVICE_REPEATCOUNTER, DrawDataRefs, Data.Device.RepeatCounter);
                Data.Device.RepeatDay = (byte)Init_NumberCheck(ReferenceFileFunc.COMMON_SCHEDULER_DEVICE_REPEATDAY, DrawDataRefs, Data.Device.RepeatDay);
                // Same zero-day rule as the time part.
                if (Data.Device.RepeatDay == 0)
                    Data.Device.RepeatDay = 1;
                Data.Device.RepeatHour = (byte)Init_NumberCheck(ReferenceFileFunc.COMMON_SCHEDULER_DEVICE_REPEATHOUR, DrawDataRefs, Data.Device.RepeatHour);
                Data.Device.RepeatMinute = (byte)Init_NumberCheck(ReferenceFileFunc.COMMON_SCHEDULER_DEVICE_REPEATMINUTE, DrawDataRefs, Data.Device.RepeatMinute);
                Data.Device.RepeatSec = (byte)Init_NumberCheck(ReferenceFileFunc.COMMON_SCHEDULER_DEVICE_REPEATSEC, DrawDataRefs, Data.Device.RepeatSec);
            }
            // The condition part has no clock seed; only its type and edge come from defaults.
            if (Data.Condition == null)
                Data.Condition = new LoggingCyclicCondition();
            Data.Condition.ConditionType = (LoggingDeviceType)Init_EnumCheck(ReferenceFileFunc.COMMON_SCHEDULER_CONDITION_CONDITIONTYPE, DrawDataRefs, (int)Data.Condition.ConditionType);
            Data.Condition.EdgeType = (EdgeTrigger)Init_EnumCheck(ReferenceFileFunc.COMMON_SCHEDULER_CONDITION_EDGETYPE, DrawDataRefs, (int)Data.Condition.EdgeType);
        }

        /// <summary>
        /// For each of the time, device and condition parts, a missing object is created and seeded
        /// with the Init checkers, without the clock values Init_LoggingCondition uses, while an
        /// existing object is reconciled with the TransFunc checkers. This method reads its key
        /// arguments, not the COMMON_SCHEDULER keys.
        /// </summary>
        public static void TransFunc_LoggingCondition(LoggingCondition Data, SortedList<string, ReferenceStruct> DrawDataRefs,
            NameValue LOGGINGTYPE, NameValue TIME_TIMETYPE, NameValue TIME_REPEATCOUNTER, NameValue TIME_DAY, NameValue TIME_HOUR, NameValue TIME_MIN, NameValue TIME_SEC,
            NameValue DEVICE_EDGETYPE, NameValue DEVICE_REPEATCOUNTER, NameValue DEVICE_REPEATDAY, NameValue DEVICE_REPEATHOUR, NameValue DEVICE_REPEATMINUTE, NameValue DEVICE_REPEATSEC,
            NameValue CONDITION_CONDITIONTYPE, NameValue CONDITION_EDGETYPE)
        {
            Data.LoggingType = (LoggingConditionType)TransFunc_EnumCheck(LOGGINGTYPE, DrawDataRefs, (int)Data.LoggingType);
            if (Data.Time == null)
            {
                Data.Time = new LoggingCyclicTime();
                // Init_NumberCheck on a new LoggingCyclicTime starts from the constructor's
                // values, so an absent default leaves those values, and a day of 0 is then set to
                // 1.
                Data.Time.TimeType = (LoggingTimeType)Init_EnumCheck(TIME_TIMETYPE, DrawDataRefs, (int)Data.Time.TimeType);
                Data.Time.RepeatCounter = (byte)Init_NumberCheck(TIME_REPEATCOUNTER, DrawDataRefs, Data.Time.RepeatCounter);
                Data.Time.Day = (byte)Init_NumberCheck(TIME_DAY, DrawDataRefs, Data.Time.Day);
                if (Data.Time.Day == 0)
                    Data.Time.Day = 1;
                Data.Time.Hour = (byte)Init_NumberCheck(TIME_HOUR, DrawDataRefs, Data.Time.Hour);
                Data.Time.Minute = (byte)Init_NumberCheck(TIME_MIN, DrawDataRefs, Data.Time.Minute);
                Data.Time.Sec = (byte)Init_NumberCheck(TIME_SEC, DrawDataRefs, Data.Time.Sec);
            }
            else
            {
                // Existing time fields are range-checked when enabled and forced to defaults when
                // disabled, then narrowed to byte.
                Data.Time.TimeType = (LoggingTimeType)TransFunc_EnumCheck(TIME_TIMETYPE, DrawDataRefs, (int)Data.Time.TimeType);
                Data.Time.RepeatCounter = (byte)TransFunc_NumberCheck(TIME_REPEATCOUNTER, DrawDataRefs, Data.Time.RepeatCounter);
                Data.Time.Day = (byte)TransFunc_NumberCheck(TIME_DAY, DrawDataRefs, Data.Time.Day);
                if (Data.Time.Day == 0)
                    Data.Time.Day = 1;
                Data.Time.Hour = (byte)TransFunc_NumberCheck(TIME_HOUR, DrawDataRefs, Data.Time.Hour);
                Data.Time.Minute = (byte)TransFunc_NumberCheck(TIME_MIN, DrawDataRefs, Data.Time.Minute);
                Data.Time.Sec = (byte)TransFunc_NumberCheck(TIME_SEC, DrawDataRefs, Data.Time.Sec);
            }


            if (Data.Device == null)
            {
                Data.Device = new LoggingCyclicDevice();
                Data.Device.EdgeType = (EdgeTrigger)Init_EnumCheck(DEVICE_EDGETYPE, DrawDataRefs, (int)Data.Device.EdgeType);
                Data.Device.RepeatCounter = (byte)Init_NumberCheck(DEVICE_REPEATCOUNTER, DrawDataRefs, Data.Device.RepeatCounter);
                Data.Device.RepeatDay = (byte)Init_NumberCheck(DEVICE_REPEATDAY, DrawDataRefs, Data.Device.RepeatDay);
                if (Data.Device.RepeatDay == 0)
                    Data.Device.RepeatDay = 1;
                Data.Device.RepeatHour = (byte)Init_NumberCheck(DEVICE_REPEATHOUR, DrawDataRefs, Data.Device.RepeatHour);
                Data.Device.RepeatMinute = (byte)Init_NumberCheck(DEVICE_REPEATMINUTE, DrawDataRefs, Data.Device.RepeatMinute);
                Data.Device.RepeatSec = (byte)Init_NumberCheck(DEVICE_REPEATSEC, DrawDataRefs, Data.Device.RepeatSec);
            }
            else
            {
                Data.Device.EdgeType = (EdgeTrigger)TransFunc_EnumCheck(DEVICE_EDGETYPE, DrawDataRefs, (int)Data.Device.EdgeType);
                Data.Device.RepeatCounter = (byte)TransFunc_NumberCheck(DEVICE_REPEATCOUNTER, DrawDataRefs, Data.Device.RepeatCounter);
                Data.Device.RepeatDay = (byte)TransFunc_NumberCheck(DEVICE_REPEATDAY, DrawDataRefs, Data.Device.RepeatDay);
                if (Data.Device.RepeatDay == 0)
                    Data.Device.RepeatDay = 1;
                Data.Device.RepeatHour = (byte)TransFunc_NumberCheck(DEVICE_REPEATHOUR, DrawDataRefs, Data.Device.RepeatHour);
                Data.Device.RepeatMinute = (byte)TransFunc_NumberCheck(DEVICE_REPEATMINUTE, DrawDataRefs, Data.Device.RepeatMinute);
                Data.Device.RepeatSec = (byte)TransFunc_NumberCheck(DEVICE_REPEATSEC, DrawDataRefs, Data.Device.RepeatSec);
            }


            if (Data.Condition == null)
            {
                Data.Condition = new LoggingCyclicCondition();
                Data.Condition.ConditionType = (LoggingDeviceType)Init_EnumCheck(CONDITION_CONDITIONTYPE, DrawDataRefs, (int)Data.Condition.ConditionType);
                Data.Condition.EdgeType = (EdgeTrigger)Init_EnumCheck(CONDITION_EDGETYPE, DrawDataRefs, (int)Data.Condition.EdgeType);
            }
            else
            {
                Data.Condition.ConditionType = (LoggingDeviceType)TransFunc_EnumCheck(CONDITION_CONDITIONTYPE, DrawDataRefs, (int)Data.Condition.ConditionType);
                // An existing condition gets the device object its type needs: a device-address
                // AddressData for Bit or a NumberTranser for Word, each only when missing; other
                // types add nothing.
                switch (Data.Condition.ConditionType)
                {
                    case LoggingDeviceType.Bit:
                        if (Data.Condition.BitDevice == null)
                        {
                            Data.Condition.BitDevice = new AddressData();
                            Data.Condition.BitDevice.AddressType = AddressTargetType.DeviceAddress;
                        }
                        break;
                    case LoggingDeviceType.Word:
                        if (Data.Condition.WordDevice == null)
                            Data.Condition.WordDevice = new NumberTranser();
                        break;
                }
                Data.Condition.EdgeType = (EdgeTrigger)TransFunc_EnumCheck(CONDITION_EDGETYPE, DrawDataRefs, (int)Data.Condition.EdgeType);

            }

        }

        /// <summary>
        /// Integer form of the disabled-entry rule: only an entry with IsEnable false changes the
        /// value, to its Default when Identify.IsNumber accepts it. Enabled entries, missing
        /// entries and a null key keep CurrentValue, with no range check.
        /// </summary>
        public static int Int_IntergerCheck(NameValue Value, SortedList<string, ReferenceStruct> DrawDataRefs, int CurrentValue)
        {
            int result = CurrentValue;

            if (Value != null)
            {
                ReferenceStruct Refinfo = ReferenceFileFunc.GetRefInfo(DrawDataRefs, Value);
                if (Refinfo != null)
                {
                    if (Refinfo.IsEnable == true)
                    {
                    }
                    else
                    {
                        if (!sydetro.ExtensionString.IsNullOrEmpty(Refinfo.Default))
                        {
                            if (sydetro.iasm.Identify.IsNumber(Refinfo.Default))
                                result = sydetro.ExtensionString.ToInteger(Refinfo.Default);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Refills CurrentValue in place with the numeric items of the entry's ValueArray1 and
        /// returns that same list instance. The list is cleared only when ValueArray1 has items, so
        /// an empty array keeps the current contents; non-numeric items are dropped and repeats are
        /// kept. Example: ["3", "a", "3"] yields [3, 3].
        /// </summary>
        public static List<int> Init_IntergerCheck_ValueArray1(NameValue Value, SortedList<string, ReferenceStruct> DrawDataRefs, List<int> CurrentValue)
        {
            List<int> result = CurrentValue;

            if (Value != null)
            {
                ReferenceStruct Refinfo = ReferenceFileFunc.GetRefInfo(DrawDataRefs, Value);
                if (Refinfo != null)
                {
                    if (Refinfo.ValueArray1.Count != 0)
                    {
                        if (result.Count != 0)
                            result.Clear();
                        for (int i = 0; i < Refinfo.ValueArray1.Count; i++)
                        {
                            string Data = Refinfo.ValueArray1[i];
                            // Each item is tested with Identify.IsNumber before conversion, so an
                            // all-text array leaves the list empty.
                            if (sydetro.iasm.Identify.IsNumber(Data))
                                result.Add(sydetro.ExtensionString.ToInteger(Data));
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Turns a string of the form code@font into a LanguageInfo for a vector font. The code
        /// must be numeric and known to LanguageFunc.FindLanguageInfomation; the font is matched
        /// case-insensitively in the machine's VectorFonts, falling back to the first listed font;
        /// and the chosen font must have an entry in FontMap, whose path gives the upper-cased file
        /// name. Any failed step returns null.
        /// </summary>
        public static LanguageInfo Init_VectorFont(ProjectData Pdata, Dictionary<string, string> FontMap, string Data)
        {
            string[] TemplangInfo = sydetro.ExtensionString.Split(Data, "@");
            if (TemplangInfo.Length != 2)
                return null;

            string LangCode = TemplangInfo[0];
            string FontName = TemplangInfo[1];
            if (sydetro.ExtensionString.isNumber(LangCode))
            {
                LanguageFunc.LanguageInfomation LangInfo =  LanguageFunc.FindLanguageInfomation(sydetro.ExtensionString.ToInteger(LangCode));
                if (LangInfo != null)
                {
                    // An empty VectorFonts list returns null before the fallback below could index
                    // it.
                    if (Pdata.TargetMachine.ReferenceComm.VectorFonts.Count == 0)
                        return null;

                    string FontKey = "";
                    foreach (string item in Pdata.TargetMachine.ReferenceComm.VectorFonts)
                    {
                        if (sydetro.ExtensionString.ToTrimLower(item) == sydetro.ExtensionString.ToTrimLower(FontName))
                        {
                            FontKey = item;
                            break;
                        }
                         }
                    // An unmatched font name falls back to the first listed vector font instead of
                    // failing.
                    if (sydetro.ExtensionString.IsNullOrEmpty(FontKey))
                        FontKey = Pdata.TargetMachine.ReferenceComm.VectorFonts[0];

                    // A font missing from FontMap returns null, even after a fallback.
                    if (FontMap.ContainsKey(FontKey))
                    {
                        string FontFilePath = FontMap[FontKey];
                        LanguageInfo VectorLangInfo = new LanguageInfo();
                        VectorLangInfo.Lang = LangInfo.LanguageName;
                        VectorLangInfo.FontName = FontKey;
                        VectorLangInfo.FontFileName = sydetro.iasm.File.GetFileName(FontFilePath).ToUpper();
                        // LangCode is looked up again by language name rather than taken from
                        // LangInfo directly.
                        VectorLangInfo.LangCode = LanguageFunc.FindLanguageInfomation(LangInfo.LanguageName).LanguageCode;
                        return VectorLangInfo;
                    }
                }
            }
            else
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Same code@font format as Init_VectorFont, using FindBitmapLanguageInfomation. The font
        /// is matched among the machine's BitmapFonts.Infos entries whose language code and name
        /// equal the found language, falling back to the first Infos entry, and its file name comes
        /// from FontFunc.GetResourceFontFilePath over PROJECTDEFINE.BitmapFontInfo. With no Infos
        /// entries it goes on with an empty font key.
        /// </summary>
        public static LanguageInfo Init_BitmapFont(ProjectData Pdata, string Data)
        {
            string[] TemplangInfo = sydetro.ExtensionString.Split(Data, "@");
            if (TemplangInfo.Length != 2)
                return null;

            string LangCode = TemplangInfo[0];
            string FontName = TemplangInfo[1];
            if (sydetro.ExtensionString.isNumber(LangCode))
            {
                LanguageFunc.LanguageInfomation LangInfo = LanguageFunc.FindBitmapLanguageInfomation(sydetro.ExtensionString.ToInteger(LangCode));
                if (LangInfo != null)
                {
                    string FontKey = "";
                    foreach (var item in Pdata.TargetMachine.ReferenceComm.BitmapFonts.Infos)
                    {
                        // An entry counts only when its language code and its trimmed, lower-cased
                        // language name both match, and then its font name as well.
                        if ((item.LangCode == LangInfo.LanguageCode) &&
                            (sydetro.ExtensionString.ToTrimLower(item.LangName) == sydetro.ExtensionString.ToTrimLower(LangInfo.LanguageName)))
                        {
                            if (sydetro.ExtensionString.ToTrimLower(item.FontName)== sydetro.ExtensionString.ToTrimLower(FontName))
                            {
                                FontKey = item.FontName;
                                break;
                            }
                        }
                    }
                    if (sydetro.ExtensionString.IsNullOrEmpty(FontKey))
                    {
                        if(Pdata.TargetMachine.ReferenceComm.BitmapFonts.Infos.Count >= 1)
                            FontKey = Pdata.TargetMachine.ReferenceComm.BitmapFonts.Infos[0].FontName;
                    }

                    // The resource path is resolved from the global bitmap font table using the
                    // font key and language name; the file name is upper-cased to match the form
                    // used by Init_VectorFont.
                    string FontFilePath = FontFunc.GetResourceFontFilePath(
                                                                    PROJECTDEFINE.BitmapFontInfo,
                                                                    FontKey,LangInfo.LanguageName);
                    string FileName = sydetro.iasm.File.GetFileName(FontFilePath).ToUpper();
  
                    LanguageInfo FontLangInfo = new LanguageInfo();
                    FontLangInfo.FontName = FontKey;
                    FontLangInfo.Lang = LangInfo.LanguageName;
                    FontLangInfo.LangCode = LangInfo.LanguageCode;
                    FontLangInfo.FontFileName = FileName;
                    return FontLangInfo;
                }
            }
            else
            {
                return null;
            }
            return null;
        }
    }
}
