/*
 * Moves one or more existing controls into this window and can later put them back. The
 * constructors save each control's location, size, parent, dock style and child index in alldata
 * and reparent it here; Load sizes the window and fills it with the last control; RestoreControl
 * rebuilds the original layout from those records. ProcessCmd lets subscribers take command keys,
 * and RefreshUI repaints on resize and timer ticks.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Security;
using System.Windows.Forms;
using sydetro.Type;

namespace sydetro.Win.Forms
{
    public partial class FrmMaxWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// One entry per hosted control, in constructor order; RestoreControl walks it backwards
        /// and Load treats the last entry as the one that fills the window.
        /// </summary>
        public List<FullWInData> alldata =new List<FullWInData>();
        public object TAGDATA=null;

        private int LastWidth=0;
        public System.Windows.Forms.Control[] TargetControls=null;
        public FrmMaxWindow(string title,System.Windows.Forms.Control m_TargetControl, FormWindowState winstate)
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();


            InitializeComponent();


            this.Text = title;

            LastWidth = this.Width;

            TargetControls = new System.Windows.Forms.Control[] { m_TargetControl };

            FullWInData item = new FullWInData();
            LastWidth = m_TargetControl.Width;
            item.TargetControl = m_TargetControl;
            item.LastLocation = m_TargetControl.Location;
            item.LastSize = m_TargetControl.Size;
            item.LastParent = item.TargetControl.Parent;
            item.LastDockStyle = item.TargetControl.Dock;
            // The child index is recorded only when the control has a parent; RestoreControl
            // applies it only when it is 0 or more.
            if(item.TargetControl.Parent != null) 
                item.LastCtlIndex = item.TargetControl.Parent.Controls.GetChildIndex(item.TargetControl);

            System.Windows.Forms.Form targetForm = item.TargetControl as System.Windows.Forms.Form;
            // A Form must stop being top-level before it can be given a parent control, otherwise
            // the Parent assignment throws.
            if (targetForm != null) targetForm.TopLevel = false;
            item.TargetControl.Parent = this;
            // A single control is docked to fill right away; the array constructor leaves only the
            // last control to be docked, in Load.
            item.TargetControl.Dock = System.Windows.Forms.DockStyle.Fill;

            this.alldata.Add(item);
            this.WindowState = winstate;

        }
        public FrmMaxWindow(string title,System.Windows.Forms.Control[] m_TargetControl, FormWindowState winstate)
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();


            InitializeComponent();


            this.Text = title;


            LastWidth = this.Width;

            TargetControls = m_TargetControl;

            for (int i = 0; i < m_TargetControl.Length; i++)
            {
                FullWInData item = new FullWInData();
                if (i == 0) LastWidth = m_TargetControl[i].Width;
                item.TargetControl = m_TargetControl[i];
                item.LastLocation = m_TargetControl[i].Location;
                item.LastSize = m_TargetControl[i].Size;
                item.LastParent = item.TargetControl.Parent;
                item.LastDockStyle = item.TargetControl.Dock;
                if(item.TargetControl.Parent != null) 
                    item.LastCtlIndex = item.TargetControl.Parent.Controls.GetChildIndex(item.TargetControl);

                
                System.Windows.Forms.Form targetForm = item.TargetControl as System.Windows.Forms.Form;
                if (targetForm != null) targetForm.TopLevel = false;
                item.TargetControl.Parent = this;
                // Moving each newly added control to index 0 puts it in front, so the last control
                // in the array ends up on top, matching the one Load docks to fill.
                this.Controls.SetChildIndex(item.TargetControl, 0);

                this.alldata.Add(item);
            }
            this.WindowState = winstate;
        }

        private void FrmMaxWindow_Load(object sender, System.EventArgs e)
        {
            // Only a Normal window is sized to content: width is the border extra plus LastWidth,
            // height the border extra plus the lowest child Bottom plus 5. A border of (16, 39),
            // LastWidth 400 and bottoms 200 and 300 give 416 by 344.
            if (this.WindowState == FormWindowState.Normal)
            {
                Point extrborder = iasm.Forms.GetFormBorder(this);
                int margin = 5;
                int lowestControl = 0;

                for (int i = 0; i < this.Controls.Count; i++)
                {
                    lowestControl = System.Math.Max(lowestControl, this.Controls[i].Bottom + margin);
                }
                this.Size = new Size(extrborder.X + LastWidth, extrborder.Y + lowestControl);
            }
            // Repeats the top-level and fill settings for the last control, which covers the array
            // constructor where no control was docked.
            System.Windows.Forms.Form F1 = this.alldata[this.alldata.Count - 1].TargetControl as System.Windows.Forms.Form;

            if (F1 != null) F1.TopLevel = false;
            this.alldata[this.alldata.Count - 1].TargetControl.Dock = DockStyle.Fill;
        }

        public void RestoreControl(bool includeIndex,bool applyResumtLayout=true)
        {
            // Items go back in reverse order of hosting, and each control is reparented before its
            // index, dock, location and size are set.
            for (int i = this.alldata.Count - 1; i >= 0; i--)
            {
                FullWInData item = this.alldata[i];
                if(item.TargetControl.Parent != null & applyResumtLayout) item.TargetControl.Parent.SuspendLayout();
                item.TargetControl.Parent = item.LastParent;
                if(item.TargetControl.Parent != null)
                {
                    if(includeIndex && item.LastCtlIndex >=0) item.TargetControl.Parent.Controls.SetChildIndex(item.TargetControl,item.LastCtlIndex);
                }

                // The dock style is restored before location and size, since a control still
                // docked to Fill would have its bounds overridden by the layout.
                if(item.TargetControl.Dock != item.LastDockStyle) item.TargetControl.Dock = item.LastDockStyle;
                item.TargetControl.Location = item.LastLocation;
                item.TargetControl.Size = item.LastSize;
                if(item.TargetControl.Parent != null & applyResumtLayout) item.TargetControl.Parent.ResumeLayout();
            }
        }

        #region ProcessCmdKey trap
        /// <summary>
        /// A handler sets DoReturn to true to consume the key, and ProcessCmdKey then returns
        /// Result instead of running the base handling.
        /// </summary>
        public class ProcessCmdArgs : System.EventArgs
        {
            public Message Message;
            public Keys KeyData;
            public bool DoReturn =false; 
            public bool Result = false; 

            public ProcessCmdArgs(Message msg, Keys keyData)
            {
                Message = msg;
                KeyData = keyData;
            }
        }

        public event System.EventHandler<ProcessCmdArgs> ProcessCmd;
      
        //The event invocation
        public void OnProcessCmd(ProcessCmdArgs e)
        {
            if (ProcessCmd != null)
            {
                ProcessCmd(this, e);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            ProcessCmdArgs e = new ProcessCmdArgs(msg, keyData);
            this.OnProcessCmd(e);
            if (e.DoReturn)
            {
                return e.Result;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region 타이머구현
        public void TimerON(int ninterval)
        {
            // Disabling first restarts the countdown with the new interval even if the timer was
            // already running; an Interval below 1 throws ArgumentOutOfRangeException.
            this.timer1.Enabled = false;
            this.timer1.Interval = ninterval;
            this.timer1.Enabled = true;
        }
        public void TimerOff()
        {
            this.timer1.Enabled = false;
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            RefreshUI();
        }
        private bool doUpdatef = false;
        public void RefreshUI()
        {
            // doUpdatef skips a call made while an earlier call is still running on the stack;
            // Invalidate(true) queues a repaint of the form and all its child controls.
            if(doUpdatef) return;

            doUpdatef = true;


            
            this.Invalidate(true);

            doUpdatef = false;
        }
        #endregion
        private void FrmMaxWindow_Resize(object sender, System.EventArgs e)
        {
            RefreshUI();
        }
    }
}
