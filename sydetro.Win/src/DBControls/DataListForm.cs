/*
 * Hosts a DataListEditor in a dialog or embedded form that loads one database record, shows it in
 * AddNew, Copy, Modify or View mode, and writes it back as an insert or update. The constructors
 * take table, permission and field settings from a DataListViewer or from arguments, then size the
 * form around the editor. Load runs LoadSequence, which localizes texts and calls LoadData;
 * LoadData builds the SELECT (optionally with a work-log union query), fills LoadedTable and
 * LoadedRow, sets the buttons and binds the editor. btnSave_Click validates, builds a
 * SqlCommander, executes it and notifies editor and viewer.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using sydetro.Type;
using sydetro.Win.Tool.UI;
using sydetro.Win.Forms;
using sydetro.Win.Properties;
using sydetro.Events;
using sydetro.Base;
using sydetro.Base.Socket;

namespace sydetro.Win.DBControls
{
    /// <summary>
    /// 폼에서 테이터에 레코드를 추가,편집,조회 하는 공통 폼
    /// </summary>
    public partial class DataListForm : Form
    {

        #region 자원

        /// <summary>
        /// These message texts start with Korean defaults and are overwritten by every LoadSequence
        /// call. Because they are static, every DataListForm instance shares them, and the last
        /// form to load decides the current values.
        /// </summary>
        public static string strMsgTable = "테이블";
        public static string strMsgDBType = "DB 종류";
        public static string strMsgControl = "DB 컨트롤";
        public static string strMsgWorkMode = "DB 작업 모드";
        public static string strMsgInputDataList = "[입력데이타목록]";
        public static string strMsgSQLStatement = "[실행SQL문]";
        public static string strMsgAddnewData = "데이타를 새로 추가 하였습니다.";
        public static string strMsgModiedData = "데이타를 수정 하였습니다.";
        public static string strMsgEndAdd = "추가완료";
        public static string strMsgEndModify = "수정완료";
        public static string strMsgOpenErr = "오류가 발생하였습니다.";
        public static string strMsgError = "오류";
        public static string strMsgNodata = "영향을 받은 데이타가 없습니다.";
        public static string strMsgFailAddModify = "수정 또는 추가에 실패하였습니다.";
        public static string strMsgCanotAddData = "데이타를 추가할수 없습니다";
        public static string strMsgReInput = "오류내용을 확인하신후 다시 입력하시기 바랍니다.";
        public static string strMsgCanotModifyData = "데이타를 수정할수 없습니다";
        public static string strMsgData = "데이터";
        public static string strMsgAdd = "추가";
        public static string strMsgAddByReInput = "새 자료를 입력하여 추가합니다.";
        public static string strMsgAddNewInData = "데이타에 새로운 자료를 추가합니다.";
        public static string strMsgModify = "수정";
        public static string strMsgModifySrc = "자료를 편집하여 수정합니다.";
        public static string strMsgModifyData = "데이타를 수정합니다.";
        public static string strMsgSearch = "조회";
        public static string strMsgSearchData = "데이타를 조회 합니다.";
        public static string strMsgSearchComment = "데이타의 내용을 조회합니다.";
        public static string strMsgNoData = "데이타가 존재하지 않습니다.";
        public static string strMsgInputValue = "값을 입력해 주시기 바랍니다.";

        //-- 리소스 변환
        public void LoadSequence()
        {
            // The bottom buttons get their icons from the images passed to the constructor. The
            // single-form constructor without display options never assigns these icon fields, so
            // there they keep their initial null.
            talroRo.Forms.SetButtonIcon(btnEdit, iconedit, ContentAlignment.MiddleLeft, ContentAlignment.MiddleRight);
            talroRo.Forms.SetButtonIcon(btnSave, iconsave, ContentAlignment.MiddleLeft, ContentAlignment.MiddleRight);
            talroRo.Forms.SetButtonIcon(btnDelete, icondelete, ContentAlignment.MiddleLeft, ContentAlignment.MiddleRight);
            talroRo.Forms.SetButtonIcon(btnPrint, iconprint, ContentAlignment.MiddleLeft, ContentAlignment.MiddleRight);
            talroRo.Forms.SetButtonIcon(btnClose, iconclose, ContentAlignment.MiddleLeft, ContentAlignment.MiddleRight);
            // Each message is replaced by the result of GetIasmResource for its key. The Korean
            // text passed as the second argument is the same text the static field started with.
            strMsgTable = iasm.Module.GetIasmResource("__IAS_0072", "테이블", "", "", "");
            strMsgDBType = iasm.Module.GetIasmResource("__IAS_0073", "DB 종류", "", "", "");
            strMsgControl = iasm.Module.GetIasmResource("__IAS_0074", "DB 컨트롤", "", "", "");
            strMsgWorkMode = iasm.Module.GetIasmResource("__IAS_0075", "DB 작업 모드", "", "", "");
            strMsgInputDataList = iasm.Module.GetIasmResource("__IAS_0076", "[입력데이타목록]", "", "", "");
            strMsgSQLStatement = iasm.Module.GetIasmResource("__IAS_0077", "[실행SQL문]", "", "", "");
            strMsgAddnewData = iasm.Module.GetIasmResource("__IAS_0078", "데이타를 새로 추가 하였습니다.", "", "", "");
            strMsgModiedData = iasm.Module.GetIasmResource("__IAS_0079", "데이타를 수정 하였습니다.", "", "", "");
            strMsgEndAdd = iasm.Module.GetIasmResource("__IAS_0080", "추가완료", "", "", "");
            strMsgEndModify = iasm.Module.GetIasmResource("__IAS_0081", "수정완료", "", "", "");
            strMsgOpenErr = iasm.Module.GetIasmResource("__IAS_0082", "오류가 발생하였습니다.", "", "", "");
            strMsgError = iasm.Module.GetIasmResource("__IAS_0083", "오류", "", "", "");
            strMsgNodata = iasm.Module.GetIasmResource("__IAS_0084", "영향을 받은 데이타가 없습니다.", "", "", "");
            strMsgFailAddModify = iasm.Module.GetIasmResource("__IAS_0085", "수정 또는 추가에 실패하였습니다.", "", "", "");
            strMsgCanotAddData = iasm.Module.GetIasmResource("__IAS_0086", "데이타를 추가할수 없습니다", "", "", "");
            strMsgReInput = iasm.Module.GetIasmResource("__IAS_0087", "오류내용을 확인하신후 다시 입력하시기 바랍니다.", "", "", "");
            strMsgCanotModifyData = iasm.Module.GetIasmResource("__IAS_0088", "데이타를 수정할수 없습니다", "", "", "");
            strMsgData = iasm.Module.GetIasmResource("__IAS_0089", "데이터", "", "", "");
            strMsgAdd = iasm.Module.GetIasmResource("__IAS_0090", "추가", "", "", "");
            strMsgAddByReInput = iasm.Module.GetIasmResource("__IAS_0091", "새 자료를 입력하여 추가합니다.", "", "", "");
            strMsgAddNewInData = iasm.Module.GetIasmResource("__IAS_0092", "데이타에 새로운 자료를 추가합니다.", "", "", "");
            strMsgModify = iasm.Module.GetIasmResource("__IAS_0093", "수정", "", "", "");
            strMsgModifySrc = iasm.Module.GetIasmResource("__IAS_0094", "자료를 편집하여 수정합니다.", "", "", "");
            strMsgModifyData = iasm.Module.GetIasmResource("__IAS_0095", "데이타를 수정합니다.", "", "", "");
            strMsgSearch = iasm.Module.GetIasmResource("__IAS_0096", "조회", "", "", "");
            strMsgSearchData = iasm.Module.GetIasmResource("__IAS_0097", "데이타를 조회 합니다.", "", "", "");
            strMsgSearchComment = iasm.Module.GetIasmResource("__IAS_0098", "데이타의 내용을 조회합니다.", "", "", "");
            strMsgNoData = iasm.Module.GetIasmResource("__IAS_0099", "데이타가 존재하지 않습니다.", "", "", "");
            strMsgInputValue = iasm.Module.GetIasmResource("__IAS_0068", "값을 입력해 주시기 바랍니다.", "", "", "");

            // LoadSequence always ends with a full LoadData, so Load and ChangeMode both redo
            // localization and reload the record. Set Mode, RecordNo or singleFormMode before the
            // call, because LoadData reads them.
            LoadData();
        }

        #endregion

        #region 작업일지 날짜

        /// <summary>
        /// 작업일지 기준일의 다음날(0시)
        /// </summary>
        public DateTime DSubDateNext
        {
            get
            {
                // Returns midnight at the start of the day after DSubDateTime; the time of day is
                // dropped before a day is added. For a DSubDateTime of day 5 at 14:30, the result
                // is day 6 at 00:00. The work-log queries use it as an exclusive upper bound on
                // RegDate.
                return new DateTime(DSubDateTime.Year, DSubDateTime.Month, DSubDateTime.Day, 0, 0, 0).AddDays(1);
            }
        }

        /// <summary>
        /// 작업일지 기준일 하루의 조회 조건
        /// </summary>
        public string DSubDateWhere
        {
            get
            {
                // Builds a half-open range covering the whole day of DSubDateTime: regdate must be
                // at or after that day's midnight and before the next midnight. Both bounds are
                // formatted for MsSql, whatever this form's DBType is. LoadData uses this range in
                // place of the upper bound alone when a DataManageSel is given.
                DateTime dayStart = new DateTime(DSubDateTime.Year, DSubDateTime.Month, DSubDateTime.Day, 0, 0, 0);
                DateTime dayEnd = dayStart.AddDays(1);
                return "(regdate >= '" + dayStart.ToStringDB(false, DataBaseType.MsSql) +
                    "' and regdate < '" + dayEnd.ToStringDB(false, DataBaseType.MsSql) + "')";
            }
        }

        /// <summary>
        /// 폼을 지정된 영역의 가운데에 표시하도록 설정한다.
        /// </summary>
        /// <param name="_ManualRect">기준 영역</param>
        public void SetManualPostion(Rectangle _ManualRect)
        {
            // Only stores the target rectangle. The actual placement happens later: Load parks the
            // form far off-screen, and DataListForm_Shown centers it inside ManualRect. The call
            // must therefore come before the form is shown.
            ManualPosition = true;
            StartPosition = FormStartPosition.Manual;
            ManualRect = _ManualRect;
        }

        #endregion

        #region 자동화 필드설정

        /// <summary>
        /// Maps a field name to an expression string. On save, each entry goes to cmd.AddUpField,
        /// and primary-key columns listed here get no duplicate-key error mark. The viewer-based
        /// constructor replaces this collection with the one it is given, so that collection must
        /// not be null; btnSave_Click reads its Count.
        /// </summary>
        private NameValueCollection AutoUpdateFields = new NameValueCollection();
        /// <summary>
        /// 자동화 필드 설정하기
        /// </summary>
        /// <param name="Field"></param>
        /// <param name="MaxWhere"></param>
        public void AddUpField(string Field, string MaxWhere)
        {
            // Set replaces any value already stored under the same key, so adding a field twice
            // keeps only the last MaxWhere.
            AutoUpdateFields.Set(Field, MaxWhere);
        }

        #endregion

        #region DB 함수

        /// <summary>
        /// 조회에 사용할 테이블 명(뷰 테이블이 있으면 뷰 테이블)
        /// </summary>
        /// <returns></returns>
        public string GetTableName()
        {
            // Reads go through the view when one is named, and an empty ViewTableName falls back
            // to the base table. Saves in btnSave_Click always target TableName directly, never
            // the view.
            if (ViewTableName == "")
            {
                return TableName;
            }
            else
            {
                return ViewTableName;
            }
        }

        /// <summary>
        /// 페이지 단위로 데이타를 불러온다
        /// </summary>
        public FillPagingResult FillPaging(string sqlField, string sqlWhere, string sqlOrderby,
            int PageSize, int CurPage, string SearchText, string SearchColumn, string keyField,
            string SearchOrderBy, FullTextMode isContains, bool isAndSearch)
        {
            FillPagingResult result;
            // With no socket handle the query runs directly, after this form's DBType is assigned
            // on ixlaVel. With a handle it goes through the socket call, which also receives
            // SQLTimeOut. In both branches the table name is prefixed with the result of GetDBH
            // for the form's DBType and DataBaseName.
            if (sock_hand == null)
            {
                ixlaVel.DBType = DBType;
                result = ixlaVel.Base.FillPaging(sqlField, ixlaVel.GetDBH(DBType, DataBaseName) + GetTableName(),
                    sqlWhere, sqlOrderby, PageSize, CurPage, false, false,
                    SearchText, SearchColumn, keyField, SearchOrderBy, isContains, isAndSearch);
            }
            else
            {
                result = ixlaVel.Socket.FillPaging(sock_hand, DBType, sqlField,
                    ixlaVel.GetDBH(DBType, DataBaseName) + GetTableName(),
                    sqlWhere, sqlOrderby, PageSize, CurPage, true, SQLTimeOut, null,
                    SearchText, SearchColumn, keyField, SearchOrderBy, isContains, isAndSearch);
            }
            return result;
        }

        /// <summary>
        /// SQL문으로 데이타를 불러온다
        /// </summary>
        /// <param name="Sql"></param>
        /// <param name="FillSchema"></param>
        /// <returns></returns>
        public FillResult Fill(string Sql, bool FillSchema)
        {
            FillResult result = new FillResult();
            // Same direct/socket dispatch as FillPaging. The FillResult created first is
            // discarded, since each branch assigns the call's own result.
            if (sock_hand == null)
            {
                ixlaVel.DBType = DBType;
                result = ixlaVel.Base.Fill(Sql, true, FillSchema);
            }
            else
            {
                result = ixlaVel.Socket.Fill(sock_hand, DBType, Sql, FillSchema, SQLTimeOut, null);
            }
            // The SQL is stored on whichever result came back. When the result lands in rtFill,
            // ShowSQL can later display the last query.
            result.Sql = Sql;
            return result;
        }

        /// <summary>
        /// 결과가 없는 SQL문을 실행한다
        /// </summary>
        /// <param name="Sql"></param>
        /// <returns></returns>
        public ExecuteNoneQueryResult ExecuteNoneQuery(string Sql)
        {
            ExecuteNoneQueryResult result = new ExecuteNoneQueryResult();
            // Runs a statement that returns no rows, dispatching on sock_hand like Fill;
            // SQLTimeOut applies only on the socket path.
            if (sock_hand == null)
            {
                ixlaVel.DBType = DBType;
                result = ixlaVel.Base.ExecuteNoneQuery(Sql, true);
            }
            else
            {
                result = ixlaVel.Socket.ExecuteNoneQuery(sock_hand, DBType, Sql, SQLTimeOut, null);
            }
            return result;
        }

        /// <summary>
        /// 단일 값을 반환하는 SQL문을 실행한다
        /// </summary>
        /// <param name="Sql"></param>
        /// <returns></returns>
        public ExecuteScalarResult ExecuteScalar(string Sql)
        {
            ExecuteScalarResult result;
            // Single-value variant of the same direct/socket dispatch; the caller reads the value
            // and any error from the returned result.
            if (sock_hand == null)
            {
                ixlaVel.DBType = DBType;
                result = ixlaVel.Base.ExecuteScalar(Sql, true);
            }
            else
            {
                result = ixlaVel.Socket.ExecuteScalar(sock_hand, DBType, Sql, SQLTimeOut, null);
            }
            return result;
        }

        #endregion

        #region 필드 및 변환 설정

        /// <summary>
        /// 필드 정보 얻기
        /// </summary>
        /// <param name="Field"></param>
        /// <returns></returns>
        public FieldData GetFieldData(string Field)
        {
            // Case and surrounding blanks are ignored on both sides, so "Name " matches a field
            // registered as "name". The first matching entry wins when a field was added twice,
            // and null means no match.
            Field = Field.ToTrimLower();
            for (int i = 0; i < Fields.Count; i++)
            {
                if (Fields[i].Field.ToTrimLower() == Field)
                {
                    return Fields[i];
                }
            }
            return null;
        }

        /// <summary>
        /// 필드의 변환 정보 얻기
        /// </summary>
        /// <param name="Field"></param>
        /// <returns></returns>
        public Transer GetTransfer(string Field)
        {
            // Matches by field name alone, whatever the transfer type. With several transfer kinds
            // registered for one field, the earliest added is returned.
            Field = Field.ToTrimLower();
            for (int i = 0; i < Transers.Count; i++)
            {
                if (Transers[i].Field.ToTrimLower() == Field)
                {
                    return Transers[i];
                }
            }
            return null;
        }

        /// <summary>
        /// 변환 종류와 필드로 변환 정보 얻기
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="Field"></param>
        /// <returns></returns>
        public Transer GetTransfer(DataTransferType Type, string Field)
        {
            // Type and field must both match. The AddTranser_ methods use this lookup to decide
            // whether to extend an entry or create a new one.
            Field = Field.ToTrimLower();
            for (int i = 0; i < Transers.Count; i++)
            {
                if (Transers[i].Type == Type && Transers[i].Field.ToTrimLower() == Field)
                {
                    return Transers[i];
                }
            }
            return null;
        }

        /// <summary>
        /// 레코드 번호로 데이타 설정
        /// </summary>
        /// <param name="m_RecordNo"></param>
        public void SetData(int m_RecordNo)
        {
            // Selects record-by-number loading, singleFormMode 1. Nothing is queried here; the
            // next LoadData builds "where RecordNo=n" from this value.
            RecordNo = m_RecordNo;
            singleFormMode = 1;
        }

        /// <summary>
        /// 조건문으로 데이타 설정(부분작업)
        /// </summary>
        /// <param name="m_Where"></param>
        public void SetData(string m_Where)
        {
            // Selects condition loading, singleFormMode 2. Outside AddNew and Copy, LoadData
            // selects with WhereAfter instead of RecordNo, and btnSave_Click uses the same
            // condition as the UPDATE's WHERE.
            WhereAfter = m_Where;
            singleFormMode = 2;
        }

        /// <summary>
        /// 이미 불러온 레코드로 데이타 설정
        /// </summary>
        /// <param name="m_LoadedRow"></param>
        public void SetData(DataRow m_LoadedRow)
        {
            LoadedRow = m_LoadedRow;
            LoadedTable = LoadedRow.Table;
            // singleFormMode 3 makes LoadData skip its own query and keep this row and its table.
            // RecordNo is then read from the row's RecordNo column. If that read throws, for
            // example when the column is missing, the error is swallowed and RecordNo keeps its
            // previous value.
            singleFormMode = 3;
            try
            {
                RecordNo = LoadedRow["RecordNo"].ToInteger();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 권한 설정
        /// </summary>
        public void SetAuthority(bool m_CanAddNew, bool m_CanEdit, bool m_CanDelete, bool m_CanView)
        {
            // Overwrites the four permission flags. The viewer-based constructor copies these
            // flags from the viewer, so a call made after construction takes effect for the next
            // LoadData.
            CanAddNew = m_CanAddNew;
            CanEdit = m_CanEdit;
            CanDelete = m_CanDelete;
            CanView = m_CanView;
        }

        public void AddSelect(string Field)
        {
            // Registers a field with an empty display name and Display false, so it is part of the
            // field list without being displayed.
            AddField(Field, "", false);
        }

        public void AddField(string Field, string DisplayField)
        {
            AddField(Field, DisplayField, true);
        }

        public void AddField(string Field, string DisplayField, bool Display)
        {
            // Fills in centered alignment and a column width of 0 as defaults.
            AddField(Field, DisplayField, Display, HorizontalAlignment.Center, 0);
        }

        public void AddField(string Field, string DisplayField, bool Display, HorizontalAlignment TextAlign, int ColumnWidth)
        {
            FieldData fd = new FieldData();
            fd.Field = Field;
            fd.DisplayName = DisplayField;
            fd.Display = Display;
            fd.TextAlign = TextAlign;
            fd.ColumnWidth = ColumnWidth;
            // In the viewer-based constructor Fields is the viewer's own list object, so fields
            // added here also appear in the viewer's list.
            Fields.Add(fd);
        }

        public void AddField(string Field, string DisplayField, bool Display, HorizontalAlignment TextAlign, int ColumnWidth, Color TextColor)
        {
            FieldData fd = new FieldData();
            fd.Field = Field;
            fd.DisplayName = DisplayField;
            fd.Display = Display;
            fd.TextAlign = TextAlign;
            fd.ColumnWidth = ColumnWidth;
            fd.TextColor = TextColor;
            Fields.Add(fd);
        }

        public void AddField(string Field, string DisplayField, bool Display, HorizontalAlignment TextAlign, int ColumnWidth, Color TextColor, Font TextFont)
        {
            FieldData fd = new FieldData();
            fd.Field = Field;
            fd.DisplayName = DisplayField;
            fd.Display = Display;
            fd.TextAlign = TextAlign;
            fd.ColumnWidth = ColumnWidth;
            fd.TextColor = TextColor;
            fd.TextFont = TextFont;
            Fields.Add(fd);
        }

        /// <summary>
        /// 테이블 목록으로 변환
        /// </summary>
        public void AddTranser_StringList(string Field, DataTable dt, bool isMulti)
        {
            // Looks for an existing StringList entry for the field, but a newly created entry is
            // typed StringListTable. When a StringList entry is found, this call sets DataTB and
            // isMulti on it and its type stays StringList. Data stays an empty string for new
            // entries.
            Transer trans = GetTransfer(DataTransferType.StringList, Field);
            bool isNew = false;
            if (trans == null)
            {
                isNew = true;
                trans = new Transer();
                trans.Type = DataTransferType.StringListTable;
                trans.Field = Field;
                trans.Data = "";
            }
            trans.DataTB = dt;
            trans.isMulti = isMulti;
            if (isNew) Transers.Add(trans);
        }

        /// <summary>
        /// 문자열 목록으로 변환
        /// </summary>
        public void AddTranser_StringList(string Field, string source, string transfer)
        {
            Transer trans = GetTransfer(DataTransferType.StringList, Field);
            bool isNew = false;
            if (trans == null)
            {
                isNew = true;
                trans = new Transer();
                trans.Type = DataTransferType.StringList;
                trans.Field = Field;
                trans.Data = "";
            }
            // Each call appends one pair to Data: source, the field separator, transfer, the
            // record separator. Two calls with ("1","Yes") and ("0","No") give "1", spField,
            // "Yes", spRecord, "0", spField, "No", spRecord, in that order. An existing entry for
            // the same field keeps growing.
            trans.Data = trans.Data + source + Var.spField + transfer + Var.spRecord;
            if (isNew) Transers.Add(trans);
        }

        /// <summary>
        /// 조건 값에 따라 두가지로 변환
        /// </summary>
        public void AddTranser_Case2(string Field, string caseValue, string transferYes, string transferNo)
        {
            Transer trans = GetTransfer(DataTransferType.Case2, Field);
            bool isNew = false;
            if (trans == null)
            {
                isNew = true;
                trans = new Transer();
                trans.Type = DataTransferType.Case2;
                trans.Field = Field;
                trans.Data = "";
            }
            // Appends one triple per call: caseValue, transferYes and transferNo separated by
            // Var.spField and closed by Var.spRecord. Calling it again for the same field adds
            // another triple to the existing entry instead of replacing it.
            trans.Data = trans.Data + caseValue + Var.spField + transferYes + Var.spField + transferNo + Var.spRecord;
            if (isNew) Transers.Add(trans);
        }

        /// <summary>
        /// 암호 문자로 변환
        /// </summary>
        public void AddTranser_Password(string Field, string pChar)
        {
            Transer trans = GetTransfer(DataTransferType.Password, Field);
            bool isNew = false;
            if (trans == null)
            {
                isNew = true;
                trans = new Transer();
                trans.Type = DataTransferType.Password;
                trans.Field = Field;
                trans.Data = "";
            }
            // Unlike the list transfers, Data is replaced, not appended, so only the mask
            // character from the last call survives.
            trans.Data = pChar;
            if (isNew) Transers.Add(trans);
        }

        #endregion

        #region 속성

        /// <summary>
        /// 메인 타이틀
        /// </summary>
        private string MainTitle;
        /// <summary>
        /// 작업 모드
        /// </summary>
        public DBWriteMode Mode;
        /// <summary>
        /// 뷰어
        /// </summary>
        public DataListViewer ListViewer = null;
        /// <summary>
        /// 데이타 컨트롤 영역을 나타낸 사각형
        /// </summary>
        private Rectangle DataAreaRect = new Rectangle();
        /// <summary>
        /// 레코드 번호
        /// </summary>
        private int RecordNo = 0;
        /// <summary>
        /// 로딩된 컬럼
        /// </summary>
        private DataRow LoadedRow = null;
        /// <summary>
        /// 로딩된 테이블
        /// </summary>
        private DataTable LoadedTable = null;
        /// <summary>
        /// 데이타 컨트롤
        /// </summary>
        public DataListEditor Editor = null;
        /// <summary>
        /// 로딩이 완료되었는지의 여부
        /// </summary>
        public bool isLoaded = false;
        /// <summary>
        /// 폼에서 오류 체크를 하는 중인지의 여부
        /// </summary>
        public bool isFormValidating = false;

        /// <summary>
        /// 저장에 성공하였는지의 여부
        /// </summary>
        public bool AddSuccess = false;
        /// <summary>
        /// 수정에 성공하였는지의 여부
        /// </summary>
        public bool ModifySuccess = false;
        /// <summary>
        /// DB Socket 핸들
        /// </summary>
        public CommHandler sock_hand = null;
        /// <summary>
        /// 데이타베이스 명
        /// </summary>
        public string DataBaseName = "";

        //-- 옵션(임시속성)
        public bool ShowErrorUsingProvider = true;
        /// <summary>
        /// When true, tb_Validating runs talroRo.DBControl.CheckValidating each time a bound
        /// control validates. When false, the handler does nothing beyond looking up the column.
        /// </summary>
        public bool UseRealTimeValidate = false;
        /// <summary>
        /// Makes DataListForm_Resize size grpMain from DataAreaRect rather than letting it fill the
        /// client area.
        /// </summary>
        public bool PreventResize = false;
        /// <summary>
        /// While false, the constructors and RefreshMainSize compute Width and Height from the
        /// editor's size. Setting it to true leaves the form's size alone in those places.
        /// </summary>
        public bool ResizeMainForm = false;
        /// <summary>
        /// Used only together with PreventResize: grpMain then takes the editor's width instead of
        /// the client width.
        /// </summary>
        public bool EditorWidthLong = false;
        /// <summary>
        /// Set once DataListForm_Resize has run its fill-the-client branch, that is, whenever
        /// PreventResize was false.
        /// </summary>
        public bool rResizeRuned = false;
        public bool ShowErrorToolTip = false;
        /// <summary>
        /// When true, LoadData passes lblInputLen to CheckAutoLoad as the label for input-length
        /// status. When false, null is passed instead.
        /// </summary>
        public bool ShowInputLenStatus = false;
        public bool WriteInSamePage = true;
        /// <summary>
        /// A non-empty value is written into the saved data under the SiteKey field before
        /// BeforeSaveData runs, so the editor sees it there.
        /// </summary>
        public string SiteKey = "";
        public string ProgramAppID = "";
        public string MenuID = "";
        public Image ItemTitleBackAllowDBNull = null;
        public Image ItemTitleBack = null;
        public Image ItemTitleBackNoneInput = null;
        public bool WritePageTitleEffect = false;
        /// <summary>
        /// Enables the unsaved-data check in FormClosing and in ChangeMode when that call passes
        /// CheckLost. A successful dialog save clears it just before closing so that the check does
        /// not run.
        /// </summary>
        public bool CheckLostData = false;
        public Image iconedit = null;
        public Image iconsave = null;
        public Image icondelete = null;
        public Image iconprint = null;
        public Image iconclose = null;
        /// <summary>
        /// Starting text of the WHERE that btnSave_Click assigns for inserts. The non-editable
        /// default fields are appended to it with "and".
        /// </summary>
        public string DefListWhere = "";
        /// <summary>
        /// Switches on the HTML debug text built in LoadData and the non-modal exception view on a
        /// failed save, instead of a plain message box.
        /// </summary>
        public bool isSuperUser = false;
        /// <summary>
        /// Makes btnSave_Click show the input values and generated SQL in a confirmation window,
        /// and the save continues only if that window returns 1.
        /// </summary>
        public bool WriteDevMode = false;

        /// <summary>
        /// 단일 폼 모드(0:뷰어, 1:단일, 2:조건문, 3:레코드)
        /// </summary>
        private int singleFormMode = 0;
        /// <summary>
        /// 부분작업용 조건문
        /// </summary>
        public string WhereAfter = "";
        /// <summary>
        /// Passed on every query and to GetDBH for the table prefix. The direct path also assigns
        /// it on ixlaVel before each call.
        /// </summary>
        public DataBaseType DBType = DataBaseType.MsSql;
        public string TableName = "";
        public string ViewTableName = "";
        public string TableDisplayName = "";
        public string WorkDesc = "";
        public string AdminItemName = "";
        public string ManagerID = "";
        public string ManagerName = "";
        /// <summary>
        /// Passed only on the socket path of each query method; direct calls do not receive it.
        /// </summary>
        public int SQLTimeOut = 10;
        public bool CanAddNew = true;
        public bool CanEdit = true;
        public bool CanDelete = true;
        public bool CanView = true;
        public bool CanPrint = true;
        public bool CanSaveImage = true;
        public bool CanExport = true;
        /// <summary>
        /// Replaced by the viewer's list in the viewer-based constructor, so both objects share one
        /// list. The same sharing applies to DefFields, DefPromFields and Transers.
        /// </summary>
        private List<FieldData> Fields = new List<FieldData>();
        /// <summary>
        /// Entries with CanEdit false are forced into the saved values. For inserts they are also
        /// ANDed into the WHERE as field = 'value' conditions.
        /// </summary>
        public List<DefDataField> DefFields = new List<DefDataField>();
        public List<DefProgramField> DefPromFields = new List<DefProgramField>();
        private List<Transer> Transers = new List<Transer>();
        /// <summary>
        /// 다른 컨트롤 내부에 포함되어 표시되는지의 여부
        /// </summary>
        public bool isIncludeMode = false;
        /// <summary>
        /// Passed through to AfterEditEventArgs after a successful modify, together with
        /// DataControl, so viewer handlers receive them.
        /// </summary>
        public DataGridViewRow EditGridItem = null;
        public Control DataControl = null;
        public bool ShowEdit = true;
        /// <summary>
        /// Load disables PanBottom and the editor when set, which leaves the record viewable but
        /// not editable from this form.
        /// </summary>
        public bool AllDisable = false;
        /// <summary>
        /// 디버깅 정보
        /// </summary>
        private StringWriter DebugData = new StringWriter();
        /// <summary>
        /// 마지막 조회 결과
        /// </summary>
        private FillResult rtFill = new FillResult();
        /// <summary>
        /// 복사할 레코드
        /// </summary>
        public DataRow CopyRow = null;
        /// <summary>
        /// Forwarded unchanged to CheckAutoLoad in LoadData.
        /// </summary>
        public List<DefaultDataField> DefDataFields = new List<DefaultDataField>();

        //-- 작업일지
        public DataTable DSubDataTable = null;
        /// <summary>
        /// Work-log state filled by LoadData. DSubDataTable holds the rows from
        /// ListViewer.DataManageTable, and DSubDataView filters them per code group.
        /// </summary>
        public DataTable DSubAttachTable = null;
        public DataView DSubDataView = null;
        /// <summary>
        /// Maps each generated column name, code plus "_ST" plus set number, to the index of the
        /// DSubDataTable row whose Data filled it.
        /// </summary>
        public NameValueCollection DSubDataIndex = new NameValueCollection();
        /// <summary>
        /// Columns selected from the work-log table in every branch of the union query. LoadData
        /// later reads DataSet, RegDate, RealDate, Code and Data from the result by these names.
        /// </summary>
        public string dsqlField = "RecordNo, pCode, Code, Data, DataSet, RegDate, RealDate";
        /// <summary>
        /// Row selected in the caller. When a DSubLinkField is configured and there is no
        /// DataManageSel, its value in this row becomes the work-log pcode.
        /// </summary>
        private DataRow pSelRow = null;
        /// <summary>
        /// Reference day for the work-log queries, set to the current time when the form is
        /// created. A DataManageSel replaces it with its first selected day.
        /// </summary>
        public DateTime DSubDateTime = DateTime.Now;
        /// <summary>
        /// Holds a ready SQL condition such as (pcode='x'), with single quotes doubled.
        /// CurrentDSubPCode keeps the raw code.
        /// </summary>
        public string DSubPCode = "";
        public string CurrentDSubPCode = "";
        public DataManageSelectionInfo DataManageSel = null;

        /// <summary>
        /// ManualPosition and ManualRect are set together by SetManualPostion and read in Load and
        /// Shown.
        /// </summary>
        private bool ManualPosition = false;
        private Rectangle ManualRect = new Rectangle();
        public bool isPrintMode = false;
        /// <summary>
        /// Guards the one RefreshMainSize call LoadData makes after the first BeforeCheckAutoLoad,
        /// so later reloads do not resize the form again.
        /// </summary>
        private bool _anyBeforeSized = false;

        #endregion

        /// <summary>
        /// 생성자 1
        /// </summary>
        /// <param name="m_opener">뷰어</param>
        /// <param name="m_Editor">에디터</param>
        /// <param name="m_MainTitle">폼의 제목의 타이틀</param>
        /// <param name="m_Mode">작담 모드</param>
        /// <param name="m_RecordNo">레코드번호</param>
        /// <param name="_ShowErrorUsingProvider">데이타 컨트롤의 오류</param>
        /// <param name="_UseRealTimeValidate">실시간 오류검증</param>
        /// <param name="_ShowErrorToolTip">오류를 툴팁으로 표시</param>
        /// <param name="_ShowInputLenStatus">입력길이 정보를 표시할지의 여부</param>
        /// <param name="m_ItemTitleBackAllowDBNull">Null값이 허용됨으로 설정된 제회의 배경</param>
        /// <param name="m_ItemTitleBack">항목의 배경</param>
        /// <param name="m_ItemTitleBackNoneInput">입력불가능항목의 배경</param>
        /// <param name="m_WritePageTitleEffect">페이지 타이틀을 효과를 줄지의 여부</param>
        /// <param name="_CheckLostData">폼이 닫힐때 저장하지 않은 데이타를 체크할지의 여부</param>
        /// <param name="_iconedit">편집 이미지</param>
        /// <param name="_iconsave">작성 이미지</param>
        /// <param name="_icondelete">삭제 이미지</param>
        /// <param name="_iconprint">출력 이미지</param>
        /// <param name="_iconclose">닫기 이미지</param>
        /// <param name="m_WriteInSamePage">입력 페이지도 같은 폼에서</param>
        /// <param name="_AutoUpdateFields">DB 키에 추가될 필드 리스트</param>
        /// <param name="_isSuperUser">최조관리자의 여부</param>
        /// <param name="_WriteDevMode">개발자 모드인지의 여부</param>
        /// <param name="_DefListWhere">DefListWhere</param>
        public DataListForm(
            DataListViewer m_opener,
            DataListEditor m_Editor, 
            string m_MainTitle, 
            DBWriteMode m_Mode, 
            int m_RecordNo,
            bool _ShowErrorUsingProvider,
            bool _UseRealTimeValidate,
            bool _ShowErrorToolTip,
            bool _ShowInputLenStatus,
            Image m_ItemTitleBackAllowDBNull,
            Image m_ItemTitleBack,
            Image m_ItemTitleBackNoneInput,
            bool m_WritePageTitleEffect,
            bool _CheckLostData,
            Image _iconedit,
            Image _iconsave,
            Image _icondelete,
            Image _iconprint,
            Image _iconclose,
            bool m_WriteInSamePage,
            NameValueCollection _AutoUpdateFields,
            string _DefListWhere,
            bool _isSuperUser,
            bool _WriteDevMode,
            string _SiteKey,
            string _ProgramAppID,
            string _MenuID,
            DataManageSelectionInfo _DataManageSel,
            List<DefaultDataField> _DefDataFields,
            DataRow m_pSelRow)
        {
            // Builds the designer controls first; everything after this line positions or
            // reconfigures those controls.
            InitializeComponent();

            iasm.Project.NormalizeForm(this.PanHeader, this.picIcon, 
                this.lblTitle, this.lblDesc, null, 
                this.PanBottom, "", "", 
                HorizontalAlignment.Left, 3,
                false, true, true);

            // m_opener is dereferenced a few lines below without a null check, so this constructor
            // needs a viewer even though later code tests ListViewer for null.
            ListViewer = m_opener;
            MainTitle = m_MainTitle;
            Mode = m_Mode;
            RecordNo = m_RecordNo;
            LoadedRow = null;
            LoadedTable = null;
            this.singleFormMode = 0;

            this.DataManageSel = _DataManageSel;

            this.pSelRow = m_pSelRow;

            // Copies the viewer's table, socket and permission settings. The list fields below are
            // assigned by reference, so this form and the viewer share one Fields, DefFields,
            // DefPromFields and Transers.
            this.TableName = ListViewer.TableName;
            this.ViewTableName = ListViewer.ViewTableName;
            this.TableDisplayName = ListViewer.TableDisplayName;
            this.WorkDesc = ListViewer.WorkDesc;
            this.AdminItemName = ListViewer.AdminItemName;
            this.ManagerID = ListViewer.ManagerID;
            this.ManagerName = ListViewer.ManagerName;
            this.sock_hand = ListViewer.sock_hand;
            this.DBType = ListViewer.DBType;
            this.CanAddNew = ListViewer.CanAddNew;
            this.CanEdit = ListViewer.CanEdit;
            this.CanDelete = ListViewer.CanDelete;
            this.CanView = ListViewer.CanView;
            this.CanPrint = ListViewer.CanPrint;
            this.CanSaveImage = ListViewer.CanSaveImage;
            this.CanExport = ListViewer.CanExport;
            this.Fields = ListViewer.Fields;
            this.DefFields = ListViewer.DefFields;
            this.DefPromFields = ListViewer.DefPromFields;
            this.Transers = ListViewer.Transers;
            this.DataBaseName = ListViewer.DataBaseName;
            // Takes the caller's collection as is. btnSave_Click reads its Count, so a null here
            // fails on save.
            this.AutoUpdateFields = _AutoUpdateFields;

            this.DefListWhere = _DefListWhere;
            this.isSuperUser = _isSuperUser;
            this.WriteDevMode = _WriteDevMode;
            this.DefDataFields = _DefDataFields;

            // The editor receives the table name, the socket and a back-reference to this form
            // before it is placed. DataAreaRect records the editor's client size at this point,
            // and later sizing is based on it.
            Editor = m_Editor;
            Editor.TableName = this.TableName;
            m_Editor.sock_hand = ListViewer.sock_hand;
            m_Editor.myForm = this;
            DataAreaRect = Editor.ClientRectangle;
            // The group is 13 pixels taller than the editor, which sits at Top 9 inside it. An
            // editor 400 high gives a group of 413.
            grpMain.Height = DataAreaRect.Height+13;
            m_Editor.BorderStyle = BorderStyle.None;
            m_Editor.Left = 0;
            m_Editor.Top = 9;
            m_Editor.Name = "m_Editor";
            grpMain.Controls.Add(m_Editor);
            Editor.MainTitle = MainTitle;
            Editor.ListViewer = ListViewer;
            Editor.DataAreaRect = DataAreaRect;
            Editor.TRecordNo = RecordNo;
            Editor.Mode = Mode;

            if (ListViewer != null)
            {
                if (ListViewer.PanWrite != null)
                {
                    //-- 한 폼에 작성 모드
                    this.PanHeader.Visible = false;
                    // With a write panel on the viewer, the form drops its header and close button
                    // and moves the mode and input-length labels to Top 10, with the group right
                    // under them at 18.
                    this.lblInputLen.Top = this.lblModeTitle.Top = 10;
                    this.grpMain.Top = this.lblModeTitle.Top + 8;
                    btnClose.Visible = false;
                }
                
                // In View mode the edit button is only enabled when the viewer allows editing.
                if (Mode == DBWriteMode.View)
                {
                    btnEdit.Enabled = ListViewer.CanEdit;
                }
            }

            if (Editor != null)
            {
                // An editor that allows resizing turns the fixed dialog into a sizable window with
                // control box and maximize/minimize buttons. That border style also adds 10 pixels
                // to the height computed below.
                if (Editor.CanResizeForm)
                {
                    this.ControlBox = true;
                    this.FormBorderStyle = FormBorderStyle.Sizable;
                    this.MaximizeBox = true;
                    this.MinimizeBox = true;
                }
            }

            // Whether the editor may print comes from the viewer's CanEditorPrint.
            if (Editor != null && ListViewer != null)
                Editor.CanPrint = ListViewer.CanEditorPrint;


            // These options are copied only after the layout above, and ResizeMainForm below keeps
            // its initial value since no argument sets it.
            ShowErrorUsingProvider = _ShowErrorUsingProvider;
            UseRealTimeValidate = _UseRealTimeValidate;
            ShowErrorToolTip = _ShowErrorToolTip;
            ShowInputLenStatus = _ShowInputLenStatus;
            ItemTitleBackAllowDBNull = m_ItemTitleBackAllowDBNull;
            ItemTitleBack = m_ItemTitleBack;
            ItemTitleBackNoneInput = m_ItemTitleBackNoneInput;
            WritePageTitleEffect = m_WritePageTitleEffect;
            CheckLostData = _CheckLostData;
            this.iconedit = _iconedit;
            this.iconsave = _iconsave;
            this.icondelete = _icondelete;
            this.iconprint = _iconprint;
            this.iconclose = _iconclose;
            WriteInSamePage = m_WriteInSamePage;

            // Width is editor width plus 16. Height is grpMain.Top + grpMain.Height +
            // PanBottom.Height + 18, plus 10 for a sizable border. With group Top 80 and Height
            // 413 and a bottom panel of 40, a fixed form gets 551 and a sizable one 561.
            if (!ResizeMainForm)
            {
                if (this.FormBorderStyle == FormBorderStyle.Sizable)
                {
                    this.Width = DataAreaRect.Width + 16;
                    this.Height = grpMain.Top + grpMain.Height + PanBottom.Height + 18 + 10;
                }
                else
                {
                    this.Width = DataAreaRect.Width + 16;
                    this.Height = grpMain.Top + grpMain.Height + PanBottom.Height + 18;
                }
            } //-- end if (!ResizeMainForm)

            // The title label shows the main title. SiteKey, ProgramAppID and MenuID are kept for
            // the save and for CheckAutoLoad.
            lblTitle.Text = m_MainTitle;
            SiteKey = _SiteKey;
            ProgramAppID = _ProgramAppID;
            MenuID = _MenuID;

            //-- 프린트 이벤트 핸들러
            ListViewer.printDocument.BeginPrint += 
                new PrintEventHandler(printDocument_BeginPrint);
            // All three print events of the viewer's shared printDocument are handled by this
            // form. Each handler returns early while the document's Tag converts to 0. FormClosing
            // removes the handlers again, but only when the editor is not null.
            ListViewer.printDocument.PrintPage +=
                new PrintPageEventHandler(printDocument_PrintPage);
            ListViewer.printDocument.EndPrint +=
                new PrintEventHandler(printDocument_EndPrint);

            // Runs the layout pass once so the buttons and labels are placed before the form is
            // shown.
            DataListForm_Resize(null, null);
        }

        /// <summary>
        /// 프린트로 사용할 모드로 변경한다.
        /// </summary>
        public void DoPrintMode()
        {
            // Print mode is also stored on the editor, and LoadData reads the flag to keep edit
            // and save hidden on later reloads.
            this.isPrintMode = true;
            if (Editor != null) Editor.isPrintMode = true;
            btnEdit.Visible = false;
            if (this.isPrintMode)
                btnSave.Visible = false;
            else
                btnSave.Visible = true;

            // Re-lays out the button row, since edit and save no longer take space in it.
            DataListForm_Resize(null, null);
        }

        /// <summary>
        /// 폼 크기를 다시 조절 한다
        /// </summary>
        public void RefreshMainSize()
        {
            // The new group height comes from DataAreaRect as it was before this call; the
            // editor's current client rectangle is stored afterwards and only affects later calls.
            int _Height = this.DataAreaRect.Height + 13;
            DataAreaRect = Editor.ClientRectangle;
            grpMain.Height = _Height;

            Editor.Left = 0;
            Editor.Top = 9;

            // Repeats the write-panel layout from the viewer-based constructor, so a refresh keeps
            // the embedded arrangement.
            if (ListViewer != null && ListViewer.PanWrite != null)
            {
                //-- 한 폼에 작성 모드
                this.PanHeader.Visible = false;
                this.lblInputLen.Top = this.lblModeTitle.Top = 10;
                this.grpMain.Top = this.lblModeTitle.Top + 8;
                btnClose.Visible = false;
            }

            if (!ResizeMainForm)
            {
                if (this.FormBorderStyle == FormBorderStyle.Sizable)
                {
                    this.Width = DataAreaRect.Width + 16;
                    // Both border styles use the same formula here: group top plus the saved
                    // height plus the bottom panel plus 27 pixels.
                    this.Height = grpMain.Top + _Height + PanBottom.Height + 18 + 9;
                }
                else
                {
                    this.Width = DataAreaRect.Width + 16;
                    this.Height = grpMain.Top + _Height + PanBottom.Height + 18 + 9;
                }
            }

            // The resize handler then stretches grpMain to the new client area.
            DataListForm_Resize(null, null);
        }

        #region 단일 폼용으로 생성 함수

        /// <summary>
        /// 생성자 (단일폼용)
        /// </summary>
        /// <param name="m_Editor">에디터</param>
        /// <param name="m_DBType">DB종류</param>
        /// <param name="m_Mode">작업 Mode</param>
        /// <param name="m_sock_hand">소켓 핸들</param>
        /// <param name="m_MainTitle">메인 타이틀</param>
        /// <param name="m_DataBaseName">DB이름</param>
        /// <param name="m_TableName">테이블 명</param>
        /// <param name="m_ViewTableName">뷰 테이블 명</param>
        /// <param name="m_TableDisplayName">테이블 표시 이름</param>
        /// <param name="m_WorkDesc">작업 설명</param>
        /// <param name="m_AdminItemName">아미템 이름</param>
        /// <param name="m_ManagerID">작성자 ID</param>
        /// <param name="m_ManagerName">작성자 명</param>
        /// <param name="InsideControl">내부에 표시할 컨트롤</param>
        public DataListForm(
            DataListEditor m_Editor, 
            DataBaseType m_DBType,
            DBWriteMode m_Mode, 
            CommHandler m_sock_hand, 
            string m_MainTitle,
            string m_DataBaseName,
            string m_TableName,
            string m_ViewTableName,
            string m_TableDisplayName,
            string m_WorkDesc,
            string m_AdminItemName,
            string m_ManagerID,
            string m_ManagerName,
            Control InsideControl)
        {
            // Single-form construction without a viewer: settings come only from the arguments.
            // singleFormMode starts at 1 with RecordNo 0, so SetData must choose the record before
            // the form loads when a specific row is wanted.
            InitializeComponent();

            MainTitle = m_MainTitle;
            Mode = m_Mode;
            RecordNo = 0;
            LoadedRow = null;
            LoadedTable = null;
            this.singleFormMode = 1;

            this.TableName = m_TableName;
            this.ViewTableName = m_ViewTableName;
            this.TableDisplayName = m_TableDisplayName;
            this.WorkDesc = m_WorkDesc;
            this.AdminItemName = m_AdminItemName;
            this.ManagerID = m_ManagerID;
            this.ManagerName = m_ManagerName;
            this.sock_hand = m_sock_hand;
            this.DBType = m_DBType;
            this.DataBaseName = m_DataBaseName;


            // With a host control, the form becomes a borderless, non-top-level child docked to
            // fill the host. Without one it stays a normal window.
            if (InsideControl == null)
            {
                this.isIncludeMode = false;
            }
            else
            {
                this.isIncludeMode = true;
                this.Left = 0;
                this.Top = 0;

                this.TopLevel = false;
                this.FormBorderStyle = FormBorderStyle.None;
                this.Dock = DockStyle.Fill;

                InsideControl.Controls.Add(this);
            } //-- end if InsideControl;

            Editor = m_Editor;
            Editor.TableName = this.TableName;
            m_Editor.sock_hand = this.sock_hand;
            m_Editor.myForm = this;

            // Same resizable-editor switch as in the viewer-based constructor, applied after the
            // editor is linked.
            if (Editor != null)
            {
                if (Editor.CanResizeForm)
                {
                    this.ControlBox = true;
                    this.FormBorderStyle = FormBorderStyle.Sizable;
                    this.MaximizeBox = true;
                    this.MinimizeBox = true;
                }
            }

            DataAreaRect = Editor.ClientRectangle;
            // Width here is editor width plus 7, narrower than the +16 of the viewer-based
            // constructor.
            if (!ResizeMainForm) this.Width = DataAreaRect.Width + 6+1;
            grpMain.Height = DataAreaRect.Height + 13;
            m_Editor.BorderStyle = BorderStyle.None;


            m_Editor.Left = 0;
            m_Editor.Top = 9;
            m_Editor.Name = "m_Editor";
            grpMain.Controls.Add(m_Editor);
            Editor.MainTitle = MainTitle;
            // ListViewer is still null in this constructor, so the editor receives a null viewer,
            // and LoadData's viewer-dependent branches do not run.
            Editor.ListViewer = ListViewer;
            Editor.DataAreaRect = DataAreaRect;
            Editor.TRecordNo = RecordNo;
            Editor.Mode = Mode;

            // Height uses the same sum as the fixed-border case of the viewer-based constructor.
            if (!ResizeMainForm) this.Height = grpMain.Top + grpMain.Height + PanBottom.Height + 18;
            lblTitle.Text = m_MainTitle;

            // An embedded form has no close button; btnClose_Click also ignores clicks in include
            // mode.
            if (this.isIncludeMode) this.btnClose.Visible = false;

            DataListForm_Resize(null, null);
        }

        /// <summary>
        /// 생성자 2
        /// </summary>
        /// <param name="m_Editor">에디터</param>
        /// <param name="m_DBType">DB종류</param>
        /// <param name="m_Mode">작업 Mode</param>
        /// <param name="m_sock_hand">소켓 핸들</param>
        /// <param name="m_MainTitle">메인 타이틀</param>
        /// <param name="m_DataBaseName">DB이름</param>
        /// <param name="m_TableName">테이블 명</param>
        /// <param name="m_ViewTableName">뷰 테이블 명</param>
        /// <param name="m_TableDisplayName">테이블 표시 이름</param>
        /// <param name="m_WorkDesc">작업 설명</param>
        /// <param name="m_AdminItemName">아미템 이름</param>
        /// <param name="m_ManagerID">작성자 ID</param>
        /// <param name="m_ManagerName">작성자 명</param>
        /// <param name="InsideControl">내부에 표시할 컨트롤</param>
        /// <param name="_ShowErrorUsingProvider">데이타 컨트롤의 오류</param>
        /// <param name="_UseRealTimeValidate">실시간 오류검증</param>
        /// <param name="_ShowErrorToolTip">오류를 툴팁으로 표시</param>
        /// <param name="_ShowInputLenStatus">입력길이 정보를 표시할지의 여부</param>
        /// <param name="m_ItemTitleBackAllowDBNull">Null값이 허용됨으로 설정된 제회의 배경</param>
        /// <param name="m_ItemTitleBack">항목의 배경</param>
        /// <param name="m_ItemTitleBackNoneInput">입력불가능항목의 배경</param>
        /// <param name="m_WritePageTitleEffect">페이지 타이틀을 효과를 줄지의 여부</param>
        /// <param name="_CheckLostData">폼이 닫힐때 저장하지 않은 데이타를 체크할지의 여부</param>
        /// <param name="_iconedit">편집 이미지</param>
        /// <param name="_iconsave">작성 이미지</param>
        /// <param name="_icondelete">삭제 이미지</param>
        /// <param name="_iconprint">출력 이미지</param>
        /// <param name="_iconclose">닫기 이미지</param>
        /// <param name="m_WriteInSamePage">입력 페이지도 같은 폼에서</param>
        public DataListForm(
            DataListEditor m_Editor,
            DataBaseType m_DBType,
            DBWriteMode m_Mode,
            CommHandler m_sock_hand,
            string m_MainTitle,
            string m_DataBaseName,
            string m_TableName,
            string m_ViewTableName,
            string m_TableDisplayName,
            string m_WorkDesc,
            string m_AdminItemName,
            string m_ManagerID,
            string m_ManagerName,
            Control InsideControl,
            bool _ShowErrorUsingProvider,
            bool _UseRealTimeValidate,
            bool _ShowErrorToolTip,
            bool _ShowInputLenStatus,
            Image m_ItemTitleBackAllowDBNull,
            Image m_ItemTitleBack,
            Image m_ItemTitleBackNoneInput,
            bool m_WritePageTitleEffect,
            bool _CheckLostData,
            Image _iconedit,
            Image _iconsave,
            Image _icondelete,
            Image _iconprint,
            Image _iconclose,
            bool m_WriteInSamePage)
        {
            // Same setup as the previous single-form constructor, with the display, error and icon
            // options also taken from the arguments.
            InitializeComponent();

            MainTitle = m_MainTitle;
            Mode = m_Mode;
            RecordNo = 0;
            LoadedRow = null;
            LoadedTable = null;
            this.singleFormMode = 1;

            this.TableName = m_TableName;
            this.ViewTableName = m_ViewTableName;
            this.TableDisplayName = m_TableDisplayName;
            this.WorkDesc = m_WorkDesc;
            this.AdminItemName = m_AdminItemName;
            this.ManagerID = m_ManagerID;
            this.ManagerName = m_ManagerName;
            this.sock_hand = m_sock_hand;
            this.DBType = m_DBType;
            this.DataBaseName = m_DataBaseName;


            if (InsideControl == null)
            {
                this.isIncludeMode = false;
            }
            else
            {
                this.isIncludeMode = true;
                this.Left = 0;
                this.Top = 0;

                this.TopLevel = false;
                this.FormBorderStyle = FormBorderStyle.None;
                this.Dock = DockStyle.Fill;

                InsideControl.Controls.Add(this);
            } //-- end if InsideControl;

            Editor = m_Editor;
            Editor.TableName = this.TableName;
            m_Editor.sock_hand = this.sock_hand;

            DataAreaRect = Editor.ClientRectangle;
            if (!ResizeMainForm) this.Width = DataAreaRect.Width + 6+1;
            grpMain.Height = DataAreaRect.Height + 13;
            m_Editor.BorderStyle = BorderStyle.None;


            m_Editor.Left = 0;
            m_Editor.Top = 9;
            m_Editor.Name = "m_Editor";
            grpMain.Controls.Add(m_Editor);
            Editor.MainTitle = MainTitle;
            Editor.ListViewer = ListViewer;
            Editor.DataAreaRect = DataAreaRect;
            Editor.TRecordNo = RecordNo;
            Editor.Mode = Mode;

            if (!ResizeMainForm) this.Height = grpMain.Top + grpMain.Height + PanBottom.Height + 18;
            lblTitle.Text = m_MainTitle;

            if (this.isIncludeMode) this.btnClose.Visible = false;

            this.ShowErrorUsingProvider = _ShowErrorUsingProvider;
            this.UseRealTimeValidate = _UseRealTimeValidate;
            this.ShowErrorToolTip = _ShowErrorToolTip;
            this.ShowInputLenStatus = _ShowInputLenStatus;
            this.ItemTitleBackAllowDBNull = m_ItemTitleBackAllowDBNull;
            this.ItemTitleBack = m_ItemTitleBack;
            this.ItemTitleBackNoneInput = m_ItemTitleBackNoneInput;
            this.WritePageTitleEffect = m_WritePageTitleEffect;
            this.CheckLostData = _CheckLostData;
            this.iconedit = _iconedit;
            this.iconsave = _iconsave;
            this.icondelete = _icondelete;
            this.iconprint = _iconprint;
            this.iconclose = _iconclose;
            this.WriteInSamePage = m_WriteInSamePage;


            //-- 작성모드에서는 입력길이 표시 항상 표시
            this.lblInputLen.AutoSize = true;


            DataListForm_Resize(null, null);
        }

        #endregion

        /// <summary>
        /// 폼 로드 시점에 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataListForm_Load(object sender, EventArgs e)
        {
            // Order matters: LoadSequence, and with it LoadData, runs before the editor's
            // AfterLoadSequence and before RefreshMainSize, so both see the loaded row and final
            // controls.
            if (AllDisable) PanBottom.Enabled = false;


            LoadSequence();
            if (Editor != null)
            {
                if (AllDisable) Editor.Enabled = false;
                Editor.AfterLoadSequence();
                RefreshMainSize();

                // With manual positioning the form is parked at -1000000 on both axes until
                // DataListForm_Shown moves it into ManualRect.
                if (ManualPosition)
                {
                    this.StartPosition = FormStartPosition.Manual;
                    this.Left = -1000000;
                    this.Top = -1000000;
                }
                else
                {
                    //-- 화면 가운데에 표시
                    Control baseControl = this;
                    // Centers on the working area of the screen that holds the editor's
                    // ForcedParent, or this form when there is none. A working area left 0 and
                    // width 1920 with a form 616 wide gives Left 652.
                    if (Editor.ForcedParent != null) baseControl = Editor.ForcedParent;
                    Screen screen = Screen.FromControl(baseControl);
                    this.Left = screen.WorkingArea.Left + (screen.WorkingArea.Width - this.Width) / 2;
                    this.Top = screen.WorkingArea.Top + (screen.WorkingArea.Height - this.Height) / 2;
                }
            } //-- end if Editor;

            // Re-aligns the input-length label after the size changes made above.
            RefreshInputTypeArea();
        }

        /// <summary>
        /// 폼에서 시용될 모드를 설정 한다
        /// </summary>
        /// <param name="NewMode">새로운 모드</param>
        /// <param name="m_RecordNo">레코드 번호</param>
        /// <param name="CheckLost">작업 전 저장안한것이 있는지 검사..</param>
        /// <returns>모드를 변경 할 수 있는지의 여부</returns>
        public bool ChangeMode(DBWriteMode NewMode, int m_RecordNo, bool CheckLost = false)
        {
            // Returns false and changes nothing only when CheckLostData and CheckLost are both
            // true and LostDataCheck reports unsaved data. Otherwise Mode and RecordNo are pushed
            // to form and editor, LoadSequence reloads the record, and the result is true.
            bool ReturnValue = false;
            if(CheckLostData & CheckLost)
            if (talroRo.DBControl.LostDataCheck(Editor, Mode)) return ReturnValue;

            Mode = NewMode;
            RecordNo = m_RecordNo;
            Editor.TRecordNo = RecordNo;
            Editor.Mode = Mode;
            LoadSequence();
            ReturnValue = true;
            return ReturnValue;
        }

        /// <summary>
        /// 폼에서 에디터 영역을 제외한 나머지 높이를 구한다.
        /// </summary>
        public int GetRestHeight()
        {
            // Everything except the editor: the group's top offset plus the bottom panel plus 30.
            // With Top 80 and a 40-pixel panel, 150 is returned.
            int Height = this.grpMain.Top + this.PanBottom.Height + 30;
            return Height;
        }

        /// <summary>
        /// 화면 크기를 다시 조절할때 사용
        /// </summary>
        public void DoResize()
        {
            DataListForm_Resize(null, null);
        }

        /// <summary>
        /// 폼 크기 변경
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataListForm_Resize(object sender, EventArgs e)
        {
            // Client area, not form size, is the base for the group and close button; the labels
            // use the outer Width.
            Rectangle ClientArea = this.ClientRectangle;

            // lblMoreTitle is kept 15 pixels from the form's right edge.
            this.lblMoreTitle.Left = this.Width - lblMoreTitle.Width - 15;

            // Shows the outer size, for example "616x551 pixel". When a row is loaded, a second
            // line with its RecordNo follows, and a missing RecordNo column is swallowed by the
            // catch.
            this.lblSize.Text = this.Width.ToString() + "x" + this.Height.ToString() + " pixel";

            try
            {
                if (this.LoadedRow != null)
                {
                    this.lblSize.Text += "\r\nRecordNo : "+
                        this.LoadedRow["RecordNo"].ToInteger().ToString();
                }
            }
            catch
            {
            } //-- end if

            // Visible buttons are packed left to right from x = 10 with 1 pixel between them, in
            // the order edit, delete, save, print, and hidden ones leave no gap. With edit and
            // delete hidden and save 90 wide, save sits at 10 and print at 101.
            int Margin = 1;
            int curleft = 1;
            curleft = 10;
            if (btnEdit.VisibleREAL())
            {
                btnEdit.Left = curleft;
                curleft = curleft + btnEdit.Width + Margin;
            }//-- end if

            if (btnDelete.VisibleREAL() )
            {
                btnDelete.Left = curleft;
                curleft = curleft + btnDelete.Width + Margin;
            } //-- end if

            if (btnSave.VisibleREAL() )
            {
                btnSave.Left = curleft;
                curleft = curleft + btnSave.Width + Margin;
            }//-- end if

            if (btnPrint.VisibleREAL() )
            {
                btnPrint.Left = curleft;
                curleft = curleft + btnPrint.Width + Margin;
            }//-- end if

            if (btnClose.VisibleREAL())
            {
                // The close button is pinned 5 pixels from the client area's right edge, whatever
                // the left-side buttons occupy.
                btnClose.Left = ClientArea.Width - btnClose.Width - 5;
            } //-- end if

            // With PreventResize the group keeps its editor-based height, DataAreaRect.Height plus
            // 2, and only its width follows either the editor or the client area, minus the
            // group's left offset on both sides.
            if (PreventResize)
            {
                if (this.EditorWidthLong)
                {
                    grpMain.Width = DataAreaRect.Width - (grpMain.Left * 2);
                }
                else
                {
                    grpMain.Width = ClientArea.Width - (grpMain.Left * 2);
                }
                grpMain.Height = DataAreaRect.Height + 2;
            }
            else
            {
                // The group fills the space between its top and PanBottom, plus 2. A client height
                // of 520 with Top 80 and a 40-pixel panel gives 402.
                grpMain.Width = ClientArea.Width - (grpMain.Left * 2);
                grpMain.Height = ClientArea.Height - grpMain.Top - this.PanBottom.Height + 2;
                this.rResizeRuned = true;
            } //-- end if PreventResize

            RefreshInputTypeArea();

            // Placed after the text is set at the top of this method, so the right alignment uses
            // the label's width for the new text.
            this.lblSize.Left = this.Width - lblSize.Width - 20;

        }

        /// <summary>
        /// 입력길이 표시 컨트롤의 위치 갱신
        /// </summary>
        public void RefreshInputTypeArea()
        {
            // Keeps lblInputLen's right edge 25 pixels from the form's right edge; it is called
            // again when the label's text changes.
            if (lblInputLen != null)
                lblInputLen.Left = this.Width - lblInputLen.Width - 25;
        }


        /// <summary>
        /// 편집 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Only the viewer's CanEdit is checked here. Without a viewer, the click always
            // switches to Modify and reloads the record.
            if (ListViewer != null) { if (!ListViewer.CanEdit) return; }

            Mode = DBWriteMode.Modify;
            LoadData();
        }

        /// <summary>
        /// 저장 버튼 눌렸을때 프로세스 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnSave_Click(object sender, EventArgs e)
        {
            // Only the three writing modes save; View, and any other mode, returns at once.
            if (
                Mode != DBWriteMode.Modify &
                Mode != DBWriteMode.AddNew &
                Mode != DBWriteMode.Copy) return;

            // No loaded table means LoadData failed, so nothing is saved and the button stays
            // enabled.
            if (LoadedTable == null) return;
            // The button stays disabled during the save and is re-enabled at SaveProcess_End. On
            // the write-panel success path the method returns earlier, and ChangeMode's reload
            // sets the button state for the new mode.
            btnSave.Enabled = false;

            this.isFormValidating = true;

            //-- 초기화
            bool isErrored = true;
            CheckAutoValidateResult resultValidate = new CheckAutoValidateResult();

            //-- 오류 시스템
            ErrorProvider _ErrorProv = null;
            // A null provider or tooltip makes the validator skip that way of showing errors.
            if (this.ShowErrorUsingProvider) _ErrorProv = Editor.errorProv;

            ToolTip _ErrorToolTip = null;
            if (this.ShowErrorToolTip) _ErrorToolTip = this.toolTip1;


            //-- 오류 검증
            resultValidate = talroRo.DBControl.CheckAutoValidate(
                DBType, LoadedTable, LoadedRow, Editor, Mode,
                Fields, _ErrorProv, _ErrorToolTip, Editor == null ? null : Editor.Hash,
            Editor == null ? null : Editor.hashNames);
            // The validator returns the values typed into the editor and the values read before
            // editing. Its isSuccess goes into isErrored, so despite the name, isErrored true
            // means validation passed and the save goes on.
            InputDataColection = resultValidate.InputDataColection;
            EditReadColection = resultValidate.EditReadColection;
            isErrored = resultValidate.isSuccess;

            if (isErrored)
            {
                //-- 폼에서 직접 체크할 오류가 존재하는지의 판별(폼검증)
                isErrored = Editor.FormValidate();
                // The editor's own FormValidate is a second gate. Returning false jumps to the end
                // with isErrored false, like a failed validation.
                if (isErrored == false) goto SaveProcess_End;

                //-- 저장 시작
                SqlCommander cmd = null;

                //-- SQL문 시작---
                if (sock_hand == null)
                {
                    // Commands start as updates on the base table with the database prefix; the
                    // insert branch below switches the type.
                    cmd = new SqlCommander(ixlaVel.GetDBH(DBType, DataBaseName) + this.TableName, CommanderType.Update, "", "");
                }
                else
                {
                    cmd = new SqlCommander(sock_hand, SQLTimeOut, DBType, null,
                        ixlaVel.GetDBH(DBType, DataBaseName) + this.TableName,
                        CommanderType.Update, true);
                }
                //-- 각각 정해진 항목 추가
                for (int i = 0; i < DefFields.Count; i++)
                {
                    // Fixed values of non-editable default fields overwrite whatever the editor
                    // supplied, because Set replaces existing keys. DefPromFields below work the
                    // same way.
                    DefDataField dfield = DefFields[i];
                    if (!dfield.CanEdit) InputDataColection.Set(dfield.Field, dfield.Value);
                }
                for (int i = 0; i < DefPromFields.Count; i++)
                {
                    DefProgramField pfield = DefPromFields[i];
                    if (!pfield.CanEdit) InputDataColection.Set(pfield.Field, pfield.Value);
                } //-- 각각 정해진 항목 추가 끝


                // BeforeSaveData can turn on _DEBUG through the ref argument, and can cancel the
                // save by returning false. The loaded row is passed only in Modify, and SiteKey is
                // set before this call so the editor sees it.
                bool _DEBUG = false;
                DataRow _pSelRow = null;
                if (Mode == DBWriteMode.Modify) _pSelRow = this.LoadedRow;
                if (SiteKey != "") InputDataColection.Set("SiteKey", SiteKey);
                if (!Editor.BeforeSaveData(cmd, InputDataColection, ref _DEBUG, Mode, _pSelRow)) 
                    goto SaveProcess_End;

                //디버깅 정보 저장 객체
                StringWriter sw = new StringWriter();
                //디버깅 모드
                if (_DEBUG || WriteDevMode)
                {
                    // The debug listing is built whenever debugging is on through either _DEBUG or
                    // WriteDevMode. It later receives the SQL and is shown in a window.
                    sw.WriteLine("[기본정보]<br/>");
                    sw.WriteLine(this.TableName + " " + strMsgTable + "(" + this.TableDisplayName + ")<br/>");
                    sw.WriteLine(strMsgDBType + " : " + this.DBType.ToString() + "<br/>");
                    if (sock_hand == null)
                    {
                        sw.WriteLine("DB " + strMsgControl + " : Direct<br/>");
                    }
                    else
                    {
                        sw.WriteLine("DB " + strMsgControl + " : Socket<br/>");
                    }
                    sw.WriteLine("DB " + strMsgWorkMode + " : " + Mode.ToString() + "<br/>");
                    sw.WriteLine("<br/>");
                    sw.WriteLine(strMsgInputDataList + "<br/>");
                    for (int i = 0; i < InputDataColection.Count; i++)
                    {
                        string key = InputDataColection.GetKey(i);
                        
                        string value = InputDataColection.Get(i);

                        // Each input's type is looked up in the loaded table's schema by its key.
                        DataColumn field = GetDataColumn(key);

                        sw.WriteLine("[" + field.DataType.ToString() + "] "
                        + key + " = " + value + "<br/>");
                    }
                } //-- if 디버깅정보

                //-- 자동 입력
                cmd.AddUserInfo(this.ManagerID, this.ManagerName);
                // The user info goes in first, then the collected inputs, then each
                // AutoUpdateFields entry with a trimmed, lower-cased key and a trimmed value.
                cmd.Add(InputDataColection);
                if (this.AutoUpdateFields.Count > 0)
                {
                    for (int i = 0; i < AutoUpdateFields.Count; i++)
                    {
                        string key = AutoUpdateFields.GetKey(i).ToTrimLower();
                        cmd.AddUpField(key,
                            AutoUpdateFields.Get(i).ToTrim());
                    }//-- end for
                }//-- end if AutoUpdateFields
                //-- End 자동 입력

                //-- Where Section
                if (Mode == DBWriteMode.Modify)
                {   
                    //-- 수정시
                    cmd.Where = "RecordNo = " + RecordNo.ToString();

                    //-- 부분작업(프린트)
                    if (singleFormMode == 2)
                    {
                        // In Modify the WHERE is first RecordNo = n, so RecordNo 57 gives
                        // "RecordNo = 57". A form loaded by condition, singleFormMode 2, replaces
                        // it with WhereAfter.
                        cmd.Where = WhereAfter;
                    } //-- end if singleFormMode
                }
                else
                {   
                    //-- 추가일때
                    cmd.CMDType = CommanderType.Insert;
                    // Inserts still receive a WHERE, built from DefListWhere and the fixed default
                    // fields.
                    string sqlWhere = this.DefListWhere.ToTrim();

                    //-- 고정항목
                    int cntEDefItem = 0;
                    // Counts the non-editable default fields; with none, the WHERE is just
                    // DefListWhere.
                    for (int i = 0; i < this.DefFields.Count; i++)
                        if (!DefFields[i].CanEdit) cntEDefItem++;

                    if (cntEDefItem > 0)
                    {
                        if (sqlWhere != "") sqlWhere += " and ";
                        sqlWhere += "(";

                        for (int i = 0; i < DefFields.Count; i++)
                        {
                            DefDataField dfield = DefFields[i];
                            if (dfield.CanEdit) continue;

                            // Each fixed field becomes field = 'value' with single quotes doubled.
                            // With DefListWhere "Kind=1" and fixed fields Part = A and Grp = B,
                            // the result is Kind=1 and (Part = 'A' and Grp = 'B').
                            sqlWhere += dfield.Field + " = '" + ("" + dfield.Value).Replace("'", "''") + "' and ";
                        } //-- end for
                        // Drops the " and " left after the last condition before the bracket is
                        // closed.
                        sqlWhere = sqlWhere.RemoveRight(" and ");
                        sqlWhere += ")";
                    } //-- 고정항목
                    
                    cmd.Where = sqlWhere;

                } //-- WHERE 필드선언 끝 ---

                //-- 디버깅 정보를 실행전에 표시
                if (WriteDevMode)
                {
                    // In developer mode the save stops here unless the confirmation window returns
                    // 1. Cancelling jumps to the end with isErrored still true, so only the button
                    // is re-enabled.
                    sw.WriteLine("<br/>");
                    sw.WriteLine("[SQL문]<br/>");
                    sw.WriteLine(cmd.ShowSQL());
                    FrmHtmlDebug ShowDeb = new FrmHtmlDebug(
                        "Write/Modify/View 개발 모드입니다. 해당 조건으로 계속 실행하시겠습니까?",
                        sw.ToString(),
                        HtmlDebuConfirmMode.YesNo);
                    ShowDeb.ShowDialog();
    
                    if (ShowDeb.Result != 1)
                    {
                        goto SaveProcess_End;
                    } //-- end if ShowDeb;
                } //-- end if 디버깅

                //-- SQL 실행 부
                ExecuteResult res = new ExecuteResult();
                // The first ExecuteEx argument is false in data-manage mode. Otherwise it is false
                // only when _DEBUG is set.
                if (ListViewer !=null && ListViewer.isDataManageMode)
                {
                    res = cmd.ExecuteEx(false, true, false);
                }
                else
                {
                    res = cmd.ExecuteEx(!_DEBUG, true, false);
                }
                
                // The SQL text is captured once and passed to the upload, AfterSaveData and viewer
                // event steps below.
                string _executeSql = cmd.ShowSQL();


                //-- DEBUG 모드가 체크되어 있다면..실행되지 않는다.
                if (_DEBUG) 
                {
                    // With _DEBUG set the listing is shown in a modal text window and the method
                    // ends without the success or failure handling.
                    sw.WriteLine("-------- DEBUG MODE에 실행되지 않고 종료되었습니다 --------<br/>");
                    FrmTextDebug FrmDebug =
                    new FrmTextDebug("DEBUG 모드 (미실행)", sw.ToString().Replace("<br/>", ""));
                    FrmDebug.ShowDialog(this);
                    goto SaveProcess_End;
                } //-- end if _DEBUG

                //-- DB처리 성공
                if (res.isSuccess || (ListViewer!=null && ListViewer.isDataManageMode))
                {
                    //-- 파일 업로드 작업 먼저 실행
                    for (int i = 0; i < resultValidate.Uploaders.Count; i++)
                    {
                        // Data-manage mode counts as success whatever res reports. Each uploader
                        // is bound to the prefixed base table and to the new IDENTITY for AddNew
                        // and Copy, or to RecordNo for Modify.
                        Uploader ul = resultValidate.Uploaders[i];
                        ul.TargetTable = ixlaVel.GetDBH(this.DBType, this.DataBaseName) + this.TableName;
                        if (Mode == DBWriteMode.AddNew || Mode == DBWriteMode.Copy)
                        {
                            ul.TargetRecordNo = res.IDENTITY;
                        }
                        else if (Mode == DBWriteMode.Modify)
                        {
                            ul.TargetRecordNo = this.RecordNo;
                        }

                        // Files are uploaded inside this loop, before the editor's AfterSaveData
                        // call that follows it.
                        ul.UploadFiles();
                    }

                    //-- DB에서 자동화 처리
                    Editor.AfterSaveData(res, cmd, InputDataColection, _executeSql, Mode);

                    //-- Result Process
                    //-- 추가 (AddNew)
                    if (Mode == DBWriteMode.AddNew || Mode == DBWriteMode.Copy)
                    {
                        // Keeping the new IDENTITY lets a later ChangeMode or the DbWorkComplete
                        // event address the inserted row.
                        this.RecordNo = res.IDENTITY;

                        //-- AddNew Message 표시 여부인지
                        bool isShowSaveMessage = true;
                        // The viewer is marked as changed and told whether this was an AddNew or a
                        // Copy before AfterAddNew is raised.
                        if (ListViewer != null)
                        {
                            ListViewer.AnyAdded = true;
                            if (Mode == DBWriteMode.AddNew)
                            {
                                ListViewer.OnDataChanged(DBDataChanged.AddNew);
                            }
                            else
                            {
                                ListViewer.OnDataChanged(DBDataChanged.Copy);
                            }
                            // A handler may set ShowMessage false on the args to suppress the
                            // confirmation. The box also requires Editor.ShowSaveMessageBox.
                            AfterAddNewEventArgs addArgs = new AfterAddNewEventArgs(res.IDENTITY,
                            InputDataColection, _executeSql, isShowSaveMessage);
                            ListViewer.OnAfterAddNew(addArgs);
                            isShowSaveMessage = addArgs.ShowMessage;

                        }//-- end if (ListViewer != null)


                        // AddSuccess is set whether or not the message box appears.
                        this.AddSuccess = true;
                        if (Editor.ShowSaveMessageBox & isShowSaveMessage)
                        MessageBox.Show(TableDisplayName + " " + strMsgAddnewData,
                            strMsgEndAdd, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (Mode == DBWriteMode.Modify)
                    {
                        //-- Edited Message 표시 여부인지
                        bool isShowSaveMessage = true;
                        if (ListViewer != null)
                        {
                            ListViewer.AnyEdited = true;
                            ListViewer.OnDataChanged(DBDataChanged.Modify);

                            // Any exception from reading RecordNo or from an AfterEdit handler is
                            // swallowed. The message flag then stays at its default true.
                            try
                            {
                                AfterEditEventArgs editArgs = new AfterEditEventArgs(
                                this.LoadedRow["RecordNo"].ToInteger(),
                                this.EditGridItem, this.DataControl, this.LoadedRow,
                                this.EditReadColection, 
                                InputDataColection, _executeSql, isShowSaveMessage);
                                ListViewer.OnAfterEdit(editArgs);

                                isShowSaveMessage = editArgs.ShowMessage;
                            }
                            catch
                            {
                            } //-- end try
                        }


                        // ModifySuccess, like AddSuccess, is set whether or not the message box
                        // appears.
                        this.ModifySuccess = true;
                        if (Editor.ShowSaveMessageBox & isShowSaveMessage)
                        MessageBox.Show(TableDisplayName + " " + strMsgModiedData, 
                            strMsgEndModify, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    } //-- end if Mode

                    // Both add and modify end with a successful DBComplete on the editor.
                    DBCompleteArg compArg = new DBCompleteArg();
                    compArg.Mode = Mode;
                    compArg.isSuccess = true;
                    Editor.DBComplete(compArg);

                    // With a write panel the form stays open. The viewer gets DbWorkComplete, the
                    // record is reloaded in View or Modify depending on UseViewMode, and the
                    // method returns before SaveProcess_End.
                    if (ListViewer != null && ListViewer.PanWrite != null)
                    {
                        ListViewer.OnDbWorkComplete(new DbWorkCompleteEventArgs(Mode, RecordNo));
                        
                        if (ListViewer.UseViewMode)
                        {
                            ChangeMode(DBWriteMode.View, RecordNo, false);
                        }
                        else
                        {
                            ChangeMode(DBWriteMode.Modify, RecordNo, false);
                        }

                        return;
                    }
                    else
                    {
                        // A dialog closes after saving. CheckLostData is cleared first so
                        // FormClosing does not ask about unsaved data; an embedded form stays
                        // open.
                        if (!this.isIncludeMode)
                        {
                            this.CheckLostData = false;
                            this.Close();
                        } //-- end if
                    } //-- end if
                } //-- end if DB처리 성공
                else
                {
                    // Two exception types with a primary key on the loaded table are treated as
                    // duplicate keys: the matching input controls are marked instead of showing a
                    // general error.
                    bool isPKExcepted = false;
                    //-- 기본키 때문에 오류 표시
                    if ((res.ERRORTYPE == SQLExceptionType.General01 || 
                        res.ERRORTYPE == SQLExceptionType.General02) &&
                        LoadedTable.PrimaryKey !=null)
                    {
                        // Auto-increment key columns are skipped, and so are key columns listed in
                        // AutoUpdateFields. The default NameValueCollection lookup ignores case,
                        // so the lower-cased name still finds such entries.
                        for (int i = 0; i < LoadedTable.PrimaryKey.Length; i++)
                        {
                            DataColumn pKey = LoadedTable.PrimaryKey[i];
                            string pKeyF = pKey.ColumnName.ToTrimLower();
                            if (pKey.AutoIncrement) continue;
                            //-- 업데이트 항목이면 오류 표시 안함
                            bool Skip = true;
                            if (this.AutoUpdateFields.Get(pKeyF) == null) Skip = false;
                            if (Skip) continue;

                            Control ctl = null;
                            try
                            {
                                ctl = resultValidate.AllControls.GetControl(pKeyF);
                            }
                            catch
                            {
                            }

                            // A column without a bound control, or whose control is not really
                            // visible, gets no mark.
                            if (ctl == null) continue;
                            if (!ctl.VisibleREAL()) continue;

                            Editor.ValidateResult(ctl,
                                    "이미 해당 같은 데이타가 존재합니다. 추가할수 없습니다.");
                            isPKExcepted = true;
                        }


                        // If at least one control was marked, isErrored becomes false and the
                        // generic failure path is skipped.
                        if (isPKExcepted)
                        {
                            isErrored = false;
                            goto SaveProcess_End;
                        }

                    }

                    // Any other failure reports a failed DBComplete and then shows the exception:
                    // a non-modal HTML window with the collected listing for super users, a
                    // message box for everyone else.
                    if (!isPKExcepted)
                    {
                        DBCompleteArg compArg = new DBCompleteArg();
                        compArg.Mode = Mode;
                        compArg.isSuccess = false;
                        Editor.DBComplete(compArg);

                        if (isSuperUser)
                        {
                            sw.WriteLine("<br/>");
                            sw.WriteLine("[SQL Exception]<br/>");
                            sw.WriteLine(res.ERROR);
                            FrmHtmlDebug ShowDev = new FrmHtmlDebug(
                                "오류 발생", 
                                sw.ToString(),
                                HtmlDebuConfirmMode.OK);
                            ShowDev.Show(this);

                        }
                        else
                        {
                            MessageBox.Show(strMsgOpenErr + "\n" + res.ERROR,
                            strMsgError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    } //-- end if !isPKExcepted
                } //-- End DB처리 실패
            } //-- end if isErrored

        // Every early exit jumps here. isErrored is false after a failed validation, a failed
        // FormValidate or a duplicate key, and then the error tooltip is hidden. The button and
        // isFormValidating are reset in all cases.
        SaveProcess_End:
            //-- 자원 할당 해제
            if (!isErrored)
            {
                //-- 오류
                if (resultValidate.isErrorUsedProvider)
                {
                    //-- 기존 오류와 틀린것과 다른 점은..
                    //-- 컨트롤의 존재 여부를 알수 없으므로..
                    //-- 강제로 Foreach문 안에서 체크를 하는 것이다.
                    if (Mode == DBWriteMode.AddNew || Mode == DBWriteMode.Copy)
                    {

                    }
                    else if (Mode == DBWriteMode.Modify)
                    {

                    }
                } //-- end if 

                
                if (_ErrorToolTip != null)
                {
                    _ErrorToolTip.Hide(Editor);
                }
                
            } //-- end isErrored
            this.btnSave.Enabled = true;
            isFormValidating = false;
        }

        /// <summary>
        /// 삭제 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 닫기 버튼 클릭 시
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnClose_Click(object sender, EventArgs e)
        {

            if (!this.isIncludeMode) this.Close();

        }

        /// <summary>
        /// 로딩된 테이블에서 필드의 스키마를 얻는다
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        private DataColumn GetDataColumn(string field)
        {
            // Returns null when the column does not exist. The try also turns a null LoadedTable
            // into a null result.
            DataColumn column = null;
            try
            {
                column = LoadedTable.Columns[field];
            }
            catch
            {
            }
            return column;
        }


        /// <summary>
        /// 데이타 작업 폼에서 사용할 때의(SAME PAGE) 모드 종류
        /// </summary>
        /// <param name="mode"></param>
        public void LoadData(DBWriteMode mode)
        {
            // Sets the mode and reloads without localizing the texts again, unlike ChangeMode.
            Mode = mode;
            LoadData();
        }


        /// <summary>
        /// 폼에 데이타 로드
        /// </summary>
        private void LoadData()
        {
            //-- 상위자에서 정의된 모드일때
            if (Mode == DBWriteMode.AddNew && CopyRow != null)
                Mode = DBWriteMode.Copy;

            // AddNew with a CopyRow was already turned into Copy on the line above, so the editor
            // receives the final mode.
            if (Editor != null) Editor.Mode = Mode;

            // Clears the input-length text and old error marks before the new record's controls
            // are bound.
            lblInputLen.Text = "";
            if (Editor != null && Editor.errorProv != null)
                Editor.errorProv.Clear();


            if (Editor != null)
                Editor.Mode = Mode;


            string _DebugName = "LoadData(" + Mode.ToString() + ")";
            iasm.Debug.AddProcess("DataListForm", _DebugName, "자동화 데이타를 로딩합니다.", 
                ProcessTypeFlag.Called, null);

            string sql = "";
            // Base window title; the mode word is appended after loading.
            this.Text = TableDisplayName + " " + strMsgData;
            AutoLoadData tagDataLoad = null;
            // Only these four modes load anything. Any other mode skips straight to the focus and
            // AfterLoadData steps.
            if (Mode == DBWriteMode.AddNew || Mode == DBWriteMode.Copy || Mode == DBWriteMode.Modify || Mode == DBWriteMode.View)
            {
                //--추가하기.
                if (Mode == DBWriteMode.AddNew)
                {
                    // AddNew queries RecordNo 0, which loads the table schema. LoadedRow is null
                    // unless a row with RecordNo 0 exists, and AddNew only requires the table.
                    RecordNo = 0;
                }
                else if (Mode == DBWriteMode.Copy)
                {
                    //-- 복사일때..
                    this.LoadedTable = CopyRow.Table;
                    // Copy takes CopyRow and its table as they are and jumps past all querying;
                    // sql stays empty for the later hooks.
                    this.LoadedRow = CopyRow;

                    goto OutLLITA;
                } //-- end if

                // sqlField stays empty in this method, so the final SELECT is select * plus the
                // generated work-log columns.
                string sqlField = "";
                bool isDataManaged = false;
                string sqlServerWhere = "";
                //-- 작업일지 활용시 CODE표시
                StringWriter sw2 = new StringWriter();
                // The work-log merge runs when there is a viewer with a DSub table and link field,
                // or with data-manage mode, and at least one DSub code.
                if (ListViewer != null &&
                ((ListViewer.DSubTable != "" &&
                 ListViewer.DSubLinkField != "") || ListViewer.isDataManageMode)
                 && ListViewer.nvDSubCodeData.Count > 0)
                {
                    // Copy never gets here because of the jump above.
                    if (Mode == DBWriteMode.AddNew || Mode == DBWriteMode.Modify || Mode == DBWriteMode.View)
                    {
                        isDataManaged = true;
                        // nvEditData maps each generated column to "group index,set
                        // number,sub-code index" for the viewer.
                        ListViewer.nvEditData = new NameValueCollection();
                        // Codes are sorted into buckets: 0 for MergeAvailable codes, 1 for
                        // GlobalSingle codes, and 2, only with a DataManageSel, for the remaining
                        // per-day codes. sw3 collects SQL comment headers per bucket, and an empty
                        // header later means the bucket is skipped.
                        List<StringWriter> sw = new List<StringWriter>();
                        sw.Add(new StringWriter());
                        sw.Add(new StringWriter());
                        if (DataManageSel != null) sw.Add(new StringWriter());
                        List<StringWriter> sw3 = new List<StringWriter>();
                        sw3.Add(new StringWriter());
                        sw3.Add(new StringWriter());
                        if (DataManageSel != null) sw3.Add(new StringWriter());

                        // sw4 collects DECLARE blocks and sw5 the UNION ALL of SELECTs; together
                        // they form one batch.
                        StringWriter sw4 = new StringWriter();
                        StringWriter sw5 = new StringWriter();

                        //-- 업무항목 초기화
                        DataView dv;
                        // Every group's DataSet and DataSetReal collections are emptied before
                        // this load refills them.
                        for (int iaa = 0; iaa < ListViewer.DataManageCodeGroup.Count; iaa++)
                        {
                            NameDataRowSub nn = ListViewer.DataManageCodeGroup[iaa];
                            nn.DataSet.Clear();
                            nn.DataSetReal.Clear();
                        }

                        //-- 선택된 항목 조회하기
                        DSubPCode = "";
                        // Both pcode values are reset, so a missing selection and link field leave
                        // an empty code.
                        CurrentDSubPCode = "";

                        if (DataManageSel != null)
                        {
                            // The day and pcode come from the first selected item and the
                            // data-manage configuration, so SelectedItems needs at least one
                            // entry. The title shows the day with dashes replaced by dots.
                            DSubDateTime = DataManageSel.SelectedItems[0].Day;
                            CurrentDSubPCode
                              = ListViewer.dmconfig.PCode;
                            this.lblTitle.Text = TableDisplayName + " (" +
                                DSubDateTime.ToShortDateStringKR().Replace("-",".") + ")";
                        }
                        else
                        {
                            // Without a selection, pSelRow's link-field column supplies the pcode,
                            // trimmed, or stays empty.
                            if (ListViewer.DSubLinkField != "")
                            {
                                if (pSelRow != null)
                                    CurrentDSubPCode = pSelRow[ListViewer.DSubLinkField].ToTrim("");
                            } //-- end
                        }
                        // Quotes are doubled, so a code O'K becomes (pcode='O''K').
                        DSubPCode = " (pcode='" + ("" + CurrentDSubPCode).Replace("'", "''") + "')";

                        // For each group, CodeMode2 and CodeMode3 from its code row decide which
                        // bucket and which query shape it gets.
                        for (int dcg=0; dcg< ListViewer.DataManageCodeGroup.Count; dcg++)
                        {
                            NameDataRowSub nn = ListViewer.DataManageCodeGroup[dcg];
                            DataRow drCode = nn.Value;
                            string ccode = nn.Name;
                            string cName = drCode["CodeName"].ToTrim("");
                            DataManage_SetMode _CodeMode =
                              (DataManage_SetMode)drCode["CodeMode2"].ToInteger();
                            DataManage_DateMode _CodeMode3 =
                              (DataManage_DateMode)drCode["CodeMode3"].ToInteger();

                            StringWriter sw6 = new StringWriter();

                            //-- 코드 선정(Code로 표시.)
                            for (int mcs=0; mcs<nn.Sub.Count; mcs++)
                            {
                                // Every sub code goes into the group's own condition, and into the
                                // bucket matching its modes. Sub codes A and B give CodeWhere
                                // (Code='A' or Code='B').
                                string mcode = ("" + nn.Sub[mcs]).Replace("'", "''");
                                sw6.Write("Code='" + mcode +"' or ");
                                if (_CodeMode == DataManage_SetMode.MergeAvailable)
                                {
                                    sw[0].Write("Code='" + mcode + "' or ");
                                }
                                else
                                {
                                    if (_CodeMode3 == DataManage_DateMode.GlobalSingle)
                                    {
                                        sw[1].Write("Code='" + mcode + "' or ");
                                    }
                                    else
                                    {
                                        if(DataManageSel !=null)
                                            sw[2].Write("Code='" + mcode + "' or ");
                                    }
                                } //-- end if
                            } //-- end for
                            // RemoveRight strips the trailing " or " before the bracket is closed.
                            nn.CodeWhere = "(" + sw6.ToString().RemoveRight(" or ") + ")";

                            //-- 작성되는 문자열입니다.
                            string st = "/* 메인 SQL - "+ cName + "(" + ccode + ")  " +
                                  _CodeMode.ToTrim("") + "," + _CodeMode3.ToTrim("") + " */";

                            
                            //-- SQL문 작성
                            if (_CodeMode == DataManage_SetMode.MergeAvailable)
                            {
                                // MergeAvailable groups are labelled in bucket 0 and share one
                                // merged query built after this loop.
                                sw3[0].WriteLine(st);
                            }
                            else
                            {
                                if(_CodeMode3 == DataManage_DateMode.GlobalSingle)
                                {
                                    sw3[1].WriteLine(st);
                                }
                                else
                                {
                                    if (DataManageSel != null)
                                    {
                                        sw3[2].WriteLine(st);
                                    }
                                    else
                                    {
                                        // Per-day groups without a selection get their own query.
                                        // @TDATE is the date of the latest RegDate before the next
                                        // day, @NDATE the day after, and rows between them are
                                        // selected. With data on day 3 and day 7 and reference day
                                        // 5, day 3 is loaded.
                                        sw4.WriteLine("/* Declare " + cName + "(" + ccode + ") */");
                                        sw4.WriteLine("DECLARE @TDATE" + ccode + " Date, @NDATE" + ccode + " Date");
                                        sw4.WriteLine("SET @TDATE" + ccode + " = (select cast(MAX(RegDate) as Date) "+
                                                " FROM " + ListViewer.DataManageTable);
                                        sw4.WriteLine("where "+nn.CodeWhere + " and "+this.DSubPCode+" and (RegDate < '" +
                                            this.DSubDateNext.ToStringDB(false, DataBaseType.MsSql) + "'))");
                                        sw4.WriteLine("set @NDATE" + ccode + " = DateAdd(day, 1, @TDATE" 
                                            + ccode + ")");
                                        sw4.WriteLine("");
                                        sw5.WriteLine(" ");
                                        sw5.WriteLine(st);
                                        sw5.WriteLine("select "+dsqlField);
                                        sw5.WriteLine(",(select count(*) from TableAttach where "+
                                            "TableAttach.TargetTable='"+ListViewer.DataManageTable+
                                            "' and TableAttach.TargetRecordno=" + ListViewer.DataManageTable + 
                                            ".Recordno) as CntAttach");
                                        sw5.WriteLine(" from " + ListViewer.DataManageTable);
                                        sw5.WriteLine("where " + nn.CodeWhere + " and " + this.DSubPCode + " and (RegDate >= @TDATE" + ccode + " and RegDate < @NDATE"
                                            + ccode + ")");
                                        sw5.WriteLine(" ");
                                        sw5.WriteLine("union all");
                                    }
                                } //-- end if
                            } //-- end if
                            //-- End SQL문 작성
                        } //-- end for dcg

                        // swSub is never written to; only sw5 carries the bucket queries.
                        StringWriter swSub = new StringWriter();
                        for (int i = 0; i < sw.Count; i++)
                        {
                            // A bucket without a header has no codes assigned and is skipped.
                            string WhereString = sw3[i].ToString();
                            if (WhereString == "") continue;
                            // ORs all codes collected for the bucket.
                            string WhereSection = "(" + sw[i].ToString().RemoveRight(" or ") + ")";
                            // By default everything before the day after DSubDateTime qualifies.
                            // With a selection, only that single day does.
                            string WhereSection2 = "(RegDate < '"
                                + DSubDateNext.ToStringDB(false, DataBaseType.MsSql)+"')";
                            if (DataManageSel != null) WhereSection2 = DSubDateWhere;

                            // Bucket 0 numbers rows per pcode and code by RegDate descending and
                            // keeps RowNo 1, so each code returns only its latest entry. Its
                            // headers are written as comments before the SELECT.
                            if (i == 0)
                            {
                                sw5.WriteLine(" ");
                                sw5.WriteLine("/* 단일항목 + 세트 불가 항목 Merge */");
                                sw5.WriteLine(WhereString);
                                sw5.WriteLine("select " + dsqlField);
                                sw5.WriteLine(",(select count(*) from TableAttach where " +
                                            "TableAttach.TargetTable='" + ListViewer.DataManageTable +
                                            "' and TableAttach.TargetRecordno=t.Recordno) as CntAttach");
                                sw5.WriteLine(" from ");
                                sw5.WriteLine("(");
                                sw5.WriteLine("  SELECT ROW_NUMBER() OVER (PARTITION BY pcode, code ORDER BY RegDate desc) AS 'RowNo',");
                                sw5.WriteLine(" count(*) OVER (PARTITION BY pcode, code) AS 'Counts',"); 
                                sw5.WriteLine(dsqlField);
                                sw5.WriteLine(" FROM " + ListViewer.DataManageTable);
                                sw5.WriteLine("where "+ WhereSection + " and " + this.DSubPCode + " and " +
                                    WhereSection2);
                                sw5.WriteLine(") as t");
                                sw5.WriteLine("where RowNo=1");
                                sw5.WriteLine(" ");
                                sw5.WriteLine("union all");

                            }
                            else if (i == 1)
                            {
                                // Bucket 1 returns all matching rows within the range, not only
                                // the latest one.
                                sw5.WriteLine(" ");
                                sw5.WriteLine("/* 단일항목 + 세트 가능 항목 Merge */");
                                sw5.WriteLine("select "+dsqlField);
                                sw5.WriteLine(",(select count(*) from TableAttach where " +
                                            "TableAttach.TargetTable='" + ListViewer.DataManageTable +
                                            "' and TableAttach.TargetRecordno=" + ListViewer.DataManageTable +
                                            ".Recordno) as CntAttach");
                                sw5.WriteLine(" from " + ListViewer.DataManageTable);
                                sw5.WriteLine("where " + WhereSection + " and " + this.DSubPCode + " and " +
                                    WhereSection2);
                                sw5.WriteLine(" ");
                                sw5.WriteLine("union all");
                            }
                            else if (i == 2)
                            {
                                // Bucket 2 has the same shape as bucket 1 but only exists with a
                                // selection, so its range is the selected day.
                                sw5.WriteLine(" ");
                                sw5.WriteLine("/* 단일항목 + 세트 가능 항목 Merge */");
                                sw5.WriteLine("select "+dsqlField);
                                sw5.WriteLine(",(select count(*) from TableAttach where " +
                                            "TableAttach.TargetTable='" + ListViewer.DataManageTable +
                                            "' and TableAttach.TargetRecordno=" + ListViewer.DataManageTable +
                                            ".Recordno) as CntAttach");
                                sw5.WriteLine(" from " + ListViewer.DataManageTable);
                                sw5.WriteLine("where " + WhereSection + " and " + this.DSubPCode + " and " +
                                    WhereSection2);
                                sw5.WriteLine(" ");
                                sw5.WriteLine("union all");
                            }

                        } //-- end for i

                        //-- SQL문 작성
                        sqlServerWhere = sw4.ToString() +
                        sw5.ToString().RemoveRight("\r\n").RemoveRight("union all") +
                         " order by regdate, dataset, code";

                        // The trailing line break and the last "union all" were removed and an
                        // ORDER BY by regdate, dataset, code was appended. The batch is filled
                        // without schema, and the index is rebuilt from scratch.
                        DSubDataIndex = new NameValueCollection();
                        this.DSubDataTable = Fill(sqlServerWhere, false).Result;
                    
                        // One DataView is reused, with RowFilter switched to each group's codes in
                        // turn.
                        this.DSubDataView = new DataView(DSubDataTable);
                        dv = this.DSubDataView;

                        for (int iaa = 0; iaa < ListViewer.DataManageCodeGroup.Count; iaa++)
                        {
                            NameDataRowSub nn = ListViewer.DataManageCodeGroup[iaa];
                            string ccode = nn.Name;
                            DataRow drCode = nn.Value;
                            string cName = drCode["CodeName"].ToTrim("");
                            DataManage_SetMode _CodeMode =
                              (DataManage_SetMode)drCode["CodeMode2"].ToInteger();
                            DataManage_DateMode _CodeMode3 =
                              (DataManage_DateMode)drCode["CodeMode3"].ToInteger();

                                // DataCount is the number of loaded rows for this group's codes.
                                dv.RowFilter = nn.CodeWhere;
                                nn.DataCount = dv.Count;

                                // GlobalSingle groups get the fixed year-1900 TargetTime. Others
                                // take the first filtered row's RegDate cut to midnight, and keep
                                // their previous value when no rows matched.
                                if (_CodeMode3 == DataManage_DateMode.GlobalSingle)
                                {
                                    nn.TargetTime = new DateTime(1900, 1, 1);
                                }
                                else
                                {
                                    if (dv.Count > 0)
                                    {
                                        nn.TargetTime = dv[0]["RegDate"].ToDateTime();
                                        nn.TargetTime = new DateTime(
                                            nn.TargetTime.Year,
                                            nn.TargetTime.Month,
                                            nn.TargetTime.Day,
                                            0, 0, 0);
                                    } //-- end if
                                } //-- end if

                                // Keys are the DataSet number, "@" and the RegDate's short date.
                                // DataSet maps them to RegDate and DataSetReal to RealDate, so a
                                // repeated key keeps the last row's values.
                                for (int iaa2 = 0; iaa2 < dv.Count; iaa2++)
                                {
                                  nn.DataSet.Set(
                                      dv[iaa2]["DataSet"].ToTrim("")+"@"+ dv[iaa2]["RegDate"].ToDateTime().ToShortDateStringKR(),
                                    dv[iaa2]["RegDate"].ToDateTime().ToStringDB(false, DataBaseType.MsSql));
                                    nn.DataSetReal.Set(
                                      dv[iaa2]["DataSet"].ToTrim("") + "@" + dv[iaa2]["RegDate"].ToDateTime().ToShortDateStringKR(),
                                    dv[iaa2]["RealDate"].ToDateTime().ToStringDB(false, DataBaseType.MsSql));
                                } //-- end for dv.count

                                // A group without rows still gets set 1 on the reference day, so
                                // its columns exist for input.
                                if (nn.DataSet.Count == 0)
                                {
                                    nn.DataSet.Add("1@" + DSubDateTime.ToShortDateStringKR() ,
                                        DSubDateTime.ToStringDB(false, DataBaseType.MsSql));
                                    nn.DataSetReal.Add("1@" + DSubDateTime.ToShortDateStringKR(),
                                      DSubDateTime.ToStringDB(false, DataBaseType.MsSql));
                                }

                            for (int cg = 0; cg < nn.DataSet.Count; cg++)
                            {
                                string nname = nn.DataSet.GetKey(cg);
                                // The set number is the part of the key before "@": key "2@..."
                                // gives 2.
                                int val = nname.Substring(0, nname.indexOfEx("@")).ToInteger();
                                for (int mcs = 0; mcs < nn.Sub.Count; mcs++)
                                {
                                    // Each sub code and set number becomes an empty column in the
                                    // SELECT. Code A, set 1, group 0, sub 0 gives ", '' as A_ST1"
                                    // and nvEditData A_ST1 = "0,1,0".
                                    string field = nn.Sub[mcs].ToTrim() + "_ST" + val.ToString();
                                    sw2.Write(", '' as " + field);
                                    ListViewer.nvEditData.Set(field, iaa.ToString() + "," + val.ToString()+","+mcs.ToString());
                                }
                            }
                        }
                    }//-- end if 신뢰지표 여부
                }//-- 작업일지용

                if (ListViewer != null && ListViewer.isDataManageMode)
                {
                    // Data-manage mode selects only the generated empty columns, with the leading
                    // comma removed, and reads no table.
                    sql = "select " + sw2.ToTrim("").RemoveLeft(",");

                }
                else
                {

                    // The record query reads table or view by RecordNo and appends the generated
                    // columns. Outside AddNew and Copy, condition mode replaces it with a plain
                    // select * using WhereAfter, without those columns.
                    sql = "select" + sqlField + " *" +
                          sw2.ToTrim("") +
                    " from " + ixlaVel.GetDBH(DBType, DataBaseName) + this.GetTableName() +
                    " where RecordNo=" + RecordNo.ToString();

                    //-- 부분작업(프린트)
                    if (Mode != DBWriteMode.AddNew & Mode != DBWriteMode.Copy)
                    if (singleFormMode == 2)
                        sql = "select" + sqlField + " * from " + ixlaVel.GetDBH(DBType, DataBaseName) + this.GetTableName() +
                              " where " + WhereAfter;
                } //-- end if ListViewer != null && ListViewer
                
                // The SQL and the work-log batch become lblSize's tooltip; a double-click copies
                // that text while a debugger is attached.
                toolTip1.SetToolTip(this.lblSize, sql + "\r\n\r\n" + sqlServerWhere);

                // The editor sees the SQL before it runs; AfterDBLoad follows after the fill.
                if (Editor != null) Editor.BeforeDBLoad(sql);

                // Condition-free and condition modes query the database. Record mode 3 keeps the
                // row given to SetData untouched.
                if (Mode == DBWriteMode.AddNew || Mode == DBWriteMode.Copy || 
                        singleFormMode == 0 || singleFormMode == 1 || singleFormMode == 2) // 단일
                {
                    //-- 일반적인 모드일때
                    rtFill = Fill(sql, true);
                    // A failed fill sets table and row to null, which the mode check below reports
                    // as missing data. A successful fill with no rows keeps the table and leaves
                    // LoadedRow null.
                    if (!rtFill.Error && rtFill.Result != null)
                    {
                        LoadedTable = rtFill.Result;

                        if (LoadedTable.Rows.Count > 0)
                        {
                            LoadedRow = LoadedTable.Rows[0];
                        }
                        else
                        {
                            LoadedRow = null;
                        } //-- end if;

                        //-- 작업일지 자료 추가
                        if (LoadedRow != null & isDataManaged
                            && DSubDataTable != null && DSubDataTable.Rows.Count > 0)
                        {
                            // Columns produced from empty literals may come back read-only. They
                            // are made writable and given Var.DataManageMaxLength so the work-log
                            // values can be written into them.
                            for(int iaa=0;iaa<ListViewer.DataManageCodeGroup.Count;iaa++)
                            {
                                NameDataRowSub nn = ListViewer.DataManageCodeGroup[iaa];
                                for(int cg=0;cg< nn.DataSet.Count;cg++)
                                {
                                    string nname = nn.DataSet.GetKey(cg);
                                    int val = nname.Substring(0, nname.indexOfEx("@")).ToInteger();
                                    for (int mcs = 0; mcs < nn.Sub.Count; mcs++)
                                    {
                                        string field = nn.Sub[mcs].ToTrim() + "_ST" + val.ToString();
                                        if (this.LoadedRow.Table.Columns[field].ReadOnly)
                                        {
                                            this.LoadedRow.Table.Columns[field].ReadOnly = false;
                                            this.LoadedRow.Table.Columns[field].MaxLength =
                                              Var.DataManageMaxLength;
                                        }
                                    }
                                }

                            }

                            //-- 작업일지 자료 추가
                            for (int i = 0; i < DSubDataTable.Rows.Count; i++)
                            {
                                // Each work-log row writes its Data into the column named by its
                                // Code and DataSet, and the index remembers which row filled that
                                // column.
                                DataRow rw = DSubDataTable.Rows[i];
                                int val = rw["DataSet"].ToInteger();
                                string field = rw["Code"].ToTrim("") + "_ST" + val.ToString();
                                this.LoadedRow[field] = rw["data"].ToTrim("");
                                this.DSubDataIndex.Set(field, i.ToTrim());
                            } //-- end foreach
                        }

                    }//-- error
                    else
                    {
                        LoadedTable = null;
                        LoadedRow = null;
                    } //-- end if
                }
                else if(singleFormMode == 3)
                {
                    
                } //-- end if

            // Copy joins the normal path here with its copied row and empty sql.
            OutLLITA:

                if(Editor != null) Editor.AfterDBLoad(sql);

                // The rest of the load handles buttons, icon, debug text and binding for every
                // loading mode.
                iasm.Debug.AddProcess("DataListForm", _DebugName, "DB 불러오기 완료", 
                    ProcessTypeFlag.Process, null);
                //-- 버튼 정리
                if (Mode == DBWriteMode.AddNew || Mode == DBWriteMode.Copy)
                {
                    // AddNew and Copy show only the save button, unless print mode hides it, and
                    // use header image 0 when the viewer has none. A missing image is swallowed by
                    // the catch.
                    this.Text = this.Text + strMsgAdd;
                    lblModeTitle.Text = strMsgAddByReInput;
                    lblDesc.Text = TableDisplayName + " " + strMsgAddNewInData;
                    try
                    {
                        if (ListViewer != null && ListViewer.TopHeaderImage != null)
                        {
                            this.PanHeader.BackgroundImage = ListViewer.TopHeaderImage;
                        }
                        else
                        {
                            this.PanHeader.BackgroundImage = imgTitleBack.Images[0];
                        }
                    }
                    catch
                    {
                    }
                    //-- 수정 버튼
                    this.btnEdit.Visible = false;
                    this.btnDelete.Visible = false;
                    this.btnPrint.Visible = false;
                    this.btnSave.Visible = !this.isPrintMode;
                    this.btnSave.Enabled = true;
                }
                else if (Mode == DBWriteMode.Modify)
                {
                    // Modify hides edit and delete, moves save to the edit button's position, and
                    // shows print as far as the editor allows.
                    this.Text = this.Text + strMsgModify;
                    lblModeTitle.Text = strMsgModifySrc;
                    lblDesc.Text = TableDisplayName + " " + strMsgModifyData;
                    if (ListViewer != null && ListViewer.TopHeaderImage != null)
                    {
                        this.PanHeader.BackgroundImage = ListViewer.TopHeaderImage;
                    }
                    else
                    {
                        this.PanHeader.BackgroundImage = imgTitleBack.Images[1];
                    }
                    this.btnEdit.Visible = false;
                    this.btnDelete.Visible = false;

                    if (Editor != null)
                    {
                        this.btnPrint.Visible = Editor.CanPrint;
                    }
                    else
                    {
                        btnPrint.Visible = false;
                    }
                    this.btnSave.Left = btnEdit.Left;
                    this.btnSave.Visible = !this.isPrintMode;
                    this.btnSave.Enabled = true;
                }
                else if (Mode == DBWriteMode.View)
                {
                    // View shows edit only when CanEdit and ShowEdit allow it and the form is not
                    // in print mode. Save is hidden and disabled.
                    this.Text = this.Text + strMsgSearch;
                    lblModeTitle.Text = strMsgSearchData;
                    lblDesc.Text = TableDisplayName + " " + strMsgSearchComment;
                    if (ListViewer != null && ListViewer.TopHeaderImage != null)
                    {
                        this.PanHeader.BackgroundImage = ListViewer.TopHeaderImage;
                    }
                    else
                    {
                        this.PanHeader.BackgroundImage = imgTitleBack.Images[2];
                    }
                    if (this.CanEdit)
                    {
                        if(ShowEdit) this.btnEdit.Visible = !this.isPrintMode;
                    } 
                    else
                    {
                        btnEdit.Visible = false;
                    }
                    this.btnDelete.Visible = false;
                    if (Editor != null)
                    {
                        this.btnPrint.Visible = Editor.CanPrint;
                    }
                    else
                    {
                        this.btnPrint.Visible = false;
                    }
                    this.btnSave.Visible = false;
                    this.btnSave.Enabled = false;
                }

                // Only a progress trace; button state is final at this point.
                iasm.Debug.AddProcess("DataListForm", _DebugName, "버튼 세팅 완료",
                    ProcessTypeFlag.Process, null);
                //-- 아이콘 처리
                if (this.ListViewer != null)
                {
                    // Icon and header picture are copied from the viewer's form: the form icon,
                    // and the image of a PictureBox named picIcon inside a PanHeader. Without a
                    // viewer, the same is done from the parent form.
                    Form ClsFrm = this.ListViewer.FindForm();
                    if (ClsFrm.Icon != null)
                    {
                        this.Icon = ClsFrm.Icon;
                    } //-- end if
                    Control c1 = talroRo.Forms.FindControl(ClsFrm, "PanHeader", false);
                    if (c1 != null)
                    {
                        Control c1sub = talroRo.Forms.FindControl(c1, "picIcon", false);
                        if (c1sub != null && c1sub.GetType().FullName == "System.Windows.Forms.PictureBox")
                        {
                            try
                            {
                                Image img = ((PictureBox)c1sub).Image;
                                if (img != null)
                                {
                                    this.picIcon.Image = img;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                else
                {
                    // A top-level dialog has no ParentForm, so nothing is copied then.
                    if (this.ParentForm != null)
                    {
                        if (this.ParentForm.Icon != null)
                        {
                            this.Icon = this.ParentForm.Icon;
                        } //-- end if
                        Control c1 = talroRo.Forms.FindControl(this.ParentForm, "PanHeader", false);
                        if (c1 != null)
                        {
                            Control c1sub = talroRo.Forms.FindControl(c1, "picIcon", false);
                            if (c1sub != null && c1sub.GetType().FullName == "System.Windows.Forms.PictureBox")
                            {
                                try
                                {
                                    Image img = ((PictureBox)c1sub).Image;
                                    if (img != null)
                                    {
                                        this.picIcon.Image = img;
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
                //-- 아이콘 처리 끝

                iasm.Debug.AddProcess("DataListForm", _DebugName, "PicIcon 세팅",
                    ProcessTypeFlag.Process, null);


                //--디버깅 모드
                if (isSuperUser)
                {
                    // Super users get an HTML debug text: CSS classes named after the loaded
                    // table, basic info, the SQL, any fill error and the loaded data.
                    // SetDEBUGToolTip and ShowDEBUG display it.
                    this.DebugData = new StringWriter();
                    DebugData.Write("<style>");
                    try
                    {
                        // The try blocks skip the class names when LoadedTable is null.
                        DebugData.Write("." + this.LoadedTable.TableName + "tdh{");
                    }
                    catch
                    {

                    }
                    DebugData.Write("padding: 4 5 4 5;");
                    DebugData.Write("height: 25px;");
                    DebugData.Write("font-size: 12px;");
                    DebugData.Write("font-weight: bold;");
                    DebugData.Write("color: steelblue;");
                    DebugData.Write("}");
                    try
                    {
                        DebugData.Write("." + this.LoadedTable.TableName + "td{");
                    }
                    catch
                    {

                    }
                    DebugData.Write("padding: 4 5 4 5;");
                    DebugData.Write("height: 25px;");
                    DebugData.Write("}");
                    DebugData.Write("</style>");
                    DebugData.WriteLine("[기본정보]<br/>");
                    DebugData.WriteLine("ㆍ테이블 : " + this.TableName + "<br/>");
                    DebugData.WriteLine("ㆍDB모드 : " + Mode.ToString() + "<br/>");
                    // The result shown reflects rtFill, the last record query; the work-log fill
                    // is not included.
                    string sRst1 = "성공";
                    if (this.rtFill.Error) sRst1 = "실패";
                    DebugData.WriteLine("ㆍ실행결과 : " + sRst1 + "<br/>");
                    DebugData.WriteLine("<br/>");
                    DebugData.WriteLine("[SQL문]<br/>");
                    DebugData.WriteLine(sql + "<br/>");
                    if (this.rtFill.Error)
                    {
                        DebugData.WriteLine("<br/>");
                        DebugData.WriteLine("[오류정보]<br/>");
                        DebugData.WriteLine(this.rtFill.SqlException + "<br/>");
                    }
                    DebugData.WriteLine("<br/>");
                    DebugData.WriteLine("[로딩데이타]<br/>");
                    DebugData.WriteLine(
                        LoadedTable.ToHtmlDebug(true, false, "", "", null, false, false, 1));

                    iasm.Debug.AddProcess("DataListForm", _DebugName, "디버깅 정보 작성 완료",
                    ProcessTypeFlag.Process, null);
                } //-- end if isSuperUser

                

                // The editor gets the loaded row and table before the validity check, so a failed
                // load still reaches it.
                Editor.LoadedRow = LoadedRow;
                Editor.LoadedTable = LoadedTable;

                // AddNew and Copy need a table, and Modify and View need a row; the condition also
                // covers a null Editor. A RecordNo that no longer exists gives zero rows, so
                // Modify shows the no-data message, reports a failed DBComplete and closes unless
                // embedded.
                if (!((Mode != DBWriteMode.AddNew || LoadedTable != null) &&
                  (Mode != DBWriteMode.Copy || LoadedTable != null) &&
                  ((Mode != DBWriteMode.Modify && Mode != DBWriteMode.View) || LoadedRow != null)) || Editor == null)
                {
                    DBCompleteArg compArg = new DBCompleteArg();
                    compArg.Mode = Mode;
                    compArg.isLoadingSequence = true;
                    compArg.isSuccess = false;
                    Editor.DBComplete(compArg);

                    MessageBox.Show(strMsgNoData, strMsgError,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (!this.isIncludeMode) this.Close();
                    return;
                } //-- end if

                iasm.Debug.AddProcess("DataListForm", _DebugName, "DB Complete 이벤트 처리",
                    ProcessTypeFlag.Process, null);


                // The label is handed to CheckAutoLoad only when input-length status is on.
                Label NotNullLabel = null;
                if (ShowInputLenStatus) NotNullLabel = this.lblInputLen;
                if (NotNullLabel != null) {
                    int curidx = Controls.GetChildIndex(NotNullLabel);
                }                    

                //--- Auto Setting
                NameValueCollection _BeforeLoadFieldSection = new NameValueCollection();
                // BeforeCheckAutoLoad may add entries to the collection, which goes on to
                // CheckAutoLoad. The first load also refreshes the form size after it.
                if (Editor != null)
                {
                    Editor.BeforeCheckAutoLoad(_BeforeLoadFieldSection);

                    if (!_anyBeforeSized) {
                        RefreshMainSize();
                        _anyBeforeSized = true;
                    }
                }

                // Empty collections are passed as null instead of empty.
                NameValueCollection NotNullValue = null;
                if (Editor != null && Editor.NotNullDefaultValue.Count > 0) NotNullValue = Editor.NotNullDefaultValue;
                NameValueCollection DataIsFromDB = null;
                if (Editor != null && Editor.DataisFromDBFields.Count > 0) DataIsFromDB = Editor.DataisFromDBFields;

                //-- Label 입력그룹 표시 모드
                LabelMode _ItemTitleMode = LabelMode.LabelNotVisible;
                // Without a viewer, item titles are passed as LabelNotVisible for both edit and
                // view modes.
                if (ListViewer != null) _ItemTitleMode = ListViewer.ItemTitleMode;
                LabelMode _ItemmTitleViewMode = LabelMode.LabelNotVisible;
                if (ListViewer != null) _ItemmTitleViewMode = ListViewer.ItemTitleViewMode;

                // Schema lookups for fields missing from the result go to the viewer's
                // GetSchemaField; without a viewer the argument is null.
                Func<string, DataColumn> _GetSchemaField = null;
				if (ListViewer != null) _GetSchemaField = ListViewer.GetSchemaField;



				// The editor's control hash is rebuilt before binding, because both CheckAutoLoad
				// and the save-time validation look controls up through Hash and hashNames.
				int h_editcount = 0;
				talroRo.Forms.MakeControlHash(this.Editor, Editor.Hash, Editor.hashNames, true, ref h_editcount);

                // Binds the row to the editor's controls and attaches tb_Validating for real-time
                // checks. isLoaded is false on the first load and true on later ones. The result
                // reaches the editor through AfterLoadData.
                AutoLoadData dataEvt = talroRo.DBControl.CheckAutoLoad(
                    LoadedTable, LoadedRow, Editor,
                    Mode, isLoaded, Fields, DefFields, DefPromFields,
                    Transers, new System.ComponentModel.CancelEventHandler(tb_Validating),
                    ItemTitleBack, ItemTitleBackAllowDBNull, ItemTitleBackNoneInput, 
                    WritePageTitleEffect, NotNullLabel, isSuperUser, this.toolTip1,
                    NotNullValue, ProgramAppID, MenuID, DataIsFromDB,
                    _BeforeLoadFieldSection, _ItemTitleMode, _ItemmTitleViewMode, DefDataFields,
				Editor == null ? null : Editor.Hash, Editor == null ? null : Editor.hashNames,
				_GetSchemaField);
                iasm.Debug.AddProcess("DataListForm", _DebugName, "자동화 로딩 완료",
                    ProcessTypeFlag.Process, null);
                tagDataLoad = dataEvt;
            } //-- end if 데이터 추가, 수정, 조회 모드

            //-- 포커스 옮기기
            if (Mode == DBWriteMode.Modify || Mode == DBWriteMode.AddNew || Mode == DBWriteMode.Copy)
            {
                // On the write panel, Modify keeps the current focus; every other writing case
                // focuses the editor's first control.
                if (ListViewer != null && 
                    ListViewer.PanWrite != null && Mode == DBWriteMode.Modify)
                {
                }
                else
                {
                    talroRo.Forms.DoFocus(Editor, null, 0);
                    iasm.Debug.AddProcess("DataListForm", _DebugName, "포커스 작업 완료",
                        ProcessTypeFlag.Process, null);
                }
            } //-- end if mode;

            // The editor's state is synced again, because the save path and Copy may have changed
            // RecordNo, the row or the mode.
            Editor.MainTitle = MainTitle;
            Editor.ListViewer = ListViewer;
            Editor.DataAreaRect = DataAreaRect;
            Editor.TRecordNo = RecordNo;
            Editor.LoadedRow = LoadedRow;
            Editor.Mode = Mode;

            // Buttons are reported as disabled only in View mode.
            bool BtnEnable = true;
            if (Mode == DBWriteMode.View) 
            { BtnEnable = false; }

            AfterLoadDataArg lfparg = new AfterLoadDataArg();
            lfparg.Mode = Mode;
            lfparg.Editor = Editor;
            lfparg.Frm = this;
            lfparg.Viewer = ListViewer;
            lfparg.LoadedRow = LoadedRow;
            lfparg.BtnEnable = BtnEnable;
            lfparg.DebugData = DebugData.ToString();
            lfparg.SQL = sql;
            lfparg.AutoLoad = tagDataLoad;

            // AfterLoadData receives mode, editor, form, viewer, row, SQL, debug text and the
            // binding result.
            Editor.AfterLoadData(lfparg);
            iasm.Debug.AddProcess("DataListForm", _DebugName, "AfterLoad 이벤트 처리 완료",
                ProcessTypeFlag.Process, null);

            //-- (Must) onLoading End
            //-- Form OnLoading Completed
            isLoaded = true;

            // isLoaded is set before this final layout pass, so later loads bind with isLoaded
            // true.
            DataListForm_Resize(null, null);

            iasm.Debug.AddProcess("DataListForm", _DebugName, 
                "자동화 데이타를 모두 로딩하였습니다.",
                ProcessTypeFlag.Complete, null);
        }

        /// <summary>
        /// 프로그램에서 사용되는 타입을 찾을수 없을때의 procedure 정의
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public DataColumn GetSchemaField(string fieldName)
        {
            // Always returns null; fields absent from the result get no schema here.
            return null;
        }

        /// <summary>
        /// 폼 하위의 컨트롤 중 Foreach문을 활용하여 오류를 검증하는 컨트롤의 활성화 여부 변경
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="Enables"></param>
        public void CheckControlEnable(Control ctl, bool Enables)
        {
            // Only ButtonEx controls change their Enabled state. Recursion stops below a control
            // named panbottom, in any casing, so the bottom panel's buttons keep their state, and
            // a control whose Name throws is treated as unnamed.
            if (ctl.GetType() == typeof(sydetro.Win.Tool.UI.ButtonEx))
            {
                ctl.Enabled = Enables;
            } //-- end if

            //-- 해야할 항목
            string ctlName = "";
            try
            {
                ctlName = ctl.Name.ToTrimLower();
            }
            catch
            {
            } //-- end try

            if (ctlName == "panbottom") return;

            for (int i = 0; i < ctl.Controls.Count; i++)
            {
                CheckControlEnable(ctl.Controls[i], Enables);
            }
        }

        /// <summary>
        /// 탭 키를 눌러서 포커스가 이동될때와 기타 값이 변경될때 호출됨
        /// 실시간 오류 체크
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The control's Name is taken as the field name, and its column comes from the loaded
            // table, or null when missing.
            Control ctl = (Control)sender;
            string nam = ctl.Name;
            string fieldid = nam;

            //-- DB 스키마 얻기.
            DataColumn field = GetDataColumn(nam);

            //-- 실시간 오류 검증
            if (this.UseRealTimeValidate)
            {
                ErrorProvider _ErrorProv = null;
                if (this.ShowErrorUsingProvider) _ErrorProv = Editor.errorProv;

                ToolTip _ErrorToolTip = null;
                if (this.ShowErrorToolTip) _ErrorToolTip = this.toolTip1;


                talroRo.DBControl.CheckValidating(nam, Editor,ctl, field,
                    _ErrorProv, _ErrorToolTip);
            } //-- end if
        }

        /// <summary>
        /// 데이타 컨트롤의 키보드 업핸들러 전달
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataListForm_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees key releases before its child controls and hands
            // them to the editor.
            if (Editor != null) Editor.OnKeyUp(e);
        }

        private void grpMain_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 폼이 닫히기 직전 처리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataListForm_FormClosing(object sender, FormClosingEventArgs e)
        {

            //-- 마지막 작성된 내용을 확인한다.

            //-- 저장하지 않은 내용이 있으면 창을 닫지 않도록 한다.
            if (CheckLostData)
                if (talroRo.DBControl.LostDataCheck(Editor, Mode)) e.Cancel = true;
            
            // Closing is cancelled when unsaved data is found. Only a close that goes ahead
            // removes the print handlers and tells the editor via ClosedForm.
            if (!e.Cancel)
            {
                if (Editor != null) 
                {
                    if (ListViewer != null && ListViewer.printDocument != null)
                    {
                        //-- 프린트 이벤트 해제
                        ListViewer.printDocument.BeginPrint -=
                             printDocument_BeginPrint;
                        ListViewer.printDocument.PrintPage -=
                            printDocument_PrintPage;
                        ListViewer.printDocument.EndPrint -=
                            printDocument_EndPrint;
                    } //-- end if
                    Editor.ClosedForm(); 
                }
            }
        }

        /// <summary>
        /// 시스템 관리자용 디버깅 정보
        /// 마우스 올릴때 툴팁으로 표시
        /// </summary>
        public void SetDEBUGToolTip()
        {
            // Shows the super-user debug text from the last load as the header icon's tooltip; it
            // is empty unless isSuperUser was set during loading.
            toolTip1.SetToolTip(this.picIcon, this.DebugData.ToString());
        }

        /// <summary>
        /// 디버깅 정보를 표시한다.
        /// </summary>
        public void ShowDEBUG()
        {
            // Any exception while building or showing the debug window is swallowed.
            try
            {
                FrmTextDebug frmDebug =
                new FrmTextDebug("디버깅 정보", DebugData.ToString());
                frmDebug.ShowDialog();
            }
            catch
            {
            }
            
        } //-- end ShowDEBUG

        /// <summary>
        /// SQL문을 표시한다.
        /// </summary>
        public void ShowSQL()
        {
            try
            {
                // Shows the last record query stored in rtFill; with an empty Sql nothing opens.
                if (this.rtFill.Sql != "")
                {
                    FrmSqlState sqlSta = new FrmSqlState(this.rtFill.Sql);
                    sqlSta.ShowDialog();
                }
            }
            catch { }
        }

        /// <summary>
        /// 폼이 표시되었다는 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataListForm_Shown(object sender, EventArgs e)
        {
            if (ManualPosition)
            {
                StartPosition = FormStartPosition.Manual;
                // Centers the form in the stored rectangle. A rectangle at x 100, 800 wide, and a
                // 600-wide form give Left 200.
                this.Left = ManualRect.Left + (ManualRect.Width - this.Width) / 2;
                this.Top = ManualRect.Top + (ManualRect.Height - this.Height) / 2;
            }

            if (Editor != null) Editor.EditorShown();
            // View mode starts with focus on the close button, which is also the form's cancel
            // button.
            if (Mode == DBWriteMode.View) btnClose.Focus();
        }

        private void PanHeader_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnEdit_EnabledChanged(object sender, EventArgs e)
        {

        }

        private void PanBottom_EnabledChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 입력길이를 표시하는 컨트롤의 위치를 갱신한다 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblInputLen_TextChanged(object sender, EventArgs e)
        {
            // Text changes alter the label's width, so its right-aligned position is recomputed.
            RefreshInputTypeArea();
        }

        private void lblInputLen_VisibleChanged(object sender, EventArgs e)
        {
        }

        //-- 입력된 자료 조합용
        private NameValueCollection InputDataColection = new NameValueCollection();
        /// <summary>
        /// Both collections are replaced by each save's validation result; EditReadColection goes
        /// into AfterEditEventArgs.
        /// </summary>
        private NameValueCollection EditReadColection = new NameValueCollection();

        public void NeedOutScreenFocus()
        {
            // Focuses save only when it is really visible; otherwise nothing happens.
            FocusBtnSave();
        }
        public void FocusBtnSave()
        {
            if (this.btnSave.VisibleREAL())
                this.btnSave.Focus();
        }

        public void DoPrint()
        {
            this.btnPrint_Click(null, null);
        }


        #region 프린팅

        /// <summary>
        /// PrintPage counts pages from 1, resets at BeginPrint and increments after each printed
        /// page; PrintPageInited marks that a page was produced.
        /// </summary>
        bool PrintPageInited = false;
        int PrintPage = 0;

        /// <summary>
        /// 프린트 버튼 눌렀을때
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The editor is told before and after printing, whether or not the user confirms the
            // dialog.
            bool useOldPP = true;
            //-- 프린팅 시작전
            if (Editor != null)
            {
                Editor.isPrinting = true;
                Editor.Print_Before(this.ListViewer.printDocument);

            }

            // Tag 1 lets the shared document's event handlers on this form run.
            this.ListViewer.printDocument.Tag = 1;
            PrintDialog pd = new PrintDialog();
            pd.Document = this.ListViewer.printDocument;
            if (pd.ShowDialog() == DialogResult.OK)
            {
                // After OK the viewer's page setup runs and the document opens in a maximized
                // preview at zoom 1; printing is started from the preview.
                this.ListViewer.DoPageSetup();
                if (useOldPP)
                {
                    PrintPreviewDialog ppd = new PrintPreviewDialog();
                    ppd.WindowState = FormWindowState.Maximized;
                    ppd.PrintPreviewControl.Zoom = 1;
                    ppd.Document = this.ListViewer.printDocument;
                    ppd.ShowDialog(this);
                }
                else
                {
                    this.ListViewer.printDocument.Print();
                } //-- end if
            } //-- end if

            if (Editor != null)
            {
                Editor.isPrinting = false;
                Editor.Print_After(this.ListViewer.printDocument);

            }
        }

        /// <summary>
        /// 프린트 시작전
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // A Tag of 0 makes the handler return without resetting the page state or calling the
            // editor.
            if (ListViewer.printDocument.Tag.ToInteger() == 0)
            {
                //-- 해당 폼이 아니다
                return;
            }
            // Page numbering restarts at 1 for each print or preview run.
            this.PrintPageInited = false;
            this.PrintPage = 1;

            if (Editor != null) Editor.printDocument_BeginPrint(e);
        }

        /// <summary>
        /// 페이지 인쇄 시작
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The editor draws the current page number and can set HasMorePages on the event args
            // to request more pages.
            if (ListViewer.printDocument.Tag.ToInteger() == 0) return;
            //-- 에디터 프린트 호출
            if (Editor != null) Editor.printDocument_PrintPage(this.PrintPage, e);

            this.PrintPageInited = true;
            this.PrintPage++;
        }

        /// <summary>
        /// 프린트 종료
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void printDocument_EndPrint(object sender, PrintEventArgs e)
        {
            // End of printing is passed to the editor under the same Tag check.
            if (ListViewer.printDocument.Tag.ToInteger() == 0) return;
            //-- 에디터 프린트 호출
            if (Editor != null) Editor.printDocument_EndPrint(e);
        }

        
        private void PanPrint_Resize(object sender, EventArgs e)
        {
            // Centers the label in the panel: a 400x200 panel and a 100x20 label give (150, 90).
            this.lblPrint.Location = new Point(
                (this.PanPrint.Width - lblPrint.Width) / 2, (this.PanPrint.Height - lblPrint.Height) / 2
             );
        }

        /// <summary>
        /// 프린팅을 표시할지의 여부(프린팅이 시작될시 대기 화면을 표시한다.)
        /// </summary>
        /// <param name="showPrint"></param>
        public void DisplayPrint(bool showPrint)
        {
            if (showPrint)
            {
                // Child index 0 puts the panel on top of the other controls, and docking makes it
                // cover the whole form while printing.
                this.Controls.SetChildIndex(this.PanPrint, 0);
                PanPrint.Dock = DockStyle.Fill;
                PanPrint.Visible = true;
            }
            else
            {
                PanPrint.Visible = false;
            }
        }


        #endregion

        /// <summary>
        /// 추가 타이틀 위치 조절
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblMoreTitle_TextChanged(object sender, EventArgs e)
        {
            // The label is right aligned, so a longer text must move it left.
            this.lblMoreTitle.Left = this.Width - lblMoreTitle.Width - 15;
        }

        /// <summary>
        /// 추가 타이틀 설정
        /// </summary>
        /// <param name="txt"></param>
        public void SetMoreText(string txt)
        {
            this.lblMoreTitle.Text = txt;
        }

        /// <summary>
        /// 크기 표시 텍스트 더블클릭시 SQL문 복사
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSize_DoubleClick(object sender, EventArgs e)
        {
            // Only works while a debugger is attached. It copies the SQL text stored in lblSize's
            // tooltip by LoadData.
            if (System.Diagnostics.Debugger.IsAttached)
            {
                string sqltxt = toolTip1.GetToolTip(lblSize);
                Clipboard.SetText(sqltxt);

                MessageBox.Show("클립보드에 SQL문이 복사 되었습니다.", "복사완료", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
