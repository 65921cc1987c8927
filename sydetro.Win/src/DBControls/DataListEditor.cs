using System;
using System.Drawing;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

using sydetro.Type;
using sydetro.DB;
using sydetro.Win.Tool.UI;
using sydetro.Events;

namespace sydetro.Win.DBControls
{
    /// <summary>
    /// 데이터 편집기를 구현하는 폼이다.
    /// Create-Read-Update-Delete 중 CRU.
    /// CR작업은 DataListViewer에서 UI가 시작된다.
    /// CRUD 작업을 위한 SQL구문의 실행은 직접 우리가 수정해야 한다.
    /// 이 파일 호출은 DataListForm이다.
    /// </summary>
    public partial class DataListEditor : UserControl
    {
        /// <summary>
        /// 편집 폼의 제목
        /// </summary>
        public String MainTitle;
        /// <summary>
        /// 한번 할당된 폼의 처리 방식은 INSERT와 UPDATE로 나뉜다.
        /// </summary>
        public sydetro.Type.DBWriteMode Mode;

        public object TagData1;
        public object TagData2;

        /// <summary>
        /// ListViewer를 Child Control로 가지고 있다.
        /// ListViewer-DataListViewer는 원래 표시 UI이지만
        /// 이것의 자식컨트롤의 값에 체크를 위해서는
        /// 핸들이 필요하고 이를 위해 데이터 입력창에서 생성하여 가지고 있다.
        /// </summary>
        public DataListViewer ListViewer = null;
        /// <summary>
        /// 데이터 입력범위를 구한다.
        /// </summary>
        public System.Drawing.Rectangle DataAreaRect = new System.Drawing.Rectangle();
        /// <summary>
        /// 가지고 있는 데이터 편집 창을 보유하고 있는 폼의 핸들
        /// </summary>
        public DataListForm myForm = null;
        /// <summary>
        /// 입력창의 Control들을 가지고 있다.
        /// </summary>
        public System.Collections.Generic.List<System.Windows.Forms.Control> Hash = new System.Collections.Generic.List<Control>();
        /// <summary>
        /// 입력창의 Control의 이름모음이
        /// </summary>
        public NameValueCollection hashNames = new NameValueCollection();
        /// <summary>
        /// 이 값이 True이면 프린트 메뉴 이벤트가 발생한다.
        /// </summary>
        public Boolean CanPrint = false;
        /// <summary>
        /// 프린트 모드에서는 원본 출력시 첫번째페이지 로직구성을 위해 첫페이지인가를 체크한다.
        /// </summary>
        public Boolean isPrintMode = false;
        /// <summary>
        /// 목록창(Viewer)에서 편집창(Editor)를 누를 당시의 행번호.
        /// 이 값은 Viewer에서 Editor호출시 자동 대입된다.
        /// 결국 이 값은 Primary Key [value]에 사용되는 값이다.
        /// </summary>
        public int TRecordNo = 0;
        /// <summary>
        /// 데이터 입력창에서는 창크기를 마음대로 조정할 수 없다.
        /// 하지만, 내부적으로 조정은 해야 하는 경우가 발생하므로, 권한을 부여한다.
        /// </summary>
        public Boolean CanResizeForm = false;

        /// <summary>
        /// 편집창에서 원본이 되는 테이블명
        /// </summary>
        public String TableName = "";

        /// <summary>
        /// 편집창을 열 당시 받은 현재 Row를 여기도 참조한다.
        /// </summary>
        public System.Data.DataRow LoadedRow = null;
        public System.Data.DataTable LoadedTable = null;
        public sydetro.Base.Socket.CommHandler sock_hand=null;
        /// <summary>
        /// 디비비고서 자동으로 메세지가 나오는뎁쇼. 원하지 않으면 False를
        /// </summary>
        public Boolean ShowSaveMessageBox = true;
        /// <summary>
        /// 판자위주형에서는 용도상 Not null이러서는 안되지만 삽입/ 수정시 에러가 발생하지 않도록
        /// DB Column명 : value
        /// </summary>
        public NameValueCollection NotNullDefaultValue = new NameValueCollection();

        public NameValueCollection DataisFromDBFields = new NameValueCollection();

        public NameValueCollection TagNvData = new NameValueCollection();

        public Control ForcedParent = null;

        public Boolean isPrinting = false;
        /// <summary>
        /// 편집창에서는 DB에 넘길 임시로  SQL명령을 위해 NotNullDefault의 값을 Clear()하지 않는다.
        /// 이 값은 Viewer,Editor에서만 사용한다.
        /// </summary>
        public String ViewTableName = "";

        public DataListEditor()
        {
            // The ErrorProvider and both balloon tooltips are created here. ValidateResult depends
            // on errorProv and toolTipError being present.
            InitializeComponent();
        }

        /// <summary>
        /// The load handler is wired by the designer and is deliberately left empty.
        /// </summary>
        private void DataListEditor_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// null이지만 이미 KEY가 채워져 있는 경우. 언제나 삽입시 Prepareinsert는 무조건 column:default값채우기할 것이며
        /// 동일 컬럼이면 덮어쓰기를 당할 것이다.
        /// </summary>
        /// <param name="Field"></param>
        /// <param name="value"></param>
        public void AddNotNullDefault(String Field, String value)
        {
            // Set replaces any value already stored under this key instead of appending to it, so
            // a later call for the same column wins. NameValueCollection keys are compared
            // case-insensitively by default, so "Name" and "name" share one entry.
            NotNullDefaultValue.Set(Field, value);
        }
        /// <summary>
        /// 해당 이름이 설정되어 있으면 True.
        /// </summary>
        /// <param name="Field"></param>
        /// <returns></returns>
        public Boolean HaveNotNullDefault(String Field)
        {
            // Both sides are trimmed and lower-cased so that keys stored with stray spaces still
            // match. The collection's own lookup ignores case but not whitespace, which is why
            // this scans every key instead of calling Get.
            Field = Field.ToTrimLower();

            Boolean its = false;
            // With no defaults registered the loop never runs and the method returns false.
            for (int i=0; i<NotNullDefaultValue.Count; ++i)
            {
                if (NotNullDefaultValue.GetKey(i).ToTrimLower() == Field)
                {
                    its = true;
                    break;
                }
            }
            return its;
        }

        /// <summary>
        /// View or Edit크기를 메인폼에 생성된 화면크기와 일치시킨다.
        /// </summary>
        public void RefreshMainSize()
        {
            // This does nothing when the editor is not hosted in a DataListForm.
            if (myForm!=null)
                myForm.RefreshMainSize();
        }

        /// <summary>
        /// This is an overridable hook. The base does nothing.
        /// </summary>
        public virtual void BeforeCheckAutoLoad(NameValueCollection VisibleObject) { }

        /// <summary>
        /// 로드가 다 되고, 차일드 컨트롤의 값도 다 변경되어,
        /// 본격적으로 돌입시 ... 데이터 로드 후에 자동 호출되는 중간 삽입형 로직이다.
        /// </summary>
        public virtual void AfterLoadData(AfterLoadDataArg e) { }
        /// <summary>
        /// 바코드 번호가 주어지는 모든 필드값이 로드되어 진행전에 로드된 값을 기반으로
        /// 로직을 돌려할 경우 해당 로직을 수행한다.
        /// </summary>
        public virtual void AfterLoadSequence() { }

        /// <summary>
        /// Editor를 호출시, Editor에서 레코드를 읽기 전 DB로딩 SQL문에 대한 접근을 허용
        /// </summary>
        /// <param name="EditorLoadSQL"></param>
        public virtual void BeforeDBLoad(String EditorLoadSQL) { }

        /// <summary>
        /// Editor를 호출시, Editor에서 레코드를 읽고 난 후 DB로딩 SQL문에 대한 접근을 허용
        /// </summary>
        /// <param name="EditorLoadSQL"></param>
        public virtual void AfterDBLoad(String EditorLoadSQL) { }

        /// <summary>
        /// This is an overridable completion hook. The base ignores the argument.
        /// </summary>
        public virtual void DBComplete(sydetro.Type.DBCompleteArg e) { }

        /// <summary>
        /// This hook runs once the editor is shown. The base does nothing.
        /// </summary>
        public virtual void EditorShown() { }

        /// <summary>
        /// Editor의 INSERT/UPDATE WRITE접근 전 SQL문에 대한 조심스러운 처리 단계
        /// 특히 BeforeSaveData에서 고려할 점은
        /// 1) 참조가 있냐? 참조가 있으면 참조의 데이터를 변경해라.
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="nvRecord"></param>
        /// <param name="DebugMode"></param>
        /// <param name="DbMode"></param>
        /// <returns></returns>
        public virtual Boolean BeforeSaveData(SqlCommander cmd, NameValueCollection nvRecord,ref Boolean DebugMode, DBWriteMode DbMode, DataRow EditRow) { return true; }

        /// <summary>
        /// Editor의 INSERT/UPDATE WRITE접근 후 SQL문에 대한 접근을 허용
        /// 결국 Prepare된 SQL명령문이고 OpenDB에 OpenTransaction한 상태 
        /// SQL문 실행 후에 INSERT/UPDATE에 대한 SQL 실행 결과를 확인 가능
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="nvRecord"></param>
        /// <param name="SQL"></param>
        /// <param name="DbMode"></param>
        public virtual void AfterSaveData(ExecuteResult exret, SqlCommander cmd, NameValueCollection nvRecord, String SQL, DBWriteMode DbMode) { }

        /// <summary>
        /// 데이터 입력창 키보드가 눌렸을 때
        /// </summary>
        /// <param name="e"></param>
        public virtual void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
        {
        }
        /// <summary>
        /// 데이터 편집 창이 폐쇄될 때 발생하는 마지막 이벤트
        /// </summary>
        public virtual void ClosedForm() { }
        /// <summary>
        /// 데이터 입력창이 닫히기 전에 발생되는 인위적인 유효성 체크이다.
        /// </summary>
        public virtual Boolean FormValidate() { return true; }
        /// <summary>
        /// 유효성 체크에 대한 리턴을 인위적 제어할 수 있도록 False 처리하는 인터페이스 페이지
        /// </summary>
        public void ValidateResult(Control ctl)
        {
            // This is treated as form validation with an empty message, so it clears the tooltip
            // and the error icon on ctl.
            ValidateResult(true, ctl, "");
        }
        /// <summary>
        /// 유효성 체크에 대한 리턴을 인위적 제어할 수 있도록 False 처리하는 인터페이스 페이지
        /// </summary>
        public void ValidateResult(Boolean isFormValidating, Control ctl)
        {
            // The empty message means this only clears the tooltip and the error icon.
            ValidateResult(isFormValidating, ctl, "");
        }
        /// <summary>
        /// 유효성 체크에 대한 리턴을 인위적 제어할 수 있도록 False 처리하는 인터페이스 페이지
        /// </summary>
        public void ValidateResult(Control ctl, string ErrorMessage)
        {
            // This counts as form validation, so a non-empty message moves focus to ctl and shows
            // the balloon.
            ValidateResult(true, ctl, ErrorMessage);
        }
        /// <summary>
        /// 유효성 체크에 대한 리턴을 인위적 제어할 수 있도록 False 처리하는 인터페이스 페이지
        /// </summary>
        public void ValidateResult(Boolean isFormValidating, Control ctl, string ErrorMessage)
        {
            // When no ErrorProvider exists, non-empty messages go to a modal MessageBox instead,
            // and an empty message does nothing.
            if (errorProv!=null)
            {
                var baseType = ctl.GetType();

                // This runs even for an empty message, so calling with "" also clears the error
                // tooltip on the control.
                toolTipError.SetToolTip(ctl, ErrorMessage);

                if (ErrorMessage != "")
                {
                    // When the call does not come from form validation, a non-empty message only
                    // updates the hover tooltip. No focus change, popup or error icon happens.
                    if (isFormValidating)
                    {
                        ctl.Focus();

                        // The balloon appears 10 px from the left and 5 px above the control's
                        // bottom edge, and it hides after 2000 ms.
                        toolTipError.Show(ErrorMessage, ctl, new System.Drawing.Point(10, ctl.Height - 5), 2000);
                        // The type must match exactly, so a subclass of TextBoxEx takes the
                        // MiddleRight branch.
                        if (baseType== typeof(TextBoxEx))
                        {
                            TextBoxEx txt = (TextBoxEx)ctl;
                            // For numeric-only input modes the icon goes on the left. Every other
                            // control and mode puts it on the right.
                            if (txt.TextInputMode == InputMode.NumberOnly ||
                                txt.TextInputMode == InputMode.NumberOnlyPoint ||
                                txt.TextInputMode == InputMode.NumberOnlyPoint_None0)
                            {
                                errorProv.SetIconAlignment(ctl, ErrorIconAlignment.MiddleLeft);
                            }
                            else
                                errorProv.SetIconAlignment(ctl, ErrorIconAlignment.MiddleRight);
                        }
                        else
                            errorProv.SetIconAlignment(ctl, ErrorIconAlignment.MiddleRight);


                        // A padding of -20 draws the icon 20 px inside the control's edge instead
                        // of outside it.
                        errorProv.SetIconPadding(ctl, -20);
                        errorProv.SetError(ctl, ErrorMessage);
                    }
                }
                else
                {
                    // An empty message clears the icon that an earlier call set.
                    errorProv.SetError(ctl, ErrorMessage);

                }
            }
            else
            {
                if (ErrorMessage != "")
                {
                    MessageBox.Show(ErrorMessage, "유효성에라", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (isFormValidating) ctl.Focus();
                }
            }
        }
        /// <summary>
        /// Name으로 이를 부여한 해당 컨트롤의 핸들을 Return한다.
        /// </summary>
        public Control FindControl(String Name)
        {
            Control findControl = null;

            try
            {
                // hashNames maps a control name to its index in Hash, stored as a string. Any
                // failure, such as an unknown name or an index outside Hash, is swallowed, and the
                // method returns null. Callers must check for null.
                findControl = this.Hash[hashNames.Get(Name).ToInteger()];
            }catch { }

            return findControl;
        }

        /// <summary>
        /// This is a print hook around the document. The base version is empty, and Print_After
        /// pairs with it.
        /// </summary>
        public virtual void Print_Before (System.Drawing.Printing.PrintDocumentEx printDocument) { }
        /// <summary>
        /// 프린트 인쇄시 최종 처리 부분
        /// </summary>
        public virtual void printDocument_EndPrint(PrintEventArgs e) { }
        /// <summary>
        /// 프린트 인쇄전 체크리스트
        /// </summary>
        /// <param name="e"></param>
        public virtual void printDocument_BeginPrint(PrintEventArgs e) { }
        /// <summary>
        /// 프린트 인쇄시 데이터 처리 부분
        /// </summary>
        public virtual void printDocument_PrintPage(int PrintPage, PrintPageEventArgs e) { }
        public virtual void Print_After(System.Drawing.Printing.PrintDocumentEx printDocument) { }

    }
}
