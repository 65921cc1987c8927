namespace sydetro.Base.Socket {
    partial class FrmDebugSocketClient {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDebugSocketClient));
            this.tabDebug = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.mes = new sydetro.Win.Tool.UI.RichTextBoxEx();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.br_client_config = new System.Windows.Forms.WebBrowser();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.br_client_data = new System.Windows.Forms.WebBrowser();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.listComm = new System.Windows.Forms.ListView();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader31 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader32 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader33 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader34 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader35 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader36 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader37 = new System.Windows.Forms.ColumnHeader();
            this.velraniaPacketDebug1 = new VelraniaPacketDebug();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.listFile = new System.Windows.Forms.ListView();
            this.columnHeader38 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader39 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader40 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader41 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader42 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader43 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader51 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader44 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader45 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader46 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader47 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader48 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader49 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader50 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader52 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader53 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader54 = new System.Windows.Forms.ColumnHeader();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.listSql = new System.Windows.Forms.ListView();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.listKeepAlive = new System.Windows.Forms.ListView();
            this.columnHeader55 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader56 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader57 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader58 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader59 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader63 = new System.Windows.Forms.ColumnHeader();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.mesError = new sydetro.Win.Tool.UI.RichTextBoxEx();
            this.StatusBar = new System.Windows.Forms.StatusStrip();
            this.StatusMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusSComm = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusRComm = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusPBar = new System.Windows.Forms.ToolStripProgressBar();
            this.StatusS = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusR = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusClient = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusDebug = new System.Windows.Forms.ToolStripStatusLabel();
            this.BaseTimer = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.PanDebug = new sydetro.Win.Tool.UI.PanelEx();
            this.tableEvents = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.lblUserStatus = new System.Windows.Forms.Label();
            this.KeepAliveClient = new System.Windows.Forms.Label();
            this.lblConStatus = new System.Windows.Forms.Label();
            this.OnBeforeConnect = new System.Windows.Forms.Label();
            this.OnConnecting = new System.Windows.Forms.Label();
            this.NeedProgramExit = new System.Windows.Forms.Label();
            this.OnConnected = new System.Windows.Forms.Label();
            this.OnDisConnected = new System.Windows.Forms.Label();
            this.OnNeedForm = new System.Windows.Forms.Label();
            this.OnConnectError = new System.Windows.Forms.Label();
            this.OnSendClient = new System.Windows.Forms.Label();
            this.OnUserStateChanged = new System.Windows.Forms.Label();
            this.OnReceiveClient = new System.Windows.Forms.Label();
            this.OnNeedNetMessageForm = new System.Windows.Forms.Label();
            this.OnFileRequest = new System.Windows.Forms.Label();
            this.OnFileProgress = new System.Windows.Forms.Label();
            this.ManualKeepAlive = new System.Windows.Forms.Label();
            this.OnSecurityWork = new System.Windows.Forms.Label();
            this.OnCommError = new System.Windows.Forms.Label();
            this.tabDebug.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.StatusBar.SuspendLayout();
            this.PanDebug.SuspendLayout();
            this.tableEvents.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabDebug
            // 
            this.tabDebug.Controls.Add(this.tabPage3);
            this.tabDebug.Controls.Add(this.tabPage4);
            this.tabDebug.Controls.Add(this.tabPage2);
            this.tabDebug.Controls.Add(this.tabPage5);
            this.tabDebug.Controls.Add(this.tabPage6);
            this.tabDebug.Controls.Add(this.tabPage9);
            this.tabDebug.Controls.Add(this.tabPage10);
            this.tabDebug.Controls.Add(this.tabPage1);
            this.tabDebug.ItemSize = new System.Drawing.Size(70, 24);
            this.tabDebug.Location = new System.Drawing.Point(9, 337);
            this.tabDebug.Multiline = true;
            this.tabDebug.Name = "tabDebug";
            this.tabDebug.SelectedIndex = 0;
            this.tabDebug.Size = new System.Drawing.Size(1010, 399);
            this.tabDebug.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabDebug.TabIndex = 128;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.mes);
            this.tabPage3.Location = new System.Drawing.Point(4, 28);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1002, 367);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "Message";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // mes
            // 
            this.mes.AutoWordSelection = true;
            this.mes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mes.HiglightColor = System.Drawing.Color.White;
            this.mes.LeftMargin = 0;
            this.mes.LineHeight = 0;
            this.mes.Location = new System.Drawing.Point(3, 3);
            this.mes.Name = "mes";
            this.mes.Size = new System.Drawing.Size(996, 361);
            this.mes.TabIndex = 0;
            this.mes.Text = "";
            this.mes.TextColor = System.Drawing.Color.Black;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.br_client_config);
            this.tabPage4.Location = new System.Drawing.Point(4, 28);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(1002, 367);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "m_Client.Config (소켓클라이언트 설정)";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // br_client_config
            // 
            this.br_client_config.Dock = System.Windows.Forms.DockStyle.Fill;
            this.br_client_config.Location = new System.Drawing.Point(3, 3);
            this.br_client_config.MinimumSize = new System.Drawing.Size(23, 21);
            this.br_client_config.Name = "br_client_config";
            this.br_client_config.Size = new System.Drawing.Size(996, 361);
            this.br_client_config.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.br_client_data);
            this.tabPage2.Location = new System.Drawing.Point(4, 28);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(1002, 367);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "m_Client.Data  (소켓클라이언트 통계)";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // br_client_data
            // 
            this.br_client_data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.br_client_data.Location = new System.Drawing.Point(0, 0);
            this.br_client_data.MinimumSize = new System.Drawing.Size(23, 21);
            this.br_client_data.Name = "br_client_data";
            this.br_client_data.Size = new System.Drawing.Size(1002, 367);
            this.br_client_data.TabIndex = 0;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.listComm);
            this.tabPage5.Controls.Add(this.velraniaPacketDebug1);
            this.tabPage5.Location = new System.Drawing.Point(4, 28);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(1002, 367);
            this.tabPage5.TabIndex = 3;
            this.tabPage5.Text = "[데이터 통신 패킷]";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // listComm
            // 
            this.listComm.CheckBoxes = true;
            this.listComm.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader26,
            this.columnHeader27,
            this.columnHeader28,
            this.columnHeader29,
            this.columnHeader30,
            this.columnHeader31,
            this.columnHeader32,
            this.columnHeader33,
            this.columnHeader34,
            this.columnHeader35,
            this.columnHeader36,
            this.columnHeader37});
            this.listComm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listComm.FullRowSelect = true;
            this.listComm.GridLines = true;
            this.listComm.Location = new System.Drawing.Point(0, 0);
            this.listComm.Name = "listComm";
            this.listComm.Size = new System.Drawing.Size(1002, 260);
            this.listComm.TabIndex = 85;
            this.listComm.UseCompatibleStateImageBehavior = false;
            this.listComm.View = System.Windows.Forms.View.Details;
            this.listComm.SelectedIndexChanged += new System.EventHandler(this.listComm_SelectedIndexChanged);
            this.listComm.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listComm_MouseDoubleClick);
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Chk";
            this.columnHeader10.Width = 0;
            // 
            // columnHeader26
            // 
            this.columnHeader26.Text = "No";
            this.columnHeader26.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader26.Width = 43;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "시간";
            this.columnHeader27.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader27.Width = 150;
            // 
            // columnHeader28
            // 
            this.columnHeader28.Text = "R/S";
            this.columnHeader28.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader28.Width = 70;
            // 
            // columnHeader29
            // 
            this.columnHeader29.Text = "ID";
            this.columnHeader29.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader29.Width = 70;
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "Sys";
            this.columnHeader30.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader30.Width = 54;
            // 
            // columnHeader31
            // 
            this.columnHeader31.Text = "Code";
            this.columnHeader31.Width = 180;
            // 
            // columnHeader32
            // 
            this.columnHeader32.Text = "Mode";
            this.columnHeader32.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader32.Width = 80;
            // 
            // columnHeader33
            // 
            this.columnHeader33.Text = "Data";
            this.columnHeader33.Width = 390;
            // 
            // columnHeader34
            // 
            this.columnHeader34.Text = "TypeData";
            this.columnHeader34.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader34.Width = 91;
            // 
            // columnHeader35
            // 
            this.columnHeader35.Text = "OPNO";
            this.columnHeader35.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader36
            // 
            this.columnHeader36.Text = "오류";
            this.columnHeader36.Width = 150;
            // 
            // columnHeader37
            // 
            this.columnHeader37.Text = "TotalBytes";
            this.columnHeader37.Width = 150;
            // 
            // velraniaPacketDebug1
            // 
            this.velraniaPacketDebug1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.velraniaPacketDebug1.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.velraniaPacketDebug1.Location = new System.Drawing.Point(0, 260);
            this.velraniaPacketDebug1.Name = "velraniaPacketDebug1";
            this.velraniaPacketDebug1.PacketType = SocketPacket.FENBEMEX;
            this.velraniaPacketDebug1.Padding = new System.Windows.Forms.Padding(1);
            this.velraniaPacketDebug1.ShowData = false;
            this.velraniaPacketDebug1.Size = new System.Drawing.Size(1002, 107);
            this.velraniaPacketDebug1.TabIndex = 86;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.listFile);
            this.tabPage6.Location = new System.Drawing.Point(4, 28);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(1002, 367);
            this.tabPage6.TabIndex = 4;
            this.tabPage6.Text = "[파일 패킷 목록]";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // listFile
            // 
            this.listFile.CheckBoxes = true;
            this.listFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader38,
            this.columnHeader39,
            this.columnHeader40,
            this.columnHeader41,
            this.columnHeader42,
            this.columnHeader43,
            this.columnHeader51,
            this.columnHeader44,
            this.columnHeader45,
            this.columnHeader46,
            this.columnHeader47,
            this.columnHeader48,
            this.columnHeader49,
            this.columnHeader50,
            this.columnHeader52,
            this.columnHeader53,
            this.columnHeader54});
            this.listFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listFile.FullRowSelect = true;
            this.listFile.GridLines = true;
            this.listFile.Location = new System.Drawing.Point(0, 0);
            this.listFile.Name = "listFile";
            this.listFile.Size = new System.Drawing.Size(1002, 367);
            this.listFile.TabIndex = 86;
            this.listFile.UseCompatibleStateImageBehavior = false;
            this.listFile.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader38
            // 
            this.columnHeader38.Text = "Chk";
            this.columnHeader38.Width = 0;
            // 
            // columnHeader39
            // 
            this.columnHeader39.Text = "No";
            this.columnHeader39.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader39.Width = 43;
            // 
            // columnHeader40
            // 
            this.columnHeader40.Text = "시간";
            this.columnHeader40.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader40.Width = 150;
            // 
            // columnHeader41
            // 
            this.columnHeader41.Text = "R/S";
            this.columnHeader41.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader41.Width = 70;
            // 
            // columnHeader42
            // 
            this.columnHeader42.Text = "ID";
            this.columnHeader42.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader42.Width = 70;
            // 
            // columnHeader43
            // 
            this.columnHeader43.Text = "Sys";
            this.columnHeader43.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader43.Width = 54;
            // 
            // columnHeader51
            // 
            this.columnHeader51.DisplayIndex = 13;
            this.columnHeader51.Text = "FileKey";
            this.columnHeader51.Width = 0;
            // 
            // columnHeader44
            // 
            this.columnHeader44.DisplayIndex = 6;
            this.columnHeader44.Text = "Code";
            this.columnHeader44.Width = 180;
            // 
            // columnHeader45
            // 
            this.columnHeader45.DisplayIndex = 7;
            this.columnHeader45.Text = "FileName";
            this.columnHeader45.Width = 390;
            // 
            // columnHeader46
            // 
            this.columnHeader46.DisplayIndex = 8;
            this.columnHeader46.Text = "%";
            this.columnHeader46.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader46.Width = 80;
            // 
            // columnHeader47
            // 
            this.columnHeader47.DisplayIndex = 9;
            this.columnHeader47.Text = "전체시간";
            this.columnHeader47.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader47.Width = 70;
            // 
            // columnHeader48
            // 
            this.columnHeader48.DisplayIndex = 10;
            this.columnHeader48.Text = "진행시간";
            this.columnHeader48.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader48.Width = 70;
            // 
            // columnHeader49
            // 
            this.columnHeader49.DisplayIndex = 11;
            this.columnHeader49.Text = "남은시간";
            this.columnHeader49.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader49.Width = 70;
            // 
            // columnHeader50
            // 
            this.columnHeader50.DisplayIndex = 12;
            this.columnHeader50.Text = "전체크기";
            this.columnHeader50.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader50.Width = 80;
            // 
            // columnHeader52
            // 
            this.columnHeader52.Text = "전송크기";
            this.columnHeader52.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader52.Width = 80;
            // 
            // columnHeader53
            // 
            this.columnHeader53.Text = "bps";
            this.columnHeader53.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader53.Width = 120;
            // 
            // columnHeader54
            // 
            this.columnHeader54.Text = "상태";
            this.columnHeader54.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader54.Width = 70;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.listSql);
            this.tabPage1.Location = new System.Drawing.Point(4, 28);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(1002, 367);
            this.tabPage1.TabIndex = 5;
            this.tabPage1.Text = "[SQL문 목록]";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // listSql
            // 
            this.listSql.CheckBoxes = true;
            this.listSql.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader1,
            this.columnHeader9,
            this.columnHeader5,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader6,
            this.columnHeader7});
            this.listSql.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listSql.FullRowSelect = true;
            this.listSql.GridLines = true;
            this.listSql.Location = new System.Drawing.Point(0, 0);
            this.listSql.Name = "listSql";
            this.listSql.Size = new System.Drawing.Size(1002, 367);
            this.listSql.TabIndex = 84;
            this.listSql.UseCompatibleStateImageBehavior = false;
            this.listSql.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Chk";
            this.columnHeader8.Width = 0;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "No";
            this.columnHeader1.Width = 39;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "시간";
            this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader9.Width = 150;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "SQL타입";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "명령타입";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Sql State";
            this.columnHeader3.Width = 198;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Result";
            this.columnHeader4.Width = 68;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "성공";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader6.Width = 47;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "오류메세지";
            this.columnHeader7.Width = 77;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.listKeepAlive);
            this.tabPage9.Location = new System.Drawing.Point(4, 28);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(1002, 367);
            this.tabPage9.TabIndex = 6;
            this.tabPage9.Text = "[KeepAlive]";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // listKeepAlive
            // 
            this.listKeepAlive.CheckBoxes = true;
            this.listKeepAlive.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader55,
            this.columnHeader56,
            this.columnHeader57,
            this.columnHeader58,
            this.columnHeader59,
            this.columnHeader11,
            this.columnHeader63});
            this.listKeepAlive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listKeepAlive.FullRowSelect = true;
            this.listKeepAlive.GridLines = true;
            this.listKeepAlive.Location = new System.Drawing.Point(3, 3);
            this.listKeepAlive.Name = "listKeepAlive";
            this.listKeepAlive.Size = new System.Drawing.Size(996, 361);
            this.listKeepAlive.TabIndex = 85;
            this.listKeepAlive.UseCompatibleStateImageBehavior = false;
            this.listKeepAlive.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader55
            // 
            this.columnHeader55.Text = "Chk";
            this.columnHeader55.Width = 0;
            // 
            // columnHeader56
            // 
            this.columnHeader56.Text = "No";
            this.columnHeader56.Width = 39;
            // 
            // columnHeader57
            // 
            this.columnHeader57.Text = "시간";
            this.columnHeader57.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader57.Width = 150;
            // 
            // columnHeader58
            // 
            this.columnHeader58.Text = "ID";
            this.columnHeader58.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader58.Width = 150;
            // 
            // columnHeader59
            // 
            this.columnHeader59.Text = "시도번호";
            this.columnHeader59.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader59.Width = 100;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "응답시간";
            this.columnHeader11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader11.Width = 140;
            // 
            // columnHeader63
            // 
            this.columnHeader63.Text = "성공여부";
            this.columnHeader63.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader63.Width = 100;
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.mesError);
            this.tabPage10.Location = new System.Drawing.Point(4, 28);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(1002, 367);
            this.tabPage10.TabIndex = 7;
            this.tabPage10.Text = "통신 오류";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // mesError
            // 
            this.mesError.AutoWordSelection = true;
            this.mesError.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mesError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mesError.HiglightColor = System.Drawing.Color.White;
            this.mesError.LeftMargin = 0;
            this.mesError.LineHeight = 0;
            this.mesError.Location = new System.Drawing.Point(3, 3);
            this.mesError.Name = "mesError";
            this.mesError.Size = new System.Drawing.Size(996, 361);
            this.mesError.TabIndex = 2;
            this.mesError.Text = "";
            this.mesError.TextColor = System.Drawing.Color.Black;
            // 
            // StatusBar
            // 
            this.StatusBar.AutoSize = false;
            this.StatusBar.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusMessage,
            this.StatusSComm,
            this.StatusRComm,
            this.StatusPBar,
            this.StatusS,
            this.StatusR,
            this.StatusTime,
            this.StatusClient,
            this.StatusDebug});
            this.StatusBar.Location = new System.Drawing.Point(0, 829);
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.StatusBar.Size = new System.Drawing.Size(1504, 27);
            this.StatusBar.TabIndex = 130;
            // 
            // StatusMessage
            // 
            this.StatusMessage.AutoSize = false;
            this.StatusMessage.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusMessage.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.StatusMessage.Margin = new System.Windows.Forms.Padding(1, 3, 2, 0);
            this.StatusMessage.Name = "StatusMessage";
            this.StatusMessage.Size = new System.Drawing.Size(932, 24);
            this.StatusMessage.Spring = true;
            this.StatusMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusSComm
            // 
            this.StatusSComm.ActiveLinkColor = System.Drawing.Color.Red;
            this.StatusSComm.AutoSize = false;
            this.StatusSComm.BackColor = System.Drawing.SystemColors.Control;
            this.StatusSComm.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusSComm.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.StatusSComm.ForeColor = System.Drawing.Color.White;
            this.StatusSComm.Margin = new System.Windows.Forms.Padding(0, 3, 2, 0);
            this.StatusSComm.Name = "StatusSComm";
            this.StatusSComm.Size = new System.Drawing.Size(21, 24);
            // 
            // StatusRComm
            // 
            this.StatusRComm.AutoSize = false;
            this.StatusRComm.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusRComm.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.StatusRComm.ForeColor = System.Drawing.Color.White;
            this.StatusRComm.Margin = new System.Windows.Forms.Padding(0, 3, 2, 0);
            this.StatusRComm.Name = "StatusRComm";
            this.StatusRComm.Size = new System.Drawing.Size(21, 24);
            // 
            // StatusPBar
            // 
            this.StatusPBar.AutoSize = false;
            this.StatusPBar.ForeColor = System.Drawing.Color.SteelBlue;
            this.StatusPBar.Margin = new System.Windows.Forms.Padding(1, 3, 4, 1);
            this.StatusPBar.Name = "StatusPBar";
            this.StatusPBar.Size = new System.Drawing.Size(114, 23);
            this.StatusPBar.Step = 1;
            this.StatusPBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // StatusS
            // 
            this.StatusS.AutoSize = false;
            this.StatusS.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusS.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.StatusS.ForeColor = System.Drawing.Color.White;
            this.StatusS.Margin = new System.Windows.Forms.Padding(0, 3, 2, 0);
            this.StatusS.Name = "StatusS";
            this.StatusS.Size = new System.Drawing.Size(21, 24);
            // 
            // StatusR
            // 
            this.StatusR.AutoSize = false;
            this.StatusR.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusR.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.StatusR.ForeColor = System.Drawing.Color.White;
            this.StatusR.Margin = new System.Windows.Forms.Padding(0, 3, 2, 0);
            this.StatusR.Name = "StatusR";
            this.StatusR.Size = new System.Drawing.Size(21, 24);
            // 
            // StatusTime
            // 
            this.StatusTime.AutoSize = false;
            this.StatusTime.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusTime.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.StatusTime.Margin = new System.Windows.Forms.Padding(0, 3, 2, 0);
            this.StatusTime.Name = "StatusTime";
            this.StatusTime.Size = new System.Drawing.Size(135, 24);
            // 
            // StatusClient
            // 
            this.StatusClient.AutoSize = false;
            this.StatusClient.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusClient.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.StatusClient.Margin = new System.Windows.Forms.Padding(0, 3, 2, 0);
            this.StatusClient.Name = "StatusClient";
            this.StatusClient.Size = new System.Drawing.Size(150, 24);
            // 
            // StatusDebug
            // 
            this.StatusDebug.AutoSize = false;
            this.StatusDebug.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusDebug.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.StatusDebug.Margin = new System.Windows.Forms.Padding(0, 3, 2, 0);
            this.StatusDebug.Name = "StatusDebug";
            this.StatusDebug.Size = new System.Drawing.Size(50, 24);
            // 
            // BaseTimer
            // 
            this.BaseTimer.Enabled = true;
            this.BaseTimer.Interval = 1000;
            this.BaseTimer.Tick += new System.EventHandler(this.BaseTimer_Tick);
            // 
            // PanDebug
            // 
            this.PanDebug.BorderColorBottom = System.Drawing.Color.Empty;
            this.PanDebug.BorderColorLeft = System.Drawing.Color.Empty;
            this.PanDebug.BorderColorRight = System.Drawing.Color.Empty;
            this.PanDebug.BorderColorTop = System.Drawing.Color.Empty;
            this.PanDebug.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanDebug.BorderSize = new System.Windows.Forms.Padding(0);
            this.PanDebug.Controls.Add(this.tableEvents);
            this.PanDebug.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanDebug.DoubleBuffering = true;
            this.PanDebug.Effect = sydetro.Type.ImageEffect.None;
            this.PanDebug.FocusAble = false;
            this.PanDebug.Font = new System.Drawing.Font("나눔고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.PanDebug.ForeColor = System.Drawing.Color.White;
            this.PanDebug.HueRotateStep = 5;
            this.PanDebug.HueRotateTimer = 100;
            this.PanDebug.IgnoreSetFocus = false;
            this.PanDebug.ImageBack = sydetro.Properties.Resources.itembg_long;
            this.PanDebug.ImageBottomPixel = 1;
            this.PanDebug.ImageFore = null;
            this.PanDebug.ImageLeftMargin = 0;
            this.PanDebug.ImageRightPixel = 1;
            this.PanDebug.ImageSizeFixed = false;
            this.PanDebug.ImageTopMargin = 0;
            this.PanDebug.Location = new System.Drawing.Point(0, 0);
            this.PanDebug.MouseScroll = false;
            this.PanDebug.Name = "PanDebug";
            this.PanDebug.Padding = new System.Windows.Forms.Padding(1);
            this.PanDebug.PrintBackColor = System.Drawing.Color.White;
            this.PanDebug.PrintLike = false;
            this.PanDebug.RightUnderText = "";
            this.PanDebug.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanDebug.Size = new System.Drawing.Size(1504, 69);
            this.PanDebug.TabIndex = 129;
            this.PanDebug.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanDebug.UseAntialias = false;
            // 
            // tableEvents
            // 
            this.tableEvents.BackColor = System.Drawing.Color.Transparent;
            this.tableEvents.ColumnCount = 10;
            this.tableEvents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableEvents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableEvents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableEvents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableEvents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableEvents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableEvents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableEvents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableEvents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableEvents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableEvents.Controls.Add(this.lblUserStatus, 9, 1);
            this.tableEvents.Controls.Add(this.KeepAliveClient, 4, 1);
            this.tableEvents.Controls.Add(this.lblConStatus, 9, 0);
            this.tableEvents.Controls.Add(this.OnBeforeConnect, 0, 0);
            this.tableEvents.Controls.Add(this.OnConnecting, 1, 0);
            this.tableEvents.Controls.Add(this.NeedProgramExit, 3, 1);
            this.tableEvents.Controls.Add(this.OnConnected, 2, 0);
            this.tableEvents.Controls.Add(this.OnDisConnected, 3, 0);
            this.tableEvents.Controls.Add(this.OnNeedForm, 2, 1);
            this.tableEvents.Controls.Add(this.OnConnectError, 4, 0);
            this.tableEvents.Controls.Add(this.OnSendClient, 5, 0);
            this.tableEvents.Controls.Add(this.OnUserStateChanged, 1, 1);
            this.tableEvents.Controls.Add(this.OnReceiveClient, 6, 0);
            this.tableEvents.Controls.Add(this.OnNeedNetMessageForm, 0, 1);
            this.tableEvents.Controls.Add(this.OnFileRequest, 7, 0);
            this.tableEvents.Controls.Add(this.OnFileProgress, 8, 0);
            this.tableEvents.Controls.Add(this.ManualKeepAlive, 5, 1);
            this.tableEvents.Controls.Add(this.OnSecurityWork, 6, 1);
            this.tableEvents.Controls.Add(this.OnCommError, 7, 1);
            this.tableEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableEvents.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableEvents.Location = new System.Drawing.Point(1, 1);
            this.tableEvents.Name = "tableEvents";
            this.tableEvents.RowCount = 2;
            this.tableEvents.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableEvents.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableEvents.Size = new System.Drawing.Size(1502, 67);
            this.tableEvents.TabIndex = 131;
            // 
            // lblUserStatus
            // 
            this.lblUserStatus.Location = new System.Drawing.Point(1353, 33);
            this.lblUserStatus.Name = "lblUserStatus";
            this.lblUserStatus.Size = new System.Drawing.Size(89, 30);
            this.lblUserStatus.TabIndex = 34;
            this.lblUserStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // KeepAliveClient
            // 
            this.KeepAliveClient.BackColor = System.Drawing.Color.Transparent;
            this.KeepAliveClient.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.KeepAliveClient.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.KeepAliveClient.Location = new System.Drawing.Point(603, 33);
            this.KeepAliveClient.Name = "KeepAliveClient";
            this.KeepAliveClient.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.KeepAliveClient.Size = new System.Drawing.Size(84, 33);
            this.KeepAliveClient.TabIndex = 33;
            this.KeepAliveClient.Text = "KeepAliveClient";
            this.KeepAliveClient.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblConStatus
            // 
            this.lblConStatus.Font = new System.Drawing.Font("나눔고딕", 10F, System.Drawing.FontStyle.Bold);
            this.lblConStatus.Location = new System.Drawing.Point(1353, 0);
            this.lblConStatus.Name = "lblConStatus";
            this.lblConStatus.Size = new System.Drawing.Size(89, 30);
            this.lblConStatus.TabIndex = 34;
            this.lblConStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OnBeforeConnect
            // 
            this.OnBeforeConnect.BackColor = System.Drawing.Color.Transparent;
            this.OnBeforeConnect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OnBeforeConnect.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.OnBeforeConnect.Location = new System.Drawing.Point(3, 0);
            this.OnBeforeConnect.Name = "OnBeforeConnect";
            this.OnBeforeConnect.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.OnBeforeConnect.Size = new System.Drawing.Size(84, 33);
            this.OnBeforeConnect.TabIndex = 20;
            this.OnBeforeConnect.Text = "OnBeforeConnect";
            this.OnBeforeConnect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OnConnecting
            // 
            this.OnConnecting.BackColor = System.Drawing.Color.Transparent;
            this.OnConnecting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OnConnecting.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.OnConnecting.Location = new System.Drawing.Point(153, 0);
            this.OnConnecting.Name = "OnConnecting";
            this.OnConnecting.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.OnConnecting.Size = new System.Drawing.Size(84, 33);
            this.OnConnecting.TabIndex = 28;
            this.OnConnecting.Text = "OnConnecting";
            this.OnConnecting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NeedProgramExit
            // 
            this.NeedProgramExit.BackColor = System.Drawing.Color.Transparent;
            this.NeedProgramExit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NeedProgramExit.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.NeedProgramExit.Location = new System.Drawing.Point(453, 33);
            this.NeedProgramExit.Name = "NeedProgramExit";
            this.NeedProgramExit.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.NeedProgramExit.Size = new System.Drawing.Size(84, 33);
            this.NeedProgramExit.TabIndex = 28;
            this.NeedProgramExit.Text = "NeedProgramExit";
            this.NeedProgramExit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OnConnected
            // 
            this.OnConnected.BackColor = System.Drawing.Color.Transparent;
            this.OnConnected.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OnConnected.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.OnConnected.Location = new System.Drawing.Point(303, 0);
            this.OnConnected.Name = "OnConnected";
            this.OnConnected.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.OnConnected.Size = new System.Drawing.Size(84, 33);
            this.OnConnected.TabIndex = 29;
            this.OnConnected.Text = "OnConnected";
            this.OnConnected.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OnDisConnected
            // 
            this.OnDisConnected.BackColor = System.Drawing.Color.Transparent;
            this.OnDisConnected.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OnDisConnected.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.OnDisConnected.Location = new System.Drawing.Point(453, 0);
            this.OnDisConnected.Name = "OnDisConnected";
            this.OnDisConnected.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.OnDisConnected.Size = new System.Drawing.Size(84, 33);
            this.OnDisConnected.TabIndex = 24;
            this.OnDisConnected.Text = "OnDisConnected";
            this.OnDisConnected.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OnNeedForm
            // 
            this.OnNeedForm.BackColor = System.Drawing.Color.Transparent;
            this.OnNeedForm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OnNeedForm.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.OnNeedForm.Location = new System.Drawing.Point(303, 33);
            this.OnNeedForm.Name = "OnNeedForm";
            this.OnNeedForm.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.OnNeedForm.Size = new System.Drawing.Size(84, 33);
            this.OnNeedForm.TabIndex = 29;
            this.OnNeedForm.Text = "OnNeedForm";
            this.OnNeedForm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OnConnectError
            // 
            this.OnConnectError.BackColor = System.Drawing.Color.Transparent;
            this.OnConnectError.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OnConnectError.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.OnConnectError.Location = new System.Drawing.Point(603, 0);
            this.OnConnectError.Name = "OnConnectError";
            this.OnConnectError.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.OnConnectError.Size = new System.Drawing.Size(84, 33);
            this.OnConnectError.TabIndex = 25;
            this.OnConnectError.Text = "OnConnectError";
            this.OnConnectError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OnSendClient
            // 
            this.OnSendClient.BackColor = System.Drawing.Color.Transparent;
            this.OnSendClient.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OnSendClient.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.OnSendClient.Location = new System.Drawing.Point(753, 0);
            this.OnSendClient.Name = "OnSendClient";
            this.OnSendClient.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.OnSendClient.Size = new System.Drawing.Size(84, 33);
            this.OnSendClient.TabIndex = 23;
            this.OnSendClient.Text = "OnSendClient";
            this.OnSendClient.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OnUserStateChanged
            // 
            this.OnUserStateChanged.BackColor = System.Drawing.Color.Transparent;
            this.OnUserStateChanged.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OnUserStateChanged.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.OnUserStateChanged.Location = new System.Drawing.Point(153, 33);
            this.OnUserStateChanged.Name = "OnUserStateChanged";
            this.OnUserStateChanged.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.OnUserStateChanged.Size = new System.Drawing.Size(84, 33);
            this.OnUserStateChanged.TabIndex = 30;
            this.OnUserStateChanged.Text = "OnUserStateChanged";
            this.OnUserStateChanged.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OnReceiveClient
            // 
            this.OnReceiveClient.BackColor = System.Drawing.Color.Transparent;
            this.OnReceiveClient.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OnReceiveClient.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.OnReceiveClient.Location = new System.Drawing.Point(903, 0);
            this.OnReceiveClient.Name = "OnReceiveClient";
            this.OnReceiveClient.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.OnReceiveClient.Size = new System.Drawing.Size(84, 33);
            this.OnReceiveClient.TabIndex = 22;
            this.OnReceiveClient.Text = "OnReceiveClient";
            this.OnReceiveClient.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OnNeedNetMessageForm
            // 
            this.OnNeedNetMessageForm.BackColor = System.Drawing.Color.Transparent;
            this.OnNeedNetMessageForm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OnNeedNetMessageForm.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.OnNeedNetMessageForm.Location = new System.Drawing.Point(3, 33);
            this.OnNeedNetMessageForm.Name = "OnNeedNetMessageForm";
            this.OnNeedNetMessageForm.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.OnNeedNetMessageForm.Size = new System.Drawing.Size(84, 33);
            this.OnNeedNetMessageForm.TabIndex = 31;
            this.OnNeedNetMessageForm.Text = "OnNeedNetMessageForm";
            this.OnNeedNetMessageForm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OnFileRequest
            // 
            this.OnFileRequest.BackColor = System.Drawing.Color.Transparent;
            this.OnFileRequest.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OnFileRequest.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.OnFileRequest.Location = new System.Drawing.Point(1053, 0);
            this.OnFileRequest.Name = "OnFileRequest";
            this.OnFileRequest.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.OnFileRequest.Size = new System.Drawing.Size(84, 33);
            this.OnFileRequest.TabIndex = 21;
            this.OnFileRequest.Text = "OnFileRequest";
            this.OnFileRequest.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OnFileProgress
            // 
            this.OnFileProgress.BackColor = System.Drawing.Color.Transparent;
            this.OnFileProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OnFileProgress.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.OnFileProgress.Location = new System.Drawing.Point(1203, 0);
            this.OnFileProgress.Name = "OnFileProgress";
            this.OnFileProgress.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.OnFileProgress.Size = new System.Drawing.Size(84, 33);
            this.OnFileProgress.TabIndex = 32;
            this.OnFileProgress.Text = "OnFileProgress";
            this.OnFileProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ManualKeepAlive
            // 
            this.ManualKeepAlive.BackColor = System.Drawing.Color.Transparent;
            this.ManualKeepAlive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ManualKeepAlive.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.ManualKeepAlive.Location = new System.Drawing.Point(753, 33);
            this.ManualKeepAlive.Name = "ManualKeepAlive";
            this.ManualKeepAlive.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.ManualKeepAlive.Size = new System.Drawing.Size(84, 33);
            this.ManualKeepAlive.TabIndex = 33;
            this.ManualKeepAlive.Text = "ManualKeepAlive";
            this.ManualKeepAlive.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OnSecurityWork
            // 
            this.OnSecurityWork.BackColor = System.Drawing.Color.Transparent;
            this.OnSecurityWork.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OnSecurityWork.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.OnSecurityWork.Location = new System.Drawing.Point(903, 33);
            this.OnSecurityWork.Name = "OnSecurityWork";
            this.OnSecurityWork.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.OnSecurityWork.Size = new System.Drawing.Size(84, 33);
            this.OnSecurityWork.TabIndex = 33;
            this.OnSecurityWork.Text = "OnSecurityWork";
            this.OnSecurityWork.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OnCommError
            // 
            this.OnCommError.BackColor = System.Drawing.Color.Transparent;
            this.OnCommError.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OnCommError.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.OnCommError.Location = new System.Drawing.Point(1053, 33);
            this.OnCommError.Name = "OnCommError";
            this.OnCommError.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.OnCommError.Size = new System.Drawing.Size(84, 33);
            this.OnCommError.TabIndex = 33;
            this.OnCommError.Text = "OnCommError";
            this.OnCommError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmDebugSocketClient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1504, 856);
            this.Controls.Add(this.tabDebug);
            this.Controls.Add(this.StatusBar);
            this.Controls.Add(this.PanDebug);
            this.Font = new System.Drawing.Font("나눔고딕", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDebugSocketClient";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fenbemex Socket Client Debug";
            this.Load += new System.EventHandler(this.FrmDebugSocketClient_Load);
            this.tabDebug.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.StatusBar.ResumeLayout(false);
            this.StatusBar.PerformLayout();
            this.PanDebug.ResumeLayout(false);
            this.tableEvents.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabDebug;
        private System.Windows.Forms.TabPage tabPage3;
        private sydetro.Win.Tool.UI.RichTextBoxEx mes;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.WebBrowser br_client_config;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.WebBrowser br_client_data;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.ListView listComm;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader26;
        private System.Windows.Forms.ColumnHeader columnHeader27;
        private System.Windows.Forms.ColumnHeader columnHeader28;
        private System.Windows.Forms.ColumnHeader columnHeader29;
        private System.Windows.Forms.ColumnHeader columnHeader30;
        private System.Windows.Forms.ColumnHeader columnHeader31;
        private System.Windows.Forms.ColumnHeader columnHeader32;
        private System.Windows.Forms.ColumnHeader columnHeader33;
        private System.Windows.Forms.ColumnHeader columnHeader34;
        private System.Windows.Forms.ColumnHeader columnHeader35;
        private System.Windows.Forms.ColumnHeader columnHeader36;
        private System.Windows.Forms.ColumnHeader columnHeader37;
        private VelraniaPacketDebug velraniaPacketDebug1;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.ListView listFile;
        private System.Windows.Forms.ColumnHeader columnHeader38;
        private System.Windows.Forms.ColumnHeader columnHeader39;
        private System.Windows.Forms.ColumnHeader columnHeader40;
        private System.Windows.Forms.ColumnHeader columnHeader41;
        private System.Windows.Forms.ColumnHeader columnHeader42;
        private System.Windows.Forms.ColumnHeader columnHeader43;
        private System.Windows.Forms.ColumnHeader columnHeader51;
        private System.Windows.Forms.ColumnHeader columnHeader44;
        private System.Windows.Forms.ColumnHeader columnHeader45;
        private System.Windows.Forms.ColumnHeader columnHeader46;
        private System.Windows.Forms.ColumnHeader columnHeader47;
        private System.Windows.Forms.ColumnHeader columnHeader48;
        private System.Windows.Forms.ColumnHeader columnHeader49;
        private System.Windows.Forms.ColumnHeader columnHeader50;
        private System.Windows.Forms.ColumnHeader columnHeader52;
        private System.Windows.Forms.ColumnHeader columnHeader53;
        private System.Windows.Forms.ColumnHeader columnHeader54;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ListView listSql;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.ListView listKeepAlive;
        private System.Windows.Forms.ColumnHeader columnHeader55;
        private System.Windows.Forms.ColumnHeader columnHeader56;
        private System.Windows.Forms.ColumnHeader columnHeader57;
        private System.Windows.Forms.ColumnHeader columnHeader58;
        private System.Windows.Forms.ColumnHeader columnHeader59;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader63;
        private System.Windows.Forms.TabPage tabPage10;
        private sydetro.Win.Tool.UI.RichTextBoxEx mesError;
        private System.Windows.Forms.Label OnDisConnected;
        private System.Windows.Forms.Label OnSendClient;
        private System.Windows.Forms.Label OnReceiveClient;
        private System.Windows.Forms.Label OnFileRequest;
        private System.Windows.Forms.Label OnFileProgress;
        private System.Windows.Forms.Label OnNeedNetMessageForm;
        private System.Windows.Forms.Label OnUserStateChanged;
        private System.Windows.Forms.Label OnNeedForm;
        private System.Windows.Forms.Label NeedProgramExit;
        private System.Windows.Forms.Label KeepAliveClient;
        private System.Windows.Forms.StatusStrip StatusBar;
        private System.Windows.Forms.ToolStripStatusLabel StatusMessage;
        private System.Windows.Forms.ToolStripStatusLabel StatusSComm;
        private System.Windows.Forms.ToolStripStatusLabel StatusRComm;
        private System.Windows.Forms.ToolStripProgressBar StatusPBar;
        private System.Windows.Forms.ToolStripStatusLabel StatusS;
        private System.Windows.Forms.ToolStripStatusLabel StatusR;
        private System.Windows.Forms.ToolStripStatusLabel StatusTime;
        public System.Windows.Forms.ToolStripStatusLabel StatusClient;
        public System.Windows.Forms.ToolStripStatusLabel StatusDebug;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx tableEvents;
        private System.Windows.Forms.Label OnConnectError;
        private System.Windows.Forms.Label OnConnected;
        private System.Windows.Forms.Label OnConnecting;
        private System.Windows.Forms.Label OnBeforeConnect;
        private System.Windows.Forms.Label lblUserStatus;
        private sydetro.Win.Tool.UI.PanelEx PanDebug;
        private System.Windows.Forms.Label ManualKeepAlive;
        private System.Windows.Forms.Label OnSecurityWork;
        private System.Windows.Forms.Label OnCommError;
        private System.Windows.Forms.Timer BaseTimer;
        public System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblConStatus;
    }
}
