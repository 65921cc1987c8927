/*
 * Shows a text log file in one of two views that share the same area: a details list built from a
 * header line, or a colored rich-text view for lines that start with the text-log prefix. LoadFile
 * reads the file line by line, skipping blank lines and lines starting with "//". The first kind
 * of data line it meets decides which view is shown and whether the load succeeds. CloseFile
 * clears every parsed state before each load. The Resize handler keeps both views laid over each
 * other, and ResizeWork adjusts the flex column only while the list is visible.
 */
using sydetro.Type;
using sydetro.Win.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace sydetro.Win.Tool.UI
{
    public class LogViewer : UserControl
    {
        private Label lblTitle;
        private System.Windows.Forms.ListView listLog;
        public string Version = "1.0.0.0";
        private string Desc = "";
        /// <summary>
        /// Set once a header line has built columns; list rows are only accepted after this.
        /// </summary>
        private bool HaveColumn = false;
        private bool HaveData = false;
        private bool FileOpened = false;
        private Label label1;
        /// <summary>
        /// Column marked "flex" in the header, if any; it is passed to the flex-width call on every
        /// resize.
        /// </summary>
        private ColumnHeader FlexHeader = null;
        private Panel PanWorking;
        private Label lblCnt;
        private Label label2;
        private Label lblTotal;
        private RichTextBoxEx rtx;
        private IContainer components = null;

        public LogViewer()
        {
            InitializeComponent();

            rtx.Text = "";
            rtx.Font = new Font("나눔고딕", 9.0f);

            // Lays out children right away with null arguments, before the Load event fires.
            LogViewer_Resize(null, null);
        }

        private void LogViewer_Load(object sender, EventArgs e)
        {
            CloseFile();
            LogViewer_Resize(null, null);
        }

        private void LogViewer_Resize(object sender, EventArgs e)
        {
            var R1 = this.ClientRectangle;
            // Keeps the title's right margin equal to its left offset.
            lblTitle.Width = R1.Width - lblTitle.Left * 2;
            listLog.Width = R1.Width;
            listLog.Height = R1.Height - listLog.Top;
            // Centers the progress panel, e.g. client width 800 and panel width 200 give Left 300.
            PanWorking.Left = (R1.Width - PanWorking.Width) / 2;
            PanWorking.Top = (R1.Height - PanWorking.Height) / 2;
            lblTotal.Left = R1.Width - lblTotal.Width;
            // The rich-text box takes exactly the list's bounds, so whichever of the two is
            // visible fills the same area.
            rtx.Location = listLog.Location;
            rtx.Size = listLog.Size;

            ResizeWork();
        }

        public void CloseFile()
        {
            HaveColumn = false;
            Desc = "";
            lblTitle.Text = "";

            // Clear removes the columns as well as the items, so the next header starts from an
            // empty list.
            listLog.Clear();
            rtx.Text = "";
            listLog.Enabled = false;

            FileOpened = false;
            HaveData = false;
            FlexHeader = null;
            listLog.Visible = false;
            rtx.Visible = false;
            lblTotal.Text = "";
            lblCnt.Text = "";
            lblTitle.Text = "Select log file";
            FileOpened = false;

            // Does nothing here because the list was just hidden.
            ResizeWork();
        }

        /// <summary>
        /// 로그파일 열기
        /// </summary>
        /// <param name="FileName">로그파일</param>
        /// <returns>파일 읽기 성공시 True 반환</returns>
        public bool LoadFile(string FileName, bool ShowMsgBox)
        {
            // Success stays false unless the file exists and, after parsing, the rule for the
            // chosen view holds.
            bool Success = false;
            // The missing-file check runs before CloseFile, so the current view stays as it is
            // when the file is absent.
            if (!sydetro.iasm.File.FileExist(FileName, true))
            {
                if (ShowMsgBox)
                    sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetIasmResource("__IAS_0162", "파일이 존재하지 않습니다.", "", "", ""), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return Success;
            }

            CloseFile();
            PanWorking.Visible = true;
            // Paints the progress panel now, because the read loop below runs on the UI thread.
            PanWorking.Refresh();
            listLog.Visible = false;
            rtx.Text = "";

            listLog.SuspendLayout();
            rtx.SuspendLayout();

            var R1 = new System.IO.StreamReader(FileName, System.Text.Encoding.UTF8);
            int LineNo = 1;
            int Cnt = 0;
            bool DataMode = false;
            bool MixMode = false;

            while (true)
            {
                var Line = R1.ReadLine();
                if (Line == null)
                    break;
                if (Line == "")
                    continue;

                // Comment lines are skipped before LineNo is incremented, so they don't count
                // toward the DoEvents interval.
                if (Line.Left(2) == "//")
                    continue;

                DataMode = true;
                // A mixed-mode line splits on spLog1 into a tag, a color and a message. The tag,
                // minus the prefix, is written in silver brackets, and the message is written in
                // the parsed color.
                if (Line.Left(Var.spLogTextStart.Length).ToTrimLower() == Var.spLogTextStart.ToTrimLower())
                {
                    MixMode = true;
                    var items = Line.Split(Var.spLog1);
                    rtx.AppendText("[" + items[0].Substring(Var.spLogTextStart.Length) + "] ", Color.Silver);
                    var clr = sydetro.iasm.Convert.ToColor(items[1]);
                    rtx.AppendLine(" " + items[2], clr);

                    HaveData = true;
                    Cnt++;
                }
                else if (Line.Left(3).ToTrimLower() == "[d]")
                {
                    // The [d] line sets the description that later heads the title.
                    Desc = sydetro.iasm.Convert.LogDec(Line.Substring(3));
                }
                else if (Line.Left(3).ToTrimLower() == "[h]")
                {
                    // Each [h] line adds a leading "No" column. Each spLog1 field then splits on
                    // spLog2 into a name, then a width or "flex", then an alignment. For example,
                    // "Name", spLog2, "flex" gives a column of width 100 that is recorded as
                    // FlexHeader.
                    HaveColumn = true;
                    listLog.Columns.Add("No", 50, HorizontalAlignment.Center);
                    string HeaderLine = Line.Substring(3);
                    var items = HeaderLine.Split(Var.spLog1);
                    for (int i = 0; i < items.Length; i++)
                    {
                        string element = items[i].ToTrim();
                        if (element == "")
                            continue;
                        string[] items2 = element.Split(Var.spLog2);
                        ColumnHeader ch = new ColumnHeader();
                        if (items2.Length > 0)
                            ch.Text = sydetro.iasm.Convert.LogDec(items2[0]);
                        if (items2.Length > 1)
                        {
                            if (items2[1].ToTrimLower() == "flex")
                            {
                                ch.Width = 100;
                                FlexHeader = ch;
                            }
                            else
                            {
                                ch.Width = items2[1].ToInteger();
                            }
                        }
                        if (items2.Length > 2)
                            ch.TextAlign = (HorizontalAlignment)items2[2].ToInteger();

                        listLog.Columns.Add(ch);
                    }
                }
                else
                {
                    // Once a mixed-mode line has been seen, plain lines are ignored.
                    if (MixMode == false)
                    {
                        // A plain line that comes before any header stops reading the file.
                        if (HaveColumn == false)
                            break;

                        HaveData = true;
                        ListViewItem item = new ListViewItem((listLog.Items.Count + 1).ToString());
                        // A row splits on spLog2 into the cell text, a foreground ARGB integer and
                        // a background ARGB integer. A missing color leaves the item's default.
                        var items = Line.Split(Var.spLog2);
                        string items1 = "";
                        Color items2 = Color.Empty;
                        Color items3 = Color.Empty;
                        if (items.Length > 0) items1 = items[0];
                        if (items.Length > 1) items2 = Color.FromArgb(items[1].ToInteger());
                        if (items.Length > 2) items3 = Color.FromArgb(items[2].ToInteger());
                        if (items1 != "")
                        {
                            if (items2 != Color.Empty) item.ForeColor = items2;
                            if (items3 != Color.Empty) item.BackColor = items3;

                            var items4 = items1.Split(Var.spLog1);
                            for (int i = 0; i < items4.Length; i++)
                            {
                                // The "No" column takes one slot, so with 4 columns at most 3
                                // fields are added and any extra fields are dropped.
                                if (i >= listLog.Columns.Count - 1)
                                    break;

                                item.SubItems.Add(sydetro.iasm.Convert.LogDec(items4[i]));
                            }

                            listLog.Items.Add(item);

                            Cnt++;

                            lblCnt.Text = sydetro.iasm.Module.GetIasmResource("__IAS_0163", "{a}번째 데이타를 로딩하였습니다.", "", "", "").Replace("{a}", Cnt.ToString());
                        }
                    }
                }
                LineNo++;
                // Pumps messages once every 10 counted lines to keep the window responsive during
                // long loads.
                if (LineNo % 10 == 0)
                    sydetro.iasm.DoEvents(false);
            }
            // The rich-text view needs at least one mixed line to succeed. The list view needs
            // only a header, so a header with zero rows still succeeds.
            if (MixMode)
            {
                listLog.Visible = false;
                rtx.Visible = true;
                if (DataMode && HaveData)
                {
                    Success = true;
                    lblTotal.Text = sydetro.iasm.Module.GetIasmResource("__IAS_0164", "전체:{a}개", "", "", "").Replace("{a}", Cnt.ToString());
                }
            }
            else
            {
                listLog.Visible = true;
                rtx.Visible = false;
                if (DataMode && HaveColumn)
                {
                    Success = true;
                    lblTotal.Text = sydetro.iasm.Module.GetIasmResource("__IAS_0164", "전체:{a}개", "", "", "").Replace("{a}", Cnt.ToString());
                }
            }

            // Any error while closing the reader is ignored.
            try
            {
                R1.Close();
            }
            catch { }

            listLog.ResumeLayout();
            rtx.ResumeLayout();

            ResizeWork();

            PanWorking.Visible = false;
            // The title is built even when no [d] line was found, giving just the file name in
            // parentheses.
            lblTitle.Text = Desc + "  (" + sydetro.iasm.File.GetFileName(FileName) + ")";
            listLog.Enabled = true;
            // FileOpened reports the outcome of this load.
            FileOpened = Success;

            return Success;
        }

        /// <summary>
        /// Skipped while the list is hidden, that is, after CloseFile or when the rich-text view is
        /// shown. FlexHeader may be null here.
        /// </summary>
        private void ResizeWork()
        {
            if (listLog.Visible == false)
                return;

            sydetro.talroRo.Forms.FlexHeaderWidth(FlexHeader, 100, true);
        }

        /// <summary>
        /// Opens a non-modal window holding the debug text of the first selected row.
        /// </summary>
        private void listLog_DoubleClick(object sender, EventArgs e)
        {
            if (listLog.SelectedItems != null && listLog.SelectedItems.Count > 0)
            {
                FrmTextDebug frmTextDebug = new FrmTextDebug("Detail Debugging", listLog.SelectedItems[0].ToStringDebug(false), null, null, null, 0);
                frmTextDebug.Show();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes, positions and texts come from the resource file. Load, Resize and DoubleClick are
        /// the only events wired here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(sydetro.Win.Tool.UI.LogViewer));
            this.lblTitle = new System.Windows.Forms.Label();
            this.listLog = new System.Windows.Forms.ListView();
            this.PanWorking = new System.Windows.Forms.Panel();
            this.lblCnt = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.rtx = new sydetro.Win.Tool.UI.RichTextBoxEx();
            this.PanWorking.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            resources.ApplyResources(this.listLog, "listLog");
            this.listLog.FullRowSelect = true;
            this.listLog.Name = "listLog";
            this.listLog.UseCompatibleStateImageBehavior = false;
            this.listLog.View = View.Details;
            this.listLog.DoubleClick += new System.EventHandler(this.listLog_DoubleClick);
            resources.ApplyResources(this.PanWorking, "PanWorking");
            this.PanWorking.BackColor = Color.SteelBlue;
            this.PanWorking.Controls.Add(this.lblCnt);
            this.PanWorking.Controls.Add(this.label2);
            this.PanWorking.Controls.Add(this.label1);
            this.PanWorking.ForeColor = Color.White;
            this.PanWorking.Name = "PanWorking";
            resources.ApplyResources(this.lblCnt, "lblCnt");
            this.lblCnt.Name = "lblCnt";
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this.lblTotal, "lblTotal");
            this.lblTotal.ForeColor = Color.Gray;
            this.lblTotal.Name = "lblTotal";
            resources.ApplyResources(this.rtx, "rtx");
            this.rtx.BackColor = Color.White;
            this.rtx.BorderStyle = BorderStyle.None;
            this.rtx.HiglightColor = Color.White;
            this.rtx.Name = "rtx";
            this.rtx.TextColor = Color.Black;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            base.Controls.Add(this.lblTotal);
            base.Controls.Add(this.PanWorking);
            base.Controls.Add(this.listLog);
            base.Controls.Add(this.lblTitle);
            base.Controls.Add(this.rtx);
            base.Name = "LogViewer";
            base.Load += new System.EventHandler(this.LogViewer_Load);
            base.Resize += new System.EventHandler(this.LogViewer_Resize);
            this.PanWorking.ResumeLayout(false);
            this.PanWorking.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
