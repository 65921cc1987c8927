/*
 * A corner drag handle with a diagonal resize cursor. It stores where a press starts and, on
 * release, raises SizeChange with the X and Y distances moved. It resizes nothing itself;
 * subscribers apply the two deltas. AddDirection ShrinkSplitter negates both deltas, so dragging
 * up and left reports positive values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace sydetro.Win.Tool.UI {
	public class SplitterRB : System.Windows.Forms.UserControl {
		private System.ComponentModel.Container components = null;

		public SplitterRB() {
			InitializeComponent();
			this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
			this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);  
			this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);  
			this.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);			
		}

		[System.ComponentModel.Description("Occurs when size changes.")]
		[System.ComponentModel.Category("IASM application event")]
		public event sydetro.Events.SplitterRBEventHandler SizeChange;
		
		public void OnSizeChanged(sydetro.Events.SplitterRBEventArgs args) {
			if (SizeChange != null) {
				SizeChange(this, args);
			}
		}
		
		/// <summary>
		/// Any value other than ShrinkSplitter keeps the signs, so dragging right and down reports
		/// positive values.
		/// </summary>
		private sydetro.Type.SplitterRBAddDirection addDirection = sydetro.Type.SplitterRBAddDirection.Default;

		[System.ComponentModel.Description("Determine which direction splitter should be pulled to widen link control.")]
		[System.ComponentModel.Category("iasm Tools setting")]
		public sydetro.Type.SplitterRBAddDirection AddDirection {
			get {
				return addDirection;
			}
			
			set {
				addDirection = value;
			}
		}

		private void Splitter_Load(System.Object sender, System.EventArgs e) {
		    isDragging = false;
		}
		
		private bool         isDragging = false;
	    private int          startX = 0;
	    private int          startY = 0;
	    private int          endX = 0;
	    private int          endY = 0;
		
		/// <summary>
		/// Any mouse button starts a drag.
		/// </summary>
		private void Splitter_MouseDown(object sender, MouseEventArgs e)
	    {
	        isDragging = true;
	        startX = e.X;
	        startY = e.Y;
	    }

	    private void Splitter_MouseMove(object sender, MouseEventArgs e)
	    {
	    }

	    /// <summary>
	    /// A press at 2,2 and a release at 12,-3 give 10,-5, or -10,5 with ShrinkSplitter.
	    /// </summary>
	    private void Splitter_MouseUp(object sender, MouseEventArgs e)
	    {
	        if (isDragging)
	        {
	            isDragging = false;
	            endX = e.X;
	            endY = e.Y;

	            int gapX = endX - startX;
	            int gapY = endY - startY;
	            bool isXY = true;


	            // A release with no movement at all raises nothing. Movement on one axis still
	            // fires the event, with zero for the other axis.
	            if (gapX == 0 && gapY == 0)
	            {
	                isXY = false;
	            }

	            if (isXY)
	            {
	                if (AddDirection == sydetro.Type.SplitterRBAddDirection.ShrinkSplitter)
	                {
	                    gapX = -gapX;
	                    gapY = -gapY;
	                }

	                {
	                    sydetro.Events.SplitterRBEventArgs e1 = new sydetro.Events.SplitterRBEventArgs(gapX, gapY);
	                    OnSizeChanged(e1);
	                }
	            }
	        }
	    }

		 protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		 }
		
		#region Component Designer generated code
		
		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			//
			// SplitterRB
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
			this.Name = "SplitterRB";
			Load += new System.EventHandler(this.Splitter_Load);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler (this.Splitter_MouseUp);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler (this.Splitter_MouseMove);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler (this.Splitter_MouseDown);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
