using System;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;

namespace sydetro.Type
{
    /// <summary>
    /// BigData 저장 방식 (FrmBDStatus: 0 = 저장 안함, 1 = DB Direct, 2 = DB Poller)
    /// </summary>
    public enum BDDataSaveMode
    {
        NONE = 0,
        Insert = 1,
        BulkInsert = 2,
        InsertNoneExecute,
        InsertUpdate,
        Update,
        QueryCreate,
        QueryCreateNoneExecute,
        DOEVENT,
        Min
    }

    /// <summary>
    /// BD_Client 의 동작 모드
    /// </summary>
    public enum BD_ClientMode
    {
        SystemClient,
        Client,
        LocalServer,
        MAIN_UDP_DataGateway,
        BASEBAND_WITH_CLOSE_STS
    }

    /// <summary>
    /// DB 종류별 SQL 실행 횟수와 오류 횟수
    /// </summary>
    public class DBSqlExecCount
    {
        public int CntFill = 0;
        public int CntFillPaging = 0;
        public int CntFillRow = 0;
        public int CntNoneQuery = 0;
        public int CntSclar = 0;
        public int CntReader = 0;

        public int ErrCntFill = 0;
        public int ErrCntFillPaging = 0;
        public int ErrCntFillRow = 0;
        public int ErrCntNoneQuery = 0;
        public int ErrCntSclar = 0;
        public int ErrCntReader = 0;
    }

    /// <summary>
    /// SqlCommander 의 필드 하나에 담긴 자료
    /// </summary>
    public class sqlData
    {
        public string Field;
        public object SourceObject;
        public string Data;
        public FieldType Type;
        public object Option;            // DateTime 은 DateTimeType, AddPlusField 는 증가값
        public object SourceObjectEnd;
        public string DataEnd;
        public FieldRangeMode Mode = FieldRangeMode.Equal;
        public int UpValue = 0;          // 0 이 아니면 update 시 field = field + UpValue
        public bool onlyInsert = false;
        public bool onlyUpdate = false;

        public sqlData(string field, object sourceObject, string data, FieldType type, object option)
        {
            Field = field;
            SetData(sourceObject, data, type, option);
        }

        public sqlData(string field, object sourceObject, string data, FieldType type, object option, object sourceObjectEnd, string dataEnd, FieldRangeMode mode)
        {
            Field = field;
            SetData(sourceObject, data, type, option, sourceObjectEnd, dataEnd, mode);
        }

        public sqlData(string field, object sourceObject, string data, FieldType type, object sourceObjectEnd, string dataEnd, FieldRangeMode mode)
            : this(field, sourceObject, data, type, null, sourceObjectEnd, dataEnd, mode)
        {
        }

        public void SetData(object sourceObject, string data, FieldType type, object sourceObjectEnd, string dataEnd, FieldRangeMode mode)
        {
            SetData(sourceObject, data, type, null, sourceObjectEnd, dataEnd, mode);
        }

        public void SetData(object sourceObject, string data, FieldType type, object option)
        {
            SetData(sourceObject, data, type, option, null, null, FieldRangeMode.Equal);
        }

        public void SetData(object sourceObject, string data, FieldType type, object option, object sourceObjectEnd, string dataEnd, FieldRangeMode mode)
        {
            SourceObject = sourceObject;
            Data = data;
            Type = type;
            Option = option;
            SourceObjectEnd = sourceObjectEnd;
            DataEnd = dataEnd;
            Mode = mode;
            UpValue = option is int ? (int)option : 0;
        }
    }

    /// <summary>
    /// DB 종류와 필드형식에 맞춰 쿼리에 들어갈 값
    /// </summary>
    public class sqlCheckData
    {
        public string Field = "";
        public string Data = "";
        public string N = "";           // 유니코드 문자열 접두어 (MSSQL: N)
        public string QuoteTxt = "";
        public string QuoteWhereTxt = "";   // where 절에 쓰는 따옴표 (비어 있으면 QuoteTxt)
    }

    /// <summary>
    /// CChart.ProcessDataSQL 의 결과
    /// </summary>
    public class ProcessSQLResult
    {
        public string SQLStatement = "";
        public List<NameSystemType> TableSchema = new List<NameSystemType>();
    }

    /// <summary>
    /// 시간축 차트의 select / group by / order by 필드
    /// </summary>
    public class DateGroupSQLField
    {
        public string SelectField;
        public string GroupField;
        public string OrderField;
    }

    /// <summary>
    /// CDBBase.GetDateGroupSQL 의 결과
    /// </summary>
    public class DateGroupSQL
    {
        public TimeChartType ChartType;
        public string TableName;
        public SeriesChartType[] YChartType;
        public string[] YTitle;
        public string[] YField;
        public string[] YFieldYNo;
        public string[] YUnit;
        public string DateField;
        public string DateUnit;
        public string Where;
        public bool Use3D;
        public DateGroupSQLField DateFieldData;
        public string SQL;
        public string NoWhereSQL;
        public bool HaveWhereState;
    }

    /// <summary>
    /// BigData 설정 동기화 패킷 코드
    /// </summary>
    public enum BD_PROTOCOL : ushort
    {
        ResSettingSync = 30300,
        ResKeySettingSync = 30301
    }
}
