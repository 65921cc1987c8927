/*
 * Shows progress for long work: a main bar with a value/max counter, an optional detail bar with a
 * percent label, an optional colored log box and an optional header panel. The constructor stores
 * layout options, then calls Init, which resets bars and labels and calls CheckSize. CheckSize
 * sizes the form from the visible parts and calls the Resize handler to place the log box. Most
 * progress methods stop once isClosed is set, apply changes inside InvokeEx or BeginInvokeEx and
 * copy message text into the log. Finish sets FinishFlag, which the close button and FormClosing
 * read to choose between closing and cancelling.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using sydetro;
using sydetro.Win.Tool;
using sydetro.Win.Tool.UI;
using sydetro.Type;

namespace sydetro.Win.Forms
{
	public partial class FrmProgressDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Lets the user confirm closing before Finish, and raises the minimum width from 473 to
		/// 557.
		/// </summary>
		bool CanCancel = false;
		/// <summary>
		/// Log box height. Zero hides the box and makes DoDebugMessage do nothing.
		/// </summary>
		int useDebugHeight = 0;
		bool ShowPanTop = true;
		public bool CancelFlag = false;   // 작업 중지 버튼
		/// <summary>
		/// Set by Finish. Once it is set, the close button and FormClosing close without asking.
		/// </summary>
		public bool FinishFlag = false;   
		/// <summary>
		/// Set by FormClosing only when the close goes ahead. After that, DoDebugMessage and most
		/// Set* methods return at once.
		/// </summary>
		public bool isClosed = false;
		public int DebugClearCount = 0;
		/// <summary>
		/// When true, the form widens so the title label's right edge plus 10 fits.
		/// </summary>
		public bool MaxSizeByTitle = false;

		public FrmProgressDialog(bool m_CanCancel, String Title, int Bar1Max, int Bar2Max = 0, int m_useDebugHeight = 0,bool m_ShowPanTop = false, System.Drawing.Image TopBG = null, System.Drawing.Image TopIcon = null, int m_DebugClearCount = 1000, bool m_MaxSizeByTitle = true)
		{
			this.InitializeComponent();
			sydetro.iasm.Project.NormalizeForm(PanHeader, picIcon, lblTitle, lblDesc, null, null, "", "", HorizontalAlignment.Left, 3, false, true, true);

			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

			// CheckSize reads all these fields through the Init call at the end, so they must be
			// set before it. Debug.Height is also what the Resize handler uses to place the log
			// box.
			CanCancel = m_CanCancel;
			useDebugHeight = m_useDebugHeight;
			Debug.Height = useDebugHeight;
			ShowPanTop = m_ShowPanTop;
			DebugClearCount = m_DebugClearCount;
			if(useDebugHeight > 0){
				Debug.Visible = true;
			}
			else{
				Debug.Visible = false;
			}
			if(TopBG != null) PanHeader.BackgroundImage = TopBG;
			if(TopIcon != null) picIcon.Image = TopIcon;
			
			PanHeader.Visible = ShowPanTop;
			
			
			MaxSizeByTitle = m_MaxSizeByTitle;
			
			Init(Title,Bar1Max,Bar2Max,true);
		}

		public void SetTitleDesc(string m_desc){
			lblDesc.Text = m_desc;
		}

		/// <summary>
		/// Both bars restart at 0 with the new maxima, and the four text labels are cleared. Each
		/// count label is then made just wide enough for two spaces plus "max/max" in its font and
		/// is right-aligned at x = 461. Its bar is stretched to that label's left edge. For
		/// example, Bar1Max 100 measures "  100/100". The second bar is resized only when its
		/// maximum is above 0.
		/// </summary>
		public void Init(String Title,int Bar1Max,int Bar2Max=0 , bool isFromInit=false)
		{
			FrmProgressDialog parent = this;
			this.InvokeEx(()=>
			{
				parent.lblTitle.Text = parent.Text = Title;
				parent.pbar1.MinValue = 0;
				parent.pbar1.Value = 0;
				parent.pbar1.MaxValue = Bar1Max;
				
				parent.pbar2.MinValue = 0;
				parent.pbar2.Value = 0;
				parent.pbar2.MaxValue = Bar2Max;

				parent.lblMain.Text = "";
				parent.lblDetail.Text= "";
				parent.lblinfo1.Text = "";
				parent.lblinfo2.Text = "";

				
				parent.CheckSize();

				int MainWidth = 461;

				Graphics g = parent.CreateGraphics();
				SizeF sf ;
				sf = g.MeasureString( "  " + parent.pbar1.MaxValue.ToString() + "/"
                                      + parent.pbar1.MaxValue.ToString(),
                                      parent.lblinfo1.Font);

				parent.lblinfo1.Width = (int) sf.Width;
				parent.lblinfo1.Left = (int) (MainWidth - sf.Width);
				parent.pbar1.Width = parent.lblinfo1.Left - parent.pbar1.Left;

				if (parent.pbar2.MaxValue > 0)
                {
					sf = g.MeasureString("  " + parent.pbar2.MaxValue.ToString() + "/"
                                         + parent.pbar2.MaxValue.ToString(),
                                         parent.lblinfo2.Font);

					parent.lblinfo2.Width = (int)sf.Width;
					parent.lblinfo2.Left = (int)(MainWidth - sf.Width);
					parent.pbar2.Width = parent.lblinfo2.Left - parent.pbar2.Left;
				}
			});
		}

		private void DownloadProgressDialog_Load(object sender, System.EventArgs e)
		{
		}

		void FrmProgressDialog_Resize(object sender, EventArgs e)
		{
			Rectangle clientRect = this.ClientRectangle;
			Rectangle PanMainRect = PanMain.ClientRectangle;
			
			// The log box fills the client width with equal side margins, and its bottom sits 10
			// pixels above PanMain's bottom.
			Debug.Width = clientRect.Width - (Debug.Left * 2);
			Debug.Top = PanMainRect.Height - Debug.Height - 10;
			groupBox2.Top = Debug.Top - 5 - 7; // GroupBox Label 높이
			groupBox2.Width = clientRect.Width - (groupBox2.Left*2);
		}

		void CheckSize()
		{
			// Extra height: log height + 20 when the log is shown, plus header height + 5 when the
			// header is shown.
			int DebugHeight = 0;
			if(useDebugHeight > 0 ){
				DebugHeight = useDebugHeight+20;
				if(pbar2.MaxValue != 0) groupBox2.Visible = true;
			}
			else{
			}
			if(ShowPanTop ) DebugHeight += PanHeader.Height + 5;
			// With no detail bar, height is 74 + extra + 10, with a short 74x33 button. With a
			// detail bar it is 122 + extra, with a 74x74 button. For example, log 100, no header
			// and no detail bar gives 74 + 120 + 10 = 204.
			if (pbar2.MaxValue == 0) {
				Height = 74 + DebugHeight + 10 ;
				btnClose.Size = new Size(74,33);
				btnClose.ImageAlign = ContentAlignment.MiddleLeft;
				btnClose.TextAlign = ContentAlignment.MiddleRight;
				btnClose.ImgWidth = 15;
			} else {
				Height = 122 + DebugHeight;
				btnClose.Size = new Size(74,74);
				btnClose.ImageAlign = ContentAlignment.TopCenter;
				btnClose.TextAlign = ContentAlignment.BottomCenter;
				btnClose.ImgWidth = 40;
			}
			int TitleX = this.lblTitle.Left+ this.lblTitle.Width + 10;
			if(!MaxSizeByTitle) TitleX = 10;
			
			if (CanCancel) {
				Width = Math.Max(557, TitleX);
			} else {
				Width = Math.Max(473, TitleX);
			}
			// Called directly so the log box is repositioned for the new height.
			this.FrmProgressDialog_Resize(null,null);
		}

		public void DoDebugMessage(string message,Color Clr)
		{
			if(!(useDebugHeight > 0)) return;
			
			if (isClosed) return;


			// An empty color, which is the default argument everywhere, becomes black.
			if (Clr.IsEmpty) Clr = Color.Black;
			Debug.AppendLine(message,Clr);
			Debug.ScollPageEnd();
			
			// For example, with DebugClearCount 1000 the 1001st line is appended and then the
			// whole box is wiped.
			DebugLineCount ++;
			if(DebugLineCount > DebugClearCount)
			{
				Debug.Text = "" ;
				DebugLineCount = 0 ;
			}
		}


		/// <summary>
		/// Resets the bar to 0 before changing its maximum, then resizes. The method makes no
		/// InvokeEx call of its own.
		/// </summary>
		public void SetBar1Max(int NewBar1Max)
		{
			pbar1.Value = 0;
			pbar1.MaxValue = NewBar1Max;

			CheckSize();
		}


		public void SetBar2Max(int NewBar2Max)
		{
			pbar2.Value = 0;
			pbar2.MaxValue = NewBar2Max;

			CheckSize();
		}


		/// <summary>
		/// An empty Clr keeps the current label colors. Any other color recolors lblMain and
		/// lblinfo1.
		/// </summary>
		public void SetMainMessage(string message,Color Clr=new Color())
		{

			if (isClosed) return;

			FrmProgressDialog thisForm = this;
			thisForm.BeginInvokeEx(() =>
			{
				thisForm.lblMain.Text = message;
				if (!Clr.IsEmpty)
				{
					if (thisForm.lblMain.ForeColor != Clr) thisForm.lblMain.ForeColor = Clr;
					if (thisForm.lblinfo1.ForeColor != Clr) thisForm.lblinfo1.ForeColor = Clr;
				}
				thisForm.DoDebugMessage(message, Clr);
			});
		}
		
		public void SetMainPercentUp(string message = "*NONE*", int up = 1,Color Clr=new Color() )
		{
			FrmProgressDialog thisForm = this;
			thisForm.BeginInvokeEx(()=>
			{
				// The bar moves only if the result stays within MaxValue. At 99/100 with up 1 it
				// reaches 100; at 100/100 it stays.
				if (thisForm.pbar1.Value + up <= thisForm.pbar1.MaxValue)
				{
					thisForm.pbar1.Value =  thisForm.pbar1.Value + up;
					thisForm.pbar1.Refresh();
				}
				if (!Clr.IsEmpty)
				{
					if (thisForm.lblMain.ForeColor != Clr) thisForm.lblMain.ForeColor = Clr;
					if (thisForm.lblinfo1.ForeColor != Clr) thisForm.lblinfo1.ForeColor = Clr;
				}
				// "*NONE*" means keep the current main text and write nothing to the log.
				if (message != "*NONE*")
				{
					thisForm.lblMain.Text = message;
					thisForm.DoDebugMessage(message, Clr);
				}
				thisForm.lblMain.Refresh();
				thisForm.lblinfo1.Text = thisForm.pbar1.Value.ToString() + "/" + thisForm.pbar1.MaxValue.ToString();
				thisForm.lblinfo1.Refresh();
				
			});

		}


		public void SetMainPercent(int barcur,string message="*NONE*",Color Clr=new Color())
		{

			if (isClosed) return;

			FrmProgressDialog thisForm = this;
			thisForm.BeginInvokeEx(()=>
				{
					// A barcur above MaxValue leaves the bar unchanged, and the counter shows the
					// value the bar keeps.
					if (barcur <= thisForm.pbar1.MaxValue)
                    {
                        thisForm.pbar1.Value = barcur;
                        thisForm.pbar1.Refresh();
					}
					if (!Clr.IsEmpty)
					{
						if (thisForm.lblMain.ForeColor != Clr) thisForm.lblMain.ForeColor = Clr;
                        if (thisForm.lblinfo1.ForeColor != Clr) thisForm.lblinfo1.ForeColor = Clr;
                    }
                    if (message != "*NONE*")
					{
						thisForm.lblMain.Text = message;
						thisForm.DoDebugMessage(message, Clr);
					}
                    thisForm.lblMain.Refresh();

                    thisForm.lblinfo1.Text = thisForm.pbar1.Value.ToString() + "/" + thisForm.pbar1.MaxValue.ToString();
                    thisForm.lblinfo1.Refresh();
                    
                });

		}


		public void SetDetailPercent(int barcur,string message,Color Clr=new Color(),bool isInvoke=true)
		{
			if (isClosed) return;

			FrmProgressDialog thisForm = this;
			System.Action work = delegate {
				if (barcur <= thisForm.pbar2.MaxValue) thisForm.pbar2.Value = barcur;
				thisForm.lblDetail.Text = message;
				thisForm.DoDebugMessage(message, Clr);


				// Integer percent, e.g. 3 of 8 gives 37%. A pbar2 MaxValue of 0 gives 0%.
				int Percent = thisForm.pbar2.MaxValue == 0 ? 0 : 100 * thisForm.pbar2.Value / thisForm.pbar2.MaxValue;
				thisForm.lblinfo2.Text = Percent + "%";
				thisForm.lblinfo2.Invalidate();
			};
			// When isInvoke is false, work runs at once on the calling thread instead of through
			// BeginInvokeEx.
			if(isInvoke){
				thisForm.BeginInvokeEx(()=>{
					work();
				});
			}
			else{
				work();
			}
		}

		/// <summary>
		/// Changes only the detail text and the log; pbar2 is not touched.
		/// </summary>
		public void SetDetailMessage(string message,Color Clr = new Color())
		{
			if(isClosed) return;
			
			FrmProgressDialog thisForm =this;
			thisForm.BeginInvokeEx(()=>{
				thisForm.lblDetail.Text = message;
				thisForm.DoDebugMessage(message,Clr);
				
			});
		}

		/// <summary>
		/// Does the bar reset of SetBar2Max(int) together with the detail text and log line in one
		/// BeginInvokeEx call.
		/// </summary>
		public void SetBar2Max(int NewBar2Max,string message,Color Clr=new Color() )
		{
			if(isClosed) return;
			
			FrmProgressDialog thisForm = this;
			thisForm.BeginInvokeEx(()=>{
				thisForm.SetBar2Max(NewBar2Max);
 				thisForm.lblDetail.Text = message;
				thisForm.DoDebugMessage(message,Clr);
				thisForm.CheckSize();
				
			});
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			//Disabled on Closing..
			this.btnClose.Enabled=false;
		  	// The button is disabled first, so further clicks are ignored. Before Finish a click
		  	// only raises CancelFlag and the form stays open.
		  	if(FinishFlag){
				this.Close();
			}
			else{
		  		CancelFlag = true;
			}
		}

		public void DoClose(bool forceClose = true)
		{
			this.Finish(forceClose);
		}

		public void Finish(bool forceClose=true)
		{
			// FinishFlag is set even when the form is already closed. The button then switches to
			// the delete image and a close caption chosen by iasm.Language. With forceClose false,
			// the user closes the form with that button.
			this.FinishFlag = true;
			if (isClosed) return;

			btnClose.ButtonImage = Properties.Resources.btn_delete;
			if (sydetro.iasm.Language == "")
			{
				btnClose.Text = "닫기";
			}
			else {
				btnClose.Text = "&Close";
            }
			if(forceClose)this.Close();
		}

		private void ProgressDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Before Finish, closing is refused unless CanCancel is true and the user answers Yes
			// to the resource-supplied question; a Yes also sets CancelFlag.
			if(FinishFlag){
				
			}
			else{
				
				if (CanCancel)
				{
					if (MessageBoxEx.Show(iasm.Module.GetIasmResource("__IAS_0155", "작업을 중단 하시겠습니까??","","","")  , MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
					{
						CancelFlag = true;
					}
					else
					{
						e.Cancel = true;
					}
				}
				else {
					e.Cancel = true;
				}
			}
			if (e.Cancel==false) {
				isClosed = true;
			}
		}

		/// <summary>
		/// Lines added since the last wipe, compared with DebugClearCount.
		/// </summary>
		private int DebugLineCount = 0;

		private void FrmProgressDialog_Shown(object sender, EventArgs e)
		{
			this.Refresh();
		}
	}
}
