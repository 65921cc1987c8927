/*
 * A PictureBox that acts as an image button by swapping its BackgroundImage among up to four
 * stored images as the mouse presses, hovers, leaves and releases, and as Enabled changes. Every
 * mouse handler does nothing while the control is disabled, and each one swaps in its image only
 * when that image is set. On an Enabled change the background is cleared, DoButton picks the first
 * non-null image in an order that depends on the state, and CheckSize then sizes the control to
 * that image. ButtonNormal is the only member here that stores an image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace sydetro.Win.Tool.UI {
	public class ImageAutoButton : System.Windows.Forms.PictureBox {
		private System.ComponentModel.Container components = null;

		public ImageAutoButton() {
			InitializeComponent();
			// Double buffering with user painting and all painting in WM_PAINT reduces flicker
			// when the background image is swapped.
			this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
			this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);  
			this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);  
			this.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);			
		}

		/// <summary>
		/// Makes the control exactly the size of its background image, so a 64x32 image turns a
		/// 50x50 control into 64x32; with no image the size is left unchanged.
		/// </summary>
		private void CheckSize() {
			if (this.BackgroundImage != null) {
				if (this.Width != this.BackgroundImage.Width) this.Width = this.BackgroundImage.Width;
				if (this.Height != this.BackgroundImage.Height) this.Height = this.BackgroundImage.Height;
			}
		}

		/// <summary>
		/// Fills BackgroundImage only when it is null. It takes the first set image in this order:
		/// normal, hover, click, disable when enabled, and disable, normal, hover, click when
		/// disabled. A background that is already present is kept.
		/// </summary>
		private void DoButton() {
			if (imageHover == null && imageNormal != null) {

			}

			if (this.Enabled) {
				if (this.BackgroundImage == null && imageNormal != null) {
					this.BackgroundImage = imageNormal;
				}
	
				if (this.BackgroundImage == null && imageHover != null) {
					this.BackgroundImage = imageHover;
				}
				
				if (this.BackgroundImage == null && imageClick != null) {
					this.BackgroundImage = imageClick;
				}
				
				if (this.BackgroundImage == null && imageDisable != null) {
					this.BackgroundImage = imageDisable;
				}
			}
			else {
				if (this.BackgroundImage == null && imageDisable != null) {
					this.BackgroundImage = imageDisable;
				}
				
				if (this.BackgroundImage == null && imageNormal != null) {
					this.BackgroundImage = imageNormal;
				}
			
				if (this.BackgroundImage == null && imageHover != null) {
					this.BackgroundImage = imageHover;
				}
				
				if (this.BackgroundImage == null && imageClick != null) {
					this.BackgroundImage = imageClick;
				}
			
			}
			
			// Runs even when no branch assigned an image, so an existing background still sets the
			// size.
			CheckSize();
		}

		private Image imageNormal = null;
		private Image imageHover = null;
		private Image imageClick = null;
		private Image imageDisable = null;
		
		/// <summary>
		/// A null click image leaves the current background in place.
		/// </summary>
		private void ImageAutoButton_MouseDown(object sender, MouseEventArgs e) {
			if (!this.Enabled) return;
			if (imageClick != null) {
				this.BackgroundImage = imageClick;
			}
		}

		private void ImageAutoButton_MouseHover(object sender, System.EventArgs e) {
			if (!this.Enabled) return;
			if (imageHover != null) {
				this.BackgroundImage = imageHover;
			}
		}

		/// <summary>
		/// Leaving and releasing both restore the normal image, so a press that ends outside the
		/// control still returns to normal.
		/// </summary>
		private void ImageAutoButton_MouseLeave(object sender, System.EventArgs e) {
			if (!this.Enabled) return;
			if (imageNormal != null) {
				this.BackgroundImage = imageNormal;
			}
		}

		private void ImageAutoButton_MouseUp(object sender, MouseEventArgs e) {
			if (!this.Enabled) return;
			if (imageNormal != null) {
				this.BackgroundImage = imageNormal;
			}
		}

		/// <summary>
		/// The background is cleared first because DoButton only fills an empty background; without
		/// this the previous state's image would stay.
		/// </summary>
		private void ImageAutoButton_EnabledChanged(object sender, System.EventArgs e) {
			this.BackgroundImage = null; 
			DoButton();
		}

		private void ImageAutoButton_Layout(object sender, System.Windows.Forms.LayoutEventArgs e) {
			if (e.AffectedControl == this) {
				try {
				}
				catch {
				}
			}
		}

		[System.ComponentModel.Description("Image of general status.")]
		[System.ComponentModel.Category("Button image setting")]
		public Image ButtonNormal {
			get {
				return imageNormal;
			}
			// A non-null image is shown at once, and DoButton then only resizes the control to it.
			// Setting null leaves the current background unless it is already empty.
			set {
				imageNormal = value;
				
				if (imageNormal != null) {
					this.BackgroundImage = imageNormal;
				}
				
				DoButton();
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
			// ImageAutoButton
			//
			this.BackColor = System.Drawing.Color.White;
			this.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Size = new System.Drawing.Size(50, 50);
			this.EnabledChanged += new System.EventHandler(this.ImageAutoButton_EnabledChanged);
			this.MouseHover += new System.EventHandler(this.ImageAutoButton_MouseHover);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ImageAutoButton_MouseUp);
			this.MouseLeave += new System.EventHandler(this.ImageAutoButton_MouseLeave);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ImageAutoButton_MouseDown);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.ImageAutoButton_Layout);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
