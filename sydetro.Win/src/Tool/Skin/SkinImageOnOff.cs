/*
 * Shows a two-state skin image in a PictureBox, one image for on and one for off, chosen by Value.
 * Property setters call LoadControl(), which acts only in the designer. LoadControl(bool) resolves
 * the skin folder and can restore settings from the control's .ski file. It reads both image files
 * through ReplaceImage when their names change or a refresh is forced, then hands them to
 * DoApplyImage, which puts the one matching Value on screen. The loaded images stay in imgOn and
 * imgOff, so switching Value later needs no file access, and loader errors are shown in a message
 * box instead of propagating.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



namespace sydetro.Win.Tool.Skin
{
	public class SkinImageOnOff : PictureBox
	{
		private  System.Windows.Forms.Form frmParent = null;
		/// <summary>
		/// Re-entry guard for LoadControl(bool); it is public, so outside code can also hold
		/// loading off.
		/// </summary>
		public bool preventPaint = false;
		private bool reloaded = false;
		private bool isPainted = false;
		public string releasePath = "";
		private string skinTargetPath = "";

		/// <summary>
		/// The On and Off names joined as they were at the last file read, e.g. "on.png" and
		/// "off.png" give "on.pngoff.png"; a different value makes the loader read the files again.
		/// </summary>
		private string last_imgMark = "";
		private System.Windows.Forms.Panel SkinDescPanel = null;

		/// <summary>
		/// Images read from disk and held by this control; ReplaceImage disposes the previous one
		/// when a new file replaces it.
		/// </summary>
		private System.Drawing.Image imgOn = null;
		private System.Drawing.Image imgOff = null;

		private System.ComponentModel.IContainer components = null;

		#region "properties"
		private sydetro.Type.SkinImageWork work = sydetro.Type.SkinImageWork.Normal;
		[Description("Designate additional operation mode.")]
		[Category("Skin item setting")]
		public sydetro.Type.SkinImageWork Work
		{
			get 
			{
				try
				{
					// A named enum value prints as its name and fails to parse, so it is kept; a
					// value without a member name prints as digits, parses, and is reset to
					// Normal.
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
				if(((int)value)<0)return;
				// There is no equality check, so every non-negative assignment triggers a load.
				work = value;
				LoadControl();
			}
		}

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
				// Only the field changes and no load runs; the forced preview applies at the next
				// LoadControl call.
				if (c_runMode) c_preview = true;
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
				desc = value;
				LoadControl();
			}
		}

		private string left = "";
		[Description("Left(x axis)  axis.")]
		[Category("Skin item setting")]
		public string LeftPoint
		{
			get { return left; }
			set 
			{ 
				left = value;
				LoadControl();
			}
		}

		private string top = "";
		[Description("Upper (y axis)  axis.")]
		[Category("Skin item setting")]
		public string TopPoint
		{
			get { return top; }
			set 
			{ 
				top = value;
				LoadControl();
			}
		}
		private string imageNameOn = "";
		[Description("General image of skin button.")]
		[Category("Skin item setting")]
		public string ImageNameOn
		{
			get { return imageNameOn; }
			set 
			{ 
				// Assigning the same name again still calls LoadControl, but the file is reread
				// only when last_imgMark changes or a refresh is forced.
				imageNameOn = value;
				LoadControl();
			}
		}

		private string imageNameOff = "";
		[Description("Image when mouse is placed.")]
		[Category("Skin item setting")]
		public string ImageNameOff
		{
			get { return imageNameOff; }
			set 
			{ 
				imageNameOff = value;
				LoadControl();
			}
		}

		private bool onoffvalue = false;
		[Description("Description")]
		[Category("Skin item setting")]
		public bool Value
		{
			get { return onoffvalue; }
			set 
			{ 
				// LoadControl() does nothing outside the designer, so DoApplyImage is what
				// switches the picture at run time, using images already loaded.
				onoffvalue = value;
				LoadControl();
				DoApplyImage();
			}
		}

		[Description("Read information saved in skifile and apply to screen.")]
		[Category("Skin item setting")]
		public bool ReLoad
		{
			get { return reloaded; }
			set
			{
				// One-shot trigger: true reloads from the .ski file and the stored flag stays
				// false.
				if (value)
				{
					LoadControl(true);
					reloaded = false;
				}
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
				isForeImage = value;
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
				backgroundLargeHeight = value;
				LoadControl();
			}
		}
		#endregion

		public SkinImageOnOff()
		{
			InitializeComponent();
		}


		private void ImageOnOff_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// The first paint that gets through LoadControl sets isPainted, after which paints
			// skip loading.
			if(isPainted)return;
			LoadControl();
		}

		private void ImageOnOff_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
		}

		private void ImageOnOff_DoubleClick(object sender, System.EventArgs e)
		{
		}

		private void ImageOnOff_Click(object sender, System.EventArgs e)
		{
		}

		private void ImageOnOff_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		private void ImageOnOff_Resize(object sender, System.EventArgs e)
		{
			LoadControl();
			ReAlignControl();
		}

		private void ImageOnOff_Move(object sender, System.EventArgs e)
		{
			// Moving or resizing in the designer reloads and then reapplies the layout.
			LoadControl();
			ReAlignControl();
		}

		private void ImageOnOff_Load(object sender, System.EventArgs e)
		{
		}

		private void ImageOnOff_MouseHover(object sender, System.EventArgs e)
		{
		}

		private void ImageOnOff_MouseLeave(object sender, System.EventArgs e)
		{
		}

		private void ImageOnOff_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		private void ImageOnOff_EnabledChanged(object sender, System.EventArgs e)
		{
		}

		private void ImageOnOff_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		public void ReAlignControl()
		{
			if(releasePath == "")return;
		}

		/// <summary>
		/// Prefers imgOn when Value is true and imgOff when false, falling back to the other if the
		/// preferred one is not loaded. The chosen image goes to Image or BackgroundImage according
		/// to isForeImage, and the other slot is cleared. When neither is loaded the control is
		/// left untouched and null is returned.
		/// </summary>
		public System.Drawing.Image DoApplyImage()
		{
			System.Drawing.Image doImg = null;
			if(onoffvalue)
			{
				if(doImg == null && imgOn != null)doImg = imgOn;
				if(doImg == null && imgOff != null)doImg = imgOff;
			}
			else
			{
				if(doImg == null && imgOff != null)doImg = imgOff;
				if(doImg == null && imgOn != null)doImg = imgOn;
			}


			if(doImg != null)
			{
				if (isForeImage)
				{
					if(this.BackgroundImage != null)
					{
						this.BackgroundImage = null;
					}

					this.Image = doImg;
				}
				else
				{
					if(this.Image != null)
					{
						this.Image = null;
					}

					this.BackgroundImage = doImg;
				}
			}

			return doImg;
		}

		private void LoadControl()
		{
			if(!this.DesignMode)return;
			LoadControl(false);
		}
		public void LoadControl(bool refreshFileNow)
		{
		// The whole load is wrapped so that any failure lowers preventPaint, keeping later calls
		// from being blocked, and shows the exception text in a message box rather than throwing
		// to the caller or the designer.
		try{

			if(preventPaint)return;

			if (releasePath == "" && this.DesignMode) releasePath = talroRo.Product.devSetting.ReleasePath.Validate();
			if(releasePath == "")return;

			// The skin folder is the release path, then Images\Skin, then the SkinID folder; image
			// names and the .ski file resolve inside it.
			skinTargetPath = releasePath.AddRight("\\") + @"Images\Skin\" + talroRo.Product.appSetting.SkinID + @"\";

			if(skinTargetPath == "")return;
			if(frmParent == null)frmParent = this.FindForm();
			
			string strFormName = "";
			// A null result from FindForm throws here; the exception is swallowed, the name stays
			// empty and the method returns.
			try{strFormName = frmParent.Name;}catch{}
			if(strFormName == "")return;

			if(this.DesignMode && refreshFileNow)
			{
				string strPath = skinTargetPath + strFormName + "__" + this.Name + ".ski";
		
				if(System.IO.File.Exists(strPath))
				{
					System.Xml.Serialization.XmlSerializer s = new System.Xml.Serialization.XmlSerializer(typeof(sydetro.Type.SkinItemInfo));
					System.IO.Stream fs = new System.IO.FileStream(strPath,System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);				
					sydetro.Type.SkinItemInfo skinInfo = (sydetro.Type.SkinItemInfo)s.Deserialize(fs);
					fs.Close();


					// The saved name holds both files separated by "||", e.g. "on.png||off.png";
					// with no separator the whole text goes to ImageNameOn and ImageNameOff keeps
					// its value.
					string[] split = skinInfo.imageName.Split("||");					
					// preventPaint is not raised here, so this and each setter after it run
					// LoadControl(false), which in the designer loads and lays out the control
					// with the values assigned so far.
					if(split.Length > 0)this.ImageNameOn = split[0];
					if(split.Length > 1)this.ImageNameOff = split[1];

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

			if (this.DesignMode && SkinDescPanel == null)
			{
				SkinDescPanel = talroRo.Forms.MakeSkinDescPanel(this);
				this.Controls.Add(SkinDescPanel);
			}
			preventPaint = true;

			if (c_preview)
			{
				talroRo.Forms.HideSkinDescPanel(this, SkinDescPanel);

				string useimg = "";
				// The first non-empty name only decides whether there is anything to preview; with
				// both names empty the guard is lowered and the method leaves before isPainted is
				// set, so the next paint tries again.
				if(useimg == "" && imageNameOn != "")useimg = imageNameOn;
				if(useimg == "" && imageNameOff != "")useimg = imageNameOff;
				if(useimg == "")
				{
					preventPaint = false;
					return;
				}


				bool load_image = false;
				if(last_imgMark != (imageNameOn + imageNameOff))
				{	
					load_image = true;
					last_imgMark = imageNameOn + imageNameOff;
				}

                // A forced refresh rereads both files even when the names are unchanged, which
                // picks up edited image files.
                if (refreshFileNow) load_image = true;


				if (load_image)
				{	
					// A missing file leaves that state's previously loaded image in place.
					if(System.IO.File.Exists(skinTargetPath + imageNameOn))this.imgOn = ReplaceImage(this.imgOn, skinTargetPath + imageNameOn);
					if(System.IO.File.Exists(skinTargetPath + imageNameOff))this.imgOff = ReplaceImage(this.imgOff, skinTargetPath + imageNameOff);

					this.DoApplyImage();
				}
				this.ReAlignControl();
			}
			else
			{
				talroRo.Forms.ShowSkinDescPanel(this, SkinDescPanel);
			}

			preventPaint = false;

			isPainted = true;

		}catch(Exception ex){ preventPaint = false; sydetro.Type.MessageBoxEx.Show(ex.ToString()); }
		}

		/// <summary>
		/// Reads the new file before touching the old image, so if FromFile throws the old one is
		/// kept. Otherwise the old image is detached from Image and BackgroundImage wherever it is
		/// shown and then disposed, so the control is not left displaying a disposed image.
		/// </summary>
		private System.Drawing.Image ReplaceImage(System.Drawing.Image old, string path)
		{
			System.Drawing.Image img = System.Drawing.Image.FromFile(path);
			if(old != null)
			{
				if(this.Image == old)this.Image = null;
				if(this.BackgroundImage == old)this.BackgroundImage = null;
				old.Dispose();
			}
			return img;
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
		/// Transparent background and a 128x112 starting size; only Move, Resize and Paint are
		/// wired, and all three route into LoadControl.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.BackColor = System.Drawing.Color.Transparent;
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Size = new System.Drawing.Size(128, 112);
			this.Move += new System.EventHandler(this.ImageOnOff_Move);
			this.Resize += new System.EventHandler(this.ImageOnOff_Resize);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.ImageOnOff_Paint);
		}
	}
}
