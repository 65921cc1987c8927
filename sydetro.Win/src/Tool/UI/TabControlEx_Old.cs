/*
 * A TabControl that draws a 2-pixel rectangle around the selected tab's page area, in the control
 * colour for normal tabs and in silver for flat buttons. The drawing is hooked to each page's
 * Paint event on the first Layout and also runs when the selection changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace sydetro.Win.Tool.UI {
	public class TabControlEx_Old : System.Windows.Forms.TabControl {
		private System.ComponentModel.Container components = null;

		public TabControlEx_Old() {
			InitializeComponent();
		}

		private void TabControlEx_Old_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
			PaintRest(e);
		}

		/// <summary>
		/// Both branches draw on a Graphics created on the tab control, so coordinates are the
		/// control's own rather than the page's; e is used only for render options. With top tabs
		/// the rectangle grows one pixel left and down, so bounds 4,22,192,74 become 3,22,193,75.
		/// </summary>
		private void PaintRest(PaintEventArgs e) {
			Graphics graphics1 = null;
			Rectangle myRect = this.ClientRectangle;
			
			if (e != null) {
				graphics1 = this.CreateGraphics();
			}
			else {
				graphics1 = this.CreateGraphics();
			}

			if (SelectedTab != null) {
				myRect = SelectedTab.Bounds;
			}

			if (e != null) sydetro.Type.Var.RenderOption(e.Graphics, sydetro.Type.RenderTypes.Default);

			if (Appearance == TabAppearance.Normal) {
				if (Alignment == TabAlignment.Top) {
					myRect = new Rectangle(myRect.X - 1, myRect.Y, myRect.Width + 1, myRect.Height + 1);
				}
				else {
					myRect = new Rectangle(myRect.X - 1, myRect.Y - 1, myRect.Width + 1, myRect.Height);
				}
				
				graphics1.DrawRectangle(new Pen(Color.FromName("control"), 2), myRect);
			}
			else if (Appearance == TabAppearance.FlatButtons) {
				graphics1.DrawRectangle(new Pen(Color.Silver, 2), myRect);
			}

			graphics1.Dispose();

		}

		private void TabControlEx_Old_SelectedIndexChanged(object sender, System.EventArgs e) {
			PaintRest(null);
		}

		private bool isInited = false;

		/// <summary>
		/// Only the pages present at the first Layout are hooked; isInited stops repeat
		/// subscriptions on later layouts.
		/// </summary>
		private void TabControlEx_Old_Layout(object sender, System.Windows.Forms.LayoutEventArgs e) {
			if (!isInited) {
				for (int i = 0; i < this.TabCount; i++) {
					this.TabPages[i].Paint += new PaintEventHandler(TabControlEx_Old_Paint);
				}

				isInited = true;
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
			// TabControlEx_Old
			//
			Layout += new System.Windows.Forms.LayoutEventHandler(this.TabControlEx_Old_Layout);
			SelectedIndexChanged += new System.EventHandler(this.TabControlEx_Old_SelectedIndexChanged);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
