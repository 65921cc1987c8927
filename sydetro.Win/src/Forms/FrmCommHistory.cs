/*
 * Keeps an on-screen history of socket traffic: each sent or received packet becomes a row in a
 * packet ListView, and file transfer progress becomes rows in a second ListView below it. The
 * constructor calls CheckTab, which builds the single tab named by ProductID, putting the packet
 * list at Controls[0] and, when ShowFileLog holds, the file list at Controls[1]. Every later
 * handler finds those lists again by tab text and by that control index. Code names come from
 * CodeTrans handlers first, then SocketCommCode names for system packets, then the host's FrmData
 * reply. When SaveClientLogText is set, rows are also written to log files, and closing the form
 * only hides it unless ForecedClose is set.
 */
using sydetro.Base.Socket;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using System.Drawing.Imaging;
using sydetro.Type;

namespace sydetro.Win.Forms
{
    public partial class FrmCommHistory : Form
    {
        #region 폼 요구사항 함수 (별도 수정하지 말것)
        /// <summary>
        /// These three menu strings are exposed only through the read-only MENUID, MENUTITLE and
        /// MENUDESC properties; the methods in this class never read them.
        /// </summary>
        private string MenuID = "CommHistory";
        public string MENUID { get { return MenuID; } }
        private string MenuTitle = "통신 기록";
        public string MENUTITLE { get { return MenuTitle; } }
        private string MenuDesc = "클라이언트 프로그램의 전체 통신 기록을 조회합니다.";
        public string MENUDESC { get { return MenuDesc; } }

        /// <summary>
        /// Names the only tab this class creates. OnReceiveClient, OnSendClient and
        /// OnFileProgressWork use it to find their list, comparing trimmed lowercase tab text, so a
        /// tab named " socketclient" would also match.
        /// </summary>
        private string ProductID = "SocketClient";

        /// <summary>
        /// Lets the host react to the form. OnFrmData raises it and hands back the same args
        /// object, so a subscriber can answer by writing CodeStr.
        /// </summary>
        public event FrmDataEventHandler FrmData;
        /// <summary>
        /// Raises FrmData synchronously and returns the args afterwards. With no subscriber, the
        /// returned CodeStr is just the _CodeStr passed in. For example, the packet handlers pass
        /// code 42 as "42", so "42" ends up in the Code column.
        /// </summary>
        public FrmDataEventArgs OnFrmData(EventType _Command, ushort _Code=0, string _CodeStr="")
        {
            FrmDataEventArgs e = new FrmDataEventArgs(_Command, _Code, _CodeStr);
            if (FrmData != null)
            {
                FrmData(this, e);
            }

            return e;
        }
        /// <summary>
        /// OnCloseCancel is raised when a close is turned into a hide, and TransCommCode asks the
        /// host to name a packet code. None is the default in the args.
        /// </summary>
        public enum EventType
        {
            None,
            OnCloseCancel,
            TransCommCode
        }
        public class FrmDataEventArgs : EventArgs
        {
            /// <summary>
            /// The fields are public and writable because the args double as the return channel. A
            /// TransCommCode handler writes its text into CodeStr.
            /// </summary>
            public EventType Command = EventType.None;
            public ushort Code = 0;
            public string CodeStr = "";
            public FrmDataEventArgs(EventType _Command, ushort _Code, string _CodeStr)
            {
                Command = _Command;
                Code = _Code;
                CodeStr = _CodeStr;
            }
        }

        /// <summary>
        /// This is the first source of a code name. OnCodeTrans returns e.CodeStr, which stays ""
        /// unless a handler sets it.
        /// </summary>
        public event CodeTransEventHandler CodeTrans;
        /// <summary>
        /// Callers read a "" result as "not translated" and fall through to their next naming step.
        /// With no subscriber, every code comes back as "".
        /// </summary>
        public string OnCodeTrans(ushort m_Code)
        {
            CodeTransEventArgs e = new CodeTransEventArgs(m_Code);
            if (CodeTrans != null) CodeTrans(this, e);
            return e.CodeStr;
        }
        public class CodeTransEventArgs : EventArgs
        {
            public ushort Code = 0;
            public string CodeStr = "";
            public CodeTransEventArgs(ushort m_Code)
            {
                Code = m_Code;
            }
        }


        public delegate void FrmDataEventHandler(object sender, FrmDataEventArgs e);
        public delegate void CodeTransEventHandler(object sender, CodeTransEventArgs e);
        #endregion

        /// <summary>
        /// When false, FormClosing cancels the close and hides the form. The host must set it to
        /// true before calling Close if the form should really close.
        /// </summary>
        public bool ForecedClose = false;
        /// <summary>
        /// Set in the Shown handler and never cleared again, so hiding the form keeps it true.
        /// OnReceiveClient and OnSendClient drop every packet until the form has been shown once.
        /// </summary>
        public bool HaveShowen = false;

        /// <summary>
        /// InitializeComponent must run first because the following lines position PanHeader and
        /// CheckTab adds to TabMain. At this point ShowFileLog still holds its initializer value
        /// true, so the constructor's tab always gets its file list attached.
        /// </summary>
        public FrmCommHistory(Image TitleBack, int _MaxLogScreen, bool _SaveClientLogText, string _AppLogPath)
        {
            InitializeComponent();
            this.PanHeader.Left = 0;
            this.MaxLogScreen = _MaxLogScreen;
            SaveClientLogText = _SaveClientLogText;
            AppLogPath = _AppLogPath;

            // A null image keeps the background assigned in the designer.
            if (TitleBack != null) this.PanHeader.BackgroundImage = TitleBack;
            // Creates the ProductID tab with its packet and file lists. The returned TabPage is
            // not kept, because later code looks the tab up again by its text.
            CheckTab(ProductID);

            iasm.Project.NormalizeForm(PanHeader, picIcon, lblTitle, lblDesc, null, null, "", "", HorizontalAlignment.Left, 3, false, true, true);
        }

        /// <summary>
        /// Resize reads ShowFileLog every time to decide how to split each tab between the two
        /// lists. ShowHeader is read at Load, to hide the header, and in Resize, to choose
        /// TabMain.Top.
        /// </summary>
        public bool ShowFileLog = true;
        public bool ShowHeader = true;
        private void FrmCommHistory_Load(object sender, EventArgs e)
        {
            // Hiding the header before calling Resize lets the layout pass put TabMain at top 0
            // instead of below the header.
            if (!ShowHeader) PanHeader.Visible = false;
            FrmCommHistory_Resize(null, null);
        }

        /// <summary>
        /// This property is write-only. Assigning false is ignored, and assigning true calls
        /// Form_RequestShown.
        /// </summary>
        public bool FormRequestShown
        {
            set
            {
                if (!value) return;
                Form_RequestShown();
            }
        }
        private void Form_RequestShown()
        {


        }
        private void FrmCommHistory_Shown(object sender, EventArgs e)
        {
            HaveShowen = true;
        }
        /// <summary>
        /// Any close that is not forced is cancelled and turned into a hide. This includes btnClose
        /// and the Escape key, since btnClose is the CancelButton. The same instance and its rows
        /// therefore survive reopening. The host gets an OnCloseCancel notification before the
        /// hide.
        /// </summary>
        private void FrmCommHistory_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!ForecedClose)
            {
                e.Cancel = true;
                OnFrmData(EventType.OnCloseCancel);
                this.Hide();
            }
        }

        /// <summary>
        /// This is the central layout pass, also called after Load, tab changes, tab creation and
        /// MakeConnected. The header stretches to the client width and btnClearAll sits 10 px from
        /// its right edge. The PanNoClient overlay covers the tab area with its label centred in
        /// it. TabMain runs from just under the header, or from 0, down to the bottom.
        /// </summary>
        private void FrmCommHistory_Resize(object sender, EventArgs e)
        {
            ExtensionControl.InvokeEx(this, () =>
            {
                Rectangle r = this.ClientRectangle;
                PanHeader.Width = r.Width;
                btnClearAll.Left = r.Width - btnClearAll.Width - 10;

                PanNoClient.Left = TabMain.Left + 1;
                PanNoClient.Top = TabMain.Top;
                PanNoClient.Width = r.Width;
                PanNoClient.Height = r.Height - PanNoClient.Top;
                lblNoClient.Left = (PanNoClient.ClientRectangle.Width - lblNoClient.Width) / 2;
                lblNoClient.Top = (PanNoClient.ClientRectangle.Height - lblNoClient.Height) / 2;

                if (ShowHeader)
                {
                    TabMain.Top = PanHeader.Top + PanHeader.Height + 1;
                }
                else
                {
                    TabMain.Top = 0;
                }

                // TabMain starts one pixel left of the client area and its width exceeds the
                // client width by four.
                TabMain.Left = -1;
                TabMain.Width = r.Width + 4;
                TabMain.Height = r.Height - TabMain.Top;

                // Only pages that have controls are laid out. Controls[0] is taken to be the
                // packet ListView and Controls[1] the file ListView, in the order CheckTab adds
                // them.
                for (int i = 0; i < TabMain.TabPages.Count; i++)
                {
                    if (TabMain.TabPages[i].Controls.Count > 0)
                    {
                        ListView listViewControl = (ListView)TabMain.TabPages[i].Controls[0];
                        listViewControl.Width = TabMain.TabPages[i].ClientRectangle.Width;
                        // Column 7 is the Data column of the packet list, and 390 matches the
                        // width it is created with in CheckTab.
                        talroRo.Forms.FlexHeaderWidth(listViewControl.Columns[7], 390, true);

                        if (ShowFileLog)
                        {
                            // The packet list leaves 200 px plus 2 for the file list. For example,
                            // with a page client height of 600, the packet list at y=2 gets height
                            // 398. The file list then starts at 2+398=400 with height 200, ending
                            // at the page bottom.
                            listViewControl.Height = TabMain.TabPages[i].ClientRectangle.Height - 2 - 200;

                            ListView listViewFile = (ListView)TabMain.TabPages[i].Controls[1];
                            listViewFile.Top = TabMain.TabPages[i].Controls[0].Top + TabMain.TabPages[i].Controls[0].Height;
                            listViewFile.Width = TabMain.TabPages[i].ClientRectangle.Width;
                            listViewFile.Height = 200;
                            // For the file list, column 7 is FileName, created at the same 390
                            // width.
                            talroRo.Forms.FlexHeaderWidth(listViewFile.Columns[7], 390, true);
                        } else
                        {
                            listViewControl.Height = TabMain.TabPages[i].ClientRectangle.Height - 2;
                        }

                    }
                }

            }, AggregateExceptionHandle.ReDo);

        }

        /// <summary>
        /// Lays the lists out again, then hides the "no client" overlay that covers the tab area.
        /// The packet handlers also hide the overlay on every row they add.
        /// </summary>
        public void MakeConnected()
        {
            ExtensionControl.InvokeEx(this, () =>
            {
                FrmCommHistory_Resize(null, null);
                PanNoClient.Visible = false;
            }, AggregateExceptionHandle.ReDo);
        }
        public void MakeDisConnected()
        {
        }

        /// <summary>
        /// Finds the tab whose trimmed lowercase text equals the argument, or builds one with two
        /// detail-view lists. The parameter hides the ProductID field of the same name. ret is set
        /// inside the lambda and returned after InvokeEx.
        /// </summary>
        public TabPage CheckTab(string ProductID)
        {
            TabPage ret = null;

            ExtensionControl.InvokeEx(this, () =>
            {
                for (Int32 i = 0; i < TabMain.TabPages.Count; i++)
                {
                    TabPage tmp = TabMain.TabPages[i];
                    if (tmp.Text.ToTrimLower() == ProductID.ToTrimLower())
                    {
                        ret = tmp;
                        break;
                    }
                }

                if (ret == null)
                {
                    // Text and Name are both set to the product ID. The lookups in this class
                    // compare Text, not Name.
                    ret = new TabPage(ProductID);
                    ret.Name = ProductID;
                    TabMain.TabPages.Add(ret);

                    ListView listViewControl = new ListView();
                    listViewControl.Name = "lst" + ProductID;
                    listViewControl.Location = new Point(0, 2);
                    listViewControl.MultiSelect = false;
                    listViewControl.FullRowSelect = true;
                    listViewControl.BorderStyle = BorderStyle.FixedSingle;
                    listViewControl.Size = new Size(ret.ClientRectangle.Width, ret.ClientRectangle.Height);
                    listViewControl.View = View.Details;

                    // Packet rows fill these 13 columns by position: item text under the
                    // zero-width Chk column, then No, time, direction, system flag, Code, Mode,
                    // Data, TypeData, operation number, error, full packet hex and interpreted
                    // text. OnReceiveClient and OnSendClient add subitems in exactly this order,
                    // so inserting a column here shifts every value after it.
                    listViewControl.Columns.Add("Chk", 0, HorizontalAlignment.Center);
                    listViewControl.Columns.Add("No", 43, HorizontalAlignment.Center);
                    listViewControl.Columns.Add("시간", 150, HorizontalAlignment.Center);
                    listViewControl.Columns.Add("방향", 70, HorizontalAlignment.Center);
                    listViewControl.Columns.Add("시스템", 54, HorizontalAlignment.Center);
                    listViewControl.Columns.Add("Code", 180, HorizontalAlignment.Left);
                    listViewControl.Columns.Add("Mode", 80, HorizontalAlignment.Center);
                    listViewControl.Columns.Add("Data", 390, HorizontalAlignment.Left);
                    listViewControl.Columns.Add("TypeData", 91, HorizontalAlignment.Center);
                    listViewControl.Columns.Add("오퍼", 60, HorizontalAlignment.Center);
                    listViewControl.Columns.Add("오류", 150, HorizontalAlignment.Left);
                    listViewControl.Columns.Add("전체Byte", 150, HorizontalAlignment.Left);
                    listViewControl.Columns.Add("해석표시", 150, HorizontalAlignment.Left);
                    listViewControl.Visible = true;
                    // Only the packet list gets the double-click debug viewer. The file list has
                    // no handler.
                    listViewControl.DoubleClick += new EventHandler(ctl_DoubleClick);

                    listViewControl.DoubleBuffered(true);
                    ret.Controls.Add(listViewControl);
                    // Every packet list CheckTab creates is collected in the public ALLLIST.
                    ALLLIST.Add(listViewControl);

                    ListView listViewFile = new ListView();
                    listViewFile.Name = "lstf" + ProductID;
                    listViewFile.Location = new Point(0, 2);
                    listViewFile.MultiSelect = false;
                    listViewFile.FullRowSelect = true;
                    listViewFile.BorderStyle = BorderStyle.FixedSingle;
                    listViewFile.Size = new Size(ret.ClientRectangle.Width, ret.ClientRectangle.Height);
                    listViewFile.View = View.Details;

                    // This sets the 16-column layout that OnFileProgressWork writes by index.
                    // Column 5, FileKey, has width 0 and holds the transfer's FileNo, the key
                    // GetFileListViewItem and RemoveFileListViewItem match on. Columns 8 to 15 are
                    // percent, total, elapsed and remaining time, total and transferred size, bps
                    // and status.
                    listViewFile.Columns.Add("Chk", 0, HorizontalAlignment.Center);
                    listViewFile.Columns.Add("No", 43, HorizontalAlignment.Center);
                    listViewFile.Columns.Add("시간", 150, HorizontalAlignment.Center);
                    listViewFile.Columns.Add("방향", 70, HorizontalAlignment.Center);
                    listViewFile.Columns.Add("시스템", 54, HorizontalAlignment.Center);
                    listViewFile.Columns.Add("FileKey", 0, HorizontalAlignment.Left);
                    listViewFile.Columns.Add("Code", 180, HorizontalAlignment.Left);
                    listViewFile.Columns.Add("FileName", 390, HorizontalAlignment.Left);
                    listViewFile.Columns.Add("%", 80, HorizontalAlignment.Center);
                    listViewFile.Columns.Add("전체시간", 70, HorizontalAlignment.Center);
                    listViewFile.Columns.Add("진행시간", 70, HorizontalAlignment.Center);
                    listViewFile.Columns.Add("남은시간", 70, HorizontalAlignment.Center);
                    listViewFile.Columns.Add("전체크기", 80, HorizontalAlignment.Right);
                    listViewFile.Columns.Add("전송크기", 80, HorizontalAlignment.Right);
                    listViewFile.Columns.Add("bps", 120, HorizontalAlignment.Right);
                    listViewFile.Columns.Add("상태", 70, HorizontalAlignment.Center);

                    // When ShowFileLog is false the file list is built but never attached, so the
                    // tab holds only Controls[0]. Resize's else branch then gives the packet list
                    // the full height.
                    if (ShowFileLog)
                    {
                        listViewFile.Visible = true;
						listViewFile.DoubleBuffered(true);
						ret.Controls.Add(listViewFile);
                        ALLLIST_File.Add(listViewFile);
                    }

                    // Lays out the new lists at once. Their initial size only copies the page's
                    // client rectangle at creation time.
                    FrmCommHistory_Resize(null, null);
                }
            }, AggregateExceptionHandle.ReDo);

            return ret;
        }

        /// <summary>
        /// Opens a modal debug window for the one selected packet row. Zero or several selected
        /// rows do nothing.
        /// </summary>
        private void ctl_DoubleClick(object sender, EventArgs e)
        {
            ListView listViewControl = (ListView)sender;
            if ((listViewControl.SelectedItems == null) || (listViewControl.SelectedItems.Count != 1)) return;

            ListViewItem listViewItemControl = listViewControl.SelectedItems[0];
            object[] OB = null;
            string[] OB_N = null;

            if (listViewItemControl.Tag != null)
            {
                // The exact type check sends only a PACKET tag down this branch. It shows the
                // packet and its Data side by side with two captions; any other tag is shown alone
                // with no captions, and a null tag passes OB as null.
                if (listViewItemControl.Tag.GetType() == typeof(Base.Socket.PACKET))
                {
                    Base.Socket.PACKET PACK = (Base.Socket.PACKET)listViewItemControl.Tag;
                    OB = new object[] { PACK, PACK.Data };
                    OB_N = new string[] { "PACKET 구조체", "PACKET Data 구조체" };
                }
                else
                {
                    OB = new object[] {listViewItemControl.Tag};
                }
            }

            // The window text comes from the row itself through ToStringDebug, so it works even
            // when the row has no Tag.
            FrmTextDebug frmTextDebug = new FrmTextDebug("통신 디버깅", listViewItemControl.ToStringDebug(), OB, OB_N);
            frmTextDebug.ShowDialog(this);

        }

        /// <summary>
        /// Adds one "수신" (received) row per incoming packet to the packet list of the ProductID
        /// tab. Nothing happens before the form's first Shown event, or when that tab has no
        /// controls. The whole body runs through ExtensionControl.InvokeEx with
        /// AggregateExceptionHandle.ReDo.
        /// </summary>
        public void OnReceiveClient(SocketClient socket, OnReceiveClientEventArgs e, string TransData="")
        {
            if (!this.HaveShowen) return;

            ExtensionControl.InvokeEx(this, () =>
            {
                PanNoClient.Visible = false;

                ListView listViewControl = null;

                for (Int32 i = 0; i < TabMain.TabPages.Count; i++)
                {
                    if (TabMain.TabPages[i].Text.ToTrimLower() == ProductID.ToTrimLower())
                    {
                        if (TabMain.TabPages[i].Controls.Count > 0) listViewControl = (ListView) TabMain.TabPages[i].Controls[0];
                        break;
                    }
                }

                if (listViewControl != null)
                {
                    try
                    {
                        // With MaxLogScreen 0 the list grows without limit. Otherwise the list is
                        // emptied, not trimmed, once it holds more rows than the cap. With a cap
                        // of 500, the row count reaches 501, and the next packet clears the list
                        // and becomes No 1. Rows cleared here are not passed to SaveLog again.
                        if (MaxLogScreen != 0)
                        {
                            if (listViewControl.Items.Count > MaxLogScreen) listViewControl.Items.Clear();
                        }
                    }
                    catch
                    {

                    }

                    // The row number is the current count plus one and is used for both the item
                    // text and the No column. It restarts at 1 after each clear.
                    Int32 iCount = listViewControl.Items.Count+1;
                    ListViewItem List = new ListViewItem(iCount.ToString());
                    List.SubItems.Add(iCount.ToString());
                    List.SubItems.Add(ExtensionDateTime.ToStringFull(DateTime.Now, false));
                    List.SubItems.Add("수신");
                    if (e.Packet.isSystemPacket)
                    {
                        List.SubItems.Add("Y");
                    }
                    else
                    {
                        List.SubItems.Add("");
                    }

                    // The Code column is chosen in order: a non-empty CodeTrans answer, then the
                    // SocketCommCode enum name for system packets, then the host's TransCommCode
                    // reply. If any step throws, the raw number is shown. For example, code 42
                    // from a non-system packet with no handlers shows "42".
                    try
                    {
                        string sClsCode = OnCodeTrans(e.Packet.Code);
                        if (sClsCode != "")
                        {
                            List.SubItems.Add(sClsCode);
                        }
                        else
                        {
                            if (e.Packet.isSystemPacket)
                            {
                                List.SubItems.Add(((SocketCommCode)e.Packet.Code).ToString());
                            }
                            else
                            {
                                List.SubItems.Add(OnFrmData(EventType.TransCommCode, e.Packet.Code, e.Packet.Code.ToString()).CodeStr);
                            }
                        }

                    }
                    catch
                    {
                        List.SubItems.Add(e.Packet.Code.ToString());
                    }

                    // Mode and Data depend on PacketType. Byte payloads are shown as hex, files as
                    // "name | save name | size", text as-is, a DataTable as its row count, and
                    // string arrays comma-joined.
                    if (e.Packet.PacketType == PacketDataType.BYTES_DATA)
                    {
                        List.SubItems.Add("byte");
                        List.SubItems.Add(sydetro.iasm.Convert.ByteToHexDisplay(e.Packet.Data.Byte));
                    }
                    else if (e.Packet.PacketType == PacketDataType.FILE_DATA)
                    {
                        List.SubItems.Add("file");
                        List.SubItems.Add(e.Packet.Data.FileInfo.FileName + " | " + e.Packet.Data.FileInfo.SaveFileName + " | " + e.Packet.Data.FileInfo.FileSize.ToString());
                    }
                    else if (e.Packet.PacketType == PacketDataType.STRING_DATA)
                    {
                        List.SubItems.Add("text");
                        List.SubItems.Add(e.Packet.Data.String);
                    }
                    else if (e.Packet.PacketType == PacketDataType.DATATABLE)
                    {
                        List.SubItems.Add("DT");
                        if (e.Packet.Data.DataTable == null)
                        {
                            List.SubItems.Add("no data");
                        }
                        else
                        {
                            List.SubItems.Add(e.Packet.Data.DataTable.Rows.Count.ToString() + " row");
                        }

                    }
                    else if (e.Packet.PacketType == PacketDataType.STRING_ARRAY_DATA)
                    {
                        List.SubItems.Add("array");

                        // Each element is followed by a comma, and RemoveRight(",") is then
                        // applied to the joined text, so ["a","b"] is first built as "a,b,".
                        string strStringArray = "";
                        for (Int32 p = 0; p < e.Packet.Data.StringArray.Length; p++)
                        {
                            strStringArray += (e.Packet.Data.StringArray[p] + ",");
                        }

                        strStringArray = strStringArray.RemoveRight(",");
                        List.SubItems.Add(strStringArray);
                    }

                    // A null TypeData shows "-". Otherwise its elements are comma-joined the same
                    // way as string arrays.
                    if(e.Packet.TypeData == null)
                    {
                        List.SubItems.Add("-");
                    }
                    else
                    {
                        string sTypeData = "";
                        for (Int32 p = 0; p < e.Packet.TypeData.Length; p++)
                        {
                            sTypeData += (e.Packet.TypeData[p] + ",");
                        }

                        sTypeData = sTypeData.RemoveRight(",");
                        List.SubItems.Add(sTypeData);
                    }


                    List.SubItems.Add(e.Packet.OperationNo.ToString());
                    List.SubItems.Add(e.Packet.ErrorMessage);
                    // The full packet bytes go to the second-to-last column. The last column holds
                    // the caller's TransData, which is "" when omitted.
                    List.SubItems.Add(e.Packet.FullPacket.ToHexDisplay(null, null, null, true));
                    List.SubItems.Add(TransData);

                    // Received rows get black on ivory, and error packets are repainted white on
                    // IndianRed. Sent rows keep the list's default colours unless they are errors.
                    List.ForeColor = Color.Black;
                    List.BackColor = Color.Ivory;
                    if (e.Packet.Error)
                    {
                        List.ForeColor = Color.White;
                        List.BackColor = Color.IndianRed;
                    }
                    // The packet is kept in Tag so ctl_DoubleClick can offer it to the debug
                    // window.
                    List.Tag = e.Packet;
                    try
                    {
                        listViewControl.Items.Add(List);
                    }catch
                    {

                    }

                    // SaveLog runs outside the try block. It returns without writing when the row
                    // has no ListView, which is the case if the Add above failed.
                    SaveLog(List);
                }
            }, AggregateExceptionHandle.ReDo);
        }


        /// <summary>
        /// Mirrors OnReceiveClient for outgoing packets and fills the same 13 columns in the same
        /// order. It differs in four ways: the direction text is "Send", a null DataTable shows
        /// "null", and non-error rows get no explicit colours. SaveLog also runs inside the try
        /// block, so a failing add or log write is swallowed.
        /// </summary>
        public void OnSendClient(SocketClient socket, OnSendClientEventArgs e, string TransData = "")
        {
            if (!this.HaveShowen) return;

            ExtensionControl.InvokeEx(this, () =>
            {
                PanNoClient.Visible = false;

                ListView listViewControl = null;

                for (Int32 i = 0; i < TabMain.TabPages.Count; i++)
                {
                    if (TabMain.TabPages[i].Text.ToTrimLower() == ProductID.ToTrimLower())
                    {
                        if (TabMain.TabPages[i].Controls.Count > 0) listViewControl = (ListView) TabMain.TabPages[i].Controls[0];
                        break;
                    }
                }

                if (listViewControl != null)
                {
                    try
                    {
                        if (MaxLogScreen != 0)
                        {
                            if (listViewControl.Items.Count > MaxLogScreen) listViewControl.Items.Clear();
                        }
                    }
                    catch
                    {

                    }

                    Int32 iCount = listViewControl.Items.Count+1;
                    ListViewItem List = new ListViewItem(iCount.ToString());
                    List.SubItems.Add(iCount.ToString());
                    List.SubItems.Add(ExtensionDateTime.ToStringFull(DateTime.Now, false));
                    List.SubItems.Add("Send");
                    if (e.Packet.isSystemPacket)
                    {
                        List.SubItems.Add("Y");
                    }
                    else
                    {
                        List.SubItems.Add("");
                    }

                    try
                    {
                        string sClsCode = OnCodeTrans(e.Packet.Code);
                        if (sClsCode != "")
                        {
                            List.SubItems.Add(sClsCode);
                        }
                        else
                        {
                            if (e.Packet.isSystemPacket)
                            {
                                List.SubItems.Add(((SocketCommCode)e.Packet.Code).ToString());
                            }
                            else
                            {
                                List.SubItems.Add(OnFrmData(EventType.TransCommCode, e.Packet.Code, e.Packet.Code.ToString()).CodeStr);
                            }
                        }

                    }
                    catch
                    {
                        List.SubItems.Add(e.Packet.Code.ToString());
                    }

                    if (e.Packet.PacketType == PacketDataType.BYTES_DATA)
                    {
                        List.SubItems.Add("byte");
                        List.SubItems.Add(sydetro.iasm.Convert.ByteToHexDisplay(e.Packet.Data.Byte));
                    }
                    else if (e.Packet.PacketType == PacketDataType.FILE_DATA)
                    {
                        List.SubItems.Add("file");
                        List.SubItems.Add(e.Packet.Data.FileInfo.FileName + " | " + e.Packet.Data.FileInfo.SaveFileName + " | " + e.Packet.Data.FileInfo.FileSize.ToString());
                    }
                    else if (e.Packet.PacketType == PacketDataType.STRING_DATA)
                    {
                        List.SubItems.Add("text");
                        List.SubItems.Add(e.Packet.Data.String);
                    }
                    else if (e.Packet.PacketType == PacketDataType.DATATABLE)
                    {
                        List.SubItems.Add("DT");

                        if (e.Packet.Data.DataTable == null)
                        {
                            List.SubItems.Add("null");
                        }
                        else
                        {
                            List.SubItems.Add(e.Packet.Data.DataTable.Rows.Count.ToString() + " row");
                        }
                    }
                    else if (e.Packet.PacketType == PacketDataType.STRING_ARRAY_DATA)
                    {
                        List.SubItems.Add("array");

                        string strStringArray = "";
                        for (Int32 p = 0; p < e.Packet.Data.StringArray.Length; p++)
                        {
                            strStringArray += (e.Packet.Data.StringArray[p] + ",");
                        }

                        strStringArray = strStringArray.RemoveRight(",");
                        List.SubItems.Add(strStringArray);
                    }

                    if (e.Packet.TypeData == null)
                    {
                        List.SubItems.Add("-");
                    }
                    else
                    {
                        string sTypeData = "";
                        for (Int32 p = 0; p < e.Packet.TypeData.Length; p++)
                        {
                            sTypeData += (e.Packet.TypeData[p] + ",");
                        }

                        sTypeData = sTypeData.RemoveRight(",");
                        List.SubItems.Add(sTypeData);
                    }


                    List.SubItems.Add(e.Packet.OperationNo.ToString());
                    List.SubItems.Add(e.Packet.ErrorMessage);
                    if (e.Packet.Error)
                    {
                        List.ForeColor = Color.White;
                        List.BackColor = Color.IndianRed;
                    }
                    List.SubItems.Add(e.Packet.FullPacket.ToHexDisplay(null, null, null, true));
                    List.SubItems.Add(TransData);
                    List.Tag = e.Packet;
                    try
                    {
                        listViewControl.Items.Add(List);

                        SaveLog(List);
                    }
                    catch
                    {

                    }

                }
            }, AggregateExceptionHandle.ReDo);

        }


        /// <summary>
        /// Runs the file-row update through ExtensionControl.InvokeEx. Unlike the packet handlers,
        /// it does not check HaveShowen, so file rows are recorded before the form is first shown.
        /// </summary>
        public void OnFileProgress(OnFileProgressEventArgs e)
        {
            ExtensionControl.InvokeEx(this, () =>
            {
                OnFileProgressWork(e);
            }, AggregateExceptionHandle.ReDo);

        }

        /// <summary>
        /// Keeps one file-list row per transfer, keyed by e.info.FileNo in hidden column 5.
        /// LoadConfig creates or reuses the row, Trans refreshes progress, and Success or Error
        /// writes the final values. A Trans, Success or Error event whose row is missing is
        /// dropped, and any other status is ignored.
        /// </summary>
        public void OnFileProgressWork(OnFileProgressEventArgs e)
        {

            ListView listViewControl = null;

            for (Int32 i = 0; i < TabMain.TabPages.Count; i++)
            {
                if (TabMain.TabPages[i].Text.ToTrimLower() == ProductID.ToTrimLower())
                {
                    listViewControl = (ListView) TabMain.TabPages[i].Controls[1];
                    break;
                }
            }

            if (listViewControl != null)
            {
                // This uses the same clear-all cap as the packet lists. A clear between a
                // transfer's LoadConfig and its completion removes its row, so the later updates
                // for that FileNo find nothing.
                if (MaxLogScreen != 0)
                {
                    if (listViewControl.Items.Count > MaxLogScreen) listViewControl.Items.Clear();
                }

                if (e.Status == FileStatusCode.Success || e.Status == FileStatusCode.Error)
                {
                    ListViewItem List = GetFileListViewItem(listViewControl, e.info.FileNo);

                    if (List != null)
                    {
                        // Fills columns 8 to 15 in order: percent, total time, elapsed time,
                        // remaining time, formatted file size, formatted transferred size, kbps
                        // and status.
                        Int32 iPos = 8;
                        List.SubItems[iPos++].Text = e.Progress.ToString() + "%";
                        List.SubItems[iPos++].Text = e.TotalTime;
                        List.SubItems[iPos++].Text = e.SpanTime;
                        List.SubItems[iPos++].Text = e.RemainTime;
                        List.SubItems[iPos++].Text = sydetro.iasm.Convert.FormatByte(e.info.FileSize);
                        List.SubItems[iPos++].Text = sydetro.iasm.Convert.FormatByte(e.info.TransferSize);
                        // The rate is BPS divided by 1024 and grouped by thousands. For example, a
                        // BPS of 2,621,440 is shown as "2,560 kbps".
                        List.SubItems[iPos++].Text = ((e.BPS / 1024)).ToString("###,###") + " kbps";

                        // The colour and the status text, "오류" (error) or "완료" (done), follow
                        // e.isSuccess rather than which of the two statuses arrived.
                        if (!e.isSuccess)
                        {
                            List.ForeColor = Color.White;
                            List.BackColor = Color.IndianRed;
                            List.SubItems[iPos++].Text = "오류";
                        }
                        else
                        {
                            List.SubItems[iPos++].Text = "완료";
                        }

                        // File-log lines are written at start and at completion only. The Trans
                        // updates below do not call SaveLogFile.
                        SaveLogFile(List);
                    }

                }
                else if (e.Status == FileStatusCode.LoadConfig)
                {
                    // iCount is taken before the lookup, but it is used only if a new row is
                    // needed. The new row is built with 16 empty cells so the indexed writes below
                    // stay in range.
                    Boolean isNew = false;
                    Int32 iCount = listViewControl.Items.Count + 1;
                    ListViewItem List = GetFileListViewItem(listViewControl, e.info.FileNo);
                    if (List == null)
                    {
                        isNew = true;
                        List = new ListViewItem(iCount.ToString());
                        List.SubItems.Add(iCount.ToString());
                        List.SubItems.Add("");
                        List.SubItems.Add("");
                        List.SubItems.Add("");
                        List.SubItems.Add("");
                        List.SubItems.Add("");
                        List.SubItems.Add("");

                        List.SubItems.Add("");
                        List.SubItems.Add("");
                        List.SubItems.Add("");
                        List.SubItems.Add("");
                        List.SubItems.Add("");
                        List.SubItems.Add("");
                        List.SubItems.Add("");
                        List.SubItems.Add("");
                    }

                    // Writing starts at column 2, leaving the row number in columns 0 and 1
                    // untouched when an existing row is reused.
                    Int32 iPos = 2;
                    List.SubItems[iPos++].Text = ExtensionDateTime.ToStringFull(DateTime.Now, false);

                    if (e.isSend)
                    {
                        List.SubItems[iPos++].Text = "Send";
                    }
                    else
                    {
                        List.SubItems[iPos++].Text = "수신";
                    }

                    if (e.isSystemPacket)
                    {
                        List.SubItems[iPos++].Text = "Y";
                    }
                    else
                    {
                        List.SubItems[iPos++].Text = "";
                    }


                    // This is the key later lookups use; a second LoadConfig with the same FileNo
                    // reuses this row.
                    List.SubItems[iPos++].Text = e.info.FileNo;

                    // The Code column is resolved with the same chain as the packet rows, falling
                    // back to the raw code number if a step throws.
                    try
                    {
                        string sClsCode = OnCodeTrans(e.Code);
                        if (sClsCode != "")
                        {
                            List.SubItems[iPos++].Text = sClsCode;
                        }
                        else
                        {
                            if (e.isSystemPacket)
                            {
                                List.SubItems[iPos++].Text = ((SocketCommCode)e.Code).ToString();
                            }
                            else
                            {
                                List.SubItems[iPos++].Text = OnFrmData(EventType.TransCommCode, e.Code, e.Code.ToString()).CodeStr;
                            }
                        }

                    }
                    catch
                    {
                        List.SubItems[iPos++].Text = e.Code.ToString();
                    }

                    // When the transfer carries TypeData, its debug text is appended to the file
                    // name after " - ".
                    string sTypeDataDebug = "";
                    if (e.info.TypeData != null) sTypeDataDebug = " - " + e.info.TypeData.ToStringDebug();

                    List.SubItems[iPos++].Text = e.info.FileName + sTypeDataDebug;
                    List.SubItems[iPos++].Text = e.Progress.ToString() + "%";


                    // Columns 9 to 14 are cleared so a reused row does not keep the timings and
                    // sizes of an earlier transfer.
                    List.SubItems[iPos++].Text = "";
                    List.SubItems[iPos++].Text = "";
                    List.SubItems[iPos++].Text = "";
                    List.SubItems[iPos++].Text = "";
                    List.SubItems[iPos++].Text = "";
                    List.SubItems[iPos++].Text = "";

                    // The status column is set to "시작" (start).
                    List.SubItems[iPos++].Text = "시작";

                    // Only a new row is added to the list; a reused row is changed in place.
                    if (isNew)
                    {
                        listViewControl.Items.Add(List);
                    }

                    SaveLogFile(List);
                }
                else if (e.Status == FileStatusCode.Trans)
                {
                    // Trans events refresh the same columns as completion and set the status to
                    // "전송중" (in transfer), without logging or colour changes.
                    ListViewItem List = GetFileListViewItem(listViewControl, e.info.FileNo);

                    if (List != null)
                    {
                        Int32 iPos = 8;
                        List.SubItems[iPos++].Text = e.Progress.ToString() + "%";
                        List.SubItems[iPos++].Text = e.TotalTime;
                        List.SubItems[iPos++].Text = e.SpanTime;
                        List.SubItems[iPos++].Text = e.RemainTime;
                        List.SubItems[iPos++].Text = sydetro.iasm.Convert.FormatByte(e.info.FileSize);
                        List.SubItems[iPos++].Text = sydetro.iasm.Convert.FormatByte(e.info.TransferSize);
                        List.SubItems[iPos++].Text = ((e.BPS / 1024)).ToString("###,###") + " kbps";
                        List.SubItems[iPos++].Text = "전송중";
                    }
                }
            }
        }


        /// <summary>
        /// Removes the first row whose hidden column 5 matches the key, compared trimmed and
        /// lowercase. If no row matches, the list is unchanged.
        /// </summary>
        public void RemoveFileListViewItem(ListView ListComm, string FileKey)
        {

            FileKey = FileKey.ToTrimLower();

            for (Int32 i = 0; i < ListComm.Items.Count; i++)
            {
                if (ListComm.Items[i].SubItems[5].Text.ToTrimLower() == FileKey)
                {
                    ListComm.Items.RemoveAt(i);
                    break;
                }
            }

        }

        /// <summary>
        /// Scans rows linearly and returns the first whose column 5, trimmed and lowercased, equals
        /// the key trimmed and lowercased the same way. It returns null when none matches. A key "
        /// AB " matches a row holding "ab".
        /// </summary>
        public ListViewItem GetFileListViewItem(ListView ListComm, string FileKey)
        {
            FileKey = FileKey.ToTrimLower();

            ListViewItem LIST = null;

            for (Int32 i = 0; i < ListComm.Items.Count; i++)
            {
                if (ListComm.Items[i].SubItems[5].Text.ToTrimLower() == FileKey)
                {
                    LIST = ListComm.Items[i];
                    break;
                }
            }

            return LIST;
        }

        /// <summary>
        /// 0 means no cap. Any other value makes the list handlers clear a list once it holds more
        /// rows than this.
        /// </summary>
        public Int32 MaxLogScreen = 0;

        /// <summary>
        /// When false, SaveLog and SaveLogFile return at once. AppLogPath is the folder argument
        /// passed to GetLogFileName.
        /// </summary>
        public Boolean SaveClientLogText = false;
        public string AppLogPath = "";
        /// <summary>
        /// CheckTab adds every packet list it creates to ALLLIST, but adds a file list to
        /// ALLLIST_File only when ShowFileLog was true at creation.
        /// </summary>
        public List<ListView> ALLLIST = new List<ListView>();
        public List<ListView> ALLLIST_File = new List<ListView>();

        /// <summary>
        /// Appends a packet row to the "CommLog" file from GetLogFileName. The row must belong to a
        /// ListView, because that list's column 7 (Data) is passed to ToLogFile.
        /// </summary>
        public void SaveLog(ListViewItem nn)
        {
            if (!SaveClientLogText) return;

            if (nn.ListView == null) return;

            string Filename = iasm.File.GetLogFileName(AppLogPath, "TcpComm", "CommLog", true);
            nn.ToLogFile(Filename, "TCP/IP 통신 로그", nn.ListView.Columns[7]);
        }

        /// <summary>
        /// Appends a file row to the "FileLog" file. The column 7 passed here is the file list's
        /// FileName column.
        /// </summary>
        public void SaveLogFile(ListViewItem nn)
        {
            if (!SaveClientLogText) return;

            string Filename = iasm.File.GetLogFileName(AppLogPath, "TcpComm", "FileLog", true);
            nn.ToLogFile(Filename, "TCP/IP File 전송 로그", nn.ListView.Columns[7]);
        }

        /// <summary>
        /// Empties both lists on every tab. Rows are removed from the end, which keeps the indexes
        /// of the remaining rows stable, and each row is logged just before removal. With logging
        /// on, the log therefore receives the rows last-first.
        /// </summary>
        private void btnClearAll_Click(object sender, EventArgs e)
        {

            for (Int32 i = 0; i < TabMain.TabPages.Count; i++)
            {
                Int32 lastItem = 0;
                ListView listViewControl = (ListView)TabMain.TabPages[i].Controls[0];
                while (listViewControl.Items.Count > 0)
                {
                    lastItem = listViewControl.Items.Count - 1;
                    SaveLog(listViewControl.Items[lastItem]);
                    listViewControl.Items.RemoveAt(lastItem);
                }

                ListView liztViewFile = (ListView)TabMain.TabPages[i].Controls[1];
                while (liztViewFile.Items.Count > 0)
                {
                    lastItem = liztViewFile.Items.Count - 1;
                    SaveLogFile(liztViewFile.Items[lastItem]);
                    liztViewFile.Items.RemoveAt(lastItem);
                }
            }
        }


        private void FrmCommHistory_KeyUp(object sender, KeyEventArgs e)
        {
        }




        /// <summary>
        /// Switching tabs lays out the lists again, because the newly shown page may not have been
        /// sized yet.
        /// </summary>
        private void TabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            FrmCommHistory_Resize(null, null);
        }

        /// <summary>
        /// Close goes through FrmCommHistory_FormClosing, so unless ForecedClose is set this only
        /// hides the form.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
