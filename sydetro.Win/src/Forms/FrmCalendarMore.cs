/*
 * Shows copies of one calendar day's item controls in a separate window and sends clicks and
 * context-menu commands back to the day object `popener`. The constructor copies every control of
 * the passed panel into `PanWork`, except those whose Tag text is "more". It attaches click and
 * mouse-down handlers to each copy and copies its tooltip from the calendar. A right mouse-down
 * records which control was hit in `clickedCtrl` and `LastClickisPanWork`; the menu's Opening
 * handler reads them to enable or disable the edit, view and delete entries. Those entries then
 * pass the hit control's `CalendarItem` Tag with a `DBWriteMode` to `popener.OnCalendarItemWork`.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using sydetro;
using sydetro.Type;
using sydetro.Win;
using sydetro.Win.Tool;
using sydetro.Win.Tool.UI;

namespace sydetro.Win.Forms
{
    public partial class FrmCalendarMore : Form
	{
        /// <summary>
        /// Calendar that supplies the tooltips and `ItemName`; every menu command returns at once
        /// while it is null.
        /// </summary>
        private sydetro.Win.Tool.UI.Calendar opener = null;
        /// <summary>
        /// Day object that handles item clicks and menu commands and lays out `PanWork` on load and
        /// resize.
        /// </summary>
        private CalendarDay popener = null;

        private System.Windows.Forms.Panel PanWork;
        public System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Source panel whose controls are copied; it is read only in the constructor.
        /// </summary>
        private Panel PWork = null ;
        /// <summary>
        /// Control last right-clicked; the edit, view and delete commands act on its Tag.
        /// </summary>
        private Control clickedCtrl = null;
        /// <summary>
        /// Set true by a right-click on a copied item and false by a right-click on the empty
        /// panel, despite its name.
        /// </summary>
        private bool LastClickisPanWork = false;
        private MouseEventArgs LastClickArgs = null;

        public ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem tsMenu1;
        private ToolStripMenuItem tsMenu2;
        private ToolStripMenuItem tsMenu4;
        private ToolStripMenuItem tsMenu3;
        private ButtonEx btnClose;


		public FrmCalendarMore( sydetro.Win.Tool.UI.Calendar _opener , CalendarDay  _popener, Panel _PanWork , string Title )
		{
            opener = _opener;
            popener = _popener;
            PWork = _PanWork;
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();

            // The copy loop below runs after `InitializeComponent`, because `PanWork` and
            // `toolTip1` exist only from that call on.
            this.Text = Title;

			//
			// 초기화 작업을 InitializeComponent에 추가한 다음에 추가합니다.
			//
            for (int j = 0; j < PWork.Controls.Count; j++)
            {
                Control oldCtl = PWork.Controls[j];
                if (oldCtl.Tag.ToString() == "more") continue;
                Control newCtl = oldCtl.CloneControl(0);
                
                newCtl.Click += new EventHandler(newCtl_Click);
                

                newCtl.MouseDown += new MouseEventHandler(newCtl_MouseDown);
                
                // Each copy is made visible, whatever the visibility of its source control.
                newCtl.Visible = true;

                // A tooltip lookup that throws, for example while `opener` is null, is swallowed
                // so the rest of the controls are still copied.
                try { toolTip1.SetToolTip(newCtl, opener.toolTip1.GetToolTip(oldCtl)); }
                catch { }
                
                

                
                PanWork.Controls.Add(newCtl);
            }
  
		}

        private void newCtl_Click(object sender, EventArgs e)
        {

            Control clickedCtrl = ((Control)sender);
            // Exact type comparison: a subclass of `Button` or `Label` matches neither branch, and
            // its click does nothing here.
            if (((Control)sender).GetType() == typeof(System.Windows.Forms.Button))
            {
                popener.Btn_Click(this, (Button)sender);

              
            }
            else if (((Control)sender).GetType() == typeof(System.Windows.Forms.Label))
            {
                popener.Pcx_Click(this, (Label)sender);
            }
            

        }

        private void FrmCalendarMore_Load(object sender, EventArgs e)
        {

            // Runs the resize handler once with null arguments so the first layout matches later
            // resizes; the handler does not read its arguments.
            FrmCalendarMore_Resize(null, null);
        }
        private void FrmCalendarMore_Resize(object sender, EventArgs e)
        {
                bool isImage = false;
                // `isImage` is a local flag, and whatever `ResizeCheck` writes to it is discarded.
                popener.ResizeCheck(PanWork, ref isImage,
                    popener.isDataIcon, 15, popener.MaxImageWidthData, null);

           
        }


        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

            // After a right-click on the empty panel, only `tsMenu1` stays usable; this handler
            // never changes `tsMenu1`.
            if (!LastClickisPanWork)
            {
                tsMenu2.Enabled = false;
                tsMenu3.Enabled = false;
                tsMenu4.Enabled = false;
                clickedCtrl = null;
            }
            else
            {
                tsMenu2.Enabled = true;
                tsMenu3.Enabled = true;
                tsMenu4.Enabled = true;
            }
        }

        private void PanWork_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button changes the click state; left clicks reach `newCtl_Click`
            // through the Click event instead.
            if (e.Button == MouseButtons.Right)
            {
                LastClickisPanWork = false;
                LastClickArgs = e;
                clickedCtrl = null;
            }
        }

        private void newCtl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                LastClickisPanWork = true;
                LastClickArgs = e;
                clickedCtrl = ((Control)sender);

            }
          
        }

        /*
            新規登録
        */
        private void tsMenu1_Click(object sender, EventArgs e)
        {
            if (opener == null) return;
            // A new entry has no target item, so the form itself is passed as the control and the
            // item is null.
            popener.OnCalendarItemWork(this,this, DBWriteMode.Add, null);

           
        }

        /*
           修正
        */
        private void tsMenu2_Click(object sender, EventArgs e)
        {
            if (opener == null) return;
            // The edit, view and delete commands share this guard: they need a right-clicked
            // control whose Tag is exactly a `CalendarItem`.
            if (clickedCtrl == null) return;
            if (clickedCtrl.Tag == null) return;
            if (clickedCtrl.Tag.GetType() != typeof(CalendarItem)) return;
            CalendarItem Items = (CalendarItem)clickedCtrl.Tag;
            popener.OnCalendarItemWork(this, clickedCtrl, DBWriteMode.Update, Items);
        }


        /*
          削除
        */
        private void tsMenu3_Click(object sender, EventArgs e)
        {
            if (opener == null) return;
            if (clickedCtrl == null) return;
            if (clickedCtrl.Tag == null) return;
            if (clickedCtrl.Tag.GetType() != typeof(CalendarItem)) return;
            CalendarItem Items = (CalendarItem)clickedCtrl.Tag;
            // Answering No cancels the command; the prompt names the item kind with
            // `opener.ItemName`.
            if (MessageBox.Show("해당 " + opener.ItemName + "을 삭제 하시겠습니까?", "삭제확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
                popener.OnCalendarItemWork(this, clickedCtrl, DBWriteMode.Delete, Items);
        }

        /*
         詳細表示
        */
        private void tsMenu4_Click(object sender, EventArgs e)
        {
            if (opener == null) return;
            if (clickedCtrl == null) return;
            if (clickedCtrl.Tag == null) return;
            if (clickedCtrl.Tag.GetType() != typeof(CalendarItem)) return;
            CalendarItem Items = (CalendarItem)clickedCtrl.Tag;
            popener.OnCalendarItemWork(this, clickedCtrl, DBWriteMode.Read , Items);
           
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
	
	}
}
