/*
 * Formats trace lines for the debug output and shows them in a resizable window with class and
 * function filter boxes. The static ProcessMessage builds each line from shared static counters,
 * so every caller draws from one running number and one clock. Those callers include each window
 * and CDebug's callback path. AddProcess on a window marshals to its UI thread, applies that
 * window's filter boxes and appends the result, while the Clear button restarts the shared
 * counters.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using sydetro.Type;

namespace sydetro.Base.Debug
{
    /// <summary>
    /// Process Debug 첨 창
    /// </summary>
    public class FrmDebugProcess : Form
    {
        /// <summary>
        /// Shared by all callers of ProcessMessage: CntNo numbers lines, isInitStats marks that the
        /// next line restarts both clocks, InitTime is that zero point and LastdateTime is the
        /// previous accepted line.
        /// </summary>
        private static int CntNo = 1;
        private static bool isInitStats = true;
        private static DateTime InitTime = System.DateTime.Now;
        private static DateTime LastdateTime = System.DateTime.Now;
        public static string ProcessMessage(string classname, string functionname, string description, ProcessTypeFlag typeFlag, string filterClass = "", string filterFunction = "")
        {
            string ss = "";

            #region filter
            string c_class = ExtensionString.ToTrimLower(classname);
            string c_func  = ExtensionString.ToTrimLower(functionname);
            string u_class = ExtensionString.ToTrimLower(filterClass);
            string u_func  = ExtensionString.ToTrimLower(filterFunction);
            // Both filter and name pass through ToTrimLower and a filter matches as a substring. A
            // rejected entry returns an empty string before any counter moves, so it takes no
            // number and leaves the gap clock untouched.
            if (u_class != "")
            {
                if (c_class.IndexOf(u_class) >= 0) ;
                else return ss;
            }
            if (u_func != "")
            {
                if (c_func.IndexOf(u_func) >= 0) ;
                else return ss;
            }
            #endregion


            // The first line after start or Clear resets both clocks, so it prints 00.0000 and
            // 0.0000.
            if (isInitStats)
            {
                InitTime = DateTime.Now;
                LastdateTime = DateTime.Now;
            }

            TimeSpan timespan1 = DateTime.Now.Subtract(InitTime);
            TimeSpan timespan2 = DateTime.Now.Subtract(LastdateTime);

            // Steps that are neither start nor end keep this blank filler.
            string fnc = ExtensionString.MakeSpace(" ", 10);
            if (typeFlag == ProcessTypeFlag.StartFunction)
            {
                fnc = " - Start↑ ";
            }
            else if (typeFlag == ProcessTypeFlag.EndFunction)
            {
                fnc = " - End↓   ";
            }
            else {
            }
            double itime = timespan1.TotalSeconds;
            double etime = timespan2.TotalSeconds;
            ss = "[ Time:" + itime.ToString("00.0000") + "sec    " + etime.ToString("0.0000") + "] \t" + CntNo.ToString("0000") + ". " + classname + "::" + functionname + fnc + " " + description + "\r\n";

            // Only accepted lines advance the number and the gap clock.
            LastdateTime = DateTime.Now;
            isInitStats  = false;
            CntNo++;
            return ss;
        }

        //= Form Elements============================
        private RichTextBox richTextBox1;
        private GroupBox grpBottom;
        private Button btnClose;
        private Button btnClear;

        private System.ComponentModel.IContainer components = null;
        public FrmDebugProcess(string Caption)
        {
            InitializeComponent();
            this.Text = Caption;
        }


        private TextBox txtFunction;
        private Label label2;
        private TextBox txtClass;
        private Label label3;
        private Label label1;

        /// <summary>
        /// The filter text is read when the queued call runs, not when AddProcess is called.
        /// </summary>
        public void AddProcess(string classname, string functionname, string description, ProcessTypeFlag typeFlag)
        {
            this.BeginInvokeEx(() =>
            {
                string ss = ProcessMessage(classname, functionname, description, typeFlag, txtClass.Text, txtFunction.Text);
                richTextBox1.AppendText(ss);
            }, AggregateExceptionHandle.MessageBox);
        }

        private void FrmDebugProcess_Load(object sender, EventArgs e)
        {
            // Runs the layout once with null arguments before the form first appears.
            FrmDebugProcess_Resize(null, null);
        }

        private void FrmDebugProcess_Resize(object sender, EventArgs e)
        {
            Rectangle thisRectangle = this.ClientRectangle;
            // With the designer's 631x643 client and a 68-high group, the group sits at Top 575;
            // its Left is -3, so it is made 6 px wider than the client and overhangs both edges.
            grpBottom.Top = thisRectangle.Height - grpBottom.Height;
            grpBottom.Width = thisRectangle.Width - grpBottom.Left * 2;
            btnClose.Left = grpBottom.Width - btnClose.Width - 8;

            int asd = 8;
            richTextBox1.Left = 0;
            richTextBox1.Top = 0;
            richTextBox1.Width = thisRectangle.Width;
            // The text box is 8 px taller than the space above the group, 643 - 68 + 8 = 583, so
            // it overlaps the group's top 8 px.
            richTextBox1.Height = thisRectangle.Height - grpBottom.Height + asd;
        }

        private void FrmDebugProcess_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // The counters are static, so this restarts numbering and the clocks for every window
            // and for CDebug's message path, not only this form's text.
            CntNo = 1;
            isInitStats = true;
            richTextBox1.Text = "";

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();

        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDebugProcess));
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.grpBottom = new System.Windows.Forms.GroupBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtClass = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFunction = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.grpBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(-2, -1);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(395, 398);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            // 
            // grpBottom
            // 
            this.grpBottom.Controls.Add(this.txtFunction);
            this.grpBottom.Controls.Add(this.label2);
            this.grpBottom.Controls.Add(this.txtClass);
            this.grpBottom.Controls.Add(this.label3);
            this.grpBottom.Controls.Add(this.label1);
            this.grpBottom.Controls.Add(this.btnClear);
            this.grpBottom.Controls.Add(this.btnClose);
            this.grpBottom.Location = new System.Drawing.Point(-3, 574);
            this.grpBottom.Name = "grpBottom";
            this.grpBottom.Size = new System.Drawing.Size(644, 68);
            this.grpBottom.TabIndex = 2;
            this.grpBottom.TabStop = false;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(11, 16);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 45);
            this.btnClear.TabIndex = 0;
            this.btnClear.Text = "초기화";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(551, 16);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 45);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "닫기(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(96, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "class";
            // 
            // txtClass
            // 
            this.txtClass.Location = new System.Drawing.Point(134, 36);
            this.txtClass.Name = "txtClass";
            this.txtClass.Size = new System.Drawing.Size(100, 22);
            this.txtClass.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(258, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "function";
            // 
            // txtFunction
            // 
            this.txtFunction.Location = new System.Drawing.Point(316, 36);
            this.txtFunction.Name = "txtFunction";
            this.txtFunction.Size = new System.Drawing.Size(124, 22);
            this.txtFunction.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.label3.Location = new System.Drawing.Point(95, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "Debug Filter";
            // 
            // FrmDebugProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(631, 643);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.grpBottom);
            this.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDebugProcess";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "디버깅";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDebugProcess_FormClosing);
            this.Load += new System.EventHandler(this.FrmDebugProcess_Load);
            this.Resize += new System.EventHandler(this.FrmDebugProcess_Resize);
            this.grpBottom.ResumeLayout(false);
            this.grpBottom.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
