/*
 * Defines the numeric codes the library uses for drawing, fonts, logging, links, file and history
 * screens, multimedia, mirroring, mail and hardware transfer, with each code held as an enum.
 * Every enum except LibraryTypes carries the protobuf-net ProtoContract attribute, and most
 * members also carry ProtoEnum. In many enums one number has several names: a member declared as
 * another member's name is an alias with that member's value. For example, LibraryTypes.Screen,
 * ScreenLibrary, Window and BaseScreen all equal WINDOWS, 3, and parse, compare and serialize
 * alike. Most values are consecutive integers rather than single bits, even where Flags is
 * applied. The enums do not depend on one another, so they share no state and need no call order.
 */
using System;

namespace LibrarySolution
{
    public enum LibraryTypes
    {
        //테이블에 데이터 및 서브 테이블에 생성
        OBJECT = 0,        // 오브젝트(구 파트 라이브러리)
        PART = 1,          // 컴포넌트(구 기본 구조물 라이브러리)
        KEY = 2,           // 키(구 버튼 라이브러리)
        WINDOWS = 3,       // 윈도우
        IMAGE = 4,          // 이미지(구 참조그림 라이브러리)
        BASEIMAGE = 5,
        Base = 6,
        /// <summary>
        /// Because several names share one value, Enum.ToString and Enum.GetName may return any of
        /// those names for it; the choice is not specified. Tests should therefore compare values,
        /// not name strings.
        /// </summary>
        BaseScreen = WINDOWS,
        /// <summary>
        /// DEFAULTLIB, DefaultLibrary and ImageLibrary refer to Image, which is declared at the end
        /// of the enum. C# allows this forward reference as long as no cycle forms, so all three
        /// resolve through Image to IMAGE, 4.
        /// </summary>
        DEFAULTLIB = Image,
        DefaultLibrary = Image,
        ImageLibrary = Image,
        /// <summary>
        /// IndicatorLamp has its own number, 11, so it equals none of the members 0 to 6. A new
        /// distinct member must likewise take a number no other member uses, or it becomes an alias
        /// without any warning.
        /// </summary>
        IndicatorLamp = 11,
        KeyGroup = KEY,
        KeyWindow = KEY,
        KeyWindowLibrary = KEY,
        Keyboard = KEY,
        /// <summary>
        /// ObjectLibrary resolves through Object to OBJECT, 0, and so does Shape further down, so
        /// Shape == LibraryTypes.OBJECT is true.
        /// </summary>
        ObjectLibrary = Object,
        PARTSLIB = Part,
        PBButton = 18,
        PartLibrary = Part,
        Parts = Part,
        Sample = 21,
        Screen = WINDOWS,
        ScreenLibrary = WINDOWS,
        Shape = Object,
        Switch = 25,
        Window = WINDOWS,
        /// <summary>
        /// Object, Part and Image only respell OBJECT, PART and IMAGE. Earlier lines such as
        /// ObjectLibrary, Shape, PARTSLIB, Parts, PartLibrary and the three image names are defined
        /// through them, so removing one of these three breaks those lines.
        /// </summary>
        Object = OBJECT,
        Part = PART,
        Image = IMAGE
    }        

    // 기본도형 그리기 옵션
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum FillMode
    {
        /// <summary>
        /// None of the ProtoEnum attributes in this file sets a Value, so each member's stored
        /// number is its own numeric value. Renumbering an existing member therefore changes how
        /// data saved earlier reads back.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        None = 0,   // 배경 없음
        [ProtoBuf.ProtoEnum()]
        SolidFill = 1,  // 단색
        [ProtoBuf.ProtoEnum()]
        Gradient = 2,   // 그라데이션
        /// <summary>
        /// Pattern's 3 has the bits of SolidFill and Gradient together, so a mask test such as
        /// (mode &amp; FillMode.SolidFill) != 0 is also true for Pattern. Only an equality check
        /// tells the three apart.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        Pattern = 3,    // 패턴
        [ProtoBuf.ProtoEnum()]
        NormalImageFile = 4,    // 일반 이미지 파일
        [ProtoBuf.ProtoEnum()]
        VectorImageFile = 5,    // 벡터 이미지 파일
        /// <summary>
        /// AnimationFile jumps from 5 to 7, so 6 has no name. With Flags applied, ToString on a
        /// FillMode of 6 gives a comma-joined list of a 4-valued name and a 2-valued name instead
        /// of a single name.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        AnimationFile = 7,  // 애니메이션 파일
        [ProtoBuf.ProtoEnum()]
        DefaultLibrary = 9, // 오브젝트
        [ProtoBuf.ProtoEnum()]
        PartsLibrary = 10,  // 컴포넌트
        [ProtoBuf.ProtoEnum()]
        BaseShape = 11, // 기본 구조물(+기호)
        /// <summary>
        /// From here to the end, aliases and further distinct codes are mixed together in
        /// alphabetical order. A member written as a name, such as ANI = AnimationFile, shares that
        /// member's value. A member written with a literal, such as BackgroundFillImage = 18, is a
        /// code of its own.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        ANI = AnimationFile,
        [ProtoBuf.ProtoEnum()]
        ANIMATED = AnimationFile,
        [ProtoBuf.ProtoEnum()]
        ANIMATION = AnimationFile,
        [ProtoBuf.ProtoEnum()]
        AnimationFilm = AnimationFile,
        [ProtoBuf.ProtoEnum()]
        AnimationGIF = AnimationFile,
        [ProtoBuf.ProtoEnum()]
        BASEFORM = BaseShape,
        [ProtoBuf.ProtoEnum()]
        BackgroundFillImage = 18,
        [ProtoBuf.ProtoEnum()]
        Bitmap = NormalImageFile,
        [ProtoBuf.ProtoEnum()]
        Blink = 20,
        [ProtoBuf.ProtoEnum()]
        ClipMulti = 21,
        [ProtoBuf.ProtoEnum()]
        ClipOne = 22,
        [ProtoBuf.ProtoEnum()]
        Color = 23,
        [ProtoBuf.ProtoEnum()]
        DATABIND = 24,
        [ProtoBuf.ProtoEnum()]
        DEFALUTLIB = DefaultLibrary,
        [ProtoBuf.ProtoEnum()]
        DEFAULTLIB = DefaultLibrary,
        [ProtoBuf.ProtoEnum()]
        DefaultLibraryFiles = DefaultLibrary,
        [ProtoBuf.ProtoEnum()]
        Donut = 28,
        [ProtoBuf.ProtoEnum()]
        DoubleImage = 29,
        /// <summary>
        /// Empty, FILL_NONE, Invisible, NOUSE, NoFill and Transparent all equal None, 0. That is
        /// also the value of a FillMode field left unassigned.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        Empty = None,
        [ProtoBuf.ProtoEnum()]
        FILL_DEFAULT_LIBRARY = DefaultLibrary,
        [ProtoBuf.ProtoEnum()]
        FILL_GRADIENT = Gradient,
        [ProtoBuf.ProtoEnum()]
        FILL_NONE = None,
        [ProtoBuf.ProtoEnum()]
        FILL_PATTERN = Pattern,
        [ProtoBuf.ProtoEnum()]
        FILL_SOLID = SolidFill,
        [ProtoBuf.ProtoEnum()]
        FillImage = NormalImageFile,
        [ProtoBuf.ProtoEnum()]
        Film = AnimationFile,
        [ProtoBuf.ProtoEnum()]
        FrameOnly = 38,
        [ProtoBuf.ProtoEnum()]
        GIF = AnimationFile,
        [ProtoBuf.ProtoEnum()]
        GRABIMAGE_STRETCH = 40,
        [ProtoBuf.ProtoEnum()]
        GradientColor = Gradient,
        /// <summary>
        /// Hatch is set to NormalImageFile, 4, not to Pattern, 3, so a check for Pattern does not
        /// match Hatch, but a check for NormalImageFile or PNG does.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        Hatch = NormalImageFile,
        [ProtoBuf.ProtoEnum()]
        HistoryBitmap = 43,
        [ProtoBuf.ProtoEnum()]
        HorizontalSplitUpDown = 44,
        [ProtoBuf.ProtoEnum()]
        IMAGE = NormalImageFile,
        [ProtoBuf.ProtoEnum()]
        IMAGE_FUNCTION = 46,
        /// <summary>
        /// IMAGE_STRETCH shares 4 with NormalImageFile. IMAGE_TILE, 48, and the separate Stretch
        /// member, 71, have their own codes, so Stretch and IMAGE_STRETCH are not equal.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        IMAGE_STRETCH = NormalImageFile,
        [ProtoBuf.ProtoEnum()]
        IMAGE_TILE = 48,
        [ProtoBuf.ProtoEnum()]
        Invisible = None,
        [ProtoBuf.ProtoEnum()]
        KeepAspectRatioFitSize = 50,
        [ProtoBuf.ProtoEnum()]
        LinearGradient = Gradient,
        [ProtoBuf.ProtoEnum()]
        List = 52,
        [ProtoBuf.ProtoEnum()]
        MeterFull = 53,
        [ProtoBuf.ProtoEnum()]
        Meter_Foregrand = 54,
        [ProtoBuf.ProtoEnum()]
        NOUSE = None,
        [ProtoBuf.ProtoEnum()]
        NoFill = None,
        [ProtoBuf.ProtoEnum()]
        Normal = NormalImageFile,
        /// <summary>
        /// PART2, PARTS, PART_LIBRARY, Part, PartImage, USEPART and the closing PartLibrary all
        /// equal PartsLibrary, 10.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        PART2 = PartsLibrary,
        [ProtoBuf.ProtoEnum()]
        PARTS = PartsLibrary,
        [ProtoBuf.ProtoEnum()]
        PART_LIBRARY = PartsLibrary,
        [ProtoBuf.ProtoEnum()]
        PNG = NormalImageFile,
        [ProtoBuf.ProtoEnum()]
        PNGCO = 62,
        [ProtoBuf.ProtoEnum()]
        Part = PartsLibrary,
        [ProtoBuf.ProtoEnum()]
        PartImage = PartsLibrary,
        [ProtoBuf.ProtoEnum()]
        PatternColor = Pattern,
        [ProtoBuf.ProtoEnum()]
        PatternFill = Pattern,
        [ProtoBuf.ProtoEnum()]
        SOLID = SolidFill,
        [ProtoBuf.ProtoEnum()]
        SelectBitmap = 68,
        [ProtoBuf.ProtoEnum()]
        SingleImage = 69,
        [ProtoBuf.ProtoEnum()]
        SolidColor = SolidFill,
        [ProtoBuf.ProtoEnum()]
        Stretch = 71,
        [ProtoBuf.ProtoEnum()]
        Transparent = None,
        [ProtoBuf.ProtoEnum()]
        Trend = 73,
        [ProtoBuf.ProtoEnum()]
        USEGIF = AnimationFile,
        [ProtoBuf.ProtoEnum()]
        USEPART = PartsLibrary,
        [ProtoBuf.ProtoEnum()]
        USESOLIDFILL = SolidFill,
        [ProtoBuf.ProtoEnum()]
        VECTOR = VectorImageFile,
        [ProtoBuf.ProtoEnum()]
        VECTORIMAGE = VectorImageFile,
        [ProtoBuf.ProtoEnum()]
        VectorImageStrech = VectorImageFile,
        /// <summary>
        /// This is the only FillMode member without a ProtoEnum attribute. It shares the value 10
        /// with PartsLibrary and the other aliases that have the attribute.
        /// </summary>
        PartLibrary = PartsLibrary
    }

    // 그라데이션 방향    
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum FillDirection
    {
        /// <summary>
        /// Four direction codes, 0 to 3, with no aliases. LeftToRight is 0, so an unassigned
        /// FillDirection reads as LeftToRight.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        LeftToRight = 0,
        [ProtoBuf.ProtoEnum()]
        RightToLeft = 1,
        [ProtoBuf.ProtoEnum()]
        TopToBottom = 2,
        [ProtoBuf.ProtoEnum()]
        BottomToTop = 3
    }       

    /// <summary>
    /// ImageLayoutMode has four distinct codes, 0 to 3. The last four members only rename them:
    /// Actual is None, 0; CenterResizes is Uniform, 2; FitToObject is Fill, 1; FitToShape is
    /// UniformToFill, 3.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum ImageLayoutMode
    {
        [ProtoBuf.ProtoEnum()]
        None = 0,
        [ProtoBuf.ProtoEnum()]
        Fill = 1,
        [ProtoBuf.ProtoEnum()]
        Uniform = 2,
        [ProtoBuf.ProtoEnum()]
        UniformToFill = 3,
        [ProtoBuf.ProtoEnum()]
        Actual = None,
        [ProtoBuf.ProtoEnum()]
        CenterResizes = Uniform,
        [ProtoBuf.ProtoEnum()]
        FitToObject = Fill,
        [ProtoBuf.ProtoEnum()]
        FitToShape = UniformToFill
    }

    /// <summary>
    /// MaskMode has three codes: None 0, Xor 1 and And 2. INSIDE equals And and OUTSIDE equals Xor.
    /// The three Korean-named members are aliases as well, of Xor, None and And in declaration
    /// order.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum MaskMode
    {
        [ProtoBuf.ProtoEnum()]
        None = 0,
        [ProtoBuf.ProtoEnum()]
        Xor = 1,
        [ProtoBuf.ProtoEnum()]
        And = 2,
        [ProtoBuf.ProtoEnum()]
        INSIDE = And,
        [ProtoBuf.ProtoEnum()]
        OUTSIDE = Xor,
        [ProtoBuf.ProtoEnum()]
        반전 = Xor,
        [ProtoBuf.ProtoEnum()]
        자동 = None,
        [ProtoBuf.ProtoEnum()]
        패턴 = And
    }

    /// <summary>
    /// Left is 0, so an HAlign that was never set reads as Left.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum HAlign
    {
        [ProtoBuf.ProtoEnum()]
        Left = 0,
        [ProtoBuf.ProtoEnum()]
        Center = 1,
        [ProtoBuf.ProtoEnum()]
        Right = 2
    }

    // 선종류
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum LineDashType
    {
        /// <summary>
        /// The values run 0, 2, 3, 4, 5, 6, 7, leaving 1 unassigned. A LineDashType cast from 1
        /// matches no name, and Enum.IsDefined returns false for it.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        Solid = 0,
        [ProtoBuf.ProtoEnum()]
        RDot = 2,
        [ProtoBuf.ProtoEnum()]
        PL = 3,
        [ProtoBuf.ProtoEnum()]
        PLDot = 4,
        [ProtoBuf.ProtoEnum()]
        LongP = 5,
        [ProtoBuf.ProtoEnum()]
        LongPD = 6,
        [ProtoBuf.ProtoEnum()]
        LongPDD = 7

    }
    // 선 스타일 종류
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum LineStyleMode
    {
        /// <summary>
        /// The five base styles are numbered 0 to 4. FiveLine, 7, and FourLine, 8, are the only
        /// later members with numbers of their own. Every other later member, including the
        /// Korean-named ones, is an alias of one of the five base styles.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        SingleLine = 0,     // 일반선
        [ProtoBuf.ProtoEnum()]
        TwoLine = 1,        // 2중선
        [ProtoBuf.ProtoEnum()]
        TwoLineB = 2,       // 테두리가 굵은 
        [ProtoBuf.ProtoEnum()]
        ThreeLine = 3,      // 3중선
        [ProtoBuf.ProtoEnum()]
        TwoLineT = 4,       // 두께가 굵은 2중선
        [ProtoBuf.ProtoEnum()]
        DOUBLE = TwoLine,
        [ProtoBuf.ProtoEnum()]
        FAT = TwoLineB,
        [ProtoBuf.ProtoEnum()]
        FiveLine = 7,
        [ProtoBuf.ProtoEnum()]
        FourLine = 8,
        /// <summary>
        /// Group and DOUBLE equal TwoLine, 1. InnerFrame equals TwoLineT, 4, and OuterFrame equals
        /// TwoLineB, 2, so the two frame names are different codes.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        Group = TwoLine,
        [ProtoBuf.ProtoEnum()]
        InnerFrame = TwoLineT,
        [ProtoBuf.ProtoEnum()]
        Mixture = ThreeLine,
        /// <summary>
        /// NONE is 0, like SingleLine, Normal, SINGLE and Solid, so it selects the single-line
        /// style rather than a separate no-line code.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        NONE = SingleLine,
        [ProtoBuf.ProtoEnum()]
        Normal = SingleLine,
        [ProtoBuf.ProtoEnum()]
        OuterFrame = TwoLineB,
        [ProtoBuf.ProtoEnum()]
        SINGLE = SingleLine,
        [ProtoBuf.ProtoEnum()]
        Solid = SingleLine,
        [ProtoBuf.ProtoEnum()]
        THICKBETWEENTHIN = TwoLineT,
        [ProtoBuf.ProtoEnum()]
        THICKTHIN = TwoLineB,
        [ProtoBuf.ProtoEnum()]
        TRIPLE = ThreeLine,
        [ProtoBuf.ProtoEnum()]
        TRIPPLE = ThreeLine,
        [ProtoBuf.ProtoEnum()]
        WIDENONE = TwoLineT,
        [ProtoBuf.ProtoEnum()]
        두줄 = TwoLine,
        [ProtoBuf.ProtoEnum()]
        두줄두꺼운굵은얇은 = TwoLineT,
        [ProtoBuf.ProtoEnum()]
        두줄얇은두꺼운두꺼운얇은 = TwoLineB,
        [ProtoBuf.ProtoEnum()]
        세줄 = ThreeLine,
        [ProtoBuf.ProtoEnum()]
        한줄 = SingleLine
    }


    //진행방향    
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum MarkingDirection
    {
        /// <summary>
        /// Three placement codes, 0 to 2, with no aliases. BoarderIn, 0, is the default value.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        BoarderIn = 0,
        [ProtoBuf.ProtoEnum()]
        BoardMiddle = 1,
        [ProtoBuf.ProtoEnum()]
        BoarderOut = 2
    }

    // 라인현시    
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum MarkingShape
    {
        /// <summary>
        /// Eight shape codes, 0 to 7. The trailing comma after QuerterCircle is legal in C# and
        /// adds no member.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        UpRectangle = 0,
        [ProtoBuf.ProtoEnum()]
        DownRectangle = 1,
        [ProtoBuf.ProtoEnum()]
        LeftRectangle = 2,
        [ProtoBuf.ProtoEnum()]
        RightRectangle = 3,
        [ProtoBuf.ProtoEnum()]
        Circle = 4,
        [ProtoBuf.ProtoEnum()]
        HalfCircle = 5,
        [ProtoBuf.ProtoEnum()]
        ThreeQuerterCircle = 6,
        [ProtoBuf.ProtoEnum()]
        QuerterCircle = 7,

    }
    // 표시크기
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum MarkingSize
    {
        /// <summary>
        /// Seven size codes, 0 to 6, with no aliases. Full, 0, is the default value.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        Full = 0,
        [ProtoBuf.ProtoEnum()]
        Half = 1,
        [ProtoBuf.ProtoEnum()]
        Half90 = 2,
        [ProtoBuf.ProtoEnum()]
        Quarter = 3,
        [ProtoBuf.ProtoEnum()]
        Quarter90 = 4,
        [ProtoBuf.ProtoEnum()]
        Quarter180 = 5,
        [ProtoBuf.ProtoEnum()]
        Quarter270 = 6
    }
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum FontTypes
    {
        // 백터
        [ProtoBuf.ProtoEnum()]
        Vector = 1,
        // 비트맵
        [ProtoBuf.ProtoEnum()]
        Bitmap = 2,
        /// <summary>
        /// FontTypes starts at 1, so a FontTypes field left at its default of 0 matches no member.
        /// Every member from here on aliases Vector, 1, or Bitmap, 2.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        BitmapFont = Bitmap,
        [ProtoBuf.ProtoEnum()]
        BitmapFontData = Bitmap,
        [ProtoBuf.ProtoEnum()]
        Bmp = Bitmap,
        [ProtoBuf.ProtoEnum()]
        PF_Bitmap = Bitmap,
        [ProtoBuf.ProtoEnum()]
        PF_Vector = Vector,
        /// <summary>
        /// SystemFont, TEXT and TTFVector all resolve to Vector, 1, the same value as PF_Vector and
        /// VectorFont.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        SystemFont = Vector,
        [ProtoBuf.ProtoEnum()]
        TEXT = Vector,
        [ProtoBuf.ProtoEnum()]
        TTFVector = Vector,
        [ProtoBuf.ProtoEnum()]
        VectorFont = Vector,
        [ProtoBuf.ProtoEnum()]
        VectorFontData = Vector
    }

    /// <summary>
    /// Four tag codes, 0 to 3, with no aliases.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum MultiLanguageAssignmentTag
    {
        // 폰트 타입
        [ProtoBuf.ProtoEnum()]
        FontType = 0,
        // 문자열 테이블
        [ProtoBuf.ProtoEnum()]
        MultiLanguageTable = 1,
        // 문자열 정렬 순서
        [ProtoBuf.ProtoEnum()]
        TableOrder = 2,
        // 문자열 테이블 번호
        [ProtoBuf.ProtoEnum()]
        MultiLanguageTableNumber = 3
    }

    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum ModelFontKinds
    {
        // 모든폰트
        [ProtoBuf.ProtoEnum()]
        ALL = 1,
        // 벡터-플로팅 폰트
        [ProtoBuf.ProtoEnum()]
        VectorFont = 2,
        // 비트맵 폰트
        [ProtoBuf.ProtoEnum()]
        BitmapFont = 3,
        /// <summary>
        /// The distinct codes in ModelFontKinds are 1, 2, 3, 6, 8, 9 and 14. Bitmap and BitmapOnly
        /// equal BitmapFont, 3.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        Bitmap = BitmapFont,
        [ProtoBuf.ProtoEnum()]
        BitmapOnly = BitmapFont,
        [ProtoBuf.ProtoEnum()]
        FontScale_측정값 = 6,
        /// <summary>
        /// IMEWithVectorFont, VectorAndBitmap and Vector_Bitmap all equal ALL, 1.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        IMEWithVectorFont = ALL,
        [ProtoBuf.ProtoEnum()]
        UnKnown = 8,
        [ProtoBuf.ProtoEnum()]
        Value = 9,
        /// <summary>
        /// ModelFontKinds.Vector is 2, while FontTypes.Vector is 1. The two enums share names but
        /// not numbers, so casting one to the other through int changes the meaning.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        Vector = VectorFont,
        [ProtoBuf.ProtoEnum()]
        VectorAndBitmap = ALL,
        [ProtoBuf.ProtoEnum()]
        VectorOnly = VectorFont,
        [ProtoBuf.ProtoEnum()]
        Vector_Bitmap = ALL,
        [ProtoBuf.ProtoEnum()]
        Vector_GothicETCE = 14
    }

    /// <summary>
    /// FlowControl has three codes, 0 to 2, with no aliases. None, 0, is the default value.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum FlowControl
    {
        [ProtoBuf.ProtoEnum()]
        None = 0,

        [ProtoBuf.ProtoEnum()]
        Sequence = 1,

        [ProtoBuf.ProtoEnum()]
        Seperator = 2

    }

    /// <summary>
    /// FlowDirects starts at 1: Top 1, Center 2, Bottom 3, Left 4. A field that was never assigned
    /// holds 0, which has no name here.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum FlowDirects
    {
        [ProtoBuf.ProtoEnum()]
        Top = 1,
        [ProtoBuf.ProtoEnum()]
        Center = 2,
        [ProtoBuf.ProtoEnum()]
        Bottom = 3, 
        [ProtoBuf.ProtoEnum()]
        Left = 4
    }

    /// <summary>
    /// FlowMegTypes has only 1 and 2, so an unassigned value of 0 matches neither Restart nor
    /// Continue.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum FlowMegTypes
    {
        // Edit에서 읽어오거나 바뀌는 경우 -> Start 위치부터 다시 시작시킴
        [ProtoBuf.ProtoEnum()]
        Restart = 1,
        // Device에서 1 Scan 진행 한 경우 -> 다음 Offset 데이터부터 표시
        [ProtoBuf.ProtoEnum()]
        Continue = 2
    }

    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum GraphStartLocation
    {
        // 시계방향
        [ProtoBuf.ProtoEnum()]
        Clockwise = 1,
        // 반시계방향
        [ProtoBuf.ProtoEnum()]
        Counter_Clockwise = 2,
        /// <summary>
        /// Default is a named alias of Clockwise, 1, not the language default. A GraphStartLocation
        /// that was never assigned holds 0, which has no name in this enum.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        Default = Clockwise,
        [ProtoBuf.ProtoEnum()]
        Reverse = Counter_Clockwise
    }

    /// <summary>
    /// Line is 1 and DotLine is 2. Dot aliases DotLine, while SECOND and the Korean-named member
    /// alias Line.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum GraphicRealTrendLineType
    {
        // 선
        [ProtoBuf.ProtoEnum()]
        Line = 1,
        // 점선
        [ProtoBuf.ProtoEnum()]
        DotLine = 2,
        [ProtoBuf.ProtoEnum()]
        Dot = DotLine,
        [ProtoBuf.ProtoEnum()]
        SECOND = Line,
        [ProtoBuf.ProtoEnum()]
        실선 = Line
    }   

    /// <summary>
    /// The two members have no explicit numbers and no ProtoEnum attributes, so C# numbers them by
    /// position: Editing_WPFMode is 0 and Editing_HWMode is 1. Inserting a member above either one
    /// would shift these numbers.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum GraphicsCommMode
    {
        // HW -> WPF에 Data 쓰기
        Editing_WPFMode,
        // HW <-> SW Data Exchange모드
        Editing_HWMode
    }

    /// <summary>
    /// The members take implicit positional values: OnBit 0, OffBit 1, Region 2, MultiBit 3.
    /// Reordering or inserting a line renumbers them and changes what a stored number decodes to.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum InterlockControlType
    {
        // 비트 값이 On일때 삽입
        [ProtoBuf.ProtoEnum()]
        OnBit,

        // 비트 값이 Off일때 삽입
        [ProtoBuf.ProtoEnum()]
        OffBit,

        // 워트의 범위값 1~10000
        [ProtoBuf.ProtoEnum()]
        Region,

        // 비트열
        [ProtoBuf.ProtoEnum()]
        MultiBit,                
    }

    //색상 형식
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum ImageColor
    {       
        // 1bit  MONO 
        [ProtoBuf.ProtoEnum()]
        MONO = 1,

        // 8bit 256 color 
        [ProtoBuf.ProtoEnum()]
        Color256 = 2,
        
        // 24bit color
        [ProtoBuf.ProtoEnum()]
        Color24bit = 4,
        
        /// <summary>
        /// MONO 1, Color256 2 and Color24bit 4 are followed by None, 5. None is not 0 here, so an
        /// ImageColor that was never assigned, 0, is not None and has no name.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        None = 5,
        /// <summary>
        /// ARGB's 6 has the bits of Color256 and Color24bit together, so a mask test for Color24bit
        /// is also true for ARGB. Only an equality check separates them.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        ARGB = 6
    }

    // 로깅 시간간격 타입
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum LoggingTimeType
    {
        /// <summary>
        /// The base units are Min to One, 0 to 6, and Sec, 11, is the only later distinct code. All
        /// other later names are aliases: for example, Minute equals Min, 0, and Monthly and
        /// MonthHour equal Month, 4.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        Min = 0,
        [ProtoBuf.ProtoEnum()]
        Hour = 1,
        [ProtoBuf.ProtoEnum()]
        Day = 2,
        [ProtoBuf.ProtoEnum()]
        Week = 3,
        [ProtoBuf.ProtoEnum()]
        Month = 4,
        [ProtoBuf.ProtoEnum()]
        Year = 5,
        [ProtoBuf.ProtoEnum()]
        One = 6,
        [ProtoBuf.ProtoEnum()]
        DayHour = Day,
        [ProtoBuf.ProtoEnum()]
        Minute = Min,
        [ProtoBuf.ProtoEnum()]
        MonthHour = Month,
        [ProtoBuf.ProtoEnum()]
        Monthly = Month,
        /// <summary>
        /// Sec is declared among the aliases in alphabetical order, yet it defines a new number,
        /// 11. Second, declared after it, reuses that number.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        Sec = 11,
        [ProtoBuf.ProtoEnum()]
        Second = Sec,
        [ProtoBuf.ProtoEnum()]
        WeekCycle = Week,
        [ProtoBuf.ProtoEnum()]
        WeekHour = Week,
        [ProtoBuf.ProtoEnum()]
        Wek = Week,
        [ProtoBuf.ProtoEnum()]
        YearHour = Year,
        [ProtoBuf.ProtoEnum()]
        Yearly = Year
    }

    // 로깅 조건
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum LoggingConditionType
    {
        /// <summary>
        /// The distinct codes are Time 1, Device 2, Condition 3, Inspection 8, LOGIC_TIMER 10 and
        /// MANUAL 12. Every other member is an alias of one of them.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        Time = 1,
        // 디바이스
        [ProtoBuf.ProtoEnum()]
        Device = 2,
        // Device For Or
        [ProtoBuf.ProtoEnum()]
        Condition = 3,
        [ProtoBuf.ProtoEnum()]
        CyclicTrigger = Condition,
        [ProtoBuf.ProtoEnum()]
        Default = Time,
        [ProtoBuf.ProtoEnum()]
        DeviceOnce = Device,
        [ProtoBuf.ProtoEnum()]
        DeviceTrigger = Device,
        [ProtoBuf.ProtoEnum()]
        Inspection = 8,
        [ProtoBuf.ProtoEnum()]
        LOGIC_DEVICESCAN = Device,
        /// <summary>
        /// LOGIC_TIMER is its own code, 10. The similarly spelled LOGIC_TIMMER below equals Time,
        /// 1, so the two names are not interchangeable.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        LOGIC_TIMER = 10,
        [ProtoBuf.ProtoEnum()]
        LOGIC_TIMMER = Time,
        [ProtoBuf.ProtoEnum()]
        MANUAL = 12,
        /// <summary>
        /// Period equals Device, 2, not Time. Timer, TimeTrigger and Default are the names that
        /// equal Time, 1.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        Period = Device,
        [ProtoBuf.ProtoEnum()]
        TimeTrigger = Time,
        [ProtoBuf.ProtoEnum()]
        Timer = Time,
        /// <summary>
        /// Word equals Condition, 3, as CyclicTrigger does, so neither is a separate code.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        Word = Condition
    }

    // 함수 타입
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum FunctionObjectType
    {
        /// <summary>
        /// The action codes are 0 to 5, followed by the distinct codes ConstantTextScrool 9,
        /// Control 10, Invalid 11 and LinkFunction 12. Every remaining name aliases one of the
        /// first six codes.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        BitAction = 0,
        [ProtoBuf.ProtoEnum()]
        WordAction = 1,
        [ProtoBuf.ProtoEnum()]
        ScreenMove = 2,
        [ProtoBuf.ProtoEnum()]
        SpecialAction = 3,
        [ProtoBuf.ProtoEnum()]
        BitWindowSetting = 4,
        [ProtoBuf.ProtoEnum()]
        WordWindowSetting = 5,
        [ProtoBuf.ProtoEnum()]
        BITMemory = BitAction,
        [ProtoBuf.ProtoEnum()]
        Bit = BitAction,
        [ProtoBuf.ProtoEnum()]
        BitWindow = BitWindowSetting,
        [ProtoBuf.ProtoEnum()]
        ConstantTextScrool = 9,
        [ProtoBuf.ProtoEnum()]
        Control = 10,
        /// <summary>
        /// Invalid is a real code, 11, not 0. A FunctionObjectType that was never assigned holds 0,
        /// which is BitAction.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        Invalid = 11,
        [ProtoBuf.ProtoEnum()]
        LinkFunction = 12,
        /// <summary>
        /// This long name is one more alias of ScreenMove, 2, like ScreenChange below.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        PushUpDelay_Functions_FuctionType_ScreenChangeSw = ScreenMove,
        [ProtoBuf.ProtoEnum()]
        SPEACIL = SpecialAction,
        [ProtoBuf.ProtoEnum()]
        ScreenChange = ScreenMove,
        [ProtoBuf.ProtoEnum()]
        Special = SpecialAction,
        [ProtoBuf.ProtoEnum()]
        Word = WordAction,
        [ProtoBuf.ProtoEnum()]
        WordMemory = WordAction,
        [ProtoBuf.ProtoEnum()]
        WordWindow = WordWindowSetting
    }

    // 디바이스 타입
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum LoggingDeviceType
    {
        /// <summary>
        /// Bit is 1 and Word is 2. BitDevice aliases Bit, while both Device and WordDevice alias
        /// Word.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        Bit = 1,
        [ProtoBuf.ProtoEnum()]
        Word = 2,
        [ProtoBuf.ProtoEnum()]
        BitDevice = Bit,
        [ProtoBuf.ProtoEnum()]
        Device = Word,
        [ProtoBuf.ProtoEnum()]
        WordDevice = Word
    }

    // 로깅 데이터 백업 위치
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum LoggingBackUpLocation
    {
        /// <summary>
        /// None, 0, is the default value, followed by three backup targets numbered 1 to 3.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        None = 0,
        // 내부 메모리
        [ProtoBuf.ProtoEnum()]
        InternalMemory = 1,
        // USB
        [ProtoBuf.ProtoEnum()]
        USB = 2,
        // CF(Card Flash 메모리)
        [ProtoBuf.ProtoEnum()]
        CF = 3
    }

    /// <summary>
    /// Only 1 and 2 are named, so an unassigned value of 0 is neither OldtoNew nor NewtoOld.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum LoggingTrendDisplayOrder
    {
        // 오래된 데이터부터 순서대로 나열
        [ProtoBuf.ProtoEnum()]
        OldtoNew = 1,
        // 최신 데이터부터 순서대로 나열
        [ProtoBuf.ProtoEnum()]
        NewtoOld = 2
    }

    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum LoggingTrendDisplayCondition
    {
        /// <summary>
        /// OnlyDiplay is 1 and Condition is 2. All five aliases below map onto one of these two
        /// values.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        OnlyDiplay = 1,
        [ProtoBuf.ProtoEnum()]
        Condition = 2,
        [ProtoBuf.ProtoEnum()]
        DEVICE_MODE = Condition,
        [ProtoBuf.ProtoEnum()]
        DayTrigger = Condition,
        /// <summary>
        /// Device maps to OnlyDiplay, 1, while DEVICE_MODE maps to Condition, 2, so the two
        /// device-named members hold different values.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        Device = OnlyDiplay,
        [ProtoBuf.ProtoEnum()]
        Time = Condition,
        [ProtoBuf.ProtoEnum()]
        TimeTrigger = Condition
    }

    // 미디어 플레이어 표시 크기 타입
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum MediaSize
    {   
        /// <summary>
        /// Three display sizes, 0 to 2. Standard, 0, is the default value.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        Standard = 0,   // 표준
        [ProtoBuf.ProtoEnum()]
        OneOfFour = 1,      // 1 / 4
        [ProtoBuf.ProtoEnum()]
        OneOfSixteen = 2    //  1 / 16
    }

    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum MenuKeyLocation
    {
        /// <summary>
        /// The corners are 1 to 4 and Down is 5. Left 8, Right 11 and Up 12 are further distinct
        /// codes. LEFT_BOTTOM, LEFT_TOP, RIGHT_BOTTOM and RIGHT_TOP only rename the corners; for
        /// example, LEFT_TOP equals TopLeft, 1.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        TopLeft = 1,
        [ProtoBuf.ProtoEnum()]
        TopRight = 2,    
        [ProtoBuf.ProtoEnum()]
        BottomLeft = 3,      
        [ProtoBuf.ProtoEnum()]
        BottomRight = 4,      
        [ProtoBuf.ProtoEnum()]
        Down = 5,
        [ProtoBuf.ProtoEnum()]
        LEFT_BOTTOM = BottomLeft,
        [ProtoBuf.ProtoEnum()]
        LEFT_TOP = TopLeft,
        /// <summary>
        /// Left, 8, is its own code and equals neither LEFT_TOP, 1, nor LEFT_BOTTOM, 3.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        Left = 8,
        [ProtoBuf.ProtoEnum()]
        RIGHT_BOTTOM = BottomRight,
        [ProtoBuf.ProtoEnum()]
        RIGHT_TOP = TopRight,
        [ProtoBuf.ProtoEnum()]
        Right = 11,
        [ProtoBuf.ProtoEnum()]
        Up = 12
    }

    /// <summary>
    /// Six navigation codes, 0 to 5, with no aliases.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum LoggingTrend_Sub
    {
        // 최신 데이터로 자동 이동
        [ProtoBuf.ProtoEnum()]
        FirstDataView = 0,

        // 처음 데이터로 자동 이동
        [ProtoBuf.ProtoEnum()]
        LastDataView = 1,

        // 이전 페이지의 데이터로 이동
        [ProtoBuf.ProtoEnum()]
        BeforeDataView = 2,

        // 다음 페이지의 데이터로 이동
        [ProtoBuf.ProtoEnum()]
        NextDataView = 3,

        // 날짜 데이터 표시
        [ProtoBuf.ProtoEnum()]
        SearchDataTimeView = 4,

        // 날짜 데이터 닫기
        [ProtoBuf.ProtoEnum()]
        SearchDataTimeClose = 5
    }

    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum LinkCommTypes
    {
        [ProtoBuf.ProtoEnum()]
        Read = 1,
        [ProtoBuf.ProtoEnum()]
        Write = 2,
        /// <summary>
        /// MemoryToDeviceAsBit and MemoryToDeviceAsWord both equal Write, 2, so the stored value
        /// alone does not tell them apart.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        MemoryToDeviceAsBit = Write,
        [ProtoBuf.ProtoEnum()]
        MemoryToDeviceAsWord = Write
    }

    /// <summary>
    /// ON 1, OFF 2, Reverse 3. Zero has no name in this enum.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum LinkRunningTypes
    {
        // 위치 연동 설정할때 사용됨
        [ProtoBuf.ProtoEnum()]
        ON = 1,

        // 위치 연동 해지
        [ProtoBuf.ProtoEnum()]
        OFF = 2,

        // 연동 ON 상태에서 <->연동 OFF 상태로 변경
        [ProtoBuf.ProtoEnum()]
        Reverse = 3
    }

    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum LinkConditions
    {
        //  비트 범위로 설정
        [ProtoBuf.ProtoEnum()]
        Bit = 1,

        //  워드 범위로 설정
        [ProtoBuf.ProtoEnum()]
        Cycling = 2,
        /// <summary>
        /// There are two codes. BITLINK, BitCondition and Triggered alias Bit, 1, while TIMELINK
        /// and Time alias Cycling, 2.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        BITLINK = Bit,
        [ProtoBuf.ProtoEnum()]
        BitCondition = Bit,
        [ProtoBuf.ProtoEnum()]
        TIMELINK = Cycling,
        [ProtoBuf.ProtoEnum()]
        Time = Cycling,
        [ProtoBuf.ProtoEnum()]
        Triggered = Bit
    }

    #region 스타일 관련 이넘

    /// <summary>
    /// Twenty hatch codes, 1 to 20, with no aliases. Zero has no name.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum HatchType
    {
        [ProtoBuf.ProtoEnum()]
        HORIZONTAL = 1,
        [ProtoBuf.ProtoEnum()]
        VERTICAL = 2,
        [ProtoBuf.ProtoEnum()]
        FORWARDDIAGONAL = 3,
        [ProtoBuf.ProtoEnum()]
        BACKWARDDIAGONAL = 4,
        [ProtoBuf.ProtoEnum()]
        LARGEGRID = 5,
        [ProtoBuf.ProtoEnum()]
        DIAGONALCROSS = 6,
        [ProtoBuf.ProtoEnum()]
        PERCENT05 = 7,
        [ProtoBuf.ProtoEnum()]
        PERCENT10 = 8,
        [ProtoBuf.ProtoEnum()]
        PERCENT20 = 9,
        [ProtoBuf.ProtoEnum()]
        PERCENT25 = 10,
        [ProtoBuf.ProtoEnum()]
        PERCENT30 = 11,
        [ProtoBuf.ProtoEnum()]
        PERCENT40 = 12,
        [ProtoBuf.ProtoEnum()]
        PERCENT50 = 13,
        [ProtoBuf.ProtoEnum()]
        PERCENT60 = 14,
        [ProtoBuf.ProtoEnum()]
        PERCENT70 = 15,
        [ProtoBuf.ProtoEnum()]
        PERCENT75 = 16,
        [ProtoBuf.ProtoEnum()]
        PERCENT80 = 17,
        [ProtoBuf.ProtoEnum()]
        PERCENT90 = 18,
        [ProtoBuf.ProtoEnum()]
        LIGHTDOWNWARDDIAGONAL = 19,
        [ProtoBuf.ProtoEnum()]
        LIGHTUPWARDDIAGONAL = 20
    }
    #endregion

    #region 라벨 관련 이넘
   
    /// <summary>
    /// NumberCondionType holds a single member, test1, equal to 1. It is a different type from
    /// NumberConditionType below, whose members are Device 0 and Condition 1, so the two are not
    /// interchangeable.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum NumberCondionType
    {
        [ProtoBuf.ProtoEnum()]
        test1 = 1
    }

    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum NumberConditionType
    {
        [ProtoBuf.ProtoEnum()]
        Device = 0,

        [ProtoBuf.ProtoEnum()]
        Condition = 1
    }

    #endregion

    #region 매크로 관련 이넘    
  
    /// <summary>
    /// Stop, 0, is the default value, and PlayNext is 1.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum MediaPlayError
    {
        [ProtoBuf.ProtoEnum()]
        Stop = 0,
        [ProtoBuf.ProtoEnum()]
        PlayNext = 1
    }
    #endregion        

    #region 업데이트 관련 이넘    
    /// <summary>
    /// Mono is 0, the default, and TrueColor is 1.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum MarchineColorType
    {   
        // MONO
        [ProtoBuf.ProtoEnum()]
        Mono = 0, 
        // TC-TFT
        [ProtoBuf.ProtoEnum()]
        TrueColor = 1
    }
    #endregion    
    
    #region 라인,선 관련 이넘    
   
    /// <summary>
    /// Line1 to Arrow6 (0 to 7) are stored; the names the meter draws (Arch ... Arrow) are other spellings of them.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum NiddleShape
    {
        [ProtoBuf.ProtoEnum()]
        Line1 = 0,
        [ProtoBuf.ProtoEnum()]
        Line2 = 1,
        [ProtoBuf.ProtoEnum()]
        Arrow1 = 2,
        [ProtoBuf.ProtoEnum()]
        Arrow2 = 3,
        [ProtoBuf.ProtoEnum()]
        Arrow3 = 4,
        [ProtoBuf.ProtoEnum()]
        Arrow4 = 5,
        [ProtoBuf.ProtoEnum()]
        Arrow5 = 6,
        [ProtoBuf.ProtoEnum()]
        Arrow6 = 7,
        [ProtoBuf.ProtoEnum()]
        Arch = Line2,
        [ProtoBuf.ProtoEnum()]
        Arrow = Arrow6,
        [ProtoBuf.ProtoEnum()]
        Clock = Arrow3,
        [ProtoBuf.ProtoEnum()]
        Clock2 = Arrow4,
        [ProtoBuf.ProtoEnum()]
        Dart = Arrow2,
        [ProtoBuf.ProtoEnum()]
        Fatigue = Arrow1,
        /// <summary>
        /// ReverseTriangle 14, RightTriangle 15, Round 16, Square 17 and Triangle 19 have numbers
        /// of their own outside 0 to 7, so they are not spellings of Line1 to Arrow6. Sword, which
        /// equals Arrow5, is such a spelling.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        ReverseTriangle = 14,
        [ProtoBuf.ProtoEnum()]
        RightTriangle = 15,
        [ProtoBuf.ProtoEnum()]
        Round = 16,
        [ProtoBuf.ProtoEnum()]
        Square = 17,
        [ProtoBuf.ProtoEnum()]
        Sword = Arrow5,
        [ProtoBuf.ProtoEnum()]
        Triangle = 19
    }
    #endregion

    #region 보안 관련 이넘   
   
    /// <summary>
    /// Sunday is 1 through Saturday 7, one more than the matching System.DayOfWeek value, which
    /// runs from Sunday 0 to Saturday 6. A direct cast between the two shifts the day by one:
    /// (DayOfWeek)LoggingWeekType.Monday is Tuesday.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum LoggingWeekType
    {
        [ProtoBuf.ProtoEnum()]
        SunDay = 1,
        [ProtoBuf.ProtoEnum()]
        Monday = 2,
        [ProtoBuf.ProtoEnum()]
        Tuesday = 3,
        [ProtoBuf.ProtoEnum()]
        Wednesday = 4,
        [ProtoBuf.ProtoEnum()]
        Thursday = 5,
        [ProtoBuf.ProtoEnum()]
        Friday = 6,
        [ProtoBuf.ProtoEnum()]
        Saturday = 7
    }
    #endregion

    #region 히스토리 관련 이넘   
    /// <summary>
    /// None is 0, Confirm 1 and NoneConfirm 2. NoneConfirm is a code of its own, separate from
    /// None.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum LogAlramConfirmTypes
    {
        // None
        [ProtoBuf.ProtoEnum()]
        None = 0,
        // 확인
        [ProtoBuf.ProtoEnum()]
        Confirm = 1,
        // 미확인
        [ProtoBuf.ProtoEnum()]
        NoneConfirm = 2
    }
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum LogAlramRepairTypes
    {
        // None
        [ProtoBuf.ProtoEnum()]
        None = 0,
        /// <summary>
        /// Uses the same numbering as LogAlramConfirmTypes: None 0, Repair 1, NoneRepair 2.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        Repair = 1,
        [ProtoBuf.ProtoEnum()]
        NoneRepair = 2
    }
    #endregion

    #region 폴더 관련 이넘   
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum FileManager_Sub
    {
        // [▼] : 잉덱스 증가
        [ProtoBuf.ProtoEnum()]
        PageDown = 0,
        // [▲] : 잉덱스 감소
        [ProtoBuf.ProtoEnum()]
        PageUp = 1,
        // ▼ : 행 증가
        [ProtoBuf.ProtoEnum()]
        LineDown = 2,
        // ▲ : 행 감소
        [ProtoBuf.ProtoEnum()]
        LineUp = 3,
        // >> : 으로 단일 복사
        [ProtoBuf.ProtoEnum()]
        CopyLeftRight = 4,
        // << : 단일 취소
        [ProtoBuf.ProtoEnum()]
        CopyRightLeft = 5,
        // [|<| 복사 1개 파일에 복사
        [ProtoBuf.ProtoEnum()]
        Install = 7,
        // |x| 복사 1개 파일에 취소
        [ProtoBuf.ProtoEnum()]
        Delete = 8,
        /// <summary>
        /// The distinct codes are 0 to 5, Install 7, Delete 8, NewDir 12 and Refresh 14. Every
        /// other member, English or Korean, aliases one of them; Copy, for example, shares 4 with
        /// CopyLeftRight.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        Copy = CopyLeftRight,
        [ProtoBuf.ProtoEnum()]
        Down = PageDown,
        [ProtoBuf.ProtoEnum()]
        DownFile = LineDown,
        [ProtoBuf.ProtoEnum()]
        NewDir = 12,
        [ProtoBuf.ProtoEnum()]
        Paste = CopyRightLeft,
        [ProtoBuf.ProtoEnum()]
        Refresh = 14,
        [ProtoBuf.ProtoEnum()]
        Up = PageUp,
        [ProtoBuf.ProtoEnum()]
        UpFile = LineUp,
        /// <summary>
        /// Each Korean-named member below equals the English member it is set to, such as Delete,
        /// 8, or Install, 7, and adds no new value.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        삭제 = Delete,
        [ProtoBuf.ProtoEnum()]
        설치 = Install,
        [ProtoBuf.ProtoEnum()]
        파일복사_오른쪽_왼쪽 = CopyRightLeft,
        [ProtoBuf.ProtoEnum()]
        파일복사_왼쪽_오른쪽 = CopyLeftRight,
        [ProtoBuf.ProtoEnum()]
        페이지_아래로 = PageDown,
        [ProtoBuf.ProtoEnum()]
        페이지_위로 = PageUp,
        [ProtoBuf.ProtoEnum()]
        한줄_아래로 = LineDown,
        [ProtoBuf.ProtoEnum()]
        한줄_위로 = LineUp
    }

    #endregion

    #region 폴더 관련 이넘    
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum Filelist_Sub
    {
        // [▼] : 잉덱스 증가
        [ProtoBuf.ProtoEnum()]
        PageDown = 0,
        // [▲] : 잉덱스 감소
        [ProtoBuf.ProtoEnum()]
        PageUp = 1,
        // ▼ : 행 증가
        [ProtoBuf.ProtoEnum()]
        LineDown = 2,
        // ▲ : 행 감소
        [ProtoBuf.ProtoEnum()]
        LineUp = 3,
        // 복사 리스트의 파일 일괄 복사
        [ProtoBuf.ProtoEnum()]
        Copy = 4,
        [ProtoBuf.ProtoEnum()]
        Custom = 5
    }
    #endregion

    #region 로깅 관련 이넘   
    /// <summary>
    /// LoggingTable_Sub holds only the four paging codes, 0 to 3.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum LoggingTable_Sub
    {
        // [▼] : 잉덱스 증가
        [ProtoBuf.ProtoEnum()]
        PageDown = 0,
        // [▲] : 잉덱스 감소
        [ProtoBuf.ProtoEnum()]
        PageUp = 1,
        // ▼ : 행 증가
        [ProtoBuf.ProtoEnum()]
        LineDown = 2,
        // ▲ : 행 감소
        [ProtoBuf.ProtoEnum()]
        LineUp = 3
    }

    #endregion

    #region History 관련 이넘   
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum HistoryExplore_Sub
    {
        // 전체 데이터 삭제
        [ProtoBuf.ProtoEnum()]
        RepairDataAllDelete = 0,

        // 세부 내역 보기(도움말 표시)
        [ProtoBuf.ProtoEnum()]
        DetailWindowsShow = 1,

        // 선택된 데이터 삭제
        [ProtoBuf.ProtoEnum()]
        SelectedDataDelete = 2,

        // 선택된 데이터 확인
        [ProtoBuf.ProtoEnum()]
        SelectedDataComFirm = 3,

        // 선택된 알람(이력) 보기 초기화
        [ProtoBuf.ProtoEnum()]
        SelecedHistoryAlramCounterDelete = 4,

        // 선택된 알람(이력) 보기
        [ProtoBuf.ProtoEnum()]
        HistoryAlramFilter = 5,

        // 전체 알람(이력) 보기 초기화
        [ProtoBuf.ProtoEnum()]
        ALLHistoryAlramCounterDelete = 6,

        // 현 페이지 데이터 삭제
        [ProtoBuf.ProtoEnum()]
        CurrentPageDataDelete = 7,

        // 현 페이지 데이터 확인
        [ProtoBuf.ProtoEnum()]
        CurrentPdataDataComfirm = 8,

        // 데이터 출력
        [ProtoBuf.ProtoEnum()]
        DataPrint = 9,


        // PageDown
        [ProtoBuf.ProtoEnum()]
        PageDown = 10,

        // PageUp
        [ProtoBuf.ProtoEnum()]
        PageUp = 11,

        /// <summary>
        /// Here the paging codes are 10 to 13, not 0 to 3 as in FileManager_Sub, Filelist_Sub and
        /// LoggingTable_Sub. A paging value therefore cannot be passed between these enums by its
        /// number.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        LineDown = 12,

        [ProtoBuf.ProtoEnum()]
        LineUp = 13,
        /// <summary>
        /// Alarm is the only alias here, equal to HistoryAlramFilter, 5. Every later member has its
        /// own number from 15 to 28, and 14 is unassigned.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        Alarm = HistoryAlramFilter,
        [ProtoBuf.ProtoEnum()]
        AlarmDown = 15,
        [ProtoBuf.ProtoEnum()]
        AlarmPage = 16,
        [ProtoBuf.ProtoEnum()]
        AlarmUp = 17,
        [ProtoBuf.ProtoEnum()]
        CopyPage = 18,
        [ProtoBuf.ProtoEnum()]
        HistoryPage = 19,
        [ProtoBuf.ProtoEnum()]
        LoadHistory = 20,
        [ProtoBuf.ProtoEnum()]
        LogAlarmAck = 21,
        [ProtoBuf.ProtoEnum()]
        LogAlarmClear = 22,
        /// <summary>
        /// LogAlarmPageDown and LogAlarmPageUp, 23 and 24, are distinct from PageDown and PageUp,
        /// 10 and 11.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        LogAlarmPageDown = 23,
        [ProtoBuf.ProtoEnum()]
        LogAlarmPageUp = 24,
        [ProtoBuf.ProtoEnum()]
        PrintPage = 25,
        [ProtoBuf.ProtoEnum()]
        Record = 26,
        [ProtoBuf.ProtoEnum()]
        SavePage = 27,
        [ProtoBuf.ProtoEnum()]
        ScreenBack = 28
    }

    #endregion

    #region Multimedia 관련 이넘    
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum MultimediaKinds
    {
        [ProtoBuf.ProtoEnum()]
        Movie = 1,
        [ProtoBuf.ProtoEnum()]
        Video = 2,
        /// <summary>
        /// Moive equals Movie, 1. Value 3 has no name, and PDF is 4.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        Moive = Movie,
        [ProtoBuf.ProtoEnum()]
        PDF = 4
    }
    /// <summary>
    /// OnePlay is 1 and RepeatPlay is 2, so 0 has no name.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum MultimediaRepeatKind
    {
        // 한번만 플레이
        [ProtoBuf.ProtoEnum()]
        OnePlay = 1,
        // 리스트에 올린 순만큼 순차적 반복 플레이
        [ProtoBuf.ProtoEnum()]
        RepeatPlay = 2
    }
    /// <summary>
    /// Twelve source codes, 1 to 12, with no aliases.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum MultimediaTypes
    {
        [ProtoBuf.ProtoEnum()]
        CFCard = 1,
        [ProtoBuf.ProtoEnum()]
        CFCardFolder = 2,
        [ProtoBuf.ProtoEnum()]
        USBFile = 3,
        [ProtoBuf.ProtoEnum()]
        USBFolder = 4,
        [ProtoBuf.ProtoEnum()]
        FTPFile = 5,
        [ProtoBuf.ProtoEnum()]
        FTPFolder = 6,
        [ProtoBuf.ProtoEnum()]
        Internal = 7,
        [ProtoBuf.ProtoEnum()]
        AutoCADFilePath = 8,
        [ProtoBuf.ProtoEnum()]
        CIFS = 9,
        [ProtoBuf.ProtoEnum()]
        HTTP = 10,
        [ProtoBuf.ProtoEnum()]
        Local = 11,
        [ProtoBuf.ProtoEnum()]
        NFS = 12
    }

    /// <summary>
    /// Twelve command codes, 0 to 11, with no aliases. Play, 0, is the default value.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum Multimedia_Sub
    {
        // 멀티미디어 파일 새로이 실행(현재 실행중인 파일이 있는경우 실행은 무시됨)
        [ProtoBuf.ProtoEnum()]
        Play = 0,

        // 멀티미디어 재생중인 파일 Stop
        [ProtoBuf.ProtoEnum()]
        Stop = 1,

        // 멀티미디어 파일 재생중 Pause, Pause상태에서 재생되는 경우 다시 Play됨
        [ProtoBuf.ProtoEnum()]
        Pause = 2,

        // 리스트에 다음 재생파일
        [ProtoBuf.ProtoEnum()]
        NextPlay = 3,

        // 리스트에 이전 재생파일
        [ProtoBuf.ProtoEnum()]
        BeforePlay = 4,

        // 새로운 리스트 Operand에 생성해서 저장된 파일에 첫번째 파일 플레이 시작(플레이 되지 않은 파일은 무시) Play명령을 내린것과 같다
        [ProtoBuf.ProtoEnum()]
        NewPlayList = 5,

        // 이전 재생리스트 파일로 이동
        [ProtoBuf.ProtoEnum()]
        BeforePlayList = 6,

        // 재생중인 파일의 Sound Mute
        [ProtoBuf.ProtoEnum()]
        Mute = 7,

        // 새로운 파일명을 생성해서 녹화 시작
        [ProtoBuf.ProtoEnum()]
        RecordStart = 8,

        // 녹화 종료
        [ProtoBuf.ProtoEnum()]
        RecordStop = 9,


        // 타이틀바 표시
        [ProtoBuf.ProtoEnum()]
        TitleBarShow = 10,

        // 타이틀바 Hide
        [ProtoBuf.ProtoEnum()]
        TitleBarHide = 11
    }

    #endregion
       
    #region 미러링 통신 옵션        
   
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum MirrorCommOptionTypes
    {
        // 사용되지 않음
        [ProtoBuf.ProtoEnum()]
        NoUse = 0,
        // 시리얼
        [ProtoBuf.ProtoEnum()]
        Serial = 1,
        // 이더넷
        [ProtoBuf.ProtoEnum()]
        Ethernet = 2,
        // 시리얼/이더넷 모두 사용
        [ProtoBuf.ProtoEnum()]
        Serial_Ethernet = 3,
        /// <summary>
        /// Both, 4, and Serial_Ethernet, 3, are different codes. RS232Mirror aliases Serial, 1,
        /// TCPMirror aliases Ethernet, 2, RS485Mirror is its own code, 7, and 6 is unnamed.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        Both = 4,
        [ProtoBuf.ProtoEnum()]
        Channel1 = 5,
        [ProtoBuf.ProtoEnum()]
        RS232Mirror = Serial,
        [ProtoBuf.ProtoEnum()]
        RS485Mirror = 7,
        [ProtoBuf.ProtoEnum()]
        TCPMirror = Ethernet
    }
    #endregion    
    
    #region MailServer 통신 옵션        
   
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum MailServerTypes
    {
        // Ip 방식(보내는 사람 Mail 주소에서 Ip 어드레스만 남김)
        [ProtoBuf.ProtoEnum()]
        IP = 1,
        // Smtp 방식
        [ProtoBuf.ProtoEnum()]
        SMTP = 2,
        /// <summary>
        /// ADDRESS equals IP, 1.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        ADDRESS = IP
    }
    #endregion
        
    #region 멀티언어 통신 옵션   
   
    /// <summary>
    /// HwCommCode has no aliases, so every member's value is unique. The codes fall into three
    /// runs: 100 to 113 plus 117, 200 to 202, and 300 to 307. Codes 114 to 116 are unassigned.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(ImplicitFields = ProtoBuf.ImplicitFields.AllFields), Flags]
    public enum HwCommCode
    {
        //======PC_TO_HW
        // S-HW Start
        [ProtoBuf.ProtoEnum()]
        SW_DownloadStart = 100,

        // R-HW 
        [ProtoBuf.ProtoEnum()]
        HW_DownloadStartResponse = 101,

        // S-File Info
        [ProtoBuf.ProtoEnum()]
        Sw_FileSendStart = 102,

        // R-SW Request Password
        [ProtoBuf.ProtoEnum()]
        Hw_RequestPassword = 103,

        // S-SW Send Password
        [ProtoBuf.ProtoEnum()]
        Sw_SendPassword = 104,

        // R-Password OK
        [ProtoBuf.ProtoEnum()]
        Hw_PasswordValid = 105,

        // SW : O
        [ProtoBuf.ProtoEnum()]
        Sw_ReadyToSend = 106,

        // HW : O
        [ProtoBuf.ProtoEnum()]
        Hw_ReadyToReceive = 107,

        // SW Send
        [ProtoBuf.ProtoEnum()]
        SW_SendFilePacket = 108,

        // Hw Ack
        [ProtoBuf.ProtoEnum()]
        HW_SendFileAck = 109,

        // S->R   1개의 File 전송 완료함        
        [ProtoBuf.ProtoEnum()]
        SW_OneFileSendComplete = 110,

        // R->S   1개의 File 전송 완료함 
        [ProtoBuf.ProtoEnum()]
        Hw_OneFileReceiveComplete = 111,

        // S->R 모든 파일 전송 종료함        
        [ProtoBuf.ProtoEnum()]
        Sw_FileSendComplte = 112,

        // R->S 모든 파일 전송 종료함 
        [ProtoBuf.ProtoEnum()]
        Hw_FileReceiveComplte = 113,

        // SW : O
        [ProtoBuf.ProtoEnum()]
        Hw_ReadyToReceive_Ack = 117,

        // S-HW Start
        [ProtoBuf.ProtoEnum()]
        Sw_UploadStart = 200,

        // R-HW 
        [ProtoBuf.ProtoEnum()]
        HW_UploadStartResponse = 201,

        // SW Request Send
        [ProtoBuf.ProtoEnum()]
        Sw_RequestFile = 202,

        // Hardware 정보 보기
        [ProtoBuf.ProtoEnum()]
        Sw_ReadDeviceInfo = 300,

        // Hw Response
        [ProtoBuf.ProtoEnum()]
        HW_ReadDeviceInfoResponse = 301,

        // Hw에 정보 쓰기
        [ProtoBuf.ProtoEnum()]
        Sw_WriteDeviceInfo = 302,

        // Hw Response
        [ProtoBuf.ProtoEnum()]
        HW_WriteDeviceInfoResponse = 303,
        /// <summary>
        /// File_Connect through Upload_Start continue the 300 run, 304 to 307, after the
        /// device-info codes. They are separate from the 200 run that Sw_UploadStart begins.
        /// </summary>
        [ProtoBuf.ProtoEnum()]
        File_Connect = 304,
        [ProtoBuf.ProtoEnum()]
        File_Disconnect = 305,
        [ProtoBuf.ProtoEnum()]
        Password = 306,
        [ProtoBuf.ProtoEnum()]
        Upload_Start = 307
    }    
    #endregion        
}
