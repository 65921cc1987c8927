/*
 * Holds the serializable settings and result containers for the chart module. ChartConfig
 * describes one chart's axes, series styling, period choices, data source and real-time options.
 * It also carries events that let outside code rewrite X values and react before and after a
 * database load. ChartResult pairs a ChartConfig with the source and computed tables and their
 * timings. ChartComm and ChartCommResult carry a chart key with a byte payload or a DataTable.
 * SystemType keeps a runtime type as its full-name string so it can round-trip through XML.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Xml.Serialization;
using System.Data;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using System.Drawing;

namespace sydetro.Type
{
    /// <summary>
    /// Wraps a System.Type so XmlSerializer stores only FullName, while code that has the live type
    /// can keep it in RealType.
    /// </summary>
    [Serializable]
    /// <summary>
    /// 시스템 데이터 타입 지원 클래스
    /// </summary>
    public class SystemType
    {
        public string FullName;

        /// <summary>
        /// Not written to XML, so after deserialization it is null and Type falls back to resolving
        /// FullName.
        /// </summary>
        [XmlIgnore]
        public System.Type RealType = null;

        public SystemType() { }
        public SystemType(string fullname) { FullName = fullname; }

        /// <summary>
        /// Sets both the name, through the Type setter, and the cached live type, so the getter
        /// returns tp directly without a lookup.
        /// </summary>
        public SystemType(System.Type tp)
        {
            Type = tp;
            RealType = tp;
        }

        [XmlIgnore]
        public System.Type Type
        {
            get
            {
                // A cached live type wins even if FullName was changed later, since assigning Type
                // does not update RealType.
                if (RealType != null)
                    return RealType;

                // An empty name gives null. A null FullName, as after the parameterless
                // constructor, passes this check, and GetType then throws ArgumentNullException,
                // which the catch turns into null.
                if (FullName == "") return null;
                try
                {
                    // Type.GetType with a plain full name only searches the calling assembly and
                    // mscorlib. Other types need an assembly-qualified name or they come back
                    // null.
                    return System.Type.GetType(FullName);
                }
                catch { return null; }
            }
            set
            {
                // A null assignment is ignored and leaves the previous FullName in place.
                if (value != null)
                    FullName = value.FullName;
            }
        }
    }

    /// <summary>
    /// Pairs a chart configuration with the cancel and completion flags that the code processing it
    /// reads and sets.
    /// </summary>
    [Serializable]
    /// <summary>
    /// 차트 생성을 위한 정보
    /// </summary>
    public class ChartPoolType
    {
        public ChartConfig Config = null;
        public bool Cancle = false;
        public bool Complete = false;
    }

    /// <summary>
    /// VELRANIA High Chart 모듈 지원 문자열
    /// </summary>
    public class HiChartString
    {
        public System.Type m_YType;
        public int MaxY = 0;

        /// <summary>
        /// Starts true; code building the chart output is expected to clear it once a non-pie
        /// series is found.
        /// </summary>
        public bool isAllPieType = true;
        public StringWriter cate = new StringWriter();
        /// <summary>
        /// Stays null until the caller sizes it, one writer per series.
        /// </summary>
        public StringWriter[] data = null;
    }
    /// <summary>
    /// Each public field and the XFieldTitle property are written by XmlSerializer. The fields
    /// marked XmlIgnore and the event handlers are not.
    /// </summary>
    [Serializable]
    /// <summary>
    /// 차트 설정 정보
    /// </summary>
    public class ChartConfig
    {
        public string ChartKey = "차트키";
        public string ChartName = "차트 명칭";
        public string ChartGroup = "";
        public ChartTypeEnum ChartType = ChartTypeEnum.XTimeLineChart;
        public TimeChartType ChartPoolTime = TimeChartType.Minute;

        public bool isRealTime = false;
        public bool isHistory = true;

        public string ChartUserID = "";
        #region X축 설정
        public string XFieldName = "";                  //X축 컬럼명    
        /// <summary>
        /// Backing field for XFieldTitle. Because it is private, only the property value reaches
        /// XML, and for time charts that value is the fixed "시간".
        /// </summary>
        string _XFieldTitle = "";                       //X축 표시명
        public string YFieldTitle = "";                   //X축 항목배열과 매치될 명칭
        public string XFieldFormat = "";				//X축 일시 표시 포맷....
        public TimeChartType XMerge = TimeChartType.None;				//X축 시간 자동 표시
        public bool XMergeAllX = true;                  //X축 자동생성시 빈값도 같이 생성 여부
        public string[] XDataList = null;               //X축 항목 배열
        public string[] XDataTitle = null;              //X축 항목 표시 배열 ( ChartTypeEnum.XDrawItemsChart 일때)
        #endregion
        #region Y축 설정
        public ValueFieldType YType = ValueFieldType.ValueisField;					//Y축 값 타입 	DB Field 지정 , 단일 레코드 , Y축 값지정
        public YMergeType YMerge = YMergeType.SUM;
        public YMergeType_Top YMergeTop = YMergeType_Top.TOP1_GroupSQL;

        //값    타입    개별필드 산출인 경우
        public string[] YisFieldName;					                //Y축 항목 컬럼명 (다중허용)
        public string[] YisFieldTitle;                                  //Y축 항목 명칭 
        public string[] YisFieldTitleResult;                            //표시명칭 , 수식에의해 출력된
        //값    타입    단일레코드인 경우
        public string YisRecordField = "";                                  //단일 레코드 항목
        public string[] YisRecordData = null;                               //단일 레코드에 표시될 항목
        //값    타입    세로출력 도출 
        public string YisRecordValue = "";                                  //단일 레코드시 출력될 칼럼명
        //
        public string YGroupField = "";
        public string[] YGroupData = null;

        public string YMathString = "";

        //값    타입    항목 출력시 지정하는 부분...(Y데이타가 레코드 이고  그룹필드 제외항목)
        public string[] YSumFieldName = null;                            //항목
        public YSumCommand[] YSumFieldCommand = null;                      //합계 함수
        public string[] YSumFieldTitle = null;
        public SystemType[] YSumFieldType = null;                       //다중 차트 출력 항목[다중가능했으나...지금은 그렇지 않음]
        #endregion
        #region Y축 선택 타입
        public SeriesChartType[] YChartType = null;                     //Y축 타입 [차트표현결정]
        public bool[] YChartIsPrimary = null;
        public string[] YChartFormat = null;                            //Y축 표시형식
        public ColorEx[] YChartColor = null;                          //Y축 라인 색상 
        public bool[] YChartIsVisible = null;
        public bool[] YChartIsValueShown = null;                        //Y축 값표시 형식
        public bool YChartPlotArea = false;
        public double YChartPlotMin = 0;
        public double YChartPlotMax = 0;
        public ColorEx YChartPlotBackColor = Color.FromArgb(253, 255, 239);
        public string YChartPlotTitle = "";
        public ColorEx YChartPlotColor = Color.SteelBlue;
        #endregion
        #region Y 축 범위 및 기본
        public bool YChartAuto = true;                //Y축 차트기준 최대값, 라이브러리 최대값으로 설정
        public double YChartMax = 1000;                 //Y축 명시 최대값
        public double YChartMin = 0;    					//Y축 명시 최저값
        public double YChartStep = 100;                   //Y축 분류값...차트 라이브러리 지정
        public bool YChartFromZero = true;                //Y축 최저값 0 시작 여부
        public bool YChartDataZeroRemove = false;
        #endregion
        #region 차트 형식 및 표현
        public bool Use3D = false;						//차트 3D형식 표현 옵션
        /// <summary>
        /// Starts with every DatePeriodType listed here. XmlSerializer replaces the whole array
        /// when the XML holds one.
        /// </summary>
        public DatePeriodType[] CanGraphPeriod = new DatePeriodType[] { DatePeriodType.OneHourSelect,
																    DatePeriodType.OneDaySelect,
																    DatePeriodType.OneMonthSelect,
																    DatePeriodType.OneWeekSelect,
																    DatePeriodType.OneYearSelect,
                                                                    DatePeriodType.MultiHourSelect, 
                                                                    DatePeriodType.MultiDaySelect, 
                                                                    DatePeriodType.MultiMonthSelect, 
                                                                    DatePeriodType.MultiYearSelect, 
                                                                    DatePeriodType.AllPeriod  };

        public DatePeriodType[] RemoveGraphPeriod = null;
        public DatePeriodType FirstPeriod = DatePeriodType.OneDaySelect;
        #endregion
        #region 차트 조회 DATA
        public ChartSourceEnum SourceType = ChartSourceEnum.SocketServer;
        public string DBServerAddr = "";
        public int DBServerPort = 0;
        public string DbName = "";
        public string DBUID = "";
        public string DBPwd = "";
        public string DbTable = "";
        public string DateField = "";
        public string PoolField = "RegDate";
        public string WhereLimit = "";
        #endregion
        #region 실시간차트
        public bool RealTimeShowPrev = false;
        public DatePeriodType RealTimePeriod = DatePeriodType.OneDaySelect;
        public int RealTImeValue = 2;
        public int RealTImeMaxX = 100;
        #endregion

        /// <summary>
        /// Not serialized, so a config loaded from XML gets the time at which it was constructed
        /// during loading.
        /// </summary>
        [XmlIgnore]
        public DateTime LastTime = DateTime.Now;
        [XmlIgnore]
        public DateTime LastPGMTime = DateTime.Now;

        /// <summary>
        /// Selects which graph rendering is used. It is compared in isSame along with
        /// HighChartThema.
        /// </summary>
        public ChartConfigGRAPH ChartConfigGraph = ChartConfigGRAPH.CShapDefault;
        public HighChartThema HighChartThema = HighChartThema.Grid;

        /// <summary>
        /// 기본 생성자
        /// </summary>
        public ChartConfig() { }
        /// <summary>
        /// 키값만 가진 설정 변수
        /// </summary>
        /// <param name="m_ChartKey"></param>
        public ChartConfig(string m_ChartKey) { ChartKey = m_ChartKey; }
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="m_ChartKey">KEY</param>
        /// <param name="m_ChartName">차트명</param>
        /// <param name="m_ChartGroup">차트 그룹명</param>
        /// <param name="chartType">차트 유형</param>
        public ChartConfig(string m_ChartKey, string m_ChartName, string m_ChartGroup, ChartTypeEnum chartType)
        {
            ChartKey = m_ChartKey;
            ChartName = m_ChartName;
            ChartGroup = m_ChartGroup;
            ChartType = chartType;
        }



        /// <summary>
        /// 값 반환 이벤트
        /// </summary>
        public event EventHandler<ChartTransValueArgs> ChartTransValue;
        /// <summary>
        /// 값 반환 이벤트
        /// </summary>
        /// <param name="e"></param>
        public void OnChartTransValue(ChartTransValueArgs e)
        {
            // Without a subscriber, nothing in this method runs, including the automatic
            // time-label rewrite below.
            if (ChartTransValue != null)
            {
                if (e.AutoTransifCan)
                {
                    // Labels are only rewritten for the two time-based chart types. Other chart
                    // types pass the value to handlers untouched.
                    if (ChartType == ChartTypeEnum.XTimeMergeChart || ChartType == ChartTypeEnum.XTimeLineChart)
                    {

                        if (XMerge == TimeChartType.TimeLine_MergeMinute)
                        {
                            // Keeps the characters from index 11 onward and appends 분. For
                            // example, a 13-character value leaves its last two characters plus 분.
                            // A value shorter than 11 characters makes Substring throw
                            // ArgumentOutOfRangeException.
                            e.Value = e.Value.ToTrim("").Substring(11) + "분";
                        }
                        else if (XMerge == TimeChartType.TimeLine_MergeHour)
                        {
                            // Same cut from index 8 for hour labels, so a value must be at least 8
                            // characters long.
                            e.Value = e.Value.ToTrim("").Substring(8) + "시";
                        }
                        else if (XMerge == TimeChartType.TimeLine_MergeDay)
                        {
                            e.Value = e.Value.ToTrim("").Substring(5) + "일";
                        }
                        else if (XMerge == TimeChartType.TimeLine_MergeMonth)
                        {
                            // Month and year labels keep the whole value and only append the unit.
                            e.Value = e.Value.ToTrim("") + "월";
                        }
                        else if (XMerge == TimeChartType.TimeLine_MergeYear)
                        {
                            e.Value = e.Value.ToTrim("") + "년";
                        }
                    }
                }

                // Handlers see the value after any automatic rewrite and may change it further
                // through e.Value.
                ChartTransValue(this, e);
            }
        }

        /// <summary>
        /// Requires the row to have a column named x. The handler chain runs on it as an X-field
        /// value, and the cell is overwritten with whatever Value the args hold afterwards.
        /// </summary>
        public void RaiseOnChartTransValue(DataRow drow)
        {
            ChartTransValueArgs args = new ChartTransValueArgs(drow["x"].ToTrimLower(), drow, TransType.XField, drow["x"]);
            OnChartTransValue(args);
            // The write-back happens even when no handler is attached, so the cell receives the
            // args' Value in any case.
            drow["x"] = args.Value;
        }

        public event EventHandler<BeforeDBLoadArgs> BeforeDBLoad;

        public void OnBeforeDBLoad(BeforeDBLoadArgs e)
        {
            // Handlers can adjust the load request through the args before the database is
            // queried.
            if (BeforeDBLoad != null)            
                BeforeDBLoad(this, e);            
        }

        public event EventHandler<AfterDBLoadArgs> AfterDBLoad;

        public void OnAfterDBLoad(AfterDBLoadArgs e)
        {
            if (AfterDBLoad != null)
                AfterDBLoad(this, e);
        }





        /// <summary>
        /// Compares the two configurations field by field and returns false at the first
        /// difference, true only when every listed field matches. tr must not be null. Fields such
        /// as YisFieldTitleResult, YSumFieldType, the YChartPlot settings, PoolField, ChartPoolTime
        /// and the time stamps are not compared, so a new field counts only if a line is added
        /// here.
        /// </summary>
        public bool isSame(ChartConfig tr)
        {
            bool issame = false;
            if (ChartKey != tr.ChartKey) return issame;
            if (ChartName != tr.ChartName) return issame;
            if (ChartGroup != tr.ChartGroup) return issame;
            if (ChartType != tr.ChartType) return issame;
            if (HighChartThema != tr.HighChartThema) return issame;
            if (ChartConfigGraph != tr.ChartConfigGraph) return issame;

            if (isRealTime != tr.isRealTime) return issame;
            if (isHistory != tr.isHistory) return issame;
            if (ChartUserID != tr.ChartUserID) return issame;
            if (XFieldName != tr.XFieldName) return issame;
            // Compares through the property, so two time charts match here even if their stored
            // titles differ.
            if (XFieldTitle != tr.XFieldTitle) return issame;
            if (XFieldFormat != tr.XFieldFormat) return issame;
            if (YMathString != tr.YMathString) return issame;

            if (XMerge != tr.XMerge) return issame;
            if (XMergeAllX != tr.XMergeAllX) return issame;

            // Array equality is decided by iasm.Identify.isSameArray for every array field below.
            if (!iasm.Identify.isSameArray(XDataList, tr.XDataList)) return issame;
            if (!iasm.Identify.isSameArray(XDataTitle, tr.XDataTitle)) return issame;

            if (YType != tr.YType) return issame;
            if (YMerge != tr.YMerge) return issame;
            if (YMergeTop != tr.YMergeTop) return issame;
            if (!iasm.Identify.isSameArray(YisFieldName, tr.YisFieldName)) return issame;
            if (!iasm.Identify.isSameArray(YisFieldTitle, tr.YisFieldTitle)) return issame;

            if (YisRecordField != tr.YisRecordField) return issame;
            if (!iasm.Identify.isSameArray(YisRecordData, tr.YisRecordData)) return issame;
            if (YisRecordValue != tr.YisRecordValue) return issame;

            if (YGroupField != tr.YGroupField) return issame;
            if (!iasm.Identify.isSameArray(YGroupData, tr.YGroupData)) return issame;

            if (!iasm.Identify.isSameArray(YSumFieldName, tr.YSumFieldName)) return issame;
            if (!iasm.Identify.isSameArray(YSumFieldCommand, tr.YSumFieldCommand)) return issame;
            if (!iasm.Identify.isSameArray(YSumFieldTitle, tr.YSumFieldTitle)) return issame;

            if (!iasm.Identify.isSameArray(YChartType, tr.YChartType)) return issame;
            if (!iasm.Identify.isSameArray(YChartIsPrimary, tr.YChartIsPrimary)) return issame;
            if (!iasm.Identify.isSameArray(YChartFormat, tr.YChartFormat)) return issame;
            if (!iasm.Identify.isSameArray(YChartColor, tr.YChartColor)) return issame;
            if (!iasm.Identify.isSameArray(YChartIsVisible, tr.YChartIsVisible)) return issame;
            if (!iasm.Identify.isSameArray(YChartIsValueShown, tr.YChartIsValueShown)) return issame;

            if (YChartAuto != tr.YChartAuto) return issame;
            if (YChartMax != tr.YChartMax) return issame;
            if (YChartMin != tr.YChartMin) return issame;
            if (YChartStep != tr.YChartStep) return issame;
            if (YChartFromZero != tr.YChartFromZero) return issame;
            if (YChartDataZeroRemove != tr.YChartDataZeroRemove) return issame;

            if (Use3D != tr.Use3D) return issame;
            if (!iasm.Identify.isSameArray(CanGraphPeriod, tr.CanGraphPeriod)) return issame;
            if (!iasm.Identify.isSameArray(RemoveGraphPeriod, tr.RemoveGraphPeriod)) return issame;
            if (FirstPeriod != tr.FirstPeriod) return issame;

            if (SourceType != tr.SourceType) return issame;
            if (DBServerAddr != tr.DBServerAddr) return issame;
            if (DBServerPort != tr.DBServerPort) return issame;
            if (DbName != tr.DbName) return issame;
            if (DBUID != tr.DBUID) return issame;
            if (DBPwd != tr.DBPwd) return issame;
            if (DbTable != tr.DbTable) return issame;
            if (DateField != tr.DateField) return issame;
            if (WhereLimit != tr.WhereLimit) return issame;

            if (RealTimeShowPrev != tr.RealTimeShowPrev) return issame;
            if (RealTimePeriod != tr.RealTimePeriod) return issame;
            if (RealTImeValue != tr.RealTImeValue) return issame;
            if (RealTImeMaxX != tr.RealTImeMaxX) return issame;

            // Reached only when no check above returned early.
            issame = true;
            return issame;
        }

        public string XFieldTitle
        {
            get
            {
                // Time-based charts always report the fixed title "시간", whatever was assigned.
                // Other chart types return the stored title.
                if (ChartType == ChartTypeEnum.XTimeLineChart || ChartType == ChartTypeEnum.XTimeMergeChart)
                {
                    return "시간";
                }
                else
                {
                    return _XFieldTitle;
                }
            }
            set
            {
                // The assigned value is still stored, so it becomes visible if ChartType is later
                // changed to a non-time type.
                _XFieldTitle = value;
            }
        }
    }

    [Serializable]
    /// <summary>
    /// 차트 통신시 사용되는타입
    /// </summary>
    public class ChartComm
    {
        /// <summary>
        /// Carries the chart data as raw bytes. ChartCommResult carries the same data as a
        /// DataTable, together with an error flag and message.
        /// </summary>
        public byte[] dt;
        public string ChartKey;
        public string[] YisFieldTitleResult;
    }

    [Serializable]
    /// <summary>
    /// 차트 통신시 사용되는타입
    /// </summary>
    public class ChartCommResult
    {
        public bool Error;
        public string ErrorMessage;
        public DataTable dt;
        public string ChartKey;
        public string[] YisFieldTitleResult;
    }

    [Serializable]
    /// <summary>
    /// 차트 산출 결과
    /// </summary>
    public class ChartResult
    {
        /// <summary>
        /// The configuration is not written to XML. ChartKey below is copied from it so the key
        /// survives serialization.
        /// </summary>
        [XmlIgnore]
        /// <summary>
        /// 차트 설정 정보
        /// </summary>
        public ChartConfig ChartConfig;
        public string ChartKey = "";

        public DataBaseType DBType;

        /// <summary>
        /// 산출 성공 여부...
        /// </summary>
        public bool isSuccess;
        /// <summary>
        /// 에러 메세지
        /// </summary>
        public string ErrorMessage;

        /// <summary>
        /// Starts with an empty SystemType whose FullName is null, so its Type resolves to null
        /// until a name or type is set.
        /// </summary>
        public SystemType DateFieldType = new SystemType();
        /// <summary>
        /// 검색 기간 타입
        /// </summary>
        public DatePeriodType PeriodType = DatePeriodType.OneDaySelect;
        /// <summary>
        /// Source 데이타 테이블
        /// </summary>
        public DataTable Source;
        /// <summary>
        /// Source 조회시 걸린 시간
        /// </summary>
        public TimeSpan TimeSource;
        /// <summary>
        /// 차트 데이타 테이블
        /// </summary>
        public DataTable Result;
        /// <summary>
        /// 차트 산출시 걸린 시간
        /// </summary>
        public TimeSpan ResultTime;
        /// <summary>
        /// 조회 테이블 스키마
        /// </summary>
        public List<NameSystemType> TableSchema = new List<NameSystemType>();
        /// <summary>
        /// 날짜기간
        /// </summary>
        public DateTime[] DateValue = null;
        /// <summary>
        /// 그룹화 대상 갭수
        /// </summary>
        public int TopCount = 0;

        public string SQLStatement = "";

        public ChartResult()
        {
        }
        /// <summary>
        /// m_ChartConfig must not be null, because its key is read right away.
        /// </summary>
        public ChartResult(ChartConfig m_ChartConfig)
        {
            ChartConfig = m_ChartConfig;
            ChartKey = ChartConfig.ChartKey;
        }
    }
}
