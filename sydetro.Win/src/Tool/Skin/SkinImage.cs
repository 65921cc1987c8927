/*
 * Shows one skin image inside a PictureBox and sizes and places it from string properties, which
 * can be restored from a per-control .ski XML file. Every property setter funnels into
 * LoadControl(), which acts only in the designer. LoadControl(bool) builds the skin folder from
 * releasePath and the current SkinID and can reapply the saved settings. It then either loads the
 * named image and lays the control out through ReAlignControl when preview is on, or shows the
 * description panel. The preventPaint flag is shared by these calls so that the property writes,
 * and the Move, Resize and Paint events they raise, do not re-enter the loader.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace sydetro.Win.Tool.Skin
{
	public class SkinImage : PictureBox
	{
		/// <summary>
		/// Name of the image file already loaded; LoadControl compares it with imageName so an
		/// unchanged name is not read from disk again.
		/// </summary>
		private string c_imageName = "";

		private System.Windows.Forms.Panel SkinDescPanel = null;
		/// <summary>
		/// Set at the end of the first LoadControl(bool) pass that gets past its early returns;
		/// from then on Paint no longer triggers loading.
		/// </summary>
		private bool isPainted = false;
		private Form frmParent = null;
		/// <summary>
		/// Re-entry guard: while true, LoadControl(bool) returns at once. It is raised around the
		/// restore of saved settings and around image loading and layout, because those steps fire
		/// setters and Move/Resize/Paint events that call back into the loader.
		/// </summary>
		private bool preventPaint = false;
	
		/// <summary>
		/// Root folder of the release; when empty in the designer it is filled from the development
		/// settings, and while it stays empty neither LoadControl(bool) nor ReAlignControl does
		/// anything.
		/// </summary>
		public string releasePath = "";
		public string skinTargetPath = "";

		private System.ComponentModel.IContainer components = null;

		#region "properties"
		private bool c_preview = false;
		[Description("Preview of item.")]
		[Category("Item global setting")]
		public bool Preview
		{
			get { return c_preview; }
			set
			{
				if (c_preview == value) return; 
				c_preview = value;
				LoadControl();
			}
		}

		private bool c_runMode = false;
		[Browsable(false)]
		public bool RunMode
		{
			get { return c_runMode; }
			set 
			{ 
				c_runMode = value;
				// Only the field changes here and no load runs, so the forced preview takes effect
				// at the next LoadControl call.
				if (c_runMode) c_preview = true;
			}
		}

		private sydetro.Type.SkinImageWork work = sydetro.Type.SkinImageWork.Normal;
		[Description("Designate additional operation mode.")]
		[Category("Skin item setting")]
		public sydetro.Type.SkinImageWork Work
		{
			get 
			{
		
				// A named enum value prints as its name, which Convert.ToInt16 cannot parse, so
				// the catch keeps it; a value with no member name prints as digits, parses, and is
				// reset to Normal.
				try
				{
					int iposition = Convert.ToInt16(work.ToString());
					work = sydetro.Type.SkinImageWork.Normal;
				}
				catch
				{
				}

				return work; 
			}
			set 
			{
				// Negative values are dropped without notice, keeping the previous mode.
				if(((int)value)<0)return;
				if(work == value) return;
				work = value;
				LoadControl();
			}
		}

		#endregion

        public SkinImage()
		{
			InitializeComponent();
		}

		private void Image_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Outside the designer LoadControl() returns before isPainted is set, so every paint
			// makes that cheap call again.
			if(isPainted)return;
			LoadControl();
		}

		private string imageName = "";
		[Description("Name of image in skin pack.")]
		[Category("Skin item setting")]
		public string ImageName
		{
			get { return imageName; }
			set 
			{
				if(imageName == value) return;
				imageName = value;
				LoadControl();
			}
		}

		private string desc = "";
		[Description("Description")]
		[Category("Skin item setting")]
		public string Desc
		{
			get { return desc; }
			set 
			{
				if(desc == value) return;
				desc = value;
				LoadControl();
			}
		}

		private void Image_Move(object sender, System.EventArgs e)
		{
			// In the designer, dragging or resizing reloads and then reapplies the stored
			// geometry, so a numeric LeftPoint, TopPoint or size puts the control back where the
			// properties say.
			LoadControl();
			ReAlignControl();
		}

		private string left = "";
		[Description("Left(x axis)  axis.")]
		[Category("Skin item setting")]
		public string LeftPoint
		{
			get { return left; }
			set 
			{ 
				if(left == value) return;
				left = value;
				LoadControl();
			}
		}

		private void Image_Resize(object sender, System.EventArgs e)
		{
			LoadControl();
			ReAlignControl();
		}

		private string top = "";
		[Description("Upper (y axis)  axis.")]
		[Category("Skin item setting")]
		public string TopPoint
		{
			get { return top; }
			set 
			{ 
				if(top == value) return;
				top = value;
				LoadControl();
			}
		}
		
		private string width = "";
		[Description("Area Pixel value. Enter * for auto calculation.")]
		[Category("Skin item setting")]
		public string WidthPoint
		{
			get { return width; }
			set 
			{ 
				if(width == value) return;
				width = value;
				LoadControl();
			}
		}
		private string height = "";
		[Description("Height Pixel value. Enter * for auto calculation.")]
		[Category("Skin item setting")]
		public string HeightPoint
		{
			get { return height; }
			set 
			{ 
				if(height == value) return;
				height = value;
				LoadControl();
			}
		}

		private bool backgroundLargeWidth = false;
		[Description("Used for background image with area increased.")]
		[Category("Skin item setting")]
		public bool LargeBackGroundWidth
		{
			get { return backgroundLargeWidth; }
			set 
			{ 
				if(backgroundLargeWidth == value) return;
				backgroundLargeWidth = value;
				LoadControl();
			}
		}
		private bool backgroundLargeHeight = false;
		[Description("Used for background image with height increased.")]
		[Category("Skin item setting")]
		public bool LargeBackGroundHeight
		{
			get { return backgroundLargeHeight; }
			set 
			{ 
				if(backgroundLargeHeight == value) return;
				backgroundLargeHeight = value;
				LoadControl();
			}
		}
		private bool isForeImage = false;
		[Description("Whether to use as a foreground image rather than background image.")]
		[Category("Skin item setting")]
		public bool IsForeImage
		{
			get { return isForeImage; }
			set 
			{ 
				if(isForeImage == value) return;
				isForeImage = value;
				LoadControl();
			}
		}

		/// <summary>
		/// A WidthPoint or HeightPoint that Identify.IsNumber accepts sets that size, "*" copies
		/// the loaded image's size (a 64x32 image gives 64 wide, 32 high), and other text leaves
		/// the size alone; TopPoint and LeftPoint apply only when numeric. Each assignment can
		/// raise Move or Resize, which call LoadControl and this method again.
		/// </summary>
		public void ReAlignControl()
		{
			if (releasePath == "") return;
			if (sydetro.iasm.Identify.IsNumber(WidthPoint))
			{
				this.Width = WidthPoint.ToInteger();
			}
			else if(WidthPoint == "*")
			{
				if (TargetImage != null)
				{
					this.Width = TargetImage.Width;
				}
			}
			
			if (sydetro.iasm.Identify.IsNumber(HeightPoint))
			{
				this.Height = HeightPoint.ToInteger();
			}
			else if(HeightPoint == "*")
			{
				if (TargetImage != null)
				{
					this.Height = TargetImage.Height;
				}
			}
			if (sydetro.iasm.Identify.IsNumber(TopPoint))
			{
				this.Top = TopPoint.ToInteger();
			}
			if (sydetro.iasm.Identify.IsNumber(LeftPoint))
			{
				this.Left = LeftPoint.ToInteger();
			}
		}

		private bool reloaded = false;
		[Description("Read information saved in skifile and apply to screen.")]
		[Category("Skin item setting")]
		public bool ReLoad
		{
			get { return reloaded; }
			set
			{
				// Acts as a one-shot command in the property grid: writing true reloads from the
				// .ski file, and the stored flag stays false, so the grid shows false again.
				if (value)
				{
					LoadControl(true);
					reloaded = false;
				}
			}
		}

		private void LoadControl()
		{
			// At run time setters and events stop here; only ReLoad or a direct call reaches
			// LoadControl(bool).
			if(!this.DesignMode)return;
			LoadControl(false);
		}

		/// <summary>
		/// The image last put into Image or BackgroundImage; ReAlignControl reads its size for "*",
		/// and it is null until a file has been loaded.
		/// </summary>
		private System.Drawing.Image TargetImage = null;

		public void LoadControl(bool refreshFileNow)
		{		
			if(preventPaint)return;

			if (releasePath == "" && this.DesignMode) releasePath = talroRo.Product.devSetting.ReleasePath.Validate();
			if(releasePath == "")return;

			// Image names and the .ski file are resolved inside this folder: the release path,
			// then Images\Skin, then the SkinID folder.
			skinTargetPath = releasePath.AddRight("\\") + @"Images\Skin\" + talroRo.Product.appSetting.SkinID + @"\";

			if(skinTargetPath == "")return;
			if(frmParent == null)frmParent = this.FindForm();
			
			string strFormName = "";
			// FindForm gives null while the control is not on a form; the exception is swallowed,
			// the name stays empty and loading is skipped.
			try{strFormName = frmParent.Name;}catch{}
			if(strFormName == "")return;

			if(this.DesignMode && refreshFileNow)
			{
				// Saved settings live in <FormName>__<ControlName>.ski, e.g. MainForm__imgLogo.ski
				// for a control imgLogo on form MainForm.
				string strPath = skinTargetPath + strFormName + "__" + this.Name + ".ski";
		
				if(System.IO.File.Exists(strPath))
				{
					System.Xml.Serialization.XmlSerializer s = new System.Xml.Serialization.XmlSerializer(typeof(sydetro.Type.SkinItemInfo));
					System.IO.Stream fs = new System.IO.FileStream(strPath,System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);				
					sydetro.Type.SkinItemInfo skinInfo = (sydetro.Type.SkinItemInfo)s.Deserialize(fs);
					fs.Close();

					// With preventPaint raised, each setter below stores its value and its
					// LoadControl call returns at once; work is written to the field, bypassing
					// the Work setter's negative check.
					preventPaint = true;
					this.ImageName = skinInfo.imageName;
					this.LeftPoint = skinInfo.left;
					this.TopPoint = skinInfo.top;
					this.WidthPoint = skinInfo.width;
					this.Desc = skinInfo.desc;
					this.HeightPoint = skinInfo.height;
					this.LargeBackGroundWidth = skinInfo.backgroundLargeWidth;
					this.LargeBackGroundHeight = skinInfo.backgroundLargeHeight;
					this.IsForeImage = skinInfo.isForeImage;
					this.work  = (sydetro.Type.SkinImageWork)skinInfo.specialWork;
					preventPaint = false;
				}
			}

			// The description panel is created once per control in the designer and reused; it is
			// shown while preview is off and hidden while it is on.
			if (this.DesignMode && SkinDescPanel == null)
			{
				SkinDescPanel = talroRo.Forms.MakeSkinDescPanel(this);
				this.Controls.Add(SkinDescPanel);
			}
			preventPaint = true;

			if (c_preview)
			{
				talroRo.Forms.HideSkinDescPanel(this, SkinDescPanel);

				// The file is read only when its name differs from the one already loaded and it
				// exists in the skin folder; otherwise the current image and TargetImage stay as
				// they are.
				if(imageName != c_imageName && System.IO.File.Exists(skinTargetPath + imageName))
				{
					if (IsForeImage)
					{
						// Both slots are cleared first so the new image ends up in only one of
						// Image and BackgroundImage.
						this.Image = null;
						this.BackgroundImage = null;
						
						this.Image = System.Drawing.Image.FromFile(skinTargetPath + imageName);

						TargetImage = this.Image;
					}
					else
					{
						this.Image = null;
						this.BackgroundImage = null;

						this.BackgroundImage = System.Drawing.Image.FromFile(skinTargetPath + imageName);
						TargetImage = this.BackgroundImage;
					}

					c_imageName = imageName;
				}

				// Layout runs even when no new file was read, so edits to the geometry properties
				// still apply.
				this.ReAlignControl();
			}
			else
			{
				talroRo.Forms.ShowSkinDescPanel(this, SkinDescPanel);
			}
			preventPaint = false;
					
			isPainted = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Transparent background, with Move, Resize and Paint wired to the handlers that drive
		/// LoadControl and ReAlignControl.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			this.BackColor = System.Drawing.Color.Transparent;
			this.Move += new System.EventHandler(this.Image_Move);
			this.Resize += new System.EventHandler(this.Image_Resize);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Image_Paint);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
