/*
 * Shows the live state of the BD subsystem and relays its log and status messages. The constructor
 * installs MessageCore and BDStatusMessage as BD_DEFINE's static message hooks and subscribes to
 * three BD_DEFINE events. Load restores saved control state, and Shown starts a one-second timer.
 * Each tick invalidates the top table area, so every CellPaint handler rereads BD_DEFINE's
 * counters and settings and redraws its rows. Messages can arrive from any thread and reach
 * richTextBoxEx1 and lblStatus only through InvokeEx. FormClosing clears the hooks and saves
 * state; Disposed removes the event subscriptions.
 */
using static sydetro.iasm;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using sydetro;
using sydetro.Base.Socket;
using sydetro.Base;
using sydetro.Type;
using sydetro.Win.Tool.UI;

namespace sydetro.Base.BigData
{
    /// <summary>
    /// BigData 실시간 상태 Class
    /// </summary>
    public partial class FrmBDStatus : Form
    {
        /// <summary>
        /// Set to true only at the end of FrmBDStatus_Load, after the saved state is restored and
        /// the save-DB controls are synced.
        /// </summary>
        private bool LoadComplete = false;      //화면로딩중인가?
        /// <summary>
        /// Comes from the constructor argument. When it is null, ServerConClientText shows a
        /// placeholder instead of a client count.
        /// </summary>
        private SocketServer m_Server=null;    //연결중인 서버가 있는가?
        /// <summary>
        ///디비저장 여부를 확인
        /// </summary>
        public bool SaveDB = false;
        /// <summary>
        /// 셋팅값 저장시의 Key AppID
        /// </summary>
        public string AppIDS = "";

        //메세지
        /// <summary>
        /// 화면 클리어 라인의 사용 여부
        /// </summary>
        private bool doClearLine = false;
        /// <summary>
        /// 화면 클리어 라인의 기본 수치
        /// </summary>
        private int ClearLineCount = 0;
        /// <summary>
        /// 누적된 라인의 수
        /// </summary>
        private int AddLineCount = 0;       //현재 합계 Lin e수
        /// <summary>
        /// 메세지 출력 여부
        /// </summary>
        private bool NoMessage = false;

        /// <summary>
        /// Incremented once per timer tick, so it roughly counts the seconds since the form was
        /// first shown.
        /// </summary>
        private int timerWork = 0;
        /// <summary>
        /// Mirrors chkShowDebug. While it is false, MessageCore drops every message flagged as
        /// debug.
        /// </summary>
        private bool doShowDebug = false;

        /// <summary>
        /// The server may be null. Everything below that touches a control (PanMessage,
        /// chkSaveMode, Name) depends on InitializeComponent having run first.
        /// </summary>
        public FrmBDStatus(SocketServer _m_Server)
        {
            m_Server = _m_Server;
            InitializeComponent();

            // Name is set to "FrmBDStatus" inside InitializeComponent, so this key is built after
            // it. The same key is used for AutoRestoreFormStatus in Load and AutoSaveFormStatus in
            // FormClosing, so both address the same saved entry.
            AppIDS = Module.AppExecute() + "@" + Name;

            // The designer places the message panel at a fixed location. Docking it to Fill at
            // runtime makes it take whatever space remains below the top-docked PanOper and
            // PanTop.
            PanMessage.Dock = DockStyle.Fill;

            /// BD_DEFINE 의 연결된 메세지 처리 함수를 자신으로 설정한다...
            BD_DEFINE.BD_MessageFnc = MessageCore;
            // Both hooks are single delegate slots, not events, so assigning them replaces any
            // earlier form's handlers. They are set back to null in FrmBDStatus_FormClosing.
            BD_DEFINE.BD_StatusMessageFnc = BDStatusMessage;

            /// 연동 메세지 이벤트 처리 추가
            BD_DEFINE.KeySyncComplete += BD_DEFINE_KeySyncComplete;
            // These subscriptions on the static BD_DEFINE are removed in FrmBDStatus_Disposed, so
            // the static events do not keep calling into a disposed form.
            BD_DEFINE.BDLoadComplete += BD_DEFINE_BDLoadComplete;
            BD_DEFINE.KeySettingChanged += BD_DEFINE_KeySettingChanged;
            this.Disposed += FrmBDStatus_Disposed;

            /// 디비 저장 방식을 추가하고 선택한다.
            chkSaveMode.Items.Add(new CCBoxStringItem("DB Direct", 1));
            // The numeric values 1 and 2 match what DataSaveMode derives from the index (index +
            // 1), so the item order here must stay in step with that property.
            chkSaveMode.Items.Add(new CCBoxStringItem("DB Poller", 2));
            // Setting the index raises SelectedIndexChanged, so selValue is already 1 before Load
            // runs. State restored in Load may change it afterwards.
            chkSaveMode.SelectedIndex = 1;
        }

        #region Form 이벤트

        private void FrmBDStatus_Load(object sender, EventArgs e)
        {
            // Reapplies control values saved under AppIDS by AutoSaveFormStatus when the form last
            // closed.
            iasm.Forms.AutoRestoreFormStatus(AppIDS, this, "");
            // When the restored text reads as 0, the threshold defaults to 1000. Setting Text
            // raises TextChanged, which copies 1000 into ClearLineCount.
            if (txtClearLineCount.Text.ToInteger() == 0) txtClearLineCount.Text = "1000";
            /// 디비 저장 설정의 변경 이벤트를 받아 처리 되도록 상태를 반영한다.
            chkSaveDB_CheckedChanged(chkSaveDB, null);
            LoadComplete = true;
        }

        /// <summary>
        /// Detaches the three BD_DEFINE event handlers added in the constructor. The message hooks
        /// were already cleared in FormClosing.
        /// </summary>
        private void FrmBDStatus_Disposed(object sender, EventArgs e)
        {
            BD_DEFINE.KeySyncComplete -= BD_DEFINE_KeySyncComplete;
            BD_DEFINE.BDLoadComplete -= BD_DEFINE_BDLoadComplete;
            BD_DEFINE.KeySettingChanged -= BD_DEFINE_KeySettingChanged;
        }

        private void FrmBDStatus_Shown(object sender, EventArgs e)
        {
            // The repaint timer starts only once the form is visible, so the status tables are not
            // refreshed before they can be seen.
            timer1.Interval = 1000;
            timer1.Enabled = true;
        }

        private void FrmBDStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the hooks first stops BD_DEFINE from routing further messages into a form
            // that is closing. The event subscriptions stay until Disposed.
            BD_DEFINE.BD_MessageFnc = null;
            BD_DEFINE.BD_StatusMessageFnc = null;
            iasm.Forms.AutoSaveFormStatus(AppIDS, this, "");
        }
        #endregion

        #region 메세지 처리 이벤트

        private void chkClearLine_CheckedChanged(object sender, EventArgs e)
        {
            doClearLine = chkClearLine.Checked;
        }

        private void txtClearLineCount_TextChanged(object sender, EventArgs e)
        {
            // ClearLineCount takes whatever ToInteger yields. A value of 0 or below disables
            // auto-clearing even while chkClearLine is checked, because MessageCore requires
            // ClearLineCount > 0.
            ClearLineCount = txtClearLineCount.Text.ToInteger();
        }

        /// <summary>
        /// Shorthand for a normal line, flagged as neither an error nor a debug message.
        /// </summary>
        public void Message(string txt, Color color)
        {
            MessageCore(txt, color, false, false);
        }

        /// <summary>
        /// Reached directly or through BD_DEFINE.BD_MessageFnc, possibly from worker threads. The
        /// fields are read on the calling thread, and all text box access is marshalled with
        /// InvokeEx.
        /// </summary>
        public void MessageCore(string txt, Color color, bool isError, bool isDebugMessage)
        {
            if (NoMessage) return;                      //메세지를 표시 안하면 그냥 패스한다.
            // Uses the non-short-circuit & on two bools, which gives the same result as &&: a
            // debug message is dropped unless debug display is on.
            if (!doShowDebug & isDebugMessage) return;

            // The count is raised before the threshold check. With ClearLineCount 1000, the 1001st
            // message sees 1001 > 1000. The box text is flushed and cleared, and the count
            // restarts at 1 so this message is the first line of the new batch.
            AddLineCount++;
            if (doClearLine)                                //메세지 클리어 라인 설정 시
            {
                //멀틸 쓰레드 상태에서 충돌 방지
                if (ClearLineCount>0)
                {
                    if (AddLineCount > ClearLineCount)
                    {
                        richTextBoxEx1.InvokeEx(() => {
                            // The whole current text is appended to the log file before the box is
                            // emptied, so the trimmed lines are kept on disk rather than lost.
                            iasm.File.AppendLine(@"c:\BD_Message.log", richTextBoxEx1.Text, "");
                            richTextBoxEx1.Text = "";
                        });
                        AddLineCount = 1;
                    }
                }
            }

            // Each line is prefixed with the current time in brackets, followed by an error marker
            // when isError is set, then the text itself.
            string timetxt = "[" + ExtensionDateTime.ToStringDBMIL(DateTime.Now, true, DataBaseType.Unknown) + "] ";
            string errortxt = "";
            if (isError) errortxt = " *ERROR!! ";
            richTextBoxEx1.InvokeEx(() =>
            {
                richTextBoxEx1.AppendLine(timetxt + errortxt + txt,color);
            });
        }

        private void chkNoMessage_CheckedChanged(object sender, EventArgs e)
        {
            NoMessage = chkNoMessage.Checked;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        private void btnDeleteMessage_Click(object sender, EventArgs e)
        {
            // Clearing by hand does not reset AddLineCount. The auto-clear threshold keeps
            // counting from the last automatic clear, not from this one.
            richTextBoxEx1.Text = "";
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Invalidate(true) also invalidates child controls. All the nested tables in TopTable
            // therefore rerun their CellPaint handlers every second, which is how the displayed
            // counters stay current.
            timerWork++;
            TopTable.Invalidate(true);
        }

        private void chkShowDebug_CheckedChanged(object sender, EventArgs e)
        {
            doShowDebug = chkShowDebug.Checked;
        }

        /// <summary>
        /// Reached directly or through BD_DEFINE.BD_StatusMessageFnc. The first InvokeEx compares
        /// the new text and colour with the label's current ones. The second writes only the
        /// property that differs, so repeated identical status calls cause no label updates.
        /// </summary>
        public void BDStatusMessage(string mes, Color color)
        {
            bool doRefresh = false;
            lblStatus.InvokeEx(() =>
            {
                if (mes != lblStatus.Text || color != lblStatus.ForeColor) doRefresh = true;
            });


            if (doRefresh)
            {
                lblStatus.InvokeEx(() =>
                {
                    if (mes != lblStatus.Text) lblStatus.Text = mes;
                    if (color != lblStatus.ForeColor) lblStatus.ForeColor = color;
                });
            }
        }


        private void BD_DEFINE_KeySyncComplete(object sender, KeySyncCompleteEventArgs e)
        {
        }

        /// <summary>
        /// BD 데이터 로딩이 완료되었을 때 발생함...
        /// 화면을 다시 갱신 함..
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BD_DEFINE_BDLoadComplete(object sender, BDLoadCompleteEventArgs e)
        {
            //데이터가 로딩되어 키들의 데이터 갯수가 다시 취합되었을 경우 발생함...
            this.InvokeEx(() =>
            {
                // The event may be raised off the UI thread, so LoadData is marshalled onto the
                // form's thread.
                LoadData();
            });

        }

        /// <summary>
        /// 모든 설정이 변경 되었을 경우 다시그림..
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BD_DEFINE_KeySettingChanged(object sender, KeySettingChangedEventArgs e)
        {
            // Settings may have changed, so LoadData reselects defaults where nothing is selected
            // and then repaints every table.
            LoadData();
        }

        /// <summary>
        /// Shows the local SR option only when the program type is WatchPgm. If no send or DB
        /// setting is selected yet and the list is non-empty, it selects the first one so the
        /// detail tables have content. It then repaints the whole form.
        /// </summary>
        private void LoadData()
        {
            if (BD_DEFINE.PgmInfo != null)
            {
                PanSTLocalSR.Visible = (BD_DEFINE.PgmInfo.PgmType == BD_PGMType.WatchPgm);


                // For example, with SelSendSetting at -1 and three send settings, it becomes 0. An
                // existing selection is kept even if the list later shrinks; the paint handlers
                // guard against an index past the end.
                if (SelSendSetting < 0 && BD_DEFINE.PgmStoreSetting!=null && BD_DEFINE.PgmStoreSetting.SendSetting.Count>0)
                {
                    SelSendSetting = 0;
                }

                if (SelDBSaveSetting < 0 && BD_DEFINE.PgmStoreSetting!=null && BD_DEFINE.PgmStoreSetting.DBSaveSetting.Count>0)
                {
                    SelDBSaveSetting = 0;
                }
            }


            this.InvokeEx(() =>
            {
                // Control.Refresh invalidates the form and its children and repaints them at once,
                // rather than waiting for the next timer tick.
                Refresh();
            });


        }
        #endregion

        /// <summary>
        /// CellPaint is raised for each cell, so the item list is rebuilt on every call.
        /// DrawTableData then draws the part of the four rows that falls in the current cell.
        /// </summary>
        private void TableSystemInfo_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            List<DrawTableItem> item = new List<DrawTableItem>();
            item.Add(new DrawTableItem("회사명", BD_DEFINE.SystemInfo.BDCompanyName, "", HorizontalAlignment.Left));
            item.Add(new DrawTableItem("시스템명", BD_DEFINE.SystemInfo.BDSystemName, "", HorizontalAlignment.Left));
            item.Add(new DrawTableItem("일자종류", BD_DEFINE.ToText(BD_DEFINE.SystemInfo.bdHeader, true), "", HorizontalAlignment.Left));
            // Shows the first text when useBDSystem is true and the second when it is false.
            item.Add(new DrawTableItem("초기화완료", BD_DEFINE.SystemInfo.useBDSystem.ToYesNoString("완료", "-"), "", HorizontalAlignment.Left));
            ItemPaintArgs.DrawTableData((TableLayoutPanelEx)sender, e, item);
        }

        /// <summary>
        /// 프로그램이 저장하는 Store명의 목록
        /// </summary>
        public string AllStoreName
        {
            // Joins the store keys with commas, naming the empty key with a fixed label. For keys
            // "" and "A" the text grows to "전역,A," and RemoveRight trims it to "전역,A". It returns
            // "" when PgmInfo is null.
            get
            {
                string rel = "";
                BD_PGMSetting pgm = BD_DEFINE.PgmInfo;
                if (pgm == null) return rel;
                for (int i = 0; i < pgm.ALLStoreSetting.Count; i++)
                {
                    string name = pgm.ALLStoreSetting.Keys[i];
                    if (name == "") name = "전역";
                    rel = rel + name + ",";
                }
                return rel.RemoveRight(",");
            }
        }

        private void TablePGMInfo_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            BD_PGMSetting PgmInfo = BD_DEFINE.PgmInfo;
            // Without program info, the cells stay blank.
            if (PgmInfo == null) return;

            List<DrawTableItem> item = new List<DrawTableItem>();
            item.Add(new DrawTableItem("ID", PgmInfo.PgmID, "", HorizontalAlignment.Left));
            item.Add(new DrawTableItem("상세명칭", PgmInfo.FullName, "", HorizontalAlignment.Left));
            item.Add(new DrawTableItem("프로그램종류", BD_DEFINE.ToText(PgmInfo.PgmType), "", HorizontalAlignment.Left));
            item.Add(new DrawTableItem("통신제품ID", PgmInfo.ProductID, "", HorizontalAlignment.Left));
            // The store cell shows a placeholder when there is no store setting, another when its
            // name is blank, then "/" and the total number of store settings.
            string store = "";
            if (BD_DEFINE.PgmStoreSetting == null)
            {
                store = "(설정없음)";
            }
            else
            {
                store = BD_DEFINE.PgmStoreSetting.DataStoreName;
                if (store.ToTrim() == "") store = "(이름없음)";
            }

            item.Add(new DrawTableItem("Store설정", store+"/"+PgmInfo.ALLStoreSetting.Count.FormatNumber(), "", HorizontalAlignment.Left));
            ItemPaintArgs.DrawTableData((TableLayoutPanelEx)sender, e, item);
        }


        /// <summary>
        /// Either a placeholder, when the form was built without a server, or the server's current
        /// client count followed by " Client".
        /// </summary>
        public string ServerConClientText
        {
            get
            {
                string rel = "";
                if (m_Server == null)
                {
                    rel = "(서버아님)";
                }
                else
                {
                    rel = m_Server.DATA.Clients.Count.FormatNumber() + " Client";
                }
                return rel;
            }
        }
        /// <summary>
        /// Each connection kind adds its total and connected rows only when its count is above
        /// zero, so the rows below move up when a kind is absent. The key and sync counters are
        /// always shown.
        /// </summary>
        private void TableConInfo_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {

            List<DrawTableItem> item = new List<DrawTableItem>();
            item.Add(new DrawTableItem("전체전송기수", BD_DEFINE.ALLST_TotalCount.FormatNumber(), "개", HorizontalAlignment.Right));
            item.Add(new DrawTableItem("접속Client수", ServerConClientText, "", HorizontalAlignment.Right));
            if (BD_DEFINE.ALLST_SystemClient_Count>0)
            {
                item.Add(new DrawTableItem("PGM->Server연결", BD_DEFINE.ALLST_SystemClient_Count.FormatNumber(), "개", HorizontalAlignment.Right));
                item.Add(new DrawTableItem("연결완료수", BD_DEFINE.ALLST_SystemClient_Connected.FormatNumber(), "개", HorizontalAlignment.Right));
            }
            if (BD_DEFINE.ALLST_STLocalServer_Count>0)
            {
                item.Add(new DrawTableItem("Remote->Main", BD_DEFINE.ALLST_STLocalServer_Count.FormatNumber(), "개", HorizontalAlignment.Right));
                item.Add(new DrawTableItem("연결완료수", BD_DEFINE.ALLST_STLocalServer_Connected.FormatNumber(), "개", HorizontalAlignment.Right));
            }
            if (BD_DEFINE.ALLST_STClient_Count > 0)
            {
                item.Add(new DrawTableItem("전송용연결", BD_DEFINE.ALLST_STClient_Count.FormatNumber(), "개", HorizontalAlignment.Right));
                item.Add(new DrawTableItem("연결완료수", BD_DEFINE.ALLST_STClient_Connected.FormatNumber(), "개", HorizontalAlignment.Right));
            }

            item.Add(new DrawTableItem("접속동기화REQ", BD_DEFINE.SyncRequestByteString, "Byte", HorizontalAlignment.Right));
            item.Add(new DrawTableItem("접속동기화RES", BD_DEFINE.SyncResponseByteString, "Byte", HorizontalAlignment.Right));
            item.Add(new DrawTableItem("접속동기화결과", BD_DEFINE.SyncResultString, "", HorizontalAlignment.Left));
            item.Add(new DrawTableItem("전체키개수", BD_DEFINE.ALL_KEYINFO.Count.FormatNumber(), "개", HorizontalAlignment.Right));
            item.Add(new DrawTableItem("키변경전송", BD_DEFINE.SyncCommSendCount.FormatNumber(), "개", HorizontalAlignment.Right));
            item.Add(new DrawTableItem("실시간키추가", BD_DEFINE.SyncCommAddCount.FormatNumber(), "개", HorizontalAlignment.Right));
            item.Add(new DrawTableItem("실시간키변경", BD_DEFINE.SyncCommModifyCount.FormatNumber(), "개", HorizontalAlignment.Right));
            item.Add(new DrawTableItem("실시간키삭제", BD_DEFINE.SyncCommDeleteCount.FormatNumber(), "개", HorizontalAlignment.Right));
            ItemPaintArgs.DrawTableData((TableLayoutPanelEx)sender, e, item);
        }

        /// <summary>
        /// The receive and send blocks appear only once their count is positive. The rates divide
        /// by the seconds elapsed since the matching start time.
        /// </summary>
        private void TableTrasfers_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            List<DrawTableItem> item = new List<DrawTableItem>();
            if (BD_DEFINE.BD_ReceiveCount>0)
            {
                item.Add(new DrawTableItem("수신개수", BD_DEFINE.BD_ReceiveCount.FormatNumber(), "개", HorizontalAlignment.Left));
                // For example, 500 received items with a start time 250 seconds ago gives 500 /
                // 250 = "2.00".
                item.Add(new DrawTableItem("초당처리율", (BD_DEFINE.BD_ReceiveCount / DateTime.Now.Subtract(BD_DEFINE.BD_ReceiveStartTime).TotalSeconds).ToString("0.00"), "개/초", HorizontalAlignment.Left));
                item.Add(new DrawTableItem("수신용량", BD_DEFINE.BD_ReceiveByteSum.FormatByte(), "Bytes", HorizontalAlignment.Left));
                // The byte sum is divided by elapsed seconds the same way, then formatted by
                // FormatByte.
                item.Add(new DrawTableItem("수신BPS", (BD_DEFINE.BD_ReceiveByteSum / DateTime.Now.Subtract(BD_DEFINE.BD_ReceiveStartTime).TotalSeconds).FormatByte(), "bps", HorizontalAlignment.Left));
            }
            if (BD_DEFINE.BD_SendCount>0)
            {
                item.Add(new DrawTableItem("발송개수", BD_DEFINE.BD_SendCount.FormatNumber(), "개", HorizontalAlignment.Left));
                item.Add(new DrawTableItem("초당처리율", (BD_DEFINE.BD_SendCount / DateTime.Now.Subtract(BD_DEFINE.BD_SendStartTime).TotalSeconds).ToString("0.00"), "개/초", HorizontalAlignment.Left));
                item.Add(new DrawTableItem("발송용량", BD_DEFINE.BD_SendByteSum.FormatByte(), "Bytes", HorizontalAlignment.Left));
                item.Add(new DrawTableItem("발송BPS", (BD_DEFINE.BD_SendByteSum / DateTime.Now.Subtract(BD_DEFINE.BD_SendStartTime).TotalSeconds).FormatByte(), "bps", HorizontalAlignment.Left));
            }
            item.Add(new DrawTableItem("발송대기수", BD_DEFINE.SendingCount.FormatNumber(), "개", HorizontalAlignment.Left));
            item.Add(new DrawTableItem("SendingSkip", BD_DEFINE.SendSkipCount.FormatNumber(), "개", HorizontalAlignment.Left));
            ItemPaintArgs.DrawTableData((TableLayoutPanelEx)sender, e, item);
        }


        /// <summary>
        /// Only the counts and byte sums are zeroed; the start times used by the rate rows are left
        /// as they are. The zero counts hide both blocks until new traffic arrives.
        /// </summary>
        private void btnResetComm_Click(object sender, EventArgs e)
        {
            BD_DEFINE.BD_ReceiveCount = 0;
            BD_DEFINE.BD_ReceiveByteSum = 0;
            BD_DEFINE.BD_SendCount = 0;
            BD_DEFINE.BD_SendByteSum = 0;
        }

        /// <summary>
        /// 디비 처리 프로그램 실행 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRunDBPooler_Click(object sender, EventArgs e)
        {
            // The executable is looked for in the application's own folder. If it is not found,
            // nothing happens and no message is shown.
            string path = iasm.Module.AppPath() + "BD_Pooler_Manager.exe";
            if (iasm.File.FileExist(path, true))
            {
                // Passes the DB pool directory from SystemInfo as a -rootdir: argument.
                string param = "-rootdir:" + BD_DEFINE.SystemInfo.DBPoolDir;
                iasm.Process.RunProcess(path, param);
            }
        }

        private void chkSaveDB_CheckedChanged(object sender, EventArgs e)
        {
            // SaveDB is the public mirror of the checkbox. The mode combo is editable only while
            // saving is on.
            SaveDB = chkSaveDB.Checked;
            chkSaveMode.Enabled = chkSaveDB.Checked;
        }

        /// <summary>
        /// Holds the combo's selected index. DataSaveMode reads it.
        /// </summary>
        private int selValue = 0;
        private void chkSaveMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            selValue = chkSaveMode.SelectedIndex;
        }

        /// <summary>
        /// Returns NONE while DB saving is off. Otherwise it returns the index plus one: index 0
        /// casts to value 1 and index 1 to value 2, matching the item values added in the
        /// constructor.
        /// </summary>
        public BDDataSaveMode DataSaveMode
        {
            get
            {
                BDDataSaveMode rel = BDDataSaveMode.NONE;
                if (chkSaveDB.Checked) rel = (BDDataSaveMode)(selValue + 1);
                return rel;
            }
        }

        /// <summary>
        /// 로컬서버 전송형 수신을 활성화 처리 할 것 인가?
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSTLocalSR_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the checkbox straight into the global BD_DEFINE flag. There is no local copy.
            BD_DEFINE.useSTLocalServerSendReceive = chkSTLocalSR.Checked;
        }

        /// <summary>
        /// Draws one button per send setting, captioned with its Display text, and highlights
        /// SelSendSetting. Nothing is drawn while there is no store setting.
        /// </summary>
        private void TableBtnSendSetting_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (BD_DEFINE.PgmStoreSetting == null) return;
            List<SendDataSetting> st = BD_DEFINE.PgmStoreSetting.SendSetting;
            List<string> buttonCaption = new List<string>();
            for (int i = 0; i < st.Count; i++)
            {
                SendDataSetting a = st[i];
                buttonCaption.Add(a.Display);
            }

            TableLayoutPanelEx tb = sender as TableLayoutPanelEx;
            BDCtlControl.DrawSelectButton(tb, e, true, st.Count, SelSendSetting , buttonCaption);
        }

        /// <summary>
        /// A value of -1 means no send setting is selected. It becomes 0 in LoadData or takes the
        /// clicked index.
        /// </summary>
        private int SelSendSetting = -1;
        private void TableBtnSendSetting_MouseClick(object sender, MouseEventArgs e)
        {
            TableLayoutPanelEx tb = sender as TableLayoutPanelEx;
            // A negative index means the click missed every button. The selection then stays as it
            // is.
            int index = BDCtlControl.SelectButtonindex(tb, e, false, -1);
            if (index >= 0)
            {
                if (SelSendSetting != index)
                {
                    SelSendSetting = index;
                    List<SendDataSetting> sendList = BD_DEFINE.PgmStoreSetting.SendSetting;
                    SendDataSetting store = sendList[SelSendSetting];
                    // Only the detail table is repainted, since it alone depends on the selected
                    // send setting.
                    TableSendSetting.Invalidate();
                }
            }
            // The settings picture is enabled once any send setting has been selected.
            btnSendSetting.Enabled = (SelSendSetting >= 0);
        }

        private void TableBtnSendSetting_MouseMove(object sender, MouseEventArgs e)
        {
            TableLayoutPanelEx tb = sender as TableLayoutPanelEx;
            BDCtlControl.ShowButtonToolTip(tb, e, toolTip1);
        }

        /// <summary>
        /// Returns without drawing when nothing is selected or when the selected index lies beyond
        /// the current list.
        /// </summary>
        private void TableSendSetting_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (SelSendSetting < 0) return;
            List<SendDataSetting> st = BD_DEFINE.PgmStoreSetting.SendSetting;
            if (SelSendSetting >= st.Count) return;
            SendDataSetting st_setting = st[SelSendSetting];


            List<DrawTableItem> storeinfo = new List<DrawTableItem>();
            storeinfo.Add(new DrawTableItem("ID", st_setting.SendID,"", HorizontalAlignment.Left));
            storeinfo.Add(new DrawTableItem("표시명", st_setting.Display, "", HorizontalAlignment.Left));
            storeinfo.Add(new DrawTableItem("DeadBand사용", st_setting.UseDeadBand.ToYesNoString("사용", "미사용(전체기준)"), "", HorizontalAlignment.Left));
            // Transfer types with extra fields add rows for them. The other cases add nothing and
            // fall through to the common trailing row.
            switch (st_setting.UseSend)
            {
                case TransferType.DataTransfer:
                    break;
                case TransferType.ProductSend:
                    storeinfo.Add(new DrawTableItem("제품명", st_setting.RT_Product.ToAppendString(","), "(전송할제품ID)", HorizontalAlignment.Left));
                    break;
                case TransferType.BigDataSend:
                    break;
                case TransferType.STClient:
                    storeinfo.Add(new DrawTableItem("전송서버", st_setting.ST_ServerAddr, "", HorizontalAlignment.Left));
                    storeinfo.Add(new DrawTableItem("전송포트", st_setting.ST_ServerPort.FormatNumber(), "", HorizontalAlignment.Left));
                    storeinfo.Add(new DrawTableItem("제품ID", st_setting.ST_ProductID, "", HorizontalAlignment.Left));
                    storeinfo.Add(new DrawTableItem("ID", st_setting.ST_ClientID, "", HorizontalAlignment.Left));
                    // Only the password length is shown, never its characters.
                    storeinfo.Add(new DrawTableItem("암호", st_setting.ST_ClientPW.Length.FormatNumber(),"(글자수)", HorizontalAlignment.Left));
                    break;
                case TransferType.STLocalSR:
                    break;
                case TransferType.FTP:
                    storeinfo.Add(new DrawTableItem("FTP서버", st_setting.FTP_Address, "", HorizontalAlignment.Left));
                    storeinfo.Add(new DrawTableItem("FTP포트", st_setting.FTP_Port.FormatNumber(), "", HorizontalAlignment.Left));
                    storeinfo.Add(new DrawTableItem("ID", st_setting.FTP_ID, "", HorizontalAlignment.Left));
                    storeinfo.Add(new DrawTableItem("암호", st_setting.FTP_PW.Length.FormatNumber(), "(글자수)", HorizontalAlignment.Left));
                    break;
                case TransferType.XMLFolderUp:
                    break;
            }
            storeinfo.Add(new DrawTableItem("로컬폴더", st_setting.Display, "(직접저장또는캐쉬저장)", HorizontalAlignment.Left));

            ItemPaintArgs.DrawTableData((TableLayoutPanelEx)sender, e, storeinfo);
        }

        /// <summary>
        /// Opens the selected send setting in a dialog. On OK, SaveData returns the changed values
        /// keyed by name, and the change event fires only when at least one value changed.
        /// Cancelled or unchanged edits notify nothing.
        /// </summary>
        private void btnSendSetting_Click(object sender, EventArgs e)
        {
            if (SelSendSetting < 0)
            {
                // A click with no selection also disables the picture, so it cannot be clicked
                // again until a setting is chosen.
                btnSendSetting.Enabled = false;
                return;
            }

            List<SendDataSetting> st = BD_DEFINE.PgmStoreSetting.SendSetting;
            if (SelSendSetting >= st.Count) return;
            SendDataSetting st_setting = st[SelSendSetting];


            ctlSendDataSetting Sett = new ctlSendDataSetting();
            Sett.LoadData(st_setting, ModeText.Setting,true);
            if(BDCtlControl.ShowBDSettingWin(Sett)==DialogResult.OK)
            {
                SortedList<string, ChangedValue> Changed = Sett.SaveData(true);
                if(Changed.Count>0)
                {
                    BD_DEFINE.Fire_Changed_SendDataSetting(this, st_setting, Changed);
                }
            }
        }

        /// <summary>
        /// Same button strip as the send settings, built from the DB save settings and highlighting
        /// SelDBSaveSetting.
        /// </summary>
        private void TableBtnDBSetting_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (BD_DEFINE.PgmStoreSetting == null) return;
            List<SaveDataSetting> st = BD_DEFINE.PgmStoreSetting.DBSaveSetting;
            List<string> buttonCaption = new List<string>();
            for (int i = 0; i < st.Count; i++) buttonCaption.Add(st[i].Display);
            TableLayoutPanelEx tb = sender as TableLayoutPanelEx;
            BDCtlControl.DrawSelectButton(tb, e, true, st.Count, SelDBSaveSetting, buttonCaption);
        }

        /// <summary>
        /// A value of -1 means no DB save setting is selected. It is set by LoadData or by a click.
        /// </summary>
        private int SelDBSaveSetting = -1;
        private void TableBtnDBSetting_MouseClick(object sender, MouseEventArgs e)
        {
            TableLayoutPanelEx tb = sender as TableLayoutPanelEx;
            int index = BDCtlControl.SelectButtonindex(tb, e, false, -1);
            if (index >= 0)
            {
                if (SelDBSaveSetting != index)
                {
                    SelDBSaveSetting = index;
                    List<SaveDataSetting> st = BD_DEFINE.PgmStoreSetting.DBSaveSetting;
                    SaveDataSetting store = st[SelDBSaveSetting];
                    TableDBSetting.Invalidate();
                }
            }
            // The DB settings picture becomes clickable once any DB setting has been selected.
            btmDBSetting.Enabled = (SelDBSaveSetting >= 0);
        }

        private void TableBtnDBSetting_MouseMove(object sender, MouseEventArgs e)
        {
            TableLayoutPanelEx tb = sender as TableLayoutPanelEx;
            BDCtlControl.ShowButtonToolTip(tb, e, toolTip1);
        }

        /// <summary>
        /// Draws the selected DB save setting's SQL Server fields, with the password shown only as
        /// its length. It has the same index guards as the send detail.
        /// </summary>
        private void TableDBSetting_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (SelDBSaveSetting < 0) return;
            List<SaveDataSetting> st = BD_DEFINE.PgmStoreSetting.DBSaveSetting;
            if (SelDBSaveSetting >= st.Count) return;
            SaveDataSetting sdt_setting = st[SelDBSaveSetting];

            List<DrawTableItem> dbinfo = new List<DrawTableItem>();
            dbinfo.Add(new DrawTableItem("표시명", sdt_setting.Display, "", HorizontalAlignment.Left));
            dbinfo.Add(new DrawTableItem("사용여부", sdt_setting.UseSave.ToYesNoString("사용", "미사용(정지)"), "", HorizontalAlignment.Left));
            dbinfo.Add(new DrawTableItem("서버주소", sdt_setting.MSSQL_ServerAddr,"", HorizontalAlignment.Left));
            dbinfo.Add(new DrawTableItem("DB명", sdt_setting.MSSQL_ServerDB, "", HorizontalAlignment.Left));
            dbinfo.Add(new DrawTableItem("계정", sdt_setting.MSSQL_UID, "", HorizontalAlignment.Left));
            dbinfo.Add(new DrawTableItem("암호", sdt_setting.MSSQL_PW.Length.FormatNumber(), "(글자수)", HorizontalAlignment.Left));

            ItemPaintArgs.DrawTableData((TableLayoutPanelEx)sender, e, dbinfo);

        }

        /// <summary>
        /// Same edit flow as btnSendSetting_Click, using ctlSaveDataSetting and
        /// Fire_Changed_DBSaveSetting.
        /// </summary>
        private void btmDBSetting_Click(object sender, EventArgs e)
        {
            if (SelDBSaveSetting < 0)
            {
                btmDBSetting.Enabled = false;
                return;
            }

            List<SaveDataSetting> st = BD_DEFINE.PgmStoreSetting.DBSaveSetting;
            if (SelDBSaveSetting >= st.Count) return;
            SaveDataSetting st_setting = st[SelDBSaveSetting];

            ctlSaveDataSetting Sett = new ctlSaveDataSetting();
            Sett.LoadData(st_setting, ModeText.Setting, true);
            if (BDCtlControl.ShowBDSettingWin(Sett) == DialogResult.OK)
            {
                SortedList<string, ChangedValue> Changed = Sett.SaveData(true);
                if (Changed.Count > 0)
                {
                    BD_DEFINE.Fire_Changed_DBSaveSetting(this, st_setting, Changed);
                }
            }
        }

        /// <summary>
        /// Two command buttons; the captions double as their tooltips. The last clicked index stays
        /// highlighted through SelCommDebug.
        /// </summary>
        private void tableCoomStatusBtns_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            TableLayoutPanelEx tb = sender as TableLayoutPanelEx;
            List<string> Commands = new List<string>{ "s","c" };
            List<string> buttonCaption = new List<string>{ "보내고 받는 Sending 디버그", "Sending Flag all Clear" };

            BDCtlControl.DrawSelectButton(tb, e, true, Commands.Count, SelCommDebug, buttonCaption, Commands);
        }

        private void tableCoomStatusBtns_MouseMove(object sender, MouseEventArgs e)
        {
            TableLayoutPanelEx tb = sender as TableLayoutPanelEx;
            BDCtlControl.ShowButtonToolTip(tb, e, toolTip1);
        }

        private int SelCommDebug = -1;
        /// <summary>
        /// Button 0 lists every key whose isSending flag is set, with its sending time, and opens
        /// the list in Notepad. Button 1 clears every such flag. Both report through a message box
        /// when no key is flagged.
        /// </summary>
        private void tableCoomStatusBtns_MouseClick(object sender, MouseEventArgs e)
        {
            TableLayoutPanelEx tb = sender as TableLayoutPanelEx;
            int index = BDCtlControl.SelectButtonindex(tb, e, false, -1);
            if (index >= 0)
            {
                SelCommDebug = index;
                if (SelCommDebug == 0)
                {
                    int cnt = 0;
                    StringWriter sw = new StringWriter();
                    for (int i = 0; i < BD_DEFINE.ALL_KEYINFO.Count; i++)
                    {
                        KeyInfo r = BD_DEFINE.ALL_KEYINFO.Values[i];
                        if (r.Setting.isSending)
                        {
                            cnt++;
                            sw.WriteLine(r.UKey + " : " + r.Setting.SendingTime.ToStringDBMIL());
                        }
                    }
                    // The pending-send counter shown in the transfer table is recomputed from the
                    // flags just scanned.
                    BD_DEFINE.SendingCount = cnt;
                    if (cnt == 0)
                    {
                        MessageBox.Show("isSending인 키가 존재하지 않습니다.", "NoCount", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        iasm.Process.RunNotePadText(sw.ToTrim(""));
                    }
                }else if(SelCommDebug==1)
                {
                    int cnt = 0;
                    StringWriter sw = new StringWriter();
                    for (int i = 0; i < BD_DEFINE.ALL_KEYINFO.Count; i++)
                    {
                        KeyInfo r = BD_DEFINE.ALL_KEYINFO.Values[i];
                        if (r.Setting.isSending)
                        {
                            cnt++;
                            // The flag is changed in place on the shared key setting, so it takes
                            // effect for everything else that reads ALL_KEYINFO.
                            r.Setting.isSending = false;
                        }
                    }
                    if (cnt == 0)
                    {
                        MessageBox.Show("isSending인 키가 존재하지 않습니다.", "NoCount", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("총 " + cnt.ToString() + "개의 isSending Flag를 Clear 하였습니다.", "Clear", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // After the clear, no key is flagged, so the pending-send counter is set to 0
                    // whether or not any flag was found.
                    BD_DEFINE.SendingCount = 0;
                }
            }
        }

        /// <summary>
        /// Three command buttons, highlighted by SelSyncDebug and handled by index in
        /// tableSyncStatusBtns_MouseClick.
        /// </summary>
        private void tableSyncStatusBtns_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            TableLayoutPanelEx tb = sender as TableLayoutPanelEx;
            List<string> Commands = new List<string> { "k", "d", "s" };
            List<string> buttonCaption = new List<string> { "전체 키목록 조회(엑셀실행)", "상대 서버 데이터 동기화", "다시 설정 동기화 요청" };

            BDCtlControl.DrawSelectButton(tb, e, true, Commands.Count, SelSyncDebug, buttonCaption, Commands);
        }

        private void tableSyncStatusBtns_MouseMove(object sender, MouseEventArgs e)
        {
            TableLayoutPanelEx tb = sender as TableLayoutPanelEx;
            BDCtlControl.ShowButtonToolTip(tb, e, toolTip1);
        }

        private int SelSyncDebug = -1;
        private void tableSyncStatusBtns_MouseClick(object sender, MouseEventArgs e)
        {
            TableLayoutPanelEx tb = sender as TableLayoutPanelEx;
            int index = BDCtlControl.SelectButtonindex(tb, e, false, -1);
            if (index >= 0)
            {
                // Index 0 calls BD_DEFINE.ShowKeyCSV, index 1 sends a data sync request, and index
                // 2 sends a settings sync request through ixlaVel.BigData.
                SelSyncDebug = index;
                if (SelSyncDebug == 0)
                {
                    BD_DEFINE.ShowKeyCSV(true, 1);
                }
                else if (SelSyncDebug == 1)
                {
                    ixlaVel.BigData.SyncDataRequest();
                }
                else if (SelSyncDebug == 2)
                {
                    ixlaVel.BigData.SyncSettingRequest();
                }
            }
        }
    }
}
