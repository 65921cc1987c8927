using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Xml;
using System.IO;
using System.ComponentModel;
using System.Timers;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Drawing.Design;

using sydetro.Base.Socket;
using sydetro.Win.Tool;
using sydetro.Win.Tool.UI;


namespace sydetro.Type
{
    #region Font/Color Serialized Type

    /// <summary>
    /// ✅ XmlSerializer용 폰트 구조체
    /// </summary>
    [Serializable]
    public class XmlSerializableFont
    {
        private string m_fontName;
        private float m_fontSize;
        private FontStyle m_fontStyle = FontStyle.Regular;

        /// <summary>
        /// ✅ 폰트명
        /// </summary>
        public string FontName { get => m_fontName; set => m_fontName = value; }

        /// <summary>
        /// ✅ 폰트 크기
        /// </summary>
        public float FontSize { get => m_fontSize; set => m_fontSize = value; }

        /// <summary>
        /// ✅ 폰트 스타일
        /// </summary>
        public FontStyle FontStyle { get => m_fontStyle; set => m_fontStyle = value; }

        /// <summary>
        /// ✅ 폰트에서 XmlSerializableFont를 생성하는 기능
        /// </summary>
        /// <param name="font"></param>
        /// <returns></returns>
        public static XmlSerializableFont FromFont(Font font)
        {
            // A null font gives null, not an empty instance, so callers must check before calling
            // ToFont.
            if (font == null) return null;
            XmlSerializableFont serializableFont = new XmlSerializableFont();
            serializableFont.FontName = font.Name;
            serializableFont.FontSize = font.Size;
            // Only name, size and style are kept. GdiCharSet, unit and vertical flag are dropped,
            // and the rebuilt font uses the default unit (points).
            serializableFont.FontStyle = font.Style;
            return serializableFont;
        }

        /// <summary>
        /// ✅ XmlSerializableFont에서 폰트를 생성하는 기능
        /// </summary>
        /// <param name="xmlSerializableFont"></param>
        /// <returns></returns>
        public static Font ToFont(XmlSerializableFont xmlSerializableFont)
        {
            // The argument must not be null; a null here throws NullReferenceException, although
            // FromFont returns null for a null font. Font throws ArgumentException when FontSize
            // is zero, negative or not finite, which is the case for a default-constructed
            // instance. If FontName is not installed, GDI+ substitutes a default family rather
            // than failing.
            Font font = new Font(xmlSerializableFont.FontName, xmlSerializableFont.FontSize, xmlSerializableFont.FontStyle);
            return font;
        }

        /// <summary>
        /// ✅ XmlSerializableFont에서 폰트를 생성하는 기능
        /// </summary>
        /// <returns></returns>
        public Font ToFont()
        {
            return ToFont(this);
        }
    }

    /// <summary>
    /// ✅ XmlSerializer용 색상 구조체
    /// </summary>
    [Serializable]
    public class XmlSerializableColor
    {
        private int m_ColorValue = 0;

        /// <summary>
        /// ✅ 색상 ARGB 값
        /// </summary>
        public int ColorValue
        {
            get
            {
                return m_ColorValue;
            }
            set
            {
                m_ColorValue = value;
            }
        }

        /// <summary>
        /// ✅ Color 클래스에서 XmlSerializableColor 생성하는 기능
        /// </summary>
        /// <param name="clr"></param>
        /// <returns></returns>
        public static XmlSerializableColor FromColor(Color clr)
        {
            XmlSerializableColor xmlSerializableColor = new XmlSerializableColor();
            // ToArgb packs alpha into the high byte, so any opaque colour is a negative int. For
            // example, opaque white 0xFFFFFFFF is stored as -1, and opaque black is stored as
            // -16777216.
            xmlSerializableColor.ColorValue = clr.ToArgb();
            return xmlSerializableColor;
        }

        /// <summary>
        /// ✅ Color 클래스로 변환하는 기능
        /// </summary>
        /// <returns></returns>
        public Color ToColor()
        {
            return ToColor(this);
        }

        /// <summary>
        /// ✅ XmlSerializableColor에서 Color로 변환하는 기능
        /// </summary>
        /// <param name="xmlSerializableColor"></param>
        /// <returns></returns>
        public static Color ToColor(XmlSerializableColor xmlSerializableColor)
        {
            // FromArgb rebuilds the colour from the packed value only, so a named colour comes
            // back unnamed. Color equality also compares the name, so Color.Red and its
            // round-tripped value are not equal even though ToArgb matches.
            Color clr = Color.FromArgb(xmlSerializableColor.ColorValue);
            return clr;
        }
    }
    #endregion

    #region BoardType
    /// <summary>
    /// ✅ 자동 연결 결과
    /// </summary>
    public class AutoConnectResult
    {
        /// <summary>
        /// ✅ 성공 카운트
        /// </summary>
        public int SuccessCount = 0;

        /// <summary>
        /// ✅ 실패 카운트
        /// </summary>
        public int ErrorCount = 0;

        /// <summary>
        /// ✅ 건너뛰기
        /// </summary>
        public int SkipCount = 0;
    }

    /// <summary>
    /// ✅ CSV 컬럼과 매칭을 위한 데이터필드 정보
    /// </summary>
    public class DataFieldMatch
    {
        /// <summary>
        /// ✅ 행번호
        /// </summary>
        public DataFieldInfo RowNo;
        
        /// <summary>
        /// ✅ 레코드번호
        /// </summary>
        public DataFieldInfo RecordNo;

        /// <summary>
        /// ✅ 순위
        /// </summary>
        public DataFieldInfo Rank;

        /// <summary>
        /// ✅ 제목
        /// </summary>
        public DataFieldInfo Title;

        /// <summary>
        /// ✅ 내용
        /// </summary>
        public DataFieldInfo Contents;

        /// <summary>
        /// ✅ 첨부파일 개수
        /// </summary>
        public DataFieldInfo AttachCount;

        /// <summary>
        /// ✅ 메모 개수
        /// </summary>
        public DataFieldInfo MemoCount;

        /// <summary>
        /// ✅ 등록일
        /// </summary>
        public DataFieldInfo RegDate;

        /// <summary>
        /// ✅ 작성자
        /// </summary>
        public DataFieldInfo RegUserName;

        /// <summary>
        /// ✅ 조회수
        /// </summary>
        public DataFieldInfo ReadInfo;

        /// <summary>
        /// ✅ 일반
        /// </summary>
        public List<DataFieldInfo> Normal = null;

    }

    /// <summary>
    /// ✅ 데이터관리용 게시물 필드 정보
    /// </summary>
    public class DataManageFieldInfo
    {
        /// <summary>
        /// ✅ 날짜
        /// </summary>
        public DateTime Date;

        /// <summary>
        /// ✅ 코드
        /// </summary>
        public string Code = null;

        /// <summary>
        /// ✅ 코드표시
        /// </summary>
        public string CodeDispay = null;

        /// <summary>
        /// ✅ 코드 데이터필드
        /// </summary>
        public DataFieldInfo CodeData = null;

        /// <summary>
        /// ✅ 레코드번호
        /// </summary>
        public int RecordNo = 0;
    }

    /// <summary>
    /// ✅ 데이터필드 기본 정보
    /// </summary>
    public class DataFieldInfo
    {
        /// <summary>
        /// ✅ (다중 필드) 다중 필드의 기본 정보
        /// </summary>
        [XmlIgnore]
        public NameDataRowSub DataGroup = null;
        
        /// <summary>
        /// ✅ 필드명
        /// </summary>
        public string DataField = "";

        /// <summary>
        /// ✅ 필드명 소문자
        /// </summary>
        public string DataFieldLower = "";

        /// <summary>
        /// ✅ 제목
        /// </summary>
        public string DataTitle = "";

        /// <summary>
        /// ✅ 단위
        /// </summary>
        public string DataUnit = "";

        /// <summary>
        /// ✅ 설명
        /// </summary>
        public string DataDesc = "";

        /// <summary>
        /// ✅ 기본값
        /// </summary>
        public string DataDefault = "";

        /// <summary>
        /// ✅ 정렬
        /// </summary>
        public HorizontalAlignment DataAlignment = HorizontalAlignment.Center;

        /// <summary>
        /// ✅ (서브쿼리) APP의 서비스 쿼리
        /// </summary>
        [XmlIgnore]
        public string DataSubQuery = "";

        /// <summary>
        /// ✅ 넓이
        /// </summary>
        public int DataWidth = 80;

        /// <summary>
        /// ✅ 에디터넓이
        /// </summary>
        public int DataEWidth = 0;

        /// <summary>
        /// ✅ 표시순서
        /// </summary>
        public int DataDisplayNo = -1;

        /// <summary>
        /// ✅ 검색 가능 여부
        /// </summary>
        [XmlIgnore]
        public bool DataSearch = false;

        /// <summary>
        /// ✅ 검색 필터
        /// </summary>
        [XmlIgnore]
        public BoardFilterType DataFilter = BoardFilterType.None;

        /// <summary>
        /// ✅ 수동 Query필터
        /// </summary>
        [XmlIgnore]
        public string DataFilterManualSql = "";

        /// <summary>
        /// ✅ Like여부
        /// </summary>
        [XmlIgnore]
        public bool DataFilterisLike = false;

        /// <summary>
        /// ✅ 날짜필터 종류
        /// </summary>
        public InputMode DataFilterDateType = InputMode.DateTime_FULL;

        /// <summary>
        /// ✅ (lines형식) 앞줄 라인 넘버링
        /// </summary>
        public string DataLine = "";

        /// <summary>
        /// ✅ 텍스트박스 형식
        /// </summary>
        public InputMode DataTextInputMode = InputMode.Normal;

        /// <summary>
        /// ✅ 숫자 출력 형식
        /// </summary>
        public string ToStringFormat = "";
        /// <summary>
        /// ✅ 입력 제한 숫자
        /// </summary>
        public double[] NumberArea = null;

        /// <summary>
        /// ✅ 에디터 보여주는 형태
        /// </summary>
        public ShowEditorMode DataUseInEditor = ShowEditorMode.ShowAll;

        /// <summary>
        /// ✅ 체크값
        /// </summary>
        public DataFieldCheck DataCheckItem = null;

        /// <summary>
        /// ✅ List값
        /// </summary>
        public DataFieldList DataListItem = null;

        /// <summary>
        /// ✅ List값 선택
        /// </summary>
        public string DataListInitSelected = "";

        /// <summary>
        /// ✅ (관리자에 필요) 데이터 이미지
        /// </summary>
        [XmlIgnore]
        public Image DataImage = null;

        /// <summary>
        /// ✅ 추가권한 설정
        /// </summary>
        public bool EditorAddNew = true;

        /// <summary>
        /// ✅ 수정권한 설정
        /// </summary>
        public bool EditorEdit = true;

        /// <summary>
        /// ✅ 보기권한 설정
        /// </summary>
        public bool EditorView = true;

        /// <summary>
        /// ✅ 현재 열러 있는 입력칸
        /// </summary>
        [XmlIgnore]
        public TextBoxEx TextBoxEx = null;

        /// <summary>
        /// ✅ 데이터필드 종류
        /// </summary>
        public DataFieldInfoType FieldInfoType = DataFieldInfoType.NormalField;

        /// <summary>
        /// ✅ 데이터소스 종류
        /// </summary>
        public DataFieldSourceType SourceType = DataFieldSourceType.Normal;

        /// <summary>
        /// ✅ 외부 프로그램 연계
        /// </summary>
        [XmlIgnore]
        public NameValueCollection DataProgram = new NameValueCollection();

        /// <summary>
        /// ✅ (프로그램) 요청받은 Row
        /// </summary>
        [XmlIgnore]
        public DataRow DSubCodeSource = null;

        /// <summary>
        /// ✅ 도움말 이미지 주소
        /// </summary>
        [XmlIgnore]
        public Bitmap DataDescImage = null;

        /// <summary>
        /// ✅ 첨부 가능 여부
        /// </summary>
        [XmlIgnore]
        public bool DataCanAttach = false;

        /// <summary>
        /// ✅ 버튼 만들기
        /// </summary>
        [XmlIgnore]
        public List<TextBoxExButton> Buttons = new List<TextBoxExButton>();

        /// <summary>
        /// ✅ 소멸자
        /// </summary>
        ~DataFieldInfo()
        {
            // Runs on the finalizer thread once the DataFieldInfo is collected. Any Bitmap
            // assigned to DataDescImage is owned by this object and must not be shared with
            // something that outlives it.
            if(DataDescImage != null)
            {
                DataDescImage.Dispose();
                DataDescImage = null;
            }
        }
    }

    /// <summary>
    /// ✅ CHECK값 설정
    /// </summary>
    public class DataFieldCheck
    {
        /// <summary>
        /// ✅ Yes일때 Display
        /// </summary>
        public string CheckYesDisplay = null;

        /// <summary>
        /// ✅ Yes일때 Value
        /// </summary>
        public string CheckYesData = null;

        /// <summary>
        /// ✅ No일때 Display
        /// </summary>
        public string CheckNoDisplay = null;

        /// <summary>
        /// ✅ No일때 Value
        /// </summary>
        public string CheckNoData = null;
    }

    /// <summary>
    /// ✅ List값 설정
    /// </summary>
    public class DataFieldList
    {
        /// <summary>
        /// ✅ 리스트 뽑기
        /// </summary>
        /// <returns></returns>
        public List<NameValue> GetList()
        {
            // Lists may be null only if it was set to null from outside; both branches return the
            // same reference, not a copy.
            if (Lists != null)
                return Lists;
            else
                return null;
        }
        
        /// <summary>
        /// ✅ 리스트
        /// </summary>
        public List<NameValue> Lists = new List<NameValue>();
    }

    /// <summary>
    /// ✅ 데이터 파일에 첨부시 기본값들
    /// </summary>
	public class DataFileInfo
	{
        /// <summary>
        /// ✅ 초기 화면에 표시될 제목
        /// </summary>
        public string FileNameTitle = "";

        /// <summary>
        /// ✅ 선택 가능한 파일들 설정
        /// </summary>
        public string FileFilter = "";
    }

    /// <summary>
    /// ✅ 리스트뷰어 버튼 정보
    /// </summary>
	public class DataListViewerButtonInfo
	{
        /// <summary>
        /// ✅ 고유 키 (추가, 삭제, 수정과 같은 버튼 누를때 식별자)
        /// </summary>
        public string ViewerButtonKey = null;

        /// <summary>
        /// ✅ 버튼 제목
        /// </summary>
        public string ViewerButtonTitle = null;

        /// <summary>
        /// ✅ 버튼이미지
        /// </summary>
        public Image ViewerButtonImg = null;

        /// <summary>
        /// ✅ 단축키
        /// </summary>
        public string ViewerButtonShortCut = null;

        /// <summary>
        /// ✅ 버튼이 눌렀을때 체크형태를 사용할 것인지
        /// </summary>
        public bool ViewerButtonCheckedType = false;
    }

    /// <summary>
    /// ✅ 셀버튼
    /// </summary>
	public class DataCellButtonInfo
	{
        /// <summary>
        /// ✅ 버튼 키
        /// </summary>
        public string ButtonKey = "";

        /// <summary>
        /// ✅ 버튼 제목
        /// </summary>
        public string ButtonTitle = "";

        /// <summary>
        /// ✅ 버튼 컨펌
        /// </summary>
        public string ButtonConfirm = "";

        /// <summary>
        /// ✅ 버튼 설명
        /// </summary>
        public string ButtonDesc = "";

        /// <summary>
        /// ✅ 버튼 넓이
        /// </summary>
        public int ButtonWidth = 60;
    }

    /// <summary>
    /// ✅ 컨텐츠 버튼
    /// </summary>
	public class ContentsButton
	{
        /// <summary>
        /// ✅ 버튼 키
        /// </summary>
        public string ContentsButtonKey = "";

        /// <summary>
        /// ✅ 버튼 제목
        /// </summary>
        public string ContentsButtonTitle = "";

        /// <summary>
        /// ✅ 버튼 컨펌
        /// </summary>
        public string ContentsButtonConfirm = "";

        /// <summary>
        /// ✅ 버튼 사용
        /// </summary>
        public bool ContentsButtonEnabled = true;

        /// <summary>
        /// ✅ 버튼 누를때 실행할 함수
        /// </summary>
        public Action<string, object[]> ContentsButtonFunctions = null;

        /// <summary>
        /// ✅ 버튼 누를때 전달될 데이터
        /// </summary>
        public List<object> ContentsButtonData = new List<object>();
    }
    #endregion

    #region ETC
    /// <summary>
    /// ✅ 에디터에서 사용되는 데이터의 정보
    /// </summary>
    public class EditorDataInfo
    {
        /// <summary>
        /// ✅ 컨트롤에 추가된 uploader
        /// </summary>
        public Uploader uploader1 = null;

        /// <summary>
        /// ✅ PanelEx
        /// </summary>
        public PanelEx panelEx = null;

        /// <summary>
        /// ✅ 데이터 소스에서 사용된 필드명 적용
        /// </summary>
        public string FieldName = "";

        /// <summary>
        /// ✅ 데이터 형태
        /// </summary>
        public EditorDataType type = EditorDataType.Fields;   // 데이터필드 전달 여부

        /// <summary>
        /// ✅ 데이터 Field일 경우 전달되는 정보
        /// </summary>
        public DataFieldInfo field = null;

        /// <summary>
        /// ✅ 데이터 관리 형식의 정보
        /// </summary>
        public DataManageFieldInfo DataManageInfo = null;

        /// <summary>
        /// ✅ 보이는 칸의 TextBox정보
        /// </summary>
        public TextBoxEx textBoxEx = null;

        /// <summary>
        /// ✅ Tab을 이용하는지?
        /// </summary>
        public TabControl Tab = null;

        /// <summary>
        /// ✅ HTML 구성 컨트롤
        /// </summary>
        public List<Control> HtmlComponent = null;

        /// <summary>
        /// ✅ 그룹박스
        /// </summary>
        public GroupBox groupBox = null;

        /// <summary>
        /// ✅ 프린트용 컨트롤 이미지
        /// </summary>
        [XmlIgnore]
        public Bitmap PrintImage = null;

        /// <summary>
        /// ✅ 버튼
        /// </summary>
        public ButtonEx ButtonEx = null;

        /// <summary>
        /// ✅ 다중날짜 근태관리의 Tab인 경우 포함된 부모 탭
        /// </summary>
        public TabPage DSubTabParent = null;
    }

    /// <summary>
    /// ✅ 프린트 페이지 정보
    /// </summary>
    public class PrintPageInfo
    {
        /// <summary>
        /// ✅ 대상 컨트롤
        /// </summary>
        public Control target = null;

        /// <summary>
        /// ✅ 대상 컨트롤 종류
        /// </summary>
        public EditorDataType sourcetype = EditorDataType.Fields;

        /// <summary>
        /// ✅ 내용
        /// </summary>
        public StringWriter Lines = null;

        /// <summary>
        /// ✅ 폰트
        /// </summary>
        public Font LinesFont = null;

        /// <summary>
        /// ✅ 머릿말
        /// </summary>
        public string LineHeader = "";

        /// <summary>
        /// ✅ 머릿말 넓이
        /// </summary>
        public int LineHeaderWidth = 0;

        /// <summary>
        /// ✅ 번호
        /// </summary>
        public int Page = 0;

        /// <summary>
        /// ✅ 위치
        /// </summary>
        public Point Location;

        /// <summary>
        /// ✅ 컨트롤의 넓이
        /// </summary>
        public Size Size;

        /// <summary>
        /// ✅ 스페이스 종류
        /// </summary>
        public SizeF SpaceSize = new SizeF();

        /// <summary>
        /// ✅ 스페이스 여분
        /// </summary>
        public SizeF SpaceAddSize = new SizeF();

        /// <summary>
        /// ✅ 라인 시작 점
        /// </summary>
        public float LineStartX = 0;

        /// <summary>
        /// ✅ 라인 이너박스
        /// </summary>
        public float LineInMargin = 0;

        /// <summary>
        /// ✅ 이미지모드 인경우
        /// </summary>
        public Bitmap Images = null;

        /// <summary>
        /// ✅ 생성자
        /// </summary>
        /// <param name="m_target"></param>
        /// <param name="m_sourcetype"></param>
        public PrintPageInfo(Control m_target, EditorDataType m_sourcetype) 
        {
            // Only the target and its source type are set; every other field keeps its initializer
            // value until the print routine fills it in.
            this.target = m_target;
            this.sourcetype = m_sourcetype;
        }
    }
    #endregion

    #region DataManage system
    /// <summary>
    /// ✅ 데이터 관리 설정
    /// </summary>
    public class DataManageConfig
    {
        /// <summary>
        /// ✅ 부모 PCODE
        /// </summary>
        public string PCode = "";

        /// <summary>
        /// ✅ 데이터매니저 사용여부
        /// </summary>
        public bool UseDataManage = false;

        /// <summary>
        /// ✅ 첫째줄 머릿말의 텍스트
        /// </summary>
        public string[] ClassifyTitle = new string[2];

        /// <summary>
        /// ✅ 머릿말 보여주기
        /// </summary>
        public bool ShowClassify = true;

        /// <summary>
        /// ✅ 디버그모드 (메시지창이 나오고 오류 출력)
        /// </summary>
        public bool Debug = false;

        /// <summary>
        /// ✅ X축 우선 데이터
        /// </summary>
        public bool OnlyHaveX = false;

        /// <summary>
        /// ✅ Y축 우선 데이터
        /// </summary>
        public bool OnlyHaveY = false;

        /// <summary>
        /// ✅ 날짜정렬방식
        /// </summary>
        public OrderDirection DateOrder = OrderDirection.ASC;

        /// <summary>
        /// ✅ 자동 넓이 늘임
        /// </summary>
        public bool AutoWidth = false;

        /// <summary>
        /// ✅ 시작시 보기 메뉴
        /// </summary>
        public DataListViewerMode InitalMode = DataListViewerMode.Normal;

        /// <summary>
        /// ✅ 사용자 표시
        /// </summary>
        public bool ShowUser = false;

        /// <summary>
        /// ✅ 시간 표시
        /// </summary>
        public bool ShowTime = false;

        /// <summary>
        /// ✅ 새데이터 입력 텍스트
        /// </summary>
        public string DisplayInputText = "입력 데이터";

        /// <summary>
        /// ✅ 사용자 표시 텍스트숨기기
        /// </summary>
        public string DisplayUserNameText = "(등록자)";

        /// <summary>
        /// ✅ 사용자 표시 텍스트숨기기
        /// </summary>
        public string DisplayRegDateText = "(등록시간)";

        /// <summary>
        /// ✅ 행 합쳐서 보기
        /// </summary>
        public bool AutoMergeRow = true;

        /// <summary>
        /// ✅ 월별 보기
        /// </summary>
        public bool isMonthMode = true;

        /// <summary>
        /// ✅ 날짜 폰트
        /// </summary>
        public Font DateHeaderFont = new Font("나눔고딕", 8f);

        /// <summary>
        /// ✅ 코드 폰트
        /// </summary>
        public Font CodeHeaderFont = new Font("나눔고딕", 8f);

        /// <summary>
        /// ✅ 데이터 폰트
        /// </summary>
        public Font DataAreaFont = new Font("나눔고딕", 8f);

        /// <summary>
        /// ✅ 추가데이터 폰트
        /// </summary>
        public Font MoreDataAreaFont = new Font("나눔고딕", 7f);

        /// <summary>
        /// ✅ 일차의 고정 넓이
        /// </summary>
        public int DateHeaderFixWidth = 35;

        /// <summary>
        /// ✅ 자료 헤더 색
        /// </summary>
        public Color DataAreaHeaderColor = Color.DarkBlue;

        /// <summary>
        /// ✅ 생성자
        /// </summary>
        public DataManageConfig()
        {
            // ClassifyTitle has a fixed length of 2; only indices 0 and 1 exist, one title for
            // each header level.
            ClassifyTitle[0] = "대분류";
            ClassifyTitle[1] = "소분류";
        }
    }

    /// <summary>
    /// ✅ 데이터 매니저 현재 상태
    /// </summary>
    public class DataManageStatusInfo
    {
        /// <summary>
        /// ✅ 출력되는 표
        /// </summary>
        public DataTable dtBoard = null;

        /// <summary>
        /// ✅ 출력되는 뷰어
        /// </summary>
        public DataView dvData = null;

        /// <summary>
        /// ✅ 추가정보 표의 뷰어
        /// </summary>
        public DataView dvDataInfo = null;

        /// <summary>
        /// ✅ 출력되는 표가 추가정보를 임시로 담는 곳
        /// </summary>
        public DataTable dtBoardInfo = null;

        /// <summary>
        /// ✅ 월별 정보
        /// </summary>
        public NameValueCollection nvMonth = new NameValueCollection();

        /// <summary>
        /// ✅ 최저 날짜
        /// </summary>
        public DateTime minDate = DateTime.Now;

        /// <summary>
        /// ✅ 최고 날짜
        /// </summary>
        public DateTime maxDate = DateTime.Now;

        /// <summary>
        /// ✅ 표현되는 코드 위치
        /// </summary>
        public List<object> defdatas = null;

        /// <summary>
        /// ✅ 부가 내용이 있는 필드
        /// </summary>
        public List<string> moreCode = null;

        /// <summary>
        /// ✅ 데이터 코드의 셀 넓이
        /// </summary>
        public NameValueCollection nvMaxColumnsWidth = new NameValueCollection();

        /// <summary>
        /// ✅ 데이터 코드의 셀 높이
        /// </summary>
        public NameValueCollection nvMaxCodeHeight = new NameValueCollection();

        /// <summary>
        /// ✅ 일별 정보
        /// </summary>
        public NameValueCollection nvDates = new NameValueCollection();

        /// <summary>
        /// ✅ 데이터 숫자
        /// </summary>
        public NameValueCollection nvDataCount = new NameValueCollection();

        /// <summary>
        /// ✅ 선택한 머릿말 보기
        /// </summary>
        public ToolStripItem ctlShowClassify = null;

        /// <summary>
        /// ✅ 선택한 행 합치기
        /// </summary>
        public ToolStripItem ctlAutoMergeRow = null;

        /// <summary>
        /// ✅ X가 있는 데이터만
        /// </summary>
        public ToolStripItem ctlOnlyHaveX = null;

        /// <summary>
        /// ✅ Y가 있는 데이터만
        /// </summary>
        public ToolStripItem ctlOnlyHaveY = null;

        /// <summary>
        /// ✅ 셀 전체 넓이 끝까지
        /// </summary>
        public ToolStripItem ctlAutoWidth = null;

        /// <summary>
        /// ✅ 사용자 이름 표시
        /// </summary>
        public ToolStripItem ctlShowUser = null;

        /// <summary>
        /// ✅ 등록시간 표시
        /// </summary>
        public ToolStripItem ctlShowTime = null;

        /// <summary>
        /// ✅ 월 단위
        /// </summary>
        public ToolStripItem ctlisMonthMode = null;

        /// <summary>
        /// ✅ 첫째줄 날짜 순서
        /// </summary>
        public ToolStripItem ctlDateOrder = null;
    }

    /// <summary>
    /// ✅ 데이터 관리 선택 데이터
    /// </summary>
    public class DataManageSelectionInfo
    {
        /// <summary>
        /// ✅ 전체 셀 카운트
        /// </summary>
        public int TotalCellCount = 0;

        /// <summary>
        /// ✅ 데이터 있는 셀 숫자
        /// </summary>
        public int HaveCount = 0;

        /// <summary>
        /// ✅ 데이터 없는 셀 숫자
        /// </summary>
        public int NoHaveCount = 0;

        /// <summary>
        /// ✅ 현재 보이는 화면의 심사대상 목록
        /// </summary>
        public List<string> AllRecordno = new List<string>();
        
        /// <summary>
        /// ✅ 선택한 항목
        /// </summary>
        public List<DataManageSelect> SelectedItems = new List<DataManageSelect>();

        /// <summary>
        /// ✅ 데이터가 존재하는 아이템
        /// </summary>
        public List<DataGridViewCell> HaveDataItems = new List<DataGridViewCell>();

        /// <summary>
        /// ✅ 데이터가 존재하지 않는 아이템
        /// </summary>
        public List<DataGridViewCell> NoHaveDataItems = new List<DataGridViewCell>();
    }

    /// <summary>
    /// ✅ 선택한 항목이 몇 항목인지
    /// </summary>
    public class DataManageSelect
    {
        /// <summary>
        /// ✅ 날짜
        /// </summary>
        public DateTime Day;

        /// <summary>
        /// ✅ 선택한 날짜의 순서
        /// </summary>
        public int DayOrder = 0;

        /// <summary>
        /// ✅ 코드별 숫자값들
        /// </summary>
        public NameValueCollection nvCode = new NameValueCollection();

        /// <summary>
        /// ✅ 코드가 포함된 행들 (레코드넘버값으로)
        /// </summary>
        public List<RecordORderValueString> Code = new List<RecordORderValueString>();

        /// <summary>
        /// ✅ 병합된 코드가 포함된 행들
        /// </summary>
        public List<RecordORderValueString> MergeCode = new List<RecordORderValueString>();
    }
    #endregion

    #region DataMana Types
    /// <summary>
    /// ✅ 분류에 대한 정보
    /// </summary>
    public class DataAdminClassifyInfo
    {
        /// <summary>
        /// ✅ 하위부서 Max숫자
        /// </summary>
        public int MaxSubDept = 0;

        /// <summary>
        /// ✅ 분류 코드
        /// </summary>
        public string ClassifyCode = "";

        /// <summary>
        /// ✅ 분류 필드1명
        /// </summary>
        public string Classify1 = "Classify1";

        /// <summary>
        /// ✅ 분류 필드1제목
        /// </summary>
        public string Classify1Title = "";

        /// <summary>
        /// ✅ 분류 필드2명
        /// </summary>
        public string Classify2 = "Classify2";

        /// <summary>
        /// ✅ 분류 필드2제목
        /// </summary>
        public string Classify2Title = "";

        /// <summary>
        /// ✅ 분류 필드3명
        /// </summary>
        public string Classify3 = "Classify3";

        /// <summary>
        /// ✅ 분류 필드3제목
        /// </summary>
        public string Classify3Title = "";
    }

    /// <summary>
    /// ✅ 데이터 관리 권한
    /// </summary>
    public class DataAdminAuthInfo
    {
        /// <summary>
        /// ✅ 추가 허가
        /// </summary>
        public bool CanAddNew = true;

        /// <summary>
        /// ✅ 편집 허가
        /// </summary>
        public bool CanEdit = true;

        /// <summary>
        /// ✅ 삭제 허가
        /// </summary>
        public bool CanDelete = true;

        /// <summary>
        /// ✅ 다중 삭제 허가
        /// </summary>
        public bool CanMultiDelete = false;

        /// <summary>
        /// ✅ 검색 허가
        /// </summary>
        public bool CanView = true;
    }

    /// <summary>
    /// ✅ 관리자 DB 기본 정보
    /// </summary>
    public class DataAdminBaseInfo
    {
        /// <summary>
        /// ✅ 프로그램 정식 명칭
        /// </summary>
        public string ItemName = null;

        /// <summary>
        /// ✅ 파일로 저장시 화면에 보여지는 이름
        /// </summary>
        public string MenuName = null;

        /// <summary>
        /// ✅ 파일로 저장시 사용되는 키이름
        /// </summary>
        public string MenuID = null;

        /// <summary>
        /// ✅ 메뉴 설명
        /// </summary>
        public string MenuDesc = null;

        /// <summary>
        /// ✅ DB종류
        /// </summary>
        public DataBaseType DBType = DataBaseType.MsSql;

        /// <summary>
        /// ✅ DB IP주소
        /// </summary>
        public string DBServer_ADDR = "(local)";

        /// <summary>
        /// ✅ DB 이름
        /// </summary>
        public string DBServer_TDB = "";

        /// <summary>
        /// ✅ 메인 테이블명
        /// </summary>
        public string TableName = "";

        /// <summary>
        /// ✅ 뷰 테이블명
        /// </summary>
        public string ViewTableName = "";

        /// <summary>
        /// ✅ 서버 싸이트 키
        /// </summary>
        public string SiteKey = "";

        /// <summary>
        /// ✅ 서버 서비스 키
        /// </summary>
        public string ServiceKey = "";

        /// <summary>
        /// ✅ 부서상관 없이 ServiceKey 추가
        /// </summary>
        public bool ServiceKeyisGlobal = false;

        /// <summary>
        /// ✅ 싸이트 키
        /// </summary>
        public string DBSiteKey = "";

        /// <summary>
        /// ✅ 서비스 키
        /// </summary>
        public string DBServiceKey = "";

        /// <summary>
        /// ✅ 우선 필터에 사용할 WHERE문
        /// </summary>
        public string DefaultWhere = "";

        /// <summary>
        /// ✅ DataListViewer의 간단한 설정
        /// </summary>
        public DataListViewerSimple ViewerSimpleMode = DataListViewerSimple.Board;

        /// <summary>
        /// ✅ 캘린더 모드 사용시 달력에 표시될 날짜 표현
        /// </summary>
        public string CalendarMode_CalDateTitle = "";

        /// <summary>
        /// ✅ 실제 데이터중에서 캘린더 모드의 시작날짜 종류
        /// </summary>
        public string CalendarMode_CalDateField = "";

        /// <summary>
        /// ✅ 실제 데이터중에서 캘린더 모드의 끝나는 날짜(날짜가 다른경우)
        /// </summary>
        public string CalendarMode_CalDateEndField = "";
    }
    #endregion

    #region DataAdmininfo
    /// <summary>
    /// ✅ 관리자 정보
    /// </summary>
    public class DataAdminInfo
    {
        /// <summary>
        /// ✅ 기본 정보
        /// </summary>
        public DataAdminBaseInfo BASE = new DataAdminBaseInfo();

        /// <summary>
        /// ✅ 권한 정보
        /// </summary>
        public DataAdminAuthInfo AUTH = new DataAdminAuthInfo();

        /// <summary>
        /// ✅ 분류 정보
        /// </summary>
        public DataAdminClassifyInfo CLASSIFY = new DataAdminClassifyInfo();

        /// <summary>
        /// ✅ 필드 정보
        /// </summary>
        public List<DataFieldInfo> FIELDS = new List<DataFieldInfo>();

        /// <summary>
        /// ✅ 버튼 정보
        /// </summary>
        public List<DataCellButtonInfo> BUTTON = null;

        /// <summary>
        /// ✅ 첨부파일 정보
        /// </summary>
        public List<DataFileInfo> FILES = null;

        /// <summary>
        /// ✅ DevUploader 상위분류
        /// </summary>
        public string[] UploadGubunData = null;

        /// <summary>
        /// ✅ 데이터 필드 이후의 정렬 순서
        /// </summary>
        public List<OrderData> BoardOrder = null;

        /// <summary>
        /// ✅ 제일 처음 고정되는 필드정보
        /// </summary>
        public List<DefDataField> DefField = null;

        /// <summary>
        /// ✅ 검색 설정
        /// </summary>
        public List<SearchData> Searchs = new List<SearchData>();


        /// <summary>
        /// ✅ 쿼리 필터 설정
        /// </summary>
        public List<FilterData> Filters = new List<FilterData>();

        /// <summary>
        /// ✅ 다중 선택시 자동번호 뽑을때 사용
        /// </summary>
        public FillPagingResult FillPaging = new FillPagingResult();
    }
    #endregion

    #region 로그인

    /// <summary>
    /// ✅ 이용처정보
    /// </summary>
    public class LongTermData
    {
        /// <summary>
        /// ✅ 시설명
        /// </summary>
        public string Name = null;
        
        /// <summary>
        /// ✅ 기호
        /// </summary>
        public string Code = null;
        
        /// <summary>
        /// ✅ 유형코드
        /// </summary>
        public string TypeID = null;
        
        /// <summary>
        /// ✅ 우편번호
        /// </summary>
        public string Post = null;
        
        /// <summary>
        /// ✅ 주소
        /// </summary>
        public string Address = null;
        
        /// <summary>
        /// ✅ 전화번호
        /// </summary>
        public string Tel = null;
        
        /// <summary>
        /// ✅ 지정일
        /// </summary>
        public DateTime DateAssign;
        
        /// <summary>
        /// ✅ 설치일
        /// </summary>
        public DateTime DateInstall;
        
        /// <summary>
        /// ✅ 홈페이지
        /// </summary>
        public string Homepage = null;
        
        /// <summary>
        /// ✅ 허가정원
        /// </summary>
        public int inmatesMax = 0;
        
        /// <summary>
        /// ✅ 현원
        /// </summary>
        public int inmatesCurrent = 0;
        
        /// <summary>
        /// ✅ 남수
        /// </summary>
        public int inmatesMan = 0;
        
        /// <summary>
        /// ✅ 여수
        /// </summary>
        public int inmatesWoman = 0;
        
        /// <summary>
        /// ✅ 가져오기 성공 여부
        /// </summary>
        public bool Success = false;
    }
    #endregion

    #region 데브존 솔루션

    /// <summary>
    /// ✅ 견적 요청서
    /// </summary>
    public class FenbemexQuoteRequest
    {
        /// <summary>
        /// ✅ 입력된 정보
        /// </summary>
        public List<NameValue> AllData = new List<NameValue>();

        /// <summary>
        /// ✅ 첨부파일
        /// </summary>
        public List<string> AttFiles = new List<string>();
    }

    #endregion

    #region CS 툴 기본 타입
    /// <summary>
    /// ✅ 기능에 대한 정보 저장
    /// </summary>
    public class FunctionCommand
    {
        /// <summary>
        /// ✅ 분류이름1
        /// </summary>
        public string CommandGroup;

        /// <summary>
        /// ✅ 분류이름2
        /// </summary>
        public string CommandGroup2;

        /// <summary>
        /// ✅ 실제 보여질 이름
        /// </summary>
        public string ActionText;
                
        /// <summary>
        /// ✅ 보여질 명령어
        /// </summary>
        public string CommandText;

        /// <summary>
        /// ✅ 실행할 명령어
        /// </summary>
        public string Command;

        /// <summary>
        /// ✅ 인자 1
        /// </summary>
        public string Arg1;

        /// <summary>
        /// ✅ 인자 2
        /// </summary>
        public string Arg2;

        /// <summary>
        /// ✅ 인자 3
        /// </summary>
        public string Arg3;

        /// <summary>
        /// ✅ 인자 4
        /// </summary>
        public string Arg4;

        /// <summary>
        /// ✅ 인자 5
        /// </summary>
        public string Arg5;

        /// <summary>
        /// ✅ 인자 6
        /// </summary>
        public string Arg6;

        /// <summary>
        /// ✅ 갱신 가능여부
        /// </summary>
        public bool isRefreshable;
    }
    #endregion

    #region 서버 전역관련
    /// <summary>
    /// ✅ 전역 서버 설정
    /// </summary>
    public class GlobalServerConfig
    {
        /// <summary>
        /// ✅ 서버 받기 Port
        /// </summary>
        public int ListenPort = 1092;

        /// <summary>
        /// ✅ 파일전송 포트
        /// </summary>
        public int FilePort = 0;

        /// <summary>
        /// ✅ 서버 ID
        /// </summary>
        public string ServerID;

        /// <summary>
        /// ✅ 자동 시작 (지정프로그램 실행시)
        /// </summary>
        public bool AutoStart = false;

        /// <summary>
        /// ✅ DB종류
        /// </summary>
        public DataBaseType DBType = DataBaseType.MsSql;

        /// <summary>
        /// ✅ DBIP 주소
        /// </summary>
        public string DBServer_ADDR = "(local)";

        /// <summary>
        /// ✅ DBName
        /// </summary>
        public string DBServer_TDB = "NetSystem";

        /// <summary>
        /// ✅ SQL 서버 접속 ID
        /// </summary>
        public string DBServer_ID = "sa";

        /// <summary>
        /// ✅ SQL 서버 접속비번
        /// </summary>
        public string DBServer_PW = "";

        /// <summary>
        /// ✅ SQL 익스프레스
        /// </summary>
        public bool isSQLExpress = false;

        /// <summary>
        /// ✅ SQL DBCC 출력 여부
        /// </summary>
        public bool UseDBCC = false;     // DBCC결과 출력여부

        /// <summary>
        /// ✅ 최대로그창 숫자
        /// </summary>
        public int MaxLogScreen = 200;

        /// <summary>
        /// ✅ 로그를 저장
        /// </summary>
        public bool SaveLogText = true;    // 로그 저장 유무

        /// <summary>
        /// ✅ 시스템 패킷 보기
        /// </summary>
        public bool ShowSystemPacket = false;      // 시스템 패킷 보기

        /// <summary>
        /// ✅ KeepAlive 체크
        /// </summary>
        public bool UseKeepAlive = true;

        /// <summary>
        /// ✅ KeepAlive 보내는 시간
        /// </summary>
        public int KeepAliveTime = 180;

        /// <summary>
        /// ✅ KeepAlive 기다리는 시간
        /// </summary>
        public int KeepAliveResponseTime = 60;

        /// <summary>
        /// ✅ KeepAlive 재접속 횟수
        /// </summary>
        public int MaxKeepAliveRetry = 3;

        /// <summary>
        /// ✅ 자동 서버 시작시 최소화 시작
        /// </summary>
        public bool AutoMinimizeStart = false;

        /// <summary>
        /// ✅ 성능향상모드 (UI 출력포기)
        /// </summary>
        public bool BestFormanceMode = false;

        /// <summary>
        /// ✅ 윈도우 부팅시 시작
        /// </summary>
        public bool WinStart = false;

        /// <summary>
        /// ✅ 지정일 지난 로그삭제
        /// </summary>
        public bool AutoDataClear = false;

        /// <summary>
        /// ✅ 지정일 몇일 이전 삭제
        /// </summary>
        public int AutoClearDate = 60;

        /// <summary>
        /// ✅ 지정된 텍이블 삭제
        /// </summary>
        public string AutoClearTargetTable = "";
                
        /// <summary>
        /// ✅ 왼쪽패널 숨김 여부
        /// </summary>
        public bool Panel1Collapsed = false;

        // 모든 서버 접속 차단
        /// <summary>
        /// ✅ 모든 접속 차단 기능
        /// </summary>
        public bool AllConnectionBlocking = false;

        /// <summary>
        /// ✅ 모든 접속 차단시 출력되는 메시지
        /// </summary>
        public string AllBlockingMessage = "현재 시스템을 점검중입니다.";

        // 자동백업관련
        /// <summary>
        /// ✅ 자동 백업여부 체크
        /// </summary>
        public bool UseAutoBackup = false;

        /// <summary>
        /// ✅ 주기
        /// </summary>
        public AutoBackUpSchdule BackUpSchdule = AutoBackUpSchdule.Day;

        /// <summary>
        /// ✅ 매일-현재시간
        /// </summary>
        public int AutoBackupDay_Time = 0;

        /// <summary>
        /// ✅ 매월-일자
        /// </summary>
        public int AutoBackupMonth_Day = 0;

        /// <summary>
        /// ✅ 매월-시간
        /// </summary>
        public int AutoBackupMonth_Time = 0;

        /// <summary>
        /// ✅ 매주-요일0 or 일
        /// </summary>
        public bool AutoBackup0 = true;

        /// <summary>
        /// ✅ 매주-요일1 or 월
        /// </summary>
        public bool AutoBackup1 = false;

        /// <summary>
        /// ✅ 매주-요일2 or 화
        /// </summary>
        public bool AutoBackup2 = false;

        /// <summary>
        /// ✅ 매주-요일3 or 수
        /// </summary>
        public bool AutoBackup3 = false;

        /// <summary>
        /// ✅ 매주-요일4 or 목
        /// </summary>
        public bool AutoBackup4 = false;

        /// <summary>
        /// ✅ 매주-요일5 or 금
        /// </summary>
        public bool AutoBackup5 = false;

        /// <summary>
        /// ✅ 매주-요일6 or 토
        /// </summary>
        public bool AutoBackup6 = false;

        /// <summary>
        /// ✅ 조건 지난것 자동 삭제
        /// </summary>
        public bool AutoBackupClear = false;

        /// <summary>
        /// ✅ 삭제일
        /// </summary>
        public int AutoBackupClearDate = 30;

        /// <summary>
        /// ✅ 자동 로그 삭제 사용
        /// </summary>
        public bool UseAutoLogClear = false;

        /// <summary>
        /// ✅ 자동 로그 삭제 시간
        /// </summary>
        public int AutoLogClearDate = 60;

        /// <summary>
        /// ✅ 문자 전송 사용
        /// </summary>
        public bool UseSMSReport = true;

        /// <summary>
        /// ✅ 문자 전송 회사
        /// </summary>
        public SMSProvider SMSCOM = SMSProvider.XONDANET;

        /// <summary>
        /// ✅ 문자 서버 접속자의 아이디
        /// </summary>
        public string SMSID = "";

        /// <summary>
        /// ✅ 문자 서버 접속자의 비번
        /// </summary>
        public string SMSPwd = "";

        /// <summary>
        /// ✅ TTS 사용
        /// </summary>
        public bool UseTTS = false;

        /// <summary>
        /// ✅ 이메일 전송서버 사용
        /// </summary>
        public bool UseEmailReport = true;

        /// <summary>
        /// ✅ SNTP 사용
        /// </summary>
        public bool UseSNTP = true;

        /// <summary>
        /// ✅ SNTP 서버
        /// </summary>
        public string SNTPServer = "time.windows.com";

        /// <summary>
        /// ✅ Web 시간 사용
        /// </summary>
        public bool UseTimeWeb = false;

        /// <summary>
        /// ✅ Web 링크
        /// </summary>
        public string TimeWebUrl = "";

        /// <summary>
        /// ✅ 통신 포트
        /// </summary>
        public string CommPort = "COM1";

        /// <summary>
        /// ✅ 폴링시간
        /// </summary>
        public int PoolingTime = 10;
       
        /// <summary>
        /// ✅ 차트 구성
        /// </summary>
        public List<ChartConfig> AllChart = new List<ChartConfig>();

        /// <summary>
        /// ✅ 지도설정
        /// </summary>
        public YMapConfig MapConfig = new YMapConfig();

        /// <summary>
        /// ✅ 선택된 언어
        /// </summary>
        public string Language = "";

        /// <summary>
        /// ✅ 경로명을 파일에 저장
        /// </summary>
        public GlobalPathData PATH = new GlobalPathData();

        /// <summary>
        /// ✅ 기본 생성자
        /// </summary>
        public GlobalServerConfig()
        {           
            // Replaces the instance created by the field initializer, so every new config starts
            // with these map values. A deserializer overwrites them afterwards with stored values.
            MapConfig = new YMapConfig();
            MapConfig.AppID = "YOUR_MAP_APP_ID";
            MapConfig.MapType = YMapType.YAHOO_MAP_REG;

            MapConfig.StartLat = "37.5295559013518";
            MapConfig.StartLon = "126.87455960108";
            MapConfig.StartZoom = 15;
            // Joined once here as "lat,lon", with a comma and no space, from the two strings
            // above. Later changes to StartLat or StartLon do not update StartLatLon.
            MapConfig.StartLatLon = MapConfig.StartLat + "," + MapConfig.StartLon;

            MapConfig.Post = "";
            MapConfig.Address1 = "";
            MapConfig.Address2 = "";
            // GMT offset defaults to 0 hours.
            MapConfig.GMT = 0;
        }
    }

    /// <summary>
    /// ✅ GlobalServerConfig을 실행시 한번 만 실행하기위해 분리 (아직 로딩전)
    /// </summary>
    public class GlobalServerRun
    {
        /// <summary>
        /// ✅ 복호화된 DB 비번
        /// </summary>
        public string DeCode_DBServer_PW = "";

        /// <summary>
        /// ✅ 서버가 시작되었나
        /// </summary>
        public bool isServerStarted = false;

        /// <summary>
        /// ✅ 서버가 모두 시작되어 프로그램이 모두 로딩되었나
        /// </summary>
        public bool isServerStartAllComplete = false;

        /// <summary>
        /// ✅ 서버 중지 코드
        /// </summary>
        public int ServerStopCode = 0;

        /// <summary>
        /// ✅ 서버 접속 COM Port
        /// </summary>
        public string SerialCom = "";

        /// <summary>
        /// ✅ 서버 CPU 시리얼 넘버
        /// </summary>
        public string SerialNo = "";

        /// <summary>
        /// ✅ 서버 MAC 주소
        /// </summary>
        public string MachineKey = "";

        /// <summary>
        /// ✅ 서버 자동 생성 패스워드
        /// </summary>
        public string ServerPWD = "";

        // ✅ 개발자 모드
        // ✅ 생성시에만 사용되고, 이 모드는 서버 항목이 전부 폴더로 구분되고, DataTable은 XML파일로, SP는 TXT파일로 구성되어짐
        /// <summary>
        /// ✅ 개발자 모드
        /// </summary>
        public bool ListDevMode = false;

        /// <summary>
        /// ✅ 저장 모드
        /// </summary>
        public bool WriteDevMode = false;
    }
    #endregion

    #region 서버/패킷/DB관련 구조체
    /// <summary>
    /// ✅ 경로명을 파일에 저장
    /// </summary>
	public class GlobalPathData
	{
        /// <summary>
        /// ✅ 응용 프로그램 실행 경로
        /// </summary>
        public string AppPath = "";

        /// <summary>
        /// ✅ 응용 프로그램 데이터 루트 경로
        /// </summary>
        public string AppDataRoot = "";

        /// <summary>
        /// ✅ 응용 프로그램 데이터 경로
        /// </summary>
        public string AppDataPath = "";

        /// <summary>
        /// ✅ 응용 프로그램 데이터 첨부 루트 경로
        /// </summary>
        public string AppAttachRootPath = "";

        /// <summary>
        /// ✅ 응용 프로그램 오프라인 데이터 경로
        /// </summary>
        public string AppDataOffLinePath = "";

        /// <summary>
        /// ✅ 응용 프로그램 로그 경로
        /// </summary>
        public string AppLogPath = "";

        /// <summary>
        /// ✅ 응용 프로그램 헬프 경로
        /// </summary>
        public string AppHelpPath = "";

        /// <summary>
        /// ✅ 응용 프로그램 백업 경로
        /// </summary>
        public string AppBackupPath = "";

        /// <summary>
        /// ✅ 응용 프로그램 캐쉬 경로
        /// </summary>
        public string AppCachePath = "";
	}

    /// <summary>
    /// ✅ 클라이언트 전역 설정
    /// </summary>
    public class GlobalClientConfig
    {
        /// <summary>
        /// ✅ 서버 TCP/IP VPN 주소
        /// </summary>
        public string txtAddress = "app.fenbemex.co.kr";

        /// <summary>
        /// ✅ 클라이언트 서버 주소지정
        /// </summary>
        public bool chkSelfAddress = true;

        /// <summary>
        /// ✅ 서버 접속 포트
        /// </summary>
        public string txtPort;

        /// <summary>
        /// ✅ 클라이언트 ID 저장
        /// </summary>
        public bool chkSaveID = true;

        /// <summary>
        /// ✅ 클라이언트 비번 저장
        /// </summary>
        public bool chkSavePass = true;

        /// <summary>
        /// ✅ ID
        /// </summary>
        public string txtClientID;

        /// <summary>
        /// ✅ 비번
        /// </summary>
        public string txtClientPass;

        /// <summary>
        /// ✅ 자동 접속
        /// </summary>
        public bool chkAutoLogin = false;

        /// <summary>
        /// ✅ 자동 재접속
        /// </summary>
        public bool chkAutoRetry = false;

        /// <summary>
        /// ✅ KeepAlive 체크
        /// </summary>
        public bool UseKeepAlive = true;

        /// <summary>
        /// ✅ KeepAlive 보내는 시간
        /// </summary>
        public int KeepAliveTime = 180;

        /// <summary>
        /// ✅ KeepAlive 기다리는 시간
        /// </summary>
        public int KeepAliveResponseTime = 60;

        /// <summary>
        /// ✅ KeepAlive 재접속 횟수
        /// </summary>
        public int MaxKeepAliveRetry = 3;

        /// <summary>
        /// ✅ 날씨 가젯 실행
        /// </summary>
        public bool UseWeatherGadget = false;

        /// <summary>
        /// ✅ 시계 가젯 사용
        /// </summary>
        public bool UseClockGadget = false;

        /// <summary>
        /// ✅ 달력 가젯 사용
        /// </summary>
        public bool UseCalendarGadget = false;

        /// <summary>
        /// ✅ CPU 가젯 사용
        /// </summary>
        public bool UseCpuGadget = false;
                        
        /// <summary>
        /// ✅ 최대 Log 메가 사이즈
        /// </summary>
        public int MaxLogMegaSize = 1024;            // Mega size

        /// <summary>
        /// ✅ 로그를 저장
        /// </summary>
        public bool SaveLogText = true;    // 로그 저장 유무

        /// <summary>
        /// ✅ 최대로그창 숫자
        /// </summary>
        public int MaxLogScreen = 500;

        /// <summary>
        /// ✅ 성능향상모드 (UI 출력포기)
        /// </summary>
        public bool BestFormanceMode = false;

        /// <summary>
        /// ✅ 지도설정 구성
        /// </summary>
        public YMapConfig MapConfig = new YMapConfig();

        /// <summary>
        /// ✅ 하나의 메인폼만 유지하는 쉼 all Main Form Close
        /// </summary>
        public bool useSingleMainForm = false;

        /// <summary>
        /// ✅ 윈도우8 타일 구성
        /// </summary>
        public bool isWin8Tile = true;

        /// <summary>
        /// ✅ 타일 작은 형태
        /// </summary>
        public bool isSmallTile = false;

        /// <summary>
        /// ✅ 타일 링크 도움말을 보여주었는지?
        /// </summary>
        public Win8Link isTileLinkHelpShown = Win8Link.RunAfterShow;

        /// <summary>
        /// ✅ 타일 배경 투명 형태
        /// </summary>
        public Win8TileBackMode TileisTrans = Win8TileBackMode.Trans;

        /// <summary>
        /// ✅ 타일 가운데 정렬을 사용할 경우
        /// </summary>
        public Win8TileAlign TileAlign = Win8TileAlign.AutoAlign;

        /// <summary>
        /// ✅ 새 창으로 열기 버튼 눌렀을때
        /// </summary>
        public NewWindowMode TileNewWindow = NewWindowMode.OSDefaultBrowser;

        /// <summary>
        /// ✅ 타일 오른쪽에 을 항상 표시
        /// </summary>
        public bool Win8TileMax = false;

        /// <summary>
        /// ✅ 타일을 보여주는 화면은 항상 하나만 보여줌
        /// </summary>
        public bool TileIsOnlyMain = true;

        /// <summary>
        /// ✅ 모든 메뉴 버튼 보여주기
        /// </summary>
        public bool ShowAllMenuTool = true;

        /// <summary>
        /// ✅ 타일 배경
        /// </summary>
        public string Win8Back = "image/bg11.jpg";

        /// <summary>
        /// ✅ 상단 툴바의 하위 메뉴 표시 자동으로 숨기기
        /// </summary>
        public bool HideTopToolSubMenus = true;

        /// <summary>
        /// ✅ 클릭시 강제로 로그아웃하는 시간
        /// </summary>
        public int NoSeatForcedSec = 0;

        /// <summary>
        /// ✅ 검색 단어
        /// </summary>
        public string SearchText = "";

        /// <summary>
        /// ✅ 선택된 언어
        /// </summary>
        public string Language = "";

        /// <summary>
        /// ✅ 레드툴 구성
        /// </summary>
        public bool IsSetLeadTools = false;

        /// <summary>
        /// ✅ 경로명을 파일에 저장
        /// </summary>
        public GlobalPathData PATH = new GlobalPathData();

        /// <summary>
        /// ✅ DataTable 통신 에러 보여주기
        /// </summary>
        public bool ShowDBMessage = false;

        /// <summary>
        /// ✅ 타이틀 메뉴 박스 사이즈
        /// </summary>
        public int MenuSearchSize = 140;

        /// <summary>
        /// ✅ 타이틀 메뉴 비밀번호, 로그인아웃 높이
        /// </summary>
        public int MenuSearchTextHeight = 54;

        /// <summary>
        /// ✅ 초기 타일화면에서 우측 스크롤바 숨기기
        /// </summary>
        public bool Win8TileMainNoScrollBar = true;

        /// <summary>
        /// ✅ 로고 부분에 표시될 회사명
        /// </summary>
        public string UserCompany = "";

        /// <summary>
        /// ✅ 기본 생성자
        /// </summary>
        public GlobalClientConfig()
        {
            // Replaces the field-initializer instance, so a fresh client config always carries
            // these map defaults until deserialized values overwrite them.
            MapConfig = new YMapConfig();
            MapConfig.AppID = "YOUR_MAP_APP_ID";
            MapConfig.MapType = YMapType.YAHOO_MAP_REG;

            MapConfig.StartLat = "37.5295559013518";
            MapConfig.StartLon = "126.87455960108";
            MapConfig.StartZoom = 15;
            // Built once as "lat,lon" from the two strings above. It is not kept in step if
            // StartLat or StartLon change later.
            MapConfig.StartLatLon = MapConfig.StartLat + "," + MapConfig.StartLon;

            MapConfig.Post = "";
            MapConfig.Address1 = "";
            MapConfig.Address2 = "";
            // GMT offset defaults to 0.
            MapConfig.GMT = 0;
        }

        /// <summary>
		/// 회사로고
		/// </summary>
		[XmlIgnore]
		public Bitmap UserLogo { get; set; }

		/// <summary>
		/// 회사로고 바이트
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlElement("UserLogo")]
		public byte[] UserLogoSerialized
		{
			get
			{
				// With no logo this returns null, and setting null later clears UserLogo, so an
				// absent logo survives a save and load as null.
				if (UserLogo == null)
					return null;
				using (MemoryStream ms = new MemoryStream())
				{
					// Runs on every read, including each time XmlSerializer writes the object, so
					// the logo is re-encoded as PNG each time. The stored bytes are PNG whatever
					// format the bitmap was first loaded from.
					UserLogo.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
					return ms.ToArray();
				}
			}
			set
			{
				// Null clears the logo rather than keeping the previous bitmap.
				if (value == null)
				{
					UserLogo = null;
				}
				else
				{
					// Builds a new Bitmap from the serialized PNG bytes; the previous UserLogo is
					// replaced, not disposed here.
					using (MemoryStream ms = new MemoryStream(value))
					using (Bitmap loaded = new Bitmap(ms))
					{
						UserLogo = new Bitmap(loaded);
					}
				}
			}
		}
    }

    /// <summary>
    /// ✅ 클라이언트 런타임 설정
    /// </summary>
    public class GlobalClientRun
    {
        // ✅ 개발자 모드
        // ✅ 생성시에만 사용되고, 이 모드는 서버 항목이 전부 폴더로 구분되고, DataTable은 XML파일로, SP는 TXT파일로 구성되어짐
        /// <summary>
        /// ✅ 개발자 모드
        /// </summary>
        [XmlIgnore]
        public bool ListDevMode = false;

        /// <summary>
        /// ✅ 저장 모드
        /// </summary>
        [XmlIgnore]
        public bool WriteDevMode = false;

        /// <summary>
        /// ✅ 서버 접속 COM Port
        /// </summary>
        public string SerialCom = "";

        /// <summary>
        /// ✅ 서버 CPU 시리얼 넘버
        /// </summary>
        public string SerialNo = "";

        /// <summary>
        /// ✅ 서버 MAC 주소
        /// </summary>
        public string MachineKey = "";
    }
    #endregion

    #region 사용자 클라이언트
    /// <summary>
    /// ✅ 소켓정보를 넘길때, 넘겨줄 정보 (SERVERCONFIG, SERVERRUN, SocketUserID, DBUserID)
    /// </summary>
    [Serializable]
    public class ClientSockets : GlobalSockets
    {
        /// <summary>
        /// ✅ 서버동작 환경
        /// </summary>
        public GlobalServerConfig SERVERCONFIG = null;
        
        /// <summary>
        /// ✅ 서버 런타임 항목
        /// </summary>
        public GlobalServerRun SERVERRUN = null;
        
        /// <summary>
        /// ✅ 소켓접속 UserID
        /// </summary>
        public string SocketUserID = "";
        
        /// <summary>
        /// ✅ DB접속 UserID
        /// </summary>
        public string DBUserID = "";
    }

    /// <summary>
    /// ✅ 소켓정보를 넘길때, 넘겨줄 정보 (USER, MEMBERAUTH, vwMEMBERAUTH, AllChartd)
    /// </summary>
    public class GlobalSockets
    {
        /// <summary>
        /// ✅ 단말기 소켓 정보
        /// </summary>
        public SocketClient m_Client = null;
        
        /// <summary>
        /// ✅ 라이브러리 이벤트 추가완료 여부
        /// </summary>
        public bool isAddedEvents = false;

        /// <summary>
        /// ✅ 사용자 정보
        /// </summary>
        public DataRow USER = null;

        /// <summary>
        /// ✅ 회사정보
        /// </summary>
        public DataRow COMPANYINFO = null;

        /// <summary>
        /// ✅ 서버에서 다운로드 받은 사용자의 접근가능 메뉴표
        /// </summary>
        public DataTable MEMBERAUTH = null;

        /// <summary>
        /// ✅ 자주 사용하는 메뉴
        /// </summary>
        public List<string> Favority = new List<string>();

        /// <summary>
        /// ✅ 권한에 대한 정보 가져오는 뷰
        /// </summary>
        public DataView vwMEMBERAUTH = null;

        /// <summary>
        /// ✅ 차트 구성
        /// </summary>
        public List<ChartConfig> AllChart = new List<ChartConfig>();

        /// <summary>
        /// ✅ 사용자 이름
        /// </summary>
        public string UserName = "";

        /// <summary>
        /// ✅ 멤버십의 레벨
        /// </summary>
        public int MemberLevel = 0;

        /// <summary>
        /// ✅ 멤버십의 레벨 변경됨
        /// </summary>
        public int ChangedMemberLevel = 0;

        /// <summary>
        /// ✅ 현재 접속자 리스트
        /// </summary>
        public Form UserList = null;

        /// <summary>
        /// ✅ 슈퍼유저인지
        /// </summary>
        public bool isSuperUser = false;
        
        /// <summary>
        /// ✅ 사용자 등급 상세정보 (KIT)
        /// </summary>
        public int isEndUserMaster = 0;

        /// <summary>
        /// ✅ 관리자 그룹에 속해 있는지
        /// </summary>
        public bool isNormalAdmin = false;
    }

    /// <summary>
    /// ✅ 클라이언트에서 수신된값
    /// </summary>
    public class GlobalClientProjectData : object
    {
        /// <summary>
        /// ✅ 패킷 수신 성공여부
        /// </summary>
        public bool isSuccess = false;

        /// <summary>
        /// ✅ USER
        /// </summary>
        public byte[] USER = null;

        /// <summary>
        /// ✅ 회사정보
        /// </summary>
        public byte[] CompanyRow = null;

        /// <summary>
        /// ✅ MEMBERAUTH
        /// </summary>
        public byte[] MEMBERAUTH = null;

        /// <summary>
        /// ✅ 차트 구성
        /// </summary>
        public List<ChartConfig> AllChart = new List<ChartConfig>();
    }
    #endregion

    #region AuthData
    /// <summary>
    /// ✅ 접근 권한에 대한 정보
    /// </summary>
    public class AuthData
    {
        /// <summary>
        /// ✅ 접근 권한 정보
        /// </summary>
        [XmlIgnore]
        public SortedList<string, MENUAUTH> AUTHS
        {
            get
            {
                return this._AUTHS;
            }
        }

        /// <summary>
        /// ✅ 리스트를 읽을수 있도록 바꾸어줌
        /// </summary>
        [XmlArray("AUTHS")]
        public MENUAUTH[] _D_AUTHS
        {
            get
            {
                // _AUTHS is a public field and can be set to null from outside; the setter
                // recreates it.
                if (this._AUTHS == null)
                    return null;
                // Returns a snapshot array in MenuID key order, not insertion order. Changing the
                // array does not change _AUTHS.
                return this._AUTHS.Values.ToArray();
            }

            set
            {
                // Recreates the list if it was nulled, so reading AUTHS after a deserialize never
                // returns null.
                if (this._AUTHS == null)
                    this._AUTHS = new SortedList<string, MENUAUTH>();

                // The current contents are always cleared first, so assigning an array replaces
                // the whole permission set rather than merging into it. An empty array leaves it
                // empty.
                this._AUTHS.Clear();
                if (value == null)
                    return;
                // SortedList.Add throws ArgumentException on a duplicate MenuID, and a null MenuID
                // or null element also throws. A deserialized array must therefore hold each
                // MenuID once.
                for (int i = 0; i < value.Length; i++)
                    this._AUTHS.Add(value[i].MenuID, value[i]);
            }
        }

        /// <summary>
        /// ✅ 접근 권한 정보
        /// </summary>
        [XmlIgnore]
        public SortedList<string, MENUAUTH> _AUTHS = new SortedList<string, MENUAUTH>();
    }

    /// <summary>
    /// ✅ 메뉴에 대한 정보
    /// </summary>
    public class MENUAUTH
    {
        /// <summary>
        /// ✅ 메뉴 코드 (폴더분류위치와 같음)
        /// </summary>
        public string MenuID;

        /// <summary>
        /// ✅ 사용자 ID
        /// </summary>
        public string UserID;

        /// <summary>
        /// ✅ 해당메뉴에 대한 사용자의 접근가능 여부
        /// </summary>
        public int HaveAuth;

        /// <summary>
        /// ✅ 생성자
        /// </summary>
        public MENUAUTH() { }

        /// <summary>
        /// ✅ 생성자
        /// </summary>
        /// <param name="m_MenuID"></param>
        /// <param name="m_UserID"></param>
        /// <param name="m_HaveAuth"></param>
        public MENUAUTH(string m_MenuID, string m_UserID, int m_HaveAuth)
        {
            MenuID = m_MenuID;
            UserID = m_UserID;
            HaveAuth = m_HaveAuth;
        }
    }
    #endregion

    #region HelpData
    /// <summary>
    /// ✅ HelpData 타입 (DB에서 가져온 정보)
    /// </summary>
    public class HelpData
    {
        /// <summary>
        /// ✅ 메뉴 정보
        /// </summary>
        [XmlIgnore]
        public SortedList<string, MENUDATA> MENUS
        {
            get
            {
                return this._MENUS;
            }
        }

        /// <summary>
        /// ✅ 리스트를 읽을수 있도록 바꾸어줌
        /// </summary>
        [XmlArray("MENUS")]
        public MENUDATA[] _D_MENUS
        {
            get
            {
                // _MENUS is a public field and may be nulled from outside; the setter recreates
                // it.
                if (this._MENUS == null)
                    return null;
                // Returns a snapshot in MenuID key order; editing the array does not touch _MENUS.
                return this._MENUS.Values.ToArray();
            }

            set
            {
                // Recreates the list so MENUS is never null after deserialization.
                if (this._MENUS == null)
                    this._MENUS = new SortedList<string, MENUDATA>();

                // The current contents are always cleared first, so an assigned array replaces
                // every menu entry.
                this._MENUS.Clear();
                if (value == null)
                    return;
                // SortedList.Add throws on a duplicate or null MenuID, so each MenuID may appear
                // only once in the serialized MENUS.
                for (int i = 0; i < value.Length; i++)
                    this._MENUS.Add(value[i].MenuID, value[i]);
            }
        }

        /// <summary>
        /// ✅ 메뉴 정보
        /// </summary>
        [XmlIgnore]
        public SortedList<string, MENUDATA> _MENUS = new SortedList<string, MENUDATA>();

        /// <summary>
        /// ✅ 항목 정보의 테이블 경로명
        /// </summary>
        public List<string> DBTable = new List<string>();

        /// <summary>
        /// ✅ 항목 정보의 뷰테이블 경로명
        /// </summary>
        public List<string> DBView = new List<string>();
    }
    #endregion
}
