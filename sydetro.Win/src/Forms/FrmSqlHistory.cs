/*
 * Keeps an on-screen log of executed SQL statements for one client and, when enabled, appends each
 * entry to a log file. The owner feeds it through Work_SqlExecuted, which builds one ListView row
 * per statement, trims the list against MaxLogScreen and hands the row to SaveLog. Closing is
 * intercepted: unless ForecedClose is set, the form only hides and raises FrmData with
 * OnCloseCancel, so the same instance and its rows survive between showings. Layout is recomputed
 * in FrmSqlHistory_Resize, which Load and MakeConnected also call directly.
 */
using sydetro.Events;
using sydetro.Type;
using sydetro.Win.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Win.Forms
{
    /// <summary>
    /// SQL 실행 기록
    /// </summary>
    public partial class FrmSqlHistory : Form
    {
        /// <summary>
        /// 메뉴 아이디
        /// </summary>
        private string MenuID = "SqlHistory";
        /// <summary>
        /// 메뉴 이름
        /// </summary>
        private string MenuTitle = "SQL 실행 기록";
        /// <summary>
        /// 메뉴 설명
        /// </summary>
        private string MenuDesc = "해당 클라이언트에서 요청한 모든 SQL의 기록입니다.";
        /// <summary>
        /// 메뉴 아이디
        /// </summary>
        public string MENUID { get => MenuID; }
        /// <summary>
        /// 메뉴 이름
        /// </summary>
        public string MENUTITLE { get => MenuTitle; }
        /// <summary>
        /// 메뉴 설명
        /// </summary>
        public string MENUDESC { get => MenuDesc; }

        /// <summary>
        /// 강제로 폼을 종료시킨다.
        /// </summary>
        public bool ForecedClose = false;
        /// <summary>
        /// 창 표시 최대 로그수
        /// </summary>
        public int MaxLogScreen = 0;
        /// <summary>
        /// 요청클라이언트 로그 저장 여부
        /// </summary>
        public bool SaveClientLogText = false;
        /// <summary>
        /// 프로그램별 로그저장 경로
        /// </summary>
        public string AppLogPath = "";
        /// <summary>
        /// 데이터보냈을 경우 발생 이벤트
        /// </summary>
        public event FrmDataEventHandler FrmData;
        /// <summary>
        /// FrmData을 발생시킨다.
        /// </summary>
        /// <param name="_Command"></param>
        public FrmDataEventArgs OnFrmData(EventType _Command)
        {
            // The args object is created even when nobody subscribes and is returned, so the
            // caller always gets a non-null result whose Command equals _Command.
            FrmDataEventArgs ee = new FrmDataEventArgs(_Command);
            if (FrmData != null)
            {
                // Handlers run synchronously on the calling thread before the args are returned.
                FrmData(this, ee);
            }
            return ee;
        }
        /// <summary>
        /// 폼이 보여진 후 요청 처리
        /// </summary>
        public bool FormRequestShown
        {
            set
            {
                // Write-only trigger: assigning false does nothing, and assigning true runs
                // Form_RequestShown each time it is set.
                if (!value) return;
                Form_RequestShown();
            }
        }
        /// <summary>
        /// 생성자
        /// </summary>
        public FrmSqlHistory(Image TitleBack, int _MaxLogScreen, bool _SaveClientLogText, string _AppLogPath)
        {
            InitializeComponent();
            // Runs after InitializeComponent because it works on the header controls the designer
            // creates.
            iasm.Project.NormalizeForm(PanHeader, picIcon, lblTitle, lblDesc, lblDesc2, null, "", "", HorizontalAlignment.Left, 3, false, true);
            MaxLogScreen = _MaxLogScreen;
            SaveClientLogText = _SaveClientLogText;
            AppLogPath = _AppLogPath;

            // A null TitleBack keeps the designer's default header background.
            if (TitleBack != null)
                PanHeader.BackgroundImage = TitleBack;
        }
        /// <summary>
        /// Load
        /// </summary>
        private void FrmSqlHistory_Load(object sender, EventArgs e)
        {
            // The resize handler ignores its arguments, so passing nulls is enough to lay out the
            // controls once before first display.
            FrmSqlHistory_Resize(null, null);
        }
        /// <summary>
        /// 폼이 보여진 후 호출
        /// </summary>
        private void Form_RequestShown()
        {
        }

        /// <summary>
        /// 폼이 보여준 후 발생
        /// </summary>
        private void FrmSqlHistory_Shown(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 폼을 강제로 종료하려는 경우
        /// </summary>
        private void FrmSqlHistory_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ForecedClose must be true before Close for the form to really close; the close
            // button and Esc (the CancelButton) both end up here.
            if (!ForecedClose)
            {
                // Cancelling and hiding keeps the instance alive, and OnCloseCancel tells the
                // owner the window was hidden rather than closed.
                e.Cancel = true;
                OnFrmData(EventType.OnCloseCancel);
                Hide();
            }
        }
        /// <summary>
        /// 리사이즈 퍼포먼스
        /// </summary>
        private void FrmSqlHistory_Resize(object sender, EventArgs e)
        {
            Rectangle rec = this.ClientRectangle;
            // Keeps the clear button 10 pixels from the right edge; at a client width of 800 and a
            // button width of 75 it sits at Left 715.
            btnClearAll.Left = rec.Width - btnClearAll.Width - 10;

            ListSql.Width = rec.Width;
            // The list fills the full width and everything below its own Top.
            ListSql.Height = rec.Height - ListSql.Top;

            // The placeholder panel covers the list, inset one pixel on each side, until the first
            // SQL arrives.
            PanNoClient.Left = ListSql.Left + 1;
            PanNoClient.Top = ListSql.Top;
            PanNoClient.Width = ListSql.Width - 2;
            PanNoClient.Height = rec.Height - PanNoClient.Top;
            // Centres the placeholder label inside the panel.
            lblNoClient.Left = (PanNoClient.ClientRectangle.Width - lblNoClient.Width) / 2;
            lblNoClient.Top = (PanNoClient.ClientRectangle.Height - lblNoClient.Height) / 2;

            // columnHeader3 is the sixth column in the designer's AddRange order, which is the one
            // that receives e.Sql.
            talroRo.Forms.FlexHeaderWidth(columnHeader3, 140 + 20 + 20 + 18, true);
        }
        /// <summary>
        /// 클라이언트 접속된경우
        /// </summary>
        public void MakeConnected()
        {
            // Re-runs the same layout pass that Load performs.
            FrmSqlHistory_Resize(null, null);
        }
        /// <summary>
        /// 클라이언트 접속 해체된 경우
        /// </summary>
        public void MakeDisConnected()
        {
        }
        /// <summary>
        /// SQL 수행
        /// </summary>
        public void Work_SqlExecuted(SqlExecutedEventArgs e)
        {
            // The whole row build runs inside InvokeEx, with AggregateExceptionHandle.ShowMessage
            // passed for failures.
            this.InvokeEx(() =>
            {
                // The first executed statement removes the placeholder that covers the list.
                PanNoClient.Visible = false;
                // MaxLogScreen 0 means no cap. Otherwise the list is cleared only once it holds
                // more than the cap, so with 100 it grows to 101 rows and the next statement
                // starts a fresh list.
                if (MaxLogScreen != 0)
                    if (ListSql.Items.Count > MaxLogScreen)
                        ListSql.Items.Clear();

                // The number is the row count plus one, so it restarts at 1 after any clear; it
                // fills both the checkbox text and the first sub-item.
                string Cnt = (ListSql.Items.Count + 1).ToString();
                ListViewItem li = new ListViewItem(Cnt);
                li.SubItems.Add(Cnt);
                li.SubItems.Add(DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());
                li.SubItems.Add(e.DbType.ToString());
                // Cells are added in a fixed order matching the nine columns: number, number,
                // time, database type, execute type, SQL, result, status, error.
                if (e.ExecuteType == SqlExecuteType.ExecuteSclar)
                {
                    li.SubItems.Add("Sclar");
                }
                else if (e.ExecuteType == SqlExecuteType.ExecuteNoneQuery)
                {
                    li.SubItems.Add("NoneQuery");
                }
                else
                {
                    li.SubItems.Add(e.ExecuteType.ToString());
                }
                li.SubItems.Add(e.Sql);
                // For a non-query a Result of "0" becomes 영향없음 and "3" becomes 영향:3개; for a reader
                // "0" becomes 자료없음 and anything else Success; other types show Result unchanged.
                if (e.ExecuteType == SqlExecuteType.ExecuteNoneQuery)
                {
                    if (e.Result == "0")
                    {
                        li.SubItems.Add("영향없음");
                    }
                    else
                    {
                        li.SubItems.Add("영향:" + e.Result + "개");
                    }
                }
                else if (e.ExecuteType == SqlExecuteType.ExecuteReader)
                {
                    if (e.Result == "0")
                    {
                        li.SubItems.Add("자료없음");
                    }
                    else
                    {
                        li.SubItems.Add("Success");
                    }
                }
                else
                {
                    li.SubItems.Add(e.Result);
                }
                // Failed statements are marked Err and tinted MistyRose so they stand out in the
                // grid.
                if (e.isSuccess)
                {
                    li.SubItems.Add("성공");
                }
                else
                {
                    li.SubItems.Add("Err");
                    li.BackColor = Color.MistyRose;
                }
                // ErrorMessage is added as the last cell whatever the outcome.
                li.SubItems.Add(e.ErrorMessage);
                ListSql.Items.Add(li);
                // Any exception from scrolling to the new row is swallowed so the row is still
                // passed on to the log.
                try
                {
                    li.EnsureVisible();
                }
                catch
                {
                }
                // Passing columnHeader3 hands the SQL column to the log writer.
                SaveLog(li, columnHeader3);
            }, AggregateExceptionHandle.ShowMessage);
        }
        /// <summary>
        /// 로그쓰기
        /// </summary>
        /// <param name="nn"></param>
        public void SaveLog(ListViewItem nn, ColumnHeader FlexColumn)
        {
            // Nothing is written unless file logging was enabled in the constructor.
            if (!SaveClientLogText) return;
            // The file name is built from AppLogPath together with the "SQL" and "SqlLog"
            // arguments.
            string FileName = iasm.File.GetLogFileName(AppLogPath, "SQL", "SqlLog");
            nn.ToLogFile(FileName, "관리자 SQL 사용 로그", FlexColumn);
        }
        /// <summary>
        /// 모두 지우기
        /// </summary>
        private void btnClearAll_Click(object sender, EventArgs e)
        {
            // Clearing also resets the row numbering, since numbers come from the current count.
            ListSql.Items.Clear();
        }
        /// <summary>
        /// 더블클릭       
        /// </summary>
        private void ListSql_DoubleClick(object sender, EventArgs e)
        {
            ListView lv = (ListView)sender;
            // Only a single selected row opens the detail view; none or several do nothing.
            if (lv.SelectedItems == null) return;
            if (lv.SelectedItems.Count != 1) return;

            ListViewItem lvi = lv.SelectedItems[0];

            // Shown modally with this form as owner, displaying the row's ToStringDebug text.
            FrmTextDebug frm = new FrmTextDebug("SQL 디버깅", lvi.ToStringDebug());
            frm.ShowDialog(this);
        }
        /// <summary>
        /// Up
        /// </summary>
        private void FrmSqlHistory_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// 닫기
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Goes through FrmSqlHistory_FormClosing, so unless ForecedClose is set this only
            // hides the form.
            Close();
        }

        /// <summary>
        /// 폼 이벤트 인자
        /// </summary>
        public class FrmDataEventArgs : EventArgs
        {
            /// <summary>
            /// 명령
            /// </summary>
            public EventType Command = EventType.None;
            /// <summary>
            /// 생성자
            /// </summary>
            public FrmDataEventArgs(EventType _Command)
            {
                // Command starts as None but is always overwritten here.
                Command = _Command;
            }
        }
        /// <summary>
        /// 이벤트 종류
        /// </summary>
        public enum EventType
        {
            None = 0,
            /// <summary>
            /// The only non-default command, raised when a close is turned into a hide.
            /// </summary>
            OnCloseCancel = 1,
        }
        /// <summary>
        /// 폼 이벤트 처리기
        /// </summary>
        public delegate void FrmDataEventHandler(object sender, FrmDataEventArgs e);
    }
}
