/*
 * A thin UserControl used as a drag handle. It records where a mouse press starts and, on release,
 * reports the signed distance moved along its working axis through WidthChanged or HeightChanged.
 * It resizes nothing itself; subscribers apply the delta. ActionDirection picks the axis and the
 * cursor and swaps Width and Height so the long side runs across the axis of motion, while
 * AddDirection can flip the delta's sign. Paint can draw a coloured band along the right edge.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace sydetro.Win.Tool.UI {
	public class Splitter : System.Windows.Forms.UserControl {
		private System.ComponentModel.Container components = null;

		public Splitter() {
			InitializeComponent();
			this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
			this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);  
			this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);  
			this.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);			
		}

		[System.ComponentModel.Description("Occurs when area changes.")]
		[System.ComponentModel.Category("IASM application event")]
		public event sydetro.Events.SplitterEventHandler WidthChanged;
		
		[System.ComponentModel.Description("Occurs when height changes.")]
		[System.ComponentModel.Category("IASM application event")]
		public event sydetro.Events.SplitterEventHandler HeightChanged;
		
		public void OnWidthChanged(sydetro.Events.SplitterEventArgs args) {
			if (WidthChanged != null) {
				WidthChanged(this, args);
			}
		}
		public void OnHeightChanged(sydetro.Events.SplitterEventArgs args) {
			if (HeightChanged != null) {
				HeightChanged(this, args);
			}
		}
	
		/// <summary>
		/// Thickness in pixels of the band drawn along the right edge; zero or less draws nothing.
		/// </summary>
		private int m_RightPaintOverPixel = 0;
		private Color m_RightPaintOverColor = Color.FromName("Control");
		
		/// <summary>
		/// With the default pair of horizontal action and WidthShrink, the sign is never flipped,
		/// because the horizontal case only checks HeightShrink.
		/// </summary>
		private sydetro.Type.SplitterAddDirection addDirection = sydetro.Type.SplitterAddDirection.WidthShrink;
		private sydetro.Type.SplitterActionDirection actionDirection = sydetro.Type.SplitterActionDirection.Horizontal;
		
		[System.ComponentModel.Description("Determine which direction splitter should be pulled to widen link control.")]
		[System.ComponentModel.Category("iasm Tools setting")]
		public int RightPaintOverPixel {
			get {
				return m_RightPaintOverPixel;
			}
			
			set {
				m_RightPaintOverPixel = value;
			}
		}
		
		[System.ComponentModel.Description("Determine which direction splitter should be pulled to widen link control.")]
		[System.ComponentModel.Category("iasm Tools setting")]
		public Color RightPaintOverColor {
			get {
				return m_RightPaintOverColor;
			}
			
			set {
				m_RightPaintOverColor = value;
			}
		}
		
		[System.ComponentModel.Description("Determine which direction splitter should be pulled to widen link control.")]
		[System.ComponentModel.Category("iasm Tools setting")]
		public sydetro.Type.SplitterAddDirection AddDirection {
			get {
				return addDirection;
			}
			
			set {
				addDirection = value;
			}
		}
		
		[System.ComponentModel.Description("Determine whether spliter operates vertically or horizontally.")]
		[System.ComponentModel.Category("iasm Tools setting")]
		public sydetro.Type.SplitterActionDirection ActionDirection {
			get {
				return actionDirection;
			}
			
			set {
				// Changing the axis also updates the cursor at once and may swap Width and Height.
				actionDirection = value;
				CheckCursor();
			}
		}
		
		
		/// <summary>
		/// Vertical splitters get VSplit and are made taller than wide; horizontal ones get HSplit
		/// and are made wider than tall. A vertical 100x5 becomes 5x100, and a square is left as it
		/// is.
		/// </summary>
		private void CheckCursor() {
			int tmpSize = 0;
			
			if (actionDirection == sydetro.Type.SplitterActionDirection.Vertical) {
				this.Cursor = System.Windows.Forms.Cursors.VSplit;
				
				if (this.Width > this.Height) {
					tmpSize = this.Width;
					this.Width = this.Height;
					this.Height = tmpSize;
				}
			}
			else {
				this.Cursor = System.Windows.Forms.Cursors.HSplit;
				
				if (this.Width < this.Height) {
					tmpSize = this.Width;
					this.Width = this.Height;
					this.Height = tmpSize;
				}
			}
		}
		
		private void Splitter_Load(System.Object sender, System.EventArgs e) {
		    isDragging = false;
			
			// Reapplies the orientation at load, so a designer size that conflicts with
			// ActionDirection is corrected.
			CheckCursor();
		}
		
		/// <summary>
		/// Drag state that is set on press and read and cleared on release. The coordinates are
		/// relative to this control's client area.
		/// </summary>
		private bool         isDragging = false;
	    private int          startX = 0;
	    private int          startY = 0;
	    private int          endX = 0;
	    private int          endY = 0;
		
		/// <summary>
		/// Any mouse button starts a drag, since the button is not checked.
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
	    /// The delta is the release position minus the press position on the working axis. A press
	    /// at X 3 and a release at X -40 give -43, which WidthShrink on a vertical splitter turns
	    /// into +43.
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


	            // A release with no movement on the working axis raises nothing; movement on the
	            // other axis is ignored.
	            if (ActionDirection == sydetro.Type.SplitterActionDirection.Vertical &&
	                gapX == 0)
	            {
	                isXY = false;
	            }
	            else if (ActionDirection == sydetro.Type.SplitterActionDirection.Horizontal &&
	                gapY == 0)
	            {
	                isXY = false;
	            }

	            if (isXY)
	            {
	                if (ActionDirection == sydetro.Type.SplitterActionDirection.Vertical && AddDirection ==
	                    sydetro.Type.SplitterAddDirection.WidthShrink)
	                {
	                    gapX = -gapX;
	                }
	                else if (ActionDirection == sydetro.Type.SplitterActionDirection.Horizontal && AddDirection ==
	                    sydetro.Type.SplitterAddDirection.HeightShrink)
	                {
	                    gapY = -gapY;
	                }

	                // Only one event fires per release: WidthChanged for a vertical splitter,
	                // HeightChanged for a horizontal one.
	                if (ActionDirection == sydetro.Type.SplitterActionDirection.Vertical)
	                {
	                    sydetro.Events.SplitterEventArgs e1 = new sydetro.Events.SplitterEventArgs(gapX);
	                    OnWidthChanged(e1);
	                }
	                else if (ActionDirection == sydetro.Type.SplitterActionDirection.Horizontal)
	                {
	                    sydetro.Events.SplitterEventArgs e1 = new sydetro.Events.SplitterEventArgs(gapY);
	                    OnHeightChanged(e1);
	                }
	            }
	        }
	    }
		
		/// <summary>
		/// The pen is as wide as RightPaintOverPixel and is centred on x = Width minus that value.
		/// A width of 10 with 4 pixels draws at x 6, covering roughly 4 to 8.
		/// </summary>
		private void Splitter_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
			sydetro.Type.Var.RenderOption(e.Graphics, sydetro.Type.RenderTypes.Default);
			
			Rectangle rect = this.ClientRectangle;
			
			if (m_RightPaintOverPixel > 0) {
				int sx = rect.Width - m_RightPaintOverPixel;
				e.Graphics.DrawLine(new Pen(m_RightPaintOverColor, (float)m_RightPaintOverPixel), new Point(sx, 0), new Point(sx, rect.Height));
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
			// Splitter
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Name = "Splitter";
			Load += new System.EventHandler(this.Splitter_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Splitter_Paint);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler (this.Splitter_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler (this.Splitter_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Splitter_MouseUp);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
